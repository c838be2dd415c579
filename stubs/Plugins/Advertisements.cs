// Stand-in for the Unity Ads plug-in (UnityEngine.Advertisements): no ad network; an ad is ready and
// reports Finished unless a test sets StandInReady or StandInResult.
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
        public static bool StandInReady = true;
        public static ShowResult StandInResult = ShowResult.Finished;

        public static bool IsReady() { return StandInReady; }

        public static bool IsReady(string placementId) { return StandInReady; }

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("Advertisement.Show " + placementId);
            if (options != null && options.resultCallback != null)
                options.resultCallback(StandInResult);
        }
    }
}
