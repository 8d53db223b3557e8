/*
 * Binds the MediaPlayerCtrl.MEDIAPLAYER_STATE enum for Lua. Register fills an enum table with one
 * read-only getter per state and an IntToEnum converter, then installs CheckType and Push as the
 * type's generic check and push hooks.
 */
using System;
using LuaInterface;

public class MediaPlayerCtrl_MEDIAPLAYER_STATEWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(MediaPlayerCtrl.MEDIAPLAYER_STATE));
		// Each state gets a getter and a null setter, so Lua can read it but not assign it.
		L.RegVar("NOT_READY", new LuaCSFunction(get_NOT_READY), null);
		L.RegVar("READY", new LuaCSFunction(get_READY), null);
		L.RegVar("END", new LuaCSFunction(get_END), null);
		L.RegVar("PLAYING", new LuaCSFunction(get_PLAYING), null);
		L.RegVar("PAUSED", new LuaCSFunction(get_PAUSED), null);
		L.RegVar("STOPPED", new LuaCSFunction(get_STOPPED), null);
		L.RegVar("ERROR", new LuaCSFunction(get_ERROR), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
		TypeTraits<MediaPlayerCtrl.MEDIAPLAYER_STATE>.Check = CheckType;
		StackTraits<MediaPlayerCtrl.MEDIAPLAYER_STATE>.Push = Push;
	}

	static void Push(IntPtr L, MediaPlayerCtrl.MEDIAPLAYER_STATE arg)
	{
		ToLua.Push(L, arg);
	}

	/// <summary>
	/// Reports whether the Lua value at pos is this enum type; it is reached through TypeTraits,
	/// where Register stores it.
	/// </summary>
	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(MediaPlayerCtrl.MEDIAPLAYER_STATE), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NOT_READY(IntPtr L)
	{
		ToLua.Push(L, MediaPlayerCtrl.MEDIAPLAYER_STATE.NOT_READY);
		// Returning 1 tells Lua that the one pushed value is the getter's result.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_READY(IntPtr L)
	{
		ToLua.Push(L, MediaPlayerCtrl.MEDIAPLAYER_STATE.READY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_END(IntPtr L)
	{
		ToLua.Push(L, MediaPlayerCtrl.MEDIAPLAYER_STATE.END);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PLAYING(IntPtr L)
	{
		ToLua.Push(L, MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PAUSED(IntPtr L)
	{
		ToLua.Push(L, MediaPlayerCtrl.MEDIAPLAYER_STATE.PAUSED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_STOPPED(IntPtr L)
	{
		ToLua.Push(L, MediaPlayerCtrl.MEDIAPLAYER_STATE.STOPPED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ERROR(IntPtr L)
	{
		ToLua.Push(L, MediaPlayerCtrl.MEDIAPLAYER_STATE.ERROR);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Argument 1 is read as a number and truncated, so 4.7 becomes 4; the enum cast then
		// accepts any int, whether or not it matches a member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		MediaPlayerCtrl.MEDIAPLAYER_STATE o = (MediaPlayerCtrl.MEDIAPLAYER_STATE)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
