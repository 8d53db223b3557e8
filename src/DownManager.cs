/*
 * Downloads a file into persistentDataPath unless it already exists, then signals completion once
 * through either C# delegates or a Lua callback. Each registration entry point clears the other's
 * callbacks, stops all active work, and passes the folder and file name to checkDown. checkDown
 * builds the local paths and either fires completion at once or starts the StartDownload
 * coroutine. That coroutine asks DownlaodFile for a handler and hooks Complete to it. Completion
 * therefore arrives immediately for cached files and through the handler's callback otherwise.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using GalvaTra;
using LuaInterface;

public class DownManager : UnityAllSceneSingleton<DownManager>
{
    public  delegate void OnDown(string _s,float _f);//声明下载
    public delegate void OnDownComplete();  //下载完成
    public string downInfo; //下载文件位置
    public static float f_down; //进度
    public OnDown onDown;
    public OnDownComplete onDownComplete;
    /// <summary>
    /// Lua completion target; it is passed as the argument to function, and completion only checks
    /// target, so function must be set whenever target is.
    /// </summary>
    LuaTable target;
    LuaFunction function;

    /// <summary>
    /// File and network streams that StopAll and DownComplete close.
    /// </summary>
    FileStream fs;
    Stream ns;

    #region 初始化
    public override void OnInit()
    {
       
    }
    #endregion init

    #region 注册下载
    /// <summary>
    /// Lua entry point: clears the C# delegates so that only the Lua function is called on
    /// completion.
    /// </summary>
    public void initLuaDown(string _url, string _folder, string _fileName, LuaTable table,LuaFunction fun)
    {
        onDown = null;
        onDownComplete = null;
        target = table;
        function = fun;
        checkDown(_url,_folder,_fileName);
    }
    //注册下载，包括前台下载
    public void InitDown(string _url, string _folder, string _fileName, OnDown _onDown = null, OnDownComplete _onDownComplete = null, bool isBackgroud = false)
    {
        // C# entry point: clears the Lua pair so that only the delegates fire.
        target = null;
        function = null;
        onDown = _onDown;
        onDownComplete = _onDownComplete;

        checkDown(_url,_folder,_fileName);
    }
    #endregion 注册下载
    #region 检测下载
    private void checkDown(string _url, string _folder, string _fileName, bool isBackgroud = true)
    {

        // Aborts any earlier download so that callbacks from an older request can't reach the
        // newly registered listeners.
        StopAll();

        // An empty folder means the name carries its own directory, e.g. "a/b.png" becomes folder
        // "/a" and file "b.png".
        if (_folder.Length < 1)
        {
            _folder = "/" + Path.GetDirectoryName(_fileName);
            _fileName = Path.GetFileName(_fileName);
        }

        string local_dir = string.Empty;//本地文件地址
        string local_file = string.Empty;//本地文件地址
        local_dir = Application.persistentDataPath + _folder;
        // The remote URL repeats the same relative layout, e.g. _url + "/a" + "/b.png", so server
        // and local paths mirror each other.
        local_file = Application.persistentDataPath + _folder + "/" + _fileName;
        
        if (!System.IO.File.Exists(local_file))
        {         
            StartCoroutine(StartDownload(_url + _folder + "/" + _fileName, local_dir, local_file));
        }
        else
        {
            // The file is already cached, so completion fires synchronously and no request is
            // made.
            if (onDownComplete != null) onDownComplete();
            if (target != null)
                function.Call<LuaTable>(target);
        }

    }
    #endregion checkDown

    #region 停止下载
    public void StopAll()
    {
        if (fs != null)
            fs.Close();
        if (ns != null)
            ns.Close();
        // Keys are copied into a list first, so stopping a request can alter listRequest without
        // breaking this loop.
        foreach (string path in new List<string>(DownlaodFile._Instance.listRequest.Keys))
            DownlaodFile._Instance.StopDownload(path);
        StopAllCoroutines();
    }
    #endregion Stop
    #region 启动下载
    public IEnumerator StartDownload(string uri, string _folder, string saveFile)
    {
        string timestamp = System.DateTime.Now.ToString("yyyyMMddHHmmss");
        // Appends the current time to the second as a query value, so repeated requests use
        // distinct URLs.
        uri = uri+"?v="+ timestamp;
        // Folder strings of length one or less fall back to the save file's own directory.
        if (_folder.Length > 1)  //创建目录
        {
            DirectoryInfo info = new DirectoryInfo(_folder);
            if (!info.Exists)
            {
                info.Create();
            }
        }
        else
        {
            _folder = System.IO.Path.GetDirectoryName(saveFile);
            if (!Directory.Exists(_folder))
            {
                Directory.CreateDirectory(_folder);
            }
        }

        // Checked again because the file may have appeared since checkDown ran.
        if (System.IO.File.Exists(saveFile))
        {
            if (onDownComplete != null) onDownComplete();
            if (target != null)
                function.Call<LuaTable>(target);
            yield break;
        }

        _DownloadHandler downloadHander = DownlaodFile._Instance.StartDownload(uri, saveFile);
        // With no handler the coroutine ends without calling any completion callback.
        if (downloadHander == null)
        {
            yield break;
        }
        downloadHander.RegisteProgressBack(Progress);
        downloadHander.RegisteReceiveTotalLengthBack(Total);
        downloadHander.RegisteCompleteBack(Complete);
    }

    #endregion start下载
    #region DL回调

    private void Complete(string path)
    {
        if (onDownComplete != null) onDownComplete();
        if (target != null)
            function.Call<LuaTable>(target);
    }
    private void Total(int length)
    {

    }
    private void Progress(float progress)
    {

    }
    /// <summary>
    /// Expects ns and fs to be open and the data to have been written to saveFile + ".tmp"; the
    /// rename to the final name happens only after both streams are closed.
    /// </summary>
    public void DownComplete(string saveFile)
    {
        ns.Close();
        fs.Close();
        ns.Dispose();
        fs.Dispose();
        System.IO.File.Move(saveFile + ".tmp", saveFile);
        if (onDownComplete != null) onDownComplete();
        if (target != null)
            function.Call<LuaTable>(target);
    }
    #endregion
    /// <summary>
    /// Builds a streamingAssets path, e.g. ("/ui", "a.png") gives streamingAssetsPath +
    /// "/ui/a.png".
    /// </summary>
    private string getPath(string _fileFolder, string _fileName)
    {
        return Application.streamingAssetsPath + _fileFolder + "/" + _fileName;
    }
}
