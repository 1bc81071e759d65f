/*
 * Sets up a race scene from values stored in PlayerPrefs, then plays a camera flyover before
 * handing over to the race. Start applies the sound and quality settings and gathers the player's
 * motor under Motorlar, along with the opponents in single player. It wires BasCam's camSwitcher
 * to that motor, picks the skybox, ambient colours and fog for the level, and places every motor
 * on a spawn point. Update moves the intro camera Came through the level's SkipAdimlar steps, and
 * Baslatt swaps the intro objects for the race objects; Start also calls Baslatt directly when
 * AutoGraphics is 1.
 */
using UnityEngine;

public class Startt : MonoBehaviour {

    public Camera SingleBackCamera;
    public Transform SingleCameraTarget;
    public GameObject SingleCtrlHub;
    public Transform SingleCrashedd;

    public Camera MultiBackCamera;
    public Transform MultiCameraTarget;
    public GameObject MultiCtrlHub;
    public Transform MultiCrashedd;

    public Transform Multi;

    public Material Level1;
    public Material Level2;
    public Material Level3;
    public Material Level4;
    public Material Level5;
    public Material Level6;
    public Material Level7;

    public Color color1;
    public Color color1sky;
    public Color color1Equa;
    public Color color1Ground;

    public Color color2;
    public Color color2sky;
    public Color color2Equa;
    public Color color2Ground;

    public Color color3;
    public Color color3sky;
    public Color color3Equa;
    public Color color3Ground;

    public Color color4;
    public Color color4sky;
    public Color color4Equa;
    public Color color4Ground;

    public Color color5;
    public Color color5sky;
    public Color color5Equa;
    public Color color5Ground;

    public Color color6;
    public Color color6sky;
    public Color color6Equa;
    public Color color6Ground;

    public Color color7;
    public Color color7sky;
    public Color color7Equa;
    public Color color7Ground;

    public Transform SingMotor;
    public Transform MultiMotor;
    public Transform MyMotors;

    public Transform isaretci;

    public Transform MultiCanvas;

    /// <summary>
    /// Becomes true when Baslatt hands over to the race.
    /// </summary>
    public bool basla;

    /// <summary>
    /// Index of the SkipAdimlar step Came is heading for; Update advances it once the camera is
    /// within 0.5 units of that step.
    /// </summary>
    public int sira;

    public Transform Leveller;

    public Transform Came;
    public Transform BasCam;
    public Transform SkipAdimlar;
    public Transform Motorlar;
    public Transform MotorlarPos;

    public Transform EskiCanvas;
    public Transform YeniCanvas;

    public Transform CheckPointler;

    /// <summary>
    /// Low, Normal and High select quality levels 0, 1 and 2; they do not write the Quality
    /// preference.
    /// </summary>
    public void Low()
    {
        QualitySettings.SetQualityLevel(0);
    }
    public void Normal()
    {
        QualitySettings.SetQualityLevel(1);
    }
    public void High()
    {
        QualitySettings.SetQualityLevel(2);
    }

