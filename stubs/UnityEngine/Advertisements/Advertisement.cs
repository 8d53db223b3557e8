// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad service, so no ad is ever ready and a shown ad fails.
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public enum BannerPosition { BOTTOM_CENTER }

    public interface IUnityAdsListener
    {
        void OnUnityAdsReady(string placementId);
        void OnUnityAdsDidError(string message);
        void OnUnityAdsDidStart(string placementId);
        void OnUnityAdsDidFinish(string placementId, ShowResult showResult);
    }

    public static class Advertisement
    {
        static readonly List<IUnityAdsListener> listeners = new List<IUnityAdsListener>();

        public static void AddListener(IUnityAdsListener listener) => listeners.Add(listener);
        public static void Initialize(string gameId, bool testMode) { }
        public static bool IsReady(string placementId) => false;

        public static void Show() => Show(null);

        public static void Show(string placementId)
        {
            // Each listener hears Failed at once, inside the Show call, whereas the Unity Ads SDK
            // reports the result only after the ad has ended.
            foreach (IUnityAdsListener l in listeners.ToArray())
            {
                l.OnUnityAdsDidFinish(placementId, ShowResult.Failed);
            }
        }

        public static class Banner
        {
            public static void SetPosition(BannerPosition position) { }
            public static void Show(string placementId) { }
            public static void Hide(bool destroy) { }
        }
    }
}
