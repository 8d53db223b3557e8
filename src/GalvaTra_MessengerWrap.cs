/*
 * Lets Lua scripts drive a C# message hub. Register opens a static library, binds each named
 * function and the two fields, and closes it, so it has to run on the LuaState before any script
 * touches the library. Every callback reads its arguments by stack position starting at 1, calls
 * the matching GalvaTra.Messenger member, and returns how many values it pushed. Any C# exception
 * is caught and passed to LuaDLL.toluaL_exception so it surfaces as a Lua error. The only shared
 * state is the Messenger's static eventTable and permanentMessages, which Lua can read and also
 * replace.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes the static GalvaTra.Messenger API to Lua as the global library "Messenger". Each
/// entry point checks the Lua stack, forwards the call, and returns how many values it pushed.
/// </summary>
public class GalvaTra_MessengerWrap
{
	public static void Register(LuaState L)
	{
		// BeginStaticLibs and EndStaticLibs bracket the registrations, and every RegFunction and
		// RegVar between them lands in the Messenger table.
		L.BeginStaticLibs("Messenger");
		L.RegFunction("MarkAsPermanent", MarkAsPermanent);
		L.RegFunction("Cleanup", Cleanup);
		L.RegFunction("PrintEventTable", PrintEventTable);
		L.RegFunction("OnListenerAdding", OnListenerAdding);
		L.RegFunction("OnListenerRemoving", OnListenerRemoving);
		L.RegFunction("OnListenerRemoved", OnListenerRemoved);
		L.RegFunction("OnBroadcasting", OnBroadcasting);
		L.RegFunction("OnSendingMessage", OnSendingMessage);
		L.RegFunction("CreateBroadcastSignatureException", CreateBroadcastSignatureException);
		L.RegFunction("AddListener", AddListener);
		L.RegFunction("RemoveListener", RemoveListener);
		L.RegFunction("Broadcast", Broadcast);
		// Both fields get a getter and a setter, so an assignment from Lua replaces the C#
		// collection itself.
		L.RegVar("eventTable", get_eventTable, set_eventTable);
		L.RegVar("permanentMessages", get_permanentMessages, set_permanentMessages);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute marks the static method as a callback that native code may invoke, which
	/// ahead-of-time compiled builds need for methods handed to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MarkAsPermanent(IntPtr l)
	{
		try
		{
			// CheckArgsCount rejects any call that does not have exactly one argument, before
			// argument 1 is read as a string.
			ToLua.CheckArgsCount(l, 1);
			System.String arg0 = ToLua.CheckString(l, 1);
			GalvaTra.Messenger.MarkAsPermanent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			// The value toluaL_exception returns becomes the callback's result count.
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cleanup(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 0);
			GalvaTra.Messenger.Cleanup();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrintEventTable(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 0);
			GalvaTra.Messenger.PrintEventTable();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnListenerAdding(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			System.String arg0 = ToLua.CheckString(l, 1);
			// Argument 2 has to be a Lua value wrapping a System.Delegate, and CheckObject
			// verifies that type before the cast.
			System.Delegate arg1 = (System.Delegate)ToLua.CheckObject<System.Delegate>(l, 2);
			GalvaTra.Messenger.OnListenerAdding(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnListenerRemoving(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 2);
			System.String arg0 = ToLua.CheckString(l, 1);
			System.Delegate arg1 = (System.Delegate)ToLua.CheckObject<System.Delegate>(l, 2);
			GalvaTra.Messenger.OnListenerRemoving(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnListenerRemoved(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 1);
			System.String arg0 = ToLua.CheckString(l, 1);
			GalvaTra.Messenger.OnListenerRemoved(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBroadcasting(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 1);
			System.String arg0 = ToLua.CheckString(l, 1);
			GalvaTra.Messenger.OnBroadcasting(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSendingMessage(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 1);
			System.String arg0 = ToLua.CheckString(l, 1);
			GalvaTra.Messenger.OnSendingMessage(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateBroadcastSignatureException(IntPtr l)
	{
		try
		{
			ToLua.CheckArgsCount(l, 1);
			System.String arg0 = ToLua.CheckString(l, 1);
			// Unlike the other entry points, this one pushes its result and returns 1, so Lua
			// receives the exception object as a value and it is not thrown.
			GalvaTra.Messenger.BroadcastException o = GalvaTra.Messenger.CreateBroadcastSignatureException(arg0);
			ToLua.PushObject(l, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddListener(IntPtr l)
	{
		try
		{
			// lua_gettop gives the number of arguments on the stack. For example, AddListener(key,
			// cb) gives 2, and any other count falls through to the error branch.
			int count = LuaDLL.lua_gettop(l);

			// Overloads are tried in order. The enum form is tested before the string form, so an
			// enum value from Lua goes to the enum overload and is never turned into a string.
			// Both forms need exactly two arguments, a key and an GalvaTra.Callback.
			if (count == 2 && TypeChecker.CheckTypes<System.Enum, GalvaTra.Callback>(l, 1))
			{
				System.Enum arg0 = (System.Enum)ToLua.ToObject(l, 1);
				// ToObject is used without further checks because CheckTypes has already confirmed
				// both types from index 1 onward.
				GalvaTra.Callback arg1 = (GalvaTra.Callback)ToLua.ToObject(l, 2);
				GalvaTra.Messenger.AddListener(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string, GalvaTra.Callback>(l, 1))
			{
				string arg0 = ToLua.ToString(l, 1);
				GalvaTra.Callback arg1 = (GalvaTra.Callback)ToLua.ToObject(l, 2);
				GalvaTra.Messenger.AddListener(arg0, arg1);
				return 0;
			}
			else
			{
				// When no overload matches, because of a wrong count or wrong types, luaL_throw
				// raises a Lua error with this message.
				return LuaDLL.luaL_throw(l, "invalid arguments to method: GalvaTra.Messenger.AddListener");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveListener(IntPtr l)
	{
		try
		{
			int count = LuaDLL.lua_gettop(l);

			// This uses the same dispatch as AddListener: the enum key is tried first, then the
			// string key, and both need exactly two arguments.
			if (count == 2 && TypeChecker.CheckTypes<System.Enum, GalvaTra.Callback>(l, 1))
			{
				System.Enum arg0 = (System.Enum)ToLua.ToObject(l, 1);
				GalvaTra.Callback arg1 = (GalvaTra.Callback)ToLua.ToObject(l, 2);
				GalvaTra.Messenger.RemoveListener(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string, GalvaTra.Callback>(l, 1))
			{
				string arg0 = ToLua.ToString(l, 1);
				GalvaTra.Callback arg1 = (GalvaTra.Callback)ToLua.ToObject(l, 2);
				GalvaTra.Messenger.RemoveListener(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(l, "invalid arguments to method: GalvaTra.Messenger.RemoveListener");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Broadcast(IntPtr l)
	{
		try
		{
			int count = LuaDLL.lua_gettop(l);

			// Broadcast takes only a key, so both overloads need exactly one argument, and the
			// enum form is again tested before the string form.
			if (count == 1 && TypeChecker.CheckTypes<System.Enum>(l, 1))
			{
				System.Enum arg0 = (System.Enum)ToLua.ToObject(l, 1);
				GalvaTra.Messenger.Broadcast(arg0);
				return 0;
			}
			else if (count == 1 && TypeChecker.CheckTypes<string>(l, 1))
			{
				string arg0 = ToLua.ToString(l, 1);
				GalvaTra.Messenger.Broadcast(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(l, "invalid arguments to method: GalvaTra.Messenger.Broadcast");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_eventTable(IntPtr l)
	{
		try
		{
			// The getter reads nothing from the stack and pushes the Dictionary that maps message
			// names to delegates as its single return value.
			ToLua.PushSealed(l, GalvaTra.Messenger.eventTable);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_permanentMessages(IntPtr l)
	{
		try
		{
			ToLua.PushSealed(l, GalvaTra.Messenger.permanentMessages);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_eventTable(IntPtr l)
	{
		try
		{
			// In a setter the new value sits at stack index 2. CheckObject with an explicit Type
			// raises an error unless the value is this Dictionary type.
			System.Collections.Generic.Dictionary<string, System.Delegate> arg0=(System.Collections.Generic.Dictionary<string, System.Delegate>)ToLua.CheckObject(l, 2, typeof(System.Collections.Generic.Dictionary<string, System.Delegate>));
			GalvaTra.Messenger.eventTable=arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_permanentMessages(IntPtr l)
	{
		try
		{
			// This follows the pattern of set_eventTable: the List of strings at index 2 replaces
			// Messenger.permanentMessages outright.
			System.Collections.Generic.List<string> arg0=(System.Collections.Generic.List<string>)ToLua.CheckObject(l, 2, typeof(System.Collections.Generic.List<string>));
			GalvaTra.Messenger.permanentMessages=arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(l, e);
		}
	}
}
