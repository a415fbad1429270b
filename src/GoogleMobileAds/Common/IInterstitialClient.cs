using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform side of an interstitial. IsLoaded lets a caller check readiness before
    /// ShowInterstitial, and load results come back through the events.
    /// </summary>
    public interface IInterstitialClient
    {
        // Client events.
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Loads an interstitial ad with the given ad request.
        void LoadAd(AdRequest request);

        // Returns whether the interstitial has loaded.
        bool IsLoaded();

        // Shows the interstitial ad.
        void ShowInterstitial();

        // Destroys the interstitial to free resources.
        void DestroyInterstitial();
    }
}
