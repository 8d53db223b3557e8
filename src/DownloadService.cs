/*
 * Runs the resource update at startup. It fetches a config and an LZMA-compressed server version
 * manifest, then compares that manifest with the one shipped in the app and the one saved in the
 * writable folder to build a list of files to fetch. WiseDownload runs each transfer on its own
 * thread, while the coroutines poll IsDone and DownloadByte every frame to report progress. On
 * failure a dialog is shown, and after confirmation and a timeout the same step is retried.
 * Bundles are decompressed into the writable folder and recorded in the local manifest, which is
 * saved at the end and when focus is lost.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;
using GalvaTra;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

/// <summary>
/// Downloads a URL on a background thread that starts in the constructor, so its fields change
/// while other code reads them. Callers poll IsDone, then check IsError and, in memory mode, bytes.
/// </summary>
class WiseDownload
{
    private enum SaveType
    {
        Mem,
        File
    }

    //url
    private String url;
    //保存路径
    private String savePath;
    //下载的字节数
    public long DownloadByte;

    /// <summary>
    /// 是否下载完成
    /// </summary>
    public volatile bool IsDone;
    /// <summary>
    /// Set when the transfer throws or when a known nonzero length does not match the received
    /// count. Read it only after IsDone is true.
    /// </summary>
    public bool IsError;

    /// <summary>
    /// Filled only in memory mode after a successful transfer. It stays null in file mode or on
    /// error.
    /// </summary>
    public byte[] bytes; 

    private SaveType _saveType = SaveType.File;

    //带路径的初始化
    /// <summary>
    /// 不支持断点续传 
    /// </summary>
    public WiseDownload(String url, String savePath)
    {
        // The thread starts inside the constructor, so the download is running as soon as the
        // object exists.
        this.url = url;
        this.savePath = savePath;
        _saveType = SaveType.File;
        Thread th = new Thread(Down);
        th.Start();
    }
    //不带路径的初始化
    public WiseDownload(String url)
    {
        this.url = url;
        _saveType = SaveType.Mem;
        Thread th = new Thread(Down);
        th.Start();
    }
    //下载
    public void Down()
    {
        //初始化下载的字节数
        DownloadByte = 0;
        //文件数据流
        long tempLenth = 0;
        Stream outStream = null;
        System.Net.WebResponse response = null;
        try
        {
            if (_saveType == SaveType.Mem)
            {
                outStream = new MemoryStream();
            }
            //判断文件是否存在如果存在打开文件数据流，设置文件指针偏移到文件尾
            else if (File.Exists(savePath))
            {
                // An existing file is reopened and its write position moved to its end. Its size
                // counts as already downloaded, so a 3000-byte partial file leads to a request
                // starting at byte 3000.
                outStream = File.OpenWrite(savePath);
                tempLenth = outStream.Length;
                outStream.Seek(tempLenth, SeekOrigin.Current);
                DownloadByte = tempLenth;
            }
            //如果文件不存在创建一个新的文件数据流
            else
            {
                outStream = new FileStream(savePath, FileMode.Create);
                tempLenth = 0;
            }
            //创建一个请求用于获取url指向的文件大小
            System.Net.HttpWebRequest fileLengthRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
            // This first request only reads the advertised length. ContentLength is -1 when the
            // server sends none, and then the whole body is fetched with no length check.
            long fileLength = fileLengthRequest.GetResponse().ContentLength;
            fileLengthRequest.GetResponse().Close();
            System.Net.HttpWebRequest newrequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
            //判断临时下载变量与文件大小
            //服务器未给出文件大小(-1)时直接下载
            if (DownloadByte < fileLength || fileLength == -1)
            {
                //下载的字节数大于0
                if (tempLenth > 0)
                {
                    newrequest.AddRange((int)tempLenth);
                }
                response = newrequest.GetResponse();
                System.IO.Stream inStream = response.GetResponseStream();
                byte[] bytearray = new byte[8192];
                int readCount = 0;
                // Copies the body in 8192-byte chunks and adds each chunk to DownloadByte, so the
                // polling coroutine sees progress during the loop.
                readCount = inStream.Read(bytearray, 0, 8192);
                while (readCount > 0)
                {
                    outStream.Write(bytearray, 0, readCount);
                    DownloadByte += readCount;
                    readCount = inStream.Read(bytearray, 0, 8192);
                    outStream.Flush();
                }
                outStream.Close();
                inStream.Close();
                Debug.Log(string.Format("DownloadByte:{0}", DownloadByte));
                Debug.Log(string.Format("length: {0}", fileLength));
                // A zero length is an error, as is any mismatch with a known length. With a length
                // of -1 the count is not checked. For example, a length of 5000 with 4990 bytes
                // received sets IsError.
                if (fileLength == 0 || fileLength != -1 && fileLength != DownloadByte)
                {
                    IsError = true;
                }
                else if (fileLength != -1 && DownloadByte > fileLength)
                {
                    if (File.Exists(savePath))
                    {
                        File.Delete(savePath);
                    }
                    Down();
                }
                else if(_saveType == SaveType.Mem)
                {
                    // MemoryStream.ToArray still works after the stream is closed, which is why
                    // the copy can come after the Close above.
                    bytes = (outStream as MemoryStream).ToArray();
                }
            }
            else if (DownloadByte > fileLength)
            {
                // A local file larger than the server length is deleted, and Down is called again
                // on the same thread to download from scratch.
                outStream.Close();
                if (File.Exists(savePath))
                {
                    File.Delete(savePath);
                }
                Down();
            }
            else
            {
                //临时下载变量与文件大小相等认为下载完成了
                outStream.Close();
            }
        }
        catch
        {
            // Any exception, from the network or from file access, marks the transfer failed and
            // done and closes whatever was opened.
            IsError = true;
            IsDone = true;
            if (outStream != null)
                outStream.Close();
            if (response != null)
                response.Close();
        }
        // IsDone is written after the result fields, so a poller that sees it true finds them
        // already set.
        IsDone = true;
        Debug.Log(string.Format("IsDone:{0}", IsDone));
        Debug.Log(string.Format("IsError:{0}", IsError));
    }
}

/// <summary>
/// Singleton that owns the three manifests and the download list shared by the check and download
/// coroutines. CheckABVersion must run before DownloadAB, because DownloadAB reads downloadList and
/// serverAbVersion.
/// </summary>
public class DownloadService : UnityAllSceneSingleton<DownloadService>
{
    public enum UpdateType
    {
        None = 0,
        Local,      //app内部清单
        Server,     //服务器下载清单
        App        //app外部apk
    }

    /// <summary>
    /// Set by CheckABVersion. It is Server when the server manifest is newer than the app's, Local
    /// when the app's manifest is the newer source, and None when the local copy is current.
    /// </summary>
    public UpdateType updateType = UpdateType.None;

    public uint updateSize = 0;
    
    public AbVersion localAbVersion = new AbVersion();

    public AbVersion appAbVersion = new AbVersion();

    public AbVersion serverAbVersion = new AbVersion();

    /// <summary>
    /// ReCalcMD5 is called for each of these names every time a saved local manifest is loaded.
    /// </summary>
    private string[] reCalcMD5List = new string[] { "data.xab", "scripts.xab" };

    public Dictionary<String, AbFileVersionData> appAbFileList
    {
        get
        {
            if (appAbVersion != null)
            {
                return appAbVersion.fileMD5DataList;
            }
            return null;
        }
    }
    /// <summary>
    /// Also appended to the temporary APK file name, so partial downloads for different package
    /// sizes get different files.
    /// </summary>
    public uint ServerAPKSize
    {
        get
        {
            if (serverAbVersion != null)
            {
                return serverAbVersion.APPSize;
            }
            return 0;
        }
    }

    public uint ServerCodeVersion
    {
        get
        {
            if (serverAbVersion != null)
            {
                return serverAbVersion.CodeVersion;
            }
            return 0;
        }
    }

    public Dictionary<String, AbFileVersionData> downloadList = new Dictionary<string, AbFileVersionData>();

    public Initialize InitializeScene = null;

    protected override void Start()
    {
        base.Start();

    }


    /// <summary>
    /// Saves the local manifest when focus is lost. This only happens during initialization and
    /// once a resource version is known, so bundles already recorded are kept on disk.
    /// </summary>
    void OnApplicationFocus(bool Focus)
    {
        if (Focus == false && localAbVersion != null && InitializeScene != null &&
            localAbVersion.ResourceVersion != 0)
        {
            localAbVersion.Flush(ResourceManager.Instance.WriteablePath +
                                 ConstTable.VersionFile);
        }
    }

    public uint GetCurrentVersion()
    {
        if (localAbVersion == null)
        {
            return ConstTable.CurrentVersion;
        }
        return localAbVersion.ResourceVersion;
    }

    /// <summary>
    /// The lookup uses the lowercased name, so the manifest keys must be lowercase. A file counts
    /// as downloaded only when its flag equals 1.
    /// </summary>
    public bool IsFileDownloadedFromServer(string file)
    {
        if (localAbVersion == null)
        {
            return false;
        }
        string fName = file.ToLower();
        if (localAbVersion.fileMD5DataList.ContainsKey(fName) == false)
        {
            return false;
        }
        return localAbVersion.fileMD5DataList[fName].downloaded == 1;   
    }

    public IEnumerator LoadLocalABVersion()
    {
        string versionFile = ResourceManager.Instance.WriteablePath + ConstTable.VersionFile;
        Util.Log("LoadLocalVersion path.." + versionFile);
        if (System.IO.File.Exists(versionFile))
        {
            // With no saved file, localAbVersion keeps its default empty manifest, and the
            // comparison runs against that.
            localAbVersion = new AbVersion(versionFile);
            for (int i = 0; i < reCalcMD5List.Length; i++)
            {
                localAbVersion.ReCalcMD5(reCalcMD5List[i]);
            }
        }
        yield return null;
    }

    public IEnumerator LoadAPPABVersion()
    {
        string versionFile = Initialize.StreamingAssetsPath + ConstTable.VersionFile;
        WWW w = new WWW(versionFile);
        yield return w;
        if (w.isDone)
        {
            Util.Log("LoadAPPABVersion path.." + versionFile + " loadLength " + w.bytes.Length);
            appAbVersion = new AbVersion(w.bytes);
        }
        yield return null;
    }

    /// <summary>
    /// Loops until the server manifest arrives. On an error it shows a dialog, waits for
    /// confirmation and the configured timeout, then retries. On success it decompresses the data
    /// into serverAbVersion.
    /// </summary>
    private IEnumerator LoadServerABVersion()
    {
        while (true) //检测连接网络
        {
            string serverVersionFile = ResourceManager.Instance.Config.ServerVersionFileURL;
            Util.Log("Begin to Download serverVersionFile " + serverVersionFile);
            WWW versionLink = new WWW(serverVersionFile);
            yield return versionLink;
            if (versionLink.isDone)
            {
                if (!String.IsNullOrEmpty(versionLink.error))
                {
                    InitializeScene.ShowDownloadInfo(4);
                    // Polls once per frame until the dialog is confirmed. The flag lives on the
                    // Initialize scene, so InitializeScene must be set before this coroutine runs.
                    while (!InitializeScene.ComfirmDownloadOk)
                    {
                        yield return null;
                    }
                    versionLink.Dispose();
                    InitializeScene.WaitNetConnect(true);
                    yield return new WaitForSeconds(ConstTable.InitializeDownloadTimeOut);
                    continue;
                }
                else
                {
                    InitializeScene.WaitNetConnect(false);
                }
                byte[] versionData = versionLink.bytes;
                byte[] resultABVersionData = LZMAUtility.DecompressToStream(versionData, versionData.Length, 0);
                serverAbVersion = new AbVersion(resultABVersionData);
                Util.Log("Download serverabversion OK");
            }
            yield break;
        }
    }

    public IEnumerator CheckABVersion()
    {
        updateType = UpdateType.None;
        downloadList.Clear();
        updateSize = 0;
        yield return StartCoroutine(LoadServerABVersion());
        Util.Log("LoadServerABVersion..");
        if (serverAbVersion != null)
        {
            Util.Log("ServerABVersion.." + serverAbVersion.ResourceVersion + " CodeVersion.." + serverAbVersion.CodeVersion);

            yield return StartCoroutine(LoadAPPABVersion());
            Util.Log("LoadAPPABVersion.." + appAbVersion.ResourceVersion + " CodeVersion.." + appAbVersion.CodeVersion);

            yield return StartCoroutine(LoadLocalABVersion());
            Util.Log("LoadLocalABVersion.." + localAbVersion.ResourceVersion + " CodeVersion.." + localAbVersion.CodeVersion);

            // An update happens only when the app or server manifest is newer than the local one.
            // The newer of server and app then picks the source, and GetVersionDiff fills
            // downloadList and updateSize by comparing it with the local manifest.
            if (appAbVersion > localAbVersion || serverAbVersion > localAbVersion)
            {
                Util.Log("serverAbVersion count:" + serverAbVersion.fileMD5DataList.Count);
                Util.Log("localAbVersion count:" + localAbVersion.fileMD5DataList.Count);
                Util.Log("appAbVersion count:" + appAbVersion.fileMD5DataList.Count);
                if (serverAbVersion > appAbVersion)
                {
                    //服务器的比较新
                    Util.Log("服务器的比较新");
                    updateType = UpdateType.Server;
                    downloadList = VersionGenerator.Instance.GetVersionDiff(serverAbVersion, localAbVersion, ref updateSize);
                }
                else
                {
                    //app包里面的比较新
                    Util.Log("app包里面的比较新");
                    updateType = UpdateType.Local;
                    downloadList = VersionGenerator.Instance.GetVersionDiff(appAbVersion, localAbVersion, ref updateSize);
                }
            }
            else
            {
                Util.Log("UpdateType.None");
            }
        }
        // This also runs when no update is needed, so the version shown is the local resource
        // version.
        ConstTable.showVersion = localAbVersion.ResourceVersion;
        yield return null;
    }

    /// <summary>
    /// 下载config配置文件
    /// </summary>
    /// <returns></returns>
    public IEnumerator DownloadConfig()
    {
        while (true)
        {
            // A random query value gives each attempt a different URL, so a cached copy of the
            // config is not served.
            string configPath = ConstTable.PortalURL() + ConstTable.ConfigFile + "?ver=" + Random.Range(0, int.MaxValue);
            Util.Log("Begin to Download Config" + configPath);
            WWW portal = new WWW(configPath);
            yield return portal;
            if (portal.isDone)
            {
                if (!String.IsNullOrEmpty(portal.error))
                {
                    InitializeScene.ShowDownloadInfo(4);
                    while (!InitializeScene.ComfirmDownloadOk)
                    {
                        yield return null;
                    }
                    portal.Dispose();
                    InitializeScene.WaitNetConnect(true);
                    yield return new WaitForSeconds(ConstTable.InitializeDownloadTimeOut);
                    continue;
                }
                else
                {
                    InitializeScene.WaitNetConnect(false);
                }
                ResourceManager.Instance.LoadConfig(portal.bytes);
            }
            break;
        }
        yield return null;
    }

    public string APKSavePath()
    {
        // The temporary name is the APK name followed by the expected server size. A partial file
        // with this name is resumed by WiseDownload on the next attempt.
        return ResourceManager.Instance.WriteablePath + ConstTable.AndroidAPKName + ServerAPKSize;
    }

    /// <summary>
    /// 下载apk包
    /// </summary>
    /// <returns></returns>
    public IEnumerator DownloadAPK()
    {
        while (true)
        {
            string APK = ResourceManager.Instance.Config.BaseHttpURL + ConstTable.VersionFilePath() +
                         ConstTable.AndroidAPKName;
            Util.Log("Begin to download APK " + APK);
            WiseDownload download = new WiseDownload(APK, APKSavePath());
            while (!download.IsDone)
            {
                ResourceManager.Instance.SetSystemLoadingState2(LoadingState.DownloadingFile, ConstTable.AndroidAPKName,
                    (uint)download.DownloadByte, 0);
                yield return null;
            }

            // The temporary file is renamed to the final APK name whether or not the transfer
            // failed. After a rename, a retry starts a new temporary file.
            string tmpAPKPath = DownloadService.Instance.APKSavePath();
            if (File.Exists(tmpAPKPath))
            {
                var apkSavePath = ResourceManager.Instance.WriteablePath + ConstTable.AndroidAPKName;
                if (File.Exists(apkSavePath))
                {
                    File.Delete(apkSavePath);
                }
                File.Move(tmpAPKPath, apkSavePath);
            }

            if (download.IsError)
            {
                InitializeScene.ShowDownloadInfo(4);
                while (!InitializeScene.ComfirmDownloadOk)
                {
                    yield return null;
                }
                InitializeScene.WaitNetConnect(true);
                yield return new WaitForSeconds(ConstTable.InitializeDownloadTimeOut);
                continue;
            }
            else
            {
                InitializeScene.WaitNetConnect(false);
            }
            break;
        }
        ResourceManager.Instance.SetSystemLoadingState2(LoadingState.DownloadingFile,
            ConstTable.AndroidAPKName, ServerAPKSize, 0);
    }

    /// <summary>
    /// Fetches each file in downloadList into memory from a folder named after the server resource
    /// version, then decompresses it into the writable folder and marks it downloaded in the local
    /// manifest. A failed transfer is retried for the same file after a dialog and a timeout. After
    /// all entries, the local version is set to the server's and saved.
    /// </summary>
    public IEnumerator DownloadAB()
    {
        foreach (KeyValuePair<string, AbFileVersionData> pair in downloadList)
        {
            while (true)
            {
                string dFile = ResourceManager.Instance.Config.BaseHttpURL + ConstTable.VersionFilePath() +
                               serverAbVersion.ResourceVersion + "/" +
                               pair.Key;
                long downSize = 0;
                WiseDownload download = new WiseDownload(dFile);
                yield return download;
                while (!download.IsDone)
                {
                    long curSize = download.DownloadByte;
                    Util.Log("curSize===" + curSize);
                    ResourceManager.Instance.SetSystemLoadingState(LoadingState.DownloadingFile, pair.Key,
                        (uint)(curSize - downSize), 0);
                    downSize = curSize;
                    yield return null;
                }
                if (download.IsDone)
                {
                    if (download.IsError)
                    {
                        Util.Log("[Download]:DownloadAB IsError! " + dFile);

                        InitializeScene.ShowDownloadInfo(4);
                        while (!InitializeScene.ComfirmDownloadOk)
                        {
                            yield return null;
                        }

                        ResourceManager.Instance.SetSystemLoadingState3(LoadingState.DownloadingFile, pair.Key,
                            (uint)downSize, 0);
                        InitializeScene.WaitNetConnect(true);
                        yield return new WaitForSeconds(ConstTable.InitializeDownloadTimeOut);
                        continue;
                    }
                    else
                    {
                        InitializeScene.WaitNetConnect(false);
                    }
                    byte[] data = download.bytes;
                    string newFilePath = ResourceManager.Instance.WriteablePath + pair.Key;
                    // The manifest key is joined to the writable path. If the result resolves
                    // outside that folder, the coroutine yields every frame from here on and the
                    // file is never written.
                    if (!IsInsideFolder(ResourceManager.Instance.WriteablePath, newFilePath))
                    {
                        Util.Log("[Download]:DownloadAB invalid file path! " + pair.Key);
                        bool bInvalidPath = true;
                        InitializeScene.ShowDownloadInfo(2);
                        while (bInvalidPath)
                        {
                            yield return null;
                        }
                    }
                    if (File.Exists(newFilePath))
                    {
                        File.Delete(newFilePath);
                    }
                    HelperTool.CreateFolder(ResourceManager.Instance.WriteablePath, pair.Key);
                    FileStream stream = new FileStream(newFilePath, FileMode.Create);
                    bool bError = false;
                    try
                    {
                        LZMAUtility.DecompressToFile(data, stream);
                        stream.Close();
                        AbFileVersionData tmpFileData = pair.Value;
                        // The file is marked downloaded only after decompression succeeds, so an
                        // interrupted update leaves it to be fetched again.
                        tmpFileData.downloaded = 1;
                        localAbVersion.UpdateFileVersion(pair.Key, tmpFileData);
                    }
                    catch
                    {
                        stream.Close();
                        bError = true;
                        InitializeScene.ShowDownloadInfo(2);
                    }
                    // After a decompression error the coroutine keeps yielding every frame, so no
                    // later file is processed.
                    while (bError)
                    {
                        yield return null;
                    }
                }
                break;
            }
            yield return null;
        }

        // The local version moves forward only after every listed file has been handled, and then
        // the manifest is written to disk.
        localAbVersion.ResourceVersion = serverAbVersion.ResourceVersion;
        localAbVersion.Flush(ResourceManager.Instance.WriteablePath + ConstTable.VersionFile);
    }

    /// <summary>
    /// Resolves both paths to absolute form and checks for an ordinal, case-sensitive prefix match
    /// that includes a trailing separator. For example, root /data/res/ accepts /data/res/a.ab but
    /// rejects /data/res2/a.ab and /data/res/../x. Any path exception returns false.
    /// </summary>
    private static bool IsInsideFolder(string baseFolder, string filePath)
    {
        try
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) &&
                !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(filePath);
            return full.StartsWith(root, StringComparison.Ordinal);
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// 数据处理完成之后，才能调用
    /// </summary>
    public void FlushLocalAbVersion()
    {
        // Nothing is written when there is no local manifest.
        if (localAbVersion != null)
        {
            localAbVersion.Flush(ResourceManager.Instance.WriteablePath + ConstTable.VersionFile);
        }
    }
}
