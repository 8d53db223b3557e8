/// <summary>
/// Exposes the CommonConfig singleton to Lua: loading, sound-path lookup, clearing names, and
/// direct access to its sound dictionary. Register builds the class table with the generic
/// singleton base as its parent. Most callbacks check a fixed argument count, but GetSoundPath
/// picks an overload from the number of arguments on the Lua stack. The SoundList accessors pass
/// the C# dictionary object itself across, rather than a Lua copy.
/// </summary>
public class CommonConfigWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        // The parent is the closed generic singleton type for CommonConfig, so members bound on
        // that base resolve from Lua.
        L.BeginClass(typeof(CommonConfig), typeof(GalvaTra.UnityAllSceneSingleton<CommonConfig>));
        L.RegFunction("Load", Load);
        L.RegFunction("GetSoundPath", GetSoundPath);
        L.RegFunction("ClearNames", ClearNames);
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        L.RegVar("SoundList", get_SoundList, set_SoundList);
        L.EndClass();
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Load(System.IntPtr L)
    {
        try
        {
            // Only the receiver is passed, so Lua calls this as `config:Load()`.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            CommonConfig obj = (CommonConfig)LuaInterface.ToLua.CheckObject<CommonConfig>(L, 1);
            obj.Load();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetSoundPath(System.IntPtr L)
    {
        try
        {
            // lua_gettop gives the total slots including the receiver, so 2 selects the id-only
            // overload and 3 the overload with an extra integer.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                CommonConfig obj = (CommonConfig)LuaInterface.ToLua.CheckObject<CommonConfig>(L, 1);
                // The id is narrowed from double to uint, dropping fractions: 5.8 from Lua looks
                // up id 5.
                uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                string o = obj.GetSoundPath(arg0);
                LuaInterface.LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else if (count == 3)
            {
                CommonConfig obj = (CommonConfig)LuaInterface.ToLua.CheckObject<CommonConfig>(L, 1);
                uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                // The second parameter also arrives as a double and is truncated to int.
                int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                string o = obj.GetSoundPath(arg0, arg1);
                LuaInterface.LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else
            {
                // Any other count, such as a bare `config:GetSoundPath()`, ends in this Lua error
                // instead of a guessed overload.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: CommonConfig.GetSoundPath");
            }
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int ClearNames(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            CommonConfig obj = (CommonConfig)LuaInterface.ToLua.CheckObject<CommonConfig>(L, 1);
            // Like Load, this takes only the receiver and returns nothing to Lua.
            obj.ClearNames();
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
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            // Unity's overloaded == is used, so a destroyed config compares equal to nil.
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
    static int get_SoundList(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            CommonConfig obj = (CommonConfig)o;
            System.Collections.Generic.Dictionary<uint, CommonConfig.SoundData> ret = obj.SoundList;
            // PushSealed pushes the dictionary as an object of its exact type, so Lua code works
            // on the C# dictionary instead of a converted table.
            LuaInterface.ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SoundList on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_SoundList(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            CommonConfig obj = (CommonConfig)o;
            // Slot 2 must hold a dictionary of exactly this key and value type, and it replaces
            // the whole field rather than merging entries.
            System.Collections.Generic.Dictionary<uint, CommonConfig.SoundData> arg0 = (System.Collections.Generic.Dictionary<uint, CommonConfig.SoundData>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<uint, CommonConfig.SoundData>));
            obj.SoundList = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SoundList on a nil value");
        }
    }
}
