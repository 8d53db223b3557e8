// Stand-in for EasyTouch's Gesture: the data of one gesture (screen positions in pixels), filled in by whoever raises it.
using UnityEngine;

public class Gesture
{
    public int touchCount;
    public Vector2 position, deltaPosition, swipeVector;
    public float deltaPinch, twistAngle;

    // The touch point with depth z (no camera to project through yet).
    public Vector3 GetTouchToWorldPoint(float z) => new Vector3(position.x, position.y, z);
}
