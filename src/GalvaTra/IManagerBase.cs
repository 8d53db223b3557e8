namespace GalvaTra
{
    /// <summary>
    /// What Singleton and UnityAllSceneSingleton call on the managers they create.
    /// </summary>
    public interface IManagerBase
    {
        void Init();
        void OnInit();
        void OnTerminate();
        UnityEngine.HideFlags GetHideFlag();
        bool DestoryOnLoad();
    }
}
