/*
 * Holds a Capture flag and a helper that fills a texture from the screen.
 */
using UnityEngine;
using UnityEngine.UI;


public class ScreenShot : MonoBehaviour
{

    public bool _Capture;

    // Use this for initialization
    void Start()
    {

    }

    public bool Capture
    {
        get { return _Capture; }
        set { _Capture = value; }
    }

    private Texture2D CaptureScreenshot(Texture2D screenShot, Rect rect)
    {

        // Copies the rect from the active render target into the texture at (0,0); Apply uploads
        // it to the GPU.
        screenShot.ReadPixels(rect, 0, 0);
        screenShot.Apply();

        return screenShot;
    }

    void OnPostRender()
    {
    }
}
