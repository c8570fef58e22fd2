// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api). No ad network: LoadAd loads a blank
// ad at once; Show, Hide and Destroy only change what a run can read.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Bottom }

    public class AdSize
    {
        public static AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public Builder AddTestDevice(string deviceId)
            {
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public abstract class Ad
    {
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public bool loaded, shown, destroyed;

        /// <summary>
        /// Loads at once and never raises OnAdFailedToLoad, OnAdOpening, OnAdClosed or
        /// OnAdLeavingApplication, unlike the SDK, which loads over the network and may fail.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void Show()
        {
            shown = loaded && !destroyed;
        }

        public void Destroy()
        {
            destroyed = true;
            shown = false;
        }
    }

    public class BannerView : Ad
    {
        public BannerView(string adUnitId, AdSize size, AdPosition position) { }

        public void Hide()
        {
            shown = false;
        }
    }

    public class InterstitialAd : Ad
    {
        public InterstitialAd(string adUnitId) { }

        public bool IsLoaded()
        {
            return loaded && !destroyed;
        }
    }
}
