/*
 * Bootstraps the game's persistent managers and exposes them to Lua, then provides app-wide
 * services: downloading and parsing the server list, whitelist checks, estimating server time,
 * first-run detection and teardown. OnInit creates the manager singletons before LuaManager, so
 * BindLuaInfo can publish their instances as Lua globals. DownloadServerList awaits
 * CopyFileFromWWWToWritable, which reports through the shared ErrorDownload and WriteError flags,
 * and then fills ServerList, which GetServerNoticeTips and CheckWhiteList read. OnTerminate shuts
 * down the managers and destroys scene objects, and ReInit uses it before reloading the first
 * scene.
 */
using UnityEngine;
using System.Collections;
using GalvaTra;
using System;
using System.IO;
using System.Collections.Generic;
using LuaInterface;
using DG.Tweening;
using LitJson;



public class GameManager:UnityAllSceneSingleton <GameManager>
{
    /// <summary>
    /// Pairs the last server timestamp with the local clock reading taken when it arrived, so
    /// SystemTime can extrapolate the current server time.
    /// </summary>
    public class SystemTimeInfo
    {
        public uint recv_system_time;
        public System.DateTime recv_client_time;
    }

	private bool _isAppFirstRun;
    /// <summary>
    /// ServerData, ServerInfo and WhilteList are filled by LitJson from the downloaded server list,
    /// so their public field names must match the JSON keys.
    /// </summary>
    public class ServerData
    {
        public int ServerId;
        public string ServerName = string.Empty;
        public string ServerChineseName = string.Empty;
        public string ServerEnglishName = string.Empty;
        public string HttpConnectIP = string.Empty;
    }

    public class ServerInfo
    {
        public List<ServerData> servers;
        public string noticetips = string.Empty;
        public string chineseNoticetips = string.Empty;
        public string englishNoticetips = string.Empty;
        /// <summary>
        /// A null whitelist, or null or empty lists inside it, makes CheckWhiteList skip that kind
        /// of match.
        /// </summary>
        public WhilteList whitelist;

    }
    public class WhilteList
    {
        public List<string> Ips;
        public List<string> AccountNames;
    }

    /// <summary>
    /// Holds default values until SaveSysTimeInfo runs, so SystemTime is meaningful only after the
    /// first server timestamp has been saved.
    /// </summary>
    SystemTimeInfo _sysTimeInfo = new SystemTimeInfo();

    private ServerInfo _ServerList;
    public ServerInfo ServerList
    {
        get { return _ServerList; }
        set { _ServerList = value; }
    }

    /// <summary>
    /// Set by CopyFileFromWWWToWritable: ErrorDownload on empty data or a failed write, WriteError
    /// only on a failed write. Both are reset at the start of each copy, so read them right after
    /// awaiting that copy.
    /// </summary>
    public bool ErrorDownload = false;
    public bool WriteError = false;

    public override void OnInit()
    {
        #region group management
        // Managers created here must exist before BindLuaInfo runs, since it pushes their Instance
        // objects into Lua.
        UnityAllSceneSingleton<DownManager>.Create();
        UnityAllSceneSingleton<SdkManager>.Create();
        UnityAllSceneSingleton<SchedulerManager>.Create();
        UnityAllSceneSingleton<NetWorkManager>.Create();
        UnityAllSceneSingleton<DebugInfo>.Create();
        Singleton<SystemSettings>.Create();
		UnityAllSceneSingleton<MemoryDataManager>.Create();
        UnityAllSceneSingleton<ResourceManager>.Create();
        UnityAllSceneSingleton<NoticeManager>.Create();
        UnityAllSceneSingleton<UIManager>.Create();
		UnityAllSceneSingleton<DoTweenManager>.Create();
		UnityAllSceneSingleton<SoundManager>.Create();
        UnityAllSceneSingleton<CommonConfig>.Create();
        UnityAllSceneSingleton<DownloadService>.Create();
        UnityAllSceneSingleton<VideoManager>.Create();
        CreateTouchSystem();
        #endregion

        UnityAllSceneSingleton<MaterialManager>.Create();
   
        // LuaManager is created after the other managers so that BindLuaInfo, called next, can
        // take its state and hand those managers to Lua.
        UnityAllSceneSingleton<LuaManager>.Create();
        BindLuaInfo();
        // Tweens created after this default to advancing on the fixed physics step rather than the
        // per-frame update.
        DOTween.defaultUpdateType = UpdateType.Fixed;
    }

