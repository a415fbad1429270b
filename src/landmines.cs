/*
 * Turns a mine into a level failure when an object whose tag contains Player enters its trigger.
 * It sets the crash flag, shows its first child, destroys its second child after 0.25 seconds and
 * calls LevelFail.
 */
using UnityEngine;

public class landmines : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }
    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag.Contains("Player"))
        {
            Motorcycle_Controller.crash = true;

            transform.GetChild(0).gameObject.SetActive(true);
            Destroy(gameObject.transform.GetChild(1).gameObject, .25f);

            GameObject.FindGameObjectWithTag("scripts").GetComponent<GamePlayDesign>().LevelFail();
            // Plays the second AudioSources child only when it is silent, so repeated triggers
            // don't restart the sound.
            if (!GameObject.Find("AudioSources").transform.GetChild(1).GetComponent<AudioSource>().isPlaying)
             GameObject.Find("AudioSources").transform.GetChild(1).GetComponent<AudioSource>().Play();
        }
    }


}
