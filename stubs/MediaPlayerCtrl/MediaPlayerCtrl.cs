// Stand-in for EasyMovieTexture's MediaPlayerCtrl: finds the video file and walks through the player states; nothing is decoded.
using System.Collections;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// Load resets the player and starts the Open coroutine, which waits frame by frame for the
/// existence check. On failure it sets ERROR and raises OnVideoError; on success it sets READY,
/// raises OnReady, plays if m_bAutoPlay is set, and raises OnVideoFirstFrameReady one frame later.
/// Exists tests a local path with File.Exists and a path starting with http with a HEAD request.
/// While the state is PLAYING, Update advances the position by the elapsed time times speed, and
/// Play, Pause and Stop change the state only from the states they accept.
/// </summary>
public class MediaPlayerCtrl : MonoBehaviour
{
    public enum MEDIAPLAYER_STATE { NOT_READY, READY, END, PLAYING, PAUSED, STOPPED, ERROR }

    public enum MEDIAPLAYER_ERROR
    {
        MEDIA_ERROR_NOT_VALID_FOR_PROGRESSIVE_PLAYBACK, MEDIA_ERROR_IO, MEDIA_ERROR_MALFORMED, MEDIA_ERROR_TIMED_OUT,
        MEDIA_ERROR_UNSUPPORTED, MEDIA_ERROR_SERVER_DIED, MEDIA_ERROR_UNKNOWN
    }

    public enum MEDIA_SCALE { }

    public delegate void VideoResize();
    public delegate void VideoReady();
    public delegate void VideoEnd();
    public delegate void VideoError(MEDIAPLAYER_ERROR errorCode, MEDIAPLAYER_ERROR errorCodeExtra);
    public delegate void VideoFirstFrameReady();

    public string m_strFileName;
    public GameObject[] m_TargetMaterial;
    public GameObject[] m_objResize;
    public Shader m_shaderYUV;
    public MEDIA_SCALE m_ScaleValue;
    public bool m_bFullScreen, m_bSupportRockchip, m_bPC_FastMode, m_bLoop, m_bAutoPlay;
    public VideoResize OnResize;
    public VideoReady OnReady;
    public VideoEnd OnEnd;
    public VideoError OnVideoError;
    public VideoFirstFrameReady OnVideoFirstFrameReady;

    static readonly HttpClient http = new HttpClient();
    MEDIAPLAYER_STATE state = MEDIAPLAYER_STATE.NOT_READY;
    float positionMs, speed = 1, volume = 1;

    // A name is a URL, a file:// path, an absolute path or a path under streamingAssetsPath.
    internal static string Resolve(string name) =>
        name.StartsWith("file://") ? name.Substring(7) : Path.IsPathRooted(name) || name.Contains("://") ? name : Path.Combine(Application.streamingAssetsPath, name);

    internal static async Task<bool> Exists(string path)
    {
        if (!path.StartsWith("http"))
        {
            return File.Exists(path);
        }
        try
        {
            using (HttpResponseMessage r = await http.SendAsync(new HttpRequestMessage(HttpMethod.Head, path)))
            {
                return r.IsSuccessStatusCode;
            }
        }
        catch (HttpRequestException)
        {
            return false;
        }
    }

    public void Load(string strFileName)
    {
        UnLoad();
        m_strFileName = strFileName;
        StartCoroutine(Open(Exists(Resolve(strFileName))));
    }

    IEnumerator Open(Task<bool> found)
    {
        do
        {
            yield return null;
        }
        while (!found.IsCompleted);
        if (!found.Result)
        {
            state = MEDIAPLAYER_STATE.ERROR;
            OnVideoError?.Invoke(MEDIAPLAYER_ERROR.MEDIA_ERROR_UNKNOWN, MEDIAPLAYER_ERROR.MEDIA_ERROR_IO);
            yield break;
        }
        state = MEDIAPLAYER_STATE.READY;
        OnReady?.Invoke();
        if (m_bAutoPlay)
        {
            Play();
        }
        yield return null;
        OnVideoFirstFrameReady?.Invoke();
    }

    // Copies the file (local or http) to persistentDataPath, then loads the copy; a failed copy loads the original and so reports its error.
    public IEnumerator DownloadStreamingVideoAndLoad(string strURL)
    {
        string path = Resolve(strURL), copy = Path.Combine(Application.persistentDataPath, Path.GetFileName(path));
        Task<byte[]> read = path.StartsWith("http") ? http.GetByteArrayAsync(path) : File.ReadAllBytesAsync(path);
        while (!read.IsCompleted)
        {
            yield return null;
        }
        if (read.IsCompletedSuccessfully)
        {
            File.WriteAllBytes(copy, read.Result);
        }
        Load(read.IsCompletedSuccessfully ? copy : strURL);
    }

    public IEnumerator DownloadStreamingVideoAndLoad2(string strURL) => DownloadStreamingVideoAndLoad(strURL);

    void Update()
    {
        if (state == MEDIAPLAYER_STATE.PLAYING)
        {
            positionMs += Time.deltaTime * 1000 * speed;
        }
    }

    public void Play()
    {
        if (state != MEDIAPLAYER_STATE.NOT_READY && state != MEDIAPLAYER_STATE.ERROR)
        {
            state = MEDIAPLAYER_STATE.PLAYING;
        }
    }

    public void Pause()
    {
        if (state == MEDIAPLAYER_STATE.PLAYING)
        {
            state = MEDIAPLAYER_STATE.PAUSED;
        }
    }

    public void Stop()
    {
        if (state == MEDIAPLAYER_STATE.PLAYING || state == MEDIAPLAYER_STATE.PAUSED)
        {
            state = MEDIAPLAYER_STATE.STOPPED;
            positionMs = 0;
        }
    }

    public void UnLoad()
    {
        StopAllCoroutines();
        state = MEDIAPLAYER_STATE.NOT_READY;
        positionMs = 0;
    }

    public MEDIAPLAYER_STATE GetCurrentState() => state;
    public void SetVolume(float fVolume) => volume = fVolume;
    public void SetSpeed(float fSpeed) => speed = fSpeed;
    public int GetSeekPosition() => (int)positionMs;
    public void SeekTo(int iSeek) => positionMs = iSeek;

    // Length and size come from decoding, which this player doesn't do: they read 0, and the seek bar stays at 0.
    public int GetDuration() => 0;
    public int GetVideoWidth() => 0;
    public int GetVideoHeight() => 0;
    public float GetSeekBarValue() => 0;
    public void SetSeekBarValue(float fValue) => SeekTo((int)(fValue * GetDuration()));

    // A local file or a found URL is all there once loaded.
    public int GetCurrentSeekPercent() => state == MEDIAPLAYER_STATE.NOT_READY || state == MEDIAPLAYER_STATE.ERROR ? 0 : 100;
}
