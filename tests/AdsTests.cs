/*
 * Runs the example program on command scripts through Game.Run and checks its log for the ad code:
 * the splash screen's timing and one start per network, each ad button reaching its network, and
 * rewarded videos paying coins or restoring Continue. It also covers the popup for a video not yet
 * loaded and the loading screen's banner and level load. Each assertion reads only what one
 * command printed, through After for its last run or All for every run in order.
 */
using System.Linq;
using Xunit;

public class AdsTests
{
    /// <summary>
    /// These are the start lines of each ad network and ad unit; the splash test expects every one
    /// exactly once over the whole run.
    /// </summary>
    static readonly string[] Starts =
    {
        "ads: AdMob banner banner-id created 320x50 at TopLeft", "ads: AdMob interstitial interstitial-id loaded",
        "ads: Unity Ads started", "ads: Heyzap started", "ads: AppLovin started", "ads: AppLovin interstitial loading",
        "ads: AppLovin rewarded video loading", "ads: AdColony configured adcolony-app with zones adcolony-zone",
        "ads: AdMob native native-small-id created 280x80", "ads: AdMob native native-medium-id created 280x132",
        "ads: AdMob native native-large-id created 280x250",
    };

    [Fact]
    public void SplashStartsEachNetworkOnceAndOpensTheMenuAfterFiveSeconds()
    {
        // The waits of 4.9 s and 0.2 s bracket five seconds: 245 frames of 0.02 s must leave the
        // menu unloaded, and ten more frames (5.1 s) must load it. The sleep-timeout line must
        // appear twice, once from the first splash and once from the reloaded Splash, yet no
        // network start may repeat.
        string output = Game.Run("wait 4.9\nwait 0.2\nload Splash\nwait 6\n");
        Assert.Equal(2, output.Count("screen: sleep timeout -1"));
        Assert.DoesNotContain("scene: MainMenu", output.After("wait 4.9"));
        Assert.Contains("scene: MainMenu", output.After("wait 0.2"));
        Assert.Contains("scene: MainMenu", output.After("wait 6"));
        foreach (string start in Starts)
            Assert.Equal(1, output.Count(start));
    }

    [Fact]
    public void EachAdButtonReachesItsNetwork()
    {
        var buttons = new (string call, string log)[]
        {
            ("adcolonyShow", "ads: AdColony interstitial ad1 shown"),
            ("requestAdmobRewarded", "ads: AdMob rewarded video loading"),
            ("showSmallNativeAd", "ads: AdMob native native-small-id shown"),
            ("showmediumNativeAd", "ads: AdMob native native-medium-id shown"),
            ("showlargeNativeAd", "ads: AdMob native native-large-id shown"),
            ("hideSmallNativeAd", "ads: AdMob native native-small-id hidden"),
            ("hideMediumNativeAd", "ads: AdMob native native-medium-id hidden"),
            ("hideLargeNativeAd", "ads: AdMob native native-large-id hidden"),
            ("showAdmobBanner", "ads: AdMob banner banner-id shown"),
            ("hideAdmobBanner", "ads: AdMob banner banner-id hidden"),
            ("showAdmobInterstitial", "ads: AdMob interstitial interstitial-id shown"),
            ("showUnityAD", "ads: Unity Ads video shown"),
            ("showApplovin", "ads: AppLovin interstitial shown"),
            ("loadApplovin", "ads: AppLovin interstitial loading"),
            ("showRewardedApplovin", "ads: AppLovin rewarded video shown"),
            ("showHeyzap", "ads: Heyzap interstitial shown"),
            ("showTestSuite", "ads: Heyzap test suite shown"),
        };
        // The button calls sit between two 1.1-second waits. Because After returns only one
        // command's output, each expected line must be logged by its own call. The AdMob rewarded
        // video is shown 1.1 s after its request, and rewardedVideoFtn 4 s later must leave Coins
        // at 100.
        string output = Game.Run("wait 1.1\n" + string.Concat(buttons.Select(b => "call adInitialize." + b.call + "\n"))
            + "wait 1.1\ncall adInitialize.showAdmobRewarded\nwait 4\ncall rewardedvideo.rewardedVideoFtn\nshow Coins\n");
        foreach (var (call, log) in buttons)
            Assert.Contains(log, output.After("call adInitialize." + call));
        Assert.Contains("ads: AdMob rewarded video shown", output.After("call adInitialize.showAdmobRewarded"));
        Assert.Contains("ads: Unity Ads rewarded video shown", output.After("call rewardedvideo.rewardedVideoFtn"));
        Assert.Contains("text \"100\"", output.After("show Coins"));
    }

