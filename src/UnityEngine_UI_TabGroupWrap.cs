/// <summary>
/// Binds UnityEngine.UI.TabGroup to Lua as a UIBehaviour subclass. Each method wrapper follows the
/// same steps: it checks the exact argument count, checks that slot 1 holds the TabGroup and slot 2
/// a Tab where one is needed, calls the same-named C# method, pushes any result, and returns how
/// many values Lua receives. A thrown exception is caught and handed to toluaL_exception, which
/// turns it into a Lua error. Equality is bound separately so that Lua's == uses UnityEngine.Object
/// comparison.
/// </summary>
public class UnityEngine_UI_TabGroupWrap
{
	public UnityEngine_UI_TabGroupWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.TabGroup), typeof(UnityEngine.EventSystems.UIBehaviour), null);
		L.RegFunction("NotifyTabOn", NotifyTabOn);
		L.RegFunction("SelectTab", SelectTab);
		L.RegFunction("UnSelectTab", UnSelectTab);
		L.RegFunction("UnregisterTab", UnregisterTab);
		L.RegFunction("RegisterTab", RegisterTab);
		L.RegFunction("AnyTabsOn", AnyTabsOn);
		L.RegFunction("Clear", Clear);
		// Without this __eq entry, Lua's == on two wrappers would not go through Unity's object
		// equality.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int NotifyTabOn(System.IntPtr L)
	{
		try
		{
			// The count of 2 is the group plus the tab, as in a colon call group:NotifyTabOn(tab),
			// which places the group in slot 1.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.UI.TabGroup obj = (UnityEngine.UI.TabGroup)LuaInterface.ToLua.CheckObject<UnityEngine.UI.TabGroup>(L, 1);
			UnityEngine.UI.Tab arg0 = (UnityEngine.UI.Tab)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Tab>(L, 2);
			obj.NotifyTabOn(arg0);
			// Returning 0 means the call gives Lua no result values.
			return 0;
		}
		catch (System.Exception e)
		{
			// Every wrapper ends with this catch, so a failure inside the TabGroup call surfaces
			// in Lua as an error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SelectTab(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.UI.TabGroup obj = (UnityEngine.UI.TabGroup)LuaInterface.ToLua.CheckObject<UnityEngine.UI.TabGroup>(L, 1);
			UnityEngine.UI.Tab arg0 = (UnityEngine.UI.Tab)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Tab>(L, 2);
			obj.SelectTab(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnSelectTab(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.UI.TabGroup obj = (UnityEngine.UI.TabGroup)LuaInterface.ToLua.CheckObject<UnityEngine.UI.TabGroup>(L, 1);
			UnityEngine.UI.Tab arg0 = (UnityEngine.UI.Tab)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Tab>(L, 2);
			obj.UnSelectTab(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnregisterTab(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.UI.TabGroup obj = (UnityEngine.UI.TabGroup)LuaInterface.ToLua.CheckObject<UnityEngine.UI.TabGroup>(L, 1);
			UnityEngine.UI.Tab arg0 = (UnityEngine.UI.Tab)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Tab>(L, 2);
			obj.UnregisterTab(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RegisterTab(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.UI.TabGroup obj = (UnityEngine.UI.TabGroup)LuaInterface.ToLua.CheckObject<UnityEngine.UI.TabGroup>(L, 1);
			UnityEngine.UI.Tab arg0 = (UnityEngine.UI.Tab)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Tab>(L, 2);
			obj.RegisterTab(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AnyTabsOn(System.IntPtr L)
	{
		try
		{
			// Only the group itself is expected, so a call with a stray extra argument fails the
			// count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.UI.TabGroup obj = (UnityEngine.UI.TabGroup)LuaInterface.ToLua.CheckObject<UnityEngine.UI.TabGroup>(L, 1);
			bool o = obj.AnyTabsOn();
			// The C# bool is pushed as a native Lua boolean, and the 1 below reports that single
			// result.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.UI.TabGroup obj = (UnityEngine.UI.TabGroup)LuaInterface.ToLua.CheckObject<UnityEngine.UI.TabGroup>(L, 1);
			obj.Clear();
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
			// ToObject reads both slots without checking their type, so the cast to
			// UnityEngine.Object is what enforces the operand type; an InvalidCastException from a
			// non-Object value falls into the catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses Unity's overloaded ==, under which a destroyed object compares equal to
			// null; plain reference equality behaves differently.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
