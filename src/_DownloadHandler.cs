using System;
using System.IO;
using UnityEngine.Networking;

/// <summary>
/// Streams a download into savePath + ".tmp", after what an earlier try left there, and renames it
/// to savePath once complete.
/// </summary>
public class _DownloadHandler : DownloadHandlerScript
{
    string _SavePath;
    FileStream _File;
    int _TotalLength;
    Action<float> _ProgressBack;
    Action<int> _TotalLengthBack;
    Action<string> _CompleteBack;

    // Bytes on disk so far; DownlaodFile asks the server for the rest from here.
    public long DownedLength;

    public _DownloadHandler(string savePath)
    {
        _SavePath = savePath;
        _File = new FileStream(savePath + ".tmp", FileMode.Append, FileAccess.Write);
        DownedLength = _File.Length;
    }

    public void RegisteProgressBack(Action<float> back)
    {
        _ProgressBack = back;
    }

    public void RegisteReceiveTotalLengthBack(Action<int> back)
    {
        _TotalLengthBack = back;
    }

    public void RegisteCompleteBack(Action<string> back)
    {
        _CompleteBack = back;
    }

    protected override void ReceiveContentLength(int contentLength)
    {
        // The answer holds only the missing part, so the total adds what is on disk.
        _TotalLength = (int)DownedLength + contentLength;
        if (_TotalLengthBack != null)
            _TotalLengthBack(_TotalLength);
    }

    protected override bool ReceiveData(byte[] data, int dataLength)
    {
        _File.Write(data, 0, dataLength);
        DownedLength += dataLength;
        if (_ProgressBack != null && _TotalLength > 0)
            _ProgressBack((float)DownedLength / _TotalLength);
        return true;
    }

    protected override void CompleteContent()
    {
        OnDispose();
        File.Move(_SavePath + ".tmp", _SavePath, true);
        if (_CompleteBack != null)
            _CompleteBack(_SavePath);
    }

    public void OnDispose()
    {
        _File.Close();
    }
}
