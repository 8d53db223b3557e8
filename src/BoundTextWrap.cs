/// <summary>
/// Exposes BoundText, a subclass of UI Text, to Lua. Register binds Unity-style equality, string
/// conversion, a read-write textMask property and a read-only TextBounds list. Accessors read the
/// receiver from stack index 1 without a type check, and any failure, including a nil receiver,
/// becomes a Lua error naming the member that was indexed.
/// </summary>
public class BoundTextWrap {

    public BoundTextWrap() {

    }

    public static void Register(LuaInterface.LuaState L) {
        // Lookups that miss on BoundText fall through to the members bound for
        // UnityEngine.UI.Text.
        L.BeginClass(typeof(BoundText), typeof(UnityEngine.UI.Text), null);
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        L.RegVar("textMask", get_textMask, set_textMask);
        L.RegVar("TextBounds", get_TextBounds, null);
        L.EndClass();
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int op_Equality(System.IntPtr L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            // Unity's overloaded == treats a destroyed object as equal to nil.
            bool o = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_textMask(System.IntPtr L) {
        object o = null;

        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            BoundText obj = (BoundText)o;
            TextMask ret = obj.textMask;
            // The mask reaches Lua as a Unity object, and a null mask comes back as nil.
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index textMask on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_TextBounds(System.IntPtr L) {
        object o = null;

        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            BoundText obj = (BoundText)o;
            System.Collections.Generic.List<UnityEngine.Bounds> ret = obj.TextBounds;
            // The list is pushed using the Lua class of its declared List<Bounds> type.
            LuaInterface.ToLua.PushSealed(L, ret);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index TextBounds on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_textMask(System.IntPtr L) {
        object o = null;

        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            BoundText obj = (BoundText)o;
            // The generic CheckObject raises a Lua error unless the assigned value at index 2 is a
            // TextMask.
            TextMask arg0 = (TextMask)LuaInterface.ToLua.CheckObject<TextMask>(L, 2);
            obj.textMask = arg0;
            return 0;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index textMask on a nil value");
        }
    }
}
