using UnityEngine;

/// <summary>
/// Drives the bike from the control buttons, or from the tilt when the menu set tilt control. Sits
/// on the bike's root beside its Rigidbody; the wheels and the rider's body are its children.
/// </summary>
public class Motorcycle_Controller : MonoBehaviour
{
    public static bool crash;
    public bool accelerate;
    public Rigidbody body;
    public bool isAccBtn, isBrakeBtn, isLeftBtn, isRightBtn, isJump, isNos;

    public float enginePower = 20;
    public float brakePower = 5;
    public float leanPower = 10;
    public float jumpPower = 6;
    public float nosPower = 10;

    void Awake()
    {
        body = GetComponent<Rigidbody>();
    }

    void Start()
    {
        crash = false;
    }

    void FixedUpdate()
    {
        if (crash)
            return;

        accelerate = isAccBtn;
        if (accelerate)
            body.AddForce(new Vector3(enginePower, 0, 0), ForceMode.Force);
        if (isBrakeBtn)
            body.AddForce(body.velocity * -brakePower, ForceMode.Force);

        // Left leans back and right leans forward; the tilt's x does the same in tilt mode.
        float lean = MainMenu.isAccelerometer ? Input.acceleration.x : (isRightBtn ? 1 : 0) - (isLeftBtn ? 1 : 0);
        if (lean != 0)
            body.AddTorque(new Vector3(0, 0, -lean * leanPower), ForceMode.Force);

        if (isJump)
        {
            isJump = false;
            body.AddForce(new Vector3(0, jumpPower, 0), ForceMode.Impulse);
        }
        if (isNos)
        {
            isNos = false;
            body.AddForce(new Vector3(nosPower, 0, 0), ForceMode.Impulse);
        }
    }
}
