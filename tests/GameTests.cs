/*
 * Runs the example's scene under xUnit and checks the camera's pan, zoom and the destroyer's
 * logging. Each test rebuilds the scene with Program.Setup, changes it, drives it with
 * Program.Frame lines and reads the static state afterwards. Input, Camera.main, the game state
 * and PlayerPrefs are static, so the assembly attribute turns off parallel runs to keep tests from
 * sharing them mid-test.
 */
using System;
using System.IO;
using Assets.Scripts;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    // Builds the example's scene, lets arrange change it, then presses at x = from and drags to x = to.
    static float Drag(Action arrange, float from = 900, float to = 1000)
    {
        Program.Setup();
        // It runs after Setup, so its changes win; for example, Won replaces the Playing that
        // GameManager's Start has just set.
        arrange();
        // The first line is a press, because the button was up after Setup; the second, with the
        // button held, is a drag.
        Program.Frame($"mouse {from} 300");
        Program.Frame($"mouse {to} 300");
        return Program.camera.transform.position.x;
    }

    static void PlaceCamera(float x) => Program.camera.transform.position = new Vector3(x, 0, -10);

    [Fact]
    public void EdgeDragPansRightAndStopsFollowing()
    {
        // (1000 - 900) / 1000 x 5 = 0.5, checked to three decimals.
        Assert.Equal(100f / 1000 * 5, Drag(() => { }), 3);
        Assert.False(CameraFollow.instance.autoMove);
    }

    /// <summary>
    /// Each row gives arrange, press x, drag x and the camera x expected afterwards, which is where
    /// it started.
    /// </summary>
    public static TheoryData<Action, float, float, float> NoPan = new()
    {
        { () => { }, 500, 700, 0 }, // a first press in the middle
        { () => GameManager.CurrentGameState = GameState.Won, 900, 1000, 0 },
        { () => Camera.main.orthographicSize = 35, 900, 1000, 0 },
        { () => PlaceCamera(20), 900, 1000, 20 }, // at outerRight
        { () => PlaceCamera(-10), 900, 700, -10 }, // at outerLeft
    };

    [Theory, MemberData(nameof(NoPan))]
    public void NoPanWhenBlocked(Action arrange, float from, float to, float x)
    {
        Assert.Equal(x, Drag(arrange, from, to), 3);
    }

    // level[0]'s slingshot is pulled and level[1]'s idle: only Theme 2 lets the camera pan.
    [Theory, InlineData(0, 0f), InlineData(2, 0.5f)]
    public void ThemePicksTheSlingshot(int theme, float x)
    {
        Assert.Equal(x, Drag(() =>
        {
            var cameraMove = Program.camera.GetComponent<CameraMove>();
            // The original slingshot stays at index 0 and is set to pulling; the new one at index
            // 1 stays Idle.
            cameraMove.level = new[] { cameraMove.level[0], new GameObject().AddComponent<SlingShot>() };
            cameraMove.level[0].slingshotState = SlingshotState.UserPulling;
            if (theme > 0) PlayerPrefs.SetInt("Theme", theme);
            // Start is sent again so the camera's components start once more after the level and
            // the pref have changed.
            Program.camera.SendMessage("Start", null);
            // Removed so that later tests see no Theme key.
            PlayerPrefs.DeleteKey("Theme");
        }), 3);
    }

    // Together (DX0 = 10, DX1 = -10) grows the size by 20 x 0.05 and slides x from 5 toward 0; apart shrinks it.
    [Theory]
    [InlineData("10 0 600 300 -10", 30, 31, 4.5)]
    [InlineData("-10 0 600 300 10", 30, 29, 5)]
    [InlineData("10 0 600 300 -10", 40, 40, 4.5)]
    [InlineData("-10 0 600 300 10", 25, 25, 5)]
    public void PinchZoomsWithinBounds(string touches, float size, float newSize, float x)
    {
        Program.Setup();
        PlaceCamera(5);
        Camera.main.orthographicSize = size;
        // This expands to, for example, "pinch 400 300 10 0 600 300 -10 0": touches at x 400 and
        // 600, with the trailing 0 as the second touch's y delta.
        Program.Frame($"pinch 400 300 {touches} 0");
        // The rows at 40 and 25 expect the size to stay where it was.
        Assert.Equal(newSize, Camera.main.orthographicSize, 3);
        Assert.Equal(x, Program.camera.transform.position.x, 3);
        Assert.True(CameraPinchToZoom.instance.zoom);
        // The "up" frame has no touches, and the test expects the zoom flag to be cleared.
        Program.Frame("up");
        Assert.False(CameraPinchToZoom.instance.zoom);
    }

    [Theory, InlineData("Bird", true), InlineData("Pig", true), InlineData("Brick", true), InlineData("Ground", false)]
    public void TriggerLogsBirdsPigsAndBricks(string tag, bool logged)
    {
        Program.Setup();
        var output = new StringWriter();
        // The log goes to standard output, so it is captured here to be searched.
        Console.SetOut(output);
        Program.Frame("enter " + tag);
        Assert.Equal(logged, output.ToString().Contains("Collision occured"));
    }
}
