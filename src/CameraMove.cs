using UnityEngine;
using Assets.Scripts;

/// <summary>
/// Pans the camera sideways while the slingshot is idle and play is on, once a touch lands in the
/// outer fifth of either screen edge; stays between outerLeft and outerRight.
/// </summary>
public class CameraMove : MonoBehaviour {

    // initial settings
    private float timeDragStarted;
    private float dragSpeed = 5;

    // LEVEL LOGIC - THEME START
    public SlingShot[] level;
    private SlingShot SlingShot;
    // LEVEL LOGIC - THEME END

    //CAMERA PAN LOGIC - START
    private Vector3 dragOrigin;
    public bool cameraDragging = false;

    public Transform outerLeft;
    public Transform outerRight;

    public Vector3 move;

    public static CameraMove instance;

    void Start()
    {
        instance = this; // static instance of the class - used for triggering on other scripts

        // slingshot of the current theme
        int slingShotChange = PlayerPrefs.GetInt("Theme", 1);

        // Theme is stored 1-based, so theme 1 picks level[0]; a missing key reads as theme 1.
        SlingShot = level[slingShotChange - 1];
    }

    void Update()
    {
        // At orthographic size 35 or more with no pinch active, panning is skipped entirely.
        if ((GetComponent<CameraPinchToZoom>().gameObject.GetComponent<Camera>().orthographicSize >= 35f)
        && (!CameraPinchToZoom.instance.zoom))
        {
            return; // do nothing, we must zoom out
        }

        if (SlingShot.slingshotState == SlingshotState.Idle && GameManager.CurrentGameState == GameState.Playing)
        {
            Vector2 touchPosition = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

            // DRAG LEFT/RIGHT LOGIC - START
            float leftBound = Screen.width * 0.2f;
            // With a 1000 px wide screen, touches left of 200 or right of 800 start a drag.
            float rightBound = Screen.width - Screen.width * 0.2f;

            if (touchPosition.x < leftBound) // check left
            {
                // cameraDragging is never reset here, so once set it stays true for later frames.
                cameraDragging = true;
            }
            else if (touchPosition.x > rightBound) // check right
            {
                cameraDragging = true;
            }
            // DRAG LEFT/RIGHT LOGIC - END

            Dragging();
        }
    }

    public void Dragging()
    {
        if (cameraDragging && !CameraPinchToZoom.instance.zoom)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // The press frame only records the origin; movement starts next frame so the delta
                // is never measured from a stale origin.
                dragOrigin = Input.mousePosition;
                return;
            }

            if (!Input.GetMouseButton(0)) return;

            // The offset from the press point is converted to viewport units, so drag speed does
            // not depend on screen resolution.
            Vector3 pos = Camera.main.ScreenToViewportPoint(Input.mousePosition - dragOrigin);
            move = new Vector3(pos.x * dragSpeed, 0, 0);

            if (move.x > 0f)
            {
                if (transform.position.x < outerRight.position.x)
                {
                    // Only a rightward pan switches off CameraFollow auto movement.
                    CameraFollow.instance.autoMove = false;
                    // The bound is checked before moving, so one step can overshoot outerRight.
                    transform.Translate(move, Space.World);
                }
            }
            else
            {
                if (transform.position.x > outerLeft.position.x)
                {
                    transform.Translate(move, Space.World);
                }
            }

        }
    }
    // CAMERA PAN LOGIC - END
}
