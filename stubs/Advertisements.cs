// Stand-in for the Unity Ads service, not the service: no ad is fetched or shown. Initialize makes
// every placement ready, Show and Banner.Show write a line, and a rewarded show reports Finished.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
        }

        public static bool IsReady(string placementId)
        {
            return initialized;
        }

        public static void Show(string placementId)
        {
            Debug.Log("advertisement shown: " + placementId);
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Show(placementId);
            options.resultCallback?.Invoke(ShowResult.Finished);
        }

        public static class Banner
        {
            public static void Show(string placementId)
            {
                Debug.Log("banner shown: " + placementId);
            }
        }
    }
}
