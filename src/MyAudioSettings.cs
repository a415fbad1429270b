/*
 * Keeps the sound-effect and background-music switches as static 0/1 flags mirrored in
 * PlayerPrefs. Start loads the saved values or saves the defaults, then applies the background
 * setting through PlaySound. The toggles flip a flag, save it at once and return the stored value.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyAudioSettings : MonoBehaviour {
	public static int background = 1;//0 OFF 1 ON
	public static int soundEffects = 1;//0 OFF 1 ON

    private void Start()
    {
        if (PlayerPrefs.HasKey("SFX"))
		{
			soundEffects = PlayerPrefs.GetInt ("SFX");
		}
		else{
			PlayerPrefs.SetInt("SFX", soundEffects);
		}
		
		if (PlayerPrefs.HasKey("BackgroundSound"))
		{
			background = PlayerPrefs.GetInt ("BackgroundSound");
		}
		else{
			PlayerPrefs.SetInt("BackgroundSound", background);
		}

        PlaySound.BgMusicCheck();
        PlaySound.audioEffect.mute = false;
        
    }
	// SaveSettings
	public static int ToggleSaveSoundEffectsSettings () 
	{
		// 1 minus the value flips 0 and 1; e.g. 1 becomes 0.
		PlayerPrefs.SetInt("SFX",1-soundEffects);
		PlayerPrefs.Save();
		soundEffects = 1-soundEffects;
		return PlayerPrefs.GetInt("SFX");
	}
	public static int ToggleSaveBackgroundSoundSettings () 
	{
		PlayerPrefs.SetInt("BackgroundSound",1-background);
		PlayerPrefs.Save();
		background = 1-background;
		return PlayerPrefs.GetInt("BackgroundSound");
    }
}
