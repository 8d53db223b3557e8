/*
 * Binds NetWorkManager methods for Lua. Register declares the class under its
 * UnityAllSceneSingleton base and maps each Lua name to a static callback. Each callback takes the
 * instance from stack slot 1 and its arguments from the following slots, calls the C# method, and
 * pushes any result. Overloads with optional trailing arguments are chosen by counting stack
 * values, and caught exceptions are raised back into Lua as errors.
 */
using System;
using LuaInterface;

public class NetWorkManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(NetWorkManager), typeof(GalvaTra.UnityAllSceneSingleton<NetWorkManager>), null);
		L.RegFunction("LuaSend", new LuaCSFunction(LuaSend));
		L.RegFunction("SendPaySuccessMessage", new LuaCSFunction(SendPaySuccessMessage));
		L.RegFunction("SendCallBack", new LuaCSFunction(SendCallBack));
		L.RegFunction("DoPost", new LuaCSFunction(DoPost));
		// __eq and __tostring are metamethods, so Lua's == and tostring on NetWorkManager values
		// go to op_Equality and ToLua.op_ToString.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaSend(IntPtr L)
	{
		try
		{
			// The count includes the instance in slot 1, so 4 means three method arguments and 5
			// adds the trailing string.
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				NetWorkManager obj = (NetWorkManager)ToLua.CheckObject<NetWorkManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaByteBuffer arg1 = new LuaByteBuffer(ToLua.CheckByteBuffer(L, 3));
				LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
				// With four stack values, the last parameter is passed as null.
				obj.LuaSend(arg0, arg1, arg2, null);
				return 0;
			}
			else if (count == 5)
			{
				NetWorkManager obj = (NetWorkManager)ToLua.CheckObject<NetWorkManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaByteBuffer arg1 = new LuaByteBuffer(ToLua.CheckByteBuffer(L, 3));
				LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
				string arg3 = ToLua.CheckString(L, 5);
				obj.LuaSend(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Any other count, such as 3 or 6, is rejected before any slot is read.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: NetWorkManager.LuaSend");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendPaySuccessMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			NetWorkManager obj = (NetWorkManager)ToLua.CheckObject<NetWorkManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.SendPaySuccessMessage(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NetWorkManager obj = (NetWorkManager)ToLua.CheckObject<NetWorkManager>(L, 1);
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.SendCallBack(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoPost(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				NetWorkManager obj = (NetWorkManager)ToLua.CheckObject<NetWorkManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				byte[] arg1 = ToLua.CheckByteBuffer(L, 3);
				// The callback is optional, and this three-value form passes null for it; the
				// enumerator DoPost returns is pushed as the single result rather than run here.
				System.Collections.IEnumerator o = obj.DoPost(arg0, arg1, null);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4)
			{
				NetWorkManager obj = (NetWorkManager)ToLua.CheckObject<NetWorkManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				byte[] arg1 = ToLua.CheckByteBuffer(L, 3);
				LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
				System.Collections.IEnumerator o = obj.DoPost(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: NetWorkManager.DoPost");
			}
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
			// Both sides are typed as UnityEngine.Object, so Unity's overloaded == applies instead
			// of a plain reference comparison. A value that is not a UnityEngine.Object fails the
			// cast, and the catch reports it.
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
