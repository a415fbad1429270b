// Stand-in for the Google Mobile Ads plug-in (not its code): the types the project's client
// interfaces name, and one client for banners, interstitials and native express views that
// writes what it does to the log.
using System;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }

    public class AdSize
    {
        public readonly int Width, Height;

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public override string ToString() => Width + "x" + Height;
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class CustomNativeEventArgs : EventArgs { }

#pragma warning disable CS0067 // a stand-in has no clicks and no failing network
    public class MobileAdsClient : IBannerClient, IInterstitialClient, INativeExpressAdClient
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        string ad;
        bool isView, loaded;

        void Create(string kind, string adUnitId, string place, bool view)
        {
            ad = kind + " " + adUnitId;
            isView = view;
            Log("created" + place);
        }

        void Log(string what) => Engine.Log("ads: AdMob " + ad + " " + what);

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) => Create("banner", adUnitId, " " + adSize + " at " + position, true);
        public void CreateBannerView(string adUnitId, AdSize adSize, int x, int y) => Create("banner", adUnitId, " " + adSize + " at " + x + "," + y, true);
        public void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position) => Create("native", adUnitId, " " + adSize + " at " + position, true);
        public void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y) => Create("native", adUnitId, " " + adSize + " at " + x + "," + y, true);
        public void CreateInterstitialAd(string adUnitId) => Create("interstitial", adUnitId, "", false);

        /// <summary>Loads the ad; a banner or native view shows it as soon as it is loaded.</summary>
        public void LoadAd(AdRequest request)
        {
            // This stub finishes loading at once and raises OnAdLoaded inside LoadAd, unlike the
            // Google Mobile Ads plug-in, which loads over the network and raises the event later.
            loaded = true;
            Log(isView ? "loaded and shown" : "loaded");
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() => loaded;

        public void ShowInterstitial()
        {
            if (!loaded)
            {
                Log("not loaded");
                return;
            }
            loaded = false;
            Log("shown");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            // This stub raises OnAdClosed right after OnAdOpening; in the plug-in it comes when
            // the user closes the ad.
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void ShowBannerView() => Log("shown");
        public void HideBannerView() => Log("hidden");
        public void DestroyBannerView() => Log("destroyed");
        public void ShowNativeExpressAdView() => Log("shown");
        public void HideNativeExpressAdView() => Log("hidden");
        public void DestroyNativeExpressAdView() => Log("destroyed");
        public void DestroyInterstitial() => Log("destroyed");
    }
#pragma warning restore CS0067
}
