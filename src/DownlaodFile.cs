/*
 * Runs at most one web download per save path through a component that is created on first access
 * and kept across scene loads. StartDownload builds a GET request whose Range header starts at the
 * handler's DownedLength, sends it and records it in listRequest under the save path. A repeat
 * call for a path already in the table returns the existing handler and sets isDowning instead.
 * StopDownload aborts and disposes a request early, Update disposes and drops finished ones each
 * frame, and OnApplicationQuit disposes whatever remains.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.Networking;

public class DownlaodFile : MonoBehaviour
{
    static DownlaodFile instance;
    public static bool isDowning;

    /// <summary>
    /// Creates a GameObject named "Download" holding this component on first access, kept across scene loads.
    /// </summary>
    public static DownlaodFile _Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("Download").AddComponent<DownlaodFile>();
                DontDestroyOnLoad(instance.gameObject);

            }
            return instance;
        }
    }


    /// <summary>
    /// Keyed by save path, so each path has at most one live request; entries leave only through
    /// StopDownload, Update or OnApplicationQuit.
    /// </summary>
    public Dictionary<string, UnityWebRequest> listRequest = new Dictionary<string, UnityWebRequest>();

    public _DownloadHandler StartDownload(string url, string savePath)
    {
        if (listRequest.ContainsKey(savePath))
        {
            isDowning = true;
            return listRequest[savePath].downloadHandler as _DownloadHandler;
        }

        _DownloadHandler handle = new _DownloadHandler(savePath);
       
        isDowning = false;
        UnityWebRequest www = UnityWebRequest.Get(url);
        www.chunkedTransfer = true;
        www.disposeDownloadHandlerOnDispose = true;

        // For a DownedLength of 1024 the header reads "bytes=1024-", which asks the server for
        // everything from byte 1024 onward.
        www.SetRequestHeader("Range", "bytes=" + handle.DownedLength + "-");

        www.downloadHandler = handle;
        www.Send();

        listRequest.Add(savePath, www);
        return handle;
    }
   

    public void StopDownload(string savePath)
    {
        UnityWebRequest www = null;

        if (!listRequest.TryGetValue(savePath, out www))
        {
            return;
        }

        listRequest.Remove(savePath);

        (www.downloadHandler as _DownloadHandler).OnDispose();
     
        www.Abort();

        www.Dispose();

    }

    void Update()
    {
        // Finished keys are collected first and removed after the loop, because removing from a
        // Dictionary while enumerating its Keys throws.
        List<string> removeList = new List<string>();
        foreach(var savePath in listRequest.Keys)
        {
            UnityWebRequest www = listRequest[savePath];
            if (www.isDone)
            {
                www.Dispose();
                removeList.Add(savePath);
            }
        }
        for (int i = 0; i < removeList.Count; i++)
        {
            listRequest.Remove(removeList[i]);
        }
        removeList.Clear();
    }

 
    void OnApplicationQuit()
    {
        foreach(var savePath in listRequest.Keys)
        {
            (listRequest[savePath].downloadHandler as _DownloadHandler).OnDispose();
            listRequest[savePath].Dispose();
        }
        listRequest.Clear();
    }
}
