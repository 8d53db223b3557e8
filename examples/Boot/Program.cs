// The start: does Unity's part and no more. It tells the engine stand-in what the two scenes hold,
// points the paths and the portal at what the command line gives, packs assets/ into the bundles
// the program reads, loads "Initialize" and steps frames until Lua's Main ran in the Main scene.
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using GalvaTra;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length < 4)
        {
            Console.Error.WriteLine("usage: Boot <data dir> <persistent dir> <streaming dir> <portal url> [max frames]");
            return 2;
        }
        bool reached = Start(args);
        Host.Quit();
        return reached ? 0 : 1;
    }

    // The start up to the Main scene; the program stays up for whoever goes on stepping frames.
    public static bool Start(string[] args)
    {
        int maxFrames = args.Length > 4 ? int.Parse(args[4]) : 3000;
        Environment.SetEnvironmentVariable("GAME_PORTAL_URL", args[3]);
        string data = Path.GetFullPath(args[0]);
        Pack("assets", data + "!assets");
        Host.SetPaths(data, Path.GetFullPath(args[1]), Path.GetFullPath(args[2]));
        Host.RegisterScene("Initialize", () => new GameObject("Initialize").AddComponent<Initialize>());
        Host.RegisterScene("MainScene", () =>
        {
            new GameObject("SceneRoot").AddComponent<SceneRoot>().CurrentSceneID = SceneID.Main;
            // The scene's camera as the inspector sets it up: the focus point (CameraControl), its
            // axis 30 up and 40 back looking at the focus (pitch atan(30/40) = 36.87 degrees, the
            // orbit angle y), and the main camera under the axis.
            GameObject rig = new GameObject("CameraControl");
            rig.SetActive(false);
            CameraControl control = rig.AddComponent<CameraControl>();
            control.y = 36.87f;
            control.cameraAxisT = new GameObject("CameraAxis").transform;
            control.cameraAxisT.SetParent(rig.transform, false);
            control.cameraAxisT.localPosition = new Vector3(0, 30, -40);
            control.cameraAxisT.rotation = Quaternion.LookRotation(new Vector3(0, -30, 40));
            control.cameraT = new GameObject("Main Camera", typeof(Camera), typeof(SelectObject)).transform;
            control.cameraT.tag = "MainCamera";
            control.cameraT.SetParent(control.cameraAxisT, false);
            rig.SetActive(true);
        });
        Host.LoadScene("Initialize");
        // Lua's Main runs once the base data are in, before the switch to the Main scene. The
        // player's part: a dialog that shows (an update to confirm, a network error) is confirmed.
        LoadingState shown = LoadingState.Normal;
        bool reached = Host.Run(() =>
        {
            // Frames come at the rate Initialize asks for (Application.targetFrameRate), as in Unity.
            Thread.Sleep(1000 / 30);
            ResourceManager resources = UnityAllSceneSingleton<ResourceManager>.Instance;
            if (resources != null && resources.SystemLoadingState.state != shown)
                Console.WriteLine("[loading] " + (shown = resources.SystemLoadingState.state));
            GameObject dialog = GameObject.Find("Download");
            Text msg = dialog == null ? null : dialog.transform.Find("txtMsg").GetComponent<Text>();
            if (msg != null && msg.text != "")
            {
                Console.WriteLine("[dialog] " + dialog.transform.Find("txtTitle").GetComponent<Text>().text + ": " + msg.text);
                msg.text = "";
                dialog.transform.Find("btnConsume").GetComponent<Button>().onClick.Invoke();
            }
            return UnityAllSceneSingleton<ScenesManager>.Instance != null
                && UnityAllSceneSingleton<ScenesManager>.Instance.CurrSceneID == SceneID.Main;
        }, maxFrames, 1f / 30);
        Console.WriteLine(reached ? "Main scene reached" : "Main scene not reached after " + maxFrames + " frames");
        return reached;
    }

    // Unity's build step: each folder under assets/ holding files becomes the bundle <folder>.xab,
    // its entries named by their asset paths ("assets/<folder>/<file>", lower case); files at the
    // top are copied as they are; the version file lists what was packed.
    static void Pack(string assets, string packaged)
    {
        Directory.CreateDirectory(packaged);
        foreach (string f in Directory.GetFiles(assets))
            File.Copy(f, Path.Combine(packaged, Path.GetFileName(f)), true);
        foreach (string dir in Directory.GetDirectories(assets, "*", SearchOption.AllDirectories))
        {
            string[] files = Directory.GetFiles(dir);
            if (files.Length == 0)
                continue;
            string bundle = Path.Combine(packaged, Path.GetRelativePath(assets, dir).ToLower() + ConstTable.PackExtension);
            Directory.CreateDirectory(Path.GetDirectoryName(bundle));
            File.Delete(bundle);
            using (ZipArchive zip = ZipFile.Open(bundle, ZipArchiveMode.Create))
            {
                foreach (string f in files)
                    zip.CreateEntryFromFile(f, (ConstTable.AssetBundleNamePrefix + Path.GetRelativePath(assets, f)).Replace('\\', '/').ToLower());
            }
        }
        AbVersion version = new AbVersion { ResourceVersion = 1, CodeVersion = ConstTable.CodeVersion };
        foreach (var kv in VersionGenerator.Instance.GetFileMD5InFolder(packaged))
            version.UpdateFileVersion(kv.Key, kv.Value);
        version.Flush(Path.Combine(packaged, ConstTable.VersionFile));
    }
}
