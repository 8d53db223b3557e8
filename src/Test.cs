using System.IO;
using RenderHeads.Media.AVProVideo;
using UnityEngine;
using GalvaTra;

public class Test : MonoBehaviour
{
    public MediaPlayer avMediaPlayer;

    // Start is called before the first frame update
    void Start()
    {
        var lVideoPath = "videos/100101/100101.bytes";
        // Drops the file name and appends the pack extension: "videos/100101/100101.bytes" becomes
        // "videos/100101" plus ConstTable.PackExtension.
        string videoPackPath = lVideoPath.Substring(0, lVideoPath.LastIndexOf('/')) + ConstTable.PackExtension;
        var lLoadFilePath = Application.persistentDataPath + "/" + videoPackPath;
        var fileStream = new FileStream(lLoadFilePath, FileMode.Open,
            FileAccess.ReadWrite);
        var bytes = new byte[fileStream.Length];
        fileStream.Read(bytes, 0, (int) fileStream.Length);
        fileStream.Close();
        // LoadFromMemory returns null when the bytes are not a valid bundle.
        var assetBundle = AssetBundle.LoadFromMemory(bytes);
        if (assetBundle == null)
        {
            Debug.Log("AssetBundle 为空");
            return;
        }

        // The asset name inside the bundle is the prefix followed by the full video path, file
        // name included.
        var asset = assetBundle.LoadAsset<TextAsset>(ConstTable.AssetBundleNamePrefix + lVideoPath);
        if (asset.bytes.Length <= 0)
        {
            Debug.Log("TextAsset 为空");
            assetBundle.Unload(true);
            return;
        }

        // 播放
        if (avMediaPlayer == null)
        {
            Debug.Log("avMediaPlayer 为空");
            assetBundle.Unload(true);
            return;
        }

        avMediaPlayer.OpenVideoFromBuffer(asset.bytes, true);
        // Unload(true) also unloads assets already loaded from this bundle.
        assetBundle.Unload(true);
    }


    // Update is called once per frame
    void Update()
    {
    }
}
