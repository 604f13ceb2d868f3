using UnityEngine;
using Assets.Scripts;

/// <summary>
/// Holds the state of the level; its Start puts the level in play.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameState CurrentGameState = GameState.Start;

    void Start()
    {
        CurrentGameState = GameState.Playing;
    }
}
