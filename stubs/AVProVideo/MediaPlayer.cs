// Stand-in for AVPro Video's MediaPlayer: finds the video (file or buffer), raises the player events on later frames and keeps a playback clock; nothing is decoded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;

namespace RenderHeads.Media.AVProVideo
{
    public enum ErrorCode { None, LoadFailed }

    public class MediaPlayerEvent
    {
        public enum EventType { MetaDataReady, ReadyToPlay, Started, FirstFrameReady, FinishedPlaying, Error }

        readonly List<Action<MediaPlayer, EventType, ErrorCode>> listeners = new List<Action<MediaPlayer, EventType, ErrorCode>>();

        public void AddListener(Action<MediaPlayer, EventType, ErrorCode> call) => listeners.Add(call);

        internal void Invoke(MediaPlayer mp, EventType et, ErrorCode code) => new List<Action<MediaPlayer, EventType, ErrorCode>>(listeners).ForEach(l => l(mp, et, code));
    }

    public class MediaControl
    {
        internal float timeMs;
        public void Seek(float timeMs) => this.timeMs = timeMs;
        public float GetCurrentTimeMs() => timeMs;
    }

    public class MediaPlayer : MonoBehaviour
    {
        public enum FileLocation { AbsolutePathOrURL }

        public MediaPlayerEvent Events { get; } = new MediaPlayerEvent();
        public MediaControl Control { get; } = new MediaControl();
        bool ready, playing, began;

        public bool OpenVideoFromFile(FileLocation location, string path, bool autoPlay = true) => Open(MediaPlayerCtrl.Exists(MediaPlayerCtrl.Resolve(path)), autoPlay);

        public bool OpenVideoFromBuffer(byte[] buffer, bool autoPlay = true) => Open(Task.FromResult(buffer != null && buffer.Length > 0), autoPlay);

        bool Open(Task<bool> found, bool autoPlay)
        {
            CloseVideo();
            StartCoroutine(Opening(found, autoPlay));
            return true;
        }

        IEnumerator Opening(Task<bool> found, bool autoPlay)
        {
            do
            {
                yield return null;
            }
            while (!found.IsCompleted);
            if (!found.Result)
            {
                Events.Invoke(this, MediaPlayerEvent.EventType.Error, ErrorCode.LoadFailed);
                yield break;
            }
            ready = true;
            Events.Invoke(this, MediaPlayerEvent.EventType.MetaDataReady, ErrorCode.None);
            Events.Invoke(this, MediaPlayerEvent.EventType.ReadyToPlay, ErrorCode.None);
            if (autoPlay)
            {
                Play();
            }
            yield return null;
            Events.Invoke(this, MediaPlayerEvent.EventType.FirstFrameReady, ErrorCode.None);
        }

        /// <summary>
        /// The clock has no end, so FinishedPlaying is never raised here, unlike AVPro Video, which
        /// raises it when a video that doesn't loop reaches its end.
        /// </summary>
        void Update()
        {
            if (playing)
            {
                Control.timeMs += Time.deltaTime * 1000;
            }
        }

        // Started comes with the first Play after an open.
        public void Play()
        {
            playing = ready;
            if (ready && !began)
            {
                began = true;
                Events.Invoke(this, MediaPlayerEvent.EventType.Started, ErrorCode.None);
            }
        }

        public void Pause() => playing = false;
        public void Stop() => playing = false;

        public void CloseVideo()
        {
            StopAllCoroutines();
            ready = playing = began = false;
            Control.timeMs = 0;
        }
    }
}
