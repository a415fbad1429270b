/*
 * Holds every ad client behind one lazily created instance. The init methods create each client
 * and request its first ad, and most show methods display an ad and then request the next one.
 * AdMob and AdColony are reached through client interfaces, and the other networks through
 * AdNetwork objects keyed by ad kind. Rewarded videos from any network end in RewardedVideoEnded.
 * Every AdMob and AdColony show or hide method needs its init first, because those client fields
 * start null.
 */
using AdColony;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Every ad network the game uses, behind one object. A plain object, so it outlives scene loads:
/// the splash starts the networks once per run, and the scenes show and hide ads through it.
/// </summary>
public class AdsManager
{
    /// <summary>
    /// The instance is made on first use of Instance and never replaced.
    /// </summary>
    private static AdsManager instance;
    public static AdsManager Instance
    {
        get
        {
            if (instance == null)
                instance = new AdsManager();
            return instance;
        }
    }

    /// <summary>Puts the banner at the top left instead of the top right.</summary>
    public static bool BannerAtLeft;

    private IBannerClient banner;
    private IInterstitialClient interstitial;
    private INativeExpressAdClient smallNative, mediumNative, largeNative;
    private IAds adColony;
    /// <summary>
    /// Holds the one interstitial AdColony has handed over and not yet shown; it is null when there
    /// is none.
    /// </summary>
    private InterstitialAd adColonyAd;
    private string adColonyZone;
    private readonly AdNetwork unityAds = new AdNetwork("Unity Ads");
    private readonly AdNetwork heyzap = new AdNetwork("Heyzap");
    private readonly AdNetwork appLovin = new AdNetwork("AppLovin");
    private readonly AdNetwork admobVideo = new AdNetwork("AdMob");

    #region AdMob banner and interstitial
    public void initAdmobBanner(string id)
    {
        banner = new MobileAdsClient();
        // BannerAtLeft is read only here, so setting it later leaves an existing banner where it
        // is.
        banner.CreateBannerView(id, new AdSize(320, 50), BannerAtLeft ? AdPosition.TopLeft : AdPosition.TopRight);
        banner.LoadAd(new AdRequest());
    }
    public void showBanner()
    {
        banner.ShowBannerView();
    }
    public void hideBanner()
    {
        banner.HideBannerView();
    }

    public void initAdmobInterstitial(string id)
    {
        interstitial = new MobileAdsClient();
        interstitial.CreateInterstitialAd(id);
        interstitial.LoadAd(new AdRequest());
    }
    /// <summary>Shows the interstitial if it has loaded, and asks for the next one.</summary>
    public void ShowInterstitial()
    {
        // The next request goes out whether or not an ad was shown, so a later call can find one
        // ready.
        if (interstitial.IsLoaded())
            interstitial.ShowInterstitial();
        interstitial.LoadAd(new AdRequest());
    }

    /// <summary>
    /// All four level events show the same interstitial.
    /// </summary>
    public void LevelQuit()
    {
        ShowInterstitial();
    }
    public void LevelPause()
    {
        ShowInterstitial();
    }
    public void LevelComplete()
    {
        ShowInterstitial();
    }
    public void LevelFailed()
    {
        ShowInterstitial();
    }
    #endregion

    #region AdMob native ads
    public void initSmallNativeAd(string id, int width, int height, AdPosition position)
    {
        smallNative = NativeAd(id, width, height, position);
    }
    public void initMediumNativeAd(string id, int width, int height, AdPosition position)
    {
        mediumNative = NativeAd(id, width, height, position);
    }
    public void initLargeNativeAd(string id, int width, int height, AdPosition position)
    {
        largeNative = NativeAd(id, width, height, position);
    }
    /// <summary>Loads the ad and keeps it hidden until it is asked for.</summary>
    private static INativeExpressAdClient NativeAd(string id, int width, int height, AdPosition position)
    {
        INativeExpressAdClient ad = new MobileAdsClient();
        ad.CreateNativeExpressAdView(id, new AdSize(width, height), position);
        ad.LoadAd(new AdRequest());
        ad.HideNativeExpressAdView();
        return ad;
    }
    public void showNativeAds(string size)
    {
        // Only the exact strings small, medium and large do anything; any other size is ignored.
        if (size == "small")
            smallNative.ShowNativeExpressAdView();
        else if (size == "medium")
            mediumNative.ShowNativeExpressAdView();
        else if (size == "large")
            largeNative.ShowNativeExpressAdView();
    }
    public void hideSmallNativeAd()
    {
        smallNative.HideNativeExpressAdView();
    }
    public void hideMediumNativeAd()
    {
        mediumNative.HideNativeExpressAdView();
    }
    public void hideLargeNativeAd()
    {
        largeNative.HideNativeExpressAdView();
    }
    #endregion

