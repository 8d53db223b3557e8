/*
 * Plays one background music track and any number of pooled sound effects from this singleton.
 * Each effect is a pooled GameObject carrying an AudioSource. PlayEffect and the download path
 * fill one, tag it with an increasing ID and hand the ID out, so StopEffect and getEffectLength
 * can find the effect later. FixedUpdate runs GC at most once every ten seconds to return
 * non-looping effects whose start time plus clip length has passed. Music uses a single
 * AudioSource that PlayMusic creates on first use. Mute and volume are read from SystemSettings
 * when each sound starts.
 */
using UnityEngine;
using System.Collections;
using GalvaTra;
using UnityEngine.Networking;

public class SoundManager : UnityAllSceneSingletonVisible<SoundManager>
{
    /// <summary>
    /// One pooled effect: its own GameObject and AudioSource, the time its clip starts playing and
    /// the ID handed back to callers.
    /// </summary>
    public class AudioSourceData
    {
        public GameObject obj;
        public AudioSource Source;
        /// <summary>
        /// The fixed time at which the clip is scheduled to begin, that is the play time plus the
        /// delay. Expiry checks compare fixed time against this value plus the clip length.
        /// </summary>
        public float Time;
        public int ID;
        public AudioSourceData()
        {
            this.obj = new GameObject();
            this.Source = obj.AddComponent<AudioSource>();
            // These distance settings only take effect when spatialBlend is raised. PlayEffect and
            // the download path set spatialBlend to 0, which makes the sound fully 2D.
            this.Source.maxDistance = 800;
            this.Source.minDistance = 30;
            this.Source.clip = null;
        }
    }

    /// <summary>
    /// Pool specialised for effects. CreateNew builds a fresh GameObject and source, Zero stops a
    /// source and drops its clip, and Equal matches items by reference.
    /// </summary>
    public class SoundObjetPool : Pool<AudioSourceData>
    {
        public static SoundObjetPool Instance = new SoundObjetPool();
        public SoundObjetPool() { }

        protected override object CreateNew()
        {
            return new AudioSourceData();
        }
        protected override void CheckNewState()
        {
            for (int i = 0; i < activeList.Count; i++)
            {
                AudioSourceData pItem = activeList[i];
                // An item counts as expired once its clip has played to its end.
                if (pItem.Source.loop == false && (Time.fixedTime > pItem.Time + pItem.Source.clip.length))
                {
                    Delete(pItem);
                    // Stops at the first expired item, so each call frees at most one item. GC
                    // sweeps all expired items.
                    break;
                }
            }
        }

        protected override void Zero(object a)
        {
            AudioSourceData item = (AudioSourceData)a;
            if (item.Source != null)
            {
                item.Source.Stop();
            }
            // Dropping the clip leaves a recycled source holding nothing from its last use.
            item.Source.clip = null;
        }
        protected override bool Equal(object a, object b)
        {
            // This is a reference comparison, so two items are equal only when they are the same
            // instance.
            return (AudioSourceData)a == (AudioSourceData)b;
        }
    }

    #region Data  

    // 音乐：当前播放列表，背景音流列表，角色技能语音流列表
    private AudioSource _MusicObject = null;            // 正在播放的背景音乐   

    // systemEffect：系统触发产生的音效
    private SoundObjetPool _SystemEffects = new SoundObjetPool();
    /// <summary>
    /// Path of the last requested track. PlayMusic compares against it so the same track is not
    /// replayed.
    /// </summary>
    private string _CurrentMusicPath = "";
    private float _LastUpdateTime = 0.0f;
    /// <summary>
    /// Next effect ID. It starts at 1 and only increments, so valid IDs are positive, while
    /// PlayEffect returns 0 for a missing clip and -1 when disabled or when the path is unresolved.
    /// </summary>
    private int _CurrentEffectID = 1;
    #endregion

    /// <summary>
    /// When false, every PlayEffect and PlayMusic overload returns early. The pause, stop and
    /// download methods do not check it.
    /// </summary>
    public bool Workable = true;


    public override void OnInit()
    {
        
    }

    public void EnableMusic(bool bEnable)
    {
        if (bEnable)
        {
            ResumeMusic();
        }
        else
        {
            PauseMusic();
        }
    }

    /// <summary>
    /// Effects are toggled by muting them, not by pausing them.
    /// </summary>
    public void EnableSound(bool bEnable)
    {
        if (bEnable)
        {
            ResumeAllEffects();
        }
        else
        {
            PauseAllEffects();
        }
    }

