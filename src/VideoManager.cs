/*
 * Plays a video through one of two players and forwards playback events to Lua through a
 * UILuaBridge on this object. initEvent picks the player. When ConstTable.CurrentVersion is at
 * least 1030 and the path does not start with http:, it reads a file from persistent storage,
 * passes it through BinaryStream.Decryption, writes the result beside it as .mp4 and opens that
 * with MediaPlayer. Otherwise MediaPlayerCtrl loads the path directly. Both players route their
 * ready, first-frame, end and error events into the same handlers, which call Lua functions by
 * name, and a repeating OnSecondPlay calls OnVideoSecondPlay each second. avPlayback decides which
 * player the control methods drive.
 */
using UnityEngine;
using GalvaTra;
using UnityEngine.Video;
using RenderHeads.Media.AVProVideo;
using System.IO;
using System.Threading;

public class VideoManager : UnityAllSceneSingletonVisible<VideoManager>
{
    public MediaPlayerCtrl m_srcVideo;

    public UILuaBridge luaBridge;

    public VideoPlayer vPlayer;

    /// <summary>
    /// Playback state tracked by hand for the MediaPlayer path. MediaPlayerCtrl reports its own
    /// state.
    /// </summary>
    private MediaPlayerCtrl.MEDIAPLAYER_STATE state;

    public MediaPlayer avMediaPlayer;

    /// <summary>
    /// Path of the .mp4 copy written by realPlayback. CloseVideo deletes the file it names.
    /// </summary>
    private string realVideoPath;

    /// <summary>
    /// Which player the last initEvent chose. It is false before any call, so the control methods
    /// drive MediaPlayerCtrl until then.
    /// </summary>
    private bool avPlayback;
    
    /// <summary>
    /// Name passed to InvokeRepeating and CancelInvoke. It must match the OnSecondPlay method.
    /// </summary>
    private string OnSecondPlayMeth = "OnSecondPlay";

    /// <summary>
    /// Both players are created here, so OnInit must run before initEvent or any of the control
    /// methods.
    /// </summary>
    public override void OnInit()
    {
        GameObject player = new GameObject("MediaPlayerCtrl");
        player.transform.parent = transform;
        m_srcVideo = player.AddComponent<MediaPlayerCtrl>();
        avMediaPlayer = gameObject.AddComponent<MediaPlayer>();
        avMediaPlayer.Events.AddListener(OnMediaPlayerEvent);
        luaBridge = gameObject.AddComponent<UILuaBridge>();
    }

    public void initEvent(string path) {
        // Stops the once-a-second callback left over from a previous video before loading the next
        // one.
        CancelInvoke(OnSecondPlayMeth);
        avPlayback = canPlaybackAv() && !path.StartsWith("http:");
        if (!avPlayback)
        {
            // Unloading first also removes the earlier handlers, so each event is subscribed only
            // once.
            UnLoad();
            m_srcVideo.OnReady += OnReady;
            m_srcVideo.OnVideoFirstFrameReady += OnFirstFrameReady;
            m_srcVideo.OnVideoError += OnError;
            m_srcVideo.OnEnd += OnEnd;
            m_srcVideo.OnResize += OnResize;

            m_srcVideo.gameObject.SetActive(true);

            m_srcVideo.m_strFileName = path;
            m_srcVideo.Load(path);
        }
        else
        {
            // The MediaPlayer path is relative to persistentDataPath, so videos/a.dat becomes
            // persistentDataPath/videos/a.dat.
            string newPath = Application.persistentDataPath + "/" + path;
            
            if (!System.IO.File.Exists(newPath))
            {
                Util.Log("视频不存在 " + newPath);
                // A missing file is logged and nothing plays. No Lua event fires in this case.
                return;
            }
            StartCoroutine(realPlayback(newPath));
        }
    }

    System.Collections.IEnumerator realPlayback(string path)
    {
        // Yielding once defers the file work to the next frame.
        yield return null;
        FileStream fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite);
        byte[] buff = new byte[fs.Length];
        fs.Read(buff, 0, (int)fs.Length);
        fs.Close();

        byte[] decryptedData = BinaryStream.Decryption(buff, ConstTable.pwd);
        
        // The copy's name swaps the last extension for .mp4, so videos/a.dat gives videos/a.mp4. A
        // path with no dot makes Substring throw.
        string realPath = path.Substring(0, path.LastIndexOf(".")) + ".mp4";
        FileStream fsWrite = new FileStream(realPath, FileMode.Create);
        fsWrite.Write(decryptedData, 0, decryptedData.Length);
        fsWrite.Close();

        realVideoPath = realPath;
        
