// Stand-in for EasyTouch's Gesture: the data of one gesture (screen positions in pixels), filled in by whoever raises it.
using UnityEngine;

public class Gesture
{
    public int touchCount;
    public Vector2 position, deltaPosition, swipeVector;
    public float deltaPinch, twistAngle;

    // The touch's screen point at depth z in front of the main camera, in world space.
    public Vector3 GetTouchToWorldPoint(float z) => Camera.main.ScreenToWorldPoint(new Vector3(position.x, position.y, z));
}
