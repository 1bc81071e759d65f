/*
 * Drives one bike through a shared controlHub, either from player input or, when CPU is set, from
 * a simple waypoint-and-raycast driver. Start reads saved preferences to pick the control mode,
 * show the matching on-screen controls, set the per-level time limits and cache the hub. Start
 * must run before anything writes through that cached hub. Update writes throttle, steering, mass
 * shift, brake and restart flags every frame, reading press flags that the public Ver and Cek
 * method pairs raise and clear. LateUpdate runs the race clock into the text field and ends a
 * timed race once the countdown passes zero. Crash recovery runs through restartBike, which Ress,
 * Revive or the driver's crash timer raise and Update lowers.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class keyboardControls : MonoBehaviour
{
    /// <summary>
    /// Object holding the controlHub component; Start caches that component in outsideControls, so
    /// this must be assigned before the scene starts or every later write to the hub throws.
    /// </summary>
    public GameObject ctrlHub;
    private controlHub outsideControls;

    /// <summary>
    /// When true, Update runs the automatic driver instead of reading input, and LateUpdate leaves
    /// the clock alone.
    /// </summary>
    public bool CPU;
    /// <summary>
    /// Parent of the driver's targets: the child at index kacinci supplies the aim point through
    /// its own first child and a speed cap through its Gizmoos component. This class reads kacinci
    /// but never changes it.
    /// </summary>
    public Transform kacisNoktalari;
    public int kacinci;
    /// <summary>
    /// When it equals 1, the driver branch clears probikke.basla every frame, so the bike drops
    /// into the pre-start braking branch; nothing in this class sets it.
    /// </summary>
    public int Tur;

    /// <summary>
    /// Driver steering target, clamped to -1..1 from sonuc and then overridden by the raycasts and
    /// the air check before Horizontal eases toward it.
    /// </summary>
    public float don;
    public float sonuc;

    /// <summary>
    /// Seconds spent crashed; it returns to 0 only once the bike is no longer crashed and its rider
    /// mesh is visible.
    /// </summary>
    public float taym;

    /// <summary>
    /// Probes for the driver: the three Orta rays look ahead at range carpan, the Sol and Sag ray
    /// trios look to each side (the middle one of each at half range), and the bare Sag and Sol
    /// trios below are short 2-unit side probes.
    /// </summary>
    public Transform OrtaRay;
    public Transform OrtaRay1;
    public Transform OrtaRay2;
    public Transform SolRay;
    public Transform SolRay1;
    public Transform SolRay2;
    public Transform SagRay;
    public Transform SagRay1;
    public Transform SagRay2;

    public Transform Sag;
    public Transform Sag1;
    public Transform Sag2;
    public Transform Sol;
    public Transform Sol1;
    public Transform Sol2;
    /// <summary>
    /// Length of the long driver rays: 4 from Start, dropped to 3 once the driven bike passes speed
    /// 30, and never raised again by this class.
    /// </summary>
    public float carpan;
    public pro_bike5_CSharp probikke;

    /// <summary>
    /// Cleared every driver frame; only orta is set true again, when a center ray hits.
    /// </summary>
    public bool sag;
    public bool sol;
    public bool orta;
    public float AirTime;
    /// <summary>
    /// True during the half second after Ress, which keeps Update from clearing restartBike before
    /// the respawn has had time to happen.
    /// </summary>
    public bool res;
    public Text te;
    /// <summary>
    /// Race type from the RaceTip preference: 0 and 2 count elapsed time up, 1 also counts the
    /// Timmer limit down.
    /// </summary>
    public int GameTip;
    public Transform[] Mobilee;
    public Transform Buttons;
    /// <summary>
    /// Time limit in seconds for the level; while elapsed time stays at or below it, the first
    /// child of the clock text's parent stays shown. Levels outside 0..6 keep the inspector value.
    /// </summary>
    public float yildizicinstar;

    /// <summary>
    /// Elapsed time as mm:ss, still recorded in countdown mode where te ends up showing the
    /// remaining time instead.
    /// </summary>
    public string laptime;

    public float Timme;
    public float Timmer;
    /// <summary>
    /// Scratch strings for minutes, seconds and hundredths; only minutes and seconds reach the
    /// text.
    /// </summary>
    public string dakkaa;
    public string sanii;
    public string salii;

    /// <summary>
    /// Press flags raised by the Ver methods and cleared by the Cek methods; gas outranks brake and
    /// right outranks left when both are set.
    /// </summary>
    private bool gasver;
    private bool frenver;

    private bool sagver;
    private bool solver;

    /// <summary>
    /// Player steering target before the final smoothing into Horizontal.
    /// </summary>
    public float donmeHedef;
    /// <summary>
    /// Control mode read once in Start: 0 on-screen buttons, 1 the cross-platform axis, 2 device
    /// tilt.
    /// </summary>
    private int konttrol;

    // Use this for initialization
    void Start()
    {
        // Level picks the time limit; the same seven values are repeated for Timmer below, so a
        // change here must be mirrored there.
        if (PlayerPrefs.GetInt("Level") == 0)
        {
            yildizicinstar = 35;
        }
        else if (PlayerPrefs.GetInt("Level") == 1)
        {
            yildizicinstar = 69;
        }
        else if (PlayerPrefs.GetInt("Level") == 2)
        {
            yildizicinstar = 68;
        }
        else if (PlayerPrefs.GetInt("Level") == 3)
        {
            yildizicinstar = 42;
        }
        else if (PlayerPrefs.GetInt("Level") == 4)
        {
            yildizicinstar = 35;
        }
        else if (PlayerPrefs.GetInt("Level") == 5)
        {
            yildizicinstar = 65;
        }
        else if (PlayerPrefs.GetInt("Level") == 6)
        {
            yildizicinstar = 85;
        }

        konttrol = PlayerPrefs.GetInt("Kontrol");

        // On-screen control visibility is set only for the bike whose parent is named rigid_bike,
        // and only in scene index 1.
        if (transform.parent.name == "rigid_bike" && Application.loadedLevel == 1)
        {
            if (PlayerPrefs.GetInt("Kontrol") == 0)
            {
                for (int i = 0; i < Mobilee.Length; i++)
                {
                    Mobilee[i].gameObject.SetActive(false);
                }
                Buttons.gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Kontrol") == 1)
            {
                Buttons.gameObject.SetActive(false);
                for (int i = 0; i < Mobilee.Length; i++)
                {
                    Mobilee[i].gameObject.SetActive(true);
                }
            }
            // Mode 2 hides both sets, leaving tilt as the only steering input; with an empty
            // Mobilee the loop never runs and Buttons keeps its current state.
            if (PlayerPrefs.GetInt("Kontrol") == 2)
            {
                for (int i = 0; i < Mobilee.Length; i++)
                {
                    Mobilee[i].gameObject.SetActive(false);
                    Buttons.gameObject.SetActive(false);
                }
            }
        }

        // Update and the Ress, Revive and Reverse handlers all write through this reference.
        outsideControls = ctrlHub.GetComponent<controlHub>();

        carpan = 4f;

        GameTip = PlayerPrefs.GetInt("RaceTip");

        // The countdown limit is loaded only when the Diffu preference is 0; otherwise Timmer
        // starts from its inspector value and LateUpdate counts down from there.
        if (GameTip == 1 && PlayerPrefs.GetInt("Diffu") == 0)
        {
            if (PlayerPrefs.GetInt("Level") == 0)
            {
                Timmer = 35;
            }
            else if (PlayerPrefs.GetInt("Level") == 1)
            {
                Timmer = 69;
            }
            else if (PlayerPrefs.GetInt("Level") == 2)
            {
                Timmer = 68;
            }
            else if (PlayerPrefs.GetInt("Level") == 3)
            {
                Timmer = 42;
            }
            else if (PlayerPrefs.GetInt("Level") == 4)
            {
                Timmer = 35;
            }
            else if (PlayerPrefs.GetInt("Level") == 5)
            {
                Timmer = 65;
            }
            else if (PlayerPrefs.GetInt("Level") == 6)
            {
                Timmer = 85;
            }
        }
    }

    void LateUpdate()
    {
        if (!CPU && probikke.basla)
        {
            // Count-up clock, e.g. Timme = 75.4 gives minutes (int)(75.4 / 60) = 1, padded to
            // "01", seconds (int)(75.4 % 60) = 15, so the text reads "01:15"; hundredths are
            // (int)7540 % 100 = 40.
            if (GameTip == 0 || GameTip == 2)
            {
                Timme += Time.deltaTime;
                dakkaa = ((int)(Timme / 60f)).ToString();
                if (dakkaa.Length == 1)
                {
                    dakkaa = "0" + dakkaa;
                }
                sanii = ((int)(Timme % 60f)).ToString();
                if (sanii.Length == 1)
                {
                    sanii = "0" + sanii;
                }
                salii = ((int)(Timme * 100f) % 100).ToString();
                if (salii.Length == 1)
                {
                    salii = "0" + salii;
                }
                te.text = dakkaa + ":" + sanii;
                laptime = te.text;

                // The shown child stays visible only while elapsed time is within the level limit.
                if (Timme > yildizicinstar)
                {
                    te.transform.parent.GetChild(0).gameObject.SetActive(false);
                }
                else
                {
                    te.transform.parent.GetChild(0).gameObject.SetActive(true);
                }
            }
        }


        // Countdown mode advances both clocks; te first gets elapsed time so laptime records it,
        // then is overwritten with the remaining Timmer.
        if (!CPU && probikke.basla && GameTip == 1)
        {
            Timmer -= Time.deltaTime;
            Timme += Time.deltaTime;
            dakkaa = ((int)(Timme / 60f)).ToString();
            if (dakkaa.Length == 1)
            {
                dakkaa = "0" + dakkaa;
            }
            sanii = ((int)(Timme % 60f)).ToString();
            if (sanii.Length == 1)
            {
                sanii = "0" + sanii;
            }
            salii = ((int)(Timme * 100f) % 100).ToString();
            if (salii.Length == 1)
            {
                salii = "0" + salii;
            }
            te.text = dakkaa + ":" + sanii;
            laptime = te.text;

            // Remaining time, e.g. Timmer = 9.7 shows "00:09".
            dakkaa = ((int)(Timmer / 60f)).ToString();
            if (dakkaa.Length == 1)
            {
                dakkaa = "0" + dakkaa;
            }
            sanii = ((int)(Timmer % 60f)).ToString();
            if (sanii.Length == 1)
            {
                sanii = "0" + sanii;
            }
            salii = ((int)(Timmer * 100f) % 100).ToString();
            if (salii.Length == 1)
            {
                salii = "0" + salii;
            }
            te.text = dakkaa + ":" + sanii;

            // Below zero, the finish panel on the root's sirala is shown and marked finished; this
            // repeats every frame afterwards while basla stays true.
            if (Timmer < 0)
            {
                transform.root.GetComponent<sirala>().FinishedPanel.gameObject.SetActive(true);
                transform.root.GetComponent<sirala>().Finished = true;
            }
        }
    }


    public void GasVer()
    {
        gasver = true;
    }

    public void GasCek()
    {
        gasver = false;
    }

    public void FrenVer()
    {
        frenver = true;
    }

    public void FrenCek()
    {
        frenver = false;
    }

    public void SagVer()
    {
        sagver = true;
    }

    public void SagCek()
    {
        sagver = false;
    }

    public void SolVer()
    {
        solver = true;
    }

    public void SolCek()
    {
        solver = false;
    }


    // Update is called once per frame
    void Update()
    {
        if (!CPU)
        {
            if (gasver)
            {
                outsideControls.Vertical = 1;
            }
            else if (frenver)
            {
                outsideControls.Vertical = -1;
            }
            else
            {
                outsideControls.Vertical = 0;
            }

            // In button mode the target itself eases toward -1, 0 or 1, so steering is smoothed
            // twice: at 60 fps each step closes 7.5 / 60 = 12.5% of the gap, taking donmeHedef
            // from 0 to 0.125, then about 0.234.
            if (konttrol == 0)
            {

                if (sagver)
                {
                    donmeHedef = Mathf.Lerp(donmeHedef, 1, Time.deltaTime * 7.5f);
                }
                else if (solver)
                {
                    donmeHedef = Mathf.Lerp(donmeHedef, -1, Time.deltaTime * 7.5f);
                }
                else
                {
                    donmeHedef = Mathf.Lerp(donmeHedef, 0, Time.deltaTime * 7.5f);
                }
            }

            if (konttrol == 1)
            {
                // The axis name must match the one registered with CrossPlatformInputManager,
                // spelled exactly as here.
                donmeHedef = CrossPlatformInputManager.GetAxis("Horizontall");
            }

            if (konttrol == 2)
            {
                // Tilt is doubled then clamped: acceleration.x of 0.3 gives 0.6, and anything past
                // 0.5 gives full lock.
                donmeHedef = Mathf.Clamp(Input.acceleration.x * 2, -1, 1);
            }

            outsideControls.Horizontal = Mathf.Lerp(outsideControls.Horizontal, donmeHedef, Time.deltaTime * 7.5f);



            // Mass shift ramps by 0.1 per frame, so reaching 1 takes ten frames at any frame rate;
            // holding both F and V cancels out, and releasing both snaps it back to 0.
            if (Input.GetKey(KeyCode.F))
            {
                outsideControls.VerticalMassShift += 0.1f;
                if (outsideControls.VerticalMassShift > 1)
                {
                    outsideControls.VerticalMassShift = 1;
                }
            }
            if (Input.GetKey(KeyCode.V))
            {
                outsideControls.VerticalMassShift -= 0.1f;
                if (outsideControls.VerticalMassShift < -1)
                {
                    outsideControls.VerticalMassShift = -1;
                }
            }
            if (!Input.GetKey(KeyCode.F) && !Input.GetKey(KeyCode.V))
            {
                outsideControls.VerticalMassShift = 0;
            }

            // Side mass shift follows the same scheme with E and Q.
            if (Input.GetKey(KeyCode.E))
            {
                outsideControls.HorizontalMassShift += 0.1f;
                if (outsideControls.HorizontalMassShift > 1)
                {
                    outsideControls.HorizontalMassShift = 1;
                }
            }
            if (Input.GetKey(KeyCode.Q))
            {
                outsideControls.HorizontalMassShift -= 0.1f;
                if (outsideControls.HorizontalMassShift < -1)
                {
                    outsideControls.HorizontalMassShift = -1;
                }
            }
            if (!Input.GetKey(KeyCode.E) && !Input.GetKey(KeyCode.Q))
            {
                outsideControls.HorizontalMassShift = 0;
            }

            if (Input.GetKey(KeyCode.Space))
            {
                outsideControls.rearBrakeOn = true;
            }
            else
            {
                outsideControls.rearBrakeOn = false;
            }

            if (Input.GetKey(KeyCode.RightShift))
            {
                outsideControls.fullRestartBike = true;
            }
            else
            {
                outsideControls.fullRestartBike = false;
            }

            // After 3 seconds crashed the player gets RevivePanel while OyunHakki lives remain,
            // otherwise Heyzappp; the panel is shown again every frame while the crash lasts.
            if (transform.parent.GetComponent<pro_bike5_CSharp>().crashed == true)
            {
                taym += Time.deltaTime;
                if (taym > 3f)
                {
                    if (PlayerPrefs.GetInt("OyunHakki") > 0)
                    {
                        RevivePanel.gameObject.SetActive(true);
                    }
                    else
                    {
                        Heyzappp.gameObject.SetActive(true);
                    }
                }
            }
            else
            {
                // restartBike is released only once the bike is not crashed, the Ress window is
                // over and the rider mesh at parent child 1/0 is visible again; taym resets with
                // it.
                if (res == false && transform.parent.GetChild(1).GetChild(0).GetComponent<SkinnedMeshRenderer>().enabled == true)
                {
                    outsideControls.restartBike = false;
                    taym = 0;
                }
            }
        }
        else
        {
            // The driver runs only when the Multi preference is 0; otherwise a CPU bike gets no
            // input from this script.
            if (PlayerPrefs.GetInt("Multi") == 0)
            {

                if (probikke.basla == true)
                {
                    sag = false;
                    sol = false;
                    orta = false;

                    // All three thresholds assign the same value, so the effect is carpan = 3 from
                    // the first frame above speed 30.
                    if (probikke.bikeSpeed > 30)
                    {
                        carpan = 3;
                    }
                    if (probikke.bikeSpeed > 40)
                    {
                        carpan = 3;
                    }
                    if (probikke.bikeSpeed > 50)
                    {
                        carpan = 3;
                    }

                    // The driver respawns itself: after 3 seconds crashed it raises restartBike,
                    // which the else branch lowers once the rider mesh is visible.
                    if (transform.parent.GetComponent<pro_bike5_CSharp>().crashed == true)
                    {
                        taym += Time.deltaTime;

                        if (taym > 3f)
                        {
                            outsideControls.restartBike = true;
                        }
                    }
                    else
                    {
                        if (transform.parent.GetChild(1).GetChild(0).GetComponent<SkinnedMeshRenderer>().enabled == true)
                        {
                            outsideControls.restartBike = false;
                            taym = 0f;
                        }
                    }

                    // Full throttle by default; the checks below may lower it, and the last one
                    // that fires wins.
                    outsideControls.Vertical = 1;

                    // Point one unit along transform.right. The next line is the y part of the
                    // cross product of transform.right with the vector from that point to the
                    // target. Its sign tells which side of the line through asila along right the
                    // target lies on, and its size grows with distance from that line. Example:
                    // right (1,0,0), position at origin, target (4,0,3) gives 0*3 - 1*3 = -3, so
                    // don becomes -1 and throttle stays on.
                    Vector3 asila = transform.position + transform.right;

                    sonuc = (asila.z - transform.position.z) * (kacisNoktalari.GetChild(kacinci).GetChild(0).transform.position.x - asila.x) - (asila.x - transform.position.x) * (kacisNoktalari.GetChild(kacinci).GetChild(0).transform.position.z - asila.z);


                    // Far off the line (|sonuc| above 5) the driver coasts instead of accelerating
                    // once above speed 10.
                    if (sonuc < -5 || sonuc > 5)
                    {
                        if (probikke.bikeSpeed > 10)
                        {
                            outsideControls.Vertical = 0;
                        }
                    }

                    // Brakes when more than 10 over the target's maxSpeed.
                    if (transform.parent.GetComponent<pro_bike5_CSharp>().bikeSpeed > kacisNoktalari.GetChild(kacinci).GetComponent<Gizmoos>().maxSpeed + 10)
                    {
                        outsideControls.Vertical = -1f;
                    }

                    // Clamps sonuc into don; a value of exactly 1 or -1 matches no branch and
                    // leaves last frame's don.
                    if (sonuc > 1)
                    {
                        don = 1;
                    }
                    if (sonuc < -1)
                    {
                        don = -1;
                    }

                    if (sonuc < 1 && sonuc > -1)
                    {
                        don = sonuc;
                    }

                    RaycastHit hit;

                    // Rays ignore layers 12 and 13.
                    int mask = ~((1 << 12) | (1 << 13));

                    // Any center hit brakes above speed 10 unless the object is named rigid_bike;
                    // each of the three rays is tested on its own.
                    if (Physics.Raycast(OrtaRay.position, OrtaRay.forward, out hit, carpan, mask))
                    {
                        orta = true;
                        if (probikke.bikeSpeed > 10 && hit.transform.name != "rigid_bike")
                        {
                            outsideControls.Vertical = -1;
                        }
                    }
                    if (Physics.Raycast(OrtaRay1.position, OrtaRay1.forward, out hit, carpan, mask))
                    {
                        orta = true;
                        if (probikke.bikeSpeed > 10 && hit.transform.name != "rigid_bike")
                        {
                            outsideControls.Vertical = -1;
                        }
                    }
                    if (Physics.Raycast(OrtaRay2.position, OrtaRay2.forward, out hit, carpan, mask))
                    {
                        orta = true;
                        if (probikke.bikeSpeed > 10 && hit.transform.name != "rigid_bike")
                        {
                            outsideControls.Vertical = -1;
                        }
                    }
                    // The || chain stops at the first side ray that hits, so hit holds that ray;
                    // it is copied to solhit because the right-side casts overwrite hit.
                    if (Physics.Raycast(SolRay.position, SolRay.forward, out hit, carpan, mask) || Physics.Raycast(SolRay1.position, SolRay1.forward, out hit, carpan / 2, mask) || Physics.Raycast(SolRay2.position, SolRay2.forward, out hit, carpan, mask))
                    {
                        RaycastHit solhit = hit;
                        // Obstacles on both sides brake only above speed 30, judged by the
                        // right-side hit; a left-only hit sets don = 1 unless it is named Rakip or
                        // rigid_bike.
                        if (Physics.Raycast(SagRay.position, SagRay.forward, out hit, carpan, mask) || Physics.Raycast(SagRay1.position, SagRay1.forward, out hit, carpan / 2, mask) || Physics.Raycast(SagRay2.position, SagRay2.forward, out hit, carpan, mask))
                        {
                            if (probikke.bikeSpeed > 30 && hit.transform.name != "rigid_bike")
                            {
                                outsideControls.Vertical = -1;
                            }
                        }
                        else
                        {
                            if (solhit.transform.name != "Rakip" && solhit.transform.name != "rigid_bike")
                            {
                                don = 1;
                            }
                        }
                    }
                    else if (Physics.Raycast(SagRay.position, SagRay.forward, out hit, carpan, mask) || Physics.Raycast(SagRay1.position, SagRay1.forward, out hit, carpan / 2, mask) || Physics.Raycast(SagRay2.position, SagRay2.forward, out hit, carpan, mask))
                    {
                        // A right-only hit sets don = -1 under the same name exclusions.
                        if (hit.transform.name != "Rakip" && hit.transform.name != "rigid_bike")
                        {
                            don = -1;
                        }
                    }

                    // The short 2-unit probes run after the long ones and the clamp, so they have
                    // the last say on don; saghit saves the right hit before the left casts reuse
                    // hit.
                    if (Physics.Raycast(Sag.position, Sag.forward, out hit, 2f, mask) || Physics.Raycast(Sag1.position, Sag1.forward, out hit, 2f, mask) || Physics.Raycast(Sag2.position, Sag2.forward, out hit, 2f, mask))
                    {
                        RaycastHit saghit = hit;
                        if (Physics.Raycast(Sol.position, Sol.forward, out hit, 2f, mask) || Physics.Raycast(Sol1.position, Sol1.forward, out hit, 2f, mask) || Physics.Raycast(Sol2.position, Sol2.forward, out hit, 2f, mask))
                        {
                            if (hit.transform.name != "Rakip" && hit.transform.name != "rigid_bike")
                            {
                                outsideControls.Vertical = -1;
                            }
                        }
                        else
                        {
                            // Also skips the transform of probikke, so the bike's own body cannot
                            // steer it.
                            if (saghit.transform != transform.GetComponent<keyboardControls>().probikke.transform && saghit.transform.name != "Rakip" && saghit.transform.name != "rigid_bike")
                            {
                                don = -1;
                            }
                        }
                    }
                    else if (Physics.Raycast(Sol.position, Sol.forward, out hit, 2f, mask) || Physics.Raycast(Sol1.position, Sol1.forward, out hit, 2f, mask) || Physics.Raycast(Sol2.position, Sol2.forward, out hit, 2f, mask))
                    {
                        if (hit.transform != transform.GetComponent<keyboardControls>().probikke.transform && hit.transform.name != "Rakip" && hit.transform.name != "rigid_bike")
                        {
                            don = 1;
                        }
                    }

                    // Airborne: throttle is cut, and after 0.3 seconds the parent's z roll picks a
                    // recovery flag. For example, 30 degrees sets sagaDevir and 300 sets
                    // solaDevir. A roll of 0..2, exactly 178, or 358 and up clears both flags and
                    // centres don.
                    if (transform.parent.GetComponent<pro_bike5_CSharp>().isFrontWheelInAir == true)
                    {
                        outsideControls.Vertical = 0;
                        AirTime += Time.deltaTime;

                        if (AirTime > 0.3f)
                        {
                            if (transform.parent.eulerAngles.z > 2 && transform.parent.eulerAngles.z < 178)
                            {
                                transform.parent.GetComponent<pro_bike5_CSharp>().sagaDevir = true;
                                transform.parent.GetComponent<pro_bike5_CSharp>().solaDevir = false;
                            }
                            else if (transform.parent.eulerAngles.z > 178 && transform.parent.eulerAngles.z < 358)
                            {
                                transform.parent.GetComponent<pro_bike5_CSharp>().sagaDevir = false;
                                transform.parent.GetComponent<pro_bike5_CSharp>().solaDevir = true;
                            }
                            else
                            {
                                don = 0;

                                transform.parent.GetComponent<pro_bike5_CSharp>().sagaDevir = false;
                                transform.parent.GetComponent<pro_bike5_CSharp>().solaDevir = false;
                            }
                        }
                    }
                    else
                    {
                        // Grounded frames reset the air timer and both recovery flags.
                        AirTime = 0f;
                        transform.parent.GetComponent<pro_bike5_CSharp>().sagaDevir = false;
                        transform.parent.GetComponent<pro_bike5_CSharp>().solaDevir = false;
                    }

                    // Driver steering eases at rate 4, slower than the player's 7.5.
                    outsideControls.Horizontal = Mathf.Lerp(outsideControls.Horizontal, don, Time.deltaTime * 4f);

                }
                else
                {
                    // Before the start the driver holds full brake.
                    outsideControls.Vertical = -1;
                }
                if (Tur == 1)
                {
                    probikke.basla = false;
                }
            }
        }
    }

    /// <summary>
    /// Raises restartBike for half a second; res stops Update from lowering it sooner.
    /// </summary>
    public void Ress()
    {
        res = true;
        outsideControls.restartBike = true;
        StartCoroutine(Wait());
    }


    IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.5f);
        outsideControls.restartBike = false;
        res = false;
    }

    /// <summary>
    /// Hides both crash panels a quarter second after Revive.
    /// </summary>
    IEnumerator Wait1()
    {
        yield return new WaitForSeconds(0.25f);
        RevivePanel.gameObject.SetActive(false);
        Heyzappp.gameObject.SetActive(false);
    }


    /// <summary>
    /// Spends one OyunHakki life and requests a restart; the guard skips StartCoroutine on an
    /// inactive object and a hub that Start has not cached.
    /// </summary>
    public void Revive()
    {
        if (gameObject.activeSelf && outsideControls != null)
        {
            PlayerPrefs.SetInt("OyunHakki", PlayerPrefs.GetInt("OyunHakki") - 1);
            outsideControls.restartBike = true;
            StartCoroutine(Wait1());
        }
    }

    /// <summary>
    /// Toggles the hub's reverse flag; does nothing until Start has cached the hub.
    /// </summary>
    public void Reverse()
    {
        if (outsideControls != null && outsideControls.reverse == false)
        {
            outsideControls.reverse = true;
        }
        else if (outsideControls != null)
        {
            outsideControls.reverse = false;
        }
    }

    /// <summary>
    /// Crash panels shown by Update, RevivePanel while OyunHakki is above 0 and Heyzappp otherwise;
    /// Wait1 hides both.
    /// </summary>
    public Transform RevivePanel;
    public Transform Heyzappp;
}