    void Start()
    {
        // A SoundKapali value of exactly 1 mutes all audio through the global listener volume.
        if (PlayerPrefs.GetInt("SoundKapali") == 1)
        {
            AudioListener.volume = 0;
        }
        // A Quality value other than 0, 1 or 2 leaves the current quality level unchanged.
        if (PlayerPrefs.GetInt("Quality") == 0)
        {
            Low();
        }
        else if (PlayerPrefs.GetInt("Quality") == 1)
        {
            Normal();
        }
        else if (PlayerPrefs.GetInt("Quality") == 2)
        {
            High();
        }



        if (PlayerPrefs.GetInt("Multi") == 0)
        {
            // The chosen motor is appended under Motorlar, and every later Motorlar.GetChild(0)
            // treats it as the player's motor, which holds only while Motorlar starts with no
            // children.
            MyMotors.GetChild(PlayerPrefs.GetInt("Motorum")).parent = Motorlar;

            isaretci.GetChild(PlayerPrefs.GetInt("Level")).gameObject.SetActive(true);

            isaretci.GetChild(PlayerPrefs.GetInt("Level")).GetChild(0).GetComponent<MapPos>().BizimMotor = Motorlar.GetChild(0);


           // The camSwitcher is wired through fixed child indices of the motor, so these lines
           // depend on that hierarchy keeping its layout: child 15 is the camera target, child 7
           // the control hub, and the long chain leads down to the rear camera.
           BasCam.GetComponent<camSwitcher>().cameraTarget = Motorlar.GetChild(0).GetChild(15);
           BasCam.GetComponent<camSwitcher>().crashedd = Motorlar.GetChild(0);
           BasCam.GetComponent<camSwitcher>().ctrlHub = Motorlar.GetChild(0).GetChild(7).gameObject;
            BasCam.GetComponent<camSwitcher>().backCamera = Motorlar.GetChild(0).GetChild(1).GetChild(2).GetChild(2).GetChild(0).GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(0).GetComponent<Camera>();

            // Opponents from SingMotor are added only when RaceTip is 0.
            if (PlayerPrefs.GetInt("RaceTip") == 0)
            {
                if (PlayerPrefs.GetInt("Quality") == 0)
                {
                    // Each pass resets i to 0 and moves child 0, so the check after the increment
                    // is 1 < childCount: with 3 children it moves 2 and leaves one behind, and it
                    // also hides marker child 4.
                    for (int i = 0; i < SingMotor.childCount; i++)
                    {
                        i = 0;
                        SingMotor.GetChild(i).parent = Motorlar;
                        isaretci.GetChild(PlayerPrefs.GetInt("Level")).GetChild(4).gameObject.SetActive(false);
                    }
                }
                else
                {
                    // The +1 bound lets the same pattern move every child: with 3 children the
                    // checks run 0<4, 1<3, 1<2, and 1<1 ends the loop with none left.
                    for (int i = 0; i < SingMotor.childCount + 1; i++)
                    {
                        i = 0;
                        SingMotor.GetChild(i).parent = Motorlar;
                    }
                }
            }
            else
            {
                for (int i = 0; i < 1; i++)
                {

                }
            }
            // Level 6 uses the Level1 skybox and Level 1 uses Level2; levels 0 and 2 to 5 share
            // Level3 and its colours, with fog only on 3, 4 and 5. Any other Level leaves
            // RenderSettings as they were.
            if (PlayerPrefs.GetInt("Level") == 6)
            {
                RenderSettings.skybox = Level1;
                RenderSettings.ambientSkyColor = color1sky;
                RenderSettings.ambientEquatorColor = color1Equa;
                RenderSettings.ambientGroundColor = color1Ground;
                RenderSettings.fog = false;
                RenderSettings.fogColor = color1;
            }

            if (PlayerPrefs.GetInt("Level") == 1)
            {
                RenderSettings.skybox = Level2;
                RenderSettings.ambientSkyColor = color2sky;
                RenderSettings.ambientEquatorColor = color2Equa;
                RenderSettings.ambientGroundColor = color2Ground;
                RenderSettings.fog = false;
            }

            if (PlayerPrefs.GetInt("Level") == 2)
            {
                RenderSettings.skybox = Level3;
                RenderSettings.ambientSkyColor = color3sky;
                RenderSettings.ambientEquatorColor = color3Equa;
                RenderSettings.ambientGroundColor = color3Ground;
                RenderSettings.fogColor = color3;
                RenderSettings.fog = false;
            }

            if (PlayerPrefs.GetInt("Level") == 0)
            {
                RenderSettings.skybox = Level3;
                RenderSettings.ambientSkyColor = color3sky;
                RenderSettings.ambientEquatorColor = color3Equa;
                RenderSettings.ambientGroundColor = color3Ground;
                RenderSettings.fogColor = color3;
                RenderSettings.fog = false;
            }

            if (PlayerPrefs.GetInt("Level") == 3)
            {
                RenderSettings.skybox = Level3;
                RenderSettings.ambientSkyColor = color3sky;
                RenderSettings.ambientEquatorColor = color3Equa;
                RenderSettings.ambientGroundColor = color3Ground;
                RenderSettings.fogColor = color3;
                // Fog density differs per level: 0.05 on level 3, 0.09 on level 4 and 0.07 on
                // level 5.
                RenderSettings.fogDensity = 0.05f;
                RenderSettings.fog = true;
            }

            if (PlayerPrefs.GetInt("Level") == 4)
            {
                RenderSettings.skybox = Level3;
                RenderSettings.ambientSkyColor = color3sky;
                RenderSettings.ambientEquatorColor = color3Equa;
                RenderSettings.ambientGroundColor = color3Ground;
                RenderSettings.fogColor = color3;
                RenderSettings.fogDensity = 0.09f;
                RenderSettings.fog = true;
            }

            if (PlayerPrefs.GetInt("Level") == 5)
            {
                RenderSettings.skybox = Level3;
                RenderSettings.ambientSkyColor = color3sky;
                RenderSettings.ambientEquatorColor = color3Equa;
                RenderSettings.ambientGroundColor = color3Ground;
                RenderSettings.fogColor = color3;
                RenderSettings.fogDensity = 0.07f;
                RenderSettings.fog = true;
            }
            // Runs after the opponents have been moved in, so each motor, opponents included, gets
            // the level's checkpoint group as kacisNoktalari; KacisNoktalarıAtama repeats this
            // loop.
            for (int i = 0; i < Motorlar.childCount; i++)
            {
               Motorlar.GetChild(i).GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().kacisNoktalari = CheckPointler.GetChild(PlayerPrefs.GetInt("Level"));
            }
            CheckPointler.GetChild(PlayerPrefs.GetInt("Level")).gameObject.SetActive(true);
            Leveller.GetChild(PlayerPrefs.GetInt("Level")).gameObject.SetActive(true);
            SkipAdimlar.GetChild(PlayerPrefs.GetInt("Level")).gameObject.SetActive(true);
            // Came starts on step 0, so the first Update finds it within 0.5 units and moves sira
            // on to step 1.
            Came.position = SkipAdimlar.GetChild(PlayerPrefs.GetInt("Level")).GetChild(0).position;
            Came.rotation = SkipAdimlar.GetChild(PlayerPrefs.GetInt("Level")).GetChild(0).rotation;

            // Each motor goes to a random spawn point in the level's group and takes the group's
            // rotation, not the point's.
            for (int i = 0; i < Motorlar.childCount; i++)
            {
                int sirann = 0;

                sirann = Random.Range(0, MotorlarPos.GetChild(PlayerPrefs.GetInt("Level")).childCount);

                Motorlar.GetChild(i).transform.position = MotorlarPos.GetChild(PlayerPrefs.GetInt("Level")).GetChild(sirann).position;
                Motorlar.GetChild(i).transform.rotation = MotorlarPos.GetChild(PlayerPrefs.GetInt("Level")).rotation;
                // Detaching the used point removes it from the group, so no two motors share a
                // point; the group needs at least as many points as there are motors.
                MotorlarPos.GetChild(PlayerPrefs.GetInt("Level")).GetChild(sirann).parent = null;
            }
        }
        else
        {
            MyMotors.GetChild(PlayerPrefs.GetInt("Motorum")).parent = Motorlar;
          
            BasCam.GetComponent<camSwitcher>().cameraTarget = Motorlar.GetChild(0).GetChild(15);
            BasCam.GetComponent<camSwitcher>().crashedd = Motorlar.GetChild(0);
            BasCam.GetComponent<camSwitcher>().ctrlHub = Motorlar.GetChild(0).GetChild(7).gameObject;
            BasCam.GetComponent<camSwitcher>().backCamera = Motorlar.GetChild(0).GetChild(1).GetChild(2).GetChild(2).GetChild(0).GetChild(0).GetChild(1).GetChild(0).GetChild(1).GetChild(0).GetComponent<Camera>();

            // The checkpoint group is chosen from the stored Level before Level is overwritten, so
            // in multiplayer the level geometry shown is always Leveller child 0.
            CheckPointler.GetChild(PlayerPrefs.GetInt("Level")).gameObject.SetActive(true);
            // The 0 is saved to PlayerPrefs, so later reads of Level return 0 until it is set
            // again.
            PlayerPrefs.SetInt("Level", 0);
            Leveller.GetChild(PlayerPrefs.GetInt("Level")).gameObject.SetActive(true);

            // Update runs the flyover only in single player, so this branch shows the multiplayer
            // objects and canvas straight away and hides the old canvas.
            Multi.gameObject.SetActive(true);
            EskiCanvas.gameObject.SetActive(false);
            MultiCanvas.gameObject.SetActive(true);
        }


        // An AutoGraphics value of 1 skips the flyover by starting the race at once.
        if (PlayerPrefs.GetInt("AutoGraphics") == 1)
        {
            Baslatt();
        }
    }

