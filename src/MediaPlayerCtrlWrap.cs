/*
 * Exposes MediaPlayerCtrl, a Unity MonoBehaviour, to Lua scripts through the tolua binding layer.
 * Register is called once with a LuaState and maps Lua-visible names onto the static callbacks
 * below. Lua can then call instance methods, read and write fields, and build delegate values.
 * Every callback reads its arguments from the Lua stack, calls MediaPlayerCtrl, and pushes any
 * result back. Each returns the count of values it pushed. A C# exception is turned into a Lua
 * error through toluaL_exception instead of escaping into native code.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static callbacks and no state of its own, so one registration can serve any number of
/// MediaPlayerCtrl instances. The instance always arrives as Lua stack slot 1.
/// </summary>
public class MediaPlayerCtrlWrap
{
	/// <summary>
	/// Registration must stay bracketed by BeginClass and EndClass: every RegFunction and RegVar in
	/// between attaches to the class opened here. Passing MonoBehaviour as the base type lets names
	/// not listed here be looked up on the base class's Lua binding. Lua-facing names are the
	/// string literals, so renaming a C# callback does not change the script API. Renaming a string
	/// does.
	/// </summary>
	public static void Register(LuaState L)
	{
        L.BeginClass(typeof(MediaPlayerCtrl), typeof(UnityEngine.MonoBehaviour));
        L.RegFunction("GetCurrentState", GetCurrentState);
        L.RegFunction("Play", Play);
        L.RegFunction("Stop", Stop);
        L.RegFunction("Pause", Pause);
        L.RegFunction("Load", Load);
        L.RegFunction("SetVolume", SetVolume);
        L.RegFunction("GetSeekPosition", GetSeekPosition);
        L.RegFunction("SeekTo", SeekTo);
        L.RegFunction("SetSpeed", SetSpeed);
        L.RegFunction("GetDuration", GetDuration);
        L.RegFunction("GetSeekBarValue", GetSeekBarValue);
        L.RegFunction("SetSeekBarValue", SetSeekBarValue);
        L.RegFunction("GetCurrentSeekPercent", GetCurrentSeekPercent);
        L.RegFunction("GetVideoWidth", GetVideoWidth);
        L.RegFunction("GetVideoHeight", GetVideoHeight);
        L.RegFunction("UnLoad", UnLoad);
        L.RegFunction("DownloadStreamingVideoAndLoad", DownloadStreamingVideoAndLoad);
        L.RegFunction("DownloadStreamingVideoAndLoad2", DownloadStreamingVideoAndLoad2);
        // __eq and __tostring are Lua metamethod names, so these two entries hook the == operator
        // and tostring() on wrapped instances rather than adding callable methods.
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter under one field name. Lua reads like obj.m_bLoop
		// go to the get_ callback, and assignments go to the set_ callback.
		L.RegVar("m_strFileName", get_m_strFileName, set_m_strFileName);
		L.RegVar("m_TargetMaterial", get_m_TargetMaterial, set_m_TargetMaterial);
		L.RegVar("m_bFullScreen", get_m_bFullScreen, set_m_bFullScreen);
		L.RegVar("m_bSupportRockchip", get_m_bSupportRockchip, set_m_bSupportRockchip);
		L.RegVar("m_bPC_FastMode", get_m_bPC_FastMode, set_m_bPC_FastMode);
		L.RegVar("OnResize", get_OnResize, set_OnResize);
		L.RegVar("OnReady", get_OnReady, set_OnReady);
		L.RegVar("OnEnd", get_OnEnd, set_OnEnd);
		L.RegVar("OnVideoError", get_OnVideoError, set_OnVideoError);
		L.RegVar("OnVideoFirstFrameReady", get_OnVideoFirstFrameReady, set_OnVideoFirstFrameReady);
		L.RegVar("m_shaderYUV", get_m_shaderYUV, set_m_shaderYUV);
		L.RegVar("m_ScaleValue", get_m_ScaleValue, set_m_ScaleValue);
		L.RegVar("m_objResize", get_m_objResize, set_m_objResize);
		L.RegVar("m_bLoop", get_m_bLoop, set_m_bLoop);
		L.RegVar("m_bAutoPlay", get_m_bAutoPlay, set_m_bAutoPlay);
		// These five entries are named after delegate types, not methods. Calling, for example,
		// VideoReady(fn) from Lua yields a C# delegate that can then be assigned to OnReady.
		L.RegFunction("VideoFirstFrameReady", MediaPlayerCtrl_VideoFirstFrameReady);
		L.RegFunction("VideoError", MediaPlayerCtrl_VideoError);
		L.RegFunction("VideoEnd", MediaPlayerCtrl_VideoEnd);
		L.RegFunction("VideoReady", MediaPlayerCtrl_VideoReady);
		L.RegFunction("VideoResize", MediaPlayerCtrl_VideoResize);
		L.EndClass();
	}

    /// <summary>
    /// MonoPInvokeCallback marks each static method as callable from native Lua code, which
    /// ahead-of-time compiled platforms require for methods handed out as LuaCSFunction pointers.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentState(IntPtr L)
	{
		try
		{
            // Lua sees this as obj:GetCurrentState(), so the count of 1 is just the implicit self.
            // Any extra or missing argument raises a Lua error before the player is touched.
            ToLua.CheckArgsCount(L, 1);
            // CheckObject rejects a slot 1 that is not a MediaPlayerCtrl, so a dot call such as
            // obj.GetCurrentState() with no self fails here rather than on a null reference.
            MediaPlayerCtrl obj = (MediaPlayerCtrl)ToLua.CheckObject<MediaPlayerCtrl>(L, 1);
			MediaPlayerCtrl.MEDIAPLAYER_STATE o = obj.GetCurrentState();
			// The state enum value goes through the generic Push overload, so Lua receives a
			// wrapped enum value rather than a plain number.
			ToLua.Push(L, o);
			// Returning 1 tells the Lua runtime that one value was left on the stack as the call's
			// result.
			return 1;
		}
		catch (Exception e)
		{
			// Any exception thrown by the player call or the argument checks is converted into a
			// Lua error here.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)ToLua.CheckObject<MediaPlayerCtrl>(L, 1);
			obj.Play();
			// Returning 0 means the Lua caller gets no result values from obj:Play().
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)ToLua.CheckObject<MediaPlayerCtrl>(L, 1);
			// Same shape as Play: exactly one argument (self), no return values.
			obj.Stop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Pause(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)ToLua.CheckObject<MediaPlayerCtrl>(L, 1);
			// Same shape as Play: exactly one argument (self), no return values.
			obj.Pause();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		try
		{
            // Two slots are required: self plus the name or path string, so obj:Load() with no
            // argument is rejected by the count check.
            ToLua.CheckArgsCount(L, 2);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)ToLua.CheckObject<MediaPlayerCtrl>(L, 1);
            // CheckString raises a Lua error if slot 2 cannot be read as a string. The value is
            // passed to Load unchanged.
            string arg0 = ToLua.CheckString(L, 2);
			obj.Load(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVolume(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 2);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)ToLua.CheckObject<MediaPlayerCtrl>(L, 1);
            // Lua numbers arrive as double and are narrowed to float here, so a volume like 0.3
            // reaches SetVolume as the nearest float value.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetVolume(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSeekPosition(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)ToLua.CheckObject<MediaPlayerCtrl>(L, 1);
			// The position is an int on the C# side and is pushed with lua_pushinteger, so Lua
			// receives a whole number.
			int o = obj.GetSeekPosition();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SeekTo(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 2);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)ToLua.CheckObject<MediaPlayerCtrl>(L, 1);
            // The explicit double-to-int cast truncates toward zero, so obj:SeekTo(1500.7) seeks
            // to 1500 and obj:SeekTo(-0.9) to 0.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SeekTo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSpeed(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 2);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)ToLua.CheckObject<MediaPlayerCtrl>(L, 1);
            // As in SetVolume, the Lua double is narrowed to float before SetSpeed sees it.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetSpeed(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDuration(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)ToLua.CheckObject<MediaPlayerCtrl>(L, 1);
			// GetDuration returns an int, pushed as a Lua integer like GetSeekPosition.
			int o = obj.GetDuration();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSeekBarValue(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)ToLua.CheckObject<MediaPlayerCtrl>(L, 1);
			// Unlike the int getters, this value is a float and is pushed with lua_pushnumber, so
			// Lua may see a fractional result.
			float o = obj.GetSeekBarValue();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSeekBarValue(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 2);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)ToLua.CheckObject<MediaPlayerCtrl>(L, 1);
            // The double from slot 2 is narrowed to float. No range check is done here, so any
            // limits are up to SetSeekBarValue.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetSeekBarValue(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentSeekPercent(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)ToLua.CheckObject<MediaPlayerCtrl>(L, 1);
			// The percent comes back as an int, so Lua receives whole-number steps rather than a
			// fraction.
			int o = obj.GetCurrentSeekPercent();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVideoWidth(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)ToLua.CheckObject<MediaPlayerCtrl>(L, 1);
			// Width and height are separate calls, each returning one int.
			int o = obj.GetVideoWidth();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVideoHeight(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)ToLua.CheckObject<MediaPlayerCtrl>(L, 1);
			int o = obj.GetVideoHeight();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnLoad(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)ToLua.CheckObject<MediaPlayerCtrl>(L, 1);
			// Takes only self and returns nothing, like Play and Stop.
			obj.UnLoad();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DownloadStreamingVideoAndLoad(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 2);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)ToLua.CheckObject<MediaPlayerCtrl>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
			// The result is an IEnumerator handed to Lua as an object. This wrapper does not
			// iterate it, so the Lua side has to drive or start it for any of its steps to run.
			System.Collections.IEnumerator o = obj.DownloadStreamingVideoAndLoad(arg0);
			// The enumerator is pushed through the generic Push, so Lua holds a wrapped C# object,
			// not a Lua coroutine.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DownloadStreamingVideoAndLoad2(IntPtr L)
	{
		try
		{
            ToLua.CheckArgsCount(L, 2);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)ToLua.CheckObject<MediaPlayerCtrl>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
			// Same argument and return handling as DownloadStreamingVideoAndLoad, but calls the
			// separate DownloadStreamingVideoAndLoad2 method.
			System.Collections.IEnumerator o = obj.DownloadStreamingVideoAndLoad2(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Backs the __eq metamethod, so a == b between two wrapped values in Lua runs this instead of
    /// comparing userdata identity.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
            // Both operands must be present. Lua passes the two sides of == as slots 1 and 2.
            ToLua.CheckArgsCount(L, 2);
            // ToObject does no type check, so the cast is what rejects a non-UnityEngine.Object
            // value. The resulting InvalidCastException lands in the catch below.
            UnityEngine.Object obj1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Both sides are typed as UnityEngine.Object, so Unity's overloaded == is used rather
			// than plain reference equality. A destroyed object therefore compares equal to null.
			bool o = obj1 == obj2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// The get_ and set_ callbacks share one pattern: slot 1 is the instance, and for setters slot
    /// 2 is the new value. Unlike the method wrappers, none of them check the argument count.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_strFileName(IntPtr L)
	{
        // o is declared outside the try so the catch can pass whatever was read from slot 1,
        // possibly null, to the handler along with the nil-index message.
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            // The plain cast accepts a null o. A nil receiver then fails on the field read below
            // with a NullReferenceException, which the catch reports with the nil-index message.
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			string ret = obj.m_strFileName;
			// The string is pushed as a Lua string. Any conversion of a null value is left to
			// lua_pushstring.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_strFileName on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_TargetMaterial(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			// The field holds a GameObject array despite its name. The array object itself is
			// pushed, so Lua sees the same array the component holds rather than a Lua table copy.
			UnityEngine.GameObject[] ret = obj.m_TargetMaterial;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TargetMaterial on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_bFullScreen(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			// Booleans are pushed as native Lua booleans, so Lua can test them directly in an if
			// statement.
			bool ret = obj.m_bFullScreen;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_bFullScreen on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_bSupportRockchip(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			bool ret = obj.m_bSupportRockchip;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_bSupportRockchip on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_bPC_FastMode(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			bool ret = obj.m_bPC_FastMode;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_bPC_FastMode on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnResize(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			// The current delegate is pushed as a C# object. If nothing is assigned, the pushed
			// value is whatever Push produces for a null delegate.
			MediaPlayerCtrl.VideoResize ret = obj.OnResize;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnResize on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnReady(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			MediaPlayerCtrl.VideoReady ret = obj.OnReady;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnReady on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnEnd(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			MediaPlayerCtrl.VideoEnd ret = obj.OnEnd;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnEnd on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnVideoError(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			MediaPlayerCtrl.VideoError ret = obj.OnVideoError;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnVideoError on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnVideoFirstFrameReady(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			MediaPlayerCtrl.VideoFirstFrameReady ret = obj.OnVideoFirstFrameReady;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnVideoFirstFrameReady on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_shaderYUV(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			UnityEngine.Shader ret = obj.m_shaderYUV;
			// PushSealed is used because Shader is a sealed type, so the pushed object's type is
			// known exactly and no subclass lookup is needed.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_shaderYUV on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_ScaleValue(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			// The scale setting is an enum and goes through the generic Push, matching how
			// GetCurrentState returns its enum.
			MediaPlayerCtrl.MEDIA_SCALE ret = obj.m_ScaleValue;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ScaleValue on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_objResize(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			// Like m_TargetMaterial, this returns the component's own GameObject array object.
			UnityEngine.GameObject[] ret = obj.m_objResize;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_objResize on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_bLoop(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			bool ret = obj.m_bLoop;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_bLoop on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_bAutoPlay(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			bool ret = obj.m_bAutoPlay;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_bAutoPlay on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_strFileName(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			// The value is read only after the receiver is fetched. A wrong-typed value then
			// raises an error through CheckString, and a nil receiver fails at the assignment.
			string arg0 = ToLua.CheckString(L, 2);
			obj.m_strFileName = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_strFileName on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_TargetMaterial(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			// CheckObjectArray builds a GameObject[] from the Lua value in slot 2. The assignment
			// replaces the component's whole array reference rather than changing elements in
			// place.
			UnityEngine.GameObject[] arg0 = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			obj.m_TargetMaterial = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TargetMaterial on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_bFullScreen(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			// luaL_checkboolean raises a Lua error when slot 2 is not a boolean, so values such as
			// 0 or nil are not silently treated as false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_bFullScreen = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_bFullScreen on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_bSupportRockchip(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_bSupportRockchip = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_bSupportRockchip on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_bPC_FastMode(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_bPC_FastMode = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_bPC_FastMode on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnResize(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			// CheckDelegate converts slot 2 to a VideoResize delegate. Plain assignment replaces
			// any handler already stored rather than adding to it, so two Lua scripts setting
			// OnResize overwrite each other.
			MediaPlayerCtrl.VideoResize arg0 = ToLua.CheckDelegate<MediaPlayerCtrl.VideoResize>(L, 2);
			obj.OnResize = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnResize on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnReady(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			// As with OnResize, assigning OnReady discards whatever handler was there before.
			MediaPlayerCtrl.VideoReady arg0 = ToLua.CheckDelegate<MediaPlayerCtrl.VideoReady>(L, 2);
			obj.OnReady = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnReady on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnEnd(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			// Replaces the OnEnd handler wholesale. Delegates built by the VideoEnd factory below
			// fit this setter.
			MediaPlayerCtrl.VideoEnd arg0 = ToLua.CheckDelegate<MediaPlayerCtrl.VideoEnd>(L, 2);
			obj.OnEnd = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnEnd on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnVideoError(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			// Replaces the OnVideoError handler. The type must be a VideoError delegate, which the
			// VideoError factory function produces from a Lua function.
			MediaPlayerCtrl.VideoError arg0 = ToLua.CheckDelegate<MediaPlayerCtrl.VideoError>(L, 2);
			obj.OnVideoError = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnVideoError on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnVideoFirstFrameReady(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			// Replaces the OnVideoFirstFrameReady handler in the same overwrite-only manner as the
			// other event setters.
			MediaPlayerCtrl.VideoFirstFrameReady arg0 = ToLua.CheckDelegate<MediaPlayerCtrl.VideoFirstFrameReady>(L, 2);
			obj.OnVideoFirstFrameReady = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnVideoFirstFrameReady on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_shaderYUV(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			// The non-generic CheckObject validates slot 2 against Shader before the cast, so the
			// cast itself only unboxes a checked value.
			UnityEngine.Shader arg0 = (UnityEngine.Shader)ToLua.CheckObject(L, 2, typeof(UnityEngine.Shader));
			obj.m_shaderYUV = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_shaderYUV on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_ScaleValue(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			// The enum is accepted only as a wrapped MediaPlayerCtrl.MEDIA_SCALE value checked by
			// CheckObject. Whether a plain Lua number also passes depends on CheckObject.
			MediaPlayerCtrl.MEDIA_SCALE arg0 = (MediaPlayerCtrl.MEDIA_SCALE)ToLua.CheckObject(L, 2, typeof(MediaPlayerCtrl.MEDIA_SCALE));
			obj.m_ScaleValue = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ScaleValue on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_objResize(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			// Same conversion as set_m_TargetMaterial: the Lua value becomes a fresh GameObject[]
			// that replaces the field's reference.
			UnityEngine.GameObject[] arg0 = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			obj.m_objResize = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_objResize on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_bLoop(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			// Strict boolean check, as in the other bool setters.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_bLoop = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_bLoop on a nil value");
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_bAutoPlay(IntPtr L)
	{
        object o = null;

		try
		{
            o = ToLua.ToObject(L, 1);
            MediaPlayerCtrl obj = (MediaPlayerCtrl)o;
			// Strict boolean check, as in the other bool setters.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_bAutoPlay = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_bAutoPlay on a nil value");
		}
	}

    /// <summary>
    /// Factory registered under the name VideoFirstFrameReady. It wraps a Lua function in a C#
    /// delegate of that type and returns it, for example for assignment to OnVideoFirstFrameReady.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MediaPlayerCtrl_VideoFirstFrameReady(IntPtr L)
	{
		try
		{
            // The argument count, read before any checks, decides between the one-argument and
            // two-argument forms. No upper bound is enforced, so only slots 1 and 2 are looked at.
            int count = LuaDLL.lua_gettop(L);
            // Slot 1 must be a Lua function in both forms. Anything else raises a Lua error before
            // a delegate is built.
            LuaFunction func = ToLua.CheckLuaFunction(L, 1);

            // With only a function, the delegate wraps it alone.
            if (count == 1)
            {
                Delegate o = DelegateTraits<MediaPlayerCtrl.VideoFirstFrameReady>.Create(func);
                ToLua.Push(L, o);
            }
            else
            {
                // With two or more arguments, slot 2 must be a table. It is handed to Create
                // together with the function, so the delegate carries that table alongside the
                // function.
                LuaTable obj = ToLua.CheckLuaTable(L, 2);
                Delegate o = DelegateTraits<MediaPlayerCtrl.VideoFirstFrameReady>.Create(func, obj);
                ToLua.Push(L, o);
            }
            
			// Both branches push exactly one delegate, so the result count is always 1.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MediaPlayerCtrl_VideoError(IntPtr L)
	{
		try
		{
            // Same one-or-two-argument rule as the VideoFirstFrameReady factory: a function alone,
            // or a function followed by a table.
            int count = LuaDLL.lua_gettop(L);
            LuaFunction func = ToLua.CheckLuaFunction(L, 1);

            if (count == 1)
            {
                Delegate o = DelegateTraits<MediaPlayerCtrl.VideoError>.Create(func);
                ToLua.Push(L, o);
            }
            else
            {
                LuaTable obj = ToLua.CheckLuaTable(L, 2);
                // The table in slot 2 is handed to Create together with the function, producing a
                // VideoError delegate suitable for OnVideoError.
                Delegate o = DelegateTraits<MediaPlayerCtrl.VideoError>.Create(func, obj);
                ToLua.Push(L, o);
            }
            
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MediaPlayerCtrl_VideoEnd(IntPtr L)
	{
		try
		{
            // Count check picks between the function-only and function-plus-table forms, exactly
            // as in the other factories.
            int count = LuaDLL.lua_gettop(L);
            LuaFunction func = ToLua.CheckLuaFunction(L, 1);

            if (count == 1)
            {
                Delegate o = DelegateTraits<MediaPlayerCtrl.VideoEnd>.Create(func);
                ToLua.Push(L, o);
            }
            else
            {
                LuaTable obj = ToLua.CheckLuaTable(L, 2);
                // Builds a VideoEnd delegate bound to the table as well as the function, for use
                // with the OnEnd setter.
                Delegate o = DelegateTraits<MediaPlayerCtrl.VideoEnd>.Create(func, obj);
                ToLua.Push(L, o);
            }
            
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MediaPlayerCtrl_VideoReady(IntPtr L)
	{
		try
		{
            // Same two forms as the other factories: VideoReady(fn) or VideoReady(fn, tbl).
            int count = LuaDLL.lua_gettop(L);
            LuaFunction func = ToLua.CheckLuaFunction(L, 1);

            if (count == 1)
            {
                Delegate o = DelegateTraits<MediaPlayerCtrl.VideoReady>.Create(func);
                ToLua.Push(L, o);
            }
            else
            {
                LuaTable obj = ToLua.CheckLuaTable(L, 2);
                // The resulting VideoReady delegate matches the type that set_OnReady checks for.
                Delegate o = DelegateTraits<MediaPlayerCtrl.VideoReady>.Create(func, obj);
                ToLua.Push(L, o);
            }
            
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MediaPlayerCtrl_VideoResize(IntPtr L)
	{
		try
		{
            // Last of the five factories. The same count-based choice between one and two
            // arguments applies.
            int count = LuaDLL.lua_gettop(L);
            LuaFunction func = ToLua.CheckLuaFunction(L, 1);

            if (count == 1)
            {
                Delegate o = DelegateTraits<MediaPlayerCtrl.VideoResize>.Create(func);
                ToLua.Push(L, o);
            }
            else
            {
                LuaTable obj = ToLua.CheckLuaTable(L, 2);
                // Builds a VideoResize delegate from the function and table, matching what
                // set_OnResize accepts.
                Delegate o = DelegateTraits<MediaPlayerCtrl.VideoResize>.Create(func, obj);
                ToLua.Push(L, o);
            }
            
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
