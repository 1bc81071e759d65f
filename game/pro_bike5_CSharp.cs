/*
 * Drives a physics motorbike in Unity. Start picks engine torque, gear ratios and front brake
 * power from saved upgrade flags for the chosen Motor, scales them, and records the baseline
 * suspension springs and centre of mass. Each FixedUpdate reads input from the controlHub on
 * ctrlHub, derives engine RPM, shifts gears and moves the wheel and suspension meshes to match the
 * WheelColliders. It then applies throttle, braking, grip loss, steering, mass shift, restart and
 * crash handling in a fixed order, so later branches overwrite torques set earlier in the same
 * step. LateUpdate detects a crash when `fake` has no HingeJoint, swaps `fake` for a sibling on
 * restart and refreshes the speed display.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Expects a Rigidbody on the same GameObject, a controlHub and a keyboardControls component on
/// ctrlHub, and a GearRatio array of at least five entries whenever a Motor upgrade branch in Start
/// writes indices 0 to 4.
/// </summary>
public class pro_bike5_CSharp : MonoBehaviour
{

    public WheelCollider coll_frontWheel, coll_rearWheel;											//frontWheel,rearWheel WheelColliders
    public GameObject meshFrontWheel, meshRearWheel;												//visual wheel meshes

    /// <summary>
    /// stiffPowerGain builds up while the rear brake is held and is subtracted from sideways
    /// stiffness; tmpMassShift is only ever set to 0 here, so the terms using it reduce to their
    /// other parts.
    /// </summary>
    private float stiffPowerGain, tmpMassShift;
    public bool crashed;



    public Transform CoM;
    public float normalCoM, CoMWhenCrahsed;

    public Transform fake, rearPendulumn, steeringWheel, suspensionFront_down;

    /// <summary>
    /// Spring values read once in Start; RearSuspensionRestoration lowers the rear spring back
    /// toward normalRearSuspSpring.
    /// </summary>
    private float		normalFrontSuspSpring, normalRearSuspSpring, baseDistance; 
    private float		tempMaxWheelAngle;
    private Vector3 wheelCCenter;	//wheel center (Vector3)
    private RaycastHit hit;		// raycast hit data

    public float		bikeSpeed;									//bikeSpeed
    public bool isReverseOn;
    public float		frontBrakePower,EngineTorque,airRes;	
    public float		MaxEngineRPM, EngineRedline, MinEngineRPM, EngineRPM;		// engine related variables
    public float[]		GearRatio;									// gear ratio array
    public int			CurrentGear;								// current gear

    public GameObject ctrlHub;
    controlHub outsideControls;

    /// <summary>
    /// Local pose of `fake` captured in Start.
    /// </summary>
    Vector3 starttt;
    Quaternion rott;

    public int Motor;

    public Text te;

    public bool basla;

    GameObject eski;

    WheelFrictionCurve önTeker, arkaTeker;

    public ParticleSystem PartSys;
    ParticleSystem.EmissionModule emissionModule;

    public Image Reverse;

    /// <summary>
    /// Flags set by the public On/Off methods and read at the end of FixedUpdate to add pitch
    /// torque or roll rotation.
    /// </summary>
    public bool onn, arka, sagaDevir, solaDevir;
    public Rigidbody ek;

    void Start()
    {

        // Within each Motor block the highest upgrade key is checked first, so when several flags
        // are 1 the strongest value wins. If no flag is set, the inspector values are kept.
        // Example: Motor 0 with MotorUpdateHiz02 = 1 gives EngineTorque 49, which becomes 980
        // after the scaling below.
        if (Motor == 0)
        {
            if (PlayerPrefs.GetInt("MotorUpdateHiz02") == 1)
                EngineTorque = 49;
            else if (PlayerPrefs.GetInt("MotorUpdateHiz01") == 1)
                EngineTorque = 46;
            else if (PlayerPrefs.GetInt("MotorUpdateHiz00") == 1)
                EngineTorque = 43;

            if (PlayerPrefs.GetInt("MotorUpdateHizlanma02") == 1)
            {
                GearRatio[0] = 21;
                GearRatio[1] = 12;
                GearRatio[2] = 7;
                GearRatio[3] = 5;
                GearRatio[4] = 4;
            }
            else if (PlayerPrefs.GetInt("MotorUpdateHizlanma01") == 1)
            {
                GearRatio[0] = 20;
                GearRatio[1] = 11;
                GearRatio[2] = 6;
                GearRatio[3] = 4;
                GearRatio[4] = 3;
            }
            else if (PlayerPrefs.GetInt("MotorUpdateHizlanma00") == 1)
            {
                GearRatio[0] = 19;
                GearRatio[1] = 10;
                GearRatio[2] = 5;
                GearRatio[3] = 3;
                GearRatio[4] = 2;
            }
            if (PlayerPrefs.GetInt("MotorUpdateFren02") == 1)
                frontBrakePower = 29;
            else if (PlayerPrefs.GetInt("MotorUpdateFren01") == 1)
                frontBrakePower = 26;
            else if (PlayerPrefs.GetInt("MotorUpdateFren00") == 1)
                frontBrakePower = 23;
        }

        if (Motor == 1)
        {
            if (PlayerPrefs.GetInt("MotorUpdateHiz12") == 1)
                EngineTorque = 59;
            else if (PlayerPrefs.GetInt("MotorUpdateHiz11") == 1)
                EngineTorque = 56;
            else if (PlayerPrefs.GetInt("MotorUpdateHiz10") == 1)
                EngineTorque = 53;

            if (PlayerPrefs.GetInt("MotorUpdateHizlanma12") == 1)
            {
                GearRatio[0] = 24;
                GearRatio[1] = 15;
                GearRatio[2] = 10;
                GearRatio[3] = 8;
                GearRatio[4] = 7;
            }
            else if (PlayerPrefs.GetInt("MotorUpdateHizlanma11") == 1)
            {
                GearRatio[0] = 23;
                GearRatio[1] = 14;
                GearRatio[2] = 9;
                GearRatio[3] = 7;
                GearRatio[4] = 6;
            }
            else if (PlayerPrefs.GetInt("MotorUpdateHizlanma10") == 1)
            {
                GearRatio[0] = 22;
                GearRatio[1] = 13;
                GearRatio[2] = 8;
                GearRatio[3] = 6;
                GearRatio[4] = 5;
            }
            if (PlayerPrefs.GetInt("MotorUpdateFren12") == 1)
                frontBrakePower = 39;
            else if (PlayerPrefs.GetInt("MotorUpdateFren11") == 1)
                frontBrakePower = 36;
            else if (PlayerPrefs.GetInt("MotorUpdateFren10") == 1)
                frontBrakePower = 33;
        }

        if (Motor == 2)
        {
            if (PlayerPrefs.GetInt("MotorUpdateHiz22") == 1)
                EngineTorque = 69;
            else if (PlayerPrefs.GetInt("MotorUpdateHiz21") == 1)
                EngineTorque = 66;
            else if (PlayerPrefs.GetInt("MotorUpdateHiz20") == 1)
                EngineTorque = 63;

            if (PlayerPrefs.GetInt("MotorUpdateHizlanma22") == 1)
            {
                GearRatio[0] = 27;
                GearRatio[1] = 18;
                GearRatio[2] = 13;
                GearRatio[3] = 10;
                GearRatio[4] = 9;
            }
            else if (PlayerPrefs.GetInt("MotorUpdateHizlanma21") == 1)
            {
                GearRatio[0] = 26;
                GearRatio[1] = 17;
                GearRatio[2] = 12;
                GearRatio[3] = 9;
                GearRatio[4] = 8;
            }
            else if (PlayerPrefs.GetInt("MotorUpdateHizlanma20") == 1)
            {
                GearRatio[0] = 25;
                GearRatio[1] = 16;
                GearRatio[2] = 11;
                GearRatio[3] = 8;
                GearRatio[4] = 7;
            }
            if (PlayerPrefs.GetInt("MotorUpdateFren22") == 1)
                frontBrakePower = 49;
            else if (PlayerPrefs.GetInt("MotorUpdateFren21") == 1)
                frontBrakePower = 46;
            else if (PlayerPrefs.GetInt("MotorUpdateFren20") == 1)
                frontBrakePower = 43;
        }

        if (Motor == 3)
        {
            if (PlayerPrefs.GetInt("MotorUpdateHiz32") == 1)
                EngineTorque = 80;
            else if (PlayerPrefs.GetInt("MotorUpdateHiz31") == 1)
                EngineTorque = 77;
            else if (PlayerPrefs.GetInt("MotorUpdateHiz30") == 1)
                EngineTorque = 74;

            if (PlayerPrefs.GetInt("MotorUpdateHizlanma32") == 1)
            {
                GearRatio[0] = 30;
                GearRatio[1] = 21;
                GearRatio[2] = 16;
                GearRatio[3] = 14;
                GearRatio[4] = 13;
            }
            else if (PlayerPrefs.GetInt("MotorUpdateHizlanma31") == 1)
            {
                GearRatio[0] = 29;
                GearRatio[1] = 20;
                GearRatio[2] = 15;
                GearRatio[3] = 13;
                GearRatio[4] = 12;
            }
            else if (PlayerPrefs.GetInt("MotorUpdateHizlanma30") == 1)
            {
                GearRatio[0] = 28;
                GearRatio[1] = 19;
                GearRatio[2] = 14;
                GearRatio[3] = 12;
                GearRatio[4] = 11;
            }
            if (PlayerPrefs.GetInt("MotorUpdateFren32") == 1)
                frontBrakePower = 59;
            else if (PlayerPrefs.GetInt("MotorUpdateFren31") == 1)
                frontBrakePower = 56;
            else if (PlayerPrefs.GetInt("MotorUpdateFren30") == 1)
                frontBrakePower = 53;
        }

        // Must run after the upgrade blocks, because the torque and brake values are multiplied
        // here exactly once. The upgrade values are therefore raw figures, not final torques.
        starttt = fake.transform.localPosition;
        rott = fake.transform.localRotation;

        outsideControls = ctrlHub.GetComponent<controlHub>();

        Vector3 tmpInertiaTensor = GetComponent<Rigidbody>().inertiaTensor;
        GetComponent<Rigidbody>().centerOfMass = new Vector3(CoM.localPosition.x, CoM.localPosition.y, CoM.localPosition.z);					// centerOfMass applied equal to 'CoM' object position
        GetComponent<Rigidbody>().inertiaTensor = tmpInertiaTensor;																					// default inertiaTensor is used to avoid bike's tilting
        GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Interpolate;
        // Example: frontBrakePower 29 becomes 870. The rear brake later uses half of that, 435.
        EngineTorque = EngineTorque * 20;
        frontBrakePower = frontBrakePower * 30;
        normalRearSuspSpring = coll_rearWheel.suspensionSpring.spring;			// getting suspension spring value from rear wheel WheelCollider
        normalFrontSuspSpring = coll_frontWheel.suspensionSpring.spring;
        baseDistance = coll_frontWheel.transform.localPosition.z - coll_rearWheel.transform.localPosition.z;
    }

    /// <summary>
    /// After three seconds, destroys the previous `fake` object held in eski. It then clones the
    /// parent's child at index 1 under the same parent, at that child's position and rotation, and
    /// makes that child active.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(3f);
        Object.Destroy(eski);
        GameObject faker2 = Instantiate(fake.parent.GetChild(1).gameObject, fake.parent.GetChild(1).transform.position, fake.parent.GetChild(1).transform.rotation);
        faker2.transform.parent = fake.parent;
        fake.parent.GetChild(1).gameObject.SetActive(true);
    }


    void LateUpdate()
    {

        // On restart, when the current `fake` has lost its HingeJoint, the old object is kept in
        // eski and `fake` is pointed at the parent's child at index 1. The coroutine then handles
        // the clean-up.
        if (outsideControls.restartBike && fake.GetComponent<HingeJoint>() == false)
        {
            fake.gameObject.SetActive(fake);
            eski = fake.gameObject;
            fake = fake.parent.GetChild(1);
            StartCoroutine(wait());
        }

        // A missing HingeJoint on `fake` marks the bike as crashed. For the object named
        // "rigid_bike", DusmeHakki drops by one only on the frame crashed first turns true,
        // because crashed stays true until a restart clears it.
        if (fake.GetComponent<HingeJoint>() == true) { }
        else
        {
            if (crashed == false && transform.name == "rigid_bike")
                PlayerPrefs.SetInt("DusmeHakki", PlayerPrefs.GetInt("DusmeHakki") - 1);
            crashed = true;
        }

        // The label and fill only update when GPU is false and the loaded scene index is not 0.
        // Example: 36 km/h shows "36km/h" with a fill of 36 / 140 ≈ 0.26.
        if (GPU == false)
            if (Application.loadedLevel != 0)
            {
                te.text = ((int)bikeSpeed).ToString() + "km/h";
                te.transform.parent.GetChild(0).GetComponent<Image>().fillAmount = bikeSpeed / 140;
            }
    }

    void FixedUpdate()
    {
        emissionModule = PartSys.emission;
        // Emission rate follows throttle: Vertical 1 gives (8 + 1) * 40 = 360 and Vertical 0 gives
        // 40.
        emissionModule.rate = new ParticleSystem.MinMaxCurve((outsideControls.Vertical*8f + 1f) * 40, (outsideControls.Vertical*8f + 1f) * 40);
        // Uses the gear from the previous step, so ShiftGears reacts to this value. Example: rear
        // wheel at 300 rpm in a gear of ratio 21 gives 6300. Any value above the redline is set to
        // MaxEngineRPM, which meets the upshift test in ShiftGears.
        EngineRPM = coll_rearWheel.rpm * GearRatio[CurrentGear];

        if (EngineRPM > EngineRedline)
        {
            EngineRPM = MaxEngineRPM;
        }

        ShiftGears();
        ESP = outsideControls.ESPMode;
        ApplyLocalPositionToVisuals(coll_frontWheel);															// sets wheel mesh object's position and rotation equal to front wheel WheelCollider
        ApplyLocalPositionToVisuals(coll_rearWheel);															// sets wheel mesh object's position and rotation equal to rear wheel WheelCollider

        Vector3 tmppendulumnRot = rearPendulumn.localRotation.eulerAngles;
        // Rear arm pitch follows the rear mesh height: a local y of -0.05 gives -8 + (-5) = -13
        // degrees.
        tmppendulumnRot.Set((-8 + meshRearWheel.transform.localPosition.y * 100), rearPendulumn.localRotation.y, rearPendulumn.localRotation.z);	// modifying suspension position according to its current position
        rearPendulumn.localRotation = Quaternion.Euler(tmppendulumnRot);

        // The lower front fork tracks the front mesh height 0.15 below it. The front mesh is then
        // shifted sideways by steering input and along z by the fork height: a fork y of -0.5
        // moves it by -(-0.5 + 0.4) / 5 = +0.02.
        suspensionFront_down.transform.localPosition = new Vector3(suspensionFront_down.transform.localPosition.x, meshFrontWheel.transform.localPosition.y - 0.15f, suspensionFront_down.transform.localPosition.z);

        meshFrontWheel.transform.localPosition = new Vector3(meshFrontWheel.transform.localPosition.x + outsideControls.Horizontal * 0.25f, meshFrontWheel.transform.localPosition.y, meshFrontWheel.transform.localPosition.z - (suspensionFront_down.transform.localPosition.y + 0.4f) / 5f);

        if (crashed == false)
        {
            // Only while not crashed, so a crashed bike keeps its last drag values. Example: 21
            // m/s gives drag 0.1 * airRes and angularDrag 3 + 21 / 20 = 4.05.
            GetComponent<Rigidbody>().drag = ((GetComponent<Rigidbody>().velocity.magnitude / 210) * airRes);	// makes higher speed less stabil and more hard to keep control
            GetComponent<Rigidbody>().angularDrag = 3.0f + (GetComponent<Rigidbody>().velocity.magnitude) / 20;			// makes higher speed more stabil
        }
        // Rounded to one decimal in km/h: 10 m/s gives round(360) * 0.1 = 36.0.
        bikeSpeed = Mathf.Round(GetComponent<Rigidbody>().velocity.magnitude * 3.6f * 10f) * 0.1f;			// calculates speed in km/h

        // Forward drive needs basla to be true and reverse to be off. Reverse uses half the torque
        // with its sign flipped and does not check basla.
        if (crashed == false && outsideControls.Vertical > 0 && !isReverseOn && basla)
        {
            coll_frontWheel.brakeTorque = 0;													// resetting front wheel brake torque
            coll_rearWheel.motorTorque = EngineTorque * outsideControls.Vertical;	// motor torque applied to rear wheel

            CoM.localPosition = new Vector3(CoM.localPosition.x, normalCoM, tmpMassShift);	// center of mass position back

            GetComponent<Rigidbody>().centerOfMass = new Vector3(CoM.localPosition.x, CoM.localPosition.y, CoM.localPosition.z);			// 'centerOfMass' vector should be updated all the time
        }
        if (crashed == false && outsideControls.Vertical > 0 && isReverseOn)
        {
            coll_rearWheel.motorTorque = EngineTorque * (-outsideControls.Vertical) / 2;	// reverse motor torque applied to rear wheel

            CoM.localPosition = new Vector3(CoM.localPosition.x, normalCoM, tmpMassShift);	// center of mass position back

            GetComponent<Rigidbody>().centerOfMass = new Vector3(CoM.localPosition.x, CoM.localPosition.y, CoM.localPosition.z);			// 'centerOfMass' vector should be updated all the time
        }

        RearSuspensionRestoration();																				// rear wheel springs power back to normal after table jumping || wheel isn't on the air

        // Front braking only applies while the front wheel touches ground. Example: Vertical -0.5
        // with frontBrakePower 870 gives 435. With the front wheel in the air, the neutral block
        // below clears the torques instead.
        if (crashed == false && outsideControls.Vertical < 0 && !isFrontWheelInAir)
        {					// forward movement with brakes on
            coll_frontWheel.brakeTorque = frontBrakePower * (-outsideControls.Vertical);						// calculating brake power

            coll_rearWheel.motorTorque = 0;																		// resetting motor torque
            GetComponent<Rigidbody>().centerOfMass = new Vector3(CoM.localPosition.x, CoM.localPosition.y, CoM.localPosition.z);			// 		'centerOfMass' vector should be updated all the time
            forgeBlocked = true;
        }
        else{
            FrontSuspensionRestoration(springWeakness);
        }

        // Rear brake needs a grounded rear wheel, GPU false and a speed above 3 km/h. A pitch
        // angle between 180 and 350 means Unity's wrapped angle lies 10 to 180 degrees below zero.
        if (crashed == false && outsideControls.rearBrakeOn && coll_rearWheel.isGrounded && GPU == false && bikeSpeed > 3)
        {
            if (transform.localEulerAngles.x > 180 && transform.localEulerAngles.x < 350)
                CoM.localPosition = new Vector3(CoM.localPosition.x, CoM.localPosition.y, tmpMassShift);

            // With tmpMassShift at 0, front stiffness is 1 - stiffPowerGain / 2, so the front
            // loses grip at half the rate of the rear.
            önTeker.stiffness = 1f - ((stiffPowerGain / 2) - (tmpMassShift * 3));
            coll_frontWheel.sidewaysFriction = önTeker;
            coll_rearWheel.brakeTorque = frontBrakePower / 2;									// rear brake torque
            // Each step adds 0.025 - speed / 10000 and caps the total at speed / 50. At 50 km/h
            // that is +0.02 per step up to 1, which takes rear stiffness to 0. At 10 km/h the cap
            // is 0.2, so rear stiffness stays at 0.8 or more.
            stiffPowerGain += 0.025f - (bikeSpeed / 10000);
            if (stiffPowerGain > bikeSpeed / 50)
                stiffPowerGain = bikeSpeed / 50;
            arkaTeker.stiffness = 1f - stiffPowerGain;                                  // modifying rear wheel stiffness according to forward motion
            coll_rearWheel.sidewaysFriction = arkaTeker;
        }
        else
        {
            coll_rearWheel.brakeTorque = 0;
            // Once the brake is released, the gain falls by 0.05 per step down to 0, and both
            // wheels get back stiffness 1 - gain.
            stiffPowerGain -= 0.05f;
            if (stiffPowerGain < 0)
                stiffPowerGain = 0;
            arkaTeker = coll_rearWheel.sidewaysFriction;                                  // modifying rear wheel stiffness according to forward motion
            arkaTeker.stiffness = 1f - stiffPowerGain;
            coll_rearWheel.sidewaysFriction = arkaTeker;

            önTeker = coll_frontWheel.sidewaysFriction;                                  // modifying front wheel stiffness according to forward motion
            önTeker.stiffness = 1f - stiffPowerGain;
            coll_frontWheel.sidewaysFriction = önTeker;

        }



        if (crashed == false && outsideControls.reverse)
        {
            // The flag is consumed here, so one press of reverse toggles isReverseOn once and
            // shows or hides the Reverse image to match.
            outsideControls.reverse = false;
            if (isReverseOn == false)
            {
                isReverseOn = true;
                Reverse.enabled = true;
            }
            else
            {
                isReverseOn = false;
                Reverse.enabled = false;
            }
        }


        // With the default curve, 0 km/h allows 20 * 1.25 = 25 and full steer then gives 1.4 * 25
        // = 35 degrees. At 100 km/h it allows 1.25, giving 1.75 degrees.
        tempMaxWheelAngle = wheelbarRestrictCurve.Evaluate(bikeSpeed) * 1.25f;							// speed restricts maximum allowed steer angle; change wheelbarRestrictCurve to change this

        if (crashed == false && outsideControls.Horizontal != 0)
        {							// turning around
            coll_frontWheel.steerAngle = 1.4f * tempMaxWheelAngle * outsideControls.Horizontal;							// tempMaxWheelAngle can be changed in program or via wheelbarRestrictCurve
            steeringWheel.rotation = coll_frontWheel.transform.rotation * Quaternion.Euler(0, coll_frontWheel.steerAngle, coll_frontWheel.transform.rotation.z);					// rotates visual plate of steering wheel

        }
        else
        {
            coll_frontWheel.steerAngle = 0;
        }

        // With no input and no rear brake, or when braking with the front wheel airborne, all
        // torques are cleared. The second case is not gated by crashed.
        if (
            (crashed == false && outsideControls.Vertical == 0 && outsideControls.rearBrakeOn == false) ||
            (outsideControls.Vertical < 0 && isFrontWheelInAir)
            )
        {
            CoM.localPosition = new Vector3(CoM.localPosition.x, normalCoM, tmpMassShift);	// center of mass position back
            coll_frontWheel.motorTorque = 0;													// resetting motor torque
            coll_frontWheel.brakeTorque = 0;													// resetting brake torque
            coll_rearWheel.motorTorque = 0;
            coll_rearWheel.brakeTorque = 0;
            GetComponent<Rigidbody>().centerOfMass = new Vector3(CoM.localPosition.x, CoM.localPosition.y, CoM.localPosition.z);			// 'centerOfMass' vector should be updated all the time
        }

        // Mass shift is cleared on any step where the matching input axis reads exactly 0.
        if (outsideControls.VerticalMassShift == 0)
        {
            CoM.localPosition = new Vector3(CoM.localPosition.x, CoM.localPosition.y, 0);					// resetting vertical mass shift
            tmpMassShift = 0;	
        }
        if (outsideControls.HorizontalMassShift == 0)
            CoM.localPosition = new Vector3(0, CoM.localPosition.y, CoM.localPosition.z);					// resetting horizontal mass shift

        //bütün restat
        if (outsideControls.restartBike)
        {
            if (outsideControls.fullRestartBike)
            {
                transform.position = new Vector3(0, 1, -11);
                transform.rotation = Quaternion.Euler(0, 0, 0);
            }
            crashed = false;

            // A nonzero kacinci selects kacisNoktalari child kacinci - 1; 0 falls back to the last
            // child. The bike is placed 0.1 above that child's first child, and its motion,
            // torques and mass shift are cleared.
            if (ctrlHub.GetComponent<keyboardControls>().kacinci != 0)
            {
                transform.position = ctrlHub.GetComponent<keyboardControls>().kacisNoktalari.GetChild(ctrlHub.GetComponent<keyboardControls>().kacinci - 1).GetChild(0).position + (new Vector3(0, 0.1f, 0));
                transform.rotation = ctrlHub.GetComponent<keyboardControls>().kacisNoktalari.GetChild(ctrlHub.GetComponent<keyboardControls>().kacinci - 1).GetChild(0).rotation;
            }
            else
            {
                transform.position = ctrlHub.GetComponent<keyboardControls>().kacisNoktalari.GetChild(ctrlHub.GetComponent<keyboardControls>().kacisNoktalari.childCount - 1).GetChild(0).position + (new Vector3(0, 0.1f, 0));
                transform.rotation = ctrlHub.GetComponent<keyboardControls>().kacisNoktalari.GetChild(ctrlHub.GetComponent<keyboardControls>().kacisNoktalari.childCount - 1).GetChild(0).rotation;
            }

            GetComponent<Rigidbody>().velocity = Vector3.zero;
            GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            CoM.localPosition = new Vector3(0, normalCoM, 0);					// resetting mass shift
            coll_frontWheel.motorTorque = 0;
            coll_frontWheel.brakeTorque = 0;
            coll_rearWheel.motorTorque = 0;
            coll_rearWheel.brakeTorque = 0;

            GetComponent<Rigidbody>().centerOfMass = new Vector3(CoM.localPosition.x, CoM.localPosition.y, CoM.localPosition.z);			// 'centerOfMass' vector should be updated all the time

        }

        // Runs after the drive branches, so a crashed bike always ends the step with no rear motor
        // torque and its centre of mass at CoMWhenCrahsed.
        if (crashed == true)
        {
            coll_rearWheel.motorTorque = 0;
            CoM.localPosition = new Vector3(0, CoMWhenCrahsed, 0);					// center of mass for crashed bike
            GetComponent<Rigidbody>().centerOfMass = new Vector3(CoM.localPosition.x, CoM.localPosition.y, CoM.localPosition.z);			// 'centerOfMass' vector should be updated all the time
        }

        // Air rotation control is skipped for an object named "Rakip".
        if (transform.name != "Rakip")
        {
            turnOnAir(isFrontWheelInAir);															// air flying movemnt
        }


        // Until basla is true, the front brake is held at full frontBrakePower, which overrides
        // the neutral block earlier in the same step.
        if (basla == false)
        {
            coll_frontWheel.brakeTorque = frontBrakePower;
            forgeBlocked = true;
        }

        // The pitch torque grows with speed: at 100 km/h with a 0.02 s step it is 200000 * 0.02 *
        // (0.5 + 0.5) = 4000. arka and onn push in opposite directions.
        if (arka)
            GetComponent<Rigidbody>().AddRelativeTorque(-200000 * Time.deltaTime * (0.5f + bikeSpeed / 200), 0, 0);
        if (onn)
            GetComponent<Rigidbody>().AddRelativeTorque(200000 * Time.deltaTime * (0.5f + bikeSpeed / 200), 0, 0);

        // Rolls the body by 60 degrees per second about its local z axis, 1.2 degrees per 0.02 s
        // step. The two flags turn in opposite directions.
        if (solaDevir)
        {
            Quaternion tt = Quaternion.Euler(Vector3.forward * 60 * Time.deltaTime);
            GetComponent<Rigidbody>().MoveRotation(GetComponent<Rigidbody>().rotation * tt);
        }
        if (sagaDevir)
        {
            Quaternion tt = Quaternion.Euler(-(Vector3.forward * 60 * Time.deltaTime));
            GetComponent<Rigidbody>().MoveRotation(GetComponent<Rigidbody>().rotation * tt);
        }



    }

    /// <summary>
    /// OnOn/OnOff and ArkaOn/ArkaOff set and clear the flags that FixedUpdate turns into pitch
    /// torque. They stay active until the matching Off call.
    /// </summary>
    public void OnOn()
    {
        onn = true;
    }
    public void OnOff()
    {
        onn = false;
    }

    public void ArkaOn()
    {
        arka = true;
    }
    public void ArkaOff()
    {
        arka = false;
    }

    /// <summary>
    /// Resets like the restart block in FixedUpdate, except that a kacinci of 0 leaves the position
    /// unchanged. Any exception, such as a missing keyboardControls, is caught, and every step
    /// after it in the try block is skipped.
    /// </summary>
    public void Ress()
    {
        try
        {
            if (ctrlHub.GetComponent<keyboardControls>().kacinci != 0)
            {
                transform.position = ctrlHub.GetComponent<keyboardControls>().kacisNoktalari.GetChild(ctrlHub.GetComponent<keyboardControls>().kacinci - 1).GetChild(0).position + (new Vector3(0, 0.1f, 0));
                transform.rotation = ctrlHub.GetComponent<keyboardControls>().kacisNoktalari.GetChild(ctrlHub.GetComponent<keyboardControls>().kacinci - 1).GetChild(0).rotation;
            }
            GetComponent<Rigidbody>().velocity = Vector3.zero;
            GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            CoM.localPosition = new Vector3(0, normalCoM, 0);                   // resetting mass shift
            coll_frontWheel.motorTorque = 0;
            coll_frontWheel.brakeTorque = 0;
            coll_rearWheel.motorTorque = 0;
            coll_rearWheel.brakeTorque = 0;

            GetComponent<Rigidbody>().centerOfMass = new Vector3(CoM.localPosition.x, CoM.localPosition.y, CoM.localPosition.z);            // 'centerOfMass' vector should be updated all the time
        }
        catch (System.Exception)
        {
        }

    }








    private float rearBrakeAddon = 0.0025f;
    /// <summary>
    /// layerMask takes every layer except layer 12 for the wheel ground raycasts.
    /// </summary>
    private int springWeakness = 1, AppropriateGear, layerMask = ~(1 << 12);
    private bool forgeBlocked = true, ESP = true;
    public bool GPU = true, isFrontWheelInAir = true;
    public float Timerrr;
    /// <summary>
    /// Maps speed in km/h to a base steer limit, which FixedUpdate multiplies by 1.25 and 1.4.
    /// </summary>
    public AnimationCurve wheelbarRestrictCurve = 
        new AnimationCurve(new Keyframe(0f, 20f), new Keyframe(100f, 1f));		// speed affects wheelie steer angle restriction forces

    // FUNCTIONS ===================================================================

    private void ShiftGears()
    {
        // this funciton shifts the gears of the vehicle, it loops through all the gears, checking which will make the engine run at the most optimal RPM.

        if (EngineRPM >= MaxEngineRPM)
        {
            // Upshift picks the first index, from 0 upward, whose ratio keeps the rear wheel under
            // MaxEngineRPM. If MaxEngineRPM were 5000 at 500 wheel rpm with ratios {21, 12, 7, 5,
            // 4}, it gives 10500, 6000, then 3500, so gear 2. If no gear fits, the current gear
            // stays.
            AppropriateGear = CurrentGear;

            for (int i = 0; i < GearRatio.Length; i++)
            {
                if (coll_rearWheel.rpm * GearRatio[i] < MaxEngineRPM)
                {
                    AppropriateGear = i;
                    break;
                }
            }

            CurrentGear = AppropriateGear;
        }

        if (EngineRPM <= MinEngineRPM)
        {
            // Downshift searches from the last index down for the first ratio that lifts RPM above
            // MinEngineRPM. Both tests can run in one call, and the downshift then has the final
            // say.
            AppropriateGear = CurrentGear;

            for (int j = GearRatio.Length - 1; j >= 0; j--)
            {
                if (coll_rearWheel.rpm * GearRatio[j] > MinEngineRPM)
                {
                    AppropriateGear = j;
                    break;
                }
            }

            CurrentGear = AppropriateGear;
        }
    }





    void ApplyLocalPositionToVisuals(WheelCollider collider)
    {
        // Wheels with no child mesh are skipped. For the front collider this leaves
        // isFrontWheelInAir at its last value.
        if (collider.transform.childCount == 0)
        {
            return;
        }

        Transform visualWheel = collider.transform.GetChild(0);						// access wheel mesh object

        wheelCCenter = collider.transform.TransformPoint(collider.center);					// get collider position using collider's center position
        // Casts down from the wheel centre over suspension travel plus radius. On a hit, the mesh
        // sits one radius above the hit point. On a miss, it hangs at full suspension extension.
        // Only the collider named "coll_front_wheel" updates isFrontWheelInAir.
        if (Physics.Raycast(wheelCCenter, -collider.transform.up, out hit, collider.suspensionDistance + collider.radius, layerMask))		// make sure suspension is distanced, so that wheels will transform smootly
        {
            visualWheel.transform.position = hit.point + collider.transform.up * collider.radius;
            if (collider.name == "coll_front_wheel")
            {							// front wheel is on the ground
                isFrontWheelInAir = false;
            }
        }
        else
        {
            visualWheel.transform.position = wheelCCenter - collider.transform.up * collider.suspensionDistance;
            if (collider.name == "coll_front_wheel")
            {
                isFrontWheelInAir = true;
            }
        }

        Vector3 position;
        Quaternion rotation;
        collider.GetWorldPose(out position, out rotation);
        visualWheel.localEulerAngles = new Vector3(visualWheel.localEulerAngles.x, collider.steerAngle - visualWheel.localEulerAngles.z, visualWheel.localEulerAngles.z);		// local rotation overtake
        // Spins the mesh by rpm / 60 * 360 degrees per second: 120 rpm gives 720 degrees/s, or
        // 14.4 degrees in a 0.02 s step. Inside FixedUpdate, Time.deltaTime returns the fixed
        // step.
        visualWheel.Rotate(((collider.rpm / 60) * 360) * Time.deltaTime, 0, 0);							// wheel visual rotate
    }

    JointSpring suspen;

    void RearSuspensionRestoration()							// restores rear wheel suspension back to normal
    {
        // Lowers the rear spring by 500 per physics step while it is above the value from Start.
        // Example: 3500 over a normal of 2000 takes three steps.
        if (coll_rearWheel.suspensionSpring.spring > normalRearSuspSpring)
        {									// checker
            suspen = coll_rearWheel.suspensionSpring;
            suspen.spring = coll_rearWheel.suspensionSpring.spring - 500;
            coll_rearWheel.suspensionSpring = suspen;
        }
    }

    void FrontSuspensionRestoration(int sprWeakness)
    {
    }

    /// <summary>
    /// Only acts while airborne and not crashed. A Horizontal input beyond ±0.1 rolls the body at
    /// 60 degrees per second, in the opposite direction for each sign.
    /// </summary>
    void turnOnAir(bool onAir)
    {	// air flying movemnt
        if (onAir && !crashed)
        {	// turn on air || don't turn on air if bike is crashed

            if (outsideControls.Vertical>0)
            {
            }
            else if (outsideControls.Vertical<0){
            }

            if (outsideControls.Horizontal > 0.1f)
            {												// tunring left
                Quaternion target = Quaternion.Euler(-Vector3.forward * 60 * Time.deltaTime);
                GetComponent<Rigidbody>().MoveRotation(GetComponent<Rigidbody>().rotation * target);
            }
            else if (outsideControls.Horizontal < -0.1f)
            {										// turning right
                Quaternion target = Quaternion.Euler(Vector3.forward * 60 * Time.deltaTime);
                GetComponent<Rigidbody>().MoveRotation(GetComponent<Rigidbody>().rotation * target);
            }
        }
    }





}
