/*
 * Checks the single-player race scene reached from the menu: Startt's setup for the chosen level,
 * bike and quality, the countdown, placing, checkpoints and laps, finish rewards, input to the
 * control hub, crashes and revives, and how computer riders steer and brake. Each test enters
 * through Race and most wait for the release with ToGo. They then set lap and checkpoint fields on
 * keyboardControls directly, or fire checkpoint triggers with Pass. Frames are advanced before
 * texts, PlayerPrefs values and active objects are read, and changes to laps or checkpoints are
 * followed by seven frames before the place or finish is checked.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : RacePlay
{
    /// <summary>
    /// The first grandchild of a bike is the object that checkpoint and bonus triggers are fired
    /// against.
    /// </summary>
    static GameObject Cube(pro_bike5_CSharp b) => b.transform.GetChild(0).GetChild(0).gameObject;
    /// <summary>
    /// Fires the player's checkpoint of the given index against bike b, as if b had driven through
    /// it.
    /// </summary>
    static void Pass(int checkpoint, pro_bike5_CSharp b) => Host.Trigger(Checkpoints.GetChild(checkpoint).gameObject, Cube(b));

    [Fact]
    public void StarttSetsUpTheChosenBikeTheLevelAndTheRivals()
    {
        // Three LevelSag presses select level 3, with stored bike 2 and Quality 2.
        Race(3, "Easyy", ("Motorum", 2), ("Quality", 2));
        Do("frames 1");
        Assert.Equal(2, Bike.Motor);
        Assert.Equal("rigid_bike", Bike.name);
        // The player bike plus RaceScene.Rivals rivals; compare the next test, where one bike
        // stays out.
        Assert.Equal(1 + RaceScene.Rivals, Motorlar.childCount);
        // Only the chosen level's Map, CheckPoints, Track and Intro objects are active.
        Assert.True(Obj("Map3").activeSelf && Obj("CheckPoints3").activeSelf && Obj("Track3").activeSelf && Obj("Intro3").activeSelf);
        Assert.False(Obj("CheckPoints0").activeSelf);
        var cam = Get<camSwitcher>("BasCam");
        // The race camera follows child 15 of the player bike and shares its ctrlHub.
        Assert.Same(Bike.transform.GetChild(15), cam.cameraTarget);
        Assert.Same(Bike.ctrlHub, cam.ctrlHub);
        Assert.Equal("BackCamera", cam.backCamera.name);
        Assert.True(RenderSettings.fog);
        Assert.Equal(0.05f, RenderSettings.fogDensity);
        // All start positions are distinct, so no two bikes share a slot.
        var slots = Enumerable.Range(0, Motorlar.childCount).Select(i => Motorlar.GetChild(i).position).ToList();
        Assert.Equal(slots.Count, slots.Distinct().Count());
        // Every bike, player and rivals alike, uses level 3's checkpoint set.
        Assert.All(Enumerable.Range(0, Motorlar.childCount), i => Assert.Same(Obj("CheckPoints3").transform, Motorlar.GetChild(i).GetComponent<pro_bike5_CSharp>().ctrlHub.GetComponent<keyboardControls>().kacisNoktalari));
        Assert.Same(Bike.transform, Get<MapPos>("MapPin3").BizimMotor);

        // The intro camera is still running at 60 frames and finished by 260, when Startt turns
        // off, YeniCanvas and BasCam show and Startt.basla is set.
        Do("frames 60");
        Assert.True(Obj("IntroCamera").activeSelf);
        Assert.False(Obj("YeniCanvas").activeSelf);
        Do("frames 200");
        Assert.False(Obj("IntroCamera").activeSelf);
        Assert.False(Obj("Startt").activeSelf);
        Assert.True(Obj("YeniCanvas").activeSelf && Obj("BasCam").activeSelf && !Obj("EskiCanvas").activeSelf);
        Assert.True(Get<Startt>("Startt").basla);
    }

    [Fact]
    public void AtQualityZeroOneRivalStaysOutAndLevelsPickTheirSky()
    {
        // Level 1 with no stored Quality: Motorlar holds one bike fewer than in the Quality 2
        // test, the extra one sits under SingMotor, MapPart14 is off, fog is off and the skybox is
        // the one named Level2.
        Race(1);
        Do("frames 1");
        Assert.Equal(RaceScene.Rivals, Motorlar.childCount);
        Assert.Equal(1, Obj("SingMotor").transform.childCount);
        Assert.False(Obj("MapPart14").activeSelf);
        Assert.False(RenderSettings.fog);
        Assert.Equal("Level2", RenderSettings.skybox.name);
    }

    [Fact]
    public void TheCountdownShowsThreeTwoOneGoAndReleasesTheBikes()
    {
        Race();
        // Waits for YeniCanvas, then records each change of the countdown text for up to 400
        // frames; no bike may be released while say is nonzero, and the recorded texts must run
        // empty, 3, 2, 1, Go.
        FramesUntil(() => Obj("YeniCanvas").activeSelf, 600);
        var sir = Get<sirala>("Motorlar");
        var seen = new System.Collections.Generic.List<string>();
        for (int i = 0; i < 400 && !Bike.basla; i++)
        {
            Do("frames 1");
            if (seen.LastOrDefault() != sir.teGerisay.text) seen.Add(sir.teGerisay.text);
            Assert.False(Bike.basla && sir.say != 0);
        }
        Assert.Equal(new[] { "", "3", "2", "1", "Go" }, seen);
        // After the release the Go clip is left on the AudioSource, Countdown is off and every
        // bike, rivals included, has basla set.
        Assert.Same(sir.Gogo, sir.GetComponent<AudioSource>().clip);
        Assert.False(Obj("Countdown").activeSelf);
        Assert.All(Enumerable.Range(0, Motorlar.childCount), i => Assert.True(Rival(i).basla));
    }

    [Fact]
    public void ThePlaceCountsLapsThenCheckpointsThenDistance()
    {
        // Laps rank first: one rival set to lap 1 puts the player 2nd.
        Race(0, "Normall");
        ToGo();
        Rival(1).ctrlHub.GetComponent<keyboardControls>().Tur = 1;
        Do("frames 7");
        Assert.Equal("2.st", TextOf("PlaceText"));
        Assert.False(Obj("FirstPlace").activeSelf);
        // With every rival back on lap 0 and the player one checkpoint ahead, the player is 1st
        // and FirstPlace shows.
        for (int i = 1; i < Motorlar.childCount; i++) Rival(i).ctrlHub.GetComponent<keyboardControls>().Tur = 0;
        Controls.kacinci = 1;
        Do("frames 7");
        Assert.Equal("1.st", TextOf("PlaceText"));
        Assert.True(Obj("FirstPlace").activeSelf);
        // Rival 2 now has as many checkpoints as the player and is moved onto checkpoint 1, so
        // position settles the tie and the player drops to 2nd.
        Rival(2).ctrlHub.GetComponent<keyboardControls>().kacinci = 1;
        Rival(2).transform.position = Checkpoints.GetChild(1).position;
        Do("frames 7");
        Assert.Equal("2.st", TextOf("PlaceText"));
    }

    [Fact]
    public void FinishingFirstPaysTheRewardAndStoresThreeStars()
    {
        // Checkpoint 3 then lap 1 finishes this Easyy level 1 race in first place: money 1000 +
        // 1000 = 2000, Kristal 3 + 1 = 4, OyunHakki stays 10, levelstar1 is 3, every bike is
        // stopped and the filled ad is shown as a video.
        Race(1, "Easyy", ("level1", 1));
        ToGo();
        Do("ad fill");
        Controls.kacinci = 3;
        Do("frames 7");
        Controls.Tur = 1;
        Do("frames 7");
        var sir = Get<sirala>("Motorlar");
        Assert.True(sir.Finished);
        Assert.True(Obj("FinishedPanel").activeSelf);
        Assert.Equal("1.st", TextOf("FinalPlace"));
        Assert.Equal("x1000", TextOf("RewardGoldText"));
        Assert.Equal(2000, Int("Money"));
        Assert.Equal(4, Int("Kristal"));
        Assert.Equal(10, Int("OyunHakki"));
        Assert.Equal(3, Int("levelstar1"));
        Assert.True(Obj("FinishStar2").activeSelf);
        Assert.All(Enumerable.Range(0, Motorlar.childCount), i => Assert.False(Rival(i).basla));
        Assert.True(Said("[ad shown] video"));
        Assert.Matches("^0[0-9]:[0-9]{2}$", TextOf("OverallTime"));
        Assert.Equal("0.00m", TextOf("BestHeight"));
        // Thirty more frames don't pay the reward a second time.
        Do("frames 30");
        Assert.Equal(2000, Int("Money"));
        // First place on level 5 pays 2500 instead of 1000.
        Race(5, "Easyy", ("level5", 1));
        ToGo();
        Controls.Tur = 1;
        Do("frames 7");
        Assert.Equal("x2500", TextOf("RewardGoldText"));
    }

    [Fact]
    public void ALaterPlaceOnlyPaysMoneyAndNeverLowersTheStars()
    {
        // Two rivals on lap 1 and checkpoint 1 finish ahead, so the player is 3rd: 150 money (1000
        // to 1150), no crystal, the stored 3 stars are kept, and with NoAds no ad is shown.
        Race(0, "Easyy", ("levelstar0", 3), ("NoAds", 1));
        ToGo();
        Do("ad fill");
        for (int i = 1; i < 3; i++)
        {
            Rival(i).ctrlHub.GetComponent<keyboardControls>().Tur = 1;
            Rival(i).ctrlHub.GetComponent<keyboardControls>().kacinci = 1;
        }
        Controls.Tur = 1;
        Do("frames 7");
        Assert.Equal("3.st", TextOf("FinalPlace"));
        Assert.Equal("x150", TextOf("RewardGoldText"));
        Assert.False(Obj("RewardKris").activeSelf);
        Assert.Equal(1150, Int("Money"));
        Assert.Equal(3, Int("levelstar0"));
        Assert.False(Said("[ad shown]"));
    }

    [Fact]
    public void BonusPlaysAreAddedToTheReward()
    {
        Race();
        ToGo();
        // Triggering the same bonus check twice counts once, so CheckEklenecek is 1; finishing
        // then shows x2 plays and OyunHakki ends at 11.
        Host.Trigger(Obj("BonusCheck0"), Cube(Bike));
        Host.Trigger(Obj("BonusCheck0"), Cube(Bike));
        Assert.Equal(1, Int("CheckEklenecek"));
        Assert.True(Get<AudioSource>("BonusCheck0").isPlaying);
        Controls.kacinci = 4;
        Controls.Tur = 1;
        Do("frames 7");
        Assert.Equal("x2", TextOf("RewardOyunHakkiText"));
        Assert.Equal(11, Int("OyunHakki"));
    }

    [Fact]
    public void TimeAttackPaysByDifficultyAndFreeRideAsksForTheVideo()
    {
        // RaceTip 1 on Hardd finishes at lap 3 and pays 300 (1000 to 1300) plus one crystal.
        Race(0, "Hardd", ("RaceTip", 1));
        ToGo();
        Controls.Tur = 3;
        Do("frames 7");
        Assert.Equal("x300", TextOf("RewardGoldText"));
        Assert.Equal(1300, Int("Money"));
        Assert.Equal(4, Int("Kristal"));

        // RaceTip 2 spends no play on entry and pays no money on finishing, but shows the filled
        // video.
        Race(0, "Easyy", ("RaceTip", 2));
        Assert.Equal(10, Int("OyunHakki"));
        ToGo();
        Do("ad fill");
        Controls.Tur = 1;
        Do("frames 7");
        Assert.Equal(1000, Int("Money"));
        Assert.True(Said("[ad shown] video"));
    }

    [Fact]
    public void CheckpointsAdvanceInOrderAndTheLastClosesALap()
    {
        Race(0, "Normall");
        ToGo();
        // Four checkpoints passed in order bring kacinci to 4, and the lap time is read just
        // before the fifth.
        Do("frames 60");
        for (int c = 0; c < 4; c++) Pass(c, Bike);
        Assert.Equal(4, Controls.kacinci);
        float lap = Controls.Timme;
        // Passing the last checkpoint closes the lap: kacinci goes back to 0, Tur to 1 and the
        // laps text to 2/3, the lap time is copied to that checkpoint's overall and best time,
        // shown as 00:01, and Timme restarts at 0.
        Pass(4, Bike);
        Assert.Equal(0, Controls.kacinci);
        Assert.Equal(1, Controls.Tur);
        Assert.Equal("2/3", TextOf("Laps"));
        var last = Checkpoints.GetChild(4).GetComponent<Gizmoos>();
        Assert.Equal(lap, last.OveralTime);
        Assert.Equal(lap, last.bestTime);
        Assert.Equal("00:01", TextOf("BestLap"));
        Assert.Equal(0, Controls.Timme);
        for (int c = 0; c < 5; c++) Pass(c, Bike);
        Assert.Equal("3/3", TextOf("Laps"));
    }

    [Fact]
    public void AShortcutJumpsAheadAndAWrongCheckpointRestartsTheRider()
    {
        Race(0, "Normall");
        ToGo();
        // From kacinci 2, passing checkpoint 3 jumps straight to 4, skipping checkpoint 2.
        Pass(0, Bike);
        Pass(1, Bike);
        Assert.Equal(2, Controls.kacinci);
        Pass(3, Bike);
        Assert.Equal(4, Controls.kacinci);

        // With kacinci 2, passing checkpoint 1 again changes nothing, but passing checkpoint 0
        // sets restartBike.
        Controls.kacinci = 2;
        Bike.transform.position = new Vector3(50, 0.1f, 50);
        Pass(1, Bike);
        Assert.False(Hub.restartBike);
        Pass(0, Bike);
        Assert.True(Hub.restartBike);
        // Two frames later the bike stands 0.1 above the first child of checkpoint 1, the last one
        // passed, and restartBike is clear after 40 more frames.
        Do("frames 2");
        Assert.Equal(Checkpoints.GetChild(1).GetChild(0).position + new Vector3(0, 0.1f, 0), Bike.transform.position);
        Do("frames 40");
        Assert.False(Hub.restartBike);
    }

    [Fact]
    public void CpuRidersTakeTheShortcutAtRandom()
    {
        Race(0, "Normall");
        ToGo();
        var jumps = new System.Collections.Generic.HashSet<int>();
        // Rival 1 passes checkpoint 1 twenty times from kacinci 1, and the next index must come
        // out as both 2 and 3 across the passes, never anything else.
        for (int n = 0; n < 20; n++)
        {
            var rival = Rival(1);
            rival.ctrlHub.GetComponent<keyboardControls>().kacinci = 1;
            Pass(1, rival);
            jumps.Add(rival.ctrlHub.GetComponent<keyboardControls>().kacinci);
        }
        Assert.Equal(new[] { 2, 3 }, jumps.OrderBy(x => x));
    }

    [Fact]
    public void PlayerInputFeedsTheControlHub()
    {
        Race();
        ToGo();
        // FrenVer while the gas is held keeps Vertical at 1, and releasing the gas leaves the
        // brake, giving −1.
        Do("call ctrlHub GasVer", "frames 1");
        Assert.Equal(1, Hub.Vertical);
        Do("call ctrlHub FrenVer", "frames 1");
        Assert.Equal(1, Hub.Vertical);
        Do("call ctrlHub GasCek", "frames 1");
        Assert.Equal(-1, Hub.Vertical);
        // Steering builds up gradually, passing 0.5 after 30 frames to the right and −0.5 after 60
        // frames to the left.
        Do("call ctrlHub FrenCek", "call ctrlHub SagVer", "frames 30");
        Assert.Equal(0, Hub.Vertical);
        Assert.True(Hub.Horizontal > 0.5f);
        Do("call ctrlHub SagCek", "call ctrlHub SolVer", "frames 60");
        Assert.True(Hub.Horizontal < -0.5f);
        // Holding F raises VerticalMassShift to 0.5 in 5 frames and 1 by 15; Q gives a
        // HorizontalMassShift of −0.3.
        Do("call ctrlHub SolCek", "key F down", "frames 5");
        Assert.Equal(0.5f, Hub.VerticalMassShift, 3);
        Do("frames 10");
        Assert.Equal(1, Hub.VerticalMassShift);
        Do("key F up", "key Q down", "frames 3");
        Assert.Equal(0, Hub.VerticalMassShift);
        Assert.Equal(-0.3f, Hub.HorizontalMassShift, 3);
        // Rear brake and full restart are on only while Space and RightShift are held, and each
        // Reverse call flips reverse.
        Do("key Q up", "key Space down", "key RightShift down", "frames 1");
        Assert.True(Hub.rearBrakeOn && Hub.fullRestartBike);
        Do("key Space up", "key RightShift up", "frames 1");
        Assert.False(Hub.rearBrakeOn || Hub.fullRestartBike);
        Do("call ctrlHub Reverse");
        Assert.True(Hub.reverse);
        Do("call ctrlHub Reverse");
        Assert.False(Hub.reverse);
    }

    [Fact]
    public void TheStickAndTheTiltSteerByTheStoredControl()
    {
        // Kontrol 1 shows the Mobile stick instead of Buttons, and a Horizontall axis of −1 steers
        // past −0.9 within 60 frames.
        Race(0, "Easyy", ("Kontrol", 1));
        ToGo();
        Assert.False(Obj("Buttons").activeSelf);
        Assert.True(Obj("Mobile").activeSelf);
        Do("axis Horizontall -1", "frames 60");
        Assert.True(Hub.Horizontal < -0.9f);
        // Kontrol 2 hides both panels and steers by tilt: a tilt of 0.25 gives Horizontal 0.5.
        Race(0, "Easyy", ("Kontrol", 2));
        ToGo();
        Assert.False(Obj("Buttons").activeSelf || Obj("Mobile").activeSelf);
        Do("tilt 0.25", "frames 60");
        Assert.Equal(0.5f, Hub.Horizontal, 2);
    }

    [Fact]
    public void TheLapClockRunsAndTheStarTimeMarkerGoesPastTheLimit()
    {
        Race();
        ToGo();
        // 90 frames after the release the lap time shows 00:01 and ZamanKontrol shows.
        Do("frames 90");
        Assert.Equal("00:01", TextOf("LapTime"));
        Assert.True(Obj("ZamanKontrol").activeSelf);
        // At 35.5 the clock shows the whole seconds, 00:35, and ZamanKontrol is hidden.
        Controls.Timme = 35.5f;
        Do("frames 6");
        Assert.Equal("00:35", TextOf("LapTime"));
        Assert.False(Obj("ZamanKontrol").activeSelf);
    }

    [Fact]
    public void TimeAttackCountsDownAndEndsTheRaceAtZero()
    {
        // Time attack counts down, showing 00:33 after 60 frames; with 0.05 left, six frames end
        // the race.
        Race(0, "Easyy", ("RaceTip", 1));
        ToGo();
        Do("frames 60");
        Assert.Equal("00:33", TextOf("LapTime"));
        Controls.Timmer = 0.05f;
        Do("frames 6");
        Assert.True(Get<sirala>("Motorlar").Finished);
        Assert.True(Obj("FinishedPanel").activeSelf);
    }

    [Fact]
    public void ACrashOffersReviveThenRestartsAtTheLastCheckpoint()
    {
        Race();
        ToGo();
        // Passing checkpoints 0 and 1 makes checkpoint 1 the restart point, and breaking the joint
        // while the bike moves crashes it and stores DusmeHakki 1.
        Pass(0, Bike);
        Pass(1, Bike);
        Bike.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
        Do("break fake", "frames 1");
        Assert.True(Bike.crashed);
        Assert.Equal(1, Int("DusmeHakki"));
        // The revive panel is still hidden after 171 frames and shown by 191.
        Do("frames 170");
        Assert.False(Obj("RevivePanel").activeSelf);
        Do("frames 20");
        Assert.True(Obj("RevivePanel").activeSelf);
        // After reviving, OyunHakki is 8 from the stored 10, the bike stands 0.1 above checkpoint
        // 1's first child and its velocity is zero.
        Do("call ctrlHub Revive", "frames 2");
        Assert.Equal(8, Int("OyunHakki"));
        Assert.False(Bike.crashed);
        Assert.Equal(Checkpoints.GetChild(1).GetChild(0).position + new Vector3(0, 0.1f, 0), Bike.transform.position);
        Assert.Equal(Vector3.zero, Bike.GetComponent<Rigidbody>().velocity);
        Do("frames 20");
        Assert.False(Obj("RevivePanel").activeSelf);
        Assert.Equal(1, Int("DusmeHakki"));
    }

    [Fact]
    public void WithNoPlaysLeftACrashShowsTheOffer()
    {
        // With one play stored, a crash shows OfferPanel instead of RevivePanel; the completed
        // video lifts OyunHakki to 3, opens RevivePanel, and reviving leaves 2.
        Race(0, "Easyy", ("OyunHakki", 1));
        ToGo();
        Do("break fake", "frames 200");
        Assert.False(Obj("RevivePanel").activeSelf);
        Assert.True(Obj("OfferPanel").activeSelf);
        Do("ad fill", "call Heyzapp OyunIciOyunHakki", "ad complete", "frames 1");
        Assert.Equal(3, Int("OyunHakki"));
        Assert.True(Obj("RevivePanel").activeSelf);
        Do("call ctrlHub Revive", "frames 20");
        Assert.False(Bike.crashed);
        Assert.Equal(2, Int("OyunHakki"));
        Assert.False(Obj("RevivePanel").activeSelf || Obj("OfferPanel").activeSelf);
    }

    [Fact]
    public void CpuRidersDriveToTheNextCheckpointAndBrakeAboveItsSpeed()
    {
        Race(0, "Normall");
        ToGo();
        // Placed at x −30, the rival gives full gas, steers right within 60 frames, and at speed
        // 25 brakes with Vertical −1.
        var rival = Rival(1);
        var hub = rival.ctrlHub.GetComponent<controlHub>();
        rival.transform.position = new Vector3(-30, 0.1f, 0);
        Do("frames 2");
        Assert.Equal(1, hub.Vertical);
        Do("frames 60");
        Assert.True(hub.Horizontal > 0.5f);
        rival.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 25);
        Do("frames 3");
        Assert.Equal(-1, hub.Vertical);
    }

    [Fact]
    public void CpuRaysBrakeForAnObstacleButNotForThePlayersBike()
    {
        Race(0, "Normall");
        ToGo();
        var rival = Rival(1);
        var hub = rival.ctrlHub.GetComponent<controlHub>();
        // A box 2.5 ahead of a rival moving at 15 makes it brake.
        rival.transform.position = new Vector3(0, 0.1f, 20);
        rival.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 15);
        var rock = Build.Go("Rock", null, true, 0, 0.6f, 22.5f);
        rock.AddComponent<BoxCollider>();
        Do("frames 2");
        Assert.Equal(-1, hub.Vertical);
        // Renamed rigid_bike and narrowed just off the rival's centre line, the same box sets orta
        // while the rival keeps full gas.
        rock.name = "rigid_bike";
        rock.transform.position = new Vector3(0.35f, 0.6f, 22.5f);
        rock.transform.localScale = new Vector3(0.2f, 1, 0.2f);
        Do("frames 2");
        Assert.True(rival.ctrlHub.GetComponent<keyboardControls>().orta);
        Assert.Equal(1, hub.Vertical);
        // A checkpoint ahead is no obstacle.
        Object.Destroy(rock);
        // Placed at z 76.5 and heading for checkpoint 1, the rival neither sets orta nor brakes.
        rival.transform.position = new Vector3(0, 0.1f, 76.5f);
        rival.ctrlHub.GetComponent<keyboardControls>().kacinci = 1;
        Do("frames 2");
        Assert.False(rival.ctrlHub.GetComponent<keyboardControls>().orta);
        Assert.Equal(1, hub.Vertical);
    }

    [Fact]
    public void CpuRidersSwerveFromAnObstacleOnOneSideButNotFromARival()
    {
        Race(0, "Normall");
        ToGo();
        var rival = Rival(1);
        var hub = rival.ctrlHub.GetComponent<controlHub>();
        rival.transform.position = new Vector3(0, 0.1f, 20);
        // A box named Rakip on the rival's left leaves its steering at 0.
        var rock = Build.Go("Rakip", null, true, -1.2f, 0.6f, 23.1f);
        rock.transform.localScale = new Vector3(0.6f, 1, 0.6f);
        rock.AddComponent<BoxCollider>();
        Do("frames 30");
        Assert.Equal(0, hub.Horizontal, 2);
        // Renamed Rock, the same box makes the rival steer right past 0.5 while keeping full gas.
        rock.name = "Rock";
        Do("frames 30");
        Assert.True(hub.Horizontal > 0.5f);
        Assert.Equal(1, hub.Vertical);
    }

    [Fact]
    public void CpuRidersLeanInTheAirRestartAfterACrashAndStopAfterALap()
    {
        Race(0, "Normall");
        ToGo();
        var rival = Rival(1);
        var ai = rival.ctrlHub.GetComponent<keyboardControls>();
        // Dropped from height 10 with a roll of 30, the rival sets sagaDevir and releases the gas
        // while in the air.
        rival.transform.position = new Vector3(0, 10, 200);
        rival.transform.eulerAngles = new Vector3(0, 0, 30);
        Do("frames 30");
        Assert.True(rival.sagaDevir);
        Assert.Equal(0, rival.ctrlHub.GetComponent<controlHub>().Vertical);
        // Breaking the joint crashes the rival: after 170 frames it is still down without
        // restartBike, and within 20 more it is back up.
        Host.BreakJoint(rival.fake.gameObject);
        Do("frames 170");
        Assert.True(rival.crashed);
        Assert.False(rival.ctrlHub.GetComponent<controlHub>().restartBike);
        Do("frames 20");
        Assert.False(rival.crashed);
        // A completed lap stops the rival: basla is cleared and it brakes with Vertical −1.
        ai.Tur = 1;
        Do("frames 2");
        Assert.False(rival.basla);
        Assert.Equal(-1, rival.ctrlHub.GetComponent<controlHub>().Vertical);
    }
}
