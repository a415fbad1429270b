// Stand-in for the AdColony SDK (not its code): the types its IAds interface names, and one client
// that writes what it does to the log. An interstitial can be requested for a configured zone and
// shown.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AdColony
{
    public class AppOptions { }

    public class AdOptions { }

    public class Zone
    {
        public string Identifier;
    }

    public class InterstitialAd
    {
        public string Id, ZoneId;
    }

    public class AdColonyClient : IAds
    {
        /// <summary>Hands on an interstitial that RequestInterstitialAd has filled.</summary>
        public event Action<InterstitialAd> OnRequestInterstitial;
        readonly List<string> zones = new List<string>();
        AppOptions options;
        int count;

        static void Log(string what) => Engine.Log("ads: AdColony " + what);

        public void Configure(string appId, AppOptions options, params string[] zoneIds)
        {
            this.options = options;
            zones.AddRange(zoneIds);
            Log("configured " + appId + " with zones " + string.Join(",", zoneIds));
        }

        public void RequestInterstitialAd(string zoneId, AdOptions adOptions)
        {
            if (GetZone(zoneId) == null)
            {
                Log("no zone " + zoneId);
                return;
            }
            var ad = new InterstitialAd { Id = "ad" + ++count, ZoneId = zoneId };
            Log("interstitial " + ad.Id + " ready in " + zoneId);
            // This stub hands the ad over inside RequestInterstitialAd, unlike the AdColony SDK,
            // which requests it over the network and calls back later.
            OnRequestInterstitial?.Invoke(ad);
        }

        public void ShowAd(InterstitialAd ad) => Log("interstitial " + ad.Id + " shown");

        public Zone GetZone(string zoneId) => zones.Contains(zoneId) ? new Zone { Identifier = zoneId } : null;
        public AppOptions GetAppOptions() => options;
        public void SetAppOptions(AppOptions options) => this.options = options;
        /// <summary>
        /// This stub returns fixed text, where the SDK returns its version.
        /// </summary>
        public string GetSDKVersion() => "stand-in";
        public string GetUserID() => null;
        public void SendCustomMessage(string type, string content) => Log("message " + type);
        public void LogInAppPurchase(string transactionId, string productId, int purchasePriceMicro, string currencyCode) => Log("purchase " + productId);
        public void CancelAd(InterstitialAd ad) => Log("interstitial " + ad.Id + " cancelled");
        public void DestroyAd(string id) => Log("destroyed " + id);
    }
}
