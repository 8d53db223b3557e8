using UnityEngine;
using UnityEngine.Networking;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using GalvaTra;

/// <summary>
/// Sends Lua's proto messages to the game server as NetworkPackets over HTTP POST and hands the
/// reply's class name and body back to the Lua callback.
/// </summary>
public class NetWorkManager : UnityAllSceneSingleton<NetWorkManager>
{
    // The callback of the request whose reply is being handed back.
    LuaFunction luaCallBack;

    public void LuaSend(string protoName, LuaByteBuffer body, LuaFunction callback, string url)
    {
        byte[] data = new NetworkPacket(protoName, body.buffer).Serialize();
        if (url == null)
        {
            GloablConfig config = UnityAllSceneSingleton<ResourceManager>.Instance.Config;
            url = "http://" + config.GatewayIP + ":" + config.GatewayPort;
        }
        StartCoroutine(DoPost(url, data, callback));
    }

    public IEnumerator DoPost(string url, byte[] data, LuaFunction callback)
    {
        UnityWebRequest request = new UnityWebRequest(url, "POST");
        request.uploadHandler = new UploadHandlerRaw(data);
        request.uploadHandler.contentType = "application/octet-stream";
        request.downloadHandler = new DownloadHandlerBuffer();

        yield return request.Send();

        luaCallBack = callback;
        if (request.isError || request.responseCode != 200)
        {
            Debug.Log(url + " " + request.error);
            if (callback != null)
            {
                callback.Call(null);
            }
        }
        else
        {
            SendCallBack(request.downloadHandler.data);
        }
    }

    /// <summary>
    /// Calls the waiting callback with the reply's class name and proto body (nil for a reply that
    /// is no packet).
    /// </summary>
    public void SendCallBack(byte[] reply)
    {
        if (luaCallBack == null)
        {
            return;
        }
        NetworkPacket packet = NetworkPacket.UnSerialize(reply);
        if (packet == null)
        {
            luaCallBack.Call(null);
            return;
        }
        packet.UnSerialize();
        int size = NetworkPacket.C_ClassNameSize;
        byte[] body = new byte[packet.RawData.Length - size];
        System.Array.Copy(packet.RawData, size, body, 0, body.Length);
        luaCallBack.Call(packet.ProtoClassName, new LuaByteBuffer(body));
    }

    public void SendPaySuccessMessage(string orderId, string receipt)
    {
        Dictionary<string, string> data = new Dictionary<string, string>();
        data.Add("orderId", orderId);
        data.Add("receipt", receipt);
        StartCoroutine(HttpUtils.SendUrlBackText(UnityAllSceneSingleton<ResourceManager>.Instance.Config.chargeURL, null, data, false));
    }
}