    #region AdColony
    public void initAdcolonyAds(string zoneId, string appId)
    {
        AdColonyClient client = new AdColonyClient();
        // The handler is subscribed before the first request, so an ad handed over during the
        // RequestInterstitialAd call below is kept. Each new ad replaces the previous one.
        client.OnRequestInterstitial += ad => adColonyAd = ad;
        adColony = client;
        // The zone is kept for the request made after each show.
        adColonyZone = zoneId;
        adColony.Configure(appId, new AppOptions(), zoneId);
        adColony.RequestInterstitialAd(zoneId, new AdOptions());
    }
    public void showAdcolonyAD()
    {
        if (adColonyAd != null)
            adColony.ShowAd(adColonyAd);
        // adColonyAd is cleared whether or not it was shown, so the same ad is never shown twice.
        // The request below refills it through the handler when the client delivers.
        adColonyAd = null;
        adColony.RequestInterstitialAd(adColonyZone, new AdOptions());
    }
    #endregion

    #region Unity Ads, Heyzap, AppLovin
    public void InitUnityAds(string id)
    {
        unityAds.Start(id);
        // Both placements are loaded up front and reloaded after each show.
        unityAds.Load("video");
        unityAds.Load("rewarded video");
    }
    public void ShowUnityADS()
    {
        unityAds.Show("video");
        unityAds.Load("video");
    }
    public void ShowRewardedUnityADS()
    {
        // Show returns true when the video was watched. The result is paid out or reported before
        // the placement is reloaded.
        RewardedVideoEnded(unityAds.Show("rewarded video"));
        unityAds.Load("rewarded video");
    }

    public void InitHeyzap(string id)
    {
        heyzap.Start(id);
        heyzap.Load("interstitial");
    }
    public void heyzapShow()
    {
        heyzap.Show("interstitial");
        heyzap.Load("interstitial");
    }
    public void showTestSuite()
    {
        heyzap.ShowTestSuite();
    }

    public void InitAppLovin(string sdkKey)
    {
        // AppLovin only starts here. Its ads are loaded on demand and not reloaded after a show,
        // so LoadAppLovin or LoadAppLovinRewardedVideo must run before each one.
        appLovin.Start(sdkKey);
    }
    public void LoadAppLovin()
    {
        appLovin.Load("interstitial");
    }
    public void ShowAppLovin()
    {
        appLovin.Show("interstitial");
    }
    public void LoadAppLovinRewardedVideo()
    {
        appLovin.Load("rewarded video");
    }
    public void ShowAppLovinRewardedVideo()
    {
        RewardedVideoEnded(appLovin.Show("rewarded video"));
    }
    #endregion

    #region AdMob rewarded video
    public void RequestRewardBasedVideo(string id)
    {
        admobVideo.Start(id);
        admobVideo.Load("rewarded video");
    }
    public void ShowRewardBasedVideo()
    {
        // Unlike the Unity Ads placements, this video is not reloaded after showing, so another
        // RequestRewardBasedVideo is needed.
        RewardedVideoEnded(admobVideo.Show("rewarded video"));
    }
    #endregion

    /// <summary>
    /// Pays for a watched video, or shows the popup for one that could not be shown: in a level
    /// through GamePlayDesign, else through the main menu.
    /// </summary>
    private void RewardedVideoEnded(bool watched)
    {
        // A live level takes priority over the menu; if neither is live, the result is dropped.
        if (GamePlayDesign.Instance != null)
        {
            if (watched)
                GamePlayDesign.Instance.reward();
            else
                GamePlayDesign.Instance.rewardFail();
        }
        else if (MainMenu.Instance != null)
        {
            if (watched)
                MainMenu.Instance.rewardCoins();
            else
                MainMenu.Instance.rewardFail();
        }
    }
}
