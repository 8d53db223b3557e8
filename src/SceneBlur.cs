using UnityEngine;

// CameraControl's blur helper; nothing is rendered, so it keeps whether the scene is blurred.
public class SceneBlur : MonoBehaviour
{
    public bool blurred { get; private set; }

    public void StartBlurIn()
    {
        blurred = true;
    }

    public void StartBlurOut()
    {
        blurred = false;
    }
}
