namespace Assets.Scripts
{
    /// <summary>
    /// State of the level; CameraMove pans only while it is Playing.
    /// </summary>
    public enum GameState
    {
        Start,
        Playing,
        Won,
        Lost
    }
}
