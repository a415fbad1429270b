using UnityEngine;

/// <summary>
/// On the rider's body: the finish line completes the level, a checkpoint is kept for "continue",
/// and the body hitting the ground crashes the bike and fails the level. Star counts the stars
/// the wheels picked up in this level.
/// </summary>
public class BodyTrigger : MonoBehaviour
{
    public static int Star;
    public static bool finish;

    void Start()
    {
        finish = false;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Finish" && !finish)
        {
            finish = true;
            GamePlayDesign.Instance.LevelComplete();
        }
        else if (other.tag == "checkpoint")
        {
            GamePlayDesign.isCheckPointCollected = true;
            GamePlayDesign.CheckPoints = other.transform.position.x;
        }
    }

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Ground" && !Motorcycle_Controller.crash && !finish)
        {
            Motorcycle_Controller.crash = true;
            PlaySound.instance.PlayCrashSound();
            GamePlayDesign.Instance.LevelFail();
        }
    }
}
