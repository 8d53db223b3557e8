/// <summary>
/// Exposes AppConst to Lua as a class table. Register opens the class, binds a zero-argument
/// constructor, a string conversion, a DebugMode constant and accessors for AppConst's static
/// members, then closes the class, so every binding lands between BeginClass and EndClass. Each
/// callback reads its input from the Lua stack, reads or writes the static member, pushes any
/// result and returns how many values it pushed. Any C# exception is turned into a Lua error rather
/// than crossing into native code.
/// </summary>
public class AppConstWrap {

    public AppConstWrap() {

    }

    public static void Register(LuaInterface.LuaState L) {
        // System.Object as the base type means AppConst inherits no bound members from another
        // wrapped class.
        L.BeginClass(typeof(AppConst), typeof(System.Object), null);
        L.RegFunction("New", _CreateAppConst);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        // A null setter leaves the entry readable only; AppName and FrameworkRoot are bound this
        // way, while luaDir, luaDir2 and CurrentVersion also get setters.
        L.RegVar("AppName", get_AppName, null);
        // Lua reads the literal 1 fixed here at registration, not a value fetched from AppConst
        // when accessed.
        L.RegConstant("DebugMode", 1);
        L.RegVar("luaDir", get_luaDir, set_luaDir);
        L.RegVar("luaDir2", get_luaDir2, set_luaDir2);
        L.RegVar("CurrentVersion", get_CurrentVersion, set_CurrentVersion);
        L.RegVar("FrameworkRoot", get_FrameworkRoot, null);
        L.EndClass();
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateAppConst(System.IntPtr L) {
        try {
            // lua_gettop gives the number of arguments Lua passed to New.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Only an argument-less call builds an object: AppConst.New() gives count 0 and
            // returns the new instance, while AppConst:New() passes the class table as an
            // argument, so count is 1 and the call fails.
            if (count == 0) {
                AppConst obj = new AppConst();
                LuaInterface.ToLua.PushObject(L, obj);
                return 1;
            }
            else {
                // luaL_throw raises a Lua error, so no value is returned to the caller.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AppConst.New");
            }
        }
        catch(System.Exception e) {
            // Converts the C# exception into a Lua error so it does not unwind through the native
            // Lua call.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_AppName(System.IntPtr L) {
        try {

            LuaInterface.LuaDLL.lua_pushstring(L, AppConst.AppName);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_luaDir(System.IntPtr L) {
        try {

            LuaInterface.LuaDLL.lua_pushstring(L, AppConst.luaDir);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_luaDir2(System.IntPtr L) {
        try {

            LuaInterface.LuaDLL.lua_pushstring(L, AppConst.luaDir2);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_CurrentVersion(System.IntPtr L) {
        try {

            // CurrentVersion is a uint read here and pushed as a Lua number.
            LuaInterface.LuaDLL.lua_pushnumber(L, AppConst.CurrentVersion);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int get_FrameworkRoot(System.IntPtr L) {
        try {

            LuaInterface.LuaDLL.lua_pushstring(L, AppConst.FrameworkRoot);
            return 1;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_luaDir(System.IntPtr L) {
        try {
            // Stack index 1 holds the receiver of the field assignment and index 2 the value being
            // assigned; CheckString checks that value.
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            AppConst.luaDir = arg0;
            return 0;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_luaDir2(System.IntPtr L) {
        try {
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            AppConst.luaDir2 = arg0;
            return 0;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int set_CurrentVersion(System.IntPtr L) {
        try {
            // The Lua number arrives as a double, and the cast truncates toward zero, so assigning
            // 3.9 stores 3.
            uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            AppConst.CurrentVersion = arg0;
            return 0;
        }
        catch(System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
}
