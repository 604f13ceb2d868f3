using UnityEngine;

/// <summary>
/// Camera auto movement, switched off by CameraMove panning and CameraPinchToZoom zooming.
/// </summary>
public class CameraFollow : MonoBehaviour
{
    public bool autoMove = true;

    public static CameraFollow instance;

    void Start()
    {
        instance = this;
    }
}
