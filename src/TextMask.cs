using System.Collections.Generic;
using UnityEngine;

// Reveals the lines of the BoundText on its object; BoundText calls initMask once the line bounds are known.
public class TextMask : MonoBehaviour
{
    public delegate void OnSpeakEndFunc();

    public bool ReqInit = true;
    public List<Bounds> lines = new List<Bounds>();

    public void initMask()
    {
        lines = new List<Bounds>(GetComponent<BoundText>().TextBounds);
    }
}