    void FixedUpdate()
    {
        // Limits GC to once per ten seconds of fixed time. For example, if the last run was at 20
        // s, nothing happens until fixed time reaches 30 s.
        if (Time.fixedTime < _LastUpdateTime + 10.0f)
        {
            return;
        }

        _LastUpdateTime = Time.fixedTime;

        GC();
    }

    public override void OnTerminate()
    {
        _SystemEffects.Unload();

        if (_MusicObject != null)
        {
            _MusicObject.Stop();
            GameObject.DestroyObject(_MusicObject.gameObject);
            _MusicObject = null;
        }
    }

    /// <summary>
    /// Stops every effect and puts its source back in the pool for the next effect.
    /// </summary>
    public void RemoveAllEffect()
    {
        _SystemEffects.DeleteAll();
    }

    public void GC()
    {
        // 清除已经停止播放的音效
        System.Collections.Generic.List<AudioSourceData> list = new System.Collections.Generic.List<AudioSourceData>();

        // 寻找到已经播放完成的音效实体
        for (int i = 0; i < _SystemEffects.activeList.Count; ++i)
        {
            AudioSourceData item = _SystemEffects.activeList[i];
            // Looping effects never expire on their own. Only StopEffect, by clearing loop, lets
            // them be collected.
            if (item.Source.loop == true)
            {
                continue;
            }

            // For example, a 2.5 s clip queued at fixed time 10 with a 1 s delay has Time 11 and
            // is collected once fixed time passes 13.5.
            if (Time.fixedTime > (item.Time + item.Source.clip.length))
            {
                list.Add(item);
            }
        }

        // 清除已经停止的音效
        for (int i = 0; i < list.Count; ++i)
        {
            // Expired items are removed in a second pass, after the scan of activeList has
            // finished.
            _SystemEffects.Delete(list[i]);
        }
    }

    public int PlayEffect( string path, float delayTime = 0.0f, bool loop = false, Vector3 position = default(Vector3))
    {
        if( Workable == false )
        {
            return -1;
        }

        AudioClip clip = ResourceManager.Instance.GetAsset<AudioClip>(path, true);
        if (clip == null)
        {
            DebugInfo.Instance.Log("Null AudioClip in file " + path, DebugInfo.LogLevel.Error);
            // A missing clip returns 0, which is distinct from the -1 returned when sound is
            // disabled.
            return 0;
        }

        AudioSourceData Sound = _SystemEffects.New();
        Sound.Source.clip = clip;
        // Time includes the delay, so expiry counts from when the clip actually starts.
        Sound.Time = Time.fixedTime + delayTime;
        Sound.ID = _CurrentEffectID;
        Sound.obj.name = "effect_" + _CurrentEffectID;
        
        Sound.obj.transform.parent = this.transform;
        Sound.Source.loop = loop;
        // Mute follows the SoundOpen setting at play time. Later changes reach already-active
        // effects through EnableSound.
        Sound.Source.mute = !SystemSettings.Instance.Get<bool>("SoundOpen");
        Sound.Source.PlayDelayed(delayTime);
        Sound.obj.transform.position = position;
        Sound.Source.spatialBlend = 0f;
        // EffectVolume is stored as text and parsed here, after playback has already been
        // scheduled.
        Sound.Source.volume = float.Parse(SystemSettings.Instance.Get<string>("EffectVolume"));
        // Returns this effect's ID, then advances the counter for the next effect.
        return _CurrentEffectID++;
    }

    public int PlayEffect(uint id, float delayTime, bool loop, Vector3 position)
    {
        if (Workable == false)
        {
            return -1;
        }

        // Slot 0 of the sound config gives the effect path. PlayMusic(uint) reads slot 1.
        string path = CommonConfig.Instance.GetSoundPath(id, 0);
        if (path == string.Empty || path == null)
        {
            return -1;
        }
        return PlayEffect(path, delayTime, loop, position);
    }

    public int PlayEffect(uint id, float delayTime = 0.0f, bool loop = false)
    {
        if (Workable == false)
        {
            return -1;
        }

        return PlayEffect(id, delayTime, loop, new Vector3());
    }

    public int PlayEffect(string path)
    {
        if (Workable == false)
        {
            return -1;
        }
        // Prefixes Mp3/ to the path, then plays the effect once with no delay at the origin.
        path = "Mp3/" + path;
        Debug.Log("path: " + path);
        return PlayEffect(path , 0, false, new Vector3());
    }

