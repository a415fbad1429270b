using System.Collections;
using UnityEngine;

/// <summary>
/// Simple auto destruct script for particle systems. The main thing it does that Shuriken's auto destruct feature
/// doesn't is that it checks if the particle system is alive. Doing so allows us to still have lingering particles
/// fade out after the system has stopped emitting, instead of having them just vanish, or be forced to manually choose
/// a lifetime for the particle system.
/// </summary>
[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour
{
    /// <summary>
    /// When set, the object is only deactivated so it can be reused, not destroyed.
    /// </summary>
    public bool OnlyDeactivate;

    /// <summary>
    /// The check restarts on every enable, so a reused object is watched again.
    /// </summary>
    void OnEnable()
    {
        StartCoroutine("CheckIfAlive");
    }

    IEnumerator CheckIfAlive()
    {
        while(true)
        {
            // Polls twice a second, so removal can lag the last particle by up to 0.5 s.
            yield return new WaitForSeconds(0.5f);

            // IsAlive(true) also counts child systems, so the object stays until every particle
            // has faded.
            if(!GetComponent<ParticleSystem>().IsAlive(true))
            {
                if(OnlyDeactivate)
                {
                    gameObject.SetActive(false);
                }
                else
                    Destroy(gameObject);

                break;
            }
        }
    }
}