    [Fact]
    public void RewardedVideoPaysCoinsInTheMenuAndBringsBackContinueInALevel()
    {
        // The menu's reward must show 100 coins and save coins=100. VideoText must read Loading at
        // 0.3 s and Video Not Found! 3.5 s later. After the landmine contact, Continue stays
        // inactive until the watch-video button restores it and hides WatchVideo.
        string output = Game.Run(Game.ToMenu + "call MainMenu.MainMenuButtons reward\nshow Coins\nwait 0.3\nshow VideoText\n"
            + "wait 3.5\nshow VideoText\nprefs\n"
            // A level entered with no lives offers the video instead of continue.
            + "load scene2\nwait 1\ntouch landmine Bike1\nwait 1\nshow Continue\ncall GamePlayDesign.GameButtonDesign watchvideo\n"
            + "show Continue\nshow WatchVideo\n");
        Assert.Contains("text \"100\"", output.After("show Coins"));
        Assert.Contains("coins=100", output.After("prefs"));
        Assert.Contains("text \"Loading", output.All("show VideoText")[0]);
        Assert.Contains("text \"Video Not Found!\"", output.All("show VideoText")[1]);
        Assert.Contains("Continue: inactive", output.All("show Continue")[0]);
        Assert.Contains("ads: Unity Ads rewarded video shown", output.After("call GamePlayDesign.GameButtonDesign watchvideo"));
        Assert.Contains("Continue: active", output.All("show Continue")[1]);
        Assert.Contains("WatchVideo: inactive", output.After("show WatchVideo"));
    }

    [Fact]
    public void VideoShownBeforeItLoadedShowsTheFailedPopupUntilClosed()
    {
        // Of two quick reward presses, the first pays the 100 coins and the second finds no loaded
        // video. The popup must then go active, inactive after close, and repeat that in scene2,
        // giving the four states checked below.
        string output = Game.Run(Game.ToMenu + "call MainMenu.MainMenuButtons reward\ncall MainMenu.MainMenuButtons reward\n"
            + "show Coins\nshow VideoFailed\ncall MainMenu.MainMenuButtons close\nshow VideoFailed\n"
            + "load scene2\nwait 1\ntouch landmine Bike1\nwait 1\ncall GamePlayDesign.RewardedVideo\ncall GamePlayDesign.RewardedVideo\n"
            + "show VideoFailed\ncall GamePlayDesign.GameButtonDesign close\nshow VideoFailed\n");
        Assert.Contains("ads: Unity Ads rewarded video failed: not loaded", output.All("call MainMenu.MainMenuButtons reward")[1]);
        Assert.Contains("text \"100\"", output.After("show Coins"));
        string[] popup = output.All("show VideoFailed");
        Assert.Contains("VideoFailed: active", popup[0]);
        Assert.Contains("VideoFailed: inactive", popup[1]);
        Assert.Contains("VideoFailed: active", popup[2]);
        Assert.Contains("VideoFailed: inactive", popup[3]);
    }

    [Fact]
    public void LoadingScreenShowsTheBannerAtSixSecondsAndLoadsTheLevelAtNine()
    {
        // Counted from the load, the waits of 5.9 s and 0.2 s bracket the six-second banner. At
        // 9.1 s the slider must read 0.1 or more but below 1, and by 9.6 s scene2 must be loaded.
        string output = Game.Run("load Loading\nwait 5.9\nwait 0.2\nwait 3\nshow Slider\nwait 0.5\n");
        Assert.DoesNotContain("banner-id shown", output.After("wait 5.9"));
        Assert.Contains("ads: AdMob banner banner-id shown", output.After("wait 0.2"));
        Assert.Matches(@"value 0\.[1-9]", output.After("show Slider"));
        Assert.Contains("scene: scene2", output.After("wait 0.5"));
    }
}
