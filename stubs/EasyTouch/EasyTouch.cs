// Stand-in for EasyTouch's gesture component: static gesture events, raised by the host or a test through Raise.
using UnityEngine;

public class EasyTouch : MonoBehaviour
{
    public delegate void GestureHandler(Gesture gesture);

    public enum EvtType { On_TouchStart, On_TouchDown, On_TouchUp, On_SimpleTap, On_LongTapStart, On_LongTapEnd, On_SwipeStart, On_Swipe, On_SwipeEnd, On_Twist, On_Pinch, On_PinchEnd }

    public static event GestureHandler On_TouchStart, On_TouchDown, On_TouchUp, On_SimpleTap, On_LongTapStart, On_LongTapEnd,
        On_SwipeStart, On_Swipe, On_SwipeEnd, On_Twist, On_Pinch, On_PinchEnd;

    public static void Raise(EvtType type, Gesture gesture)
    {
        GestureHandler[] all = { On_TouchStart, On_TouchDown, On_TouchUp, On_SimpleTap, On_LongTapStart, On_LongTapEnd, On_SwipeStart, On_Swipe, On_SwipeEnd, On_Twist, On_Pinch, On_PinchEnd };
        all[(int)type]?.Invoke(gesture);
    }
}
