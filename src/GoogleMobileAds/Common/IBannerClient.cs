using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform side of a banner view. Load results and user actions come back through the five
    /// events.
    /// </summary>
    public interface IBannerClient
    {
        // Client events.
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view and sets it up to do its thing.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        /// <summary>
        /// Places the banner at x and y instead of a fixed AdPosition.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // Loads and shows an ad with the given ad request.
        void LoadAd(AdRequest request);

        // Shows the banner ad if it's hidden.
        void ShowBannerView();

        // Hides the banner ad from the screen.
        void HideBannerView();

        // Destroys the banner ad to free resources.
        void DestroyBannerView();
    }
}
