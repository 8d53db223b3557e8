// Stand-in for UnityEngine's Input, Touch and TouchPhase: no device; touches are only those a test sets.
namespace UnityEngine
{
    public enum TouchPhase { Began }

    public struct Touch
    {
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        public static Touch[] touches { get; set; } = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];

        // There is no mouse.
        public static bool GetMouseButtonDown(int button) => false;
    }
}
