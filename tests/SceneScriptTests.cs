/*
 * Runs race scenes through the RacePlay helpers and checks scene scripts by what they change in
 * the scene: wheel sound, dust and mud or snow splashes, skid marks taken from a pool, effects
 * moving between parents, map markers, moving props, vehicles started by keys, sliding panels and
 * pointer handling. Each test starts with Race(), sometimes calls ToGo(), then passes command
 * strings such as "frames N" or "set ..." to Do and looks up objects by name with Obj and Get.
 * Timings are counted in frames, so positions and angles are checked after a set number of frames.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneScriptTests : RacePlay
{
    [Fact]
    public void AGroundedTurningWheelPlaysDustAndSplashesMudThatFades()
    {
        Race();
        ToGo();
        var wheel = Get<IsGround>("coll_rear_wheel");
        Do("set coll_rear_wheel WheelCollider.rpm 100", "frames 1");
        Assert.True(wheel.GetComponent<AudioSource>().isPlaying);
        // The wheel's first pariler entry must start playing in the same frame as the wheel's
        // sound, and no Karlar object is active on this level.
        Assert.True(wheel.pariler[0].isPlaying);
        Assert.False(Obj("Karlar").activeSelf);
        Do("frames 130");
        // Camurlar is expected to hold four splash children; the test only needs at least one of
        // them to be active.
        var splashes = Enumerable.Range(0, 4).Select(i => Obj("Camurlar").transform.GetChild(i).gameObject);
        Assert.Contains(splashes, g => g.activeSelf);
        Do("set coll_rear_wheel WheelCollider.rpm 0", "frames 1");
        Assert.False(wheel.GetComponent<AudioSource>().isPlaying);
        Assert.False(wheel.pariler[0].isPlaying);
        // After 2400 frames with the wheel stopped, every splash must be inactive again.
        Do("frames 2400");
        Assert.DoesNotContain(splashes, g => g.activeSelf);
    }

    [Fact]
    public void SnowLevelsSplashSnow()
    {
        // Level 3 is the snow case: Karlar children come on and no Camurlar child does.
        Race(3);
        ToGo();
        Do("set coll_rear_wheel WheelCollider.rpm 100", "frames 130");
        Assert.Contains(Enumerable.Range(0, 4), i => Obj("Karlar").transform.GetChild(i).gameObject.activeSelf);
        Assert.DoesNotContain(Enumerable.Range(0, 4), i => Obj("Camurlar").transform.GetChild(i).gameObject.activeSelf);
    }

    [Fact]
    public void SkidMarksComeFromThePoolForTheWholeRaceAndTheOldestGoBack()
    {
        Race();
        ToGo();
        var pool = Obj("SkidMarkss").transform;
        var open = Obj("AcikSkidler").transform;
        int before = open.childCount;
        Bike.transform.position += new Vector3(0, 0, 1);
        Do("frames 1");
        Assert.Equal(before + 1, open.childCount);
        var first = open.GetChild(open.childCount - 1);
        // A new mark sits at y 0.01 and at the rear wheel's z.
        Assert.Equal(0.01f, first.position.y, 3);
        Assert.Equal(Bike.coll_rearWheel.transform.position.z, first.position.z, 3);
        var marks = new System.Collections.Generic.List<Transform> { first };
        for (int i = 0; i < 450; i++)
        {
            Bike.transform.position += new Vector3(0, 0, 1);
            Do("frames 1");
            marks.Add(open.GetChild(open.childCount - 1));
        }
        // The loop lays 450 marks on top of the first, 451 in all, but open stays at 400, so the
        // 51 oldest (451 - 400) are back under the pool and the newest 400 are still open.
        Assert.Equal(400, open.childCount);
        Assert.All(marks.Take(marks.Count - 400), t => Assert.Same(pool, t.parent));
        Assert.All(marks.Skip(marks.Count - 400), t => Assert.Same(open, t.parent));
        Do("frames 1800");
        Bike.transform.position += new Vector3(0, 0, 1);
        Do("frames 1");
        // Unity's bool conversion checks that the first mark was not destroyed; it was put back in
        // the pool, not deleted.
        Assert.True(first);
        // After 1800 idle frames and one more step, the last mark of the loop is now second
        // newest, below the mark just laid.
        Assert.Same(marks[^1], open.GetChild(open.childCount - 2));
        // Marks that never go back to the pool: once it is empty the oldest laid is laid again.
        Get<silmeler>("AcikSkidler").enabled = false;
        for (int i = 0; i < 150; i++)
        {
            Bike.transform.position -= new Vector3(0, 0, 1);
            Do("frames 1");
        }
        // With silmeler disabled, no mark goes back, so 150 backward steps empty the pool, and the
        // newest mark still lands at the rear wheel's z.
        Assert.Equal(0, pool.childCount);
        Assert.Equal(Bike.coll_rearWheel.transform.position.z, open.GetChild(open.childCount - 1).position.z, 3);
    }

    [Fact]
    public void EffectsGoBackAfterTwoAndAHalfSeconds()
    {
        Race();
        Do("frames 140");
        // At frame 140 DustEffect is still under Effects and by frame 160 it is under
        // KapaliEffects, so the move happens between those two frames.
        Assert.Equal("Effects", Obj("DustEffect").transform.parent.name);
        Do("frames 20");
        Assert.Equal("KapaliEffects", Obj("DustEffect").transform.parent.name);
    }

    [Fact]
    public void ARoadSurfaceGetsItsOwnMaterialWithTheMarkersOpacity()
    {
        Race();
        Do("frames 1");
        var mat = Get<MeshRenderer>("RoadSurface").sharedMaterial;
        // Unity's "(Clone)" suffix shows the renderer holds a copy of the material rather than the
        // shared asset, and the copy has alpha 0.5.
        Assert.Equal("surfaceMaterial(Clone)", mat.name);
        Assert.Equal(0.5f, mat.color.a);
    }

    [Fact]
    public void MapMarkersFollowTheBike()
    {
        Race();
        ToGo();
        var pin = Obj("MapPin0").transform;
        var start = pin.localPosition;
        Bike.transform.position += new Vector3(4, 0, 10);
        Do("frames 1");
        // A bike move of (4, 0, 10) moves the pin by (2, 5) in local space: half the x and half
        // the z, with z mapped to local y.
        Assert.Equal(start + new Vector3(2, 5, 0), pin.localPosition);
        // The minimap moves with the chase camera behind the bike.
        var mini = Get<RectTransform>("MiniMap");
        Do("frames 30");
        var map = mini.anchoredPosition;
        Bike.transform.position += new Vector3(4, 0, 10);
        Do("frames 30");
        // The minimap moves the other way by the same halved amounts, so x drops by 2 and y drops
        // by 5.
        Assert.True(System.Math.Abs(map.x - 2 - mini.anchoredPosition.x) < 0.01f, "x " + mini.anchoredPosition.x);
        Assert.True(System.Math.Abs(map.y - 5 - mini.anchoredPosition.y) < 0.01f, "y " + mini.anchoredPosition.y);
    }

    [Fact]
    public void TurnersSwingersAndMoversMove()
    {
        Race();
        Do("frames 60");
        // After 60 frames the test expects the windmill at 90 degrees about y and Needle0 at 10
        // degrees.
        Assert.Equal(90, Obj("Windmill").transform.eulerAngles.y, 0);
        Assert.Equal(10, Obj("Needle0").transform.localEulerAngles.y, 0);
        Assert.Equal(0, Obj("Ray0").transform.eulerAngles.x, 3);
        Assert.Equal(30, Obj("Ray0").transform.eulerAngles.y, 3);
        var birdSpots = Enumerable.Range(0, 3).Select(i => Obj("BirdSpot" + i).transform.position).ToList();
        Assert.Contains(Obj("Bird").transform.position, birdSpots);
        float swing = 0;
        for (int i = 0; i < 120; i++)
        {
            Do("frames 1");
            float z = Obj("Flag").transform.eulerAngles.z;
            // Min(z, 360 - z) folds the Euler z into 0..180, so a tilt to either side counts
            // toward the widest swing.
            swing = System.Math.Max(swing, System.Math.Min(z, 360 - z));
        }
        Assert.True(swing > 1, "swing " + swing);
        // The gate's upper limit is expected at 163, i.e. -17 shifted by 180.
        Assert.Equal(-17 + 180, Get<HingeJoint>("Gate").limits.max);
        Assert.False(Get<HingeJoint>("Gate").useMotor);
        var visited = new System.Collections.Generic.HashSet<Vector3>();
        for (int i = 0; i < 20; i++) { Do("frames 18"); visited.Add(Obj("Bird").transform.position); }
        // Twenty samples taken 18 frames apart must include all three bird spots and nothing else.
        Assert.Equal(birdSpots.ToHashSet(), visited);
        // Paused while tilted back, the flag eases to upright the short way.
        var flag = Get<Rotta>("Flag");
        FramesUntil(() => !flag.basla, 60);
        flag.transform.eulerAngles = new Vector3(0, 0, 350);
        Do("frames 1");
        // From 350 the flag must move up toward 360, not down through 180, and only by up to 5
        // degrees in one frame.
        Assert.InRange(flag.transform.eulerAngles.z, 350, 355);
        // In local mode the speed is degrees per second about the object's own up axis.
        var mill = Get<RotateGameObject>("Windmill");
        mill.local = true;
        mill.rot_speed_x = 90;
        mill.transform.eulerAngles = new Vector3(0, 0, 90);
        Do("frames 60");
        // The expected rotation is the starting 90-degree roll followed by a 90-degree turn about
        // the object's own up axis, which the test expects after 60 frames at a speed of 90.
        var turned = Quaternion.Euler(0, 0, 90) * Quaternion.Euler(0, 90, 0);
        Assert.True(Vector3.Distance(turned * Vector3.forward, mill.transform.forward) < 0.02f, "forward " + mill.transform.forward);
        Assert.True(Vector3.Distance(turned * Vector3.up, mill.transform.up) < 0.02f, "up " + mill.transform.up);
    }

    [Fact]
    public void TheBoatGoesToAndFro()
    {
        Race();
        Do("frames 6");
        var boat = Get<ilerigeri>("Boat");
        // After six frames x is expected at 20, i.e. 200/60 per frame.
        Assert.Equal(200f / 60 * 6, boat.transform.position.x, 2);
        Assert.False(boat.İleri);
        Do("frames 10");
        Assert.True(boat.İleri);
        float x = boat.transform.position.x;
        Do("frames 1");
        // Once İleri turns true the boat heads back, so x goes down in the next frame.
        Assert.True(boat.transform.position.x < x);
    }

    [Fact]
    public void TheBalloonGoesOnFAndTheCarOnSpace()
    {
        Race();
        Do("frames 1", "key F down", "frames 1", "key F up", "frames 60");
        Assert.True(Get<haraketDeneme>("Balloon").Calis);
        Assert.True(Obj("Balloon").transform.position.y > 0.5f);
        // The car's rear wheels have no torque until Space is pressed; then both get 300.
        Assert.Equal(0, Get<WheelCollider>("CarRR").motorTorque);
        Do("key Space down", "frames 1", "key Space up", "frames 1");
        Assert.Equal(300, Get<WheelCollider>("CarRR").motorTorque);
        Assert.Equal(300, Get<WheelCollider>("CarRL").motorTorque);
    }

    [Fact]
    public void PanelsSlideInAndTextsFade()
    {
        Race();
        Do("frames 1");
        // One frame in, the panels are still far off screen on their own sides; 120 frames later
        // both are within 1 unit of the origin.
        Assert.True(Obj("SlideFromRight").transform.position.x > 500);
        Assert.True(Obj("SlideFromLeft").transform.position.x < -500);
        Do("frames 120");
        Assert.True(Vector3.Distance(Obj("SlideFromRight").transform.position, Vector3.zero) < 1);
        Assert.True(Vector3.Distance(Obj("SlideFromLeft").transform.position, Vector3.zero) < 1);
        Assert.True(Get<Text>("Banner").color.r < 0.2f);
    }

    [Fact]
    public void TheFollowerTracksTheBikeThenTheCamera()
    {
        Race();
        Do("frames 2");
        var follower = Obj("Follower").transform;
        // Before ToGo the follower keeps a fixed offset of (0, 5, 10) from MyMotors; afterwards it
        // sits 5 up and 10 forward from the around camera.
        Assert.Equal(Obj("MyMotors").transform.position + new Vector3(0, 5, 10), follower.position);
        ToGo();
        Do("frames 1");
        var cam = Get<camSwitcher>("BasCam").aroundCamera.transform;
        Assert.True(Vector3.Distance(cam.position + Vector3.up * 5 + cam.forward * 10, follower.position) < 1);
    }

    [Fact]
    public void ABrokenJointIsLoggedAndCheckpointsDrawTheirGizmo()
    {
        Race();
        ToGo();
        Do("break fake");
        Assert.True(Said("A joint has just been broken!, force: "));
        Do("frames 1");
        // The first checkpoint's first child must have a cyan gizmo drawn at its position.
        Assert.Contains(Gizmos.Drawn, d => d.center == Checkpoints.GetChild(0).GetChild(0).position && d.color == new Color(0, 1, 1, 1));
    }

    [Fact]
    public void AButtonInAScrollListHoldsTheListAndHoverTextsRecolour()
    {
        Race();
        Do("frames 1", "pointer ButtonInScroll down");
        // While the button is held, the scroll list is disabled so it does not scroll; releasing
        // the button enables it again.
        Assert.False(Get<ScrollRect>("ScrollView").enabled);
        Do("pointer ButtonInScroll up");
        Assert.True(Get<ScrollRect>("ScrollView").enabled);
        Do("show");
        Assert.True(Said("  HoverText: Menu"));
        Do("pointer HoverText enter");
        // Pointer enter turns the hover text black and pointer exit turns it white.
        Assert.Equal(Color.black, Get<Text>("HoverText").color);
        Do("pointer HoverText exit");
        Assert.Equal(Color.white, Get<Text>("HoverText").color);
    }
}
