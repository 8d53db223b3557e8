/*
 * Binds NoticeManager for Lua. Register declares it under its UnityAllSceneSingleton base and maps
 * ShowNotice, ClearAllNotices and the __eq and __tostring metamethods to static callbacks. These
 * check argument counts and types, call the instance, and turn exceptions into Lua errors.
 */
using System;
using UnityEngine;
using GalvaTra;
using LuaInterface;

public class NoticeManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(NoticeManager), typeof(GalvaTra.UnityAllSceneSingleton<NoticeManager>), null);
		L.RegFunction("ShowNotice", new LuaCSFunction(ShowNotice));
		L.RegFunction("ClearAllNotices", new LuaCSFunction(ClearAllNotices));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowNotice(IntPtr L)
	{
		try
		{
			// The count includes the instance, so 2 means one argument. CheckObject with
			// typeof(RectTransform) rejects any other type before ShowNotice runs.
			ToLua.CheckArgsCount(L, 2);
			NoticeManager obj = (NoticeManager)ToLua.CheckObject<NoticeManager>(L, 1);
			RectTransform arg0 = (RectTransform)ToLua.CheckObject(L, 2, typeof(RectTransform));
			obj.ShowNotice(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAllNotices(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NoticeManager obj = (NoticeManager)ToLua.CheckObject<NoticeManager>(L, 1);
			obj.ClearAllNotices();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's == on UnityEngine.Object decides the boolean that __eq hands back to Lua.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
