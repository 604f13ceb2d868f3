using UnityEngine;
using Assets.Scripts;

/// <summary>
/// The slingshot of one theme; CameraMove reads its state through its level array.
/// </summary>
public class SlingShot : MonoBehaviour
{
    public SlingshotState slingshotState;
}
