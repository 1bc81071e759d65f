/*
 * Runs the menu scene and checks what it stores in PlayerPrefs, which panels and objects it shows,
 * and which level it loads. Start with no arguments is a first launch. Start with Returning seeds
 * a player who has played before, and extra prefs are appended as name and value pairs. Game.Start
 * with a seed relaunches on the prefs already stored, which is how the tests check that settings
 * survive a restart. Level 0 is the menu, level 1 is loaded both by the graphics run and by
 * starting a race, and level 2 is the tutorial.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    /// <summary>
    /// Mennnuu is looked up again on every access, so after a relaunch this returns the new
    /// instance.
    /// </summary>
    static Mennnuu Menu => Get<Mennnuu>("Mennnuu");

    /// <summary>Runs a test on a machine whose language is the culture given.</summary>
    static void InCulture(string culture, System.Action test)
    {
        // The earlier culture is restored in finally, so a failed assertion cannot leave the
        // culture changed for tests that run later.
        var before = CultureInfo.CurrentUICulture;
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        try { test(); }
        finally { CultureInfo.CurrentUICulture = before; }
    }

    /// <summary>
    /// A first launch stores 1000 money, 3 crystals, 10 plays, 5 nitro and 3 slow, and marks bike 0
    /// as owned. It sets dil to 3 with English texts. It also sets quality 0 with AutoGraphics 1,
    /// which loads level 1 for the graphics run.
    /// </summary>
    [Fact]
    public void FirstStartStoresTheDefaultsAndStartsTheGraphicsRun() => InCulture("en-US", () =>
    {
        Start();
        var texts = Get<ItemLoader>("LanguageButton");
        Do("frames 1");
        Assert.Equal(1000, Int("Money"));
        Assert.Equal(3, Int("Kristal"));
        Assert.Equal(10, Int("OyunHakki"));
        Assert.Equal(5, Int("Nitro"));
        Assert.Equal(3, Int("Slow"));
        Assert.Equal(0, Int("Quality"));
        Assert.Equal(1, Int("AutoGraphics"));
        Assert.Equal(1, Int("Motor0"));
        Assert.Equal("Enter Player Name", PlayerPrefs.GetString("playerName"));
        Assert.Equal(3, Int("dil"));
        Assert.Equal("Single Player", texts.singleplayer.text);
        Assert.Equal(1, Application.loadedLevel);
    });

    /// <summary>
    /// Turkish maps to dil 1 and Russian to dil 10, with their own texts, while Japanese gets dil 3
    /// and the English text.
    /// </summary>
    [Theory]
    [InlineData("tr-TR", 1, "Tek Oyunculu")]
    [InlineData("ru-RU", 10, "Одиночная игра")]
    [InlineData("ja-JP", 3, "Single Player")]
    public void FirstStartTakesTheLanguageFromTheSystem(string culture, int dil, string text) => InCulture(culture, () =>
    {
        Start();
        var texts = Get<ItemLoader>("LanguageButton");
        Do("frames 1");
        Assert.Equal(dil, Int("dil"));
        Assert.Equal(text, texts.singleplayer.text);
    });

    /// <summary>
    /// The graphics run ends at quality 4 with AutoGraphics 0 and then loads the tutorial. Leaving
    /// the tutorial stores Tutorial 1, so five frames later the menu is still loaded and the player
    /// is not sent back.
    /// </summary>
    [Fact]
    public void TheTutorialFollowsTheGraphicsRunAndIsSeenOnce()
    {
        Start();
        FramesUntil(() => Application.loadedLevel == 2, 5000);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(4, Int("Quality"));
        Assert.Equal(0, Int("AutoGraphics"));
        Do("call CrashCount MainMenu", "frames 1");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1, Int("Tutorial"));
        Do("frames 5");
        Assert.Equal(0, Application.loadedLevel);
    }

    /// <summary>
    /// Each click or call moves its panel or the camera over 120 frames and sets the matching
    /// Mennnuu flag, and opening one panel clears the flag of the panel it replaces. RaceTip is 0
    /// from the race card, 1 from time attack and 2 from free ride. Time attack also shows an x1
    /// multiplier and hides EasyCan.
    /// </summary>
    [Fact]
    public void ClickObjectsOpenPanelsAndMoveTheCamera()
    {
        Start(Returning);
        Do("frames 1", "click garage", "frames 120");
        Assert.True(Menu.garage);
        Assert.True(Vector3.Distance(Obj("Garage").transform.position, Obj("IceriGarage").transform.position) < 1);
        Assert.True(Obj("CamEngeli").activeSelf);
        Do("call Mennnuu GarageKapat", "frames 120");
        Assert.True(Vector3.Distance(Obj("Garage").transform.position, Obj("DisariGarage").transform.position) < 1);
        Assert.False(Obj("CamEngeli").activeSelf);

        Do("click race", "frames 120");
        Assert.True(Menu.single);
        Assert.True(Vector3.Distance(Camera.main.transform.position, Obj("SinglePos").transform.position) < 0.1f);
        Do("click singKapat", "click option", "frames 120");
        Assert.True(Menu.settings && !Menu.single);
        Assert.True(Vector3.Distance(Obj("Settings").transform.position, Obj("Iceri").transform.position) < 1);
        Do("call Mennnuu SettinggKapat", "click multiplayer", "frames 1");
        Assert.True(Menu.multi);
        Assert.Equal(1, Int("Multi"));
        Do("call Mennnuu MultiiTour", "frames 1");
        Assert.True(Menu.multiTour && !Menu.multi);
        Do("click market", "frames 1");
        Assert.True(Menu.market && !Menu.multiTour);
        Do("click racee", "frames 1");
        Assert.True(Menu.choosemap);
        Assert.Equal(0, Int("RaceTip"));
        Do("click choseGappa", "frames 1");
        Assert.True(Menu.single && !Menu.choosemap);
        Do("call Mennnuu ChooseMapTimeAttack", "frames 1");
        Assert.Equal(1, Int("RaceTip"));
        Assert.Equal("x1", TextOf("HardCan"));
        Assert.False(Obj("EasyCan").activeSelf);
        Do("click free", "frames 1");
        Assert.Equal(2, Int("RaceTip"));
        Do("call Mennnuu GarageInfo", "frames 1");
        Assert.True(Menu.motorInfo && Menu.upgrade && Obj("MotorSagSol").activeSelf);
    }

    /// <summary>
    /// After 500 frames the door is open, the light is on and the camera sits inside. The money and
    /// crystal texts pick up pref changes made later, within one frame.
    /// </summary>
    [Fact]
    public void TheGarageDoorOpensAndTheWalletFollowsThePrefs()
    {
        Start(Returning);
        Do("frames 500");
        Assert.True(Menu.iceriGir);
        Assert.True(Obj("GarageLight0").GetComponent<MeshRenderer>().enabled);
        Assert.True(Vector3.Distance(Camera.main.transform.position, Obj("CameraInside").transform.position) < 0.1f);
        PlayerPrefs.SetInt("Money", 4321);
        PlayerPrefs.SetInt("Kristal", 9);
        Do("frames 1");
        Assert.Equal("4321", TextOf("MyMoney"));
        Assert.Equal("9", TextOf("MyKristal"));
        Assert.Equal("10", TextOf("MyOyunHakki"));
    }

    /// <summary>
    /// From level 0, LevelSag shows Canyon, locked at 2000, and stores Level 1. Two LevelSol steps
    /// pass level 0 and wrap round to Night City, and LevelSag then returns to Forest, which is
    /// unlocked.
    /// </summary>
    [Fact]
    public void LevelsCycleWithNamePictureAndLockPrice()
    {
        Start(Returning);
        Do("frames 1", "call Mennnuu LevelSag");
        Assert.Equal("Canyon", TextOf("LevelName"));
        Assert.Equal("Canyon", Get<Image>("LevelPicture").sprite.name);
        Assert.True(Obj("LevelKilit").activeSelf);
        Assert.Equal("2000", TextOf("LevelPriceText"));
        Assert.Equal(1, Int("Level"));
        Do("call Mennnuu LevelSol", "call Mennnuu LevelSol");
        Assert.Equal("Night City", TextOf("LevelName"));
        Do("call Mennnuu LevelSag");
        Assert.Equal("Forest", TextOf("LevelName"));
        Assert.False(Obj("LevelKilit").activeSelf);
    }

    /// <summary>
    /// The price is 2000 and the purchase needs strictly more money than that: 1000 and exactly
    /// 2000 both fail. With 5000 it buys level1 and leaves 3000.
    /// </summary>
    [Fact]
    public void LevelSatinAlBuysOnlyWithMoreMoneyThanThePrice()
    {
        Start(Returning);
        Do("frames 1", "call Mennnuu LevelSag", "call Mennnuu LevelSatinAl");
        Assert.Equal(1000, Int("Money"));
        Assert.Equal(0, Int("level1"));
        PlayerPrefs.SetInt("Money", 2000);
        Do("call Mennnuu LevelSatinAl");
        Assert.Equal(0, Int("level1"));
        PlayerPrefs.SetInt("Money", 5000);
        Do("call Mennnuu LevelSatinAl");
        Assert.Equal(3000, Int("Money"));
        Assert.Equal(1, Int("level1"));
        Assert.False(Obj("LevelKilit").activeSelf);
    }

    /// <summary>
    /// With 3000 money and one star, opening level 1 sends the player to the market. Once
    /// levelstar0 is 3, reopening the map chooser sets Mystar to 3, and the purchase takes 2000 and
    /// leaves 1000.
    /// </summary>
    [Fact]
    public void LevelAcNeedsCoinsAndStarsAndSpendsOnlyCoins()
    {
        Start(Returning.Append(("Money", 3000)).Append(("levelstar0", 1)).ToArray());
        Do("click racee", "frames 1", "click LevelAc1", "frames 1");
        Assert.True(Menu.market);
        Assert.Equal(0, Int("level1"));
        PlayerPrefs.SetInt("levelstar0", 3);
        Do("click racee", "frames 1");
        Assert.Equal(3, Int("Mystar"));
        Do("click LevelAc1");
        Assert.Equal(1000, Int("Money"));
        Assert.Equal(1, Int("level1"));
        Assert.False(Obj("Lock1").activeSelf);
    }

    /// <summary>
    /// Stars 3 + 2 + 1 from levels 0, 6 and 3 give a total of 6, shown and stored in Mystar. Only
    /// the menu of the map chooser reveals the Star panel.
    /// </summary>
    [Fact]
    public void TheStarTotalIsShownWhileChoosingAMap()
    {
        Start(Returning.Append(("levelstar0", 3)).Append(("levelstar6", 2)).Append(("levelstar3", 1)).ToArray());
        Do("frames 1");
        Assert.False(Obj("Star").activeSelf);
        Do("click racee", "frames 1");
        Assert.True(Obj("Star").activeSelf);
        Assert.Equal("6", TextOf("StarTotal"));
        Assert.Equal(6, Int("Mystar"));
        Assert.True(Obj("Star02").activeSelf);
        Assert.False(Obj("Star10").activeSelf);
    }

    /// <summary>
    /// The first tap sets level 2, brings Card2 to CardFront and shows levelKapat. Closing it
    /// returns the card to (-2, 5, 0). Two taps in a row start level 2, which stores Level 2,
    /// spends one of 10 plays and loads level 1.
    /// </summary>
    [Fact]
    public void ACardComesForwardOnTheFirstTapAndStartsItsLevelOnTheSecond()
    {
        Start(Returning);
        Do("click racee", "frames 1", "click Card2", "frames 120");
        Assert.Equal(2, Menu.level);
        Assert.True(Obj("levelKapat").activeSelf);
        Assert.False(Obj("Label0").activeSelf);
        Assert.True(Vector3.Distance(Obj("Card2").transform.position, Obj("CardFront").transform.position) < 0.1f);
        Do("click levelKapat", "frames 120");
        Assert.False(Get<loadLevell>("Card2").Ekranagetir);
        Assert.True(Obj("Label0").activeSelf);
        Assert.True(Vector3.Distance(Obj("Card2").transform.position, new Vector3(-2, 5, 0)) < 0.1f);
        Do("click Card2", "click Card2", "frames 1");
        Assert.Equal(2, Int("Level"));
        Assert.Equal(9, Int("OyunHakki"));
        Assert.Equal(1, Application.loadedLevel);
    }

    /// <summary>
    /// Hardd stores Diffu 2, spends a play, shows the filled interstitial and opens LoadPanel. A
    /// frame later level 1 is loaded, and the text reads 100 percent at a width of 1920. The old
    /// menu is destroyed only after 70 more frames.
    /// </summary>
    [Fact]
    public void StartingARaceSpendsAPlayShowsTheAdAndTheLoadingBar()
    {
        Start(Returning);
        Do("ad fill", "frames 1", "call Mennnuu Hardd");
        Assert.Equal(2, Int("Diffu"));
        Assert.Equal(9, Int("OyunHakki"));
        Assert.True(Said("[ad shown] interstitial"));
        Assert.True(Obj("LoadPanel").activeSelf);
        var menu = Menu;
        Do("frames 1");
        Assert.Equal(1, Application.loadedLevel);
        Do("frames 1");
        Assert.Equal("% 100", menu.LoadPanel.GetChild(0).GetComponent<Text>().text);
        Assert.Equal(1920, menu.LoadPaneltext.GetComponent<RectTransform>().sizeDelta.x);
        Assert.True(menu);
        Do("frames 70");
        Assert.False(menu);
    }

    /// <summary>
    /// With NoAds 1 no ad is shown even when one is filled. With 0 plays left, Easyy opens the
    /// market and stays on level 0.
    /// </summary>
    [Fact]
    public void NoAdsSkipsTheInterstitialAndNoPlaysLeftOpensTheMarket()
    {
        Start(Returning.Append(("NoAds", 1)).ToArray());
        Do("ad fill", "frames 1", "call Mennnuu Normall");
        Assert.Equal(1, Int("Diffu"));
        Assert.False(Said("[ad shown]"));
        Start(Returning.Append(("OyunHakki", 0)).ToArray());
        Do("frames 1", "call Mennnuu Easyy", "frames 1");
        Assert.True(Menu.market);
        Assert.Equal(0, Application.loadedLevel);
    }

    /// <summary>
    /// In free ride, SingleDif loads level 1 and leaves all 10 plays.
    /// </summary>
    [Fact]
    public void FreeRideLoadsFromSingleDifWithoutSpendingAPlay()
    {
        Start(Returning);
        Do("click free", "frames 1", "call Mennnuu SingleDif", "frames 1");
        Assert.Equal(10, Int("OyunHakki"));
        Assert.Equal(1, Application.loadedLevel);
    }

    /// <summary>
    /// Bike 1 costs 5000 money: with too little the market opens, and with 6000 the purchase leaves
    /// 1000 and selects the bike in Motorum. Bike 2 costs 15 crystals, leaving 5 of 20. From bike
    /// 2, two MotorSol steps reach bike 0, which Select stores, and one more wraps to index 3.
    /// </summary>
    [Fact]
    public void GarageShowsEachBikeAndBuysWithMoneyOrCrystals()
    {
        Start(Returning);
        Do("frames 40", "call Mennnuu MotorSag");
        Assert.Equal(1, Menu.MotorSayi);
        Assert.True(Obj("BikeLock").activeSelf);
        Assert.Equal("5000", TextOf("BikePrice"));
        Assert.True(Obj("MoneyImage").activeSelf);
        Assert.False(Obj("KristalImage").activeSelf);
        Assert.Equal("Motor1(Clone)", Menu.Motlar.name);
        Do("call Mennnuu SatinAl");
        Assert.True(Menu.market);
        Assert.Equal(0, Int("Motor1"));
        PlayerPrefs.SetInt("Money", 6000);
        Do("call Mennnuu SatinAl");
        Assert.Equal(1000, Int("Money"));
        Assert.Equal(1, Int("Motor1"));
        Assert.Equal(1, Int("Motorum"));
        Assert.False(Obj("BikeLock").activeSelf);

        Do("call Mennnuu MotorSag");
        Assert.True(Obj("KristalImage").activeSelf);
        Assert.Equal("15", TextOf("BikePrice"));
        PlayerPrefs.SetInt("Kristal", 20);
        Do("call Mennnuu SatinAl");
        Assert.Equal(5, Int("Kristal"));
        Assert.Equal(2, Int("Motorum"));
        Do("call Mennnuu MotorSol", "call Mennnuu MotorSol", "call Mennnuu Select");
        Assert.Equal(0, Int("Motorum"));
        Do("call Mennnuu MotorSol");
        Assert.Equal(3, Menu.MotorSayi);
    }

    /// <summary>
    /// The speed tiers cost 500, 1000 and 2000, which is 3500 out of 100000. Each tier adds 25 to
    /// Hiz[0], from 125 after the first to 175 after the third. The third tier stores
    /// MotorUpdateHiz02 and hides its button. The sum minus 2 equals 1 only when all three first
    /// tiers are 1. Hiz and Fren survive a relaunch.
    /// </summary>
    [Fact]
    public void UpgradesGoThroughThreeTiersAndSurviveARestart()
    {
        Start(Returning.Append(("Money", 100000)).ToArray());
        Do("frames 40", "call Mennnuu GarageInfo", "call Mennnuu Upgradee");
        Assert.Equal("500", TextOf("UpgradeSpeedPrice"));
        Do("call Mennnuu UpdateHiz");
        Assert.Equal(99500, Int("Money"));
        Assert.Equal(125, Menu.Hiz[0]);
        Assert.Equal("1000", TextOf("UpgradeSpeedPrice"));
        Do("call Mennnuu UpdateHiz");
        Assert.Equal("2000", TextOf("UpgradeSpeedPrice"));
        Do("call Mennnuu UpdateHiz");
        Assert.Equal(96500, Int("Money"));
        Assert.Equal(175, Menu.Hiz[0]);
        Assert.Equal(175, Get<Image>("SpeedBar").rectTransform.sizeDelta.x);
        Assert.False(Obj("UpgradeSpeed").activeSelf);
        Assert.Equal(1, Int("MotorUpdateHiz02"));
        Do("call Mennnuu UpdateFren", "call Mennnuu UpdateHavaKontrol", "call Mennnuu UpdateHizlanma");
        Assert.Equal(1, Int("MotorUpdateFren00") + Int("MotorUpdateHava00") + Int("MotorUpdateHizlanma00") - 2);

        Game.Start(seed: 7);
        Do("frames 1");
        Assert.Equal(175, Menu.Hiz[0]);
        Assert.Equal(125, Menu.Fren[0]);
    }

    /// <summary>
    /// With exactly 500 money the 500 tier opens the market and spends nothing, so upgrades also
    /// need more money than the price.
    /// </summary>
    [Fact]
    public void AnUpgradeWithoutEnoughMoneyOpensTheMarket()
    {
        Start(Returning.Append(("Money", 500)).ToArray());
        Do("frames 40", "call Mennnuu GarageInfo", "call Mennnuu UpdateHiz");
        Assert.True(Menu.market);
        Assert.Equal(500, Int("Money"));
        Assert.Equal(0, Int("MotorUpdateHiz00"));
    }

    /// <summary>
    /// Outfit 2 shows its material before purchase and costs 1500. Outfit 0 costs 250, taking 1000
    /// to 750, and buying it stores adamsatin0 while AdamMat stays 0. From helmet 0, two Sol steps
    /// reach 2, and three Sag steps then reach 1, which is what wrapping over four helmets gives.
    /// Select stores KaskMat only.
    /// </summary>
    [Fact]
    public void OutfitsAndHelmetsBrowseBuyAndSelect()
    {
        Start(Returning);
        var ma = Get<matt>("RiderBody");
        Do("frames 1", "click dress", "frames 1");
        Assert.True(Menu.clothes);
        Assert.True(Obj("Clothes").activeSelf);
        Assert.False(ma.kaskicin);
        Assert.True(Obj("ClothesSelect").activeSelf);
        Do("call RiderBody Sag");
        Assert.Equal(2, ma.Sayi);
        Assert.True(Obj("ClothesLock").activeSelf);
        Assert.Equal("1500", TextOf("ClothesPrice"));
        Assert.Equal("Outfit2", Get<SkinnedMeshRenderer>("RiderBody").material.name);
        Do("call RiderBody SatinAl");
        Assert.True(Menu.market);
        Assert.Equal(0, Int("adamsatin2"));
        Do("click dress", "call RiderBody Sol");
        Assert.Equal(0, ma.Sayi);
        Do("call RiderBody SatinAl");
        Assert.Equal(750, Int("Money"));
        Assert.Equal(1, Int("adamsatin0"));
        Assert.Equal(0, Int("AdamMat"));

        Do("click helmett", "frames 1");
        Assert.True(ma.kaskicin);
        Do("call RiderBody Sol");
        Assert.Equal(0, ma.KaskSayi);
        Assert.True(Obj("ClothesLock").activeSelf);
        Do("call RiderBody Sol", "call RiderBody Sol");
        Assert.Equal(2, ma.KaskSayi);
        Do("call RiderBody Sag", "call RiderBody Sag", "call RiderBody Sag");
        Assert.Equal(1, ma.KaskSayi);
        Do("call RiderBody Select");
        Assert.Equal(1, Int("KaskMat"));
        Assert.Equal(0, Int("AdamMat"));
    }

    /// <summary>
    /// A first launch marks helmet 1 as owned in kasksatin1. Setting AutoGraphics 0 and Tutorial 1
    /// keeps the relaunch in the menu, where helmet 1 shows as unlocked and selectable.
    /// </summary>
    [Fact]
    public void TheHelmetGivenAtTheFirstStartIsShownAsOwned()
    {
        Start();
        var ma = Get<matt>("RiderBody");
        Do("frames 1");
        Assert.Equal(1, Int("kasksatin1"));
        PlayerPrefs.SetInt("AutoGraphics", 0);
        PlayerPrefs.SetInt("Tutorial", 1);
        Game.Start(seed: 7);
        ma = Get<matt>("RiderBody");
        Do("frames 1", "click helmett", "call RiderBody Sag", "call RiderBody Sol");
        Assert.Equal(1, ma.KaskSayi);
        Assert.False(Obj("ClothesLock").activeSelf);
        Assert.True(Obj("ClothesSelect").activeSelf);
    }

    /// <summary>
    /// VeryHigh stores and applies quality 4, turns the point lights on and the directional light
    /// off. Low stores 1 and hides the point lights. Kontrol is 1 for joystick and 2 for
    /// accelerometer. The sum minus 3 equals 1 only when all four toggles stored 1. A relaunch
    /// keeps every setting, and toggling again restores volume 1, the music and SoundKapali 0.
    /// </summary>
    [Fact]
    public void SettingsStoreQualityControlsAndToggles()
    {
        Start(Returning);
        Do("frames 1", "call Mennnuu VeryHigh");
        Assert.Equal(4, Int("Quality"));
        Assert.Equal(4, QualitySettings.GetQualityLevel());
        Assert.True(Obj("Pointler").activeSelf);
        Assert.False(Obj("Directional").activeSelf);
        Assert.True(Obj("VeryHighGreen").activeSelf && !Obj("VeryLowGreen").activeSelf);
        Do("call Mennnuu Low");
        Assert.Equal(1, Int("Quality"));
        Assert.False(Obj("Pointler").activeSelf);
        Do("call Mennnuu JoyStick");
        Assert.Equal(1, Int("Kontrol"));
        Do("call Mennnuu Acce");
        Assert.Equal(2, Int("Kontrol"));
        Assert.True(Obj("AcceGreen").activeSelf && Obj("ButtonRed").activeSelf);
        Do("call Mennnuu SoundOnOff", "call Mennnuu MusicOnOff", "call Mennnuu FPSOnOf", "call Mennnuu VibrateOnOff");
        Assert.Equal(0f, AudioListener.volume);
        Assert.False(Camera.main.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(1, Int("SoundKapali") + Int("MusicKapali") + Int("FPSCounterSil") + Int("VibrateCik") - 3);
        Do("frames 1");

        Game.Start(seed: 7);
        Do("frames 1");
        Assert.Equal(0f, AudioListener.volume);
        Assert.False(Camera.main.GetComponent<AudioSource>().isPlaying);
        Assert.True(Obj("SoundOff").activeSelf && Obj("MusicOff").activeSelf && Obj("FPSOff").activeSelf && Obj("VibrateOff").activeSelf);
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        Assert.True(Obj("AcceGreen").activeSelf);
        Do("call Mennnuu SoundOnOff", "call Mennnuu MusicOnOff");
        Assert.Equal(1f, AudioListener.volume);
        Assert.True(Camera.main.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0, Int("SoundKapali"));
    }

    /// <summary>
    /// AutoGraphic resets Quality 3 to 0, sets AutoGraphics 1 and loads level 1 for a new run.
    /// </summary>
    [Fact]
    public void AutoGraphicStartsAGraphicsRun()
    {
        Start(Returning.Append(("Quality", 3)).ToArray());
        Do("frames 1", "call Mennnuu AutoGraphic", "frames 1");
        Assert.Equal(0, Int("Quality"));
        Assert.Equal(1, Int("AutoGraphics"));
        Assert.Equal(1, Application.loadedLevel);
    }

    /// <summary>
    /// From dil 3 each click steps up one: 4 is French, and six more clicks reach 10, Russian.
    /// After a relaunch the next click wraps to 2, Turkish, and the one after it to 3, English.
    /// </summary>
    [Fact]
    public void TheLanguageButtonStepsThroughTheEntries()
    {
        Start(Returning);
        Do("frames 1", "click LanguageButton");
        Assert.Equal(4, Int("dil"));
        Assert.Equal("Solo", TextOf("singleplayer"));
        Assert.Equal("French", Get<TextMesh>("LanguageButton").text);
        for (int i = 0; i < 6; i++) Do("click LanguageButton");
        Assert.Equal("Russian", TextOf("dil"));
        Assert.Equal("Одиночная игра", TextOf("singleplayer"));
        Assert.Equal(10, Int("dil"));
        // The next launch keeps the language chosen.
        Game.Start(seed: 7);
        Do("frames 1");
        Assert.Equal("Russian", TextOf("dil"));
        Do("click LanguageButton");
        Assert.Equal(2, Int("dil"));
        Assert.Equal("Tek Oyunculu", TextOf("singleplayer"));
        Do("click LanguageButton");
        Assert.Equal("English", TextOf("dil"));
    }

    /// <summary>
    /// Home wipes the prefs, so Money reads 0 and ilkKez is gone.
    /// </summary>
    [Fact]
    public void HomeClearsThePrefs()
    {
        Start(Returning);
        Do("frames 1", "key Home", "frames 1", "key Home up");
        Assert.Equal(0, Int("Money"));
        Assert.False(PlayerPrefs.HasKey("ilkKez"));
    }

    /// <summary>
    /// An empty name is stored as an empty string, and the key is kept.
    /// </summary>
    [Fact]
    public void ThePlayerNameIsShownAndStored()
    {
        Start(Returning.Append(("playerName", "Ayla")).ToArray());
        Do("frames 1");
        var field = Get<InputField>("PlayerNameField");
        Assert.Equal("Ayla", field.text);
        field.text = "Deniz";
        Do("call playernamem Name");
        Assert.Equal("Deniz", PlayerPrefs.GetString("playerName"));
        field.text = "";
        Do("call playernamem Name");
        Assert.Equal("", PlayerPrefs.GetString("playerName"));
        Assert.True(PlayerPrefs.HasKey("playerName"));
    }

    /// <summary>
    /// The panel is closed at 890 frames, open by 920 and stays open until RateKapat. Rate opens
    /// the store page, stores Rate 1 and closes the panel. With Rate already 1, the panel never
    /// opens.
    /// </summary>
    [Fact]
    public void TheRatePromptOpensOnceBetween15And16Seconds()
    {
        Start(Returning);
        Do("frames 890");
        Assert.False(Obj("RatePanel").activeSelf);
        Do("frames 30");
        Assert.True(Obj("RatePanel").activeSelf);
        Do("frames 60");
        Assert.True(Obj("RatePanel").activeSelf);
        Do("call Mennnuu RateKapat", "frames 10");
        Assert.False(Obj("RatePanel").activeSelf);
        Start(Returning);
        Do("frames 905", "call Mennnuu Rate");
        Assert.True(Said("[open url] market://details?id=com.example.app"));
        Assert.Equal(1, Int("Rate"));
        Assert.False(Obj("RatePanel").activeSelf);
        Start(Returning.Append(("Rate", 1)).ToArray());
        Do("frames 920");
        Assert.False(Obj("RatePanel").activeSelf);
    }

    /// <summary>
    /// Game.Run returns false once the game quits, both from the exit object and from Exit.
    /// </summary>
    [Fact]
    public void ExitQuits()
    {
        Start(Returning);
        Assert.False(Game.Run("click exxiit"));
        Assert.True(Said("[quit]"));
        Start(Returning);
        Assert.False(Game.Run("call Mennnuu Exit"));
    }

    /// <summary>
    /// Frames of 0.05 seconds are 20 per second, below 30, so quality drops from 2 to 1,
    /// AutoGraphics becomes 0 and the menu loads.
    /// </summary>
    [Fact]
    public void TheGraphicsRunLowersQualityOnceBelow30Fps()
    {
        Start(Returning.Append(("Quality", 2)).Append(("AutoGraphics", 1)).ToArray());
        Do("frames 1");
        Assert.Equal(1, Application.loadedLevel);
        Do("frames 200 0.05");
        Assert.Equal(1, Int("Quality"));
        Assert.Equal(0, Int("AutoGraphics"));
        Assert.Equal(0, Application.loadedLevel);
    }

    /// <summary>
    /// At the default frame time the counter shows 60 FPS. After 440 frames quality has gone from 3
    /// to 4 with the run still going, and it ends at 4 on the menu.
    /// </summary>
    [Fact]
    public void TheGraphicsRunRaisesQualityWhileAbove30Fps()
    {
        Start(Returning.Append(("Quality", 3)).Append(("AutoGraphics", 1)).ToArray());
        Do("frames 200");
        Assert.Equal("60 FPS", TextOf("FPSCanvas/FPSDisplay"));
        Assert.True(Obj("BenchmarkNotice").activeSelf);
        Do("frames 240");
        Assert.Equal(4, Int("Quality"));
        Assert.Equal(1, Int("AutoGraphics"));
        FramesUntil(() => Int("AutoGraphics") != 1, 500);
        Assert.Equal(4, Int("Quality"));
        Assert.Equal(0, Application.loadedLevel);
    }

    /// <summary>
    /// Quality 3 keeps the high quality props and the spectators; quality 1 hides the props and the
    /// crowd.
    /// </summary>
    [Fact]
    public void TheCrowdAndHighQualityPropsFollowQuality()
    {
        Start(Returning.Append(("Quality", 3)).Append(("AutoGraphics", 1)).ToArray());
        Do("frames 3");
        Assert.True(Obj("HighQualityProps").activeSelf);
        Assert.True(Obj("Spectator0").activeSelf);
        Start(Returning.Append(("Quality", 1)).Append(("AutoGraphics", 1)).ToArray());
        Do("frames 3");
        Assert.False(Obj("HighQualityProps").activeSelf);
        Assert.False(Obj("Crowd").activeSelf);
    }
}
