/*
 * Lazily creates one GameObject-backed component per type T and keeps it in a static field until
 * Terminate or destruction clears it. Create decides hiding and scene persistence by asking the
 * new instance's virtual GetHideFlag and DestoryOnLoad, so subclasses choose both.
 * UnityAllSceneSingletonVisible stays across scene loads but shows in the hierarchy, while
 * UnitySingleton and UnitySingletonVisible are destroyed with their scene and run OnTerminate from
 * OnDestroy.
 */
namespace GalvaTra
{
    /// <summary>
    /// Base of every manager: one GameObject holding T, made by Create and kept over scene loads
    /// while DestoryOnLoad() is true.
    /// </summary>
    public class UnityAllSceneSingleton<T> : UnityEngine.MonoBehaviour, IManagerBase
        where T : UnityEngine.Component, IManagerBase
    {
        private bool _Initialized = false;

        protected static T ms_instance = default(T);

        public bool Initialized { get => _Initialized; }

        public static T Instance
        {
            get
            {
                return ms_instance;
            }
        }

        /// <summary>
        /// Only the first call makes and initialises the instance; later calls return it.
        /// </summary>
        public static T Create()
        {
            if (ms_instance == null)
            {
                UnityEngine.GameObject go = new UnityEngine.GameObject(typeof(T).Name);
                ms_instance = go.AddComponent<T>();
                // The flags come from the new instance, so an override in T takes effect before
                // Init runs.
                go.hideFlags = ms_instance.GetHideFlag();
                // True means the object is kept: it is passed to DontDestroyOnLoad and survives
                // scene changes.
                if (ms_instance.DestoryOnLoad())
                {
                    DontDestroyOnLoad(go);
                }
                ms_instance.Init();
            }

            return ms_instance;
        }

        public virtual UnityEngine.HideFlags GetHideFlag()
        {
            return UnityEngine.HideFlags.HideInHierarchy;
        }

        public virtual bool DestoryOnLoad()
        {
            return true;
        }

        public void Init()
        {
            if (!_Initialized)
            {
                OnInit();
                _Initialized = true;
            }
        }

        public void Terminate()
        {
            if (Initialized && ms_instance != null)
            {
                ms_instance.OnTerminate();
            }

            ms_instance = default(T);
        }

        public virtual void OnInit() { }
        public virtual void OnTerminate() { }

        protected virtual void Start() { }

        protected virtual void OnAppQuit() { }

        private void OnApplicationQuit()
        {
            OnAppQuit();
        }

        public virtual void OnDestroy()
        {
            // Only the registered instance clears the static field, so destroying some other copy
            // of T leaves Instance intact.
            if (ms_instance == this)
            {
                ms_instance = default(T);
            }
        }
    }

    public class UnityAllSceneSingletonVisible<T> : UnityAllSceneSingleton<T>
        where T : UnityEngine.Component, IManagerBase
    {
        public UnityAllSceneSingletonVisible() {}

        public override void OnInit() {}

        public override UnityEngine.HideFlags GetHideFlag()
        {
            return UnityEngine.HideFlags.None;
        }
        public override bool DestoryOnLoad()
        {
            return true;
        }
    }


    public class UnitySingleton<T> : UnityAllSceneSingleton<T>
        where T : UnityEngine.Component, IManagerBase
    {
        public UnitySingleton()
        {
        }

        public override UnityEngine.HideFlags GetHideFlag()
        {
            return UnityEngine.HideFlags.None;
        }

        public override bool DestoryOnLoad()
        {
            // Returning false skips DontDestroyOnLoad in Create, so the object goes with the scene
            // it was made in, and a later Create after that unload builds a fresh one.
            return false;
        }

        public override void OnDestroy()
        {
            // OnTerminate runs before the base clears ms_instance, so the hook can still read
            // Instance; it runs without the Initialized check that Terminate uses.
            OnTerminate();
            base.OnDestroy();
        }



    }


    public class UnitySingletonVisible<T> : UnityAllSceneSingleton<T>
        where T : UnityEngine.Component, IManagerBase
    {
        public UnitySingletonVisible()
        {
        }
        public override UnityEngine.HideFlags GetHideFlag()
        {
            return UnityEngine.HideFlags.None;
        }
        public override bool DestoryOnLoad()
        {
            return false;
        }
        public override void OnDestroy()
        {
            OnTerminate();
            base.OnDestroy();
        }

    }
}