    /// <summary>
    /// Reassigns every motor's checkpoint group from the current Level, the same assignment Start
    /// makes in single player.
    /// </summary>
    public void KacisNoktalarıAtama()
    {
        for (int i = 0; i < Motorlar.childCount; i++)
        {
            Motorlar.GetChild(i).GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().kacisNoktalari = CheckPointler.GetChild(PlayerPrefs.GetInt("Level"));
        }
    }


    void Update()
    {
        if (PlayerPrefs.GetInt("Multi") == 0)
        {
            // Came moves at 20 units per second, so a step 10 units away takes 0.5 s; its rotation
            // is slerped at a rate of deltaTime, so it can still be turning when the position is
            // reached.
            if (Vector3.Distance(Came.position, SkipAdimlar.GetChild(PlayerPrefs.GetInt("Level")).GetChild(sira).position) > 0.5f)
            {
                Came.position = Vector3.MoveTowards(Came.position, SkipAdimlar.GetChild(PlayerPrefs.GetInt("Level")).GetChild(sira).position, Time.deltaTime * 20);
                Came.rotation = Quaternion.Slerp(Came.rotation, SkipAdimlar.GetChild(PlayerPrefs.GetInt("Level")).GetChild(sira).rotation, Time.deltaTime * 1);
            }
            else
            {
                // Once a step is reached sira advances; after the last step Baslatt deactivates
                // this object, which stops Update before sira can index past the steps.
                sira++;
                if (sira > SkipAdimlar.GetChild(PlayerPrefs.GetInt("Level")).childCount - 1)
                {
                    Baslatt();          
                }
            }
        }

    
    }
    /// <summary>
    /// Swaps the intro for the race: shows the new canvas, the motors and BasCam, and hides Came,
    /// the old canvas and this object.
    /// </summary>
    public void Baslatt()
    {
        YeniCanvas.gameObject.SetActive(true);
        Motorlar.gameObject.SetActive(true);
        BasCam.gameObject.SetActive(true);
        Came.gameObject.SetActive(false);
        EskiCanvas.gameObject.SetActive(false);
        gameObject.SetActive(false);
        basla = true;
    }
}
