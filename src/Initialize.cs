using System.Collections;
using System.Collections.Generic;
using GalvaTra;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;

public class Initialize : SceneBase
{
        private Text healthTips;
        private LoadingBase _LoadingControl;

    public bool ComfirmDownloadOk = false;
	public Initialize()
	{
		ID = SceneID.Initialize;
	}

    public static string StreamingAssetsPath
    {
        get
        {
            return "jar:file://" + Application.dataPath + "!/assets/";
        }
    }

	// Use this for initialization
	void Awake()
	{
        Application.targetFrameRate = 30; // 主场景设置帧率为30 (手机发热，严重耗电，太卡）
        UnityAllSceneSingleton<ScenesManager>.Create();
		UnityAllSceneSingleton<SdkManager>.Create();
        UnityAllSceneSingleton<GameManager>.Create();
		_LoadingControl = gameObject.AddComponent<LoadingBase>();
		_LoadingControl.PrefabPath = "Initialize/UIInitialize.prefab";
		_LoadingControl.Init();
		healthTips = _LoadingControl.UILoading.transform.Find("HealthTips").GetComponent<Text>();
		healthTips.text = string.Empty;
	}

    // Use this for initialization
    void Start()
    {
        Messenger.RemoveListener("LoadingCallBack", LoadingCallBack);
        Messenger.AddListener("LoadingCallBack", LoadingCallBack);
        StartCoroutine(SystemInitialize());
    }

    IEnumerator SystemInitialize()
    {
        yield return null;
        Singleton<SystemSettings>.Instance.Load();
        _LoadingControl.RandomText();
        UnityAllSceneSingleton<GameManager>.Instance.CheckAppFirstRun();
        bool firstRun = UnityAllSceneSingleton<GameManager>.Instance.IsAppFirstRun();
        UnityAllSceneSingleton<ResourceManager>.Instance.UnloadAllAssetsInAssetBundle(ConstTable.DataFolder + ConstTable.PackExtension, true);
        UnityAllSceneSingleton<ResourceManager>.Instance.UnloadAllAssetsInAssetBundle(ConstTable.DataTableFolder + ConstTable.PackExtension, true);
        if (firstRun)
        {
            yield return StartCoroutine(UnityAllSceneSingleton<DownloadService>.Instance.LoadAPPABVersion());
            yield return StartCoroutine(UnzipResources(0, UnityAllSceneSingleton<DownloadService>.Instance.appAbFileList));
        }

        while (true)
        {
            yield return StartCoroutine(UnityAllSceneSingleton<GameManager>.Instance.DownloadServerList());
            if (UnityAllSceneSingleton<GameManager>.Instance.ErrorDownload)
            {
                ShowDownloadInfo(4);
                while (!ComfirmDownloadOk)
                {
                    yield return null;
                }
                WaitNetConnect(true);
                yield return new WaitForSeconds(ConstTable.InitializeDownloadTimeOut);
                continue;
            }
            else
            {
                break;
            }
        }

        UnityAllSceneSingleton<DownloadService>.Instance.InitializeScene = this;
        yield return StartCoroutine(UnityAllSceneSingleton<DownloadService>.Instance.DownloadConfig());
#if !UNITY_EDITOR
        UnityAllSceneSingleton<DebugInfo>.Instance.RegisterBugly();
#endif
        yield return StartCoroutine(UpdateVersion());
        Util.Log("Begin to Load System data");
        yield return StartCoroutine(UnityAllSceneSingleton<ResourceManager>.Instance.LoadSystemBaseDataAysn());
        while (!_LoadingControl.IsLoadingOver())
        {
            yield return null;
        }
        Messenger.RemoveListener("LoadingCallBack", LoadingCallBack);
        //第一次运行程序，需要将版本信息写入本地
        if (firstRun)
        {
            SaveAPPABVersion();
        }
        UnityAllSceneSingleton<ScenesManager>.Instance.SetNextScene(SceneID.Main);
        yield return null;
    }

