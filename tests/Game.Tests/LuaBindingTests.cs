/*
 * Checks generated Lua wrappers one at a time. Each test opens a LuaState and registers only the
 * wraps it needs, inside BeginModule/EndModule pairs that match their namespace. It then runs Lua
 * and compares the returned values or the LuaException text. Static state that the scripts change,
 * the AppConst fields and Messenger listeners, is restored in finally blocks.
 */
using System;
using GalvaTra;
using LuaInterface;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class LuaBindingTests
    {
        [Fact]
        public void AppConstWrapReadsAndWritesSettingsFromLua()
        {
            // Saved first because the script below writes these statics, and the finally puts them
            // back.
            string dir = AppConst.luaDir;
            uint version = AppConst.CurrentVersion;
            using (LuaState lua = new LuaState())
            {
                lua.BeginModule(null);
                AppConstWrap.Register(lua);
                lua.EndModule();
                try
                {
                    // CurrentVersion is a uint, so 7.9 written from Lua reads back as 7.
                    object[] r = lua.DoString(@"
                        local c = AppConst.New()
                        AppConst.luaDir = '/data/scripts'
                        AppConst.CurrentVersion = 7.9
                        return AppConst.AppName, AppConst.luaDir, 'v' .. AppConst.CurrentVersion .. '/' .. AppConst.DebugMode, tostring(c)");
                    Assert.Equal(new object[] { "LuaFramework", "/data/scripts", "v7/1", "AppConst" }, r);
                    Assert.Equal("/data/scripts", AppConst.luaDir);
                    Assert.Equal(7u, AppConst.CurrentVersion);
                    // Assigning AppName is refused with an error that names the field. New with an
                    // argument matches no overload.
                    Assert.Contains("AppName", Assert.Throws<LuaException>(() => lua.DoString("AppConst.AppName = 'x'")).Message);
                    Assert.Contains("invalid arguments", Assert.Throws<LuaException>(() => lua.DoString("AppConst.New(1)")).Message);
                }
                finally
                {
                    AppConst.luaDir = dir;
                    AppConst.CurrentVersion = version;
                }
            }
        }

        [Fact]
        public void MessengerBroadcastFromLuaReachesCSharpListener()
        {
            int heard = 0;
            Callback ping = () => heard++;
            // boom throws, to check that a C# exception inside a listener surfaces in Lua as an
            // error.
            Callback boom = () => throw new InvalidOperationException("listener failed");
            Messenger.AddListener("lua.ping", ping);
            Messenger.AddListener("lua.boom", boom);
            using (LuaState lua = new LuaState())
            {
                lua.BeginModule(null);
                lua.BeginModule("GalvaTra");
                GalvaTra_MessengerWrap.Register(lua);
                lua.EndModule();
                lua.EndModule();
                try
                {
                    lua.DoString("GalvaTra.Messenger.Broadcast('lua.ping')");
                    Assert.Equal(1, heard);
                    Assert.Contains("invalid arguments", Assert.Throws<LuaException>(() => lua.DoString("GalvaTra.Messenger.Broadcast({})")).Message);
                    Assert.Contains("listener failed", Assert.Throws<LuaException>(() => lua.DoString("GalvaTra.Messenger.Broadcast('lua.boom')")).Message);
                    // 200 rounds of a caught failure followed by a normal broadcast. Every failure
                    // is counted, and each ping still arrives: 1 + 200 = 201. A bad argument to
                    // MarkAsPermanent comes back as pcall's message.
                    object[] r = lua.DoString(@"
                        local failed = 0
                        for i = 1, 200 do
                            if not pcall(GalvaTra.Messenger.Broadcast, 'lua.boom') then failed = failed + 1 end
                            GalvaTra.Messenger.Broadcast('lua.ping')
                        end
                        return failed, select(2, pcall(GalvaTra.Messenger.MarkAsPermanent, {}))");
                    Assert.Equal(200.0, r[0]);
                    Assert.Contains("bad argument #1", (string)r[1]);
                    Assert.Equal(201, heard);
                }
                finally
                {
                    Messenger.RemoveListener("lua.ping", ping);
                    Messenger.RemoveListener("lua.boom", boom);
                }
            }
        }

        /// <summary>
        /// The nested modules build the table path UnityEngine.UI.Slider, which the Direction and
        /// SliderEvent wraps register into. Each BeginModule is closed in reverse order.
        /// </summary>
        static LuaState SliderState()
        {
            LuaState lua = new LuaState();
            lua.BeginModule(null);
            lua.BeginModule("UnityEngine");
            lua.BeginModule("UI");
            lua.BeginModule("Slider");
            UnityEngine_UI_Slider_DirectionWrap.Register(lua);
            UnityEngine_UI_Slider_SliderEventWrap.Register(lua);
            lua.EndModule();
            lua.EndModule();
            lua.EndModule();
            lua.EndModule();
            return lua;
        }

        [Fact]
        public void SliderDirectionWrapGivesEnumValuesAndIntToEnum()
        {
            using (LuaState lua = SliderState())
            {
                // IntToEnum truncates 2.7 to 2, which is BottomToTop. LeftToRight is 0 in Unity's
                // enum, so it differs from IntToEnum(1), which is RightToLeft.
                object[] r = lua.DoString(@"
                    local D = UnityEngine.UI.Slider.Direction
                    return D.RightToLeft, D.IntToEnum(3), D.IntToEnum(2.7) == D.BottomToTop, D.LeftToRight == D.IntToEnum(1), tostring(D.TopToBottom)");
                Assert.Equal(new object[] { Slider.Direction.RightToLeft, Slider.Direction.TopToBottom, true, false, "TopToBottom" }, r);
                // Enum members are read-only from Lua.
                Assert.Contains("read-only", Assert.Throws<LuaException>(() => lua.DoString("UnityEngine.UI.Slider.Direction.LeftToRight = 2")).Message);
            }
        }

        [Fact]
        public void SliderEventWrapCreatesEventsFromLua()
        {
            using (LuaState lua = SliderState())
            {
                // New() with no arguments returns the C# object itself, and its tostring matches
                // its ToString.
                object[] r = lua.DoString("local e = UnityEngine.UI.Slider.SliderEvent.New() return e, tostring(e)");
                Slider.SliderEvent e = Assert.IsType<Slider.SliderEvent>(r[0]);
                Assert.Equal(e.ToString(), r[1]);
                Assert.Contains("invalid arguments", Assert.Throws<LuaException>(() => lua.DoString("UnityEngine.UI.Slider.SliderEvent.New(1)")).Message);
            }
        }
    }
}
