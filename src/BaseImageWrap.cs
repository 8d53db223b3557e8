/// <summary>
/// Exposes BaseImage, a MaskableGraphic subclass, to Lua. Register binds its serialization and
/// layout callbacks, raycast test, Unity-style equality and string conversion as methods, plus the
/// sprite and overrideSprite properties as read-write entries and the texture, pixel and layout
/// metrics as read-only ones. Method callbacks check the argument count and receiver type before
/// calling into BaseImage. Property callbacks take the receiver unchecked from stack index 1 and
/// cast it. Any exception becomes a Lua error, and property callbacks report a nil receiver by
/// naming the member that was indexed.
/// </summary>
public class BaseImageWrap {

    public BaseImageWrap() {

    }

    public static void Register(LuaInterface.LuaState L) {
        // Naming MaskableGraphic as the base lets Lua lookups that miss here fall through to the
        // members bound for that type.
        L.BeginClass(typeof(BaseImage), typeof(UnityEngine.UI.MaskableGraphic), null);
        L.RegFunction("OnAfterDeserialize", OnAfterDeserialize);
        L.RegFunction("OnBeforeSerialize", OnBeforeSerialize);
        L.RegFunction("CalculateLayoutInputHorizontal", CalculateLayoutInputHorizontal);
        L.RegFunction("CalculateLayoutInputVertical", CalculateLayoutInputVertical);
        L.RegFunction("IsRaycastLocationValid", IsRaycastLocationValid);
        // The __eq metamethod makes Lua's == on two BaseImage values use Unity's object equality
        // instead of raw userdata identity.
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        L.RegVar("sprite", get_sprite, set_sprite);
        L.RegVar("overrideSprite", get_overrideSprite, set_overrideSprite);
        L.RegVar("mainTexture", get_mainTexture, null);
        L.RegVar("pixelsPerUnit", get_pixelsPerUnit, null);
        L.RegVar("minWidth", get_minWidth, null);
        L.RegVar("preferredWidth", get_preferredWidth, null);
        L.RegVar("flexibleWidth", get_flexibleWidth, null);
        L.RegVar("minHeight", get_minHeight, null);
        L.RegVar("preferredHeight", get_preferredHeight, null);
        L.RegVar("flexibleHeight", get_flexibleHeight, null);
        L.RegVar("layoutPriority", get_layoutPriority, null);
        L.EndClass();
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int OnAfterDeserialize(System.IntPtr L) {
        try {
            // Exactly one argument is allowed, the receiver, as in image:OnAfterDeserialize(); any
            // extra argument is rejected before the call.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            // CheckObject raises a Lua error if index 1 is not a BaseImage, so obj is the receiver
            // the method runs on.
            BaseImage obj = (BaseImage)LuaInterface.ToLua.CheckObject<BaseImage>(L, 1);
            obj.OnAfterDeserialize();
            return 0;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int OnBeforeSerialize(System.IntPtr L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            BaseImage obj = (BaseImage)LuaInterface.ToLua.CheckObject<BaseImage>(L, 1);
            obj.OnBeforeSerialize();
            return 0;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int CalculateLayoutInputHorizontal(System.IntPtr L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            BaseImage obj = (BaseImage)LuaInterface.ToLua.CheckObject<BaseImage>(L, 1);
            obj.CalculateLayoutInputHorizontal();
            return 0;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int CalculateLayoutInputVertical(System.IntPtr L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            BaseImage obj = (BaseImage)LuaInterface.ToLua.CheckObject<BaseImage>(L, 1);
            obj.CalculateLayoutInputVertical();
            return 0;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int IsRaycastLocationValid(System.IntPtr L) {
        try {
            // Three stack slots are expected: the receiver, a screen point and a camera, as in
            // image:IsRaycastLocationValid(pos, cam).
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            BaseImage obj = (BaseImage)LuaInterface.ToLua.CheckObject<BaseImage>(L, 1);
            // The point is converted from its Lua form rather than type-checked as a C# object.
            UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
            // The camera is checked against UnityEngine.Camera before the cast, so a wrong type
            // fails with a Lua error.
            UnityEngine.Camera arg1 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.Camera));
            bool o = obj.IsRaycastLocationValid(arg0,arg1);
            // The boolean result is the single value returned to Lua.
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int op_Equality(System.IntPtr L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            // ToObject does no type check; if either side is not a UnityEngine.Object the cast
            // throws and the catch turns it into a Lua error.
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            // This uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal
            // to nil, unlike plain reference comparison.
            bool o = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_sprite(System.IntPtr L) {
        // o is declared outside the try so the catch can pass the receiver it managed to read; a
        // nil receiver then gets the "attempt to index sprite" message instead of a bare
        // exception.
        object o = null;

        try {
            // The receiver is read without a type check, so a non-BaseImage value fails at the
            // cast and is reported through the catch.
            o = LuaInterface.ToLua.ToObject(L, 1);
            BaseImage obj = (BaseImage)o;
            UnityEngine.Sprite ret = obj.sprite;
            // PushSealed uses Sprite's own Lua class for the returned value.
            LuaInterface.ToLua.PushSealed(L, ret);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sprite on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_overrideSprite(System.IntPtr L) {
        object o = null;

        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            BaseImage obj = (BaseImage)o;
            UnityEngine.Sprite ret = obj.overrideSprite;
            LuaInterface.ToLua.PushSealed(L, ret);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index overrideSprite on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_mainTexture(System.IntPtr L) {
        object o = null;

        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            BaseImage obj = (BaseImage)o;
            UnityEngine.Texture ret = obj.mainTexture;
            // Push, unlike PushSealed, looks up the value's runtime type, so a Texture subclass
            // gets its own Lua class.
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mainTexture on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_pixelsPerUnit(System.IntPtr L) {
        object o = null;

        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            BaseImage obj = (BaseImage)o;
            float ret = obj.pixelsPerUnit;
            // Float metrics are pushed as Lua numbers.
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pixelsPerUnit on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_minWidth(System.IntPtr L) {
        object o = null;

        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            BaseImage obj = (BaseImage)o;
            float ret = obj.minWidth;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index minWidth on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_preferredWidth(System.IntPtr L) {
        object o = null;

        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            BaseImage obj = (BaseImage)o;
            float ret = obj.preferredWidth;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index preferredWidth on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_flexibleWidth(System.IntPtr L) {
        object o = null;

        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            BaseImage obj = (BaseImage)o;
            float ret = obj.flexibleWidth;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index flexibleWidth on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_minHeight(System.IntPtr L) {
        object o = null;

        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            BaseImage obj = (BaseImage)o;
            float ret = obj.minHeight;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index minHeight on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_preferredHeight(System.IntPtr L) {
        object o = null;

        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            BaseImage obj = (BaseImage)o;
            float ret = obj.preferredHeight;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index preferredHeight on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_flexibleHeight(System.IntPtr L) {
        object o = null;

        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            BaseImage obj = (BaseImage)o;
            float ret = obj.flexibleHeight;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index flexibleHeight on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_layoutPriority(System.IntPtr L) {
        object o = null;

        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            BaseImage obj = (BaseImage)o;
            int ret = obj.layoutPriority;
            // layoutPriority is an int, so it is pushed as a Lua integer rather than a number.
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index layoutPriority on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_sprite(System.IntPtr L) {
        object o = null;

        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            BaseImage obj = (BaseImage)o;
            // The value being assigned sits at index 2 and is checked against Sprite before the
            // cast; a wrong type raises a Lua error through the catch.
            UnityEngine.Sprite arg0 = (UnityEngine.Sprite)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Sprite));
            obj.sprite = arg0;
            return 0;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sprite on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_overrideSprite(System.IntPtr L) {
        object o = null;

        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            BaseImage obj = (BaseImage)o;
            // Same check as for sprite: the assigned value at index 2 must be a Sprite before
            // overrideSprite is set.
            UnityEngine.Sprite arg0 = (UnityEngine.Sprite)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Sprite));
            obj.overrideSprite = arg0;
            return 0;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index overrideSprite on a nil value");
        }
    }
}
