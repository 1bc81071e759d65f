/*
 * Builds the race scene in code, including the tutorial when the flag is set. Build makes hidden
 * templates, the HUD through BuildHud, four player bikes and four rival bikes through Bike,
 * objects for each of seven levels, the ground, cameras, the race manager and crash counter, the
 * multiplayer objects and the "phot" prefab, the skid mark pool, and through Decor the scenery
 * scripts. The one Hud object goes to every Bike call: player bikes write to its texts, while CPU
 * bikes get throwaway ones. Bike places children at fixed indexes that scripts reach by GetChild,
 * so adding a child shifts them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// Scene 1, the race (and, with the tutorial texts, scene 2), built in code with the objects,
/// children and links its scripts read. The bikes follow the child order that Startt,
/// keyboardControls, biker_logic_CSharp and photonesle read.
/// </summary>
public static class RaceScene
{
    /// <summary>
    /// Seven levels, five checkpoints per level, eight start slots per level and four rival bikes.
    /// Rival i uses bike model i % 4, so each of models 0 to 3 appears once.
    /// </summary>
    public const int Levels = 7, Checkpoints = 5, Slots = 8, Rivals = 4;

    /// <summary>What the HUD holds for the player's bike and the race scripts.</summary>
    public class Hud
    {
        /// <summary>
        /// Objects that several bikes and race scripts share, so each is made once per scene.
        /// </summary>
        public Transform Root, Camurlar, Karlar, Mobile, Buttons, RevivePanel, HeyzapPanel;
        public Text Speed, LapTime, Laps, BestLap, Height;
        public Image Reverse;
    }

    public static void Build(bool tutorial)
    {
        // Prefabs is inactive, so the ragdoll and the "phot" template under it stay inactive too.
        var prefabs = Go("Prefabs", null, false).transform;
        var ragdoll = Ragdoll(prefabs);

        var eski = Go("EskiCanvas").transform;
        Text("IntroTitle", eski, "Get ready");
        // The HUD root starts inactive, while the intro canvas EskiCanvas above is active.
        var hud = BuildHud();

        // Motorlar starts inactive. It carries the race manager sirala and an AudioSource.
        var motorlar = Go("Motorlar", null, false);
        motorlar.Add<AudioSource>();
        var sir = motorlar.Add<sirala>();
        var myMotors = Go("MyMotors", null, false).transform;
        // Four player bikes, one per model 0 to 3, inside the inactive MyMotors. From each bike
        // the path goes pro_bike5_CSharp, then ctrlHub, then its keyboardControls, and these four
        // are handed to Heyzapp.
        var keyboards = Enumerable.Range(0, 4).Select(i => Bike("rigid_bike", myMotors, false, i, hud, ragdoll).GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>()).ToArray();
        // The offer panel's button: a rewarded ad for three more plays.
        Go("Heyzapp", hud.HeyzapPanel).Add<Heyzapp>().Keyboardd = keyboards;
        var singMotor = Go("SingMotor", null, false).transform;
        // Rival bikes are built with cpu set, so they never get the HUD texts.
        for (int i = 0; i < Rivals; i++) Bike("Rakip", singMotor, true, i % 4, hud, ragdoll);

        // Per level: checkpoints, tracks, intro waypoints, start slots, map markers, starter girls.
        var checkPointler = Go("CheckPointler").transform;
        var leveller = Go("Leveller").transform;
        var skip = Go("SkipAdimlar").transform;
        var slots = Go("MotorlarPos").transform;
        var isaretci = Go("isaretci").transform;
        var girls = Go("Girls").transform;
        // For level l: five checkpoints, a track with a bonus trigger, three intro waypoints,
        // eight start slots, a map marker and a starter girl. Each group is inactive or parented
        // so that one level can be picked.
        for (int l = 0; l < Levels; l++)
        {
            var cps = Go("CheckPoints" + l, checkPointler, false).transform;
            for (int c = 0; c < Checkpoints; c++)
            {
                // Checkpoints are named only by their index ("0" to "4") and sit 40 apart along z:
                // 40, 80, 120, 160, 200.
                var cp = Go(c.ToString(), cps, true, 0, 0, 40 * (c + 1));
                // Layer 12 trigger boxes 12 wide and 6 high, each with a spawn child.
                cp.layer = 12;
                cp.transform.localScale = new Vector3(12, 6, 1);
                cp.Add<BoxCollider>().isTrigger = true;
                Go("Spawn" + c, cp.transform);
                // Every checkpoint shares the HUD Laps and BestLap texts. Only checkpoint 1 has
                // Randommm set, with Atlanacak 3. The lambda runs inside Add, so c is the current
                // index.
                cp.Add<Gizmoos>(g =>
                {
                    g.maxSpeed = 60;
                    g.Laps = hud.Laps;
                    g.EniyiSure = hud.BestLap;
                    g.lapttext = "/3";
                    g.lap = 4;
                    if (c == 1) { g.Randommm = true; g.Atlanacak = 3; }
                });
            }
            var track = Go("Track" + l, leveller, false).transform;
            // The bonus trigger sits at (5, 0, 100) inside the level's track, with its own
            // AudioSource.
            var bonus = Go("BonusCheck" + l, track, true, 5, 0, 100);
            bonus.Add<BoxCollider>().isTrigger = true;
            bonus.Add<AudioSource>();
            bonus.Add<checkPointt>();

            var way = Go("Intro" + l, skip, false).transform;
            // Intro waypoints 10 up at z -20, -5 and 10.
            for (int w = 0; w < 3; w++) Go("Waypoint" + l + w, way, true, 0, 10, -20 + 15 * w);
            var start = Go("Slots" + l, slots).transform;
            // Slot s sits at x = 3s - 10, so slots 0 to 7 are at -10, -7, ..., 11, just above the
            // ground at 0.1.
            for (int s = 0; s < Slots; s++) Go("Slot" + l + s, start, true, 3 * s - 10, 0.1f, 0);
            var marker = Go("Map" + l, isaretci, false).transform;
            var pin = Go("MapPin" + l, marker);
            // The map pin refers to this level's slot holder and sits at the map centre (0.5,
            // 0.5).
            pin.Add<MapPos>(x => { x.StartRef = start; x.x = 0.5f; x.y = 0.5f; });
            // Four map parts follow the pin, as children 1 to 4 of the marker.
            for (int k = 1; k < 5; k++) Go("MapPart" + l + k, marker);
            Go("Girl" + l, girls, false, 2, 0, 5).Add<Animator>();
        }

        // The ground the wheels, rays and skid marks meet.
        var terrain = Go("Terrain", null, true, 0, -0.5f, 0);
        // A unit box scaled 1000 x 1 x 1000 and centred at y -0.5, so its top face lies at y 0
        // under the slots.
        terrain.transform.localScale = new Vector3(1000, 1, 1000);
        terrain.Add<BoxCollider>();

        // Cameras: the intro flyover and the chase rig.
        var came = Go("IntroCamera", null, true, 0, 10, -20);
        // The intro camera is active, while the chase camera's holder BasCam starts inactive.
        came.tag = "MainCamera";
        came.Add<Camera>();
        var basCam = Go("BasCam", null, false);
        var around = Go("Main Camera", basCam.transform);
        around.tag = "MainCamera";
        around.Add<Camera>();
        // The chase camera carries AmplifyMotionEffect as well as its Camera.
        around.Add<AmplifyMotionEffect>();
        var sw = basCam.Add<camSwitcher>();
        sw.aroundCamera = around.GetComponent<Camera>();
        sw.Girls = girls;
        sw.Motorlar = motorlar.transform;
        // The switcher's remaining public links get placeholders under CamLinks.
        Fill(sw, Go("CamLinks", basCam.transform).transform);

        // Race manager.
        sir.te = Place(hud.Root);
        var count = Go("Countdown", hud.Root).transform;
        sir.teGerisay = Text("CountdownText", count, "");
        sir.Motorlar = motorlar.transform;
        sir.TurSayisi = 3;
        // ZamanKontrol is found as child 0 of the LapClock that holds LapTime. BuildHud makes
        // ZamanKontrol before LapTime so that index 0 points to it.
        sir.ZamanKontrol = hud.LapTime.transform.parent.GetChild(0);
        // Two start stands, both at the world origin.
        sir.StartStand = new[] { Go("StartStand0").transform, Go("StartStand1").transform };
        var finished = Go("FinishedPanel", hud.Root, false).transform;
        sir.FinishedPanel = finished;
        sir.RewardGold = Reward("Gold", finished);
        sir.RewardKris = Reward("Kris", finished);
        sir.RewardOyunHakki = Reward("OyunHakki", finished);
        sir.bestTime = Text("BestTime", finished);
        sir.overakTime = Text("OverallTime", finished);
        sir.kacinci = Text("FinalPlace", finished);
        sir.BestHigh = Text("BestHeight", finished);
        sir.Stars = Go("FinishStars", finished).transform;
        // Three inactive finish stars under FinishStars.
        for (int s = 0; s < 3; s++) Go("FinishStar" + s, sir.Stars, false);

        // Crash rights, nitro, slow motion, pause (the counter object is dusmeSayisi's).
        var crash = Image("CrashRights", hud.Root).transform;
        sir.DusmeKontrol = Go("DusmeKontrol", crash).transform;
        // dusmeSayisi lives on the CrashCount Text's object, inside the CrashRights image next to
        // DusmeKontrol.
        var dusme = Text("CrashCount", crash).gameObject.Add<dusmeSayisi>();
        dusme.Motorlar = motorlar.transform;
        dusme.NitroText = Text("NitroText", hud.Root);
        dusme.SlowText = Text("SlowText", hud.Root);
        dusme.CanHakki = Text("PlaysText", hud.Root);
        dusme.PausePanel = Go("PausePanel", hud.Root, false).transform;
        dusme.SlowArka = Image("SlowArka", hud.Root).transform;
        dusme.NitroArka = Image("NitroArka", hud.Root).transform;
        dusme.Teklif = Go("Teklif", hud.Root, false).transform;
        // A second ItemLoader on the crash counter's object, whose unset links get placeholders
        // under the RevivePanel.
        dusme.gameObject.Add<ItemLoader>(x => Fill(x, Go("CrashTexts", hud.RevivePanel).transform));
        // Runs after the manager's explicit links, so only the links still unset receive
        // placeholders.
        Fill(sir, Go("RaceLinks").transform);

        // Multiplayer: the spawner, the logger, the versus canvas and the player prefab "phot".
        var multi = Go("Multi", null, false).transform;
        var multiCanvas = Go("MultiCanvas", null, false).transform;
        var photlar = Go("Photlar").transform;
        // Yarat spawns at SpawnPoint, one unit above the inactive Multi holder.
        Go("Yarat", multi).Add<Yarat>().Pos = Go("SpawnPoint", multi, true, 0, 1, 0).transform;
        Go("SupportLogger", multi).Add<SupportLogger>();
        Go("LeaveRace", multiCanvas).Add<anamenu>();

        // Startt receives every holder it switches between, and Fill then covers the links still
        // unset.
        var startt = Go("Startt").Add<Startt>(s =>
        {
            s.Multi = multi;
            s.MultiCanvas = multiCanvas;
            s.SingMotor = singMotor;
            s.MyMotors = myMotors;
            s.isaretci = isaretci;
            s.Leveller = leveller;
            s.Came = came.transform;
            s.BasCam = basCam.transform;
            s.SkipAdimlar = skip;
            s.Motorlar = motorlar.transform;
            s.MotorlarPos = slots;
            s.EskiCanvas = eski;
            s.YeniCanvas = hud.Root;
            s.CheckPointler = checkPointler;
        });
        Fill(startt, Go("StarttLinks", startt.transform).transform);

        var hersey = Go("Hersey");
        // Tagged "herSey"; the tag is spelled with that capital S.
        hersey.tag = "herSey";
        // The lambda runs inside Add, so the Fill call at its end sees the links set just above it
        // and skips them.
        hersey.Add<multiSecimler>(x =>
        {
            x.Canvas = multiCanvas;
            x.Basla = startt.transform;
            x.MyMotor = myMotors;
            x.Motorlar = motorlar.transform;
            x.Photlar = photlar;
            x.biz = Go("Biz", hud.Root, false).transform;
            x.Vs = Go("Vs", hud.Root, false).transform;
            x.siz = Go("Siz", hud.Root, false).transform;
            Fill(x, Go("VersusLinks", multiCanvas).transform);
        });
        // The player template: PhotonView and photonesle on "phot", plus four CPU bikes, models 0
        // to 3, under its Bikes child. It stays inactive under Prefabs and is registered with Host
        // under the name "phot".
        var phot = Go("phot", prefabs);
        phot.Add<PhotonView>();
        phot.Add<photonesle>();
        var photBikes = Go("Bikes", phot.transform).transform;
        for (int i = 0; i < 4; i++) Bike("Rakip", photBikes, true, i, hud, ragdoll);
        Host.RegisterPrefab("phot", phot);

        // Wheel effects: the skid mark pool and the effect holders. The pool holds more marks than
        // the 400 that silmeler keeps open and takes back the oldest, so marks go on being laid
        // for the whole race; a mark's timer outlasts any race.
        var pool = Go("SkidMarkss").transform;
        var open = Go("AcikSkidler").transform;
        // silmeler takes its marks from the pool holder; AcikSkidler is where open marks are kept.
        open.gameObject.Add<silmeler>().KapaliSkidler = pool;
        // 500 pooled marks, 100 beyond silmeler's 400, each with its destroy time set to 3600.
        for (int i = 0; i < 500; i++) Go("SkidMark" + i, pool).Add<skidMarksDestroy>().destoryThisTime = 3600;
        var effects = Go("Effects").transform;
        var effectsOff = Go("KapaliEffects", null, false).transform;
        // The dust effect's Kapali is the inactive holder KapaliEffects.
        Go("DustEffect", effects).Add<destroyy>().Kapali = effectsOff;

        // Decor gets the chase camera's transform, which MiniMap and Follower follow.
        Decor(motorlar.transform, startt, around.transform);

        if (tutorial)
        {
            // Only the tutorial scene gets these texts; the placeholders go under the loader's own
            // object.
            var tut = Go("TutorialTexts").Add<ItemLoader>(x => x.tutorial = true);
            Fill(tut, tut.transform);
        }
        var fpsCanvas = Go("FPSCanvas").transform;
        var fps = Text("FPSDisplay", fpsCanvas).gameObject.Add<FPSDisplay>();
        // The race scene's benchmark notice is its own inactive object under FPSCanvas.
        fps.AutoGra = Go("BenchmarkNotice", fpsCanvas, false).transform;
    }

    static Hud BuildHud()
    {
        // The root starts inactive; Startt gets it as YeniCanvas.
        var h = new Hud { Root = Go("YeniCanvas", null, false).transform };
        var gauge = Go("SpeedGauge", h.Root).transform;
        Image("GaugeFill", gauge);
        h.Speed = Text("Speed", gauge);
        h.Reverse = Image("Reverse", h.Root);
        h.Reverse.enabled = false;
        var clock = Go("LapClock", h.Root).transform;
        // ZamanKontrol must stay child 0 of LapClock, because Build reads it with GetChild(0).
        Go("ZamanKontrol", clock);
        h.LapTime = Text("LapTime", clock);
        // "1/3" matches the three laps that Build sets in sir.TurSayisi.
        h.Laps = Text("Laps", h.Root, "1/3");
        h.BestLap = Text("BestLap", h.Root);
        h.Height = Text("Height", h.Root);
        h.Buttons = Go("Buttons", h.Root).transform;
        h.Mobile = Go("Mobile", h.Root).transform;
        Go("Stick", h.Mobile);
        h.RevivePanel = Go("RevivePanel", h.Root, false).transform;
        h.HeyzapPanel = Go("OfferPanel", h.Root, false).transform;
        h.Camurlar = Go("Camurlar", h.Root).transform;
        h.Karlar = Go("Karlar", h.Root).transform;
        foreach (var holder in new[] { h.Camurlar, h.Karlar })
        {
            // Mud and snow holders each get azalma with fully transparent white and four inactive
            // splash Images.
            holder.gameObject.Add<azalma>().col = new Color(1, 1, 1, 0);
            for (int i = 0; i < 4; i++) Image(holder.name + "Splash" + i, holder, false);
        }
        return h;
    }

    /// <summary>
    /// FirstPlace becomes child 0 of Place and the returned PlaceText child 1.
    /// </summary>
    static Text Place(Transform hud)
    {
        var place = Go("Place", hud).transform;
        Go("FirstPlace", place);
        return Text("PlaceText", place);
    }

    /// <summary>
    /// Each reward is a slot object with one Text child, which is returned.
    /// </summary>
    static Text Reward(string name, Transform finished)
    {
        var slot = Go("Reward" + name, finished).transform;
        return Text("Reward" + name + "Text", slot);
    }

    /// <summary>
    /// The ragdoll template has the helmet (0), body (1) and hips with a Rigidbody (2), in the same
    /// order as a bike rider's first children.
    /// </summary>
    static GameObject Ragdoll(Transform prefabs)
    {
        var r = Go("Ragdoll", prefabs);
        var outfit = Dressed(r.transform, "RagdollHelmet", "RagdollBody");
        Go("RagdollHips", r.transform).Add<Rigidbody>();                                  // 2
        // The outfit's unset links get placeholders under the ragdoll itself.
        Fill(outfit, r.transform);
        return r;
    }

    /// <summary>A rider's helmet and body meshes (children 0 and 1), the body's matt dressing both.</summary>
    static matt Dressed(Transform rider, string helmetName, string bodyName)
    {
        // The order of creation fixes the indexes: helmet first, then body.
        var helmet = Go(helmetName, rider);
        helmet.Add<SkinnedMeshRenderer>();
        var body = Go(bodyName, rider);
        body.Add<SkinnedMeshRenderer>();
        return body.Add<matt>(x => { x.Kask = helmet.transform; x.Kiyafetler = Materials("Outfit", 4); x.Kasklar = Materials("Helmet", 4); });
    }

    /// <summary>One bike with its rider, wheels, joint and control object, in the prefab's child order.</summary>
    public static GameObject Bike(string name, Transform parent, bool cpu, int motor, Hud hud, GameObject ragdoll)
    {
        // Rays of the CPU riders hit the bike's own box (named like the bike); the rider's height
        // ray passes over layers 3 and 6.
        var bike = Go(name, parent);
        bike.layer = 6;
        // The bike's box is centred 0.5 up and sized 0.6 wide, 1.2 high and 2.4 long.
        bike.Add<BoxCollider>(x => { x.center = new Vector3(0, 0.5f, 0); x.size = new Vector3(0.6f, 1.2f, 2.4f); });
        bike.Add<Rigidbody>();
        bike.Add<AudioSource>();
        var t = bike.transform;
        // The control object is made first, so that its script runs before the rider's each
        // frame (the rider's restart shows the riding mesh that keyboardControls waits for).
        var ctrl = Go("ctrlHub");
        var body = Go("Body", t);                                                         // 0
        // The inner hit box, half a unit up, scaled 0.5 x 1 x 2, on layer 3.
        var hit = Go("Cube (1)", body.transform, true, 0, 0.5f, 0);
        hit.layer = 3;
        hit.transform.localScale = new Vector3(0.5f, 1, 2);
        hit.Add<BoxCollider>();
        var rider = Go("biker", t, true, 0, 0.8f, 0);                                     // 1
        // The rider's helmet and body meshes become its children 0 and 1. The placeholders of
        // their matt go under Body.
        Fill(Dressed(rider.transform, "HelmetMesh", "BodyMesh"), body.transform);
        // The skeleton path to the back camera: 2, 2, 0, 0, 1, 0, 1, 0.
        var bone = Go("mixamorig:Hips", rider.transform).transform;
        // Missing siblings are padded with BoneN objects so the wanted index exists. Under the
        // empty Hips, index 2 makes Bone0, Bone1 and Bone2 and takes Bone2. The camera then
        // becomes child 0 of the last bone.
        foreach (int index in new[] { 2, 0, 0, 1, 0, 1 })
        {
            for (int k = bone.childCount; k <= index; k++) Go("Bone" + k, bone);
            bone = bone.GetChild(index);
        }
        var back = Go("BackCamera", bone);
        back.tag = "MainCamera";
        // The back camera carries the MainCamera tag but starts with its Camera disabled.
        back.Add<Camera>().enabled = false;
        var front = Wheel("coll_front_wheel", t, 1.3f);                                   // 2
        var rear = Wheel("coll_rear_wheel", t, -1.3f);                                    // 3
        var fakeHolder = Go("FakeHolder", t).transform;                                   // 4
        var fake = Go("fake", fakeHolder);
        // The active joint "fake" carries breakTorq; the spare joint beside it starts inactive.
        fake.Add<HingeJoint>();
        fake.Add<breakTorq>();
        Go("fakeSpare", fakeHolder, false).Add<HingeJoint>();
        var com = Go("CoM", t);                                                           // 5
        var pendulum = Go("rearPendulumn", t);                                            // 6
        // The control object faces the bike's right: its own right axis is the bike's heading,
        // which the CPU's steering sign is worked out from.
        ctrl.transform.parent = t;                                                        // 7
        // Parented only here, after children 0 to 6, so the control object becomes child 7
        // although it was created first.
        ctrl.transform.localEulerAngles = new Vector3(0, -90, 0);
        ctrl.Add<controlHub>();
        var steering = Go("steeringWheel", t);                                            // 8
        var suspension = Go("suspensionFront_down", t);                                   // 9
        var exhaust = Go("Exhaust", t).Add<ParticleSystem>();                             // 10
        // Parts 11 to 14 only pad the order, so that cameraTarget lands at index 15, where
        // biker_logic_CSharp finds it through GetChild(15).
        for (int k = 11; k < 15; k++) Go("Part" + k, t);
        Go("cameraTarget", t, true, 0, 1, 0);                                             // 15

        var p = bike.Add<pro_bike5_CSharp>(x =>
        {
            x.coll_frontWheel = front; x.coll_rearWheel = rear;
            x.meshFrontWheel = front.transform.GetChild(0).gameObject; x.meshRearWheel = rear.transform.GetChild(0).gameObject;
            x.CoM = com.transform; x.normalCoM = -0.2f; x.CoMWhenCrahsed = -0.5f;
            x.fake = fake.transform; x.rearPendulumn = pendulum.transform; x.steeringWheel = steering.transform;
            x.suspensionFront_down = suspension.transform;
            // Torque grows by 10 per model: model 0 gets 40 and model 3 gets 70.
            x.frontBrakePower = 20; x.EngineTorque = 40 + 10 * motor; x.airRes = 1;
            x.MaxEngineRPM = 5000; x.EngineRedline = 4800; x.MinEngineRPM = 1000;
            x.GearRatio = new float[] { 18, 9, 4, 2, 1 };
            x.ctrlHub = ctrl; x.Motor = motor; x.PartSys = exhaust; x.GPU = cpu;
            // CPU bikes write speed and reverse to throwaway UI under the control object, leaving
            // the HUD to the player's bike.
            x.te = cpu ? Text("SpeedUnused", ctrl.transform) : hud.Speed;
            x.Reverse = cpu ? Image("ReverseUnused", ctrl.transform) : hud.Reverse;
            x.ek = bike.GetComponent<Rigidbody>();
        });
        var kc = ctrl.Add<keyboardControls>(x =>
        {
            x.ctrlHub = ctrl; x.CPU = cpu; x.probikke = p; x.Timmer = 60;
            x.te = cpu ? Text("LapUnused", ctrl.transform) : hud.LapTime;
            // Only the player's bike gets the HUD's Mobile transform; CPU bikes get an empty
            // array.
            x.Mobilee = cpu ? new Transform[0] : new[] { hud.Mobile };
            x.Buttons = hud.Buttons; x.RevivePanel = hud.RevivePanel; x.Heyzappp = hud.HeyzapPanel;
            // Five groups of three rays: OrtaRay, OrtaRay1, OrtaRay2, and so on for the others.
            // Each name must match a keyboardControls field. Centre rays sit at x -0.3, 0 and 0.3;
            // a side ray sits at side/90 x 0.35, so -30 gives about -0.117. All are at y 0.5, z
            // 1.3 and turned by side degrees.
            foreach (var (ray, side) in new[] { ("OrtaRay", 0), ("SolRay", -30), ("SagRay", 30), ("Sol", -90), ("Sag", 90) })
                for (int k = 0; k < 3; k++)
                {
                    string n = ray + (k == 0 ? "" : k.ToString());
                    var r = Go(n, t, true, side == 0 ? 0.3f * (k - 1) : side / 90f * 0.35f, 0.5f, 1.3f).transform;
                    r.localEulerAngles = new Vector3(0, side, 0);
                    // Each ray is placed in the bike's space and then moved under the control
                    // object; setting the parent keeps its world pose.
                    r.parent = ctrl.transform;
                    typeof(keyboardControls).GetField(n).SetValue(x, r);
                }
        });
        var logic = rider.Add<biker_logic_CSharp>(x =>
        {
            x.bikeRideOn = bike; x.ctrlHub = ctrl; x.fakeCharPhysJoint = fake.transform;
            // Poi is added after cameraTarget (the rays left the bike above), so index 15 is still
            // cameraTarget.
            x.camPoint = t.GetChild(15); x.poi01 = Go("Poi", t).transform; x.distanceToPoi = 5;
            x.MetreText = cpu ? Text("HeightUnused", rider.transform) : hud.Height;
            x.f = 2; x.ragdollFall = ragdoll; x.oldRagDoll = rider; x.RagdollMat = 0;
            // Inverse-kinematics placeholders for the rider's unset links go under an IK child of
            // the rider.
            Fill(x, Go("IK", rider.transform).transform);
        });
        rider.Add<Animator>();
        rider.Add<AudioSource>();
        // The sound script's unset links get placeholders under Body.
        var sound = bike.Add<bike_soundCSharp>(x => { x.ctrlHub = ctrl; Fill(x, body.transform); });
        // Both wheels get an AudioSource and an IsGround with one Dust particle system. Only the
        // rear wheel gets skid marks.
        foreach (var w in new[] { front, rear })
        {
            w.gameObject.Add<AudioSource>();
            w.gameObject.Add<IsGround>(x =>
            {
                x.CPU = cpu; x.AnaMotor = t; x.camurlar = hud.Camurlar; x.karlar = hud.Karlar;
                x.pariler = new[] { Go("Dust", w.transform).Add<ParticleSystem>() };
            });
        }
        rear.gameObject.Add<skidMarks>().wheelll = rear.transform;
        return bike;
    }

    /// <summary>
    /// The wheel sits 0.3 up at the given z, with radius 0.35 and 0.3 of suspension travel. Its
    /// mesh is child 0, which Bike reads with GetChild(0).
    /// </summary>
    static WheelCollider Wheel(string name, Transform bike, float z)
    {
        var w = Go(name, bike, true, 0, 0.3f, z).Add<WheelCollider>();
        w.radius = 0.35f; w.suspensionDistance = 0.3f;
        w.suspensionSpring = new JointSpring { spring = 35000 };
        Go(name + "_mesh", w.transform);
        return w;
    }

    /// <summary>The small scripts of the race scene: map pins, swings, turners, movers and the rest.</summary>
    static void Decor(Transform motorlar, Startt startt, Transform camera)
    {
        // Every scenery object hangs under Decor, apart from the UI ones, which go under
        // DecorCanvas.
        var d = Go("Decor").transform;
        Go("HighQualityProps", d).Add<quality>();
        var crowd = Go("Crowd", d).transform;
        crowd.gameObject.Add<Seyirci>().Motor = motorlar;
        // Three inactive spectators 4 apart along x, each with an Animation; the crowd script
        // follows Motorlar.
        for (int i = 0; i < 3; i++) Go("Spectator" + i, crowd, false, 4 * i, 0, 10).Add<Animation>();
        Go("Flag", d).Add<Rotta>();
        // The windmill turns 90 per unit of time about y.
        Go("Windmill", d).Add<RotateGameObject>(x => { x.rot_speed_y = 90; });
        var rose = Go("WindRose", d).transform;
        rose.gameObject.Add<WindRoseDondur>();
        // Each of the two arms holds one needle.
        for (int i = 0; i < 2; i++) Go("Needle" + i, Go("Arm" + i, rose).transform);
        var rays = Go("Rays", d).transform;
        rays.gameObject.Add<rott>().Raylar = new[] { Go("Ray0", rays).transform, Go("Ray1", rays).transform };
        // Ray0 is tilted to (20, 30, 0) after it is handed to rott.
        rays.GetChild(0).localEulerAngles = new Vector3(20, 30, 0);
        // The boat moves between x 0 and x 50.
        Go("Boat", d).Add<ilerigeri>(x => { x.basla = Go("BoatStart", d, true, 0, 0, 0).transform; x.bitir = Go("BoatEnd", d, true, 50, 0, 0).transform; });
        // The balloon moves between heights 5 and 8.
        Go("Balloon", d).Add<haraketDeneme>(x => { x.haraket1 = Go("BalloonA", d, true, 0, 5, 0).transform; x.haraket2 = Go("BalloonB", d, true, 0, 8, 0).transform; });
        // Three bird spots, 5 apart along x at height 3.
        Go("Bird", d).Add<degis>().noktlar = Enumerable.Range(0, 3).Select(i => Go("BirdSpot" + i, d, true, i * 5, 3, 0).transform).ToArray();
        var ui = Go("DecorCanvas").transform;
        Text("Banner", ui, "Race").gameObject.Add<collor>().Bas = Color.black;
        Go("SlideFromRight", ui).Add<sagdan>();
        Go("SlideFromLeft", ui).Add<soldan>();
        var mini = Go("MiniMap", ui);
        // MiniMap gets a RectTransform before haraketMap is added.
        mini.Add<RectTransform>();
        // The minimap follows the chase camera and is centred at a = b = 0.5.
        mini.Add<haraketMap>(x => { x.Motor = camera; x.a = 0.5f; x.b = 0.5f; });
        // The follower uses Startt's MyMotors holder, the chase camera and Startt itself.
        Go("Follower", d).Add<posEsle>(x => { x.Bike = startt.MyMotors; x.MainCam = camera; x.sta = startt; });
        var gate = Go("Gate", d);
        gate.Add<HingeJoint>();
        gate.Add<Hingee>();
        var car = Go("Car", d);
        car.Add<carScript>(x => { x.wheelRR = Go("CarRR", car.transform).Add<WheelCollider>(); x.wheelRL = Go("CarRL", car.transform).Add<WheelCollider>(); x.enginePower = 300; });
        var road = Go("RoadMarker", d);
        road.Add<MarkerScript>().objectScript.surfaceOpacity = 0.5f;
        Go("RoadSurface", road.transform).Add<MeshRenderer>();
        // RoadSurface is the marker's child 0, so GetChild(0) reaches it for SurfaceScript.
        road.transform.GetChild(0).gameObject.Add<SurfaceScript>();
        // The button sits as a child of the ScrollView that carries the ScrollRect.
        Go("ButtonInScroll", Go("ScrollView", ui).Add<UnityEngine.UI.ScrollRect>().transform).Add<ExitGames.UtilityScripts.ButtonInsideScrollList>();
        Text("HoverText", ui, "Menu").gameObject.Add<ExitGames.UtilityScripts.TextButtonTransition>();
    }
}