    IEnumerator UpdateVersion()
    {
        if (ConstTable.IsCheckUpdate)
        {
            Util.Log("[Download]:CheckABVersion");
            yield return StartCoroutine(UnityAllSceneSingleton<DownloadService>.Instance.CheckABVersion());
            bool newAPKVersion = UnityAllSceneSingleton<DownloadService>.Instance.ServerCodeVersion > ConstTable.CodeVersion;

            if (newAPKVersion)
            {
                ShowDownloadInfo(3);
                while (!ComfirmDownloadOk)
                {
                    yield return null;
                }
                yield break;
            }
            else
            {
                Util.Log("[Download]:not newAPKVersion");
                //清理已下载的APK
                string tmpAPKPath = UnityAllSceneSingleton<DownloadService>.Instance.APKSavePath();
                if (File.Exists(tmpAPKPath))
                {
                    File.Delete(tmpAPKPath);
                }

                string apkPath = UnityAllSceneSingleton<ResourceManager>.Instance.WriteablePath + ConstTable.AndroidAPKName;
                if (File.Exists(apkPath))
                {
                    File.Delete(apkPath);
                }
            }

            uint maxSize = 0;
            if (UnityAllSceneSingleton<DownloadService>.Instance.updateType == DownloadService.UpdateType.Local)
            {
                if (newAPKVersion && !IsAPKDownloadOK())
                {
                    maxSize = UnityAllSceneSingleton<DownloadService>.Instance.ServerAPKSize;
                    UnityAllSceneSingleton<ResourceManager>.Instance.SetSystemLoadingState(LoadingState.DownloadingFile, string.Empty, 0, maxSize);
                    ShowDownloadInfo(1);
                    while (!ComfirmDownloadOk)
                    {
                        yield return null;
                    }
                    yield return StartCoroutine(UnityAllSceneSingleton<DownloadService>.Instance.DownloadAPK());
                }
                if (UnityAllSceneSingleton<DownloadService>.Instance.updateSize > 0)
                {
                    yield return StartCoroutine(UnzipResources(UnityAllSceneSingleton<DownloadService>.Instance.updateSize, UnityAllSceneSingleton<DownloadService>.Instance.downloadList));
                }
            }
            //server version
            else if (UnityAllSceneSingleton<DownloadService>.Instance.updateType == DownloadService.UpdateType.Server)
            {
                uint apkSize = 0;
                if (newAPKVersion && !IsAPKDownloadOK())
                {
                    apkSize = UnityAllSceneSingleton<DownloadService>.Instance.ServerAPKSize;
                }
                Util.Log("[Download]:Server");
                //统计当前总共要下载的文件大小
                maxSize = UnityAllSceneSingleton<DownloadService>.Instance.updateSize + apkSize;
                if (maxSize > 0)
                {
                    UnityAllSceneSingleton<ResourceManager>.Instance.SetSystemLoadingState(LoadingState.DownloadingFile, string.Empty, 0, maxSize);
                    ShowDownloadInfo(1);
                    while (!ComfirmDownloadOk)
                    {
                        yield return null;
                    }
                    if (newAPKVersion && !IsAPKDownloadOK())
                    {
                        yield return StartCoroutine(UnityAllSceneSingleton<DownloadService>.Instance.DownloadAPK());
                    }
                    if (UnityAllSceneSingleton<DownloadService>.Instance.updateSize > 0)
                    {

                        Util.Log("[Download]:download ab begin!");
                        yield return StartCoroutine(UnityAllSceneSingleton<DownloadService>.Instance.DownloadAB());
                        Util.Log("[Download]:download ab end!");
                    }
                    Util.Log("[Download]:Download ok!");
                }
                UnityAllSceneSingleton<ResourceManager>.Instance.SetSystemLoadingState2(LoadingState.DownloadingFile, string.Empty, maxSize, 0);
                Util.Log("[Download]:Download ok2!");
            }
            else
            {
                if (newAPKVersion && !IsAPKDownloadOK())
                {
                    maxSize = UnityAllSceneSingleton<DownloadService>.Instance.ServerAPKSize;
                    UnityAllSceneSingleton<ResourceManager>.Instance.SetSystemLoadingState(LoadingState.DownloadingFile, string.Empty, 0, maxSize);
                    ShowDownloadInfo(1);
                    while (!ComfirmDownloadOk)
                    {
                        yield return null;
                    }
                    yield return StartCoroutine(UnityAllSceneSingleton<DownloadService>.Instance.DownloadAPK());
                }
            }

            if (newAPKVersion)
            {
                //APK proocess
                Debug.Log("[Download]:install!");
                ShowDownloadInfo(0);
                yield break;
            }

        }
    }

    void LoadingCallBack()
    {
        string text = string.Empty;
        float percent = GetLoadingPercent(ref text);
        _LoadingControl.LoadingCallBack(text, percent);
        if (Mathf.Abs(percent-1) < 0.1f)
        {
            _LoadingControl.Over();
        }
    }

    public void WaitNetConnect(bool bShow)
    {
        Transform imgWait = _LoadingControl.UILoading.transform.Find("imgWait");
        if (imgWait != null)
        {
            imgWait.gameObject.SetActive(bShow);
        }
    }

