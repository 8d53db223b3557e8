/*
 * Coroutine helpers that send HTTP requests with UnityWebRequest and hand results to a callback.
 * SendUrlBackText gets text from a GET with a query string or from a form POST, and SendUrlBytes
 * posts raw bytes and returns the response body. They are iterator methods, so nothing is sent
 * until they are driven, for example by StartCoroutine. On a transport error the callback gets
 * null. A response without error but with a status other than 200 never invokes the callback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class HttpUtils
{
    #region 

    public static LuaInterface.LuaFunction luaFunction;

    public delegate void funcallback(string data);
    public funcallback callback;

    public delegate void funByteCallback(byte[] bytes);
    public funByteCallback bytesCallback;

	/// <summary>
	/// 发送Http Get请求获得文本数据
	/// </summary>
	/// <returns>The URL back text.</returns>
	/// <param name="url">URL.</param>
	/// <param name="callback">Callback.</param>
	/// <param name="data">Data.</param>
	/// <param name="isGet">是否为Get请求，否则为Post</param>
	public static IEnumerator SendUrlBackText(string url,funcallback callback = null, Dictionary<string,string> data = null,bool isGet = true)
    {
		UnityWebRequest request;
        if (isGet)
        {
			string dataForm = string.Empty;
			if (data!=null)
			{
				// Pairs are joined as given, so {a:1,b:2} gives "?a=1&b=2", and an empty
				// dictionary leaves just "?".
				dataForm = "?";
				int totalCount = data.Count;
				int currCount=0;
				foreach (var item in data)
				{
					// Only the last pair is written without a trailing '&'.
					if (currCount<totalCount-1)
						dataForm += item.Key+"="+item.Value+"&";
					else
						dataForm += item.Key+"="+item.Value;
					currCount++;
				}
			}
			request = UnityWebRequest.Get(url+dataForm);
		}
        else
        {
			WWWForm wwwForm = new WWWForm();
			if (data != null)
			{
				foreach (var item in data)
				{
					// POST sends the same pairs as form fields in the body instead of the URL.
					wwwForm.AddField(item.Key,item.Value);
				}
			}
			request = UnityWebRequest.Post(url, wwwForm);
		}
        // Suspends the coroutine until the request finishes.
        yield return request.Send();

        if (request.isError)
        {
            Debug.Log(request.error);
            if (callback != null)
                callback(null);
        }
        else
        {
			if (request.responseCode==200)
			{
				string message = request.downloadHandler.text;
				Debug.Log(message);
				if (callback!=null)
					callback(message);		
			}
        }       
        // Disposed only after the callback has run, since the callback reads the handler's text or
        // data first.
        request.Dispose();
    }

    /// <summary>
    /// 发送Http请求获得二进制数据
    /// </summary>
    /// <param name="url"></param>
    /// <param name="bytes"></param>
    /// <param name="callback"></param>
    /// <returns></returns>
    public static IEnumerator SendUrlBytes(string url,byte[] bytes, funByteCallback callback = null)
    {
        UnityWebRequest request = new UnityWebRequest(url, "POST");
        UploadHandler uploader = new UploadHandlerRaw(bytes);
        // Marks the body as raw binary rather than form data.
        uploader.contentType = "application/octet-stream";
        request.uploadHandler = uploader;
        request.downloadHandler = new DownloadHandlerBuffer();

        yield return request.Send();

        if (request.isError)
        {
            Debug.Log(request.error);
            if (callback != null)
                callback(null);
        }
        else
        {
            if (request.responseCode == 200)
            {
                byte[] resBytes = request.downloadHandler.data;
                if (callback != null)
                    callback(resBytes);
            }
        }
        request.Dispose();
    }
    #endregion
}