    private void BindLuaInfo()
    {
        LuaState lua = UnityAllSceneSingleton<LuaManager>.Instance.getLuaState();

        // Each pair pushes an object onto the Lua stack and then pops it into the named global, so
        // the push must come first. Lua scripts reach these managers through these g_ names.
        lua.PushObject(UnityAllSceneSingleton<GameManager>.Instance);
        lua.LuaSetGlobal("g_GameManager");

        lua.PushObject(UnityAllSceneSingleton<ResourceManager>.Instance);
        lua.LuaSetGlobal("g_ResourcesManager");

        lua.PushObject(Singleton<SystemSettings>.Instance);
        lua.LuaSetGlobal("g_SystemSettings");

        lua.PushObject(UnityAllSceneSingleton<SoundManager>.Instance);
        lua.LuaSetGlobal("g_SoundManager");

        lua.PushObject(UnityAllSceneSingleton<ScenesManager>.Instance);
        lua.LuaSetGlobal("g_SceneManager");

        lua.PushObject(UnityAllSceneSingleton<NetWorkManager>.Instance);
        lua.LuaSetGlobal("g_NetWorkManager");

        lua.PushObject(UnityAllSceneSingleton<NoticeManager>.Instance);
        lua.LuaSetGlobal("g_NoticeManager");

        lua.PushObject(UnityAllSceneSingleton<VideoManager>.Instance);
        lua.LuaSetGlobal("g_VideoManager");

        lua.PushObject(UnityAllSceneSingleton<SchedulerManager>.Instance);
        lua.LuaSetGlobal("g_SchedulerManager");

        lua.PushObject(UnityAllSceneSingleton<DoTweenManager>.Instance);
        lua.LuaSetGlobal("g_DoTweenManager");

        lua.PushObject(UnityAllSceneSingleton<DownManager>.Instance);
        lua.LuaSetGlobal("g_DownManager");

        lua.PushObject(UnityAllSceneSingleton<SdkManager>.Instance);
        lua.LuaSetGlobal("g_SdkManager");

    }

 
 
    /// <summary>
    /// 戳游戏公告  带QQ号
    /// </summary>
    public string GetServerNoticeTips()
    {
        // Returns only the Chinese notice text, or an empty string while no server list has been
        // parsed.
        string temp = string.Empty;
        if (ServerList != null)
        {
            temp = ServerList.chineseNoticetips;
        }
        return temp;
    }

