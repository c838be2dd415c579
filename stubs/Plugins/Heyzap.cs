// Stand-in for the Heyzap ad plug-in: no ad network; a video is available and Show hands
// StandInState to the listener unless a test sets otherwise.
using System;

namespace Heyzap
{
    public class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string state, string tag);

        public static bool StandInAvailable = true;
        public static string StandInState = "incentivized_result_complete";
        static AdDisplayListener listener;

        public static void Fetch() { }

        public static bool IsAvailable() { return StandInAvailable; }

        public static void SetDisplayListener(AdDisplayListener displayListener) { listener = displayListener; }

        public static void Show() { Show(null); }

        public static void Show(string tag)
        {
            Console.WriteLine("HZIncentivizedAd.Show");
            if (listener != null)
                listener(StandInState, tag);
        }
    }
}
