// Stand-in for UnityEngine's Debug, Time, Application, SceneManager, AsyncOperation, yield instructions, enums and attributes.
using System;
using System.IO;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public static class Debug
    {
        static void Write(LogType type, string text)
        {
            Console.WriteLine((type == LogType.Log ? "" : type + ": ") + text);
        }

        public static void Log(object message) => Write(LogType.Log, message?.ToString() ?? "Null");
        public static void LogWarning(object message) => Write(LogType.Warning, message?.ToString() ?? "Null");
        public static void LogError(object message) => Write(LogType.Error, message?.ToString() ?? "Null");
        public static void LogException(Exception e) => Write(LogType.Exception, e.ToString());
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float fixedTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1;
        public static int frameCount { get; internal set; }
    }

    public static class Application
    {
        public delegate void LowMemoryCallback();
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        public static string dataPath { get; internal set; }
        public static string persistentDataPath { get; internal set; }
        public static string streamingAssetsPath { get; internal set; }
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// Always true in this stub, whereas Unity gives false in the Editor outside Play mode.
        /// </summary>
        public static bool isPlaying => true;
        public static bool isMobilePlatform { get; set; }

        static Application()
        {
            // Each path comes from an environment variable or is made under the system temp
            // folder, unlike Unity, which sets these paths from where the project or player is
            // installed.
            string Dir(string env, string sub)
            {
                string p = Environment.GetEnvironmentVariable(env);
                if (string.IsNullOrEmpty(p))
                {
                    p = Path.Combine(Path.GetTempPath(), "unity-standin", sub);
                    Directory.CreateDirectory(p);
                }
                return p.TrimEnd('/', '\\');
            }
            dataPath = Dir("UNITY_DATA_PATH", "Assets");
            persistentDataPath = Dir("UNITY_PERSISTENT_DATA_PATH", "persistent");
            streamingAssetsPath = Dir("UNITY_STREAMING_ASSETS_PATH", "StreamingAssets");
        }

        public static void LoadLevel(string name) => Host.LoadScene(name);
        public static AsyncOperation LoadLevelAsync(string name) => Host.LoadSceneAsync(name, false);
        public static AsyncOperation LoadLevelAdditiveAsync(string name) => Host.LoadSceneAsync(name, true);
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // Waits while keepWaiting is true; WWW and the web request operations build on it.
    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    // A load that finishes on a later frame; subclasses may override isDone and progress.
    public class AsyncOperation : YieldInstruction
    {
        internal Action onComplete;
        internal int startFrame;
        protected bool finished;
        public virtual bool isDone => finished;
        /// <summary>
        /// Only 0 or 1 here, whereas Unity reports values in between while a load is under way.
        /// </summary>
        public virtual float progress => isDone ? 1 : 0;

        internal void Complete()
        {
            onComplete?.Invoke();
            finished = true;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type type) { m_Type0 = type; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class ContextMenu : Attribute
    {
        public ContextMenu(string itemName) { }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true)]
    public abstract class PropertyAttribute : Attribute { }

    public class RangeAttribute : PropertyAttribute
    {
        public readonly float min, max;
        public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// This stub builds the scene within the call, while Unity's LoadScene finishes the load on
        /// the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => Host.LoadScene(sceneBuildIndex);
        public static void LoadScene(string sceneName) => Host.LoadScene(sceneName);
    }
}
