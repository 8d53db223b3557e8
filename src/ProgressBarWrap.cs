/*
 * Exposes a ProgressBar component to Lua scripts through the ToLua binding layer. Register
 * declares ProgressBar as a Lua class based on UIBehaviour and maps each Lua-visible name to one
 * static callback: an equality metamethod, string conversion, and getter/setter pairs for its
 * fields and properties. Every callback reads the bar from Lua stack slot 1 and works on the C#
 * object. It pushes any result onto the Lua stack and returns the count of values pushed. Each
 * callback catches its own exceptions and hands them to toluaL_exception, so Register must run on
 * a state before Lua code touches these names.
 */
using System;
using LuaInterface;

public class ProgressBarWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        // BeginClass opens the class table. Every RegFunction and RegVar call must sit between it
        // and EndClass so the names attach to ProgressBar and not to another class.
        L.BeginClass(typeof(ProgressBar), typeof(UnityEngine.EventSystems.UIBehaviour), null);
        // Lua's == on two userdata goes through __eq, which routes here so comparisons follow
        // Unity object equality instead of userdata identity.
        L.RegFunction("__eq", new LuaInterface.LuaCSFunction(ProgressBarWrap.op_Equality));
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
        L.RegVar("aniTime", new LuaInterface.LuaCSFunction(ProgressBarWrap.get_aniTime), new LuaInterface.LuaCSFunction(ProgressBarWrap.set_aniTime));
        L.RegVar("mComplete", new LuaInterface.LuaCSFunction(ProgressBarWrap.get_mComplete), new LuaInterface.LuaCSFunction(ProgressBarWrap.set_mComplete));
        L.RegVar("Value", new LuaInterface.LuaCSFunction(ProgressBarWrap.get_Value), new LuaInterface.LuaCSFunction(ProgressBarWrap.set_Value));
        // A null getter makes ValueNoAnim write-only from Lua.
        L.RegVar("ValueNoAnim", null, new LuaInterface.LuaCSFunction(ProgressBarWrap.set_ValueNoAnim));
        // A null setter makes MaxValue read-only from Lua, so assigning it from a script is
        // rejected by the binding layer.
        L.RegVar("MaxValue", new LuaInterface.LuaCSFunction(ProgressBarWrap.get_MaxValue), null);
        L.RegVar("ProgressValue", new LuaInterface.LuaCSFunction(ProgressBarWrap.get_ProgressValue), new LuaInterface.LuaCSFunction(ProgressBarWrap.set_ProgressValue));
        L.RegVar("BackImage", new LuaInterface.LuaCSFunction(ProgressBarWrap.get_BackImage), new LuaInterface.LuaCSFunction(ProgressBarWrap.set_BackImage));
        L.RegVar("FrontImage", new LuaInterface.LuaCSFunction(ProgressBarWrap.get_FrontImage), new LuaInterface.LuaCSFunction(ProgressBarWrap.set_FrontImage));
        L.RegVar("AniFrontImage", new LuaInterface.LuaCSFunction(ProgressBarWrap.get_AniFrontImage), new LuaInterface.LuaCSFunction(ProgressBarWrap.set_AniFrontImage));
        L.EndClass();
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int op_Equality(IntPtr L)
    {
        try
        {
            // Exactly two operands are expected, the two sides of the == in Lua.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            // The cast to UnityEngine.Object means Unity's overloaded == is used below, so a
            // destroyed component compares equal to null. An operand that is not a
            // UnityEngine.Object makes the cast throw, and the catch reports it.
            UnityEngine.Object a = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object b = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            bool equal = a == b;
            LuaInterface.LuaDLL.lua_pushboolean(L, equal);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_aniTime(IntPtr L)
    {
        // obj is declared outside the try so the catch block can pass it to toluaL_exception
        // together with the nil-index message.
        object obj = null;
        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            // Slot 1 is the bar the property is read on. A non-ProgressBar there throws
            // InvalidCastException, and a null there throws on member access. aniTime goes to Lua
            // as a number.
            var aniTime = ((ProgressBar)obj).aniTime;
            LuaInterface.LuaDLL.lua_pushnumber(L, aniTime);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index aniTime on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_mComplete(IntPtr L)
    {
        object obj = null;
        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            // UnityEvent is a reference type, so Lua receives the bar's own event object, and
            // listeners added from Lua act on the event the bar holds.
            UnityEngine.Events.UnityEvent mComplete = ((ProgressBar)obj).mComplete;
            LuaInterface.ToLua.PushObject(L, mComplete);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index mComplete on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Value(IntPtr L)
    {
        object obj = null;
        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            // Value is pushed as a Lua number, the same type that set_Value reads back with
            // luaL_checknumber.
            var Value = ((ProgressBar)obj).Value;
            LuaInterface.LuaDLL.lua_pushnumber(L, Value);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Value on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_MaxValue(IntPtr L)
    {
        object obj = null;
        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            var MaxValue = ((ProgressBar)obj).MaxValue;
            // MaxValue is pushed with lua_pushinteger, so Lua sees an integer rather than a float.
            LuaInterface.LuaDLL.lua_pushinteger(L, MaxValue);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index MaxValue on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_ProgressValue(IntPtr L)
    {
        object obj = null;
        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            var ProgressValue = ((ProgressBar)obj).ProgressValue;
            // ProgressValue is also pushed as an integer, matching the int cast in
            // set_ProgressValue.
            LuaInterface.LuaDLL.lua_pushinteger(L, ProgressValue);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index ProgressValue on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_BackImage(IntPtr L)
    {
        object obj = null;
        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.UI.Image BackImage = ((ProgressBar)obj).BackImage;
            // The image is pushed through ToLua.Push for Unity objects, so Lua gets a handle to
            // the same Image component the bar references.
            LuaInterface.ToLua.Push(L, BackImage);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index BackImage on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_FrontImage(IntPtr L)
    {
        object obj = null;
        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.UI.Image FrontImage = ((ProgressBar)obj).FrontImage;
            LuaInterface.ToLua.Push(L, FrontImage);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index FrontImage on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_AniFrontImage(IntPtr L)
    {
        object obj = null;
        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.UI.Image AniFrontImage = ((ProgressBar)obj).AniFrontImage;
            LuaInterface.ToLua.Push(L, AniFrontImage);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index AniFrontImage on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_aniTime(IntPtr L)
    {
        object obj = null;
        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            // luaL_checknumber raises a Lua error if argument 2 is not a number. The double it
            // returns is narrowed to float here, which may lose precision.
            var aniTime = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            ((ProgressBar)obj).aniTime = aniTime;
            // Setters push nothing, so they return 0 results.
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index aniTime on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_mComplete(IntPtr L)
    {
        object obj = null;
        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            // CheckObject verifies that argument 2 is a UnityEvent before the cast and raises an
            // error for any other type.
            var mComplete = (UnityEngine.Events.UnityEvent)LuaInterface.ToLua.CheckObject<UnityEngine.Events.UnityEvent>(L, 2);
            ((ProgressBar)obj).mComplete = mComplete;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index mComplete on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_Value(IntPtr L)
    {
        object obj = null;
        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            // Value and ValueNoAnim read the same kind of argument, but each assigns through its
            // own ProgressBar property, so any difference between them lies in those setters.
            var Value = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            ((ProgressBar)obj).Value = Value;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Value on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_ValueNoAnim(IntPtr L)
    {
        object obj = null;
        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            // Only writes are exposed for ValueNoAnim, so Lua cannot read back what it set here.
            var ValueNoAnim = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            ((ProgressBar)obj).ValueNoAnim = ValueNoAnim;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index ValueNoAnim on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_ProgressValue(IntPtr L)
    {
        object obj = null;
        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            // The cast truncates toward zero. For example, a Lua value of 3.9 becomes 3 and -2.7
            // becomes -2.
            var ProgressValue = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            ((ProgressBar)obj).ProgressValue = ProgressValue;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index ProgressValue on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_BackImage(IntPtr L)
    {
        object obj = null;
        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            // Argument 2 must be a UnityEngine.UI.Image, and CheckObject raises an error for any
            // other type.
            var BackImage = (UnityEngine.UI.Image)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Image>(L, 2);
            ((ProgressBar)obj).BackImage = BackImage;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index BackImage on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_FrontImage(IntPtr L)
    {
        object obj = null;
        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            // FrontImage follows the same pattern as BackImage, replacing the Image reference the
            // bar holds.
            var FrontImage = (UnityEngine.UI.Image)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Image>(L, 2);
            ((ProgressBar)obj).FrontImage = FrontImage;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index FrontImage on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_AniFrontImage(IntPtr L)
    {
        object obj = null;
        try
        {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            // AniFrontImage follows the same pattern as BackImage, replacing the Image reference
            // the bar holds.
            var AniFrontImage = (UnityEngine.UI.Image)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Image>(L, 2);
            ((ProgressBar)obj).AniFrontImage = AniFrontImage;
            return 0;
        }
        catch (Exception e)
        {
            // As in every callback here, the exception is turned into a Lua-side error and never
            // propagates into native code.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index AniFrontImage on a nil value");
        }
    }
}
