/*
 * Exercises the game's singleton managers through the same routes scripts use. Most tests reset
 * the host and create the manager they need. Many then push it into Lua as a global and call it
 * with colon syntax. Each test then advances simulated frames and checks the state, children,
 * callbacks and Lua globals that result. Network and video cases talk to loopback servers on free
 * ports and close them in finally blocks. Tests that change ConstTable.CurrentVersion or the
 * console writer restore them there too. Frame counts stand for elapsed time, at the 0.1 s a step
 * that these counts imply.
 */
using System;
using System.IO;
using System.Net;
using DG.Tweening;
using GalvaTra;
using LuaInterface;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

namespace Tests
{
    public class ManagerTests
    {
        // The manager pushed to Lua as GameManager.BindLuaInfo pushes it.
        static LuaState Lua(string global, object manager)
        {
            LuaState lua = UnityAllSceneSingleton<LuaManager>.Create().getLuaState();
            // Pushing the object and then binding it with LuaSetGlobal makes it reachable by name,
            // so scripts call its methods as g_Name:Method(...), which is how the tests below
            // drive each manager.
            lua.PushObject(manager);
            lua.LuaSetGlobal(global);
            return lua;
        }

        /// <summary>
        /// Prefixing "return" turns any Lua expression into a chunk whose first result is taken.
        /// Lua numbers arrive as double, which is why callers cast counts to double and compare
        /// against values such as 1.0.
        /// </summary>
        static object Get(LuaState lua, string expr) => lua.DoString("return " + expr)[0];


