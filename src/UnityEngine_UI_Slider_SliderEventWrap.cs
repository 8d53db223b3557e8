/// <summary>
/// Binds UnityEngine.UI.Slider.SliderEvent to Lua as a class whose base is UnityEvent&lt;float&gt;.
/// It registers a New constructor and a __tostring metamethod.
/// </summary>
public class UnityEngine_UI_Slider_SliderEventWrap
{
	public UnityEngine_UI_Slider_SliderEventWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Slider.SliderEvent), typeof(UnityEngine.Events.UnityEvent<float>), null);
		L.RegFunction("New", _CreateUnityEngine_UI_Slider_SliderEvent);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_UI_Slider_SliderEvent(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// New accepts only an empty argument list; any argument raises a Lua error that names
			// this constructor.
			if (count == 0)
			{
				UnityEngine.UI.Slider.SliderEvent obj = new UnityEngine.UI.Slider.SliderEvent();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.UI.Slider.SliderEvent.New");
			}
		}
		catch (System.Exception e)
		{
			// Exceptions are converted into Lua errors here rather than escaping through the
			// native callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
