/*
 * Handles a wheel's contacts with tagged level objects. It swaps a pipe's material while the wheel
 * is inside it, pushes the parent bike's body while inside fan zones, collects stars and loosens
 * ground pieces the wheel hits. Trigger enter and exit set the two fan flags, and FixedUpdate
 * reads them each physics step. The parent object must carry a Motorcycle_Controller with a body.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Wheels : MonoBehaviour
{
    public Material pipeOrigMat;
    public Material pipeTranMat;
    bool isFanOn;
    bool isFanOn2;

    // Use this for initialization
    void Start()
    {
        isFanOn = false;
    }
    // Update is called once per frame
    void Update()
    {

    }
    void FixedUpdate()
    {
        if (isFanOn)
        {
            float force = 0.0f;

            if (transform.parent.GetComponent<Motorcycle_Controller>().accelerate)
            {
                force = 0.1f;             

            }
            else
            {
                force = 0f;
            }

            // Each physics step inside a fan zone adds an upward impulse of 1, plus 0.1 along x
            // while the controller reports acceleration.
            transform.parent.GetComponent<Motorcycle_Controller>().body.AddForce(new Vector3(force, 1, 0), ForceMode.Impulse);

        }

        if (isFanOn2)
        {
            // The second fan type adds an impulse of 10 toward negative x on every physics step
            // while its flag is set.
            transform.parent.GetComponent<Motorcycle_Controller>().body.AddForce(new Vector3(-10, 0, 0), ForceMode.Impulse);

        }


    }
    void OnCollisionEnter(Collision obj)
    {
        if (obj.gameObject.tag == "Ground")
        {
            // Ground pieces without a Rigidbody are left in place, because the coroutine below
            // changes that component.
            if (obj.gameObject.GetComponent<Rigidbody>() == null)
                return;

            StartCoroutine(unfreezeRigidbody(obj));

        }
    }
    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "pipe")
        {
            obj.gameObject.GetComponent<Renderer>().material = pipeTranMat;
        }
        if (obj.gameObject.tag == "fan")
        {
            isFanOn = true;
            print("sadncjka");
        }
        if (obj.gameObject.tag == "fan2")
        {
            isFanOn2 = true;
            print("sadncjka");
        }
        if (obj.gameObject.tag == "star1" || obj.gameObject.tag == "star2" || obj.gameObject.tag == "star3")
        {
            GameObject.Find("AudioSources").transform.GetChild(0).GetComponent<AudioSource>().Play();
            GameObject coinSmoke = GameObject.Find("CoinSmoke");
            coinSmoke.transform.position = obj.transform.position;
            coinSmoke.GetComponent<ParticleSystem>().Play();

            // Each star tag sets one slot of GamePlayDesign.isStar: star1 sets 0, star2 sets 1 and
            // star3 sets 2.
            if (obj.gameObject.tag == "star1")
            {
                GamePlayDesign.isStar[0] = true;
                print(GamePlayDesign.isStar[0]);
            }
            if (obj.gameObject.tag == "star2")
            {
                GamePlayDesign.isStar[1] = true;
                print(GamePlayDesign.isStar[1]);
            }
            if (obj.gameObject.tag == "star3")
            {
                GamePlayDesign.isStar[2] = true;
                print(GamePlayDesign.isStar[2]);
            }


            Destroy(obj.gameObject);
            // The shared BodyTrigger.Star count rises by one for each star collected.
            BodyTrigger.Star++;


        }
    }
    void OnTriggerExit(Collider obj)
    {

        // Only the object named rear wheel puts back the original material, so the pipe stays
        // transparent until the rear wheel leaves it.
        if (obj.gameObject.tag == "pipe" && gameObject.name == "rear wheel")
        {
            obj.gameObject.GetComponent<Renderer>().material = pipeOrigMat;
        }
        if (obj.gameObject.tag == "fan")
        {
            isFanOn = false;
            
        }
        if (obj.gameObject.tag == "fan2")
        {
            isFanOn2 = false;

        }
    }
    /// <summary>
    /// After 0.35 seconds, clears the ground piece's drag, angular drag and all constraints so it
    /// moves freely, then destroys it 2 seconds later.
    /// </summary>
    IEnumerator unfreezeRigidbody(Collision obj)
    {
        yield return new WaitForSeconds(.35f);
        obj.gameObject.GetComponent<Rigidbody>().drag = 0;
        obj.gameObject.GetComponent<Rigidbody>().angularDrag = 0;

        obj.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        Destroy(obj.gameObject, 2f);


    }
}
