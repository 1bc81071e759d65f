// Stand-in for the Heyzap ad network SDK: no ad is available until the host says the network
// filled one; showing one is printed; the display listener hears how a shown rewarded ad ended
// only from the host.
using UnityEngine;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        public static void Start(string publisherId, int options) { }

        // ---- host entries -----------------------------------------------------------
        /// <summary>The network has an ad of every kind ready.</summary>
        public static void Fill() { HZIncentivizedAd.ready = HZInterstitialAd.ready = HZVideoAd.ready = true; }
        /// <summary>The player watched the rewarded ad on screen to its end, or closed it early.</summary>
        public static bool Finish(bool complete)
        {
            if (!HZIncentivizedAd.onScreen) return false;
            HZIncentivizedAd.onScreen = false;
            HZIncentivizedAd.listener?.Invoke(complete ? "incentivized_result_complete" : "incentivized_result_incomplete", "default");
            return true;
        }
        public static void Reset() { HZIncentivizedAd.ready = HZIncentivizedAd.onScreen = HZInterstitialAd.ready = HZVideoAd.ready = false; HZIncentivizedAd.listener = null; }
        internal static void Shown(string kind) => Host.Say("[ad shown] " + kind);
    }

    public static class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string adState, string adTag);
        internal static bool ready, onScreen;
        internal static AdDisplayListener listener;
        public static void Fetch() { }
        public static bool IsAvailable() => ready;
        public static void Show() { if (ready) { ready = false; onScreen = true; HeyzapAds.Shown("rewarded video"); } }
        public static void SetDisplayListener(AdDisplayListener l) => listener = l;
    }

    public static class HZInterstitialAd
    {
        internal static bool ready;
        public static void Show() { if (ready) { ready = false; HeyzapAds.Shown("interstitial"); } }
    }

    public static class HZVideoAd
    {
        internal static bool ready;
        public static void Fetch() { }
        public static bool IsAvailable() => ready;
        public static void Show() { if (ready) { ready = false; HeyzapAds.Shown("video"); } }
    }
}
