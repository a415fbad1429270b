/*
 * Builds each scene's objects in code when the engine asks for them. Register pairs scene names
 * with builder methods. Each builder creates named, tagged and parented objects through the small
 * helpers, then wires them into the scripts' public fields. Add also sets private fields by
 * reflection, so a script gets the same data the inspector would give it. Builders must create the
 * objects a field points at before assigning them, which is why lives[1] is filled in late.
 */
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's four scenes, built in code in place of the editor's scene files, with just the
/// objects, names, tags and children the scripts look up.
/// </summary>
static class Scenes
{
    /// <summary>
    /// Splash is registered first, and Program starts the game with LoadLevel(0).
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("Splash", Splash);
        Engine.AddScene("MainMenu", Menu);
        Engine.AddScene("scene2", Level);
        Engine.AddScene("Loading", Loading);
    }

    /// <summary>
    /// An object made with active false starts hidden. With no parent, it sits at the scene root.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        var g = new GameObject(name) { tag = tag };
        if (parent != null)
            g.transform.parent = parent.transform;
        g.SetActive(active);
        return g;
    }

    /// <summary>Adds a component and fills fields, private ones too, as the inspector does.</summary>
    static T Add<T>(GameObject g, params (string field, object value)[] fields) where T : Component, new()
    {
        var c = g.AddComponent<T>();
        foreach (var (field, value) in fields)
            typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(c, value);
        return c;
    }

    static Text Label(string name, GameObject parent = null, bool active = true) => Obj(name, parent, active).AddComponent<Text>();

    /// <summary>
    /// Each button gets an Image beside the Button. The level buttons below use interactable false.
    /// </summary>
    static Button Btn(string name, GameObject parent = null, bool interactable = true)
    {
        var g = Obj(name, parent);
        g.AddComponent<Image>();
        var b = g.AddComponent<Button>();
        b.interactable = interactable;
        return b;
    }

    static Slider Slider(GameObject parent) => Obj("Slider", parent).AddComponent<Slider>();

    /// <summary>
    /// Names count from 1, so Children(p, "Floor", 3) gives Floor1, Floor2 and Floor3 in that
    /// order, all sharing the same tag and active state.
    /// </summary>
    static GameObject[] Children(GameObject parent, string prefix, int count, bool active = true, string tag = "Untagged") =>
        Enumerable.Range(1, count).Select(i => Obj(prefix + i, parent, active, tag)).ToArray();

    static void Music(AudioClip clip)
    {
        var music = Obj("Music");
        music.AddComponent<AudioSource>();
        // The crowd clip is the same in every scene; only the second clip differs.
        Add<PlaySound>(music, ("CrowdSound", new AudioClip("crowd")), ("GameplaySound", clip));
    }

    static void Splash()
    {
        // Each name must match a field of adInitialize exactly (see Add). The three native
        // positions are AdPosition values; the rest are strings.
        Add<adInitialize>(Obj("AdInitialize"), ("BannerId", "banner-id"), ("InterstitialId", "interstitial-id"),
            ("unityid", "unity-game-id"), ("heyzappid", "heyzap-publisher-id"), ("admobRewardedVideo", "rewarded-video-id"),
            ("AppLovin_sdk_Key", "applovin-sdk-key"), ("adcolonyZoneID", "adcolony-zone"), ("adcolonyAppID", "adcolony-app"),
            ("smallNativeID", "native-small-id"), ("mediumNativeID", "native-medium-id"), ("largeNativeID", "native-large-id"),
            ("smallNativePosition", AdPosition.Bottom), ("mediumNativePosition", AdPosition.Center), ("largeNativePosition", AdPosition.Center));
    }

    static void Menu()
    {
        Music(new AudioClip("menu music"));
        Obj("AudioSettings").AddComponent<MyAudioSettings>();
        var menu = Obj("MainMenu").AddComponent<MainMenu>();
        var top = Obj("TopBar");
        menu.backText = Label("Title", top);
        menu.coinsText = Label("Coins", top);
        menu.LivesText = Label("Lives", top);

        var newGame = menu.NewGamePanel = Obj("NewGamePanel");
        foreach (string name in new[] { "Career", "Garage", "Setting", "Quit", "Share", "More", "RateUs" })
            Btn(name, newGame);
        Btn("FreeCoins", newGame).gameObject.AddComponent<rewardedvideo>();
        menu.hintsText = Label("Hints", newGame);
        menu.temp = new[] { "Lean back to land on the rear wheel.", "Stars unlock nothing but pride.", "Nitro is one push: save it." };
        menu.loading_text = Label("VideoText", newGame);
        // The video-failed popup starts hidden inside the new-game panel and has its own Close
        // button. The level scene builds the same popup.
        Btn("Close", Obj("VideoFailed", newGame, false));

        menu.LevelSelctionPanel = Obj("LevelsPanel", active: false);
        // Index 0 is the empty star and index 1 the full one. Every level star starts empty.
        menu.LevelStarSprite = new[] { new Sprite("StarEmpty"), new Sprite("StarFull") };
        menu.LevelChildSelctionPanel = new[] { Obj("LevelPage1", menu.LevelSelctionPanel), Obj("LevelPage2", menu.LevelSelctionPanel, false) };
        for (int page = 0; page < 2; page++)
            for (int i = 1; i <= 30; i++)
            {
                // Page 0 holds LevelButton1 to 30 and page 1 holds LevelButton31 to 60. All start
                // not interactable, each with three stars named after it, such as
                // LevelButton31Star1.
                var button = Btn("LevelButton" + (page * 30 + i), menu.LevelChildSelctionPanel[page], false);
                foreach (var star in Children(button.gameObject, button.name + "Star", 3))
                    star.AddComponent<Image>().sprite = menu.LevelStarSprite[0];
            }

        // The garage and the bike store are one panel.
        var garage = menu.garagePanel = menu.StoreUpgradePanel = Obj("GaragePanel", active: false);
        // BikeName1 to BikeName3 start hidden. So do GarageBike1 to GarageBike3 below, which sit
        // at the scene root rather than in the panel.
        Children(Obj("BikeNames", garage), "BikeName", 3, false);
        Btn("Next", garage);
        Btn("Previous", garage);
        Btn("Select", garage);
        Label("Price", Btn("Buy", garage).gameObject);
        Obj("NotEnoughCoins", garage, false);
        menu.LockedText = Obj("Locked", garage, false);
        menu.LockBtn = Obj("LockButton", garage);
        menu.PriceBar = Obj("PriceBar", active: false);
        menu.Bikes = Children(null, "GarageBike", 3, false);

        menu.QuitPanel = Obj("QuitPanel", active: false);
        var setting = menu.settingPanel = Obj("SettingPanel", active: false);
        menu.musicButton = Btn("MusicButton", setting);
        menu.MusicOnOffSprite = new[] { new Sprite("MusicOn"), new Sprite("MusicOff") };
        menu.Handle = Btn("Handle", setting);
        menu.Gravity = Btn("Gravity", setting);
        // ControlImage[0] is the buttons picture and ControlImage[1] the tilt picture.
        menu.ControlImage = new[] { Obj("ButtonsImage", setting), Obj("TiltImage", setting) };

        menu.LoadingPanel = Obj("LoadingPanel", active: false);
        // The menu's loading panel starts hidden, and its slider is a child of the panel that
        // holds the loader.
        menu.LoadingPanel.AddComponent<LoadLevel_splashScript>().slider = Slider(menu.LoadingPanel);
    }

    static void Level()
    {
        Music(new AudioClip("gameplay music"));
        var sources = Obj("AudioSources");
        Obj("StarSound", sources).AddComponent<AudioSource>();
        Obj("BlastSound", sources).AddComponent<AudioSource>();
        Obj("CoinSmoke").AddComponent<ParticleSystem>();

        var game = Obj("GameManager", tag: "scripts").AddComponent<GamePlayDesign>();
        game.loading_text = Label("VideoText");
        game.TimerText = Label("Countdown");
        game.SignalLightGreen = new Material("SignalGreen");
        game.FSignal = Obj("Signal");
        // The signal starts with the red material on its Renderer; the green one is only held in
        // SignalLightGreen.
        game.FSignal.AddComponent<Renderer>().material = new Material("SignalRed");
        game.HUD = Obj("HUD", active: false);
        game.GameTimerText = Label("Timer", game.HUD);
        // lives[0] is the HUD label. lives[1] stays null until the fail panel's LivesLeft label is
        // made below.
        game.lives = new[] { Label("Lives", game.HUD), null };

        game.LevelFailPanel = Obj("LevelFailPanel", active: false);
        game.ContAndrewardVideoButton = new[] { Btn("Continue", game.LevelFailPanel).gameObject, Btn("WatchVideo", game.LevelFailPanel).gameObject };
        foreach (string name in new[] { "Restart", "Home" })
            Btn(name, game.LevelFailPanel);
        game.lives[1] = Label("LivesLeft", game.LevelFailPanel);
        Label("Title", game.LevelFailPanel).text = "Level failed";
        Btn("Shop", game.LevelFailPanel);
        Btn("Close", Obj("VideoFailed", game.LevelFailPanel, false));
        game.LevelCompletePanel = Obj("LevelCompletePanel", active: false);
        game.LevelPausePanel = Obj("LevelPausePanel", active: false);
        game.LevelCompleteCam = Obj("CompleteCamera");

        game.LevelsToEnable = Obj("Levels");
        Children(game.LevelsToEnable, "Level", 30, false);
        game.floors = Children(null, "Floor", 3);
        game.BikesToEnable = Obj("Bikes");
        var solid = new Material("PipeSolid");
        var seeThrough = new Material("PipeSeeThrough");
        // Creates Bike1 to Bike3, hidden and tagged OurPlayer. The Rigidbody is added before
        // Motorcycle_Controller, whose Awake fetches it with GetComponent.
        foreach (var bike in Children(game.BikesToEnable, "Bike", 3, false, "OurPlayer"))
        {
            bike.AddComponent<Rigidbody>().drag = 0.5f;
            bike.AddComponent<Motorcycle_Controller>();
            foreach (string wheel in new[] { "front wheel", "rear wheel" })
                Add<Wheels>(Obj(wheel, bike), ("pipeOrigMat", solid), ("pipeTranMat", seeThrough));
            Obj("body", bike).AddComponent<BodyTrigger>();
        }
        // Every level's checkpoint groups, three checkpoints each, 100 apart.
        foreach (var field in typeof(GamePlayDesign).GetFields().Where(f => f.Name.StartsWith("Lvl")))
        {
            // GetFields sees only public fields. Each Lvl field gets three objects named after it
            // with 1 to 3 appended, tagged checkpoint, at x 100, 200 and 300. The field must be
            // able to hold a GameObject[], or SetValue throws.
            var points = Children(null, field.Name, 3, tag: "checkpoint");
            for (int i = 0; i < 3; i++)
                points[i].transform.position = new Vector3(100 * (i + 1), 0, 0);
            field.SetValue(game, points);
        }

        for (int i = 1; i <= 3; i++)
            Obj("star" + i, tag: "star" + i).transform.position = new Vector3(10 * i, 2, 0);
        Obj("pipe", tag: "pipe").AddComponent<Renderer>().material = solid;
        Obj("fan", tag: "fan");
        Obj("fan2", tag: "fan2");
        Obj("Ground", tag: "Ground");
        // This object is also tagged Ground, so BodyTrigger counts the body touching it as a
        // crash. All of its motion is frozen.
        var loose = Obj("LooseGround", tag: "Ground").AddComponent<Rigidbody>();
        loose.drag = 10;
        loose.useGravity = true;
        loose.constraints = RigidbodyConstraints.FreezeAll;
        var mine = Obj("landmine");
        mine.AddComponent<landmines>();
        var blast = Obj("Blast", mine, false);
        blast.AddComponent<ParticleSystem>();
        blast.AddComponent<CFX_ShurikenThreadFix>();
        blast.AddComponent<CFX_AutoDestructShuriken>();
        Obj("Mine", mine);
        var water = Obj("Water");
        // splashEffect is the water's hidden Splash child.
        Add<fishSplashScript>(water, ("splashEffect", Obj("Splash", water, false)));
        Obj("Fish");
        // The finish sits at x 400, past the last checkpoint at x 300.
        Obj("FinishLine", tag: "Finish").transform.position = new Vector3(400, 0, 0);

        var loading = Obj("LoadingPanel");
        // Unlike the menu's loading panel, this one is active from the start.
        loading.AddComponent<LoadLevel_splashScript>().slider = Slider(loading);
    }

    static void Loading()
    {
        var loading = Obj("Loading").AddComponent<LoadLevel_splashScript>();
        loading.is_splash = true;
        loading.slider = Slider(loading.gameObject);
    }
}
