namespace Assets.Scripts
{
    /// <summary>
    /// What the slingshot is doing; CameraMove pans only while it is Idle.
    /// </summary>
    public enum SlingshotState
    {
        Idle,
        UserPulling,
        BirdFlying
    }
}
