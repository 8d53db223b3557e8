/*
 * Starts Lua the way the game does, through singletons, then checks that Lua and C# reach each
 * other: Messenger events reach Lua callbacks, Lua functions become C# delegates and back, and a
 * Main function is loaded from the scripts bundle. StartLua resets the host and creates DebugInfo
 * and ResourceManager before LuaManager, and each test uses that manager's state.
 */
using System;
using System.Text;
using GalvaTra;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Tests
{
    // Lua as the program joins it: LuaManager builds the state, LuaBinder and DelegateFactory bind it.
    public class LuaJoiningTests
    {
        static LuaState StartLua()
        {
            Host.Reset();
            UnityAllSceneSingleton<DebugInfo>.Create();
            UnityAllSceneSingleton<ResourceManager>.Create();
            return UnityAllSceneSingleton<LuaManager>.Create().getLuaState();
        }

        [Fact]
        public void LuaCallbackListensToMessengerUntilRemoved()
        {
            LuaState lua = StartLua();
            lua.DoString(@"
                heard = 0
                cb = GalvaTra.Callback(function() heard = heard + 1 end)
                GalvaTra.Messenger.AddListener('lua.join', cb)");
            // Two broadcasts while listening and one after removal leave heard at 2.
            Messenger.Broadcast("lua.join");
            Messenger.Broadcast("lua.join");
            lua.DoString("GalvaTra.Messenger.RemoveListener('lua.join', cb)");
            Messenger.Broadcast("lua.join");
            Assert.Equal(2.0, lua.DoString("return heard")[0]);
        }

        [Fact]
        public void LuaFunctionsBecomeDelegatesBothWays()
        {
            LuaState lua = StartLua();
            object[] r = lua.DoString(@"
                got = {}
                return function(n) got[#got + 1] = n end, TimeTaskDelegate(function() got[#got + 1] = 'tick' end)");
            // Action<int>: a creator of DelegateFactory's first half; TimeTaskDelegate: one that was there.
            Action<int> add = DelegateTraits<Action<int>>.Create((LuaFunction)r[0]);
            TimeTaskDelegate tick = Assert.IsType<TimeTaskDelegate>(r[1]);
            add(7);
            tick();
            // Pushed back into Lua, the delegates call the same Lua functions, so got collects 7,
            // tick, 9, tick in that order.
            lua.PushObject(add);
            lua.LuaSetGlobal("add");
            lua.PushObject(tick);
            lua.LuaSetGlobal("tick");
            object[] got = lua.DoString("add(9) tick() return table.unpack(got)");
            Assert.Equal(new object[] { 7.0, "tick", 9.0, "tick" }, got);
        }

        [Fact]
        public void InitStartRunsMainFromTheScriptBundle()
        {
            string writable = TestKit.TempDir();
            Host.SetPaths(TestKit.TempDir(), writable, TestKit.TempDir());
            string main = "function Main() started = 'yes' end function Echo(a, b) echoed = a .. b end";
            // The bundle holds a JSON asset listing Lua/Main.lua with its source base64-encoded.
            // It is placed in the writable folder given to SetPaths.
            TestKit.Bundle(writable, "scripts.xab", ("scripts.asset",
                "{\"Scripts\":[{\"path\":\"Lua/Main.lua\",\"bytes\":\"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(main)) + "\"}]}"));
            LuaState lua = StartLua();
            LuaManager manager = UnityAllSceneSingleton<LuaManager>.Instance;
            manager.InitStart();
            // Calling a global function that doesn't exist must not throw. Echo is then reached
            // through LuaBridge with two arguments.
            manager.CallFunction("NoSuchFunction", 1);
            LuaBridge.Invoke("Echo", "a", "b");
            Assert.Equal(new object[] { "yes", "ab" }, lua.DoString("return started, echoed"));
        }
    }
}
