// Stand-in for the Chartboost SDK (ChartboostSDK). No ad network: caching loads a blank
// interstitial at once, and showing it only counts it for a run to read.
using System;

namespace ChartboostSDK
{
    public enum CBImpressionError { NoAdFound }

    public class CBLocation
    {
        public static CBLocation Default = new CBLocation();

        public override string ToString()
        {
            return "Default";
        }
    }

    public static class Chartboost
    {
        public static Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
        public static Action<CBLocation> didDismissInterstitial, didCloseInterstitial, didClickInterstitial, didCacheInterstitial, didDisplayInterstitial;
        public static Func<CBLocation, bool> shouldDisplayInterstitial;
        static bool cached;
        public static int interstitialsShown;

        public static void cacheInterstitial(CBLocation location)
        {
            cached = true;
            didCacheInterstitial?.Invoke(location);
        }

        /// <summary>Shows a cached interstitial when the delegate agrees.</summary>
        public static void showInterstitial(CBLocation location)
        {
            if (!cached || shouldDisplayInterstitial?.Invoke(location) == false)
                return;
            cached = false;
            interstitialsShown++;
            didDisplayInterstitial?.Invoke(location);
        }
    }
}
