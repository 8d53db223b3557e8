/// <summary>
/// Exposes the ButtonUIEvent component to Lua scripts through the ToLua binding layer. Register
/// runs once per Lua state and builds a Lua class table whose entries point at the static callbacks
/// below. Each callback reads its arguments from the Lua stack by slot, with the target component
/// in slot 1. It then calls the matching C# member, pushes any result, and returns how many values
/// it pushed. Any exception inside a callback becomes a Lua error rather than escaping into native
/// code.
/// </summary>
public class ButtonUIEventWrap
{
    /// <summary>
    /// Every RegFunction and RegVar call must sit between BeginClass and EndClass, because they add
    /// entries to the class table that BeginClass opened.
    /// </summary>
    public static void Register(LuaInterface.LuaState L)
    {
        // The second type is the base class, so Lua lookups for members not registered here go on
        // to the MonoBehaviour bindings.
        L.BeginClass(typeof(ButtonUIEvent), typeof(UnityEngine.MonoBehaviour));
        L.RegFunction("Down", Down);
        L.RegFunction("Up", Up);
        L.RegFunction("Press", Press);
        L.RegFunction("PressValue", PressValue);
        // "__eq" is the Lua equality metamethod, so `a == b` on two wrapped components in Lua runs
        // op_Equality.
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        // Each field is bound as a getter/setter pair, so Lua reads and assignments like
        // `btn.downText = t` go through the static accessors below.
        L.RegVar("downText", get_downText, set_downText);
        L.RegVar("pressText", get_pressText, set_pressText);
        L.RegVar("pressValueText", get_pressValueText, set_pressValueText);
        L.RegVar("upText", get_upText, set_upText);
        L.EndClass();
    }
    /// <summary>
    /// The attribute marks the method as a native callback, so it can be handed to the Lua runtime
    /// as a function pointer under ahead-of-time compilation.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Down(System.IntPtr L)
    {
        try
        {
            // A count of 1 means only the receiver: a Lua call `btn:Down()` passes the component
            // itself as the first argument.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ButtonUIEvent obj = (ButtonUIEvent)LuaInterface.ToLua.CheckObject<ButtonUIEvent>(L, 1);
            obj.Down();
            // The returned integer is the number of results left on the Lua stack, and Down
            // returns none.
            return 0;
        }
        catch (System.Exception e)
        {
            // Turning the exception into a Lua error keeps the managed exception from unwinding
            // through the native Lua frames.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Up(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ButtonUIEvent obj = (ButtonUIEvent)LuaInterface.ToLua.CheckObject<ButtonUIEvent>(L, 1);
            obj.Up();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Press(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            ButtonUIEvent obj = (ButtonUIEvent)LuaInterface.ToLua.CheckObject<ButtonUIEvent>(L, 1);
            obj.Press();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int PressValue(System.IntPtr L)
    {
        try
        {
            // Two slots are expected: the component, then the number passed from Lua.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            ButtonUIEvent obj = (ButtonUIEvent)LuaInterface.ToLua.CheckObject<ButtonUIEvent>(L, 1);
            // Lua numbers arrive as double and are narrowed to float here, so values beyond float
            // precision are rounded.
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.PressValue(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int op_Equality(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            // ToObject is used instead of a typed check so that either operand may be nil or a
            // destroyed object, which UnityEngine.Object's overloaded == treats as equal to null.
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            bool o = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            // One boolean result was pushed.
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_downText(System.IntPtr L)
    {
        // The object is declared outside the try so the catch can pass whatever was read from slot
        // 1, which is null when slot 1 held nil.
        object o = null;
        try
        {
            // Property accessors skip the argument-count check; the Lua indexing machinery
            // supplies the receiver in slot 1.
            o = LuaInterface.ToLua.ToObject(L, 1);
            ButtonUIEvent obj = (ButtonUIEvent)o;
            UnityEngine.UI.Text ret = obj.downText;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            // The extra arguments let the exception helper report a nil receiver with this
            // indexing message instead of a bare exception.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index downText on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_pressText(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ButtonUIEvent obj = (ButtonUIEvent)o;
            UnityEngine.UI.Text ret = obj.pressText;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pressText on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_pressValueText(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ButtonUIEvent obj = (ButtonUIEvent)o;
            // A null field is pushed as-is, so Lua sees nil when no Text is assigned.
            UnityEngine.UI.Text ret = obj.pressValueText;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pressValueText on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_upText(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ButtonUIEvent obj = (ButtonUIEvent)o;
            UnityEngine.UI.Text ret = obj.upText;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index upText on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_downText(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ButtonUIEvent obj = (ButtonUIEvent)o;
            // The assigned value is in slot 2, and it must be a UnityEngine.UI.Text.
            UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
            obj.downText = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index downText on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_pressText(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ButtonUIEvent obj = (ButtonUIEvent)o;
            UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
            obj.pressText = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pressText on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_pressValueText(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ButtonUIEvent obj = (ButtonUIEvent)o;
            UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
            obj.pressValueText = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pressValueText on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_upText(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            ButtonUIEvent obj = (ButtonUIEvent)o;
            UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
            // The same pattern covers all four Text fields; only the field name and message
            // differ.
            obj.upText = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index upText on a nil value");
        }
    }
}
