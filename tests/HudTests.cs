/*
 * Checks the in-race HUD: the counters it reads from PlayerPrefs, pause, slow motion, nitro, and
 * the two ways to win back crash rights. Each test starts a race with a difficulty and prefs and
 * waits for the start with ToGo. It then calls CrashCount methods through Do and reads prefs, the
 * time scale and the UI fills back.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HudTests : RacePlay
{
    static dusmeSayisi Hud => Get<dusmeSayisi>("CrashCount");

    /// <summary>
    /// On Normall the counters show 10 crash rights, 5 nitro, 3 slow and 9 plays, and a DusmeHakki
    /// of 0 hides DusmeKontrol within a frame. With RaceTip 2 the crash text and icon are disabled.
    /// </summary>
    [Fact]
    public void TheHudCountsCrashRightsNitroSlowAndPlays()
    {
        Race(0, "Normall");
        ToGo();
        Assert.Equal("10", TextOf("CrashCount"));
        Assert.Equal("5x", TextOf("NitroText"));
        Assert.Equal("3x", TextOf("SlowText"));
        Assert.Equal("9x", TextOf("PlaysText"));
        PlayerPrefs.SetInt("DusmeHakki", 0);
        Do("frames 1");
        Assert.False(Obj("DusmeKontrol").activeSelf);
        Race(0, "Easyy", ("RaceTip", 2));
        ToGo();
        Assert.False(Get<Text>("CrashCount").enabled);
        Assert.False(Get<Image>("CrashRights").enabled);
    }

    /// <summary>
    /// MainMenu from the paused state loads level 0 and restores timeScale 1, so the menu does not
    /// start frozen.
    /// </summary>
    [Fact]
    public void PauseStopsTimeAndTheMenuButtonLeavesTheRace()
    {
        Race();
        ToGo();
        Do("call CrashCount Pause", "frames 5");
        Assert.True(Obj("PausePanel").activeSelf);
        Assert.Equal(0, Time.timeScale);
        Do("call CrashCount Resume", "frames 1");
        Assert.False(Obj("PausePanel").activeSelf);
        Assert.Equal(1, Time.timeScale);
        Do("call CrashCount Pause", "call CrashCount MainMenu", "frames 1");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>
    /// A second call while slow motion runs leaves Slow at 2. The SlowArka fill empties 3 to 3.02
    /// seconds of Time.time after the start, and the time scale then climbs back to at least 0.9.
    /// </summary>
    [Fact]
    public void SlowMotionSpendsOneAndLastsThreeSeconds()
    {
        Race();
        ToGo();
        float start = Time.time;
        Do("call CrashCount SlowMotions", "frames 60");
        Assert.Equal(2, Int("Slow"));
        Assert.True(Time.timeScale < 0.5f);
        Assert.True(Get<Image>("SlowArka").fillAmount < 1);
        Do("call CrashCount SlowMotions");
        Assert.Equal(2, Int("Slow"));
        FramesUntil(() => Get<Image>("SlowArka").fillAmount == 0, 600);
        Assert.InRange(Time.time - start, 3f, 3.02f);
        FramesUntil(() => Time.timeScale >= 0.9f, 600);
        Assert.True(Time.timeScale >= 0.9f);
    }

    /// <summary>
    /// Nitro adds 800 torque and spends one charge, and the torque is back to normal after 190
    /// frames in all. With Nitro at 0, another call changes neither the torque nor the count.
    /// </summary>
    [Fact]
    public void NitroAddsTorqueForThreeSecondsAndNeedsOneLeft()
    {
        Race(0, "Easyy", ("Nitro", 1));
        ToGo();
        float torque = Bike.EngineTorque;
        Do("call CrashCount Nitro", "frames 60");
        Assert.Equal(0, Int("Nitro"));
        Assert.Equal(torque + 800, Bike.EngineTorque);
        Do("frames 130");
        Assert.Equal(torque, Bike.EngineTorque);
        Assert.Equal(0, Get<Image>("NitroArka").fillAmount);
        Do("call CrashCount Nitro", "frames 2");
        Assert.Equal(torque, Bike.EngineTorque);
        Assert.Equal(0, Int("Nitro"));
    }

    /// <summary>
    /// On Hardd one crystal, 3 to 2, buys 15 rights and closes Teklif. With no crystals the rights
    /// stay at 0 and the offer stays open.
    /// </summary>
    [Fact]
    public void ACrystalContinuesWithCrashRightsByDifficulty()
    {
        Race(0, "Hardd");
        ToGo();
        PlayerPrefs.SetInt("DusmeHakki", 0);
        Obj("Teklif").SetActive(true);
        Do("call CrashCount CountinueKristal", "frames 1");
        Assert.Equal(2, Int("Kristal"));
        Assert.Equal(15, Int("DusmeHakki"));
        Assert.False(Obj("Teklif").activeSelf);
        PlayerPrefs.SetInt("Kristal", 0);
        PlayerPrefs.SetInt("DusmeHakki", 0);
        Obj("Teklif").SetActive(true);
        Do("call CrashCount CountinueKristal", "frames 1");
        Assert.Equal(0, Int("DusmeHakki"));
        Assert.True(Obj("Teklif").activeSelf);
    }

    /// <summary>
    /// An incomplete view leaves 0 rights; a completed one on Normall restores 10 and closes the
    /// offer.
    /// </summary>
    [Fact]
    public void OnlyACompletedAdViewRestoresCrashRights()
    {
        Race(0, "Normall");
        ToGo();
        PlayerPrefs.SetInt("DusmeHakki", 0);
        Obj("Teklif").SetActive(true);
        Do("ad fill", "call CrashCount HeyzapTeklif");
        Assert.True(Said("[ad shown] rewarded video"));
        Do("ad incomplete", "frames 1");
        Assert.Equal(0, Int("DusmeHakki"));
        Do("ad fill", "call CrashCount HeyzapTeklif", "ad complete", "frames 1");
        Assert.Equal(10, Int("DusmeHakki"));
        Assert.False(Obj("Teklif").activeSelf);
    }

    /// <summary>
    /// Tutorial 0 sends the start to level 2, and dil 4 gives French texts. Nitro and slow motion
    /// work there, but the counts stay at 5 and 3.
    /// </summary>
    [Fact]
    public void TheTutorialShowsItsTextsAndGivesNitroAndSlowMotionFree()
    {
        Start(Returning.Append(("Tutorial", 0)).Append(("dil", 4)).ToArray());
        Do("frames 1");
        Assert.Equal(2, Application.loadedLevel);
        Do("frames 1");
        Assert.Equal("Bienvenue sur la piste d'entraînement.", TextOf("tut1"));
        Assert.Equal("J'ai compris", TextOf("understand3"));
        ToGo();
        float torque = Bike.EngineTorque;
        Do("call CrashCount Nitro", "call CrashCount SlowMotions", "frames 30");
        Assert.Equal(torque + 800, Bike.EngineTorque);
        Assert.True(Time.timeScale < 0.6f);
        Assert.Equal(5, Int("Nitro"));
        Assert.Equal(3, Int("Slow"));
    }
}