    public void ShowDownloadInfo(int type)
    {
        Transform download = _LoadingControl.UILoading.transform.Find("Download");
        if (download == null) return;
        ComfirmDownloadOk = false;
        download.gameObject.SetActive(true);
        WaitNetConnect(false);
        Text title = _LoadingControl.UILoading.transform.Find("Download/txtTitle").GetComponent<Text>();
        Text msg = _LoadingControl.UILoading.transform.Find("Download/txtMsg").GetComponent<Text>();
        Text btnText = _LoadingControl.UILoading.transform.Find("Download/btnConsume/Text").GetComponent<Text>();
        title.text = TranslateString("版本更新");
        if (type == 0)
        {
            msg.text = TranslateString("新版本已下载，请确定安装");
        }
        else if (type == 1)
        {
            msg.text = string.Format(TranslateString("发现新版本，请立即更新\n资源大小（{0:N1}M）\n\n<color=#FF0000>请在WIFI环境下下载</color>"),
                (float)UnityAllSceneSingleton<ResourceManager>.Instance.SystemLoadingState.maxSize / 1024 / 1024);
        }
        else if (type == 2)
        {
            title.text = TranslateString("安装错误");
            msg.text = TranslateString("请确保您的设备有足够的存储空间");
        }
        else if (type == 3)
        {
            msg.text = TranslateString("发现新版本，点击按钮前往下载！");
        }
        else if (type == 4)
        {
            title.text = TranslateString("网络错误");
            msg.text = TranslateString("网络异常，请重试！");
        }

        btnText.text = TranslateString("确定");
        _LoadingControl.StopNotice(true);
        Text btnConfirm = _LoadingControl.UILoading.transform.Find("Download/btnConsume/Text").GetComponent<Text>();
        btnConfirm.text = TranslateString("确定");
        Button btn = _LoadingControl.UILoading.transform.Find("Download/btnConsume").GetComponent<Button>();
        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(() =>
        {
            download.gameObject.SetActive(false);
            if (type == 1)
            {
                //Start Download
                ComfirmDownloadOk = true;
                _LoadingControl.StopNotice(false);
            }
            else if (type == 0)
            {
                AndroidJavaClass activities = new AndroidJavaClass(ConstTable.PackName + ".AndroidAPI");
                activities.CallStatic("SetupAPK", UnityAllSceneSingleton<ResourceManager>.Instance.WriteablePath + ConstTable.AndroidAPKName);
            }
            else if (type == 2)
            {
                //Quit Game
                AndroidJavaClass activities = new AndroidJavaClass(ConstTable.PackName + ".AndroidAPI");
                activities.CallStatic("Quit");
            }
            else if (type == 3)
            {
                ComfirmDownloadOk = true;
                //try to update to new version of apk
                AndroidJavaClass activities = new AndroidJavaClass(ConstTable.PackName + ".AndroidAPI");
                if (UnityAllSceneSingleton<SdkManager>.Instance.getPlatform() == "google")
                {

                    List<AndroidPlatform> platforms = UnityAllSceneSingleton<ResourceManager>.Instance.Config.AllAndroidPlatform;
                    for (int i = 0; i < platforms.Count; i++)
                    {
                        AndroidPlatform platform = platforms[i];
						if (platform.Name == "google" && platform.AppID.Length > 0)
                        {
                            activities.CallStatic("toGooglePay", platform.AppID);
                            return;
                        }
                    }
                }
            }
            else if (type == 4)
            {
                //connect fail
                ComfirmDownloadOk = true;
               
            }
        });
    }

