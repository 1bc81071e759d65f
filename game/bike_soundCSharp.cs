/*
 * Plays a motorbike's start, idle, engine-layer, exhaust, gear-change and skid sounds from the
 * state of a bike script and a control hub. Start adds five AudioSources to the object and starts
 * the start sound on an AudioSource already present, reached through GetComponent. A coroutine
 * then switches that source to the idle clip after one second. Each frame, Update restarts any
 * finished layer with a random clip and crossfades the low, normal and high layers by the ratio
 * EngineRPM / MaxEngineRPM. lastGear, once and the two skid flags carry state from one frame to
 * the next.
 */
using UnityEngine;
using System.Collections;

public class bike_soundCSharp : MonoBehaviour
{
    //bike script link
    public pro_bike5_CSharp linkToBike;

    /// <summary>
    /// Compared with CurrentGear every frame to detect a gear change.
    /// </summary>
    public int lastGear;

    private AudioSource highRPMAudio;
    private AudioSource skidSound;
    private AudioSource lowRPMAudio;
    private AudioSource normalRPMAudio;
    private AudioSource egsoz;

    public AudioClip engineStartSound; 
    public AudioClip gearingSound; 
    public AudioClip IdleRPM;
    public AudioClip[] highRPM;
    public AudioClip skid;
    public AudioClip[] lowRPM;
    public AudioClip[] normalRPM;
    public AudioClip[] egsozClip;

    public bool isSkidingFront;
    public bool isSkidingRear;

    // controls hub
    public GameObject ctrlHub;
    controlHub outsideControls;

    /// <summary>
    /// Latch so the exhaust clip starts only once per push of Vertical above zero; it re-arms only
    /// when Vertical is exactly 0.
    /// </summary>
    bool once = true;

    // Use this for initialization

    void Start()
    {
        // ctrlHub must be assigned and carry a controlHub, or Update throws on the first frame.
        outsideControls = ctrlHub.GetComponent<controlHub>();

        egsoz = this.gameObject.AddComponent<AudioSource>();
        egsoz.loop = false;
        egsoz.playOnAwake = false;
        // Random.Range with int arguments excludes the max, so any index can be picked; an empty
        // clip array throws here.
        egsoz.clip = egsozClip[Random.Range(0, egsozClip.Length)];
        // Pitch and volume start at zero, so a layer stays silent until Update sets it.
        egsoz.pitch = 0;
        egsoz.volume = 0;
        egsoz.spatialBlend = 1;
        egsoz.minDistance = 10;

        // Loop is off on each layer so that Update can restart it with a new random clip once it
        // ends.
        lowRPMAudio = this.gameObject.AddComponent<AudioSource>();
        lowRPMAudio.loop = false;
        lowRPMAudio.playOnAwake = false;
        lowRPMAudio.clip = lowRPM[Random.Range(0, lowRPM.Length)];
        lowRPMAudio.pitch = 0;
        lowRPMAudio.volume = 0;
        lowRPMAudio.spatialBlend = 1;
        lowRPMAudio.minDistance = 10;

        normalRPMAudio = this.gameObject.AddComponent<AudioSource>();
        normalRPMAudio.loop = false;
        normalRPMAudio.playOnAwake = false;
        normalRPMAudio.clip = normalRPM[Random.Range(0, normalRPM.Length)];
        normalRPMAudio.pitch = 0;
        normalRPMAudio.volume = 0;
        normalRPMAudio.spatialBlend = 1;
        normalRPMAudio.minDistance = 10;

        highRPMAudio = this.gameObject.AddComponent<AudioSource>();
        highRPMAudio.loop = false;
        highRPMAudio.playOnAwake = false;
        highRPMAudio.clip = highRPM[Random.Range(0, highRPM.Length)];
        highRPMAudio.pitch = 0;
        highRPMAudio.volume = 0;
        highRPMAudio.spatialBlend = 1;
        highRPMAudio.minDistance = 10;

        skidSound = this.gameObject.AddComponent<AudioSource>();
        skidSound.loop = false;
        skidSound.playOnAwake = false;
        skidSound.clip = skid;
        skidSound.pitch = 1;
        skidSound.volume = 1;
        skidSound.spatialBlend = 1;
        skidSound.minDistance = 2;

        // Replaces any value assigned in the inspector with the bike script on this object.
        linkToBike = GetComponent<pro_bike5_CSharp>();

        this.GetComponent<AudioSource>().PlayOneShot(engineStartSound);
        StartCoroutine(playEngineWorkSound());
        // Seeding lastGear keeps the gearing sound from playing on the first frame.
        lastGear = linkToBike.CurrentGear;
    }

