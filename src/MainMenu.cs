/*
 * Runs the main menu screen. Start restores saved state from PlayerPrefs (coins, lives, chosen
 * bike, control mode, music and per-level stars), unlocks level buttons up to the saved highest
 * level, and starts a rotating hints loop. UI buttons pass a string to MainMenuButtons, which
 * switches panels, toggles settings, browses, buys and selects bikes, and requests a rewarded ad.
 * Escape and the back button share BackPressOperations, which closes one panel at a time.
 * LevelSelection stores CurrentLevel and starting lives in statics, then loads the next scene by
 * build index.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class MainMenu : MonoBehaviour
{
    private static MainMenu instance;
    public static MainMenu instance1;
    public static GamePlayDesign instance2;

    /// <summary>
    /// Lazily finds a MainMenu in the scene on first use and caches it; stays null if none exists.
    /// </summary>
    public static MainMenu Instance
    {
        get
        {
            if (instance == null)
                instance = FindObjectOfType<MainMenu>();
            return instance;
        }
    }
    /// <summary>
    /// Starts true and is cleared on the first pick through LevelSelection's first branch, which
    /// limits that branch's interstitial to once while the static keeps its value.
    /// </summary>
    public static bool MenuBool = true;
    /// <summary>
    /// Level picked in the menu, static so it outlasts the scene load that LevelSelection starts.
    /// </summary>
    public static int CurrentLevel = 1;

    public GameObject	NewGamePanel, LevelSelctionPanel, garagePanel,
 StoreUpgradePanel, QuitPanel, MCamera, BikePaltform, settingPanel;

    /// <summary>
    /// Two pages of level buttons with 30 children each: page 0 holds levels 0–29, page 1 levels
    /// 30–59.
    /// </summary>
    public GameObject[] LevelChildSelctionPanel;

    public Scrollbar barbar;

    public GameObject LoadingPanel ;
    public Text  hintsText;
    public GameObject LockedText;
    public Text loading_text;
    public static bool isrewardCoins;
    private bool isMusic;
    public Button musicButton;
    public Sprite[] MusicOnOffSprite;

    private bool isGarage;

    /// <summary>
    /// Index 1 is the sprite swapped in for an earned star.
    /// </summary>
    public Sprite[] LevelStarSprite;
    public static int CurrentBike;
    /// <summary>
    /// Lives for the next run: 2, 4 or 8 by bike index (0, 1, any other), plus ReusableLives.
    /// </summary>
    public static int Currentlives;
    public static int ReusableLives;
    /// <summary>
    /// Hint lines the hints coroutine picks from at random.
    /// </summary>
    public string[] temp;

    public Button Handle, Gravity;
    public GameObject[] ControlImage;
    public GameObject ControlObj;
    private bool isControl;
    public GameObject LockBtn;

    public Text backText;
    public Text coinsText;
    public Text LivesText;

    private int bikeIndex;
    public static bool isAccelerometer;
    public GameObject PriceBar;
  

    void Start()
    {
        // Returning from a level (via either flag) opens level selection directly instead of the
        // home panel.
        if (GamePlayDesign.LevelPanel)
        {
            NewGamePanel.SetActive(false);
            LevelSelctionPanel.SetActive(true);
			backText.text="LEVELS";
			
        }
		if(GamePlayDesign.isLevelComplete)
		{
			NewGamePanel.SetActive(false);
			LevelSelctionPanel.SetActive(true);
			backText.text="LEVELS";
		}
		if(PlayerPrefs.GetInt("removeAds")!=1)
		{
			AdsManager.Instance.showBanner();
		}
        // Saved spare lives, 0 when the key is unset.
        ReusableLives = PlayerPrefs.GetInt("lives", 0);
        LivesText.text = ReusableLives + " Lives";

        // Clears the star flags and checkpoint so the next run starts fresh.
        GamePlayDesign.isStar[0] = false;
        GamePlayDesign.isStar[1] = false;
        GamePlayDesign.isStar[2] = false;
        isrewardCoins = false;
        coinsText.text =PlayerPrefs.GetInt("coins").ToString();
        // Bike 0 is marked owned on every start, so the first bike never has to be bought.
        PlayerPrefs.SetInt("bike0",1);
        BodyTrigger.Star = 0;
        isGarage = false;
        GamePlayDesign.isCheckPointCollected = false;



        foreach (GameObject g in Bikes)
        {
            g.SetActive(false);
        }



        // The saved bike index selects both a model in Bikes and a child under the store panel's
        // child 0, so both lists must follow the same order.
        bikeIndex = CurrentBike = PlayerPrefs.GetInt("bikes");
        Bikes[PlayerPrefs.GetInt("bikes")].SetActive(true);
        StoreUpgradePanel.transform.GetChild(0).GetChild(PlayerPrefs.GetInt("bikes")).gameObject.SetActive(true);

        // Control mode is kept as the string "true" or "false"; an unset key reads as an empty
        // string, so a fresh save gets Handle non-interactable, Gravity interactable and
        // isAccelerometer false.
        Handle.interactable = PlayerPrefs.GetString("control") == "true";
        Gravity.interactable = PlayerPrefs.GetString("control") != "true";
        isControl = Handle.interactable;
       







        // isAccelerometer mirrors Handle.interactable; ControlImage[1] is shown for accelerometer
        // and ControlImage[0] otherwise.
        if (!Handle.interactable)
        {
            ControlImage[0].SetActive(true);
            ControlImage[1].SetActive(false);
            isAccelerometer = false;
        }
        else
        {
            ControlImage[0].SetActive(false);
            ControlImage[1].SetActive(true);
            isAccelerometer = true;
        }

        // A music value of 0, which is also the default when unset, means on; 1 pauses the global
        // AudioListener.
        if (PlayerPrefs.GetInt("music") == 0)
        {
            isMusic = true;
            musicButton.image.sprite = MusicOnOffSprite[0];
            AudioListener.pause = false;
        }
        else
        {
            isMusic = false;
            musicButton.image.sprite = MusicOnOffSprite[1];
            AudioListener.pause = true;
        }

        // Unlocks levels 0 through the saved "levels" value inclusive, so a fresh save unlocks
        // only the first button; e.g. levels=32 unlocks all 30 on page 0 and 0–2 on page 1. The
        // "star"+j count swaps the earned sprite into the first one, two or three child images.
        for (int j = 0; j <= PlayerPrefs.GetInt("levels"); j++)
        {
            if (j < 30)
            {
                LevelChildSelctionPanel[0].transform.GetChild(j).GetComponent<Button>().interactable = true;
                print(j + " : " + PlayerPrefs.GetInt("star" + j));

                if (PlayerPrefs.GetInt("star" + j) >= 1)
                {
                    LevelChildSelctionPanel[0].transform.GetChild(j).GetChild(0).GetComponent<Image>().sprite = LevelStarSprite[1];
                }
                if (PlayerPrefs.GetInt("star" + j) >= 2)
                {
                    LevelChildSelctionPanel[0].transform.GetChild(j).GetChild(1).GetComponent<Image>().sprite = LevelStarSprite[1];
                }
                if (PlayerPrefs.GetInt("star" + j) >= 3)
                {
                    LevelChildSelctionPanel[0].transform.GetChild(j).GetChild(2).GetComponent<Image>().sprite = LevelStarSprite[1];
                }
            }
            else
            {
                LevelChildSelctionPanel[1].transform.GetChild(j - 30).GetComponent<Button>().interactable = true;
                print(j + " : " + PlayerPrefs.GetInt("star" + j));

                if (PlayerPrefs.GetInt("star" + j) >= 1)
                {
                    LevelChildSelctionPanel[1].transform.GetChild(j - 30).GetChild(0).GetComponent<Image>().sprite = LevelStarSprite[1];
                }
                if (PlayerPrefs.GetInt("star" + j) >= 2)
                {
                    LevelChildSelctionPanel[1].transform.GetChild(j - 30).GetChild(1).GetComponent<Image>().sprite = LevelStarSprite[1];
                }
                if (PlayerPrefs.GetInt("star" + j) >= 3)
                {
                    LevelChildSelctionPanel[1].transform.GetChild(j - 30).GetChild(2).GetComponent<Image>().sprite = LevelStarSprite[1];
                }
            }
        }

        // Buttons still locked after the unlock pass hide all three star images, on both pages.
        for (int j = 0; j < 30; j++)
        {
            if (LevelChildSelctionPanel[0].transform.GetChild(j).GetComponent<Button>().interactable == false)
            {
                LevelChildSelctionPanel[0].transform.GetChild(j).GetChild(0).gameObject.SetActive(false);
                LevelChildSelctionPanel[0].transform.GetChild(j).GetChild(1).gameObject.SetActive(false);
                LevelChildSelctionPanel[0].transform.GetChild(j).GetChild(2).gameObject.SetActive(false);
            }
         

        }

        for (int j = 0; j < 30; j++)
        {
            if (LevelChildSelctionPanel[1].transform.GetChild(j).GetComponent<Button>().interactable == false)
            {
                LevelChildSelctionPanel[1].transform.GetChild(j).GetChild(0).gameObject.SetActive(false);
                LevelChildSelctionPanel[1].transform.GetChild(j).GetChild(1).gameObject.SetActive(false);
                LevelChildSelctionPanel[1].transform.GetChild(j).GetChild(2).gameObject.SetActive(false);
            }


        }
        
        // Runs for as long as this menu object lives.
        StartCoroutine(hints());
       
		
    }

    public GameObject[] Bikes;

    void Update()
    {
        // Escape, which is also the Android back key, steps back one panel.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            BackPressOperations();
        }

        // While UnlockBikes is 1, each frame marks the bike shown in the store as owned, so every
        // bike browsed to gets saved as owned.
        if (PlayerPrefs.GetInt("UnlockBikes") == 1)
        {
            LockBtn.SetActive(false);
            StoreUpgradePanel.transform.GetChild(4).gameObject.SetActive(false);
            StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = true;
            PlayerPrefs.SetInt("bike" + bikeIndex, 1);
        }


        // For an owned bike the store's child 3 is enabled and child 4 (the price button) is
        // hidden; this runs each frame, so ownership changes appear without a rebuild.
        if (PlayerPrefs.GetInt("bike" + bikeIndex) == 1)
        {
            StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = true;
            StoreUpgradePanel.transform.GetChild(4).GetComponent<Button>().gameObject.SetActive(false);
        }

        // The price bar is visible only while the store panel is.
        if (StoreUpgradePanel.activeInHierarchy)
        {
            PriceBar.SetActive(true);
        }
        else if (!StoreUpgradePanel.activeInHierarchy)
        {
            PriceBar.SetActive(false);
        }

    }
    private void showQuitAds()
    {
        AdsManager.Instance.LevelQuit();
	}
    public void shareBtnClicked()
    {
        SocialNetworks.ShareURL("Tricky Bike Trail Rivals","https://play.google.com/store/apps/details?id=com.example.bikegame");

    }
    public void moreBtnClicked()
    {
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");

    }

    /// <summary>
    /// Chooses an action by the exact string the button passes. isGarage is cleared first on every
    /// call, so any name not matched below only clears it.
    /// </summary>
    public void MainMenuButtons(string ButtonName)
    {

        isGarage = false;
        if (ButtonName == "career")
        {
            NewGamePanel.SetActive(false);
            LevelSelctionPanel.SetActive(true);

            backText.text = "LEVELS";
        }
        else if (ButtonName == "garage")
        {
            isGarage = true;
            NewGamePanel.SetActive(false);
            garagePanel.SetActive(true);

            backText.text = "GARAGE";
            AdsManager.Instance.hideBanner();
        }
        else if (ButtonName == "setting")
        {
            NewGamePanel.SetActive(false);
            settingPanel.SetActive(true);

            backText.text = "Setting";

        }
        else if (ButtonName == "music")
        {
            // The new state is saved with the same 0 = on, 1 = off mapping that Start reads.
            isMusic = !isMusic;
            if (isMusic)
            {
                PlayerPrefs.SetInt("music", 0);
                musicButton.image.sprite = MusicOnOffSprite[0];
                AudioListener.pause = false;
            }
            else
            {
                PlayerPrefs.SetInt("music", 1);
                musicButton.image.sprite = MusicOnOffSprite[1];
                AudioListener.pause = true;
            }
        }
        else if (ButtonName == "Lback")
        {
            // Flips between the two level pages; if neither page is active, nothing changes.
            if (LevelChildSelctionPanel[0].activeSelf)
            {
                LevelChildSelctionPanel[0].SetActive(false);
                LevelChildSelctionPanel[1].SetActive(true);
            }
            else if (LevelChildSelctionPanel[1].activeSelf)
            {
                LevelChildSelctionPanel[0].SetActive(true);
                LevelChildSelctionPanel[1].SetActive(false);
            }

        }
        else if (ButtonName == "back")
        {

            BackPressOperations();
        }
        else if (ButtonName == "control")
        {
            // Toggling saves the mode as a string, so the next Start restores the same buttons and
            // isAccelerometer.
            isControl = !isControl;

            Handle.interactable = isControl;
            Gravity.interactable = !isControl;
            PlayerPrefs.SetString("control", isControl ? "true" : "false");



            if (!Handle.interactable)
            {
                ControlImage[0].SetActive(true);
                ControlImage[1].SetActive(false);
                isAccelerometer = false;
            }
            else
            {
                ControlImage[0].SetActive(false);
                ControlImage[1].SetActive(true);
                isAccelerometer = true;
            }

        }
        else if (ButtonName == "adclose")
        {

        }





        else if (ButtonName == "nextB")
        {

            foreach (GameObject g in Bikes)
            {
                g.SetActive(false);
            }

            foreach (Transform t in StoreUpgradePanel.transform.GetChild(0))
            {
                t.gameObject.SetActive(false);
            }

            isGarage = true;
            // Wraps past the last bike back to 0; e.g. with 3 bikes, index 2 goes to 0.
            bikeIndex++;
            if (bikeIndex > Bikes.Length - 1)
            {
                bikeIndex = 0;
            }
            Bikes[bikeIndex].SetActive(true);
            StoreUpgradePanel.transform.GetChild(0).GetChild(bikeIndex).gameObject.SetActive(true);
            if (PlayerPrefs.GetInt("bike" + bikeIndex) != 1)
            {
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = false;
                StoreUpgradePanel.transform.GetChild(4).GetComponent<Button>().gameObject.SetActive(true);
                // The price shown is bikeIndex * 3000, e.g. 6000 for bike 2, the same amount
                // purchase takes.
                StoreUpgradePanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = (bikeIndex * 3000) + string.Empty;

            }
            else if (PlayerPrefs.GetInt("bike" + bikeIndex) == 1)
            {
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = true;
                StoreUpgradePanel.transform.GetChild(4).GetComponent<Button>().gameObject.SetActive(false);
            }
		    

        }
        else if (ButtonName == "prevB")
        {
            foreach (GameObject g in Bikes)
            {
                g.SetActive(false);
            }

            foreach (Transform t in StoreUpgradePanel.transform.GetChild(0))
            {
                t.gameObject.SetActive(false);
            }
            isGarage = true;
            // Wraps below 0 to the last bike.
            bikeIndex--;
            if (bikeIndex < 0)
            {
                bikeIndex = Bikes.Length - 1;
            }
            Bikes[bikeIndex].SetActive(true);
            StoreUpgradePanel.transform.GetChild(0).GetChild(bikeIndex).gameObject.SetActive(true);
			if(PlayerPrefs.GetInt("bike" + bikeIndex) != 1)
			{
				StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = false;
				StoreUpgradePanel.transform.GetChild(4).GetComponent<Button>().gameObject.SetActive(true);
				StoreUpgradePanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = (bikeIndex * 3000) + string.Empty;
			}
			else
			{
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = true;
				StoreUpgradePanel.transform.GetChild(4).GetComponent<Button>().gameObject.SetActive(false);
			}

        }
        else if (ButtonName == "select")
        {

            // Saves the shown bike as the chosen one and works out its lives.
            StoreUpgradePanel.SetActive(false);
            NewGamePanel.SetActive(true);
            PlayerPrefs.SetInt("bikes", bikeIndex);
            CurrentBike = bikeIndex;
            // For example, bike 2 with 3 saved lives gives 8 + 3 = 11.
            Currentlives = bikeIndex == 0 ? 2 : bikeIndex == 1 ? 4 : 8;
            Currentlives += ReusableLives;
        }
        else if (ButtonName == "sound")
        {
            BackPressOperations();
        }
        else if (ButtonName == "purchase")
        {
            isGarage = true;
            // With enough coins the bike is marked owned and its price is deducted, e.g. 7000
            // coins buying bike 2 leaves 1000. Otherwise LockedText flashes for 1 s and store
            // child 5 shows until HideCoins runs 1 s later.
            if (PlayerPrefs.GetInt("coins") >= bikeIndex * 3000)
            {
                StoreUpgradePanel.transform.GetChild(4).gameObject.SetActive(false);
                StoreUpgradePanel.transform.GetChild(3).GetComponent<Button>().interactable = true;
                PlayerPrefs.SetInt("bike" + bikeIndex, 1);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - (bikeIndex * 3000));
                coinsText.text = PlayerPrefs.GetInt("coins").ToString();
            }
            else
            {
                StartCoroutine("show");
                StoreUpgradePanel.transform.GetChild(5).gameObject.SetActive(true);
                Invoke("HideCoins", 1f);
            }
		
        }

		
		else if (ButtonName == "quit")
		{
			NewGamePanel.SetActive(false);
			QuitPanel.SetActive(true);
			
		}
		else if (ButtonName == "quitYes")
		{
			Application.Quit();
			
		}
        else if (ButtonName == "close")
        {

            // Hides NewGamePanel's child at index 10, the same child rewardFail shows.
            NewGamePanel.transform.GetChild(10).gameObject.SetActive(false);
        }

        else if (ButtonName == "reward")
        {
            print("Clicked");
            // The loading text animation runs alongside the rewarded ad request.
            StartCoroutine("loadingVideo_text");
            AdsManager.Instance.ShowRewardedUnityADS();
        }

		else if (ButtonName == "rateUs")
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.trailgame");
			
		}

     
    
    }

	IEnumerator  show () {


        LockedText.SetActive(true);
        yield return new WaitForSeconds(1f);
        LockedText.SetActive(false);

	}
    IEnumerator loadingVideo_text()
    {
      
        // The counter runs from 1 to 51, one tick per 0.1 s (about 5 s). The label cycles through
        // the dot stages every 3 ticks, switches to the not-found message at tick 37 and clears at
        // tick 50.
        byte j = 0;

        while (j <= 50)
        {
            j++;
            if (j == 1)
            {
                set_loading_text(loading_text, "Loading");
            }
            else if (j == 4)
            {
                set_loading_text(loading_text, "Loading.");
            }
            else if (j == 7)
            {
                set_loading_text(loading_text, "Loading..");
            }
            else if (j == 10)
            {
                set_loading_text(loading_text, "Loading...");
            }
            else if (j == 13)
            {
                set_loading_text(loading_text, "Loading");
            }
            else if (j == 16)
            {
                set_loading_text(loading_text, "Loading.");
            }
            else if (j == 19)
            {
                set_loading_text(loading_text, "Loading..");
            }
            else if (j == 22)
            {
                set_loading_text(loading_text, "Loading...");
            }
            else if (j == 25)
            {
                set_loading_text(loading_text, "Loading");
            }
            else if (j == 28)
            {
                set_loading_text(loading_text, "Loading.");
            }
            else if (j == 31)
            {
                set_loading_text(loading_text, "Loading..");
            }
            else if (j == 34)
            {
                set_loading_text(loading_text, "Loading...");
            }
            else if (j == 37)
            {
                set_loading_text(loading_text, "Video Not Found!");
            }
            else if (j == 50)
            {
                set_loading_text(loading_text, string.Empty);
            }

            yield return new WaitForSeconds(0.1f);
        }

        StopCoroutine("loadingVideo_text");
    }
    void set_loading_text (Text tex,string st)
    {

        // Writes only while the label is visible, so a hidden label keeps its old text.
        if (tex.gameObject.activeInHierarchy)
        {
            tex.text = st;
        }
    }
    /// <summary>
    /// Adds 100 coins to the saved total and refreshes the display.
    /// </summary>
    public void rewardCoins()
    {
        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 100);
        coinsText.text = PlayerPrefs.GetInt("coins").ToString();

    }
    public void rewardFail()
    {
        NewGamePanel.transform.GetChild(10).gameObject.SetActive(true);

    }
    /// <summary>
    /// Reloads spare lives from PlayerPrefs into the label and ReusableLives.
    /// </summary>
    public void SetLives()
    {
        LivesText.text = PlayerPrefs.GetInt("lives")+" Lives";
        ReusableLives = PlayerPrefs.GetInt("lives", 0);
    }

    void HideCoins()
    {
        StoreUpgradePanel.transform.GetChild(5).gameObject.SetActive(false);
    }
    //LEVEL SELECTION-------------
    public void LevelSelection(int levelNum)
    {

        // Both branches set the level, start loading the next scene by build index, show the
        // loading panel and compute lives. Without isAdmobinMenu, the interstitial shows only
        // while MenuBool is still true; with it, on every pick. A removeAds value of 1 skips
        // interstitials in both branches.
        if (!GamePlayDesign.isAdmobinMenu)
        {
            CurrentLevel = levelNum;
            Application.LoadLevelAsync(Application.loadedLevel + 1);
            LoadingPanel.SetActive(true);
            Currentlives = bikeIndex == 0 ? 2 : bikeIndex == 1 ? 4 : 8;
            Currentlives += ReusableLives;
            if (MenuBool)
            {
                MenuBool = false;
                AdsManager.Instance.hideBanner();
				if (PlayerPrefs.GetInt("removeAds") != 1)
				{
					AdsManager.Instance.ShowInterstitial();
				}
            }
        }
        else
        {
            CurrentLevel = levelNum;
            Application.LoadLevelAsync(Application.loadedLevel + 1);
            LoadingPanel.SetActive(true);
            Currentlives = bikeIndex == 0 ? 2 : bikeIndex == 1 ? 4 : 8;
            Currentlives += ReusableLives;
            AdsManager.Instance.hideBanner();
            if (PlayerPrefs.GetInt("removeAds") != 1)
            {
                AdsManager.Instance.ShowInterstitial();
            }
        }
    }



    void BackPressOperations()
    {


        // Checks panels in a fixed order and closes the first active one. From home it opens the
        // quit panel with a quit ad 0.2 s later unless ads are removed; the store goes back to
        // level selection, not home.
        if (NewGamePanel.activeSelf)
        {
            NewGamePanel.SetActive(false);
            QuitPanel.SetActive(true);
			if(PlayerPrefs.GetInt("removeAds")!=1)
			{
				Invoke("showQuitAds",0.2f);
			}
		  
        }
        else if (garagePanel.activeSelf)
        {
            garagePanel.SetActive(false);
            NewGamePanel.SetActive(true);
            backText.text = string.Empty;
			if(PlayerPrefs.GetInt("removeAds")!=1)
			{
				AdsManager.Instance.showBanner();
			}

        }
        else if (LevelSelctionPanel.activeSelf)
        {
            LevelSelctionPanel.SetActive(false);
            NewGamePanel.SetActive(true);
            backText.text = string.Empty;
			

        }
        else if (StoreUpgradePanel.activeSelf)
        {
            StoreUpgradePanel.SetActive(false);

            LevelSelctionPanel.SetActive(true);
            backText.text = "LEVELS";
			if(PlayerPrefs.GetInt("removeAds")!=1)
			{
				AdsManager.Instance.showBanner();
			}

        }
        else if (QuitPanel.activeSelf)
        {
            QuitPanel.SetActive(false);
            NewGamePanel.SetActive(true);
        }
        else if (settingPanel.activeSelf)
        {
            settingPanel.SetActive(false);
            backText.text = string.Empty;
            NewGamePanel.SetActive(true);
        }

    }

    IEnumerator hints()
    {

        while (true)
        {
            // Shows a new random hint every 3 seconds. temp must not be empty, since
            // Random.Range(0, 0) returns 0 and temp[0] would then be out of range.
            int h = Random.Range(0, temp.Length);
            hintsText.text = temp[h];
            yield return new WaitForSeconds(3f);
            h = Random.Range(0, temp.Length);
            hintsText.text = temp[h];
        }

    }

    public void RateUS()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bikegame");
    }
}