        [Fact]
        public void LuaSendGetsTheServersEchoAndNilFromAClosedPort()
        {
            Host.Reset();
            int port = TestKit.FreePort();
            // The echo server is up before any Lua runs, so the first LuaSend finds it answering.
            // The second call gets a fresh free port with nothing listening, which makes its
            // request fail.
            HttpListener server = GameServer.Start(port);
            try
            {
                // The callbacks record into the Lua table got. The echo fills got.name and
                // got.body. The failing call sets got.closed to true only when its name argument
                // arrives as nil.
                LuaState lua = Lua("g_NetWorkManager", UnityAllSceneSingleton<NetWorkManager>.Create());
                // A body over the compression limit goes out zlib-packed.
                lua.DoString(@"
                    got = {}
                    g_NetWorkManager:LuaSend('Login', string.rep('ab', 40), function(name, body) got.name, got.body = name, body end, 'http://127.0.0.1:" + port + @"/')
                    g_NetWorkManager:LuaSend('Login', 'x', function(name) got.closed = name == nil end, 'http://127.0.0.1:" + TestKit.FreePort() + "/')");
                // Both callbacks run asynchronously, so the test polls for up to 1000 frames until
                // each has written its field.
                Assert.True(TestKit.Wait(() => (bool)Get(lua, "got.name ~= nil and got.closed ~= nil"), frames: 1000));
                // string.rep('ab', 40) is 80 characters. The echoed body must equal that exact
                // string, and the closed-port callback must have seen a nil name.
                Assert.Equal(new object[] { "Login", true, true }, lua.DoString("return got.name, got.body == string.rep('ab', 40), got.closed"));
            }
            finally
            {
                // The listener is closed in finally, so a failed assertion doesn't leave the port
                // bound for later tests.
                server.Close();
            }
        }

        [Fact]
        public void NoticesStayThroughTheirWaitMoveUpAndClear()
        {
            Host.Reset();
            LuaState lua = Lua("g_NoticeManager", UnityAllSceneSingleton<NoticeManager>.Create());
            // Wrapping ShowNotice in a Lua function makes each call go through the binding, as a
            // script's would.
            var show = (LuaFunction)lua.DoString("return function(n) g_NoticeManager:ShowNotice(n) end")[0];
            RectTransform first = TestKit.NewRect("first", null, new Vector2(300, 40));
            RectTransform second = TestKit.NewRect("second", null, new Vector2(300, 40));
            show.Call(first);
            TestKit.Steps(10);
            show.Call(second);
            TestKit.Steps(3);
            // Three steps after the second notice arrives, the first has been moved up to y = 30
            // while the second takes its place.
            Assert.Equal(30f, first.anchoredPosition.y, 3);
            TestKit.Steps(9);
            // Unity's overloaded == reports a destroyed object as null, so the test compares with
            // null instead of using Assert.NotNull. After 22 steps in all, the first notice still
            // exists.
            Assert.True(first != null);
            // Host.Run steps on until the first notice is destroyed, and fails if that doesn't
            // happen within its allowance.
            Assert.True(Host.Run(() => first == null, 5, 0.1f));
            Assert.True(second != null);
            // The second notice is cleared before its own wait ends. The destroy lands within the
            // single step that follows.
            lua.DoString("g_NoticeManager:ClearAllNotices()");
            TestKit.Steps(1);
            Assert.True(second == null);
        }

        [Fact]
        public void SoundPlaysMusicAndPooledEffectsByPathAndId()
        {
            Host.Reset();
            string persistent = TestKit.TempDir(), data = TestKit.TempDir();
            // persistent is the writable root that the config files and bundles below are written
            // under. data holds the downloaded-voice file later on.
            Host.SetPaths(data, persistent, TestKit.TempDir());
            UnityAllSceneSingleton<DebugInfo>.Create();
            UnityAllSceneSingleton<ResourceManager>.Create();
            Lua("g_SoundManager", UnityAllSceneSingleton<SoundManager>.Create());
            Directory.CreateDirectory(persistent + "/Data/Config");
            // The settings turn effects off (SoundOpen False) but music on, with effect volume 0.5
            // and music volume 0.8. The assertions below check against exactly these values.
            File.WriteAllText(persistent + "/Data/Config/SystemSettings.xml", "<SystemSettings><SoundOpen type=\"System.Boolean\">False</SoundOpen>" +
                "<MusicOpen type=\"System.Boolean\">True</MusicOpen><EffectVolume type=\"System.String\">0.5</EffectVolume><MusicVolume type=\"System.String\">0.8</MusicVolume></SystemSettings>");
            // Sound id 7 is type 1 at sounds/bgm/town, and id 8 is type 0 at sounds/fx/hit, so
            // music and effects can both be asked for by id.
            File.WriteAllText(persistent + "/Data/Config/CommonConfig.xml", "<CommonConfig><SoundList><Sound id=\"7\" path=\"sounds/bgm/town\" type=\"1\"/>" +
                "<Sound id=\"8\" path=\"sounds/fx/hit\" type=\"0\"/></SoundList></CommonConfig>");
            // The bundles are laid out by folder: sounds/bgm/town sits in sounds/bgm.xab, and the
            // bare name click is placed in mp3.xab.
            TestKit.Bundle(persistent, "sounds/bgm.xab", ("assets/sounds/bgm/town", ""), ("assets/sounds/bgm/battle", ""));
            TestKit.Bundle(persistent, "sounds/fx.xab", ("assets/sounds/fx/hit", ""));
            TestKit.Bundle(persistent, "mp3.xab", ("assets/mp3/click", ""));
            // Settings and the sound list are loaded before any play call, because the plays below
            // read volumes, mute flags and id-to-path mappings from them.
            Singleton<SystemSettings>.Create().Load();
            UnityAllSceneSingleton<CommonConfig>.Create().Load();
            SoundManager sound = SoundManager.Instance;

            // Id 7 resolves through CommonConfig to sounds/bgm/town. The music source takes the
            // 0.8 volume and stays unmuted because MusicOpen is True.
            sound.PlayMusic(7u, 0, true);
            AudioSource music = sound.transform.Find("MusicObject").GetComponent<AudioSource>();
            Assert.Equal(("town", true, false, 0.8f), (music.clip.name, music.isPlaying, music.mute, music.volume));
            // Playing by path swaps the clip on the same MusicObject source, and with this
            // overload the clip does not loop.
            sound.PlayMusic("sounds/bgm/battle");
            Assert.Equal(("battle", false), (music.clip.name, music.loop));

            // Effect ids are numbered from 1 in call order. Each effect gets a child named
            // effect_<id>, which is how the sources are found below.
            int hit = sound.PlayEffect(8u), click = sound.PlayEffect("click");
            Assert.Equal((1, 2), (hit, click));
            AudioSource hitSource = sound.transform.Find("effect_1").GetComponent<AudioSource>();
            AudioSource clickSource = sound.transform.Find("effect_2").GetComponent<AudioSource>();
            // The click is muted because SoundOpen is False, and it plays at the 0.5 effect
            // volume.
            Assert.Equal(("click", true, 0.5f), (clickSource.clip.name, clickSource.mute, clickSource.volume));
            sound.StopEffect(hit);
            // Stopping the hit by its id leaves the click playing, so stopping one effect is
            // independent of the others.
            Assert.Equal((false, true), (hitSource.isPlaying, clickSource.isPlaying));

            // Finished effects go back to the pool and are handed out again.
            TestKit.Steps(101);
            // After 101 steps both effects have ended and been returned to the pool, and a
            // returned source has its clip cleared.
            Assert.Null(clickSource.clip);
            // Turning SoundOpen on takes effect for effects played afterwards, which is why the
            // reused source below is unmuted.
            Singleton<SystemSettings>.Instance.Set("SoundOpen", true);
            Assert.Equal(3, sound.PlayEffect(8u));
            // The manager now has three children: MusicObject plus the two pooled sources.
            // effect_3 is one of them renamed, not a new object.
            Assert.Equal(3, sound.transform.childCount);
            AudioSource again = sound.transform.Find("effect_3").GetComponent<AudioSource>();
            Assert.True(again == hitSource || again == clickSource);
            Assert.Equal((true, false), (again.isPlaying, again.mute));

            // A source goes back to the pool once its clip has played to its end, the delay included.
            ResourceManager.Instance.GetAsset<AudioClip>("sounds/fx/hit", true).length = 5;
            // With a clip length of 5 and a delay of 6, this source must stay out of the pool for
            // 11 s. It takes id 4.
            AudioSource late = sound.transform.Find("effect_" + sound.PlayEffect(8u, 6f)).GetComponent<AudioSource>();
            // A downloaded voice: stopping it while none is there does nothing; it is kept as long, under its own effect ID.
            Directory.CreateDirectory(data + "!assets");
            // A one-byte file is enough for the voice to be found under data's !assets folder.
            File.WriteAllBytes(data + "!assets/voice.mp3", new byte[1]);
            sound.startPayTelSound("voice.mp3");
            sound.StopDownSound();
            TestKit.Steps(2);
            // audio_exp holds the voice's source. Its clip length is set to 12 so that
            // getSoundLength can be checked against a known number.
            sound.audio_exp.clip.length = 12;
            // The click takes id 6 after the voice's 5 and is stopped at once. Neither should
            // disturb the delayed hit or the voice.
            sound.StopEffect(sound.PlayEffect("click"));
            TestKit.Steps(100);
            // 102 steps after the delayed hit started is about 10.2 s, short of its 11 s, so it
            // still plays. The voice still reports its 12 s.
            Assert.Equal(("hit", true, true, 12f), (late.clip?.name, late.isPlaying, sound.GetDownSoundIsPlaying(), sound.getSoundLength()));
            // With all effects removed, the voice's length is gone with its source, and the pool serves the next sweep and effect.
            sound.RemoveAllEffect();
            Assert.False(late.isPlaying || sound.GetDownSoundIsPlaying());
            Assert.Equal(0f, sound.getSoundLength());
            TestKit.Steps(100);
            // Nothing thrown during the sweep after the clear, and ids keep counting: hit 1, click
            // 2, hit 3, delayed hit 4, voice 5 and click 6 make the next one 7.
            Assert.Equal((null, 7), (Host.LastException, sound.PlayEffect(8u)));
        }

        [Fact]
        public void VideoEventsReachLuaAndTheStateFollowsPauseAndPlay()
        {
            Host.Reset();
            Host.SetPaths(TestKit.TempDir(), TestKit.TempDir(), TestKit.TempDir());
            // The served intro.mp4 is empty; it only needs a URL that answers.
            var files = new FileServer();
            files.Files["/intro.mp4"] = new byte[0];
            // The version and the console writer are both saved here and put back in finally,
            // because the test changes each of them.
            uint version = ConstTable.CurrentVersion;
            TextWriter console = Console.Out;
            var log = new StringWriter();
            try
            {
                VideoManager video = UnityAllSceneSingleton<VideoManager>.Create();
                LuaState lua = Lua("g_VideoManager", video);
                // Each handler appends its own word, so the string records which events fired and
                // in what order.
                lua.DoString("seen = '' function OnVideoReady() seen = seen .. 'ready ' end function OnVideoFirstFrameReady() seen = seen .. 'first ' end");
                video.initEvent(files.Url + "intro.mp4");
                // Ready must come before the first frame, and each must arrive exactly once.
                Assert.True(TestKit.Wait(() => (string)Get(lua, "seen") == "ready first ", frames: 1000));
                Assert.Equal(MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING, video.GetCurrentState());
                video.PauseVideo();
                Assert.Equal(MediaPlayerCtrl.MEDIAPLAYER_STATE.PAUSED, video.GetCurrentState());
                video.PlayVideo();
                Assert.Equal(MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING, video.GetCurrentState());
                video.StopVideo();
                Assert.Equal(MediaPlayerCtrl.MEDIAPLAYER_STATE.STOPPED, video.GetCurrentState());
                // Played again after a stop, the video's events reach Lua once each, its seconds once a second.
                lua.DoString("seen, ticks = '', 0 function OnVideoSecondPlay() ticks = ticks + 1 end");
                video.initEvent(files.Url + "intro.mp4");
                Assert.True(TestKit.Wait(() => (string)Get(lua, "seen") == "ready first ", frames: 1000));
                // ticks is reset after ready, so only the roughly 5 s of the 50 steps count. At
                // one tick a second that gives 5, with room for a tick on either edge.
                lua.DoString("ticks = 0");
                TestKit.Steps(50);
                Assert.InRange((double)Get(lua, "ticks"), 4, 6);

                // From 1030 an http video still plays on MediaPlayerCtrl, and the controls reach it.
                ConstTable.CurrentVersion = 1030;
                lua.DoString("seen = ''");
                video.initEvent(files.Url + "intro.mp4");
                Assert.True(TestKit.Wait(() => (string)Get(lua, "seen") == "ready first ", frames: 1000));
                video.PauseVideo();
                // A pause must reach the inner m_srcVideo player as well as show in the manager's
                // own state.
                Assert.Equal((MediaPlayerCtrl.MEDIAPLAYER_STATE.PAUSED, MediaPlayerCtrl.MEDIAPLAYER_STATE.PAUSED), (video.m_srcVideo.GetCurrentState(), video.GetCurrentState()));

                // A local path goes to the decrypting player, which a missing file never reaches.
                lua.DoString("seen = ''");
                // A missing local file raises no Lua event, so the console output is captured to
                // see that the path was reported.
                Console.SetOut(log);
                video.initEvent("videos/none.dat");
                TestKit.Steps(5);
                Assert.Contains("videos/none.dat", log.ToString());
                // seen stays empty and no exception is recorded, so the missing file stops before
                // any player event or failure.
                Assert.Equal(("", null), (Get(lua, "seen"), Host.LastException));

                // Test hands the video in its pack to the player and lets the pack file go.
                string pack = TestKit.Bundle(Application.persistentDataPath, "videos/100101.xab", ("assets/videos/100101/100101.bytes", "video"));
                Test test = new GameObject("test").AddComponent<Test>();
                test.avMediaPlayer = test.gameObject.AddComponent<RenderHeads.Media.AVProVideo.MediaPlayer>();
                // One step lets Test's startup run and hand the video to the player.
                TestKit.Steps(1);
                // Opening with FileShare.None throws if any handle is still open, so disposing
                // cleanly shows the pack file was let go.
                File.Open(pack, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            }
            finally
            {
                Console.SetOut(console);
                ConstTable.CurrentVersion = version;
                files.Dispose();
            }
        }

        [Fact]
        public void TheStartedProgramsVideoReachesLuaAndTheDecryptingPathStopsAtTheWithheldKey()
        {
            // The program is started through BootTests instead of being reset, so the singletons
            // used below are the ones the real startup created.
            using (var portal = BootTests.Portal())
            {
                string root = TestKit.TempDir(), writable = BootTests.Start(portal, root);
                Directory.CreateDirectory(Path.Combine(root, "st"));
                // A one-byte intro.mp4 under root's st folder is the local file the first
                // initEvent asks for by bare name.
                File.WriteAllBytes(Path.Combine(root, "st", "intro.mp4"), new byte[] { 1 });
                VideoManager video = UnityAllSceneSingleton<VideoManager>.Instance;
                LuaState lua = UnityAllSceneSingleton<LuaManager>.Instance.getLuaState();
                // Each of the three handlers appends its own name, so seen shows which events
                // fired and in what order.
                lua.DoString("seen = '' for _, f in ipairs({'OnVideoReady', 'OnVideoEnd', 'OnVideoOnError'}) do _G[f] = function() seen = seen .. f .. ' ' end end");
                uint version = ConstTable.CurrentVersion;
                try
                {
                    // Below 1030 a local file plays on MediaPlayerCtrl.
                    video.initEvent("intro.mp4");
                    Assert.True(TestKit.Wait(() => (string)Get(lua, "seen") == "OnVideoReady "));
                    // The player's own end of playback.
                    video.m_srcVideo.OnEnd();
                    // OnEnd hides the player's object in addition to raising OnVideoEnd.
                    Assert.False(video.m_srcVideo.gameObject.activeSelf);
                    // none.mp4 doesn't exist, so after the earlier OnVideoEnd the only new event
                    // is OnVideoOnError.
                    video.initEvent("none.mp4");
                    Assert.True(TestKit.Wait(() => (string)Get(lua, "seen") == "OnVideoReady OnVideoEnd OnVideoOnError "));

                    ConstTable.CurrentVersion = 1030;
                    Directory.CreateDirectory(Path.Combine(writable, "videos"));
                    File.WriteAllBytes(Path.Combine(writable, "videos", "100101.bytes"), new byte[] { 1, 2 });
                    video.initEvent("videos/100101.bytes");
                    TestKit.Steps(3);
                    // At version 1030 the local path goes to decryption, which ends in a
                    // NotSupportedException and writes no 100101.mp4 beside the source.
                    Assert.IsType<NotSupportedException>(Host.LastException);
                    Assert.False(File.Exists(Path.Combine(writable, "videos", "100101.mp4")));
                }
                finally
                {
                    ConstTable.CurrentVersion = version;
                    // Quit ends the booted program before the portal is disposed, and runs even
                    // when an assertion fails.
                    Host.Quit();
                }
            }
        }

        [Fact]
        public void ScheduledTasksFireAfterTheirDelaysRepeatAndStopWhenRemoved()
        {
            Host.Reset();
            SchedulerManager scheduler = UnityAllSceneSingleton<SchedulerManager>.Create();
            LuaState lua = Lua("g_SchedulerManager", scheduler);
            // The table and its fire method are returned separately, because the scheduler
            // registers a Lua task as a (self, function) pair. The same pair later removes it.
            object[] task = lua.DoString("t = { n = 0 } function t.fire(self) self.n = self.n + 1 end return t, t.fire");
            var table = (LuaTable)task[0];
            var fire = (LuaFunction)task[1];
            int once = 0, slow = 0;
            // The one-shot task sets another one going from its callback, which counts from the next tick.
            scheduler.addCshapTask(2f, false, () => { once++; scheduler.addCshapTask(1f, false, () => once++); });
            scheduler.addLuaTask(1f, true, table, fire);
            scheduler.addCshapTask(3f, true, () => slow++);
            // Lua numbers come back as double, so the Lua count is compared as 1.0, 2.0 and so on.
            Func<double> luaRuns = () => (double)Get(lua, "t.n");

            // Ticks come each second; each task counts down its own delay, and a repeating one starts it again.
            TestKit.Steps(15);
            // At 1.5 s the 1 s repeating Lua task has run once. The 2 s one-shot and the 3 s
            // repeating task haven't fired yet.
            Assert.Equal((0, 1.0, 0), (once, luaRuns(), slow));
            TestKit.Steps(10);
            // At 2.5 s Lua has run twice and the one-shot once. The one-shot's 1 s follow-up was
            // added at 2 s and is still pending.
            Assert.Equal((1, 2.0, 0), (once, luaRuns(), slow));
            TestKit.Steps(10);
            // At 3.5 s the follow-up has fired (once = 2), Lua has run three times, and the 3 s
            // task has fired for the first time.
            Assert.Equal((2, 3.0, 1), (once, luaRuns(), slow));
            // Removal finds the task by the same table and function pair and returns true.
            Assert.True(scheduler.removeLuaTask(table, fire));
            TestKit.Steps(30);
            // At 6.5 s Lua stays at 3 after its removal, the 3 s task has fired again at 6 s, and
            // neither one-shot repeats.
            Assert.Equal((2, 3.0, 2), (once, luaRuns(), slow));
        }

        [Fact]
        public void TweensReachTheirEndsAndALoopingSequenceRestarts()
        {
            Host.Reset();
            DoTweenManager tweens = UnityAllSceneSingleton<DoTweenManager>.Create();
            Transform box = new GameObject("box").transform;
            RectTransform panel = TestKit.NewRect("panel", null, Vector2.zero);
            // The sequence scales box from 0 to 2 over 1 s and moves panel to (100, 50) over 0.5
            // s. The last argument, false, keeps it from looping.
            Tween once = tweens.DOSequence(tweens.DoScale(box, Vector3.zero, Vector3.one * 2, 1), tweens.DoAnchorMove(panel, Vector2.zero, new Vector2(100, 50), 0.5f, true), false);
            TestKit.Steps(6);
            // At 0.6 s the 0.5 s move is done while the scale is still mid-way, so both tweens run
            // together rather than one after the other.
            Assert.Equal(new Vector2(100, 50), panel.anchoredPosition);
            Assert.InRange(box.localScale.x, 0.1f, 1.9f);
            TestKit.Steps(5);
            // At 1.1 s the 1 s scale has reached its end value exactly.
            Assert.Equal(Vector3.one * 2, box.localScale);

            Transform spin = new GameObject("spin").transform;
            RectTransform badge = TestKit.NewRect("badge", null, Vector2.zero);
            // This sequence loops. spin goes from 1 to 3 over 1 s, and the badge moves to (10, 10)
            // over 1 s without snapping.
            tweens.DOSequence(tweens.DoScale(spin, Vector3.one, Vector3.one * 3, 1), tweens.DoAnchorMove(badge, Vector2.zero, new Vector2(10, 10), 1, false), true);
            TestKit.Steps(8);
            // At 0.8 s spin is near the top of its 1→3 run but not there yet.
            Assert.InRange(spin.localScale.x, 2.5f, 2.99f);
            TestKit.Steps(4);
            // At 1.2 s spin is back between 1 and 2 and the badge is near its start, so the loop
            // restarts from the start values. Running back from 3 would still leave spin above 2.
            Assert.InRange(spin.localScale.x, 1.01f, 2f);
            Assert.InRange(badge.anchoredPosition.x, 0.01f, 5f);
        }

        [Fact]
        public void LoginAndAdRewardsComeOnlyFromTheirCallbacks()
        {
            Host.Reset();
            UnityAllSceneSingleton<DebugInfo>.Create();
            UnityAllSceneSingleton<ResourceManager>.Create();
            SdkManager sdk = UnityAllSceneSingleton<SdkManager>.Create();
            LuaState lua = Lua("g_SdkManager", sdk);
            // The config names one Android platform with AdsInfo admob. hasAds is checked against
            // this config below.
            ResourceManager.Instance.LoadConfig(System.Text.Encoding.UTF8.GetBytes(
                "<config><DownloadAndroid BaseUrl=\"\"><platform Name=\"store\" AppID=\"1\" AdsInfo=\"admob\"/></DownloadAndroid></config>"));
            UnityAdsManager ads = UnityAllSceneSingleton<UnityAdsManager>.Create();
            ads.videoPlacementId = "rewardedVideo";
            // The placement id must be set before initialising, because finishes are told apart by
            // this id below.
            ads.startInitAds();
            // The login callback is registered with me as its self, so a reply appends the uid to
            // me.logins.
            lua.DoString(@"
                me = { logins = '', rewards = 0 }
                g_SdkManager:startLogin(me, function(self, uid) self.logins = self.logins .. uid end)");
            // hasAds is false under this config.
            Assert.False((bool)Get(lua, "g_SdkManager:hasAds()"));
            // As under ToLua, only operands sharing one __eq compare through it: another class's userdata is simply unequal.
            Assert.Equal(false, Get(lua, "g_SdkManager == GalvaTra.Callback(function() end)"));
            // Nothing is appended until a login reply arrives.
            Assert.Equal("", Get(lua, "me.logins"));
            // Java answers by calling the method by name; a repeated answer is ignored.
            sdk.gameObject.SendMessage("loginCallBack", "u42");
            sdk.gameObject.SendMessage("loginCallBack", "u43");
            // Only the first reply's uid is kept; the repeated reply is ignored.
            Assert.Equal("u42", Get(lua, "me.logins"));

            // The reward callback is registered with me as self. It counts a reward only when it
            // is actually called.
            lua.DoString("g_SdkManager:playGoogleVideoAd('reward', me, function(self) self.rewards = self.rewards + 1 end)");
            ads.ShowRewardedVideo();
            ((IUnityAdsListener)ads).OnUnityAdsDidFinish("rewardedVideo", ShowResult.Skipped);
            Assert.Equal(0.0, Get(lua, "me.rewards"));
            // A finished interstitial is no rewarded video.
            ((IUnityAdsListener)ads).OnUnityAdsDidFinish("interstitial", ShowResult.Finished);
            Assert.Equal(0.0, Get(lua, "me.rewards"));
            ((IUnityAdsListener)ads).OnUnityAdsDidFinish("rewardedVideo", ShowResult.Finished);
            // Only a finished rewardedVideo placement calls the reward callback, once.
            Assert.Equal(1.0, Get(lua, "me.rewards"));
        }
    }
}
