/*
 * Boots the example game in this process and checks two of its managers. Portal serves the
 * example's portal folder from a FileServer, and each config.xml in it is rewritten to point at
 * that server's own URL. Args resets the engine and builds the five start arguments, which
 * Program.Main or Start then boots against. The boot tests check what the start leaves behind:
 * files in the writable folder, the saved version file and the singletons it created. The last two
 * tests build ScenesManager and GameManager by hand, and every test resets the engine held by Host
 * before it begins.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GalvaTra;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class BootTests
    {
        /// <summary>
        /// Walks up from the test binaries' folder, one parent at a time, until a folder holds
        /// examples/Boot, and returns that folder as the repository root.
        /// </summary>
        static string Repo()
        {
            string dir = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "examples", "Boot")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        // The example's portal, its config pointed back at this server.
        internal static FileServer Portal()
        {
            string portalDir = Path.Combine(Repo(), "examples", "Boot", "portal");
            var portal = new FileServer();
            // Every file under the portal folder, at any depth, is served under its path relative
            // to that folder with forward slashes, so portal/android/2/scripts.xab is served as
            // /android/2/scripts.xab.
            foreach (string f in Directory.GetFiles(portalDir, "*", SearchOption.AllDirectories))
            {
                byte[] bytes = File.ReadAllBytes(f);
                // Only config files have the example's fixed local address replaced by this
                // server's URL, so the downloads it lists are fetched from this portal; all other
                // files are served byte for byte.
                if (f.EndsWith("config.xml"))
                    bytes = Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(bytes).Replace("http://127.0.0.1:8000/", portal.Url));
                portal.Files["/" + Path.GetRelativePath(portalDir, f).Replace('\\', '/')] = bytes;
            }
            return portal;
        }

        // An engine with no objects, scenes or cached scenes.
        static void FreshEngine()
        {
            Host.Reset();
            Host.ClearScenes();
            SceneBase.ClearCacheScene();
        }

        // A fresh engine, and the example's arguments: its folders under root and the portal.
        static string[] Args(FileServer portal, string root)
        {
            FreshEngine();
            // The current directory belongs to the whole process, so any relative path the start
            // reads resolves from the repository root.
            Environment.CurrentDirectory = Repo();
            // The arguments, in order: the package path, the writable folder rw, a folder st, the
            // portal URL, and 900. The tests read their results from rw.
            return new[] { Path.Combine(root, "game.apk"), Path.Combine(root, "rw"), Path.Combine(root, "st"), portal.Url, "900" };
        }

        // The example's start, run in this process and left up; returns the writable folder.
        internal static string Start(FileServer portal, string root = null)
        {
            // With no root given, each start gets a new temporary folder. Passing the same root
            // twice, as the sounds test does, lets the second start see what the first one wrote.
            root = root ?? TestKit.TempDir();
            // The assert stops the test right here if the boot reports failure.
            Assert.True(Program.Start(Args(portal, root)));
            return Path.Combine(root, "rw");
        }

        [Fact]
        public void BootDownloadsTheChangedBundleAndReachesTheMainScene()
        {
            using (var portal = Portal())
            {
                string root = TestKit.TempDir(), writable = Path.Combine(root, "rw");
                // The example's own start: it exits 0 only once the Main scene is current.
                Assert.Equal(0, Program.Main(Args(portal, root)));
                // The portal serves version 2 of scripts.xab LZMA-compressed. The file the boot
                // saved must equal the decompressed bytes, not the bytes that were served.
                byte[] served = LZMAUtility.DecompressToStream(portal.Files["/android/2/scripts.xab"], portal.Files["/android/2/scripts.xab"].Length, 0);
                Assert.Equal(served, File.ReadAllBytes(Path.Combine(writable, "scripts.xab")));
                // Reading the saved version file back shows that the resource version moved to 2
                // and that the bundle's entry is marked as downloaded (1).
                AbVersion saved = new AbVersion(Path.Combine(writable, ConstTable.VersionFile));
                Assert.Equal(2u, saved.ResourceVersion);
                Assert.Equal(1, saved.fileMD5DataList["scripts.xab"].downloaded);
            }
        }

        [Fact]
        public void AnUpdatedConfigIsReadInTheSameStartAndItsSoundsPlayWithTheShippedSettings()
        {
            using (var portal = Portal())
            {
                // Version 3 changes data/config.xab (a sound list) and adds the sounds' bundle.
                string dir = TestKit.TempDir();
                // The plain bytes of the three bundles in version 3. Of these, scripts.xab is
                // version 2's content after decompression.
                var bundles = new Dictionary<string, byte[]>
                {
                    ["scripts.xab"] = LZMAUtility.DecompressToStream(portal.Files["/android/2/scripts.xab"], portal.Files["/android/2/scripts.xab"].Length, 0),
                    ["data/config.xab"] = File.ReadAllBytes(TestKit.Bundle(dir, "c.xab",
                        ("assets/data/config/commonconfig.xml", "<CommonConfig><SoundList><s id='1' path='Sounds/Game/click.mp3' type='0'/><s id='2' path='Sounds/Game/theme.mp3' type='1'/></SoundList></CommonConfig>"),
                        ("assets/data/config/systemsettings.xml", File.ReadAllText(Path.Combine(Repo(), "assets/data/config/systemsettings.xml"))))),
                    ["sounds/game.xab"] = File.ReadAllBytes(TestKit.Bundle(dir, "s.xab", ("assets/sounds/game/click.mp3", ""), ("assets/sounds/game/theme.mp3", ""))),
                };
                AbVersion v3 = new AbVersion { ResourceVersion = 3, CodeVersion = ConstTable.CodeVersion };
                // Each bundle is served LZMA-compressed under /android/3/. Its version entry
                // records the MD5 and the length of the uncompressed bytes.
                foreach (var b in bundles)
                {
                    portal.Files["/android/3/" + b.Key] = LZMAUtility.CompressToStream(b.Value);
                    v3.UpdateFileVersion(b.Key, new AbFileVersionData { md5 = System.Security.Cryptography.MD5.HashData(b.Value), size = (uint)b.Value.Length });
                }
                // The list is written to a temporary file and then served compressed as
                // /android/ab.version, so this start sees version 3.
                v3.Flush(Path.Combine(dir, "ab.version"));
                portal.Files["/android/ab.version"] = LZMAUtility.CompressToStream(File.ReadAllBytes(Path.Combine(dir, "ab.version")));
                string root = TestKit.TempDir();
                Start(portal, root);

                // The path of sound 2 comes from the version 3 config, which shows that config was
                // read within this same start.
                Assert.Equal("Sounds/Game/theme.mp3", UnityAllSceneSingleton<CommonConfig>.Instance.GetSoundPath(2, 1));
                SoundManager sound = UnityAllSceneSingleton<SoundManager>.Instance;
                // PlayEffect returns an id that names the child object effect_<id> holding its
                // AudioSource. Music plays on a child named MusicObject.
                int effect = sound.PlayEffect(1u);
                sound.PlayMusic(2u);
                AudioSource played = sound.transform.Find("effect_" + effect).GetComponent<AudioSource>();
                AudioSource music = sound.transform.Find("MusicObject").GetComponent<AudioSource>();
                // Full volume and no mute come from the repository's systemsettings.xml, which the
                // new config bundle carries unchanged.
                Assert.Equal(("click", false, 1f), (played.clip.name, played.mute, played.volume));
                Assert.Equal(("theme", false, 1f, true), (music.clip.name, music.mute, music.volume, music.isPlaying));

                // Quitting flushes the restore time; the next start reads it back.
                SdkManager.currentTime = 1700000123;
                Host.Quit();
                // Starting again with the same root means the second start reads the settings that
                // the first start's quit wrote.
                Start(portal, root);
                // The key is spelled ResotreTime exactly as the settings store it. The value is
                // the currentTime set before the quit, read back as a string.
                Assert.Equal("1700000123", SystemSettings.Instance.Get<string>("ResotreTime"));
                // The engine is quit again so this test leaves no running start behind.
                Host.Quit();
            }
        }

        [Fact]
        public void ScenesManagerSwitchesReloadsAndGoesBack()
        {
            FreshEngine();
            Host.SetPaths(TestKit.TempDir(), TestKit.TempDir(), TestKit.TempDir());
            // Initialize builds nothing. MainScene adds a SceneRoot marked Main, which the last
            // check expects to be gone once the scene has been left.
            Host.RegisterScene("Initialize", () => { });
            Host.RegisterScene("MainScene", () => new GameObject("SceneRoot").AddComponent<SceneRoot>().CurrentSceneID = SceneID.Main);
            // The managers, as Initialize makes them.
            ScenesManager scenes = UnityAllSceneSingleton<ScenesManager>.Create();
            UnityAllSceneSingleton<GameManager>.Create();
            // Set by hand, because no boot ran to make Initialize current.
            scenes.CurrSceneID = SceneID.Initialize;

            scenes.SetNextScene(SceneID.Main);
            // Host.Run steps the engine until the condition holds, with 30 as its limit, and
            // reports whether the condition held.
            Assert.True(Host.Run(() => scenes.CurrSceneID == SceneID.Main && scenes.CurrentScene is MainScene, 30));
            MainScene first = (MainScene)scenes.CurrentScene;
            Assert.Equal(SceneID.Initialize, scenes.LastSceneID);

            // A reload must build a new MainScene and destroy the old one; a destroyed Unity
            // object compares equal to null. It must also clear NextSceneID and leave LastSceneID
            // at Initialize rather than set it to Main.
            scenes.ReloadScene();
            Assert.True(Host.Run(() => scenes.CurrentScene != first && scenes.CurrentScene is MainScene && scenes.NextSceneID == SceneID.NULL, 30));
            Assert.True(first == null);
            Assert.Equal((SceneID.Main, SceneID.Initialize), (scenes.CurrSceneID, scenes.LastSceneID));

            // Going back swaps current and last: Initialize becomes current and Main becomes last.
            // MainScene's SceneRoot is destroyed along the way.
            scenes.RecoverPreScene();
            Assert.True(Host.Run(() => scenes.CurrSceneID == SceneID.Initialize, 30));
            Assert.Equal(SceneID.Main, scenes.LastSceneID);
            Assert.Empty(UnityEngine.Object.FindObjectsOfType<SceneRoot>());
        }

        [Fact]
        public void GameManagerChecksTheWhiteListAndKeepsServerTime()
        {
            Host.Reset();
            Host.SetPaths(TestKit.TempDir(), TestKit.TempDir(), TestKit.TempDir());
            GameManager game = UnityAllSceneSingleton<GameManager>.Create();
            // With no server list there is no whitelist, so every name is refused.
            Assert.False(game.CheckWhiteList("Guest"));
            var list = new GameManager.WhilteList { Ips = new List<string>(), AccountNames = new List<string> { "Guest" } };
            game.ServerList = new GameManager.ServerInfo { whitelist = list };
            // Account names match exactly, so Other is refused and a null name is refused too.
            Assert.True(game.CheckWhiteList("Guest"));
            Assert.False(game.CheckWhiteList("Other"));
            Assert.False(game.CheckWhiteList(null));
            // The player's address, as the lookup (the game server stand-in) sees it.
            int port = TestKit.FreePort();
            var lookup = GameServer.Start(port);
            Environment.SetEnvironmentVariable("GAME_IP_LOOKUP_URL", "http://127.0.0.1:" + port + "/test/getNameByOtherIp");
            // Environment variables belong to the whole process, so the finally clears the
            // variable and stops the lookup even when an assert fails.
            try
            {
                list.Ips.Add("127.0.0.1");
                Assert.True(game.CheckWhiteList("Other"));
                list.Ips[0] = "192.0.2.7";
                Assert.False(game.CheckWhiteList("Other"));
                // The lookup can't be reached: the address is unknown, the account names still count.
                Environment.SetEnvironmentVariable("GAME_IP_LOOKUP_URL", "http://127.0.0.1:" + TestKit.FreePort() + "/test/getNameByOtherIp");
                Assert.False(game.CheckWhiteList("Other"));
                Assert.True(game.CheckWhiteList("Guest"));
                // The lookup answers with nothing, and so does its fallback (reached through a proxy on loopback): each is asked once.
                var empty = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                empty.Start();
                string url = "http://" + empty.LocalEndpoint + "/test/getNameByOtherIp";
                var asked = new System.Collections.Concurrent.ConcurrentQueue<string>();
                System.Threading.Tasks.Task.Run(() =>
                {
                    while (true)
                        using (var c = empty.AcceptTcpClient())
                        {
                            var read = new StreamReader(c.GetStream());
                            asked.Enqueue(read.ReadLine());
                            while (read.ReadLine() != "") { }
                            c.GetStream().Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"));
                        }
                });
                Environment.SetEnvironmentVariable("GAME_IP_LOOKUP_URL", url);
                System.Net.IWebProxy proxy = System.Net.WebRequest.DefaultWebProxy;
                // Every request that goes through the default proxy now reaches this listener, so
                // the fallback arrives as a proxied request line carrying its full URL.
                System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy(url);
                try { Assert.False(game.CheckWhiteList("Other")); }
                finally { System.Net.WebRequest.DefaultWebProxy = proxy; empty.Stop(); }
                // Exactly two requests arrive, in order: first the lookup, then the fallback. This
                // shows that neither is retried.
                Assert.Equal(new[] { "GET " + url + " HTTP/1.1", "GET http://www.3322.org/dyndns/getip HTTP/1.1" }, asked);
            }
            finally
            {
                Environment.SetEnvironmentVariable("GAME_IP_LOOKUP_URL", null);
                lookup.Stop();
            }
            // SaveSysTimeInfo stores the server time, which is then read back through SystemTime.
            game.SaveSysTimeInfo(1700000000);
            Assert.Equal(1700000000u, game.SystemTime);
        }
    }
}
