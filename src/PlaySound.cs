/*
 * Audio helpers gated by MyAudioSettings: the effect methods play only when soundEffects is 1, and
 * BgMusicCheck plays or pauses this object's AudioSource. Awake stores that source in the static
 * audioEffect, which the static methods use, so a PlaySound must have run Awake first.
 */
using UnityEngine;

public class PlaySound : MonoBehaviour {

    private static int deathSoundIndex = 1;
	public AudioClip CrowdSound;
    public AudioClip GameplaySound;
    public static AudioSource audioEffect;
    public static PlaySound instance;

    void Awake()
    {
        audioEffect = gameObject.audio;
        BgMusicCheck();
		instance = this;
    }
    void OnEnable()
    {
        BgMusicCheck();
    }
    public static  void PlayEffect(AudioSource audioSrc, AudioClip clip, float volume = 1) {
		if(MyAudioSettings.soundEffects == 1){
			audioSrc.PlayOneShot(clip, volume);
		}
	}

    	public void PlayCrowdSound() {
		if(MyAudioSettings.soundEffects == 1){
			// The flag's value 1 also serves as the volume here.
			AudioSource.PlayClipAtPoint(CrowdSound, transform.position, MyAudioSettings.soundEffects);
		}
	}
public void PlayCrashSound() {
		if(MyAudioSettings.soundEffects == 1){
			AudioSource.PlayClipAtPoint(CrowdSound, transform.position, MyAudioSettings.soundEffects);
		}
	}

	public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1) {
		if(MyAudioSettings.soundEffects == 1){
			AudioSource.PlayClipAtPoint(clip, position, volume);
		}
	}




    /// <summary>
    /// Called from Awake, OnEnable and MyAudioSettings.Start, so the track follows the saved
    /// background setting.
    /// </summary>
    public static void BgMusicCheck()
    {
        if (MyAudioSettings.background == 1)
        {
            audioEffect.Play();
        }
        else
        {
            audioEffect.Pause();
        }
    }
    public static void PauseBgMusic()
    {
        audioEffect.Pause();
    }
}
