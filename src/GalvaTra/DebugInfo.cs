/*
 * A visible MonoBehaviour singleton that stays across scene loads, filters log text by severity
 * and forwards it to Unity's console, measures an averaged frame rate in Update, and can attach a
 * BuglyAPI component tagged with the default user name.
 */
using UnityEngine;


namespace GalvaTra
{
    public class DebugInfo : UnityAllSceneSingletonVisible<DebugInfo>
    {
        public enum LogLevel
        {
            None = 0,
            Normal,
            Warining,
            Error,
        };

        private float _accum = 0; // FPS accumulated over the interval
        private int _frames = 0; // Frames drawn over the interval
        private float _timeLeft = 0; // Left time for current interval        
        private float _FPS = 0;
        private float _updateInterval = 1;

        private GUIStyle style = new GUIStyle();
        private LogLevel _CurrentLogLevel = LogLevel.Normal;

        public override void OnInit()
        {
            _timeLeft = _updateInterval;
            style.fontSize = 30;
        }

        public void RegisterBugly()
        {
            BuglyAPI pBuglyApi = GetComponent<BuglyAPI>();
            // Reuses a BuglyAPI already on this GameObject and adds one only when none exists, so
            // repeated calls don't stack components.
            if (pBuglyApi == null)
            {
                pBuglyApi = gameObject.AddComponent<BuglyAPI>();
            }

            string DefaultUserName = ConstTable.DefaultUserName;
            if (DefaultUserName != null && DefaultUserName != string.Empty)
            {
                pBuglyApi.SetUserID(DefaultUserName);
            }
        }

        void Update()
        {
            _timeLeft -= Time.deltaTime;
            // Each frame adds an instantaneous rate scaled by timeScale, and once the one-second
            // interval runs out the sum is averaged; e.g. 60 frames at deltaTime 1/60 with
            // timeScale 1 sum to 3600, giving 60.
            _accum += Time.timeScale/Time.deltaTime;
            ++_frames;
            // Interval ended - update FPS and start new interval
            if (_timeLeft <= 0.0)
            {
                _FPS = _accum / _frames;
                _timeLeft = _updateInterval;
                _accum = 0.0f;
                _frames = 0;
            }
        }

        public void SetLogLevel(LogLevel level)
        {
            _CurrentLogLevel = level;
        }

        public void Log(string logText, LogLevel level = LogLevel.Normal)
        {
            // Levels below the current one are dropped: with the default Normal everything prints,
            // while SetLogLevel(Error) keeps only errors. A message at None never prints, since no
            // branch below handles it.
            if (level < _CurrentLogLevel)
            {
                return;
            }

            if (level == LogLevel.Normal)
            {
                Debug.Log(logText);
            }
            else if (level == LogLevel.Warining)
            {
                Debug.LogWarning(logText);
            }
            else if (level == LogLevel.Error)
            {
                Debug.LogError(logText);
            }
        }
    }
}
