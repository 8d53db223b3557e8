/*
 * A lazily created plain C# singleton. Create builds T through Activator on the first call and
 * runs Init, which calls the OnInit hook once per object. Terminate runs OnTerminate and clears
 * the static instance, so the next Create builds a new one.
 */
using System;

namespace GalvaTra
{
    public class Singleton<T> : IManagerBase
        where T: IManagerBase
    {
        private bool _Initialized = false;

        protected static T ms_instance = default(T);

        protected Singleton() { }
        public bool Initialized { get => _Initialized; }

        public static T Instance
        {
            get
            {
                return ms_instance;
            }
        }

        public static T Create()
        {
            if (ms_instance == null)
            {
                ms_instance = Activator.CreateInstance<T>();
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
                // Init calls the hook on the static instance rather than on this; Create sets
                // ms_instance before calling Init, so the two are the same object there.
                ms_instance.OnInit();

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

        // 重载点
        public virtual void OnInit() { }
        public virtual void OnTerminate() { }
    }
}
