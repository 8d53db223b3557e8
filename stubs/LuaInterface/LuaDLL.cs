// Stand-in for ToLua's LuaDLL: the lua_/luaL_/tolua_ calls the wraps make, over KeraLua's Lua 5.4 state.
using System;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr luaState);

    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L) => Lua.FromIntPtr(L).GetTop();
        public static void lua_pushnumber(IntPtr L, double n) => PushNumber(Lua.FromIntPtr(L), n);

        // A whole number goes in as an integer, so Lua prints it as ToLua's Lua does: "7", not "7.0".
        internal static void PushNumber(Lua l, double n)
        {
            if (n == Math.Floor(n) && Math.Abs(n) < 9007199254740992)
            {
                l.PushInteger((long)n);
            }
            else
            {
                l.PushNumber(n);
            }
        }

        public static void lua_pushinteger(IntPtr L, long n) => Lua.FromIntPtr(L).PushInteger(n);
        public static void lua_pushstring(IntPtr L, string s) => LuaState.PushStr(Lua.FromIntPtr(L), s);
        public static void lua_pushboolean(IntPtr L, bool b) => Lua.FromIntPtr(L).PushBoolean(b);
        public static void tolua_pushint64(IntPtr L, long n) => Lua.FromIntPtr(L).PushInteger(n);

        // 0 for anything that is not a number or a numeric string.
        public static double lua_tonumber(IntPtr L, int i) => Lua.FromIntPtr(L).ToNumber(i);

        public static double luaL_checknumber(IntPtr L, int i)
        {
            Lua l = Lua.FromIntPtr(L);
            return l.IsNumber(i) ? l.ToNumber(i) : throw ToLua.ArgError(l, i, "number");
        }

        public static bool luaL_checkboolean(IntPtr L, int i)
        {
            Lua l = Lua.FromIntPtr(L);
            return l.Type(i) == LuaType.Boolean ? l.ToBoolean(i) : throw ToLua.ArgError(l, i, "boolean");
        }

        public static long tolua_checkint64(IntPtr L, int i)
        {
            Lua l = Lua.FromIntPtr(L);
            return l.IsInteger(i) ? l.ToInteger(i) : (long)luaL_checknumber(L, i);
        }

        // Raises a Lua error with msg once the calling C# function returns (what it returns is ignored).
        public static int luaL_throw(IntPtr L, string msg)
        {
            LuaState.pending = msg;
            return 0;
        }

        public static int toluaL_exception(IntPtr L, Exception e) => luaL_throw(L, e.Message);

        // With a nil or destroyed self, the error is msg ("attempt to index X on a nil value").
        public static int toluaL_exception(IntPtr L, Exception e, object o, string msg)
        {
            return luaL_throw(L, o == null || o is UnityEngine.Object u && u == null ? msg : e.Message);
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class NoToLuaAttribute : Attribute
    {
    }

    public class LuaException : Exception
    {
        public LuaException(string msg) : base(msg)
        {
        }
    }
}
