using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Security;
using System.Text;
using GalvaTra;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Counts its Awake calls: a prefab loaded from a bundle stays at 0, while each instantiated
    /// copy, child objects included, reaches 1.
    /// </summary>
    public class AwakeCounter : MonoBehaviour
    {
        public int awakes;
        void Awake() { awakes++; }
    }

    public class WwwReader : MonoBehaviour
    {
        public byte[] bytes;
        public string error;

        /// <summary>
        /// bytes stays null until the request ends, which is the state Read polls for, and both
        /// results are copied out so they can be checked after Dispose.
        /// </summary>
        public IEnumerator Read(string url)
        {
            WWW www = new WWW(url);
            yield return www;
            bytes = www.bytes;
            error = www.error;
            www.Dispose();
        }
    }

    public class AssetIoTests
    {
        /// <summary>
        /// Lets Host.Run step the host until bytes is set, and a false result from Host.Run fails
        /// the test.
        /// </summary>
        static WwwReader Read(string url)
        {
            WwwReader reader = new GameObject("reader").AddComponent<WwwReader>();
            reader.StartCoroutine(reader.Read(url));
            Assert.True(Host.Run(() => reader.bytes != null, 10));
            return reader;
        }

        [Fact]
        public void WwwReadsAFileAndReportsAMissingOne()
        {
            Host.Reset();
            string data = TestKit.TempDir();
            Host.SetPaths(data, TestKit.TempDir(), TestKit.TempDir());
            // The packaged-assets folder that ResourceManager.BasePathURL names, through Initialize.StreamingAssetsPath's URL form.
            Directory.CreateDirectory(data + "!assets");
            File.WriteAllText(data + "!assets/ab.version", "v1");

            WwwReader found = Read("jar:file://" + Application.dataPath + "!/assets/ab.version");
            Assert.Null(found.error);
            Assert.Equal("v1", Encoding.UTF8.GetString(found.bytes));

            // A read of a file that was never written still ends: error is set and bytes is empty
            // rather than null, so Read's poll finishes.
            WwwReader missing = Read("file://" + data + "/missing.version");
            Assert.NotNull(missing.error);
            Assert.Empty(missing.bytes);
        }

        [Fact]
        public void BundleAssetsLoadThroughAssetBundleData()
        {
            Host.Reset();
            UnityAllSceneSingleton<DebugInfo>.Create();
            // The script's text is stored base64-encoded inside the JSON, and GetScript returns
            // the decoded bytes.
            string lua = Convert.ToBase64String(Encoding.UTF8.GetBytes("print(1)"));
            // Each prefab line is a path, a colon and components: the root gets Canvas and
            // AwakeCounter, Frame gets AwakeCounter, and Frame/HealthTips gets Text.
            string path = TestKit.Bundle(TestKit.TempDir(), "ui.xab",
                ("assets/ui/notes.txt", "hello"),
                ("assets/ui/panel.prefab", ": Canvas, Tests.AwakeCounter\nFrame/HealthTips: Text\nFrame: AwakeCounter\n"),
                ("scripts.asset", "{\"Scripts\":[{\"path\":\"Lua/main.lua\",\"bytes\":\"" + lua + "\"}]}"));
            var data = new AssetBundleData(path);

            TextAsset notes = data.LoadAsset<TextAsset>("assets/ui/notes.txt");
            Assert.Equal("hello", notes.text);
            // A second load of the same name gives the same instance, and an unknown name gives
            // null.
            Assert.Same(notes, data.LoadAsset<TextAsset>("assets/ui/notes.txt"));
            Assert.Null(data.LoadAsset<TextAsset>("assets/ui/none.txt"));

            // Loading neither runs Awake nor adds the prefab to the scene roots; Instantiate does
            // both.
            GameObject prefab = data.LoadAsset<GameObject>("assets/ui/panel.prefab");
            Assert.Equal(0, prefab.GetComponent<AwakeCounter>().awakes);
            Assert.DoesNotContain(prefab, Host.Roots);
            GameObject panel = UnityEngine.Object.Instantiate(prefab);
            Assert.Contains(panel, Host.Roots);
            Assert.Equal(1, panel.GetComponent<AwakeCounter>().awakes);
            Transform tips = panel.transform.Find("Frame/HealthTips");
            Assert.NotNull(tips.GetComponent<UnityEngine.UI.Text>());
            Assert.NotNull(panel.GetComponent<Canvas>());
            Assert.Equal(1, tips.parent.GetComponent<AwakeCounter>().awakes);

            ScriptAsset scripts = data.LoadAsset<ScriptAsset>("scripts.asset");
            scripts.Sort();
            Assert.Equal("print(1)", Encoding.UTF8.GetString(scripts.GetScript("Lua/main.lua")));

            // Unload(true) destroys what the bundle gave, and the closed bundle gives nothing more.
            data.Unload(true);
            // The == on engine objects is true for a destroyed object, while Assert.Null would
            // check the reference itself; the copy made from the prefab survives the unload.
            Assert.True(notes == null);
            Assert.True(prefab == null);
            Assert.True(panel != null);
            Assert.Null(data.LoadAsset<TextAsset>("assets/ui/notes.txt"));
            // A bundle path that does not exist throws nothing on construction, and loads from it
            // give null.
            Assert.Null(new AssetBundleData(path + ".missing").LoadAsset<TextAsset>("assets/ui/notes.txt"));
        }

        [Fact]
        public void ConfigToolChecksMissingAndOutOfRangeAttributes()
        {
            Host.Reset();
            UnityAllSceneSingleton<DebugInfo>.Create();
            var node = new SecurityElement("server");
            node.AddAttribute("port", "9000");
            node.AddAttribute("level", "12");
            node.AddAttribute("name", "abc");

            // A number parses, while both a missing attribute and a non-numeric one give 0.
            Assert.Equal(9000, ConfigTool.GetAttribute<int>(node, "port"));
            Assert.Equal(0, ConfigTool.GetAttribute<int>(node, "missing"));
            Assert.Equal(0, ConfigTool.GetAttribute<int>(node, "name"));
            // Out of the exclusive range 0..10: false, with the value read.
            int value = 0;
            Assert.False(ConfigTool.GetAttributeRange(node, "level", ref value, 0, 10));
            Assert.Equal(12, value);
            // Missing: the caller's preset value is the one checked.
            value = 5;
            Assert.True(ConfigTool.GetAttributeRange(node, "missing", ref value, 0, 10));
            Assert.Equal(5, value);
            // A non-numeric text gives false and leaves the caller's value at 5.
            Assert.False(ConfigTool.GetAttributeGreater(node, "name", ref value, 0));
            Assert.Equal(5, value);
        }
    }
}
