// Stand-in for the Unity Ads service (UnityEngine.Advertisements): always ready, and a shown ad
// is watched to the end, reporting Finished through resultCallback, unless a test sets result.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static int shown;
        public static ShowResult result = ShowResult.Finished;
        public static bool IsReady() { return true; }

        public static void Show(string zoneId, ShowOptions options)
        {
            shown++;
            Debug.Log("[Advertisement] ad shown");
            if (options != null && options.resultCallback != null) options.resultCallback(result);
        }
    }
}