        // The final true starts playback as soon as the file opens.
        avMediaPlayer.OpenVideoFromFile(MediaPlayer.FileLocation.AbsolutePathOrURL, realPath, true);
    }

    private bool canPlaybackAv() {
        if (ConstTable.CurrentVersion < 1030)
        {
            return false;
        }
        return true;
    }

    public void OnMediaPlayerEvent(MediaPlayer mp, MediaPlayerEvent.EventType et, ErrorCode errorCode)
    {
        switch (et)
        {
            // Makes the same Lua call as OnReady does for the other player, so Lua sees one set of
            // events for both.
            case MediaPlayerEvent.EventType.ReadyToPlay:
                Util.Log("OnVideoReady");
                if (luaBridge)
                {
                    luaBridge.Invoke("OnVideoReady");
                }
                // Calls OnVideoSecondPlay at once and then every second until OnEnd, OnTerminate
                // or the next initEvent cancels it.
                InvokeRepeating(OnSecondPlayMeth, 0f, 1f);
                state = MediaPlayerCtrl.MEDIAPLAYER_STATE.READY;
                break;
            case MediaPlayerEvent.EventType.Started:
                Util.Log("Started");
                state = MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING;
                // Calls OnSecondPlay immediately on start rather than waiting for the next repeat.
                OnSecondPlay();
                break;
            case MediaPlayerEvent.EventType.FirstFrameReady:
                Util.Log("FirstFrameReady");
                OnFirstFrameReady();
                break;
            case MediaPlayerEvent.EventType.MetaDataReady:
                Util.Log("MetaDataReady");
                break;
            case MediaPlayerEvent.EventType.FinishedPlaying:
                Util.Log("FinishedPlaying");
                // The file is closed before OnEnd unloads MediaPlayerCtrl and stops the timer.
                avMediaPlayer.CloseVideo();
                OnEnd();
                break;
            case MediaPlayerEvent.EventType.Error:
                // MediaPlayer errors are not mapped to a code, so both arguments are sent as
                // unknown. OnError ignores them in any case.
                OnError(MediaPlayerCtrl.MEDIAPLAYER_ERROR.MEDIA_ERROR_UNKNOWN, MediaPlayerCtrl.MEDIAPLAYER_ERROR.MEDIA_ERROR_UNKNOWN);
                break;
        }
    }

    void OnReady()
    {
        Debug.LogWarning("OnReady");
        if (luaBridge)
        {
            luaBridge.Invoke("OnVideoReady");
        }
        m_srcVideo.Play();
        m_srcVideo.SeekTo(0);
        InvokeRepeating(OnSecondPlayMeth, 0f, 1f);
    }

    void OnSecondPlay()
    {
        if (luaBridge)
        {
            luaBridge.Invoke("OnVideoSecondPlay");
        }
    }

    void OnFirstFrameReady()
    {
        if (luaBridge)
        {
            luaBridge.Invoke("OnVideoFirstFrameReady");
        }
    }

    void OnEnd()
    {
        // UnLoad runs for both players, including MediaPlayer playback, where MediaPlayerCtrl was
        // never loaded.
        UnLoad();

        CancelInvoke(OnSecondPlayMeth);
        if (luaBridge)
        {
            luaBridge.Invoke("OnVideoEnd");
        }
    }

    void OnResize()
    {
        if (luaBridge)
        {
            luaBridge.Invoke("OnVideoResize");
        }
    }

    void OnError(MediaPlayerCtrl.MEDIAPLAYER_ERROR errorCode, MediaPlayerCtrl.MEDIAPLAYER_ERROR errorCodeExtra)
    {
        if (luaBridge)
        {
            luaBridge.Invoke("OnVideoOnError");
        }
    }
    
    public void PauseVideo()
    {
        if (avPlayback)
        {
            avMediaPlayer.Pause();
            state = MediaPlayerCtrl.MEDIAPLAYER_STATE.PAUSED;
        }
        else
        {
            m_srcVideo.Pause();
        }
    }

    public void PlayVideo()
    {
        if (avPlayback)
        {
            avMediaPlayer.Play();
            state = MediaPlayerCtrl.MEDIAPLAYER_STATE.PLAYING;
        }
        else
        {
            m_srcVideo.Play();
        }
    }

    public void StopVideo()
    {
        if (avPlayback)
        {
            avMediaPlayer.Stop();
            state = MediaPlayerCtrl.MEDIAPLAYER_STATE.STOPPED;
        }
        else
        {
            m_srcVideo.Stop();
        }
    }

    public void SeekTo(int value)
    {
        if (avPlayback)
        {
            avMediaPlayer.Control.Seek(value);
        }
        else
        {
            m_srcVideo.SeekTo(value);
        }
    }

    public int GetSeekPosition()
    {
        if (avPlayback)
        {
            // The cast drops the fractional milliseconds.
            return (int)avMediaPlayer.Control.GetCurrentTimeMs();
        }
        return m_srcVideo.GetSeekPosition();
    }

    public MediaPlayerCtrl.MEDIAPLAYER_STATE GetCurrentState()
    {
        if (avPlayback)
        {
            return state;
        }
        return m_srcVideo.GetCurrentState();
    }
    
    public void CloseVideo()
    {
        // Deletion runs on a new thread, and that thread reads realVideoPath when it runs.
        Thread thread = new Thread(delete);
        thread.Start();
    }

    private void delete() { 
        // File.Exists returns false for a null path, so closing before any MediaPlayer playback
        // deletes nothing.
        if(File.Exists(realVideoPath))
        {
            File.Delete(realVideoPath);
        }
    }

    public void UnLoad()
    {
        m_srcVideo.Stop();
        m_srcVideo.UnLoad();
        // Deactivating hides the MediaPlayerCtrl object until the next initEvent on that player
        // enables it again.
        m_srcVideo.gameObject.SetActive(false);
        m_srcVideo.OnReady -= OnReady;
        m_srcVideo.OnVideoFirstFrameReady -= OnFirstFrameReady;
        m_srcVideo.OnVideoError -= OnError;
        m_srcVideo.OnEnd -= OnEnd;
        m_srcVideo.OnResize -= OnResize;

    }
    
    public override void OnTerminate()
    {
        if (IsInvoking(OnSecondPlayMeth))
        {
            CancelInvoke(OnSecondPlayMeth);
        }
        // Cleanup runs only in versions where the MediaPlayer path could have written .mp4 copies.
        if (canPlaybackAv())
        {
            DirectoryInfo info = new DirectoryInfo(Application.persistentDataPath + "/videos");

            if (info.Exists)
            {
                // Searches every subfolder of videos, so copies in nested folders are removed too.
                FileInfo[] files = info.GetFiles("*.mp4", SearchOption.AllDirectories);
                foreach (FileInfo fi in files)
                {
                    if (fi.Name.EndsWith(".mp4"))
                    {
                        fi.Delete();
                    }
                }
            }
        }
    }
}
