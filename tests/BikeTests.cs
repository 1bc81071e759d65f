/*
 * Drives a race scene frame by frame and checks the player's bike physics, controls, rider
 * animation, sounds and cameras. Each test starts a race with Race, optionally seeding prefs as
 * name and value pairs, then calls ToGo before testing any control, because several results depend
 * on whether the start has happened. Inputs are scripted through Do as key presses, method calls
 * on named objects and frame counts. The results are then read back from the wheel colliders, the
 * rigidbody and scene objects once enough frames have run for the scripts to react.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BikeTests : RacePlay
{
    /// <summary>
    /// Both wheel accessors read Bike on every use, so they follow the bike of whichever race was
    /// started last.
    /// </summary>
    static WheelCollider Front => Bike.coll_frontWheel;
    static WheelCollider Rear => Bike.coll_rearWheel;

    /// <summary>
    /// The first race has the third speed tier, one acceleration tier and the first brake tier, and
    /// expects torque 980, ratios 20, 11, 6, 4, 3 and front brake 690. The second race selects bike
    /// 1 with the same speed tier and expects 1000, so the chosen bike changes the torque the
    /// upgrades produce.
    /// </summary>
    [Fact]
    public void BoughtUpgradesSetTorqueGearsAndBrake()
    {
        Race(0, "Easyy", ("MotorUpdateHiz02", 1), ("MotorUpdateHizlanma01", 1), ("MotorUpdateFren00", 1));
        ToGo();
        Assert.Equal(980, Bike.EngineTorque);
        Assert.Equal(new float[] { 20, 11, 6, 4, 3 }, Bike.GearRatio);
        Assert.Equal(690, Bike.frontBrakePower);
        Race(0, "Easyy", ("Motorum", 1), ("Motor1", 1), ("MotorUpdateHiz02", 1));
        ToGo();
        Assert.Equal(1000, Bike.EngineTorque);
    }

    /// <summary>
    /// While basla is false, gas is ignored: the rear motor stays at 0 and the front brake holds
    /// full power. After ToGo the rear wheel gets the whole EngineTorque. Braking on the ground
    /// applies the front brake, but lifting the bike 10 units puts the front wheel in the air and
    /// its brake torque drops to 0.
    /// </summary>
    [Fact]
    public void ThrottleDrivesTheRearWheelOnlyOnceReleased()
    {
        Race();
        FramesUntil(() => Obj("YeniCanvas").activeSelf, 1000);
        Do("frames 2", "call ctrlHub GasVer", "frames 3");
        Assert.False(Bike.basla);
        Assert.Equal(0, Rear.motorTorque);
        Assert.Equal(Bike.frontBrakePower, Front.brakeTorque);
        ToGo();
        Do("frames 3");
        Assert.Equal(Bike.EngineTorque, Rear.motorTorque);
        Assert.Equal(0, Front.brakeTorque);
        Do("call ctrlHub GasCek", "call ctrlHub FrenVer", "frames 3");
        Assert.False(Bike.isFrontWheelInAir);
        Assert.Equal(Bike.frontBrakePower, Front.brakeTorque);
        Assert.Equal(0, Rear.motorTorque);
        Bike.transform.position = new Vector3(0, 10, 0);
        Do("frames 3");
        Assert.True(Bike.isFrontWheelInAir);
        Assert.Equal(0, Front.brakeTorque);
    }

    /// <summary>
    /// Hub.reverse is already false three frames after the call, so each press toggles reverse once
    /// instead of being held. With reverse on, gas drives the rear wheel at minus half the torque,
    /// for example -490 when EngineTorque is 980.
    /// </summary>
    [Fact]
    public void ReverseTogglesOncePerPressAndDrivesBackwardsAtHalfTorque()
    {
        Race();
        ToGo();
        Do("call ctrlHub Reverse", "frames 3");
        Assert.True(Bike.isReverseOn);
        Assert.False(Hub.reverse);
        Assert.True(Get<Image>("Reverse").enabled);
        Do("call ctrlHub GasVer", "frames 3");
        Assert.Equal(-Bike.EngineTorque / 2, Rear.motorTorque);
        Do("call ctrlHub Reverse", "frames 3");
        Assert.False(Bike.isReverseOn);
        Assert.False(Get<Image>("Reverse").enabled);
    }

    /// <summary>
    /// At 10 units per second, holding Space sets rear brake torque to half the front brake power
    /// and lowers sideways stiffness below 0.7. Releasing it restores 0 torque and a stiffness of
    /// exactly 1 within 30 frames.
    /// </summary>
    [Fact]
    public void TheRearBrakeMakesTheRearSlideAndGripComesBack()
    {
        Race();
        ToGo();
        Bike.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
        Do("key Space down", "frames 30");
        Assert.Equal(Bike.frontBrakePower / 2, Rear.brakeTorque);
        Assert.True(Rear.sidewaysFriction.stiffness < 0.7f);
        Do("key Space up", "frames 30");
        Assert.Equal(0, Rear.brakeTorque);
        Assert.Equal(1f, Rear.sidewaysFriction.stiffness);
    }

    /// <summary>
    /// Rear wheel rpm 400 gives gear 1 and 2000 gives gear 3, while dropping to 300 from gear 3
    /// gives gear 2, not 1, after three frames.
    /// </summary>
    [Fact]
    public void GearsShiftWithEngineRpm()
    {
        Race();
        ToGo();
        Do("set coll_rear_wheel WheelCollider.rpm 400", "frames 3");
        Assert.Equal(1, Bike.CurrentGear);
        Do("set coll_rear_wheel WheelCollider.rpm 2000", "frames 3");
        Assert.Equal(3, Bike.CurrentGear);
        Do("set coll_rear_wheel WheelCollider.rpm 300", "frames 3");
        Assert.Equal(2, Bike.CurrentGear);
    }

    /// <summary>
    /// At rest, full right input steers 35 degrees. A velocity of 100/3.6 is 100 km/h, which
    /// bikeSpeed reports after two frames; at that speed the same input steers 1.75 degrees, a
    /// twentieth of the limit at rest.
    /// </summary>
    [Fact]
    public void TheSteeringLimitFallsWithSpeed()
    {
        Race();
        ToGo();
        Hub.Horizontal = 1;
        Host.Frame();
        Assert.Equal(35f, Front.steerAngle, 1);
        Bike.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 100 / 3.6f);
        Hub.Horizontal = 1;
        Host.Frames(2);
        Assert.Equal(100, Bike.bikeSpeed, 1);
        Hub.Horizontal = 1;
        Host.Frame();
        Assert.Equal(1.75f, Front.steerAngle, 1);
    }

    /// <summary>
    /// ArkaOn pushes a negative relative x torque and OnOn a positive one. In the air, 60 frames of
    /// right steering roll z to between 290 and 330 degrees, which is 30 to 70 degrees to the
    /// negative side.
    /// </summary>
    [Fact]
    public void WheelieButtonsAndAirSteeringTurnTheBike()
    {
        Race();
        ToGo();
        Do("call rigid_bike ArkaOn", "frames 3");
        Assert.True(Bike.GetComponent<Rigidbody>().addedRelativeTorque.x < 0);
        Do("call rigid_bike ArkaOff", "call rigid_bike OnOn", "frames 30");
        Assert.True(Bike.GetComponent<Rigidbody>().addedRelativeTorque.x > 0);
        Do("call rigid_bike OnOff");
        Bike.transform.position = new Vector3(0, 10, 0);
        Do("call ctrlHub SagVer", "frames 60");
        float roll = Bike.transform.eulerAngles.z;
        Assert.True(roll > 290 && roll < 330, "rolled to " + roll);
    }

    /// <summary>
    /// Breaking the fake joint is the player's crash and spends one of two crash rights. A rival's
    /// broken joint also crashes the rival, but DusmeHakki stays at 1.
    /// </summary>
    [Fact]
    public void LosingTheJointIsACrashThatCostsOneCrashRight()
    {
        Race();
        ToGo();
        Assert.Equal(2, Int("DusmeHakki"));
        Do("break fake", "frames 30");
        Assert.True(Bike.crashed);
        Assert.Equal(1, Int("DusmeHakki"));
        Host.BreakJoint(Rival(1).fake.gameObject);
        Do("frames 5");
        Assert.True(Rival(1).crashed);
        Assert.Equal(1, Int("DusmeHakki"));
    }

    /// <summary>
    /// With kacinci at 3 the bike lands on child 0 of checkpoint 2, so the index is kacinci minus
    /// 1, raised 0.1 above it. Holding RightShift during Ress also zeroes the velocity.
    /// </summary>
    [Fact]
    public void AFullRestartClearsTheMotionAndPutsTheBikeAtItsCheckpoint()
    {
        Race();
        ToGo();
        Controls.kacinci = 3;
        Bike.GetComponent<Rigidbody>().velocity = new Vector3(3, 0, 3);
        Do("key RightShift down", "call ctrlHub Ress", "frames 2", "key RightShift up");
        Assert.Equal(Checkpoints.GetChild(2).GetChild(0).position + new Vector3(0, 0.1f, 0), Bike.transform.position);
        Assert.Equal(Vector3.zero, Bike.GetComponent<Rigidbody>().velocity);
    }

    /// <summary>
    /// 10 m/s is 36 km/h, shown without decimals, and the gauge fills 36/140, about 0.257, so 140
    /// km/h is a full gauge.
    /// </summary>
    [Fact]
    public void TheSpeedometerShowsKilometresPerHour()
    {
        Race();
        ToGo();
        Bike.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
        Do("frames 3");
        Assert.Equal("36km/h", TextOf("Speed"));
        Assert.Equal(36f / 140, Get<Image>("GaugeFill").fillAmount, 3);
    }

    /// <summary>
    /// Braking at rest gives layer 3 full weight, and 7.5 km/h halves it to 0.5. With reverse on,
    /// layer 2 takes full weight and the animator speed is 0 while the bike stands, then returns to
    /// 1 when reverse is off. A 30 degree z roll drives lean to -1.
    /// </summary>
    [Fact]
    public void TheRiderFollowsThrottleLeanAndSpeed()
    {
        Race();
        ToGo();
        var anim = Get<Animator>("biker");
        Do("call ctrlHub GasVer", "frames 30");
        Assert.Equal(1, anim.GetFloat("moveAlong"));
        Do("call ctrlHub GasCek", "call ctrlHub FrenVer", "frames 60");
        Assert.Equal(-1, anim.GetFloat("moveAlong"));
        Assert.Equal(1, anim.GetLayerWeight(3));
        Bike.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 7.5f / 3.6f);
        Do("frames 2");
        Assert.Equal(0.5f, anim.GetLayerWeight(3), 2);
        Do("call ctrlHub FrenCek", "call ctrlHub Reverse", "frames 30");
        Assert.Equal(1, anim.GetLayerWeight(2));
        Bike.GetComponent<Rigidbody>().velocity = Vector3.zero;
        Do("frames 2");
        Assert.Equal(0, anim.speed);
        Do("call ctrlHub Reverse", "frames 3");
        Assert.Equal(1, anim.speed);
        Bike.transform.eulerAngles = new Vector3(0, 0, 30);
        Do("frames 60");
        Assert.Equal(-1, anim.GetFloat("lean"));
    }

    /// <summary>
    /// AkrobasiSec is set to 0 before the jump. From 4 units up, bestHigh is recorded between 4.5
    /// and 5 and shown with decimals and an m suffix. The lower jump from 2 units leaves the record
    /// unchanged.
    /// </summary>
    [Fact]
    public void AJumpOverTerrainRecordsTheBestHeight()
    {
        Race();
        ToGo();
        var rider = Get<biker_logic_CSharp>("biker");
        rider.AkrobasiSec = 0;
        var foot = rider.IK_rightayakTarget;
        Bike.transform.position = new Vector3(0, 4, 0);
        Do("frames 2");
        float high = PlayerPrefs.GetFloat("bestHigh");
        Assert.True(high > 4.5f && high < 5, "height " + high);
        Assert.Matches("^4\\.[0-9]+m$", TextOf("Height"));
        Assert.True(rider.GetComponent<AudioSource>().isPlaying);
        Do("frames 60");
        Assert.True(Vector3.Distance(foot.position, rider.IK_rightFootTargetHavadaArka.position) < 0.1f);
        Bike.transform.position = new Vector3(0, 2, 0);
        Do("frames 2");
        Assert.Equal(high, PlayerPrefs.GetFloat("bestHigh"));
    }

    /// <summary>
    /// With AdamMat 2, a crash spawns exactly one ragdoll whose second child wears outfit 2, and
    /// BodyMesh is hidden. Ress destroys the ragdoll, so Unity's check on the old reference is
    /// false, and shows the body again.
    /// </summary>
    [Fact]
    public void ACrashLaunchesOneRagdollInTheRidersOutfitAndARestartRemovesIt()
    {
        Race(0, "Easyy", ("AdamMat", 2));
        ToGo();
        var rider = Get<biker_logic_CSharp>("biker");
        Do("break fake", "frames 10");
        var ragdoll = rider.SilinecekRagdoll;
        Assert.NotNull(ragdoll);
        Assert.Single(Host.FindAll("Ragdoll(Clone)"));
        Assert.Equal(2, ragdoll.transform.GetChild(1).GetComponent<matt>().Sayi);
        Assert.Equal("Outfit2", ragdoll.transform.GetChild(1).GetComponent<SkinnedMeshRenderer>().material.name);
        Assert.False(Get<SkinnedMeshRenderer>("BodyMesh").enabled);
        Do("call ctrlHub Ress", "frames 2");
        Assert.False(ragdoll);
        Assert.True(Get<SkinnedMeshRenderer>("BodyMesh").enabled);
    }

    /// <summary>
    /// The sources are taken by position. At wheel rpm 50 the low pitch is 900/5000*1.5 = 0.27 and
    /// the main pitch is 1 + 900/5000 = 1.18; at 125 the normal pitch is 2250/5000*1.5 = 0.675. The
    /// gear sound plays at 400 but not at 125, and Ress plays the start sound again.
    /// </summary>
    [Fact]
    public void EngineSoundsFollowRpmThrottleAndGears()
    {
        Race();
        ToGo();
        var sources = Bike.gameObject.GetComponents<AudioSource>();
        var (main, exhaust, low, normal, high, skid) = (sources[0], sources[1], sources[2], sources[3], sources[4], sources[5]);
        var s = Bike.GetComponent<bike_soundCSharp>();
        Assert.Contains(s.engineStartSound, main.oneShots);
        Assert.Same(s.IdleRPM, main.clip);
        Do("set coll_rear_wheel WheelCollider.rpm 50", "frames 2");
        Assert.Equal(900f / 5000 * 1.5f, low.pitch, 3);
        Assert.Equal(1 + 900f / 5000, main.pitch, 3);
        Do("set coll_rear_wheel WheelCollider.rpm 125", "frames 2");
        Assert.Equal(2250f / 5000 * 1.5f, normal.pitch, 3);
        Assert.DoesNotContain(s.gearingSound, main.oneShots);
        Do("set coll_rear_wheel WheelCollider.rpm 400", "frames 2");
        Assert.Contains(s.gearingSound, main.oneShots);
        Do("call ctrlHub GasVer", "frames 2");
        Assert.True(exhaust.isPlaying);
        Assert.Equal(1, exhaust.volume);
        Bike.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
        Do("key Space down", "frames 20");
        Assert.True(skid.isPlaying && s.isSkidingRear);
        Do("key Space up", "call ctrlHub Ress", "frames 2");
        Assert.True(main.oneShots.Count(c => c == s.engineStartSound) > 1);
    }

    /// <summary>
    /// Quality 2 sets both far planes to 100. Girl0 waves while the Motorlar count is 2 and stops
    /// after the start. At 20 m/s, which is 72 km/h, MinVelocity is -72/40 = -1.8. Each CamDegis
    /// call swaps the active camera, which becomes Camera.main.
    /// </summary>
    [Fact]
    public void TheChaseCameraFollowsTurnsToTheStarterAndSwitchesView()
    {
        Race(0, "Easyy", ("Quality", 2));
        FramesUntil(() => Obj("BasCam").activeSelf, 1000);
        Do("frames 1");
        var cam = Get<camSwitcher>("BasCam");
        Assert.Equal(100, cam.aroundCamera.far);
        Assert.Equal(100, cam.backCamera.far);
        var girl = Get<Animator>("Girl0");
        FramesUntil(() => Get<sirala>("Motorlar").say == 2, 400);
        Do("frames 2");
        Assert.True(girl.GetBool("Salla"));
        ToGo();
        Do("frames 120");
        Assert.False(girl.GetBool("Salla"));
        Assert.True(Vector3.Distance(cam.aroundCamera.transform.position, Bike.transform.GetChild(15).position) < 4);
        Bike.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 20);
        Do("frames 2");
        Assert.Equal(-72f / 40, cam.transform.GetChild(0).GetComponent<AmplifyMotionEffect>().MinVelocity, 2);
        Do("call BasCam CamDegis", "frames 2");
        Assert.True(cam.backCamera.gameObject.activeSelf && cam.backCamera.enabled);
        Assert.False(cam.aroundCamera.gameObject.activeSelf);
        Assert.Same(cam.backCamera, Camera.main);
        Do("call BasCam CamDegis", "frames 2");
        Assert.True(cam.aroundCamera.gameObject.activeSelf);
        Assert.Same(cam.aroundCamera, Camera.main);
        // A crash in the back view: the rider's mesh gives way to the ragdoll.
        Do("call BasCam CamDegis", "frames 2", "break fake", "frames 2");
        Assert.False(Bike.transform.GetChild(1).GetChild(1).GetComponent<SkinnedMeshRenderer>().enabled);
        Assert.NotNull(Get<biker_logic_CSharp>("biker").SilinecekRagdoll);
    }

    /// <summary>
    /// A distance of 0.14 between the unit vectors is an angle of about 8 degrees between the
    /// camera's forward and the direction to bike child 15.
    /// </summary>
    [Fact]
    public void AfterACrashTheCameraLooksAtTheBike()
    {
        Race();
        ToGo();
        var cam = Get<camSwitcher>("BasCam").aroundCamera.transform;
        Do("break fake", "frames 300");
        var toBike = (Bike.transform.GetChild(15).position - cam.position).normalized;
        Assert.True(Vector3.Distance(cam.forward, toBike) < 0.14f);
    }
}
