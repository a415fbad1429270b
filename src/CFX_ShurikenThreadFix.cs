/*
 * When enabled, turns off emission on every particle system in this object and its children, then
 * one frame later turns it back on and replays each one with its children.
 */
using System.Collections;
using UnityEngine;

public class CFX_ShurikenThreadFix : MonoBehaviour {
    ParticleSystem[] systems;

	void OnEnable() 
    {
        systems = GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem ps in systems)
        {
            ps.enableEmission = false;
        }
        StartCoroutine("WaitFrame");
	}

    IEnumerator WaitFrame()
    {
        // Wait 1 frame
        yield return null;

        foreach (ParticleSystem ps in systems)
        {
            ps.enableEmission = true;
            ps.Play(true);
        }
    }
}