    float GetLoadingPercent(ref string text)
    {
        float result = 0; // 初始化
        text = string.Empty;
        if (UnityAllSceneSingleton<ResourceManager>.Instance.SystemLoadingState.state == LoadingState.UnzipResources)
        {
            text = TranslateString("游戏安装中，时间可能较长，请稍等（不消耗流量）");
            result = 0.2f / UnityAllSceneSingleton<ResourceManager>.Instance.SystemLoadingState.maxSize * UnityAllSceneSingleton<ResourceManager>.Instance.SystemLoadingState.currentSize;
        }
        if (UnityAllSceneSingleton<ResourceManager>.Instance.SystemLoadingState.state == LoadingState.DownloadingConfig)
        {
			text = TranslateString("资源下载中");
            result = 0.5f;
        }
        else if (UnityAllSceneSingleton<ResourceManager>.Instance.SystemLoadingState.state == LoadingState.DownloadingVersionData)
        {
			text = TranslateString("资源下载中");
            result = 0.3f;
        }
        else if (UnityAllSceneSingleton<ResourceManager>.Instance.SystemLoadingState.state == LoadingState.CompareVersion)
        {
            text = TranslateString("资源加载中（不消耗流量）");
            result = 0.32f;
        }
        else if (UnityAllSceneSingleton<ResourceManager>.Instance.SystemLoadingState.state == LoadingState.DownloadingFile)
        {
			text = TranslateString("下载会因网络导致进度缓慢或暂时停顿，请勿关闭游戏" +
			string.Format("({0:N1}M/{1:N1}M)", (float)UnityAllSceneSingleton<ResourceManager>.Instance.SystemLoadingState.currentSize / 1024 / 1024,
                (float)UnityAllSceneSingleton<ResourceManager>.Instance.SystemLoadingState.maxSize / 1024 / 1024));
            result = 0.32f + 0.4f / UnityAllSceneSingleton<ResourceManager>.Instance.SystemLoadingState.maxSize * UnityAllSceneSingleton<ResourceManager>.Instance.SystemLoadingState.currentSize;
        }

        if (UnityAllSceneSingleton<ResourceManager>.Instance.SystemLoadingState.state == LoadingState.InitializingResource)
        {
            text = TranslateString("资源加载中（不消耗流量）");
            result = 0.72f + 0.2f / UnityAllSceneSingleton<ResourceManager>.Instance.SystemLoadingState.maxSize * UnityAllSceneSingleton<ResourceManager>.Instance.SystemLoadingState.currentSize;
        }

        if (UnityAllSceneSingleton<ResourceManager>.Instance.SystemLoadingState.state == LoadingState.InitializingOK)
        {
            text = TranslateString("资源加载中（不消耗流量）");
            result = 1.0f;
        }
		
        healthTips.text = TranslateString("抵制不良游戏，拒绝盗版游戏。注意自我保护，谨防受骗上当。适度游戏益脑，沉迷游戏伤身。合理安排时间，享受健康生活。");
        return result;
    }

    void SaveAPPABVersion()
    {
        string appVersionFile = UnityAllSceneSingleton<ResourceManager>.Instance.BasePathURL + ConstTable.VersionFile;
        if (File.Exists(appVersionFile))
        {
            string localVersionFile = UnityAllSceneSingleton<ResourceManager>.Instance.WriteablePath + ConstTable.VersionFile;
            if (!File.Exists(localVersionFile))
            {
                File.Delete(localVersionFile);
                File.Copy(appVersionFile, localVersionFile);
            }
        }

    }

    bool IsAPKDownloadOK()
    {
        bool result = false;
        string path = UnityAllSceneSingleton<ResourceManager>.Instance.WriteablePath + ConstTable.AndroidAPKName;
        if (File.Exists(path))
        {
            FileInfo fileInfo = new FileInfo(path);
            if (fileInfo.Length == UnityAllSceneSingleton<DownloadService>.Instance.ServerAPKSize)
            {
                result = true;
            }
        }
        return result;
    }

    IEnumerator UnzipResources(uint totalSize, Dictionary<string, GalvaTra.AbFileVersionData> dtVertion)
    {
        //Cur files verion
        WWW www = new WWW(StreamingAssetsPath + ConstTable.VersionFile);
        yield return www;
        byte[] srcData = www.bytes;
        www.Dispose();
        if (srcData != null && srcData.Length > 0)
        {
            UnityAllSceneSingleton<ResourceManager>.Instance.SetSystemLoadingState(LoadingState.UnzipResources, string.Empty, 0, 1);
            foreach (KeyValuePair<string, AbFileVersionData> kv in dtVertion)
            {
                //disk data to newest file
                string assetbundleName = kv.Key;
                UnityAllSceneSingleton<ResourceManager>.Instance.SetSystemLoadingState(LoadingState.UnzipResources, assetbundleName, 1, (uint)dtVertion.Count);
                yield return StartCoroutine(UnityAllSceneSingleton<GameManager>.Instance.CopyFileFromWWWToWritable(StreamingAssetsPath + assetbundleName, assetbundleName));
                if (UnityAllSceneSingleton<GameManager>.Instance.WriteError)
                {
                    ShowDownloadInfo(2);
                    yield break;
                }
            }
            yield return StartCoroutine(CopyVideo());
            yield return StartCoroutine(UnityAllSceneSingleton<GameManager>.Instance.CopyFileFromWWWToWritable(StreamingAssetsPath + ConstTable.VersionFile, ConstTable.VersionFile));
        }
    }

    IEnumerator CopyVideo()
    {
        string[] videoFile = {"100101.bytes","100201.bytes","100301.bytes","100401.bytes"
            ,"100501.bytes","100601.bytes","100602.bytes","100603.bytes","100701.bytes"};
        for (int i = 0; i < videoFile.Length; i++)
        {
            string videoPath = ConstTable.VideoFileName + videoFile[i];
            yield return StartCoroutine(UnityAllSceneSingleton<GameManager>.Instance.CopyFileFromWWWToWritable(StreamingAssetsPath + videoPath, videoPath));
        }

    }

    string TranslateString(string desc)
    {
        return desc;
    }
}
