using System;
using LuaInterface;

/// <summary>
/// Registers every wrapped C# type with Lua, in the modules named after their namespaces, and the
/// Lua-side constructors of the delegate types in those modules (e.g. GalvaTra.Callback(fn)).
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        L.BeginModule(null);
        AppConstWrap.Register(L);
        BaseImageWrap.Register(L);
        BoundTextWrap.Register(L);
        ButtonUIEventWrap.Register(L);
        CircleImageWrap.Register(L);
        CommonConfigWrap.Register(L);
        MediaPlayerCtrlWrap.Register(L);
        NetWorkManagerWrap.Register(L);
        NoticeManagerWrap.Register(L);
        ProgressBarWrap.Register(L);
        SdkManagerWrap.Register(L);
        L.RegFunction("TimeTaskDelegate", NewDelegate<TimeTaskDelegate>);
        L.BeginModule("MediaPlayerCtrl");
        MediaPlayerCtrl_MEDIAPLAYER_STATEWrap.Register(L);
        MediaPlayerCtrl_MEDIAPLAYER_ERRORWrap.Register(L);
        L.EndModule();
        L.BeginModule("GalvaTra");
        GalvaTra_MessengerWrap.Register(L);
        GalvaTra_Singleton_SystemSettingsWrap.Register(L);
        L.RegFunction("Callback", NewDelegate<GalvaTra.Callback>);
        L.EndModule();
        L.BeginModule("UnityEngine");
        L.BeginModule("UI");
        UnityEngine_UI_TabGroupWrap.Register(L);
        L.BeginModule("Slider");
        UnityEngine_UI_Slider_DirectionWrap.Register(L);
        UnityEngine_UI_Slider_SliderEventWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.EndModule();
        L.EndModule();
    }

    // T(func) or T(func, self): the delegate DelegateFactory's creator makes for the Lua function.
    static int NewDelegate<T>(IntPtr L) where T : Delegate
    {
        try
        {
            LuaFunction func = ToLua.CheckLuaFunction(L, 1);
            T d = LuaDLL.lua_gettop(L) == 1 ? DelegateTraits<T>.Create(func) : DelegateTraits<T>.Create(func, ToLua.CheckLuaTable(L, 2));
            ToLua.Push(L, d);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
