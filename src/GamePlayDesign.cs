/*
 * Runs one level scene of a motorbike game. On load it switches on the chosen level, bike, floor
 * band and checkpoint groups, and places the player at the start or at a saved checkpoint. Each
 * frame it drives a start countdown and then a race clock, and it handles pause, fail and complete
 * panels, banner and full-screen ads, and the on-screen control buttons. State that must outlive a
 * scene reload (lives, checkpoint position, star and completion flags) sits in static fields here
 * and in MainMenu and BodyTrigger, and retry and continue work by reloading the scene. Several
 * steps are chained by method name through Invoke or StartCoroutine with short delays, so renaming
 * those methods breaks the chain without any compile error.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class GamePlayDesign : MonoBehaviour
{
    /// <summary>
    /// Holds the scene's controller. Awake overwrites it on every scene load, so after a reload it
    /// points at the new object rather than the destroyed one.
    /// </summary>
    public static GamePlayDesign instance;
    /// <summary>
    /// Returns the stored controller and searches the scene only when none is stored or the stored
    /// one has been destroyed, because Unity's null check is true for destroyed objects.
    /// </summary>
    public static GamePlayDesign Instance
    {
        get
        {
            if (instance == null)
            {
                // The search returns the first active GameOtherDesign-type component it finds, or
                // null when the scene has none.
                instance = FindObjectOfType<GamePlayDesign>();
            }
            return instance;
        }
    }
    public GameObject Firewoks;
    Texture _texture;
    /// <summary>
    /// Set false when a level starts and true once the level is completed; this class only writes
    /// it.
    /// </summary>
    public static bool isAdmobinMenu = false;
    /// <summary>
    /// These static flags keep their values across scene reloads. isRewardShown is cleared in
    /// Start, and isLevelComplete is cleared in Awake and set by the next button just before the
    /// menu scene loads.
    /// </summary>
    public static bool isRewardShown, isLevelComplete, isReward2;

    /// <summary>
    /// Set true by the home button before scene 0 loads, and reset to false in Start.
    /// </summary>
    public static bool LevelPanel = false;
    /// <summary>
    /// Static, so a reload by the continue button keeps it. When it is true, Start puts the player
    /// at CheckPoints instead of the fixed start.
    /// </summary>
    public static bool isCheckPointCollected = false;
    private static bool HUD_Active = false;
    [HideInInspector]
    public static bool[] isStar = new bool[3];
    /// <summary>
    /// StartTimer counts down the pre-race countdown; GameStartTimer counts up race time once
    /// StartTimer has dropped below zero.
    /// </summary>
    float StartTimer, GameStartTimer;
    /// <summary>
    /// X position the player gets in Start. It is set to -47 when no checkpoint was collected;
    /// otherwise the value left from the previous run is used.
    /// </summary>
    public static float CheckPoints;

    public Text loading_text;
    int minutes;
    int seconds;
    string niceTime;
    public Text TimerText, GameTimerText;
    /// <summary>
    /// Two labels for the life count: index 0 shows the bare number and index 1 a count prefixed
    /// with x.
    /// </summary>
    public Text[] lives;

    //Variableds
    public Material SignalLightGreen;
    /// <summary>
    /// LevelsToEnable and BikesToEnable hold one child per level and one per bike, and Awake picks
    /// a child from each by index.
    /// </summary>
    public GameObject FSignal, HUD, LevelsToEnable, BikesToEnable;
    GameObject Player;
    public GameObject LevelFailPanel, LevelCompletePanel, LevelPausePanel;
    public Text LevelCompleteScore, BFScore, FFScore, coinsScore, timeScore, totalScore;
    public GameObject Snow;
    public GameObject Fog;

    /// <summary>
    /// Checkpoint groups. Start reads indexes 0 to 2 of every array, so each array needs at least
    /// three entries. The number in a name is not always the level that uses it: level 11 uses
    /// Lvl1Chks and level 20 uses Lvl10Chks.
    /// </summary>
    public GameObject[] Lvl1Chks, Lvl2Chks, Lvl3Chks, Lvl4Chks, Lvl5Chks, Lvl6Chks, Lvl7Chks, Lvl8Chks, Lvl9Chks, Lvl10Chks, Lvl11Chks, Lvl12Chks, Lvl13Chks, Lvl14Chks, Lvl21chks, Lvl22chks, Lvl23chks, Lvl24chks, Lvl25chks, Lvl26chks, Lvl27chks, Lvl28chks, Lvl29_30chks;
    public GameObject LevelCompleteCam;
    /// <summary>
    /// Race time in whole seconds, updated each frame while the race clock runs.
    /// </summary>
    public static float timeS;
    /// <summary>
    /// Three floor objects, one for each band of ten levels.
    /// </summary>
    public GameObject[] floors;

    /// <summary>
    /// Index 0 is shown when lives remain and index 1 when none are left; reward switches back to
    /// index 0.
    /// </summary>
    public GameObject[] ContAndrewardVideoButton;
    public static int livesTemp;
    // Use this for initialization
    private void Awake()
    {
        // Overwrites any static reference left from an earlier scene, because static fields
        // survive the reload.
        instance = this;
        // Cleared on every load, so only a next press made during this scene sets it before the
        // menu loads.
        isLevelComplete = false;

        // Levels are numbered from 1 but children from 0, so level 1 enables child 0.
        LevelsToEnable.transform.GetChild(MainMenu.CurrentLevel - 1).gameObject.SetActive(true);
        // The bike index is used as is, so bike 0 is the first child.
        BikesToEnable.transform.GetChild(MainMenu.CurrentBike).gameObject.SetActive(true);
        // Detaches the chosen bike from the container so it no longer follows the container's
        // transform.
        BikesToEnable.transform.GetChild(MainMenu.CurrentBike).parent = null;

		// Picks one floor per band: levels up to 10 use floors[0], 11 to 20 use floors[1], and 21
		// to 30 use floors[2]. A level above 30 leaves all three as the scene set them.
		if (MainMenu.CurrentLevel <= 10) {
			floors [0].SetActive (true);
			floors [1].SetActive (false);
			floors [2].SetActive (false);
		} else if (MainMenu.CurrentLevel > 10 && MainMenu.CurrentLevel <= 20) {
			floors [0].SetActive (false);
			floors [1].SetActive (true);
			floors [2].SetActive (false);
		} else if (MainMenu.CurrentLevel > 20 && MainMenu.CurrentLevel <= 30) {
			floors [0].SetActive (false);
			floors [1].SetActive (false);
			floors [2].SetActive (true);
		}
    }
    void Start()
    {
        // GetInt returns 0 for a missing key, so this stores 0 only when the key is absent or
        // already 0, and leaves any count LevelFailedAdCheck has saved unchanged.
        if(PlayerPrefs.GetInt("counter")==0)
        {
            PlayerPrefs.SetInt("counter", 0);
        }
        
        // Both flags are static, so they are reset here in case an earlier scene left them set.
        isAdmobinMenu = false;
        LevelPanel = false;
        // The completion camera stays off until Complete turns it on.
        LevelCompleteCam.SetActive(false);
        // Each branch below switches off the checkpoint groups the current level does not use and
        // switches on the ones it does. A level with no branch keeps the groups as the scene set
        // them. Levels 1 to 4 use groups 13 and 11.
        if (MainMenu.CurrentLevel == 1 || MainMenu.CurrentLevel == 2 || MainMenu.CurrentLevel == 3 || MainMenu.CurrentLevel == 4)
        {
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                // The groups in use are switched on last in each pass, so no earlier line in the
                // loop turns them off.
                Lvl13Chks[i].SetActive(true);
                Lvl11Chks[i].SetActive(true);
            }
        }

        else if (MainMenu.CurrentLevel == 6 || MainMenu.CurrentLevel == 8)
        {
            // Levels 6 and 8 share groups 13 and 12.
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(true);
                Lvl12Chks[i].SetActive(true);
            }
        }

        else if (MainMenu.CurrentLevel == 5)
        {
            // Level 5 uses three groups: 13, 14 and 12.
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(true);
                Lvl14Chks[i].SetActive(true);
                Lvl12Chks[i].SetActive(true);
            }
        }
        
        else if (MainMenu.CurrentLevel == 7)
        {
            // Level 7 uses groups 14 and 12.
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(true);
                Lvl12Chks[i].SetActive(true);
            }
        }

        else if (MainMenu.CurrentLevel == 9)
        {
            // Level 9 uses groups 11 and 13.
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(true);
                Lvl13Chks[i].SetActive(true);
            }
        }

        else if (MainMenu.CurrentLevel == 10)
        {
            // Level 10 uses groups 12 and 14.
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(true);
                Lvl14Chks[i].SetActive(true);
            }
        }
        
        else if (MainMenu.CurrentLevel == 11)
        {
            // From level 11 to 20, each level uses a single group whose number is ten lower than
            // the level, starting here with Lvl1Chks for level 11.
            for (int i = 0; i < 3; i++)
            {
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl1Chks[i].SetActive(true);
            }
        }

        else if (MainMenu.CurrentLevel == 12)
        {
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(true);
            }
        }

        else if (MainMenu.CurrentLevel == 13)
        {
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(true);
            }
        }

        else if (MainMenu.CurrentLevel == 14)
        {
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(true);
            }
        }

        else if (MainMenu.CurrentLevel == 15)
        {
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(true);
            }
        }

        else if (MainMenu.CurrentLevel == 16)
        {
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(true);
            }
        }

        else if (MainMenu.CurrentLevel == 17)
        {
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(true);
            }
        }

        else if (MainMenu.CurrentLevel == 18)
        {
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(true);
            }
        }

        else if (MainMenu.CurrentLevel == 19)
        {
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(true);
            }
        }

        else if (MainMenu.CurrentLevel == 20)
        {
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(true);
            }
        }

        else if (MainMenu.CurrentLevel == 21)
        {
            // From level 21 to 28, the group number matches the level.
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl21chks[i].SetActive(true);
            }
        }

        else if (MainMenu.CurrentLevel == 22)
        {
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl22chks[i].SetActive(true);
            }
        }
        
        else if (MainMenu.CurrentLevel == 23)
        {
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl23chks[i].SetActive(true);
            }
        }

        else if (MainMenu.CurrentLevel == 24)
        {
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl24chks[i].SetActive(true);
                
            }
        }

        else if (MainMenu.CurrentLevel == 25)
        {
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl25chks[i].SetActive(true);
            }
        }
        
        else if (MainMenu.CurrentLevel == 26)
        {
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(true);
            }
        }
        
        else if (MainMenu.CurrentLevel == 27)
        {
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl27chks[i].SetActive(true);
            }
        }
        
        else if (MainMenu.CurrentLevel == 28)
        {
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl28chks[i].SetActive(true);
            }
        }
        
        else if (MainMenu.CurrentLevel == 29 || MainMenu.CurrentLevel == 30)
        {
            // Levels 29 and 30 share one group.
            for (int i = 0; i < 3; i++)
            {
                Lvl1Chks[i].SetActive(false);
                Lvl2Chks[i].SetActive(false);
                Lvl3Chks[i].SetActive(false);
                Lvl4Chks[i].SetActive(false);
                Lvl5Chks[i].SetActive(false);
                Lvl6Chks[i].SetActive(false);
                Lvl7Chks[i].SetActive(false);
                Lvl8Chks[i].SetActive(false);
                Lvl9Chks[i].SetActive(false);
                Lvl11Chks[i].SetActive(false);
                Lvl12Chks[i].SetActive(false);
                Lvl13Chks[i].SetActive(false);
                Lvl14Chks[i].SetActive(false);
                Lvl10Chks[i].SetActive(false);
                Lvl21chks[i].SetActive(false);
                Lvl22chks[i].SetActive(false);
                Lvl23chks[i].SetActive(false);
                Lvl24chks[i].SetActive(false);
                Lvl25chks[i].SetActive(false);
                Lvl28chks[i].SetActive(false);
                Lvl26chks[i].SetActive(false);
                Lvl27chks[i].SetActive(false);
                Lvl29_30chks[i].SetActive(true);
            }
        }

        // Hides any banner left from the previous scene, then shows it again unless the removeAds
        // flag is 1, so a player who removed ads ends up with no banner.
        AdsManager.Instance.hideBanner();
        if (PlayerPrefs.GetInt("removeAds") != 1)
        {
            AdsManager.Instance.showBanner();
        }
        // Resets time in case the scene was reloaded from the pause panel, where TimeScaleZero may
        // have set it to 0.
        Time.timeScale = 1;
        isRewardShown = false;
        // Starts just under 3.5 so that the F0 format in Update first shows 3.
        StartTimer = 3.499f;
        print("Currentlives = " + MainMenu.Currentlives);
        // Clamping to the value itself leaves positive counts unchanged. With 0 lives, the first
        // label shows 0, while the second, whose lower bound is 1, shows x 1.
        lives[0].text = Mathf.Clamp(MainMenu.Currentlives, 0, MainMenu.Currentlives).ToString();
        lives[1].text = "x " + Mathf.Clamp(MainMenu.Currentlives, 1, MainMenu.Currentlives);
        // Saves the count only when it is between 0 and the stored value, so this path can lower
        // the saved lives but never raise them; InappReward is the path that raises them.
        if (MainMenu.Currentlives >= 0 && MainMenu.Currentlives <= PlayerPrefs.GetInt("lives"))
        {
            PlayerPrefs.SetInt("lives", MainMenu.Currentlives);
        }
        // The player is found by tag, so the active bike must carry the OurPlayer tag for the
        // position lines below to work.
        Player = GameObject.FindGameObjectWithTag("OurPlayer");
        if (isCheckPointCollected)
        {
			Debug.Log ("Collected");
            // Only X comes from the checkpoint; Y and Z are set to 0 in both branches.
            Player.transform.position = new Vector3(CheckPoints, 0f, 0f);
            print(Player.name);
        }
        else
        {
            // Fixed start position used when no checkpoint was taken. It is stored in the static
            // so later reads see the same value.
            CheckPoints = -47;
            Player.transform.position = new Vector3(CheckPoints, 0f, 0f);
        }
        print(CheckPoints);
        // With no lives left, the continue button is replaced by the reward video button.
        if(MainMenu.Currentlives == 0)
        {
            ContAndrewardVideoButton[0].SetActive(false);
            ContAndrewardVideoButton[1].SetActive(true);
        }
        else
        {
            ContAndrewardVideoButton[0].SetActive(true);
            ContAndrewardVideoButton[1].SetActive(false);
        }


    }

    /// <summary>
    /// Counts level failures in PlayerPrefs and returns true on every second one. A counter of 0
    /// becomes 1 and returns false; then 1 becomes 2, is reset to 0 and returns true. The count is
    /// saved, so it carries across sessions.
    /// </summary>
    bool LevelFailedAdCheck()
    {
        PlayerPrefs.SetInt("counter", PlayerPrefs.GetInt("counter") + 1);
        if (PlayerPrefs.GetInt("counter") == 2)
        {
            PlayerPrefs.SetInt("counter", 0);
            return true; 
        }
        return false;
    }

    void Update()
    {
        // Holding B hides the HUD. After the countdown, only LevelResume or a reload shows it
        // again.
        if (Input.GetKey(KeyCode.B))
        {
            HUD.SetActive(false);
            Debug.Log("_False");
        }
       
        // Escape opens pause only when no pause, fail or complete panel is showing, and closes
        // pause when that panel is open. While a fail or complete panel is up it does nothing.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
			if (!LevelPausePanel.activeSelf && !LevelFailPanel.activeSelf && LevelCompletePanel.activeSelf==false) {
				LevelPause ();
			} else if (LevelPausePanel.activeSelf) {
				LevelResume ();
			}
            
        }

        
        // Three phases by StartTimer: above 0.5 the countdown runs; from 0.5 down to 0 the start
        // signal turns green and the HUD appears; below 0 the race clock runs. Deltas are scaled
        // time, so a time scale of 0 freezes every phase.
        if (StartTimer > 0.5f)
        {
            
            StartTimer -= Time.deltaTime;
            // Above 1 the label shows the rounded seconds, for example 3 at 3.499 and 2 at 2.2.
            // From 1 down to 0.5 it shows GO!
            if (StartTimer > 1)
            {
                TimerText.text = StartTimer.ToString("F0");
            }
            else
            {
                TimerText.text = "GO!";
            }
        }
        else if (StartTimer >= 0)
        {
            StartTimer -= Time.deltaTime;
            TimerText.gameObject.SetActive(false);
            // These three actions repeat every frame of this roughly 0.5 s phase; they are
            // idempotent, so the repetition has no further effect.
            FSignal.GetComponent<Renderer>().material = SignalLightGreen;
            HUD.SetActive(true);
        }
        else if(BodyTrigger.finish == false)
        {
            // The clock stops once BodyTrigger.finish is true. Example: 125.7 s gives minutes 2,
            // seconds 5, the text 02:05 and timeS 125.
            GameStartTimer += Time.deltaTime;
            minutes = Mathf.FloorToInt(GameStartTimer / 60F);
            seconds = Mathf.FloorToInt(GameStartTimer - minutes * 60);
            GameTimerText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
            timeS = (minutes * 60 + seconds);
        }
    }

	/// <summary>
	/// Called by name through Invoke from LevelPause.
	/// </summary>
	void showPauseAds() {
		AdsManager.Instance.LevelPause ();
	}

    /// <summary>
    /// Called by name through Invoke from Complete.
    /// </summary>
    void LevelCompleteAds()
    {
        AdsManager.Instance.LevelComplete();

    }
    /// <summary>
    /// Opens the game's store page through the platform.
    /// </summary>
    public void RateUS()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.motogame");
    }
    /// <summary>
    /// Called by name through Invoke from Fail.
    /// </summary>
    void LevelFailedAds()
    {
        AdsManager.Instance.LevelFailed();
    }

    /// <summary>
    /// Dispatches UI buttons by a name string set in the button events. An unknown name does
    /// nothing, and link1 and link2 do nothing either.
    /// </summary>
    public void GameButtonDesign(string ButtonName)
    {
        if (ButtonName == "home")
        {
            // The flag survives the load of scene 0 because it is static.
            LevelPanel = true;
            Application.LoadLevel(0);
        }
        else if (ButtonName == "restart")
        {
            // Restart refills lives by bike: bike 0 gets 2, bike 1 gets 4, and any other bike gets
            // 8.
            MainMenu.Currentlives = MainMenu.CurrentBike == 0?2: MainMenu.CurrentBike==1?4:8;
            BodyTrigger.Star = 0;
            isStar[0] = false;
            isStar[1] = false;
            isStar[2] = false;
            isCheckPointCollected = false;
            // LoadLevel finishes loading after this frame, so the following line still runs on
            // this scene's camera.
            Application.LoadLevel(Application.loadedLevel);
            LevelCompleteCam.SetActive(false);
        }
        else if (ButtonName == "next")
        {
            // Marks completion before returning to scene 0; the flag is static, so it is still set
            // after the menu loads.
            isLevelComplete = true;
            isCheckPointCollected = false;
			isStar[0] = false;
			isStar[1] = false;
			isStar[2] = false;
            Application.LoadLevel(0);
        }
        else if (ButtonName == "continue")
        {
            // Stars are cleared only when no checkpoint was collected, so continuing from a
            // checkpoint keeps the stars already earned.
            if(isCheckPointCollected == false)
            {
                BodyTrigger.Star = 0;
                isStar[0] = false;
                isStar[1] = false;
                isStar[2] = false;
            }

            // Each continue costs one life. After the reload, Start places the player at
            // CheckPoints if a checkpoint was collected.
            MainMenu.Currentlives--;
            Application.LoadLevel(Application.loadedLevel);
        }
        else if (ButtonName == "watchvideo")
        {
            RewardedVideo();
        }
        else if (ButtonName == "close")
        {
            // Hides child 7 of the fail panel, the same element rewardFail shows; the index
            // depends on the panel's child order.
            LevelFailPanel.transform.GetChild(7).gameObject.SetActive(false);
        }
        else if (ButtonName == "link1")
        {
        }
        else if (ButtonName == "link2")
        { }
      

    }

    public void RewardedVideo()
    {
        // The loading text is started by name and runs on its own timer, however the ad request
        // ends.
        StartCoroutine("loadingVideo_text");
        AdsManager.Instance.ShowRewardedUnityADS();
        
    }
    /// <summary>
    /// Switches the fail panel buttons back so the continue button is available again.
    /// </summary>
    public void reward()
    {
        ContAndrewardVideoButton[0].SetActive(true);
        ContAndrewardVideoButton[1].SetActive(false);
    }
    /// <summary>
    /// Animates the loading label in 0.1 s steps. The dots cycle every 0.3 s until step 37, about
    /// 3.7 s, then Video Not Found! shows until the label is cleared at step 50. The loop runs for
    /// j from 1 to 51; WaitForSeconds uses scaled time, so a time scale of 0 stalls it.
    /// </summary>
    IEnumerator loadingVideo_text()
    {
        float j = 0;
        while(j<=50)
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
                // Shown once the dot cycles end at step 37; it stays until step 50.
                set_loading_text(loading_text, "Video Not Found!");
            }
            else if (j == 50)

            {
                set_loading_text(loading_text, string.Empty);
            }

            yield return new WaitForSeconds(0.1f);
            
        }
        // Stops every coroutine on this component, not only this one.
        StopAllCoroutines();
    }
    /// <summary>
    /// Writes only when the label is active in the hierarchy, so text sent while it is hidden is
    /// dropped rather than kept for later.
    /// </summary>
    void set_loading_text(Text tex, string st)
    {
        if (tex.gameObject.activeInHierarchy)
        {
            tex.text = st;
        }
    }
    /// <summary>
    /// Invoked by name from LevelPause and cancelled by LevelResume.
    /// </summary>
    void TimeScaleZero()
    {
        Time.timeScale = 0;
    }
    
    /// <summary>
    /// Shows the fail panel's child 7, the same element the close button hides.
    /// </summary>
    public void rewardFail()
    {
        LevelFailPanel.transform.GetChild(7).gameObject.SetActive(true);
    }
    private void OnTriggerEnter(Collider other)
    {
    }


    /// <summary>
    /// Sets lives to 10 and saves that, which is not limited by the lower-only rule in Start, then
    /// reloads the level. Start rewrites both labels after the reload.
    /// </summary>
    public void InappReward()
    {
        MainMenu.Currentlives = 10;
        PlayerPrefs.SetInt("lives", MainMenu.Currentlives);
        lives[0].text = MainMenu.Currentlives.ToString();
        lives[1].text = "X " + MainMenu.Currentlives;
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Both delayed calls use Invoke, which counts scaled time, so the ad call at 0.1 s fires
    /// before time is frozen at 0.2 s.
    /// </summary>
    public void LevelPause()
    {
        HUD.SetActive(false);
        LevelPausePanel.SetActive(true);
		if (PlayerPrefs.GetInt("removeAds") != 1) {
			Invoke ("showPauseAds", 0.1f);
		}
		// Freezing is delayed rather than immediate, so the Invoke above still gets time to fire.
		Invoke("TimeScaleZero", 0.2f);
        
		
    }

	/// <summary>
	/// Cancelling the pending freeze matters when resume comes within 0.2 s of pause; otherwise
	/// time would drop to 0 after the panel closed.
	/// </summary>
	public void LevelResume() {
		HUD.SetActive(true);
		LevelPausePanel.SetActive(false);
		Time.timeScale = 1;
		CancelInvoke("TimeScaleZero");

	}

	/// <summary>
	/// Hides the HUD at once and shows the fail panel 0.5 s later through Fail.
	/// </summary>
	public void LevelFail()
    {
        
        Invoke("Fail", 0.5f);
        HUD.SetActive(false);
    }

    /// <summary>
    /// Saves progress before the panel appears. The star count goes under the key star plus the
    /// zero-based level index and is written when it is at least the stored value; levels holds the
    /// highest completed level number. Example: finishing level 3 with 2 stars when 1 is stored
    /// writes star2 = 2, and levels becomes 3 if it was lower.
    /// </summary>
    public void LevelComplete()
    {
        isAdmobinMenu = true;
        HUD.SetActive(false);
        PlaySound.instance.PlayCrowdSound();
        if(PlayerPrefs.GetInt("star"+(MainMenu.CurrentLevel-1))<= BodyTrigger.Star)
        {
            PlayerPrefs.SetInt("star" + (MainMenu.CurrentLevel - 1), BodyTrigger.Star);
        }
        if (PlayerPrefs.GetInt("levels") < MainMenu.CurrentLevel)
        {
            PlayerPrefs.SetInt("levels", MainMenu.CurrentLevel);
        }
        // Complete runs 2 s later in scaled time, by name.
        Invoke("Complete", 2f);
    }

    /// <summary>
    /// Invoked by name from LevelComplete's counterpart LevelFail.
    /// </summary>
    void Fail()
    {
        LevelFailPanel.SetActive(true);
        // The && calls LevelFailedAdCheck only when ads are on, so with removeAds set to 1 the
        // fail counter does not advance.
        if(PlayerPrefs.GetInt("removeAds")!=1&&LevelFailedAdCheck())
        {
        Invoke("LevelFailedAds", 0.1f);
        }
        
    }

    /// <summary>
    /// Invoked by name from LevelComplete. It turns on the completion panel and camera, then shows
    /// the ad 0.1 s later unless ads are removed.
    /// </summary>
    void Complete()
    {
        LevelCompletePanel.SetActive(true);
        LevelCompleteCam.SetActive(true);
        if (PlayerPrefs.GetInt("removeAds") != 1)
        {
            Invoke("LevelCompleteAds", 0.1f);
        }
        
    }
    /// <summary>
    /// Shows the banner unless the removeAds flag is 1.
    /// </summary>
    void showBanner1()
    {
		if (PlayerPrefs.GetInt("removeAds") != 1) {
			AdsManager.Instance.showBanner ();
		}
    }
    /// <summary>
    /// Held-button input. Each call looks up the bike by tag and sets the matching flag on its
    /// Motorcycle_Controller, true on press and false on release, so the UI must send both events.
    /// </summary>
    public void AccButton(bool use)
    {
        if (use)
        {
            GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isAccBtn = true;
        }
        else
        {
            GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isAccBtn = false;
        }
    }
    /// <summary>
    /// Same press and release pattern as AccButton, for the brake flag.
    /// </summary>
    public void BrakeingButton(bool use)
    {
        if (use)
        {
            GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isBrakeBtn = true;
        }
        else
        {
            GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isBrakeBtn = false;
        }
    }
    /// <summary>
    /// Same press and release pattern, for the left flag.
    /// </summary>
    public void LeftButton(bool use)
    {
        if (use)
        {
            GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isLeftBtn = true;
        }
        else
        {
            GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isLeftBtn = false;
        }
    }
    /// <summary>
    /// Same press and release pattern, for the right flag.
    /// </summary>
    public void RightButton(bool use)
    {
        if (use)
        {
            GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isRightBtn = true;
        }
        else
        {
            GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isRightBtn = false;
        }
    }
    /// <summary>
    /// JumpButton and NosButton only set their flags to true; this class never clears them.
    /// </summary>
    public void JumpButton()
    {
        print("jump");
        GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isJump = true;
    }
    public void NosButton()
    {
        GameObject.FindGameObjectWithTag("OurPlayer").GetComponent<Motorcycle_Controller>().isNos = true;
    }
}