    public void PlayMusic(uint id, float delayTime = 0.0f, bool loop = false)
    {
        if (Workable == false)
        {
            return;
        }

        string path = CommonConfig.Instance.GetSoundPath(id, 1);
        Debug.Log("path: " + path);
        if (path == string.Empty || path == null)
        {
            return;
        }

        PlayMusic(path, delayTime, loop);
    }

    /// <summary>
    /// Stops every active item with this ID but leaves it in the pool; it is freed later once its
    /// clip's time has passed.
    /// </summary>
    public void StopEffect(int id)
    {
        Debug.Log("StopEffect id: " + id);
        for (int i = 0; i < _SystemEffects.activeList.Count; ++i)
        {
            AudioSourceData item = _SystemEffects.activeList[i];
            if (item.ID == id)
            {
                Debug.Log("StopEffect2 id: " + id);
                // Clearing loop lets GC and CheckNewState collect the item, because a looping
                // source is never treated as expired.
                item.Source.loop = false;
                item.Source.mute = true;
                item.Source.Stop();
            }
        }
    }

    public int getEffectLength(int id)
    {
        for (int i = 0; i < _SystemEffects.activeList.Count; ++i)
        {
            AudioSourceData item = _SystemEffects.activeList[i];
            if (item.ID == id)
            {
                // Rounds up to whole seconds, so 2.1 s gives 3. An unknown ID gives 0.
                return (int)Mathf.Ceil(item.Source.clip.length);
            }
        }

        return 0;
    }

    /// <summary>
    /// Skips the call while the track at this path is still playing, so a repeated call does not
    /// restart it.
    /// </summary>
    public void PlayMusic(string path, float delayTime = 0.0f, bool loop = false)
    {
        if (Workable == false)
        {
            return;
        }

        // 避免重复播放背景音乐
        if (_CurrentMusicPath == path && _MusicObject != null && _MusicObject.isPlaying)
        {
            return;
        }

        // The music source is created once, on first use, and reused for every later track.
        if (_MusicObject == null)
        {
            GameObject obj = new GameObject("MusicObject");
            obj.transform.parent = this.transform;
            _MusicObject = obj.AddComponent<AudioSource>();
        }

        // 如果正在播放背景音乐，先停止
        if (_MusicObject.isPlaying)
        {
            _MusicObject.Stop();
        }

        // 播放当前选择的背景音乐
        _MusicObject.clip = ResourceManager.Instance.GetAsset<AudioClip>(path, true);
        // The path is recorded here so the repeat check above can see it on the next call.
        _CurrentMusicPath = path;
        _MusicObject.loop = loop;
        _MusicObject.mute = !SystemSettings.Instance.Get<bool>("MusicOpen");
        _MusicObject.Play();
        // Volume is set after Play, from the MusicVolume setting, which is stored as text.
        _MusicObject.volume = float.Parse(SystemSettings.Instance.Get<string>("MusicVolume"));
    }

    /// <summary>
    /// Does nothing before the first PlayMusic creates the source. The next PlayMusic replaces this
    /// value with the one from settings.
    /// </summary>
    public void SetMusicVolume(float value)
    {
        if (_MusicObject != null)
        {
            _MusicObject.volume = value;
        }
    }

    private float _FadeTimer = 1.5f;
    IEnumerator IMusicFade(string path, float delayTime = 0.0f, bool loop = false)
    {
        _CurrentMusicPath = path;
        // 如果正在播放背景音乐，淡出
        if (_MusicObject != null && _MusicObject.isPlaying)
        {
            float start = 1.0f;
            float end = 0.0f;
            float i = 0;
            // step is progress per second, so i runs from 0 to 1 over _FadeTimer seconds. For
            // example, 1.5 s gives a step of about 0.667.
            float step = 1.0f / _FadeTimer;
            while (i <= 1.0f)
            {
                i += step * Time.deltaTime;
                _MusicObject.volume = Mathf.Lerp(start, end, i);

                yield return new WaitForSeconds(step * Time.deltaTime);
            }

            _MusicObject.Stop();
        }

        // 延迟一段时间（当前资源加载画面和配置）
        yield return new WaitForSeconds(delayTime);

        // 播放当前选择的背景音乐
        _MusicObject.clip = ResourceManager.Instance.GetAsset<AudioClip>(path, true);
        _MusicObject.loop = loop;
        _MusicObject.mute = !SystemSettings.Instance.Get<bool>("MusicOpen");
        _MusicObject.Play();

        // 淡入音乐
        {
            float start = 0.0f;
            float end = 1.0f;
            float i = 0;
            float step = 1.0f / _FadeTimer;
            while (i <= 1)
            {
                i += step * Time.deltaTime;
                _MusicObject.volume = Mathf.Lerp(start, end, i);

                yield return new WaitForSeconds(step * Time.deltaTime);
            }
        }
    }

