/*
 * Covers resource loading, pooling, bundle updates, file downloads and settings against temporary
 * folders and a loopback HTTP server. Every test starts with Paths, which resets the host onto
 * fresh temporary folders and creates DebugInfo and ResourceManager. Start and Then wrap a
 * coroutine so a test can poll for its end, and Run waits on that. FileServer serves byte arrays
 * that the test adds while the server runs, and records each path and Range header in Asked. It
 * can switch to chunked replies. Packed and VersionList produce the server-side forms of bundles
 * and version lists.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using GalvaTra;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    // A loopback file server: serves Files by path (a "Range: bytes=N-" request gets the rest from N), echoes "/echo".
    sealed class FileServer : IDisposable
    {
        /// <summary>
        /// One listener serves every request for the server's lifetime. Dispose closes it, and that
        /// closing is what ends the Serve loop.
        /// </summary>
        readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Concurrent because tests add files while Serve reads them on a thread-pool thread.
        /// </summary>
        public readonly ConcurrentDictionary<string, byte[]> Files = new ConcurrentDictionary<string, byte[]>();
        /// <summary>
        /// Each entry is the request path plus any Range header, for example "/files/b.txt
        /// bytes=5-", so tests can check what was asked.
        /// </summary>
        public readonly ConcurrentQueue<string> Asked = new ConcurrentQueue<string>();
        public readonly string Url;
        /// <summary>
        /// Read per request, so turning it on mid-test changes only the replies after it.
        /// </summary>
        public bool Chunked;

        public FileServer()
        {
            Url = "http://127.0.0.1:" + TestKit.FreePort() + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            // Serve runs on the thread pool and is never awaited. Requests are answered while the
            // test keeps stepping frames.
            Task.Run(Serve);
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext c;
                // GetContextAsync throws once the listener is closed. Returning there ends the
                // loop.
                try { c = await listener.GetContextAsync(); } catch { return; }
                HttpListenerRequest q = c.Request;
                string range = q.Headers["Range"];
                Asked.Enqueue(q.Url.AbsolutePath + (range == null ? "" : " " + range));
                byte[] body;
                if (q.Url.AbsolutePath == "/echo")
                {
                    // The echo body is the method, a space, the query and the request body. A GET
                    // with ?a=1&b=2 gives "GET ?a=1&b=2", and a POST whose body is "raw" gives
                    // "POST raw".
                    body = Encoding.UTF8.GetBytes(q.HttpMethod + " " + q.Url.Query + new StreamReader(q.InputStream).ReadToEnd());
                }
                else if (!Files.TryGetValue(q.Url.AbsolutePath, out body))
                {
                    // An unknown path gets 404 with an empty body. This is how the download test
                    // simulates a bundle the server doesn't have yet.
                    c.Response.StatusCode = 404;
                    body = new byte[0];
                }
                else if (range != null)
                {
                    // "bytes=5-" minus its first six characters is "5-", and trimmed that gives 5.
                    // The first five bytes are skipped, so "0123456789" is served as "56789" with
                    // status 206.
                    body = body.Skip(int.Parse(range.Substring(6).TrimEnd('-'))).ToArray();
                    c.Response.StatusCode = 206;
                }
                // In chunked mode no Content-Length is sent, so clients must read until the stream
                // ends.
                if (Chunked) c.Response.SendChunked = true; else c.Response.ContentLength64 = body.Length;
                c.Response.OutputStream.Write(body, 0, body.Length);
                // Close ends the response so the client's request completes.
                c.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }

    public class ResourceTests
    {
        // A fresh engine with its paths in temporary folders; gives the writable folder (with its '/').
        static string Paths()
        {
            Host.Reset();
            // The writable folder gets its trailing '/' so callers can append relative paths
            // directly.
            string rw = TestKit.TempDir() + "/";
            // The second folder given is the writable one that tests write bundles and configs
            // into. The other two are fresh and empty.
            Host.SetPaths(TestKit.TempDir(), rw, TestKit.TempDir());
            UnityAllSceneSingleton<DebugInfo>.Create();
            UnityAllSceneSingleton<ResourceManager>.Create();
            return rw;
        }

        static void Write(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        static Func<bool> Start(MonoBehaviour owner, IEnumerator routine)
        {
            bool done = false;
            // done turns true only after the wrapped routine has finished, so the returned
            // function can be polled.
            owner.StartCoroutine(Then(routine, () => done = true));
            return () => done;
        }

        static IEnumerator Then(IEnumerator routine, Action after)
        {
            // Yielding the inner enumerator makes Unity run it to completion before Then
            // continues.
            yield return routine;
            after();
        }

        /// <summary>
        /// Starts the routine on owner and returns whether it finished within TestKit.Wait's limit.
        /// </summary>
        static bool Run(MonoBehaviour owner, IEnumerator routine) => TestKit.Wait(Start(owner, routine));

        // The server's form of a file: LZMA as LZMAUtility packs it.
        static byte[] Packed(string file) => LZMAUtility.CompressToStream(File.ReadAllBytes(file));

        // The server's version list of the bundles under build.
        static byte[] VersionList(string build, uint version)
        {
            // The list carries the given resource version and the current code version. Its MD5
            // entries come from every bundle in the build folder.
            var list = new AbVersion { ResourceVersion = version, CodeVersion = ConstTable.CodeVersion };
            list.fileMD5DataList = VersionGenerator.Instance.GetFileMD5InFolder(build);
            string path = TestKit.TempDir() + "/" + ConstTable.VersionFile;
            list.Flush(path);
            // The list is written to a temporary file and packed, which is the form the server
            // hands out.
            return Packed(path);
        }

        [Fact]
        public void CommonConfigLoadsItsSoundsAgainWhenLuaAsks()
        {
            string rw = Paths();
            // Id 7 is type 1 and id 9 is type 0. Ids and types together decide which lookups below
            // succeed.
            Write(rw + "Data/Config/CommonConfig.xml",
                "<Config><SoundList><Sound id=\"7\" path=\"sounds/click\" type=\"1\"/><Sound id=\"9\" path=\"mp3/theme\" type=\"0\"/></SoundList></Config>");
            CommonConfig config = UnityAllSceneSingleton<CommonConfig>.Create();
            config.Load();
            LuaState lua = UnityAllSceneSingleton<LuaManager>.Create().getLuaState();
            lua.PushObject(config);
            lua.LuaSetGlobal("g_CommonConfig");

            // With a type given, 7 finds its path. Without one, 9 (type 0) is found while 7 (type
            // 1) gives "", so the lookup matches on type too.
            object[] r = lua.DoString("g_CommonConfig:Load() return g_CommonConfig:GetSoundPath(7, 1), g_CommonConfig:GetSoundPath(9), g_CommonConfig:GetSoundPath(7)");
            Assert.Equal(new object[] { "sounds/click", "mp3/theme", "" }, r);
            // Load ran twice, once from C# and once from Lua, yet the list holds two entries:
            // reloading doesn't add duplicates.
            Assert.Equal(2, config.SoundList.Count);
        }

        [Fact]
        public void ResourceManagerLoadsBundlesScriptsConfigAndLayouts()
        {
            string rw = Paths();
            // The script is base64 inside Scripts.asset. Main only sets a global, which proves it
            // ran.
            string lua = Convert.ToBase64String(Encoding.UTF8.GetBytes("function Main() started = true end"));
            TestKit.Bundle(rw, "scripts.xab", ("scripts.asset", "{\"Scripts\":[{\"path\":\"Lua/Main.lua\",\"bytes\":\"" + lua + "\"}]}"));
            // The manifest lines chain the hero prefab to its material bundle, and the material to
            // its texture bundle.
            TestKit.Bundle(rw, "dependency.xab", ("assetbundlemanifest", "prefabs/hero.xab: materials/hero.xab\nmaterials/hero.xab: textures/hero.xab\n"));
            TestKit.Bundle(rw, "prefabs/hero.xab", ("assets/prefabs/hero/knight.prefab", ": Image\n"));
            TestKit.Bundle(rw, "materials/hero.xab", ("assets/materials/hero/steel.mat", ""));
            TestKit.Bundle(rw, "textures/hero.xab", ("assets/textures/hero/steel.png", ""));
            TestKit.Bundle(rw, "prefabs/ui.xab", ("assets/prefabs/ui/login.prefab", ": Image\nFrame/Ok: Image, Button\n"));
            // The atlas bundle holds the three sprites that the layout below assigns by name.
            TestKit.Bundle(rw, "uiatlas/login.xab", ("assets/uiatlas/login/bg.png", "bg"), ("assets/uiatlas/login/ok.png", "ok"), ("assets/uiatlas/login/down.png", "down"));
            // The layout gives the root node the bg sprite, and gives Frame/Ok the ok sprite with
            // down as its pressed sprite.
            TestKit.Bundle(rw, "uilayout.xab", ("assets/uilayout/uilayout.xml",
                "<UILayout><Layout name=\"login\"><Node nodePath=\"\" imgPath=\"login/bg.png\"/>" +
                "<Node nodePath=\"Frame/Ok\" imgPath=\"login/ok.png\" pressedSprite=\"login/down.png\"/></Layout></UILayout>"));
            TestKit.Bundle(rw, "data/config.xab", ("assets/data/config/commonconfig.xml", "<Config/>"), ("assets/data/config/notes.txt", "from bundle"));
            // serverlist.json exists only on disk, and notes.txt only inside the bundle, so
            // GetFileText's two sources can be told apart.
            Write(rw + "serverlist.json", "from disk");
            UnityAllSceneSingleton<MaterialManager>.Create();
            UnityAllSceneSingleton<UIManager>.Create();
            UnityAllSceneSingleton<CommonConfig>.Create();
            UnityAllSceneSingleton<TouchDispatcher>.Create();
            UnityAllSceneSingleton<SdkManager>.Create();
            LuaState state = UnityAllSceneSingleton<LuaManager>.Create().getLuaState();
            ResourceManager rm = ResourceManager.Instance;

            // The base data load opens the manifest and starts Lua's Main from Scripts.asset.
            Assert.True(Run(rm, rm.LoadSystemBaseDataAysn()));
            Assert.Equal(LoadingState.InitializingOK, rm.SystemLoadingState.state);
            Assert.Equal(true, state.DoString("return started")[0]);
            // The mixed-case path finds the lower-case asset in prefabs/hero.xab.
            GameObject knight = rm.LoadGameObject("Prefabs/Hero/Knight.prefab");
            Assert.Equal("knight", knight.name);
            Assert.Null(rm.LoadGameObject("Prefabs/Hero/Nope.prefab"));
            // Both the direct dependency and the one reached through it are marked as base
            // dependencies.
            Assert.True(rm.GetAssetBundleData("materials/hero.xab").IsBaseDependicy && rm.GetAssetBundleData("textures/hero.xab").IsBaseDependicy);

            // With the second argument true, the text is read from the file on disk.
            Assert.Equal("from disk", rm.GetFileText("serverlist.json", true));
            // Without it, the mixed-case path is found inside the config bundle.
            Assert.Equal("from bundle", rm.GetFileText("Data/Config/Notes.txt"));

            GameObject login = rm.LoadGameObject("Prefabs/UI/Login.prefab");
            // Applies the "login" layout to the instance, setting sprites on the nodes it names.
            rm.LoadUIImages("login", login.transform);
            Assert.Equal("bg", login.GetComponent<Image>().sprite.name);
            Transform ok = login.transform.Find("Frame/Ok");
            Assert.Equal("ok", ok.GetComponent<Image>().sprite.name);
            Assert.Equal("down", ok.GetComponent<Button>().spriteState.pressedSprite.name);

            UnityEngine.Object.DestroyImmediate(login);
            rm.RemoveAllUnusedAssetbundles();
            // With login destroyed, its bundle is unloaded. The hero bundle stays, since knight
            // still exists.
            Assert.Null(rm.GetAssetBundleData("prefabs/ui.xab"));
            Assert.NotNull(rm.GetAssetBundleData("prefabs/hero.xab"));

            rm.LoadConfig(Encoding.UTF8.GetBytes("<Config><DownloadAndroid BaseUrl=\"http://h/\" ServerVersionFileURL=\"http://v/\">" +
                "<platform Name=\"google\" AppID=\"g.app\" AdsInfo=\"admob\"/><platform Name=\"tap\" AppID=\"\" AdsInfo=\"\"/></DownloadAndroid>" +
                "<Gateway ip=\"10.0.0.2\" port=\"9000\"/><AdsConfigs><Android><Ads name=\"admob\" id=\"a\" bannelId=\"b\" insertId=\"i\" videoId=\"v\"/></Android>" +
                "<IOS><Ads name=\"unity\" id=\"u\"/></IOS></AdsConfigs></Config>"));
            GloablConfig config = rm.Config;
            // ServerVersionFileURL is the configured URL with "android/ab.version" appended.
            Assert.Equal(("http://h/", "http://v/android/ab.version"), (config.BaseHttpURL, config.ServerVersionFileURL));
            Assert.Equal(new[] { "google", "tap" }, config.AllAndroidPlatform.Select(p => p.Name));
            // The port attribute comes back as an int.
            Assert.Equal(("10.0.0.2", 9000), (config.GatewayIP, config.GatewayPort));
            Assert.Equal("v", rm.getCurrentConfigs(false, "admob").videoId);
            // false picks the Android ads entries and true the iOS ones, each looked up by name.
            Assert.Equal("u", rm.getCurrentConfigs(true, "unity").id);
        }

        [Fact]
        public void PooledObjectsComeBackResetAndUnpooledOnesAreDestroyed()
        {
            string rw = Paths();
            // The knight prefab has a Sword child, so a child's state can be changed and then
            // checked after pooling.
            TestKit.Bundle(rw, "prefabs/hero.xab", ("assets/prefabs/hero/knight.prefab", ": Image\nSword: Image\n"));
            MemoryDataManager pools = UnityAllSceneSingleton<MemoryDataManager>.Create();
            ResourceManager rm = ResourceManager.Instance;

            GameObject knight = rm.GetGameObject(null, "Prefabs/Hero/Knight.prefab");
            Transform sword = knight.transform.Find("Sword");
            sword.localPosition = new Vector3(1, 2, 3);
            sword.gameObject.SetActive(false);
            // Unloading a pooled object deactivates it instead of destroying it.
            ResourceManager.UnloadGameObject(knight);
            Assert.False(knight.activeInHierarchy);
            Assert.False(knight.activeSelf);
            // Asking again for the same path returns the very same instance.
            Assert.Same(knight, rm.GetGameObject(null, "Prefabs/Hero/Knight.prefab"));
            Assert.True(knight.activeInHierarchy && sword.gameObject.activeSelf);
            // The returned object comes back reset: the hidden child is active again and its local
            // position is back at zero.
            Assert.Equal(Vector3.zero, sword.localPosition);

            GameObject loose = new GameObject("loose");
            // An object that never came from the pool is destroyed on unload. Its destroy shows
            // after the next step.
            ResourceManager.UnloadGameObject(loose);
            ResourceManager.UnloadGameObject(knight);
            Host.Step();
            Assert.True(loose == null);
            Assert.True(knight != null);
            // Passing true also destroys idle pooled objects. The next request for knight then
            // builds a new instance.
            pools.RemoveAllUnUsedGameObjects(true);
            Host.Step();
            Assert.True(knight == null);
            Assert.NotSame(knight, rm.GetGameObject(null, "Prefabs/Hero/Knight.prefab"));
        }

        [Fact]
        public void DownloadServiceFetchesChangedBundlesAndRetriesAfterTheErrorDialog()
        {
            string rw = Paths();
            // The initialize prefab provides the named children that the download dialog fills in
            // and hides, such as Download/txtMsg, btnConsume and imgWait.
            TestKit.Bundle(rw, "initialize.xab", ("assets/initialize/uiinitialize.prefab", ": Canvas\nHealthTips: Text\nLoadingBar: Slider\n" +
                "LoadingBar/LoadingText: Text\nTips/TipInfo: Text\nimgWait: Image\nDownload/txtTitle: Text\nDownload/txtMsg: Text\n" +
                "Download/btnConsume: Button\nDownload/btnConsume/Text: Text\n"));
            string build = TestKit.TempDir();
            string hero = TestKit.Bundle(build, "prefabs/hero.xab", ("assets/prefabs/hero/knight.prefab", ": Image\n"));
            string login = TestKit.Bundle(build, "uiatlas/login.xab", ("assets/uiatlas/login/bg.png", "bg"));
            // The local version list starts at version 1 and records only hero with its current
            // data, so hero counts as up to date and login as missing.
            var local = new AbVersion(rw + ConstTable.VersionFile) { ResourceVersion = 1 };
            local.UpdateFileVersion("prefabs/hero.xab", VersionGenerator.Instance.GetFileVersionData(hero));
            local.Flush();
            using (var server = new FileServer())
            {
                server.Files["/android/ab.version"] = VersionList(build, 2);
                // The server lays out bundles as /android/<version>/<bundle>, packed.
                server.Files["/android/2/uiatlas/login.xab"] = Packed(login);
                // Initialize's dialogs, without its own boot sequence: the test replays Initialize's calls.
                Initialize init = new GameObject("Initialize").AddComponent<Initialize>();
                // Disabled so Initialize's own startup doesn't run; the test drives the download
                // steps itself.
                init.enabled = false;
                Transform ui = init.GetComponent<LoadingBase>().UILoading.transform;
                DownloadService ds = DownloadService.Instance;
                ds.InitializeScene = init;
                ResourceManager.Instance.LoadConfig(Encoding.UTF8.GetBytes("<Config><DownloadAndroid BaseUrl=\"" + server.Url + "\" ServerVersionFileURL=\"" + server.Url + "\"><platform Name=\"google\" AppID=\"\" AdsInfo=\"\"/></DownloadAndroid></Config>"));

                Assert.True(Run(ds, ds.CheckABVersion()));
                Assert.Equal(DownloadService.UpdateType.Server, ds.updateType);
                // Only login is queued. Hero's local entry matches the build, so it is skipped.
                Assert.Equal(new[] { "uiatlas/login.xab" }, ds.downloadList.Keys);
                Assert.True(Run(ds, ds.DownloadAB()));
                Assert.Equal(File.ReadAllBytes(login), File.ReadAllBytes(rw + "uiatlas/login.xab"));
                AbVersion saved = new AbVersion(rw + ConstTable.VersionFile);
                // After the download the saved list is at version 2, and login's downloaded flag
                // is 1.
                Assert.Equal((2u, 1), (saved.ResourceVersion, saved.fileMD5DataList["uiatlas/login.xab"].downloaded));
                // The lookup ignores case: UIAtlas matches uiatlas.
                Assert.True(ds.IsFileDownloadedFromServer("UIAtlas/login.xab"));
                // Hero was never requested from the server.
                Assert.DoesNotContain(server.Asked, a => a.Contains("hero"));

                // Version 3 adds a bundle the server can't give yet: the network error dialog waits for the player.
                string shop = TestKit.Bundle(build, "uiatlas/shop.xab", ("assets/uiatlas/shop/icon.png", "icon"));
                server.Files["/android/ab.version"] = VersionList(build, 3);
                Assert.True(Run(ds, ds.CheckABVersion()));
                // Start is used rather than Run so the test can act on the dialog while the
                // download is waiting.
                Func<bool> done = Start(ds, ds.DownloadAB());
                Text msg = ui.Find("Download/txtMsg").GetComponent<Text>();
                Assert.True(TestKit.Wait(() => msg.text == "网络异常，请重试！"));
                Assert.False(init.ComfirmDownloadOk);
                Assert.False(done());
                // The file is made available before the retry, so the retried request can succeed.
                server.Files["/android/3/uiatlas/shop.xab"] = Packed(shop);
                // Pressing the dialog's button starts the retry, and the wait image is shown while
                // it runs.
                ui.Find("Download/btnConsume").GetComponent<Button>().onClick.Invoke();
                Host.Step();
                Assert.True(ui.Find("imgWait").gameObject.activeSelf);
                Assert.True(TestKit.Wait(done, 0.5f));
                Assert.False(ui.Find("imgWait").gameObject.activeSelf);
                // The retry finished, the saved version moved to 3, and shop's bytes match the
                // unpacked original.
                Assert.Equal(3u, new AbVersion(rw + ConstTable.VersionFile).ResourceVersion);
                Assert.Equal(File.ReadAllBytes(shop), File.ReadAllBytes(rw + "uiatlas/shop.xab"));

                // A server that sends no Content-Length (chunked) still gives the bundle.
                string bag = TestKit.Bundle(build, "uiatlas/bag.xab", ("assets/uiatlas/bag/icon.png", "bag"));
                server.Files["/android/ab.version"] = VersionList(build, 4);
                server.Files["/android/4/uiatlas/bag.xab"] = Packed(bag);
                Assert.True(Run(ds, ds.CheckABVersion()));
                // Chunked is switched on only after the version check, so only the bundle itself
                // arrives without a Content-Length.
                server.Chunked = true;
                Assert.True(Run(ds, ds.DownloadAB()));
                Assert.Equal(File.ReadAllBytes(bag), File.ReadAllBytes(rw + "uiatlas/bag.xab"));
            }
        }

        [Fact]
        public void DownManagerFetchesResumesAndCallsBackAndHttpUtilsAnswers()
        {
            string rw = Paths();
            using (var server = new FileServer())
            {
                server.Files["/files/a.txt"] = Encoding.UTF8.GetBytes("hello world");
                server.Files["/files/b.txt"] = Encoding.UTF8.GetBytes("0123456789");
                DownManager down = UnityAllSceneSingleton<DownManager>.Create();
                LuaState lua = UnityAllSceneSingleton<LuaManager>.Create().getLuaState();
                // The callback adds 1 when its self is t and 100 otherwise. A total of exactly 1
                // therefore means one call with the right self.
                object[] target = lua.DoString("done = 0 local t = {} return t, function(self) done = done + (self == t and 1 or 100) end");
                // The file is saved under the writable folder as files/a.txt, following the folder
                // and name given.
                down.initLuaDown(server.Url.TrimEnd('/'), "/files", "a.txt", (LuaTable)target[0], (LuaFunction)target[1]);
                Assert.True(TestKit.Wait(() => (double)lua.DoString("return done")[0] == 1));
                Assert.Equal("hello world", File.ReadAllText(rw + "files/a.txt"));

                // A file already there completes at once, for this caller's C# delegate alone: the earlier Lua function stays quiet.
                int completed = 0;
                down.InitDown(server.Url.TrimEnd('/'), "", "files/a.txt", null, () => completed++);
                Assert.Equal((1, 1.0), (completed, (double)lua.DoString("return done")[0]));

                // A completion that starts the next download, as a queue of downloads does.
                server.Files["/files/c.txt"] = Encoding.UTF8.GetBytes("next");
                File.WriteAllText(rw + "files/b.txt.tmp", "01234");
                // A .tmp holding the first five bytes should make the download resume with
                // "bytes=5-". The server then sends only "56789".
                down.InitDown(server.Url.TrimEnd('/'), "/files", "b.txt", null, () => down.InitDown(server.Url.TrimEnd('/'), "/files", "c.txt", null, () => completed++));
                // The nested start for c.txt runs inside b.txt's completion. completed reaches 2:
                // one from the a.txt call above and one from c.txt.
                Assert.True(TestKit.Wait(() => completed == 2));
                Assert.Equal("0123456789next", File.ReadAllText(rw + "files/b.txt") + File.ReadAllText(rw + "files/c.txt"));
                Assert.Contains("/files/b.txt bytes=5-", server.Asked);
                Assert.Null(Host.LastException);
                // And the reverse: a Lua download after the C# ones calls the Lua function alone.
                down.initLuaDown(server.Url.TrimEnd('/'), "/files", "a.txt", (LuaTable)target[0], (LuaFunction)target[1]);
                // The Lua function runs again (done = 2), while the C# count stays at 2.
                Assert.Equal((2, 2.0), (completed, (double)lua.DoString("return done")[0]));
                // A download started over a running one cancels it: the latest alone calls back, once, with its file there.
                server.Files["/files/d.txt"] = Encoding.UTF8.GetBytes("d");
                server.Files["/files/e.txt"] = Encoding.UTF8.GetBytes("e");
                var seen = new List<bool>();
                down.InitDown(server.Url.TrimEnd('/'), "/files", "d.txt", null, () => seen.Add(false));
                down.InitDown(server.Url.TrimEnd('/'), "/files", "e.txt", null, () => seen.Add(File.Exists(rw + "files/e.txt")));
                // Both the callback list and the pending request list must settle, so the
                // cancelled d.txt can't call back late.
                Assert.True(TestKit.Wait(() => seen.Count > 0 && DownlaodFile._Instance.listRequest.Count == 0));
                // Only e.txt's callback ran, once, and its file already existed when it ran.
                Assert.Equal(new[] { true }, seen);

                string got = null, posted = null;
                down.StartCoroutine(HttpUtils.SendUrlBackText(server.Url + "echo", s => got = s, new Dictionary<string, string> { { "a", "1" }, { "b", "2" } }));
                down.StartCoroutine(HttpUtils.SendUrlBackText(server.Url + "echo", s => posted = s, new Dictionary<string, string> { { "a", "1" }, { "b", "x y" } }, false));
                Assert.True(TestKit.Wait(() => got != null && posted != null));
                // The dictionary goes in the query for a GET and in the body for a POST. There the
                // space in "x y" is encoded as %20.
                Assert.Equal(("GET ?a=1&b=2", "POST a=1&b=x%20y"), (got, posted));
                byte[] echoed = null;
                down.StartCoroutine(HttpUtils.SendUrlBytes(server.Url + "echo", Encoding.UTF8.GetBytes("raw"), b => echoed = b));
                Assert.True(TestKit.Wait(() => echoed != null));
                // Raw bytes are POSTed as the body, and the server's echoed reply is returned as
                // bytes.
                Assert.Equal("POST raw", Encoding.UTF8.GetString(echoed));
            }
        }

        [Fact]
        public void SystemSettingsKeepDefaultsNotifyLuaAndReloadWhatWasFlushed()
        {
            string rw = Paths();
            // The defaults file carries typed values: Volume as a float and Account as a string.
            Write(rw + ConstTable.LocalSystemSettingsName,
                "<Settings><Volume type=\"System.Single\">0.8</Volume><Account type=\"System.String\">Guest</Account></Settings>");
            LuaState lua = UnityAllSceneSingleton<LuaManager>.Create().getLuaState();
            lua.DoString("changes, loads = {}, 0 function OnSettingChange(k, v) changes[#changes + 1] = k .. '=' .. tostring(v) end function OnSettingLoad() loads = loads + 1 end");
            SystemSettings settings = Singleton<SystemSettings>.Create();
            // The local config is deleted, so Load starts from the defaults alone.
            File.Delete(rw + ConstTable.LocalConfigName);

            settings.Load();
            Assert.Equal(0.8f, settings.Get<float>("Volume"));
            settings.Set("Volume", 0.5f);
            settings.Set("Extra", 3);
            settings.Flush();
            settings.Load();
            // The flushed 0.5 wins over the default 0.8 on reload, while Account still comes from
            // the defaults.
            Assert.Equal(0.5f, settings.Get<float>("Volume"));
            Assert.Equal("Guest", settings.Get<string>("Account"));
            // Extra was flushed too, but the defaults file has no such key.
            Assert.Equal(-1, settings.Get("Extra", -1));
            // Both Sets reached Lua in call order as key=value strings, and OnSettingLoad ran once
            // across the two Loads.
            Assert.Equal(new object[] { "Volume=0.5,Extra=3", 1.0 }, lua.DoString("return table.concat(changes, ','), loads"));
        }
    }
}
