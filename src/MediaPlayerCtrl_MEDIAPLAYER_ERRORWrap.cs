/*
 * Exposes the MediaPlayerCtrl.MEDIAPLAYER_ERROR enum to Lua as a read-only table. Register opens
 * an enum block, binds one getter per member plus IntToEnum, and closes it, then installs
 * CheckType and Push into the generic TypeTraits and StackTraits hooks. Each getter pushes its
 * fixed member and reports one result, so Lua reads members like fields while the values stay C#
 * enums.
 */
using System;
using LuaInterface;

public class MediaPlayerCtrl_MEDIAPLAYER_ERRORWrap
{
	public static void Register(LuaState L)
	{
		// Everything registered between BeginEnum and EndEnum goes onto this enum's table.
		L.BeginEnum(typeof(MediaPlayerCtrl.MEDIAPLAYER_ERROR));
		// The null setter leaves each member read-only from Lua; only a getter is bound.
		L.RegVar("MEDIA_ERROR_NOT_VALID_FOR_PROGRESSIVE_PLAYBACK", new LuaCSFunction(get_MEDIA_ERROR_NOT_VALID_FOR_PROGRESSIVE_PLAYBACK), null);
		L.RegVar("MEDIA_ERROR_IO", new LuaCSFunction(get_MEDIA_ERROR_IO), null);
		L.RegVar("MEDIA_ERROR_MALFORMED", new LuaCSFunction(get_MEDIA_ERROR_MALFORMED), null);
		L.RegVar("MEDIA_ERROR_TIMED_OUT", new LuaCSFunction(get_MEDIA_ERROR_TIMED_OUT), null);
		L.RegVar("MEDIA_ERROR_UNSUPPORTED", new LuaCSFunction(get_MEDIA_ERROR_UNSUPPORTED), null);
		L.RegVar("MEDIA_ERROR_SERVER_DIED", new LuaCSFunction(get_MEDIA_ERROR_SERVER_DIED), null);
		L.RegVar("MEDIA_ERROR_UNKNOWN", new LuaCSFunction(get_MEDIA_ERROR_UNKNOWN), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(IntToEnum));
		L.EndEnum();
		// Register must run before generic code checks or pushes this enum through TypeTraits or
		// StackTraits, because this is where those delegates are assigned.
		TypeTraits<MediaPlayerCtrl.MEDIAPLAYER_ERROR>.Check = CheckType;
		StackTraits<MediaPlayerCtrl.MEDIAPLAYER_ERROR>.Push = Push;
	}

	static void Push(IntPtr L, MediaPlayerCtrl.MEDIAPLAYER_ERROR arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(MediaPlayerCtrl.MEDIAPLAYER_ERROR), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MEDIA_ERROR_NOT_VALID_FOR_PROGRESSIVE_PLAYBACK(IntPtr L)
	{
		ToLua.Push(L, MediaPlayerCtrl.MEDIAPLAYER_ERROR.MEDIA_ERROR_NOT_VALID_FOR_PROGRESSIVE_PLAYBACK);
		// The return value is the count of values left on the Lua stack, here the one member.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MEDIA_ERROR_IO(IntPtr L)
	{
		ToLua.Push(L, MediaPlayerCtrl.MEDIAPLAYER_ERROR.MEDIA_ERROR_IO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MEDIA_ERROR_MALFORMED(IntPtr L)
	{
		ToLua.Push(L, MediaPlayerCtrl.MEDIAPLAYER_ERROR.MEDIA_ERROR_MALFORMED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MEDIA_ERROR_TIMED_OUT(IntPtr L)
	{
		ToLua.Push(L, MediaPlayerCtrl.MEDIAPLAYER_ERROR.MEDIA_ERROR_TIMED_OUT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MEDIA_ERROR_UNSUPPORTED(IntPtr L)
	{
		ToLua.Push(L, MediaPlayerCtrl.MEDIAPLAYER_ERROR.MEDIA_ERROR_UNSUPPORTED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MEDIA_ERROR_SERVER_DIED(IntPtr L)
	{
		ToLua.Push(L, MediaPlayerCtrl.MEDIAPLAYER_ERROR.MEDIA_ERROR_SERVER_DIED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MEDIA_ERROR_UNKNOWN(IntPtr L)
	{
		ToLua.Push(L, MediaPlayerCtrl.MEDIAPLAYER_ERROR.MEDIA_ERROR_UNKNOWN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double that the cast truncates toward zero, so 2.9 becomes 2, and
		// a non-numeric argument gives 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// A C# enum cast accepts any int, so a number that matches no declared member still
		// produces a value rather than an error.
		MediaPlayerCtrl.MEDIAPLAYER_ERROR o = (MediaPlayerCtrl.MEDIAPLAYER_ERROR)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