    public void PauseAllEffects()
    {
        // Only effects that are already active are touched. Effects started later take their mute
        // from the SoundOpen setting.
        for (int i = 0; i < _SystemEffects.activeList.Count; ++i)
        {
            AudioSourceData item = _SystemEffects.activeList[i];
            // Muted sources keep running, so their clips still end and GC reclaims them on
            // schedule.
            item.Source.mute = true;
        }
    }

    public void ResumeAllEffects()
    {
        for (int i = 0; i < _SystemEffects.activeList.Count; ++i)
        {
            AudioSourceData item = _SystemEffects.activeList[i];
            item.Source.mute = false;
        }
    }

    public void StopMusic()
    {
        if (_MusicObject == null)
        {
            return;
        }
        _MusicObject.Stop();
    }

    public void PauseMusic()
    {
        if (_MusicObject == null)
        {
            return;
        }
        _MusicObject.Pause();
    }

    public void ResumeMusic()
    {
        if (_MusicObject == null)
        {
            return;
        }
        // Unmutes as well, which covers a track that was started while MusicOpen was off.
        _MusicObject.mute = false;
        _MusicObject.Play();
    }

    public void StopBackground()
    {
        StopMusic();
    }

    /// <summary>
    /// Source of the last downloaded voice clip. It is cleared when a download starts and set to
    /// the pooled source once playback begins.
    /// </summary>
    public AudioSource audio_exp = null;		
    
    /// <summary>
    /// Assumes audio_exp is not null. It plays the given clip on that source at full volume.
    /// </summary>
    public void PlayDownSound(AudioClip _sound) {
        audio_exp.clip = _sound;
        audio_exp.volume = 1f;
        audio_exp.Play();
    }

    public void StopDownSound() {
        if (audio_exp != null) {
            audio_exp.Stop ();
        }
    }
    
    public bool GetDownSoundIsPlaying() {
        if (audio_exp == null) {
            return false;
        }
        
        return audio_exp.isPlaying;
    }

    public void startPayTelSound(string savePath) {
        // The full URL is the resource base URL followed by the saved relative path.
        string path = ResourceManager.Instance.BasePathURL + savePath;
        Debug.Log("soundPath: " + savePath);
        StartCoroutine(GetAudioClip(path));
    }

    public float getSoundLength() {
        // A voice whose source went back to the pool has no clip left to measure.
        if (audio_exp != null && audio_exp.clip != null) {
            return audio_exp.clip.length;
        }

        return 0f;
    }

    /// <summary>
    /// Downloads an MPEG clip and plays it through a pooled effect, so it is reclaimed like any
    /// other effect once the clip has played.
    /// </summary>
    IEnumerator GetAudioClip(string path)//引用之前读取的path
    {
        // Clearing this first makes getSoundLength and GetDownSoundIsPlaying report nothing while
        // the download runs.
        audio_exp = null;
        using (UnityWebRequest uwr = UnityWebRequest.GetAudioClip(path, AudioType.MPEG))
        {
            yield return uwr.Send();//开始下载
            if (uwr.isError)
            {
                audio_exp = null;
            }
            else
            {
                AudioClip clip = DownloadHandlerAudioClip.GetContent(uwr);
                AudioSourceData Sound = _SystemEffects.New();
                Sound.Source.clip = clip;
                Sound.Time = Time.fixedTime;
                Sound.ID = _CurrentEffectID;
                // This ID is not returned to any caller, so audio_exp is the only handle to the
                // downloaded clip.
                Sound.obj.name = "effect_" + _CurrentEffectID++;

                Sound.obj.transform.parent = this.transform;
                Sound.Source.loop = false;
                Sound.Source.mute = !SystemSettings.Instance.Get<bool>("SoundOpen");
                Sound.Source.PlayDelayed(0.0f);
                Sound.obj.transform.position = new Vector3();
                Sound.Source.spatialBlend = 0f;
                audio_exp = Sound.Source;

                Debug.Log("时长：" + audio_exp.clip.length);
            }
        }
    }
    
}