    // Update is called once per frame
    void Update()
    {
        if (outsideControls.Vertical > 0 && once)
        {
            egsoz.clip = egsozClip[Random.Range(0, egsozClip.Length)];
            egsoz.Play();
            once = false;
        }
        if (outsideControls.Vertical == 0)
        {
            once = true;
        }
        if (!lowRPMAudio.isPlaying)
        {
            lowRPMAudio.clip = lowRPM[Random.Range(0, lowRPM.Length)];
            lowRPMAudio.Play();
        }
        if (!normalRPMAudio.isPlaying)
        {
            normalRPMAudio.clip = normalRPM[Random.Range(0, normalRPM.Length)];
            normalRPMAudio.Play();
        }
        if (!highRPMAudio.isPlaying)
        {
            highRPMAudio.clip = highRPM[Random.Range(0, highRPM.Length)];
            highRPMAudio.Play();
        }

        // Vertical 0.5 gives the exhaust pitch 0.5 and volume 0.5; negative input counts the same
        // through Abs.
        egsoz.pitch = Mathf.Abs(outsideControls.Vertical / 1) * 1;
        egsoz.volume = Mathf.Abs(outsideControls.Vertical / 1);

        // IDLE CONTROL
        GetComponent<AudioSource>().pitch = Mathf.Abs(linkToBike.EngineRPM / linkToBike.MaxEngineRPM) + 1;
        // Ratio 0.5 gives idle pitch 1.5 and volume 0.5; at full RPM the idle source is silent.
        GetComponent<AudioSource>().volume = 1.0f - Mathf.Abs(linkToBike.EngineRPM / linkToBike.MaxEngineRPM);
        //// LOW CONTROL
        if (linkToBike.EngineRPM / linkToBike.MaxEngineRPM < 0.3f)
        {
            // Ratio 0.2 gives pitch 0.3 and volume 0.4. The inactive layers fade toward 0 at one
            // unit per second.
            lowRPMAudio.pitch = Mathf.Abs(linkToBike.EngineRPM / linkToBike.MaxEngineRPM * 1.5f);
            lowRPMAudio.volume = Mathf.Abs(linkToBike.EngineRPM / linkToBike.MaxEngineRPM * 2);

            normalRPMAudio.pitch = Mathf.MoveTowards(normalRPMAudio.pitch, 0, Time.deltaTime);
            normalRPMAudio.volume = Mathf.MoveTowards(normalRPMAudio.volume, 0, Time.deltaTime);

            highRPMAudio.pitch = Mathf.MoveTowards(highRPMAudio.pitch, 0, Time.deltaTime);
            highRPMAudio.volume = Mathf.MoveTowards(highRPMAudio.volume, 0, Time.deltaTime);
        }
        //// NORMAL CONTROL
        else if (linkToBike.EngineRPM / linkToBike.MaxEngineRPM < 0.6f)
        {
            lowRPMAudio.pitch = Mathf.MoveTowards(lowRPMAudio.pitch, 0, Time.deltaTime);
            lowRPMAudio.volume = Mathf.MoveTowards(lowRPMAudio.volume, 0, Time.deltaTime);

            normalRPMAudio.pitch = Mathf.Abs(linkToBike.EngineRPM / linkToBike.MaxEngineRPM * 1.5f);
            normalRPMAudio.volume = Mathf.Abs(linkToBike.EngineRPM / linkToBike.MaxEngineRPM * 2);

            highRPMAudio.pitch = Mathf.MoveTowards(highRPMAudio.pitch, 0, Time.deltaTime);
            highRPMAudio.volume = Mathf.MoveTowards(highRPMAudio.volume, 0, Time.deltaTime);
        }
        //// HIGH CONTROL
        else if (linkToBike.EngineRPM / linkToBike.MaxEngineRPM > 0.6f)
        {
            lowRPMAudio.pitch = Mathf.MoveTowards(lowRPMAudio.pitch, 0, Time.deltaTime);
            lowRPMAudio.volume = Mathf.MoveTowards(lowRPMAudio.volume, 0, Time.deltaTime);

            normalRPMAudio.pitch = Mathf.MoveTowards(normalRPMAudio.pitch, 0, Time.deltaTime);
            normalRPMAudio.volume = Mathf.MoveTowards(normalRPMAudio.volume, 0, Time.deltaTime);

            // Ratio 0.8 gives pitch 1.2 and volume 1.6, which AudioSource clamps to 1. At a ratio
            // of exactly 0.6 no branch runs and every layer keeps its last values.
            highRPMAudio.pitch = Mathf.Abs(linkToBike.EngineRPM / linkToBike.MaxEngineRPM * 1.5f);
            highRPMAudio.volume = Mathf.Abs(linkToBike.EngineRPM / linkToBike.MaxEngineRPM * 2);
        }

        // Restart motorbike
        if (outsideControls.restartBike)
        {
            // Runs on every frame that restartBike is true, starting another coroutine each time.
            GetComponent<AudioSource>().Stop();
            GetComponent<AudioSource>().pitch = 1;
            this.GetComponent<AudioSource>().PlayOneShot(engineStartSound);
            StartCoroutine(playEngineWorkSound());
        }
        // If current gear is different
        if (linkToBike.CurrentGear != lastGear)
        {
            this.GetComponent<AudioSource>().PlayOneShot(gearingSound);
            lastGear = linkToBike.CurrentGear;
        }
        // Skid sound
        // For rear wheel
        if (linkToBike.coll_rearWheel.isGrounded)
        {
            if (linkToBike.coll_rearWheel.sidewaysFriction.stiffness < 0.8f && !isSkidingRear && linkToBike.bikeSpeed > 1f)
            {
                // Rear skid starts only while grounded, with sideways stiffness below 0.8 and
                // speed above 1.
                skidSound.Play();
                isSkidingRear = true;
            }
        }
        // && binds tighter than ||, so speed of 1 or less stops the sound and clears the flag on
        // its own, even with no skid under way.
        if (linkToBike.coll_rearWheel.sidewaysFriction.stiffness >= 0.8f && isSkidingRear || linkToBike.bikeSpeed <= 1f)
        {
            skidSound.Stop();
            isSkidingRear = false;
        }
        // For front wheel
        if (linkToBike.coll_frontWheel.brakeTorque >= linkToBike.frontBrakePower - 10f && !isSkidingFront && linkToBike.bikeSpeed > 1f)
        {
            // Front skid starts when brake torque is within 10 of frontBrakePower. Both wheels
            // share skidSound, so either wheel stopping silences the other.
            skidSound.Play();
            isSkidingFront = true;
        }
        else if (linkToBike.coll_frontWheel.brakeTorque < linkToBike.frontBrakePower && isSkidingFront || linkToBike.bikeSpeed <= 1f)
        {
            skidSound.Stop();
            isSkidingFront = false;
        }

        // While basla is false, Vertical drives the idle and high layers directly. For example,
        // 0.4 gives idle pitch 1.4 and volume 0.6, and high-layer pitch and volume 0.4. This
        // overrides the RPM values set above.
        if (!transform.GetComponent<pro_bike5_CSharp>().basla && outsideControls.Vertical > 0)
        {
            GetComponent<AudioSource>().pitch = Mathf.Abs(outsideControls.Vertical / 1) + 1;
            GetComponent<AudioSource>().volume = 1.0f - outsideControls.Vertical / 1;

            highRPMAudio.pitch = Mathf.Abs(outsideControls.Vertical / 1);
            highRPMAudio.volume = Mathf.Abs(outsideControls.Vertical / 1);
        }
    }
    IEnumerator playEngineWorkSound()
    {
        // Gives the start sound one second before the idle clip takes over the same source.
        yield return new WaitForSeconds(1f);
        GetComponent<AudioSource>().clip = IdleRPM;
        GetComponent<AudioSource>().Play();
        // Starts the high layer again; it may already be playing from Update.
        highRPMAudio.Play();
    }
}
