/*
 * Makes the SystemSettings singleton reachable from Lua. Register declares the class and binds its
 * methods, a __tostring metamethod and two read-only properties. Create and the static Instance
 * getter each push a SystemSettings object. The instance methods require exactly one argument, the
 * receiver, and cast it before calling through. Failures go through toluaL_exception and appear as
 * Lua errors.
 */
using System;
using LuaInterface;
using GalvaTra;

/// <summary>
/// Binds GalvaTra.Singleton&lt;SystemSettings&gt; as the Lua class "Singleton_SystemSettings",
/// with System.Object as its base. Instance methods expect the singleton as argument 1, so Lua
/// calls them with colon syntax.
/// </summary>
public class GalvaTra_Singleton_SystemSettingsWrap
{
	public static void Register(LuaState lua)
	{
		// BeginClass has to be closed by EndClass, and every RegFunction and RegVar in between is
		// attached to this class table.
		lua.BeginClass(typeof(GalvaTra.Singleton<SystemSettings>), typeof(System.Object), "Singleton_SystemSettings");
		lua.RegFunction("Create", Create);
		lua.RegFunction("GetHideFlag", GetHideFlag);
		lua.RegFunction("DestoryOnLoad", DestoryOnLoad);
		lua.RegFunction("Init", Init);
		lua.RegFunction("Terminate", Terminate);
		lua.RegFunction("OnInit", OnInit);
		lua.RegFunction("OnTerminate", OnTerminate);
		// __tostring lets Lua's tostring and print render the object through ToLua.op_ToString.
		lua.RegFunction("__tostring", ToLua.op_ToString);
		// Passing null as the setter makes Initialized and Instance read-only from Lua.
		lua.RegVar("Initialized", get_Initialized, null);
		lua.RegVar("Instance", get_Instance, null);
		lua.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Create is static, so it takes no receiver and expects 0 arguments. The created
			// object is pushed as the single return value.
			SystemSettings o = GalvaTra.Singleton<SystemSettings>.Create();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHideFlag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalvaTra.Singleton<SystemSettings> obj = (GalvaTra.Singleton<SystemSettings>)ToLua.CheckObject<GalvaTra.Singleton<SystemSettings>>(L, 1);
			UnityEngine.HideFlags o = obj.GetHideFlag();
			// HideFlags is an enum, so it goes through ToLua.Push rather than PushObject.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestoryOnLoad(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalvaTra.Singleton<SystemSettings> obj = (GalvaTra.Singleton<SystemSettings>)ToLua.CheckObject<GalvaTra.Singleton<SystemSettings>>(L, 1);
			System.Boolean o = obj.DestoryOnLoad();
			// The bool result is pushed as a native Lua boolean and counts as one return value.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// The count of 1 is only the receiver. Calling Init with a dot and no object, or with
			// extra arguments, fails here.
			ToLua.CheckArgsCount(L, 1);
			GalvaTra.Singleton<SystemSettings> obj = (GalvaTra.Singleton<SystemSettings>)ToLua.CheckObject<GalvaTra.Singleton<SystemSettings>>(L, 1);
			obj.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Terminate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalvaTra.Singleton<SystemSettings> obj = (GalvaTra.Singleton<SystemSettings>)ToLua.CheckObject<GalvaTra.Singleton<SystemSettings>>(L, 1);
			obj.Terminate();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnInit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalvaTra.Singleton<SystemSettings> obj = (GalvaTra.Singleton<SystemSettings>)ToLua.CheckObject<GalvaTra.Singleton<SystemSettings>>(L, 1);
			obj.OnInit();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTerminate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			GalvaTra.Singleton<SystemSettings> obj = (GalvaTra.Singleton<SystemSettings>)ToLua.CheckObject<GalvaTra.Singleton<SystemSettings>>(L, 1);
			obj.OnTerminate();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Initialized(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever was read, possibly null, to
		// toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			// ToObject is used rather than CheckObject. A nil receiver yields null, the cast still
			// succeeds, and reading Initialized then throws into the catch.
			o = ToLua.ToObject(L, 1);
			GalvaTra.Singleton<SystemSettings> obj = (GalvaTra.Singleton<SystemSettings>)o;
			System.Boolean ret = obj.Initialized;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Initialized on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// Instance is static, so the getter ignores any receiver on the stack and pushes
			// whatever Singleton<SystemSettings>.Instance returns.
			ToLua.PushObject(L, GalvaTra.Singleton<SystemSettings>.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
