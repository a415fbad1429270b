/*
 * Sets up the ad SDKs when a scene starts and gives public one-line methods that pass calls on to
 * AdsManager.Instance. Awake keeps the screen on, sets time to normal speed and schedules a move
 * to the next scene after 5 seconds. Only on the first Awake in the process does it pass the
 * serialized ids, native sizes and positions to AdsManager's init and load calls.
 */
using UnityEngine;

public class adInitialize : MonoBehaviour {
	// Admob Ids
	[SerializeField] private string BannerId;
	[SerializeField] private string InterstitialId;
	[SerializeField]private string unityid;
	[SerializeField]private string heyzappid;
	[SerializeField]private string admobRewardedVideo;
   
	//AdColony Ids
	public string adcolonyZoneID;
	public string adcolonyAppID;

	//Applovin Code:
	[SerializeField] private string AppLovin_sdk_Key= "APPLOVIN_SDK_KEY";




	// Native Ad Ids
	public string smallNativeID;
	public string mediumNativeID;
	public string largeNativeID;



	//Native Ads Positions

	public GoogleMobileAds.Api.AdPosition smallNativePosition;
	public GoogleMobileAds.Api.AdPosition mediumNativePosition;
	public GoogleMobileAds.Api.AdPosition largeNativePosition;


	/// <summary>
	/// Width and height pairs for the three native ad sizes, passed to the matching init calls; all
	/// three widths default to 280.
	/// </summary>
	public int smallheight = 80;
	public int smallwidth = 280;
	public int mediumheight = 132;
	public int mediumwidth = 280;
	public int largeheight = 250;
	public int largewidth = 280;

	/// <summary>
	/// Static, so once set to false it stays false across scene loads, and later Awake calls skip
	/// SDK setup.
	/// </summary>
	public static bool initializeOnce = true;

	void Awake()
	{

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Scheduled on every Awake, not just the first, so each load of this scene moves on after
        // 5 seconds.
        Invoke("NextLevel", 5);
        // Sets normal speed so this scene runs even if the time scale was changed before it
        // loaded.
        Time.timeScale = 1;
		if (initializeOnce) {
			AdsManager.BannerAtLeft = true;

            AdsManager.Instance.initAdmobBanner (BannerId);
			AdsManager.Instance.initAdmobInterstitial (InterstitialId);
			AdsManager.Instance.InitUnityAds(unityid);
			AdsManager.Instance.InitHeyzap(heyzappid);

			AdsManager.Instance.InitAppLovin(AppLovin_sdk_Key);
			// AppLovin is loaded right after its init, and its rewarded video is loaded last in
			// this block.
			AdsManager.Instance.LoadAppLovin();

            AdsManager.Instance.initAdcolonyAds(adcolonyZoneID, adcolonyAppID);
            AdsManager.Instance.initSmallNativeAd(smallNativeID, smallwidth, smallheight, smallNativePosition);
            AdsManager.Instance.initMediumNativeAd(mediumNativeID, mediumwidth, mediumheight, mediumNativePosition);
            AdsManager.Instance.initLargeNativeAd(largeNativeID, largewidth, largeheight, largeNativePosition);

			AdsManager.Instance.LoadAppLovinRewardedVideo ();
		
			initializeOnce = false;

		}


	}

	// Use this for initialization
	void Start () {

	}
	
    void NextLevel()
    {
        // Loads the scene with the next build index, for example index 0 goes to 1; the current
        // scene must not be the last one in the build list.
        Application.LoadLevel(Application.loadedLevel + 1);
    }

    #region AD-COLONY

    public void adcolonyShow()
	{
        AdsManager.Instance.showAdcolonyAD();
    }
    #endregion
    #region AD-MOB
    #region AD-MOB Rewarded Video

    public void requestAdmobRewarded()
    {
        // The rewarded video id is passed with each request, not at setup.
        AdsManager.Instance.RequestRewardBasedVideo(admobRewardedVideo);
    }
    public void showAdmobRewarded()
    {
        AdsManager.Instance.ShowRewardBasedVideo();
    }

    #endregion

    public void showSmallNativeAd()
	{
        // Native ads are chosen by a size string: small, medium or large.
        AdsManager.Instance.showNativeAds("small");
     }
	
	public void showmediumNativeAd()
	{
        AdsManager.Instance.showNativeAds("medium");
    }
	public void showlargeNativeAd()
	{
        AdsManager.Instance.showNativeAds("large");
    }




	public void showAdmobBanner()
	{
  AdsManager.Instance.showBanner ();

	}
    public void hideSmallNativeAd()
    {
        AdsManager.Instance.hideSmallNativeAd();
    }
    public void hideMediumNativeAd()
    {
        AdsManager.Instance.hideMediumNativeAd();
    }
    public void hideLargeNativeAd()
    {
        AdsManager.Instance.hideLargeNativeAd();
    }
    public void hideAdmobBanner()
	{
        AdsManager.Instance.hideBanner();

    }
	public void showAdmobInterstitial()
	{
        AdsManager.Instance.ShowInterstitial();

	}

	#endregion



	public void showUnityAD()
	{
        AdsManager.Instance.ShowUnityADS();

    }

	public void showApplovin()
	{
        AdsManager.Instance.ShowAppLovin() ;

    }
    public void loadApplovin()
    {
        AdsManager.Instance.LoadAppLovin() ;

    }


    public void showRewardedApplovin()
    {
      AdsManager.Instance.ShowAppLovinRewardedVideo() ;

	}
	public void showHeyzap()
	{
        AdsManager.Instance.heyzapShow();

    }
	public void showTestSuite()
	{
		AdsManager.Instance.showTestSuite();
	}


}
