namespace GalvaTra
{
    /// <summary>
    /// Visible variant that returns true from DestoryOnLoad, where UnitySingleton and
    /// UnitySingletonVisible return false.
    /// </summary>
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
            return false;
        }

        /// <summary>
        /// OnTerminate runs before base.OnDestroy, so subclass teardown happens while the base part
        /// is still in place.
        /// </summary>
        public override void OnDestroy()
        {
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
