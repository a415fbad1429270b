/*
 * Shows a splash effect for one second when a collider whose name contains fish or Fish enters
 * this trigger.
 */
using UnityEngine;
using System.Collections;

public class fishSplashScript : MonoBehaviour {
    [SerializeField]
    GameObject splashEffect;

	// Use this for initialization
	void Start () {
	
	}
	IEnumerator effectFtn()
    {
        splashEffect.SetActive(true);
        yield return new WaitForSeconds(1);
        splashEffect.SetActive(false);
        yield return new WaitForSeconds(1);

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.name.Contains("fish")|| col.name.Contains("Fish"))
        {
            // Stopping first restarts the timer, so repeated entries keep the effect on until one
            // second after the last one.
            StopCoroutine("effectFtn");
            StartCoroutine("effectFtn");
        }
    }
}
