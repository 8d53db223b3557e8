using UnityEngine;

// CameraControl's outline helper; nothing is rendered, so it keeps the outline shader index.
public class SelectObject : MonoBehaviour
{
    public int outLineIndex { get; private set; }

    public void SetOutLineShader(int idx)
    {
        outLineIndex = idx;
    }
}
