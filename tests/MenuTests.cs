/*
 * Checks the main menu by running Game.Run scripts that start from Game.ToMenu or Game.ToLevel1,
 * often on a prefs folder from Game.NewFolder. The tests cover panel navigation, bike buying in
 * the garage, level pages, sound and control toggles, ads and the links that share and rating
 * open. Several tests run twice on one folder to prove that a change is saved and read back.
 * Slices come from After and All on the output in script order, as in the level tests.
 */
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Saved prefs for the first test: music=1 is expected to mean sound off (MusicOff sprite,
    /// listener paused). levels=1 unlocks level 2 but not level 3. star0=3 fills all of level 1's
    /// stars and star1=1 fills only level 2's first.
    /// </summary>
    const string Saved = "coins=250\nlives=3\nbikes=2\ncontrol=\"true\"\nmusic=1\nlevels=1\nstar0=3\nstar1=1\n";

    [Fact]
    public void MenuOpensWithTheSavedState()
    {
        string output = Game.Run(Game.ToMenu + "show Coins\nshow Lives\nshow GarageBike3\nshow TiltImage\nshow MusicButton\n"
            + "show LevelButton2\nshow LevelButton3\nshow LevelButton3Star1\nshow LevelButton1Star3\nshow LevelButton2Star1\n"
            + "show LevelButton2Star2\nshow Hints\n", Game.NewFolder(Saved));
        Assert.Contains("text \"250\"", output.After("show Coins"));
        // The menu writes lives as "3 Lives", while inside a level the Lives text is the bare
        // number.
        Assert.Contains("text \"3 Lives\"", output.After("show Lives"));
        Assert.Contains("GarageBike3: active", output.After("show GarageBike3"));
        Assert.Contains("TiltImage: active", output.After("show TiltImage"));
        Assert.Contains("sprite MusicOff", output.After("show MusicButton"));
        // The script added here has no "wait 6", so this slice reads output produced by the
        // Game.ToMenu prefix.
        Assert.Contains("sound: listener paused", output.After("wait 6"));
        Assert.Contains("ads: AdMob banner banner-id shown", output.After("wait 6"));
        Assert.Contains("interactable True", output.After("show LevelButton2"));
        Assert.Contains("interactable False", output.After("show LevelButton3"));
        // Locked level 3 hides its stars entirely instead of showing them empty.
        Assert.Contains("LevelButton3Star1: inactive", output.After("show LevelButton3Star1"));
        Assert.Contains("sprite StarFull", output.After("show LevelButton1Star3"));
        Assert.Contains("sprite StarFull", output.After("show LevelButton2Star1"));
        Assert.Contains("sprite StarEmpty", output.After("show LevelButton2Star2"));
        // Any one of three hint openings is accepted, so the test doesn't depend on which hint
        // appears.
        Assert.Matches("text \"(Lean back|Stars unlock|Nitro)", output.After("show Hints"));
    }

    [Fact]
    public void MenuOpensOnTheLevelListWhenComingBackFromALevel()
    {
        // Going home from a level is expected to open the level list titled LEVELS instead of the
        // new game panel.
        string output = Game.Run(Game.ToLevel1 + "call GamePlayDesign.GameButtonDesign home\nwait 6\nshow LevelsPanel\nshow NewGamePanel\nshow Title\n");
        Assert.Contains("LevelsPanel: active", output.After("show LevelsPanel"));
        Assert.Contains("NewGamePanel: inactive", output.After("show NewGamePanel"));
        Assert.Contains("text \"LEVELS\"", output.After("show Title"));
    }

    [Fact]
    public void PanelsOpenAndBackOrEscapeLeadsHomeThenToTheQuitPanel()
    {
        string output = Game.Run(Game.ToMenu
            + "call MainMenu.MainMenuButtons career\nshow LevelsPanel\nkey Escape\nshow LevelsPanel\n"
            + "call MainMenu.MainMenuButtons garage\nshow GaragePanel\ncall MainMenu.MainMenuButtons back\nshow GaragePanel\n"
            + "call MainMenu.MainMenuButtons setting\nshow SettingPanel\nkey Escape\nshow SettingPanel\n"
            + "call MainMenu.MainMenuButtons quit\nshow QuitPanel\ncall MainMenu.MainMenuButtons back\nshow QuitPanel\n"
            + "key Escape\nshow QuitPanel\nwait 0.3\ncall MainMenu.MainMenuButtons quitYes\nshow QuitPanel\n");
        string[] levels = output.All("show LevelsPanel"), garage = output.All("show GaragePanel"),
            setting = output.All("show SettingPanel"), quit = output.All("show QuitPanel");
        Assert.Contains("LevelsPanel: active", levels[0]);
        Assert.Contains("LevelsPanel: inactive", levels[1]);
        Assert.Contains("GaragePanel: active", garage[0]);
        // Opening the garage hides the banner ad, and the first "back" slice (leaving the garage)
        // shows it again.
        Assert.Contains("ads: AdMob banner banner-id hidden", output.After("call MainMenu.MainMenuButtons garage"));
        Assert.Contains("GaragePanel: inactive", garage[1]);
        Assert.Contains("ads: AdMob banner banner-id shown", output.All("call MainMenu.MainMenuButtons back")[0]);
        Assert.Contains("SettingPanel: active", setting[0]);
        Assert.Contains("SettingPanel: inactive", setting[1]);
        Assert.Contains("QuitPanel: active", quit[0]);
        Assert.Contains("QuitPanel: inactive", quit[1]);
        // Escape on the home screen opens the quit panel, and an interstitial ad follows 0.3 s
        // later.
        Assert.Contains("QuitPanel: active", quit[2]);
        Assert.Contains("ads: AdMob interstitial interstitial-id shown", output.After("wait 0.3"));
        Assert.Contains("quit", output.After("call MainMenu.MainMenuButtons quitYes"));
        // The script has four "show QuitPanel" commands but only three slices are expected, so the
        // show after quitYes produces no output of its own.
        Assert.Equal(3, quit.Length);
    }

    [Fact]
    public void MusicButtonTurnsSoundOffAndTheChoiceIsKept()
    {
        string dir = Game.NewFolder();
        // music toggles sound off and saves music=1. The second run on the same folder must start
        // with MusicOff and turn sound back on with one press.
        string output = Game.Run(Game.ToMenu + "call MainMenu.MainMenuButtons music\nshow MusicButton\nprefs\n", dir);
        Assert.Contains("sound: listener paused", output.After("call MainMenu.MainMenuButtons music"));
        Assert.Contains("sprite MusicOff", output.After("show MusicButton"));
        Assert.Contains("music=1", output.After("prefs"));
        output = Game.Run(Game.ToMenu + "show MusicButton\ncall MainMenu.MainMenuButtons music\nshow MusicButton\n", dir);
        Assert.Contains("sprite MusicOff", output.All("show MusicButton")[0]);
        Assert.Contains("sound: listener on", output.After("call MainMenu.MainMenuButtons music"));
        Assert.Contains("sprite MusicOn", output.All("show MusicButton")[1]);
    }

    [Fact]
    public void GarageBuysWithCoinsRefusesWithoutAndSelectsTheBike()
    {
        // The run starts with 5000 coins. Buying the 3000 bike leaves 2000 and enables Select. The
        // next bike costs 6000, more than 2000, so NotEnoughCoins and Locked appear and are gone
        // 1.1 s later.
        string output = Game.Run(Game.ToMenu + "call MainMenu.MainMenuButtons garage\ncall MainMenu.MainMenuButtons nextB\n"
            + "show Price\nshow Select\ncall MainMenu.MainMenuButtons purchase\nshow Coins\nshow Select\nshow Buy\n"
            + "call MainMenu.MainMenuButtons nextB\nshow Price\ncall MainMenu.MainMenuButtons purchase\nshow NotEnoughCoins\nshow Locked\n"
            + "wait 1.1\nshow NotEnoughCoins\nshow Locked\ncall MainMenu.MainMenuButtons prevB\nshow BikeName2\nshow GarageBike2\n"
            + "call MainMenu.MainMenuButtons select\nshow NewGamePanel\nprefs\ncall MainMenu.LevelSelection 1\nwait 0.5\nshow Lives\n",
            Game.NewFolder("coins=5000\nlives=1\n"));
        Assert.Contains("text \"3000\"", output.All("show Price")[0]);
        Assert.Contains("interactable False", output.All("show Select")[0]);
        Assert.Contains("text \"2000\"", output.After("show Coins"));
        Assert.Contains("interactable True", output.All("show Select")[1]);
        Assert.Contains("Buy: inactive", output.After("show Buy"));
        Assert.Contains("text \"6000\"", output.All("show Price")[1]);
        Assert.Contains("NotEnoughCoins: active", output.All("show NotEnoughCoins")[0]);
        Assert.Contains("Locked: active", output.All("show Locked")[0]);
        Assert.Contains("NotEnoughCoins: inactive", output.All("show NotEnoughCoins")[1]);
        Assert.Contains("Locked: inactive", output.All("show Locked")[1]);
        Assert.Contains("BikeName2: active", output.After("show BikeName2"));
        Assert.Contains("GarageBike2: active", output.After("show GarageBike2"));
        Assert.Contains("NewGamePanel: active", output.After("show NewGamePanel"));
        // Buying and selecting the second bike saves bike1=1 and bikes=1, so both keys use index 1
        // for the second bike. The expected keys sit next to each other in the order the prefs
        // command prints them.
        Assert.Contains("bike1=1\nbikes=1\ncoins=2000", output.After("prefs"));
        Assert.Contains("text \"5\"", output.After("show Lives")); // bike 2 has 4 lives, plus 1 saved
    }

    [Fact]
    public void TheSelectedBikeIsPlayedAfterTheProgramStartsAgain()
    {
        // prevB from the first bike reaches the third, the one priced 6000 in the test above,
        // which 9000 coins can pay for.
        string dir = Game.NewFolder("coins=9000\n");
        Game.Run(Game.ToMenu + "call MainMenu.MainMenuButtons garage\ncall MainMenu.MainMenuButtons prevB\n"
            + "call MainMenu.MainMenuButtons purchase\ncall MainMenu.MainMenuButtons select\n", dir);
        // A fresh run on the same folder plays Bike3 with 8 lives, the same as the level 12 test
        // with bikes=2.
        string output = Game.Run(Game.ToLevel1 + "show Bike3\nshow Lives\n", dir);
        Assert.Contains("Bike3: active", output.After("show Bike3"));
        Assert.Contains("text \"8\"", output.After("show Lives"));
    }

    [Fact]
    public void LevelPagesTurnAndALevelButtonStartsThatLevel()
    {
        // Lback from page 1 shows page 2, and a second Lback returns to page 1.
        string output = Game.Run(Game.ToMenu + "call MainMenu.MainMenuButtons career\ncall MainMenu.MainMenuButtons Lback\n"
            + "show LevelPage1\nshow LevelPage2\ncall MainMenu.MainMenuButtons Lback\nshow LevelPage1\n"
            + "call MainMenu.LevelSelection 3\nshow LoadingPanel\nwait 0.5\nshow Level3\nshow Lives\n", Game.NewFolder("lives=2\n"));
        Assert.Contains("LevelPage1: inactive", output.All("show LevelPage1")[0]);
        Assert.Contains("LevelPage2: active", output.After("show LevelPage2"));
        Assert.Contains("LevelPage1: active", output.All("show LevelPage1")[1]);
        string start = output.After("call MainMenu.LevelSelection 3");
        // Starting a level hides the banner ad and shows an interstitial before the loading panel
        // hands over to scene2.
        Assert.Contains("ads: AdMob banner banner-id hidden", start);
        Assert.Contains("ads: AdMob interstitial interstitial-id shown", start);
        Assert.Contains("LoadingPanel: active", output.After("show LoadingPanel"));
        Assert.Contains("scene: scene2", output.After("wait 0.5"));
        Assert.Contains("Level3: active", output.After("show Level3"));
        // With two saved lives and no bike chosen, level 3 is expected to show 4 lives.
        Assert.Contains("text \"4\"", output.After("show Lives"));
    }

    [Fact]
    public void ShareMoreGamesAndRateUsReachThePhone()
    {
        // The share text and RateUS both carry the game's own store page. The rateUs menu button
        // is expected to open a different game's page, and moreBtnClicked opens the developer's
        // page.
        string output = Game.Run(Game.ToMenu + "call MainMenu.shareBtnClicked\ncall MainMenu.moreBtnClicked\n"
            + "call MainMenu.MainMenuButtons rateUs\ncall MainMenu.RateUS\n");
        Assert.Contains("share: ", output.After("call MainMenu.shareBtnClicked"));
        Assert.Contains("https://play.google.com/store/apps/details?id=com.example.bikegame", output.After("call MainMenu.shareBtnClicked"));
        Assert.Contains("url: https://play.google.com/store/apps/developer?id=Example+Studio", output.After("call MainMenu.moreBtnClicked"));
        Assert.Contains("url: https://play.google.com/store/apps/details?id=com.example.trailgame", output.After("call MainMenu.MainMenuButtons rateUs"));
        Assert.Contains("url: https://play.google.com/store/apps/details?id=com.example.bikegame", output.After("call MainMenu.RateUS"));
    }

    [Fact]
    public void SetLivesShowsTheSavedLives()
    {
        string dir = Game.NewFolder();
        // The reward in the first run saves 10 lives, and SetLives in a second run on the same
        // folder shows them as "10 Lives".
        Game.Run(Game.ToLevel1 + "call GamePlayDesign.InappReward\n", dir);
        string output = Game.Run(Game.ToMenu + "call MainMenu.SetLives\nshow Lives\n", dir);
        Assert.Contains("text \"10 Lives\"", output.After("show Lives"));
    }
}
