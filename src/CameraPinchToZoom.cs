using UnityEngine;

/// <summary>
/// Two-finger pinch zoom on the orthographic camera, clamped to sizes 25 to 40.
/// </summary>
public class CameraPinchToZoom : MonoBehaviour
{
    public bool zoom = false;
    public bool stop = false;

    public float zoomModidierSpeed = 0.05f;

    private Vector3 prevpos;

    public static CameraPinchToZoom instance;

    void Start()
    {
        instance = this;
    }

    void Update()
    {
        // If there are two touches on the device...
        if (Input.touchCount == 2)
        {
            // Zooming takes over from CameraFollow and blocks CameraMove panning through the zoom
            // flag.
            CameraFollow.instance.autoMove = false;
            zoom = true;
            // Store both touches.
            Touch touchZero = Input.GetTouch(0);
            Touch touchOne = Input.GetTouch(1);

            // Find the position in the previous frame of each touch.
            Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

            // Find the magnitude of the vector (the distance) between the touches in each frame.
            float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

            // Zoom step from the difference of both touch movements.
            float deltaMagnitudeDiff = (touchZero.deltaPosition - touchOne.deltaPosition).magnitude * zoomModidierSpeed;

            // ... change the orthographic size based on the change in distance between the touches.
            if (prevTouchDeltaMag > touchDeltaMag)
            {
                GetComponent<Camera>().orthographicSize += deltaMagnitudeDiff;

                prevpos = transform.position;
                if (stop == false)
                {
                    // While pinching out, x slides toward the origin at 30 units per second until
                    // within 1 of it, then stop halts it until the fingers lift; y is set to 0 and
                    // z to -10.
                    if (prevpos.x > 1)
                    {
                        transform.position = new Vector3(prevpos.x - Time.deltaTime * 30, 0, -10);
                    }
                    else if (prevpos.x < -1)
                    {
                        transform.position = new Vector3(prevpos.x + Time.deltaTime * 30, 0, -10);
                    }
                    else
                    {
                        stop = true;
                    }
                }
            }

            if (prevTouchDeltaMag < touchDeltaMag)
            {
                GetComponent<Camera>().orthographicSize -= deltaMagnitudeDiff;
            }
        }
        else
        {
            zoom = false;
            stop = false;
        }

        // Keep the orthographic size between 25 and 40.
        GetComponent<Camera>().orthographicSize = Mathf.Clamp(GetComponent<Camera>().orthographicSize, 25f, 40f);
    }
}
