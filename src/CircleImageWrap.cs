/// <summary>
/// Binds the CircleImage component to Lua using the same pattern of static stack callbacks
/// registered under one class table. Register links the class to BaseImage for inherited lookups,
/// and adds one method, equality and string conversion metamethods, and four fields. The field
/// accessors convert between Lua numbers or booleans and the C# float, bool and int fields. A nil
/// receiver surfaces as a Lua error naming the field.
/// </summary>
public class CircleImageWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        // BaseImage is given as the parent, so members it binds stay reachable from a CircleImage
        // in Lua.
        L.BeginClass(typeof(CircleImage), typeof(BaseImage));
        L.RegFunction("IsRaycastLocationValid", IsRaycastLocationValid);
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        L.RegVar("fillPercent", get_fillPercent, set_fillPercent);
        L.RegVar("fill", get_fill, set_fill);
        L.RegVar("thickness", get_thickness, set_thickness);
        // The Lua-side name must match the C# member spelling "segements" exactly, or scripts will
        // not find it.
        L.RegVar("segements", get_segements, set_segements);
        L.EndClass();
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IsRaycastLocationValid(System.IntPtr L)
    {
        try
        {
            // Three slots: the image, the screen point, and the camera.
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            CircleImage obj = (CircleImage)LuaInterface.ToLua.CheckObject<CircleImage>(L, 1);
            // Slot 2 is read as a Vector2 value, so Lua passes a vector value rather than two
            // separate numbers.
            UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
            // The non-generic CheckObject takes the expected type at run time and checks that slot
            // 3 holds a Camera.
            UnityEngine.Camera arg1 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.Camera));
            bool o = obj.IsRaycastLocationValid(arg0, arg1);
            // The C# boolean answer becomes the single Lua return value.
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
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
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            bool o = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_fillPercent(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            CircleImage obj = (CircleImage)o;
            float ret = obj.fillPercent;
            // The float is widened to a Lua number without loss.
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fillPercent on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_fill(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            CircleImage obj = (CircleImage)o;
            bool ret = obj.fill;
            // The bool maps directly to a Lua boolean.
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fill on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_thickness(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            CircleImage obj = (CircleImage)o;
            float ret = obj.thickness;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index thickness on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_segements(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            CircleImage obj = (CircleImage)o;
            int ret = obj.segements;
            // lua_pushinteger keeps the count as an integer value on the Lua side.
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index segements on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_fillPercent(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            CircleImage obj = (CircleImage)o;
            // luaL_checknumber raises a Lua error if slot 2 is not a number, before the field is
            // touched.
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.fillPercent = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fillPercent on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_fill(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            CircleImage obj = (CircleImage)o;
            // luaL_checkboolean requires a boolean in slot 2 for the flag.
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.fill = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fill on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_thickness(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            CircleImage obj = (CircleImage)o;
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.thickness = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index thickness on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_segements(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            CircleImage obj = (CircleImage)o;
            // The cast drops any fractional part, so assigning 12.9 from Lua stores 12 segments.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.segements = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            // As in the getters, a nil receiver is reported with this message.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index segements on a nil value");
        }
    }
}
