using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform side of a native express view. It has the same five events and create overloads as
    /// the banner client.
    /// </summary>
    public interface INativeExpressAdClient
    {
        // NativeExpressAd events.
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a NativeExpress ad view and sets it up to do its thing.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);
        /// <summary>
        /// Places the view at x and y instead of a fixed AdPosition.
        /// </summary>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        // Loads and shows an ad with the given ad request.
        void LoadAd(AdRequest request);

        // Shows the NativeExpress ad if it's hidden.
        void ShowNativeExpressAdView();

        // Hides the NativeExpress ad from the screen.
        void HideNativeExpressAdView();

        // Destroys the NativeExpress ad to free resources.
        void DestroyNativeExpressAdView();
    }
}
