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
        static string Repo()
        {
            string dir = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "examples", "Boot")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        [Fact]
        public void BootDownloadsTheChangedBundleAndReachesTheMainScene()
        {
            string repo = Repo(), portalDir = Path.Combine(repo, "examples", "Boot", "portal");
            using (var portal = new FileServer())
            {
                foreach (string f in Directory.GetFiles(portalDir, "*", SearchOption.AllDirectories))
                {
                    byte[] bytes = File.ReadAllBytes(f);
                    if (f.EndsWith("config.xml"))
                        bytes = Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(bytes).Replace("http://127.0.0.1:8000/", portal.Url));
                    portal.Files["/" + Path.GetRelativePath(portalDir, f).Replace('\\', '/')] = bytes;
                }
                string root = TestKit.TempDir(), writable = Path.Combine(root, "rw");
                Host.Reset();
                Host.ClearScenes();
                SceneBase.ClearCacheScene();
                Environment.CurrentDirectory = repo;
                // The example's own start: it exits 0 only once the Main scene is current.
                Assert.Equal(0, Program.Main(new[] { Path.Combine(root, "game.apk"), writable, Path.Combine(root, "st"), portal.Url, "900" }));
                byte[] served = LZMAUtility.DecompressToStream(portal.Files["/android/2/scripts.xab"], portal.Files["/android/2/scripts.xab"].Length, 0);
                Assert.Equal(served, File.ReadAllBytes(Path.Combine(writable, "scripts.xab")));
                AbVersion saved = new AbVersion(Path.Combine(writable, ConstTable.VersionFile));
                Assert.Equal(2u, saved.ResourceVersion);
                Assert.Equal(1, saved.fileMD5DataList["scripts.xab"].downloaded);
            }
        }

        [Fact]
        public void ScenesManagerSwitchesReloadsAndGoesBack()
        {
            Host.Reset();
            Host.ClearScenes();
            SceneBase.ClearCacheScene();
            Host.SetPaths(TestKit.TempDir(), TestKit.TempDir(), TestKit.TempDir());
            Host.RegisterScene("Initialize", () => { });
            Host.RegisterScene("MainScene", () => new GameObject("SceneRoot").AddComponent<SceneRoot>().CurrentSceneID = SceneID.Main);
            // The managers, as Initialize makes them.
            ScenesManager scenes = UnityAllSceneSingleton<ScenesManager>.Create();
            UnityAllSceneSingleton<GameManager>.Create();
            scenes.CurrSceneID = SceneID.Initialize;

            scenes.SetNextScene(SceneID.Main);
            Assert.True(Host.Run(() => scenes.CurrSceneID == SceneID.Main && scenes.CurrentScene is MainScene, 30));
            MainScene first = (MainScene)scenes.CurrentScene;
            Assert.Equal(SceneID.Initialize, scenes.LastSceneID);

            scenes.ReloadScene();
            Assert.True(Host.Run(() => scenes.CurrentScene != first && scenes.CurrentScene is MainScene && scenes.NextSceneID == SceneID.NULL, 30));
            Assert.True(first == null);
            Assert.Equal((SceneID.Main, SceneID.Initialize), (scenes.CurrSceneID, scenes.LastSceneID));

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
            Assert.False(game.CheckWhiteList("Guest"));
            game.ServerList = new GameManager.ServerInfo { whitelist = new GameManager.WhilteList { Ips = new List<string>(), AccountNames = new List<string> { "Guest" } } };
            Assert.True(game.CheckWhiteList("Guest"));
            Assert.False(game.CheckWhiteList("Other"));
            Assert.False(game.CheckWhiteList(null));
            game.SaveSysTimeInfo(1700000000);
            Assert.Equal(1700000000u, game.SystemTime);
        }
    }
}
