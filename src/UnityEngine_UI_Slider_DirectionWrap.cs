/// <summary>
/// Exposes the UnityEngine.UI.Slider.Direction enum to Lua. Register builds an enum table with four
/// named values and an IntToEnum converter. It then installs CheckType and Push as this enum's
/// type-check and push hooks, so other bindings can accept and return Direction values.
/// </summary>
public class UnityEngine_UI_Slider_DirectionWrap
{
	public UnityEngine_UI_Slider_DirectionWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.UI.Slider.Direction));
		// No setter is passed, so Lua can read these values but not assign them.
		L.RegVar("LeftToRight", get_LeftToRight, null);
		L.RegVar("RightToLeft", get_RightToLeft, null);
		L.RegVar("BottomToTop", get_BottomToTop, null);
		L.RegVar("TopToBottom", get_TopToBottom, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These hooks are set after the enum table is closed, and they route every Direction
		// argument check and push through the methods below.
		LuaInterface.TypeTraits<UnityEngine.UI.Slider.Direction>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.UI.Slider.Direction>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.UI.Slider.Direction arg)
	{
		// The enum is pushed as an enum object, not a plain integer.
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.UI.Slider.Direction), L, pos);
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_LeftToRight(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Slider.Direction.LeftToRight);
		// Returning 1 tells Lua that one value was pushed as the result.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_RightToLeft(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Slider.Direction.RightToLeft);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BottomToTop(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Slider.Direction.BottomToTop);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TopToBottom(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.UI.Slider.Direction.TopToBottom);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber yields a double, and the cast truncates it toward zero, so 2.9 becomes 2; a
		// non-numeric argument reads as 0.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// A C# enum cast does no range check, so an input of 9 produces a Direction with no named
		// member.
		UnityEngine.UI.Slider.Direction o = (UnityEngine.UI.Slider.Direction)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
