/*
 * Stands in for the engine: it builds a scene of camera, slingshot, two bound markers, game
 * manager and destroyer, sends Start to each, then treats every line of standard input as one
 * frame. Frame turns the line's first word into values on the static Input class, or into a
 * trigger sent to the destroyer, then sends Update to every object and reports the camera's x and
 * orthographic size. Setup must run before Frame, because Frame reads the static fields and
 * Camera.main that Setup fills. The tests call both directly, so Setup may run many times in one
 * process.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds the level as its scene would, sends Start to every object, then
/// runs one frame a line of standard input and prints the camera after each.
/// </summary>
public static class Program
{
    /// <summary>
    /// Kept so Frame can report the camera and hand trigger messages to the destroyer.
    /// </summary>
    public static GameObject camera, destroyer;
    /// <summary>
    /// Start and Update are sent to these objects in this order; objects left out of it get
    /// neither.
    /// </summary>
    public static GameObject[] objects;

    public static void Main()
    {
        Setup();
        string line;
        // ReadLine gives null at end of input, which ends the run.
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Frame(line));
        }
    }

    public static void Setup()
    {
        // Input is static and keeps its values across Setup calls, so each rebuild starts with the
        // button up at the origin.
        Input.mousePosition = new Vector3();
        Input.mouseButton = false;
        camera = new GameObject();
        camera.transform.position = new Vector3(0, 0, -10);
        Camera.main = camera.AddComponent<Camera>();
        Camera.main.orthographicSize = 30;
        camera.AddComponent<CameraPinchToZoom>();
        var cameraMove = camera.AddComponent<CameraMove>();
        camera.AddComponent<CameraFollow>();
        // A new SlingShot's state is the enum's first value, Idle.
        cameraMove.level = new[] { new GameObject().AddComponent<SlingShot>() };
        cameraMove.outerLeft = new GameObject().transform;
        // Bounds at x = -10 and x = 20; the tests expect no pan past them.
        cameraMove.outerLeft.position = new Vector3(-10, 0, 0);
        cameraMove.outerRight = new GameObject().transform;
        cameraMove.outerRight.position = new Vector3(20, 0, 0);
        destroyer = new GameObject();
        destroyer.AddComponent<Destroyer>();
        var gameManager = new GameObject();
        gameManager.AddComponent<GameManager>();
        objects = new[] { camera, cameraMove.level[0].gameObject, cameraMove.outerLeft.gameObject,
            cameraMove.outerRight.gameObject, gameManager, destroyer };
        // GameManager's Start sets the state to Playing, and CameraFollow's sets its instance.
        foreach (var o in objects) o.SendMessage("Start", null);
    }

    // One frame: sets the input that the line tells of, then sends Update to every object.
    public static string Frame(string line)
    {
        // A missing number makes N throw; a word that matches no case (an empty line too) only
        // runs Update.
        var words = line.Split(' ');
        // The invariant culture makes "0.5" parse the same in every locale.
        float N(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
        // Cleared each frame so a press or a pinch lasts only the frame whose line gives it.
        Input.mouseButtonDown = false;
        Input.touches = new Touch[0];
        switch (words[0])
        {
            case "mouse":
                // A press only on the first "mouse" line while the button is up: "mouse 900 300"
                // then "mouse 1000 300" is a press, then a drag.
                Input.mouseButtonDown = !Input.mouseButton;
                Input.mouseButton = true;
                Input.mousePosition = new Vector3(N(1), N(2), 0);
                break;
            case "up":
                Input.mouseButton = false;
                break;
            case "pinch":
                // Eight numbers in this order: x and y of the first touch, its deltas, then the
                // same for the second.
                Input.touches = new[] {
                    new Touch { position = new Vector2(N(1), N(2)), deltaPosition = new Vector2(N(3), N(4)) },
                    new Touch { position = new Vector2(N(5), N(6)), deltaPosition = new Vector2(N(7), N(8)) } };
                break;
            case "enter":
                // This object is not in objects, so it gets no Start or Update.
                var other = new GameObject { tag = words[1] };
                destroyer.SendMessage("OnTriggerEnter2D", other.AddComponent<Collider2D>());
                break;
        }
        foreach (var o in objects) o.SendMessage("Update", null);
        // "0.##" prints up to two decimals: 0.5 prints "0.5", and 30 prints "30".
        return string.Format(CultureInfo.InvariantCulture, "camera x={0:0.##} size={1:0.##}",
            camera.transform.position.x, Camera.main.orthographicSize);
    }
}
