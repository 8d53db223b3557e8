/*
 * Base class whose virtual gesture callbacks all return false, so a listener that does not
 * override a callback lets TouchDispatcher pass that gesture on to the next listener in order.
 */
using UnityEngine;

public class TouchListener : MonoBehaviour
{
    /// <summary>
    /// Touch开始，返回TRUE截断
    /// </summary>
    [LuaInterface.NoToLua]
    public virtual bool On_TouchStart(Gesture gs)
    {
        return false;
    }
    [LuaInterface.NoToLua]
    public virtual bool On_TouchDown(Gesture gs)
    {
        return false;
    }
    /// <summary>
    /// Each event is dispatched on its own, so a listener that consumed On_TouchStart must also
    /// return true here to keep the matching touch-up from lower-priority listeners.
    /// </summary>
    [LuaInterface.NoToLua]
    public virtual bool On_TouchUp(Gesture gs)
    {
        return false;
    }
    [LuaInterface.NoToLua]
    public virtual bool On_SimpleTap(Gesture gs)
    {
        return false;
    }
    [LuaInterface.NoToLua]
    public virtual bool On_LongTapStart(Gesture gs)
    {
        return false;
    }
    [LuaInterface.NoToLua]
    public virtual bool On_LongTapEnd(Gesture gs)
    {
        return false;
    }
    [LuaInterface.NoToLua]
    public virtual bool On_SwipeStart(Gesture gs)
    {
        return false;
    }
    [LuaInterface.NoToLua]
    public virtual bool On_Swipe(Gesture gs)
    {
        return false;
    }
    [LuaInterface.NoToLua]
    public virtual bool On_SwipeEnd(Gesture gs)
    {
        return false;
    }
    [LuaInterface.NoToLua]
    public virtual bool On_Twist(Gesture gs)
    {
        return false;
    }
    [LuaInterface.NoToLua]
    public virtual bool On_Pinch(Gesture gs)
    {
        return false;
    }
    [LuaInterface.NoToLua]
    public virtual bool On_PinchEnd(Gesture gs)
    {
        return false;
    }
}