    /// <summary>
    /// 获取用户IP地址
    /// </summary>
    /// <returns>用户IP地址字符串</returns>
    private string GetExtenalIpAddressNew(string url = "")
    {
        // Makes a synchronous web request, so the calling thread waits until the lookup finishes
        // or fails.
        string temp = string.Empty;
        if(url.Equals(string.Empty))
        {
            // An empty url means the primary lookup address from ConstTable.
            url = ConstTable.IpLookupURL();
        }
        
        string all;
        try
        {
            System.Net.WebRequest wr = System.Net.WebRequest.Create(url);
            using (System.Net.WebResponse response = wr.GetResponse())
            using (System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream(), System.Text.Encoding.Default))
            {
                // The whole response body is kept untrimmed, so CheckWhiteList compares it exactly
                // with each whitelist entry.
                all = sr.ReadToEnd(); //读取网站的数据
            }
        }
        catch
        {
            //网络异常，取不到地址
            return temp;
        }
             // A non-empty body is taken as the address. If any other url returns an empty body,
             // the method retries once with the fixed fallback url. An empty body from the
             // fallback itself ends the recursion with an empty string. Network exceptions return
             // empty at once, without trying the fallback.
             if (!all.Equals(string.Empty))
             {
                 temp = all;
             }
             else if (!url.Equals("http://www.3322.org/dyndns/getip"))
             {
                 //接收到的数据为空   使用下面的url进行数据的获取  
                 temp = GetExtenalIpAddressNew("http://www.3322.org/dyndns/getip");
             }
        return temp;  
    }
    /// <summary>
    /// 密匙登陆前检查用户是否在白名单中，公测阶段执行
    /// </summary>
    public bool CheckWhiteList(string accountName)
    {
        // Stays false when no server list or no whitelist has been parsed.
        bool result = false;
        if (_ServerList != null && _ServerList.whitelist != null)
        {
            // The IP lookup runs only when there are whitelisted IPs, because it costs a blocking
            // network request.
            if (_ServerList.whitelist.Ips != null && _ServerList.whitelist.Ips.Count > 0)
            {
                string ip = GetExtenalIpAddressNew();
                for(int i=0;i<_ServerList.whitelist.Ips.Count;++i)
                {
                    string item = _ServerList.whitelist.Ips[i];
                    if (ip == item)
                    {
                        result = true;
                        break;
                    }
                }
            }
            // Account names are checked only when the IP did not match, and a null or empty
            // accountName never matches.
            if (!result && !string.IsNullOrEmpty(accountName) && _ServerList.whitelist.AccountNames != null)
            {
                for (int i = 0; i < _ServerList.whitelist.AccountNames.Count; ++i)
                {
                    string item = _ServerList.whitelist.AccountNames[i];
                    if (accountName == item)
                    {
                        result = true;
                        break;
                    }
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Coroutine that waits for the copy into writable storage, stops if the copy failed, and
    /// otherwise parses the saved file.
    /// </summary>
    public IEnumerator DownloadServerList()
    {
        yield return StartCoroutine(CopyFileFromWWWToWritable(ConstTable.PortalURL() + ConstTable.ServerListURL, ConstTable.ServerListURL));
        // When the download or write fails, ServerList keeps its previous value.
        if (ErrorDownload)
            yield break;
        // Reads back the file just written under the same relative path.
        string ServerListText = UnityAllSceneSingleton<ResourceManager>.Instance.GetFileText(ConstTable.ServerListURL, true);
        if (ServerListText != string.Empty && ServerListText != null)
        {
            try
            {
                // A parse exception is logged with the raw text and leaves ServerList unchanged.
                ServerList = LitJson.JsonMapper.ToObject<ServerInfo>(ServerListText);
            }
            catch
            {
                UnityAllSceneSingleton<DebugInfo>.Instance.Log("Parse ServerListText error " + ServerListText, DebugInfo.LogLevel.Error);
            }

        }
        else
        {
            UnityAllSceneSingleton<DebugInfo>.Instance.Log("can not Parse ServerListText null string" , DebugInfo.LogLevel.Error);
        }
        yield return null;
    }
    // 保存服务器的系统时间
    public void SaveSysTimeInfo(uint sys_time)
    {
        // Both values are captured together, so SystemTime measures elapsed time from this moment.
        _sysTimeInfo.recv_system_time = sys_time;
        _sysTimeInfo.recv_client_time = DateTime.Now;
    }

    public uint SystemTime
    {
        get
        {
            // Adds the client seconds elapsed since the last SaveSysTimeInfo, rounded to the
            // nearest second by adding 0.5 before flooring. For example, a saved 1000 read 2.6 s
            // later gives floor(3.1) = 3, so the result is 1003.
            int time_gap = Mathf.FloorToInt((float)(DateTime.Now - _sysTimeInfo.recv_client_time).TotalSeconds + 0.5f);
            return _sysTimeInfo.recv_system_time + (uint)time_gap;
        }
    }
    internal void DebugLog(string _stack)
    {
        // Passes the text to the Lua function showErrorLog.
        LuaBridge.Invoke("showErrorLog", _stack);
    }
    protected override void OnAppQuit() 
    {
        // Stores SdkManager.currentTime as a string under the ResotreTime key and flushes the
        // settings before tearing down.
        Singleton<SystemSettings>.Instance.Set("ResotreTime", SdkManager.currentTime + string.Empty);
        Singleton<SystemSettings>.Instance.Flush();
        Terminate();
    }

    void OnApplicationFocus(bool hasFocus)
    {
        // Losing focus saves the same ResotreTime value as OnAppQuit. Lua is notified of both
        // gaining and losing focus.
        if (!hasFocus)
        {
            Singleton<SystemSettings>.Instance.Set("ResotreTime", SdkManager.currentTime + string.Empty);
            Singleton<SystemSettings>.Instance.Flush();
        }
       
        LuaBridge.Invoke("OnApplicationFocus", hasFocus);
    }

	/// <summary>
	/// 检查是否第一次进，需要释放 writable中文件
	/// </summary>
	public void CheckAppFirstRun()
	{
		string filename = UnityAllSceneSingleton<ResourceManager>.Instance.WriteablePath + ConstTable.VersionFile;
		// A missing version file in the writable path marks the first run. The result is cached
		// for IsAppFirstRun, which returns false until this method has been called.
		_isAppFirstRun = !File.Exists (filename);//文件不存在 则是App 第一次进入
	}

	public bool IsAppFirstRun()
	{
		return _isAppFirstRun;
	}

	void CreateTouchSystem()
	{
        GameObject parent = new GameObject("EasyTouch");
        parent.AddComponent<EasyTouch>();
        // DontDestroyOnLoad is applied only in play mode, keeping the touch object alive across
        // scene loads.
        if (Application.isPlaying)
        {
            DontDestroyOnLoad(parent);
        }
        UnityAllSceneSingleton<TouchDispatcher>.Create();
	}
	/// <summary>
	/// Coroutine that downloads srcPath and writes its bytes to destPath under the writable path.
	/// </summary>
	public IEnumerator CopyFileFromWWWToWritable(string srcPath, string destPath)
    {
        WriteError = false;
        ErrorDownload = false;
        WWW www = new WWW(srcPath);
        yield return www;

        byte[] srcData = www.bytes;
        // Null or empty data counts as a download error and leaves any existing file untouched.
        if (srcData != null && srcData.Length > 0)
        {
            string filepath = UnityAllSceneSingleton<ResourceManager>.Instance.WriteablePath + destPath;
            if (File.Exists(filepath) == true)
            {
                File.Delete(filepath);
            }
            // The text before the last slash is the folder part. For a/b/list.txt that is a/b,
            // which is created if it is missing.
            int pos = destPath.LastIndexOf("/");
            if (pos != -1)
            {
                string folderPath = UnityAllSceneSingleton<ResourceManager>.Instance.WriteablePath + destPath.Substring(0, pos);;
                if (!Directory.Exists(folderPath))
                {
                    HelperTool.CreateFolder(UnityAllSceneSingleton<ResourceManager>.Instance.WriteablePath, destPath);
                }
            }
            try
            {
                // FileMode.Create creates or overwrites the file. Any write exception sets both
                // error flags.
                using (FileStream fs = new FileStream(filepath, FileMode.Create))
                {
                    fs.Write(srcData, 0, srcData.Length);
                }
            }
            catch
            {
                ErrorDownload = true;
                WriteError = true;
            }
        }
        else
        {
            ErrorDownload = true;
        }
        srcData = null;
        // The WWW object is disposed after either branch.
        www.Dispose();
    }
    public void ReInit()
    {
        // Tears everything down, then reloads build scene 0 so that startup runs again.
        Terminate();
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
        Util.Log("--------------finish reInt2-----------------");
    }
    private void Restart()
    {
		Application.LoadLevel("Initialize");
    }
    public override void OnTerminate()
    {
        
        // Each manager is terminated only when its Instance is non-null.
        if (UnityAllSceneSingleton<ResourceManager>.Instance  != null)
        {
            UnityAllSceneSingleton<ResourceManager>.Instance.Terminate();
        }
        if (UnityAllSceneSingleton<ScenesManager>.Instance != null)
        {
            UnityAllSceneSingleton<ScenesManager>.Instance.Terminate();
        }
        if (UnityAllSceneSingleton<MemoryDataManager>.Instance != null)
        {
            UnityAllSceneSingleton<MemoryDataManager>.Instance.Terminate();
        }
        if (UnityAllSceneSingleton<UIManager>.Instance != null)
        {
            UnityAllSceneSingleton<UIManager>.Instance.Terminate();
        }
        if (UnityAllSceneSingleton<SoundManager>.Instance != null)
        {
            UnityAllSceneSingleton<SoundManager>.Instance.Terminate();
        }
        if (UnityAllSceneSingleton<DataManager>.Instance != null)
        {
            UnityAllSceneSingleton<DataManager>.Instance.Terminate();
        }
        if (UnityAllSceneSingleton<VideoManager>.Instance != null)
        {
            UnityAllSceneSingleton<VideoManager>.Instance.Terminate();
        }
        if (UnityAllSceneSingleton<NoticeManager>.Instance != null)
        {
            UnityAllSceneSingleton<NoticeManager>.Instance.Terminate();
        }
        if (UnityAllSceneSingleton<DownloadService>.Instance != null)
        {
            UnityAllSceneSingleton<DownloadService>.Instance.Terminate();
        }
        if (UnityAllSceneSingleton<DebugInfo>.Instance != null)
        {
            UnityAllSceneSingleton<DebugInfo>.Instance.Terminate();
        }
        if (Singleton<SystemSettings>.Instance != null)
        {
            Singleton<SystemSettings>.Instance.Terminate();
        }

        if (UnityAllSceneSingleton<MaterialManager>.Instance != null)
        {
            UnityAllSceneSingleton<MaterialManager>.Instance.Terminate();
        }
     

        if (UnityAllSceneSingleton<SchedulerManager>.Instance != null)
        {
            UnityAllSceneSingleton<SchedulerManager>.Instance.Terminate();
        }

        if (UnityAllSceneSingleton<DownManager>.Instance != null)
        {
            UnityAllSceneSingleton<DownManager>.Instance.Terminate();
        }
      
        if (UnityAllSceneSingleton<NetWorkManager>.Instance != null)
        {
            UnityAllSceneSingleton<NetWorkManager>.Instance.Terminate();
        }

        if (UnityAllSceneSingleton<DoTweenManager>.Instance != null)
        {
            UnityAllSceneSingleton<DoTweenManager>.Instance.Terminate();
        }

		// Kills every tween and, because true is passed, also destroys DOTween's own object and
		// resets its settings.
		DOTween.Clear (true);

        // Destroys the GameObject of every active Transform in the loaded scenes, including
        // objects kept across loads such as this manager's. Destroying a parent also destroys its
        // children, so later array entries may already be destroyed, and the Unity null check
        // skips those.
        UnityEngine.Object[] all = GameObject.FindObjectsOfType(typeof(Transform));
        for (int i = 0; i < all.Length; ++i)
        {
            if (all[i] && ((Transform)all[i]).gameObject)
                DestroyImmediate(((Transform)all[i]).gameObject, true);
        }

        // Cached scene data is cleared and unused assets are released after the objects that
        // referenced them are gone.
        SceneBase.ClearCacheScene();

            Resources.UnloadUnusedAssets();
        Debug.Log("--------------finish reInt-----------------");
             
    }
}
