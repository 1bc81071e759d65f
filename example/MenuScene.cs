/*
 * Builds the main menu scene in code. It makes a camera with playing audio, a canvas object
 * carrying Mennnuu with its slide points and panels, 3D camera points, the garage bikes with their
 * stats, settings marks, a clothes rider, seven level cards, tap targets, the network manager's
 * panels, and the shop, ad, frame counter and name objects. Links are assigned straight to script
 * fields, and some objects serve several scripts, such as LoadPanel for both Mennnuu and
 * networkManager. The arrays for bikes, clothes and levels are read in parallel: index i of each
 * describes the same item, and they are built here with equal lengths.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// Scene 0, the main menu, built in code with the objects, children and links its scripts read.
/// Inspector values (prices, bar lengths, level names) get plain values.
/// </summary>
public static class MenuScene
{
    /// <summary>
    /// Seven levels. LevelNames, LevelPrices, the card loop and the level sprites all use this
    /// count, and index i in each belongs to level i.
    /// </summary>
    public static readonly string[] LevelNames = { "Forest", "Canyon", "Desert", "Snow Hill", "Ice Lake", "Mountain", "Night City" };
    /// <summary>
    /// Level 0 costs nothing and each later level costs 2000 more. The same price goes to that
    /// card's LevelAc as Coins.
    /// </summary>
    public static readonly int[] LevelPrices = { 0, 2000, 4000, 6000, 8000, 10000, 12000 };

    public static void Build()
    {
        var cam = Go("Main Camera", null, true, 0, 2, -10);
        // The MainCamera tag lets Camera.main find this camera, and Show reports it by name.
        cam.tag = "MainCamera";
        cam.Add<Camera>();
        // The audio starts playing while the scene is still being built, before any script has
        // run.
        cam.Add<AudioSource>().Play();

        // The menu script sits on the UI canvas: while a race loads, the canvas (with its loading
        // bar) is kept into the next scene.
        var canvas = Go("Mennnuu").transform;
        // Holds the placeholders that Fill makes for Mennnuu's unset links at the very end of
        // Build.
        var links = Go("MenuLinks", canvas).transform;
        var m = canvas.gameObject.Add<Mennnuu>();

        // Panels slide between Iceri (the middle of the screen) and Disari.
        m.Iceri = Go("Iceri", canvas, true, 960, 540).transform;
        // The out-points are left at the canvas origin, while the in-points get positions.
        m.Disari = Go("Disari", canvas).transform;
        // Show in Game measures the Garage, MotorInfo and Upgrade panels against these same three
        // in-points.
        m.IceriGarage = Go("IceriGarage", canvas, true, 960, 100).transform;
        m.DisariGarage = Go("DisariGarage", canvas).transform;
        m.IceriMotor = Go("IceriMotor", canvas, true, 1500, 540).transform;
        m.DisariMotor = Go("DisariMotor", canvas).transform;
        m.IceriUpgrade = Go("IceriUpgrade", canvas, true, 400, 540).transform;
        m.DisariUpgrade = Go("DisariUpgrade", canvas).transform;
        // All panels start inactive. SingleDifPanel and MultiPanel start at x 2880, 1920 right of
        // Iceri, so once activated they show as "out" until moved.
        m.SingleDifPanel = Go("SingleDifPanel", canvas, false, 2880, 540).transform;
        m.MultiPanel = Go("MultiPanel", canvas, false, 2880, 540).transform;
        m.MultiTourPanel = Go("MultiTourPanel", canvas, false).transform;
        m.Garage = Go("Garage", canvas, false).transform;
        m.Market = Go("Market", canvas, false).transform;
        m.MotorInfo = Go("MotorInfo", canvas, false).transform;
        m.MotorSagSol = Go("MotorSagSol", canvas, false).transform;
        m.Settings = Go("Settings", canvas, false).transform;
        m.Clothes = Go("Clothes", canvas, false, 960, 540).transform;
        m.Upgrade = Go("Upgrade", canvas, false).transform;
        // Each upgrade button gets an icon child and then a price Text child.
        foreach (var n in new[] { "UpgradeSpeed", "UpgradeAcceleration", "UpgradeBrake", "UpgradeAir" })
        {
            var b = Go(n, m.Upgrade);
            Go(n + "Icon", b.transform);
            Text(n + "Price", b.transform);
        }
        m.CamEngeli = Go("CamEngeli", canvas, false).transform;
        m.RatePanel = Go("RatePanel", canvas, false).transform;
        m.LoadPanel = Go("LoadPanel", canvas, false).transform;
        Text("LoadPercent", m.LoadPanel);
        // Mennnuu's LoadPaneltext is the bar Image's RectTransform, not a Text.
        m.LoadPaneltext = Image("LoadBar", m.LoadPanel).rectTransform;
        m.Star = Go("Star", canvas, false).transform;
        Text("StarTotal", m.Star);
        // Unlike the panels above, LevelKilit starts active. Its price text sits two levels down,
        // under LevelPrice.
        m.LevelKilit = Go("LevelKilit", canvas).transform;
        Go("LockIcon", m.LevelKilit);
        var price = Go("LevelPrice", m.LevelKilit).transform;
        Go("CoinIcon", price);
        Text("LevelPriceText", price);
        m.LevelName = Text("LevelName", canvas);
        m.LevellerResim = Image("LevelPicture", canvas);
        // One blank sprite per level, named after the level, so the picture that is set can be
        // told from its name.
        m.Leveller = LevelNames.Select(n => { var s = new Sprite(); s.name = n; return s; }).ToArray();
        m.LevellerName = LevelNames;
        // The same array object is shared with LevelPrices; nothing is copied, so a change through
        // either reference shows in both.
        m.levelValue = LevelPrices;
        m.MyMoney = Text("MyMoney", canvas);
        m.MyKristal = Text("MyKristal", canvas);
        m.MyOyunHakki = Text("MyOyunHakki", canvas);
        m.EasyCan = Go("EasyCan", canvas).transform;
        m.MediumCan = Go("MediumCan", canvas).transform;
        // HardCan and HardKris are Texts preset to "x2", while EasyCan and MediumCan are plain
        // transforms.
        m.HardCan = Text("HardCan", canvas, "x2");
        m.HardKris = Text("HardKris", canvas, "x2");

        // Camera points of the 3D menu.
        m.CameraStartPos = Go("CameraStartPos", null, true, 0, 2, -10).transform;
        // İceri (dotted capital I) is a separate field from Iceri above; it gets the 3D camera
        // point.
        m.İceri = Go("CameraInside", null, true, 0, 2, -5).transform;
        m.CameraClothesPos = Go("CameraClothesPos", null, true, 3, 1.5f, -3).transform;
        m.CameraMotorPos = Go("CameraMotorPos", null, true, -3, 1.5f, -3).transform;
        m.SinglePos = Go("SinglePos", null, true, 0, 3, -8).transform;
        m.ChoosePos = Go("ChoosePos", null, true, 0, 5, -8).transform;
        m.SettingsPos = Go("SettingsPos", null, true, 2, 2, -8).transform;
        m.MultiPos = Go("MultiPos", null, true, -2, 2, -8).transform;
        m.MarketCamPos = Go("MarketCamPos", null, true, 0, 1, -6).transform;
        var garageBuilding = Go("GarageBuilding").transform;
        m.GarajKapisi = Go("GarajKapisi", garageBuilding, true, -3.928f, 0, 0).transform;
        // Two lights under the garage building, with their MeshRenderers disabled at the start.
        m.Acillar = Enumerable.Range(0, 2).Select(i => { var g = Go("GarageLight" + i, garageBuilding); g.Add<MeshRenderer>().enabled = false; return g.transform; }).ToArray();
        m.Platform = Go("Platform").transform;
        m.MotPos = Go("MotPos", m.Platform, true, 0, 0.5f, 0).transform;

        // Garage: the bikes the garage shows, with prices, currencies, bars and upgrade prices.
        var prefabs = Go("Prefabs", null, false).transform;
        // Four bike templates under an inactive holder. Every bike array below has four entries,
        // and index i describes Motor i.
        m.Motorlar = Enumerable.Range(0, 4).Select(i => Go("Motor" + i, prefabs)).ToArray();
        // Bike 2 is the only one with MotorKristal set, priced 15. The others have MotorMoney set,
        // and bike 0 costs 0.
        m.MotorValue = new[] { 0, 5000, 15, 40000 };
        m.MotorMoney = new[] { true, true, false, true };
        m.MotorKristal = new[] { false, false, true, false };
        // Bike 0 has 100 in every stat, and each later bike has more.
        m.Hiz = new float[] { 100, 125, 150, 175 };
        m.Hizlanma = new float[] { 100, 110, 140, 170 };
        m.Fren = new float[] { 100, 120, 130, 160 };
        m.HavaControl = new float[] { 100, 115, 135, 150 };
        // Three tiers of upgrade prices, one entry per bike. Each tier doubles the one before, so
        // bike 3 pays 2000, 4000 and 8000.
        m.updateOne = new[] { 500, 1000, 1500, 2000 };
        m.updateTwo = new[] { 1000, 2000, 3000, 4000 };
        m.updateThree = new[] { 2000, 4000, 6000, 8000 };
        // Each stat bar is an Image with a "Plus" child (see Bar).
        m.Hiz1 = Bar("SpeedBar", m.MotorInfo);
        m.Hizlanma1 = Bar("AccelerationBar", m.MotorInfo);
        m.Fren1 = Bar("BrakeBar", m.MotorInfo);
        m.HavaControl1 = Bar("AirBar", m.MotorInfo);
        // BikeLock holds the two currency images and the price text under MotorInfo.
        m.Kilit = Go("BikeLock", m.MotorInfo).transform;
        m.MoneyImage = Go("MoneyImage", m.Kilit).transform;
        m.KristalImage = Go("KristalImage", m.Kilit).transform;
        m.MotorValueText = Text("BikePrice", m.Kilit);
        m.SelectPanel = Go("BikeSelect", m.MotorInfo).transform;

        // Settings: the red and green marks of each choice.
        foreach (var n in new[] { "VeryLow", "Low", "Normal", "High", "VeryHigh", "Button", "JoyStick", "Acce" })
        {
            // Fields are found by composed name, so "Low" gives LowRed and LowGreen. Each name
            // here must match a Mennnuu field exactly; otherwise GetField returns null and the
            // build stops on SetValue.
            typeof(Mennnuu).GetField(n + "Red").SetValue(m, Go(n + "Red", m.Settings).transform);
            typeof(Mennnuu).GetField(n + "Green").SetValue(m, Go(n + "Green", m.Settings).transform);
        }
        foreach (var n in new[] { "Sound", "Music", "FPS", "Vibrate" })
        {
            typeof(Mennnuu).GetField(n + "On").SetValue(m, Go(n + "On", m.Settings).transform);
            // For each of the four toggles, the On mark starts active and the Off mark inactive.
            typeof(Mennnuu).GetField(n + "Off").SetValue(m, Go(n + "Off", m.Settings, false).transform);
        }
        m.Pointler = Go("Pointler").transform;
        m.Directional = Go("Directional").transform;
        m.AutoGra = Go("AutoGra", canvas, false).transform;
        // The benchmark text sits inside AutoGra, which starts inactive; FPSDisplay gets the same
        // AutoGra below.
        Text("BenchmarkText", m.AutoGra, "Benchmark");

        // The rider whose outfit and helmet the clothes view shows.
        var rider = Go("MenuRider").transform;
        // The helmet is made before the body, so they are the rider's children 0 and 1.
        var helmet = Go("Helmet", rider);
        helmet.Add<SkinnedMeshRenderer>();
        var body = Go("RiderBody", rider);
        body.Add<SkinnedMeshRenderer>();
        var ma = body.Add<matt>(x =>
        {
            x.Kask = helmet.transform;
            // Four outfits and four helmets. value, money and kris have one entry per outfit, and
            // the Kask arrays one per helmet.
            x.Kiyafetler = Materials("Outfit", 4);
            x.Kasklar = Materials("Helmet", 4);
            // Outfit 3 (5) and helmet 3 (3) are the only ones with kris set instead of money;
            // outfit 1 and helmet 1 cost 0.
            x.value = new[] { 250, 0, 1500, 5 };
            x.money = new[] { true, true, true, false };
            x.kris = new[] { false, false, false, true };
            x.Kaskvalue = new[] { 200, 0, 1000, 3 };
            x.Kaskmoney = new[] { true, true, true, false };
            x.Kaskkris = new[] { false, false, false, true };
            x.LockPanel = Go("ClothesLock", m.Clothes).transform;
            x.SelectPanel = Go("ClothesSelect", m.Clothes).transform;
            x.Gold = Go("ClothesGold", x.LockPanel).transform;
            x.Kristal = Go("ClothesKristal", x.LockPanel).transform;
            x.ValueText = Text("ClothesPrice", x.LockPanel);
            x.menu = m;
        });
        // matt and Mennnuu link to each other: x.menu above, m.ma here.
        m.ma = ma;

        // The language button fills the menu texts.
        var lang = Clickable<ItemLoader>("LanguageButton", canvas, x => x.menu = true);
        // The TextMesh goes on the same object as the ItemLoader.
        lang.gameObject.Add<TextMesh>();
        Fill(lang, Go("MenuTexts", canvas).transform);
        m.ittemloader = lang;

        // The level cards of the map choice.
        var cards = Go("Cards").transform;
        // CardFront stands at (0, 5, -6), in front of the row of cards.
        var front = Go("CardFront", cards, true, 0, 5, -6).transform;
        var labels = new TextMesh[7];
        var cardList = new Transform[7];
        // Created before the cards so each card can link to it. It is deactivated only after its
        // arrays are filled below.
        var gapa = Clickable<levelKapat>("levelKapat", cards);
        for (int i = 0; i < 7; i++)
        {
            var card = Clickable<loadLevell>("Card" + i, cards);
            // Cards run along x from -6 to 6 in steps of 2: card 0 at -6, card 3 at 0, card 6 at
            // 6.
            card.transform.localPosition = new Vector3(i * 2 - 6, 5, 0);
            var stars = Go("Stars" + i, card.transform);
            // Three inactive star objects per card.
            for (int s = 0; s < 3; s++) Go("Star" + i + s, stars.transform, false);
            labels[i] = Mesh("Label" + i, card.transform, LevelNames[i]);
            // Card 0 gets no lock. Card i gets a LevelAc with Coins LevelPrices[i] and star i*2,
            // so card 3 has 6000 and 6.
            if (i > 0)
            {
                var lockHolder = Go("Lock" + i, card.transform);
                // The lambda runs inside Add during this pass of the loop, so it reads the current
                // i even though the for variable is shared by all passes.
                Clickable<LevelAc>("LevelAc" + i, lockHolder.transform, x => { x.level = i; x.Coins = LevelPrices[i]; x.star = i * 2; x.menu = m; });
            }
            card.levelsayi = i;
            card.Menu = m;
            card.Ekranagetirr = front;
            card.gapa = gapa;
            cardList[i] = card.transform;
        }
        // Every card gets the same labels array, assigned after the loop so that it holds all
        // seven labels.
        foreach (var c in cardList) c.GetComponent<loadLevell>().Meshler = labels;
        gapa.Kapatlar = cardList;
        gapa.Meshler = labels.Select(l => l.transform).ToArray();
        gapa.gameObject.SetActive(false);

        // The objects a tap opens things with.
        Clickable<race>("race", canvas, x => x.Menuu = m);
        Clickable<racee>("racee", canvas, x => x.Menuu = m);
        Clickable<free>("free", canvas, x => x.Menuu = m);
        Clickable<garage>("garage", canvas, x => x.Menuu = m);
        Clickable<market>("market", canvas, x => x.Menuu = m);
        Clickable<option>("option", canvas, x => x.Menuu = m);
        Clickable<multiplayer>("multiplayer", canvas, x => x.Menuu = m);
        Clickable<singKapat>("singKapat", canvas, x => x.Menuu = m);
        Clickable<choseGappa>("choseGappa", canvas, x => x.Menuu = m);
        Clickable<exxiit>("exxiit", canvas);
        Clickable<dress>("dress", canvas, x => { x.Men = m; x.ma = ma; });
        Clickable<helmett>("helmett", canvas, x => { x.Men = m; x.ma = ma; });

        // Online: the network manager with its panels and the room list's slots.
        var netObj = Go("networkManager");
        // The network manager is given the menu's own LoadPanel and bar instead of copies.
        var net = netObj.Add<networkManager>();
        var multiCanvas = Go("MultiCanvas").transform;
        net.LoadPanel = m.LoadPanel;
        net.LoadPaneltext = m.LoadPaneltext;
        net.connectionText = Mesh("ConnectionText", multiCanvas);
        net.roomName = Text("RoomName", multiCanvas);
        net.password = Text("Password", multiCanvas);
        net.password1 = Text("Password1", multiCanvas);
        net.roomList = Go("RoomList", multiCanvas).transform;
        // Four room slots, inactive at the start, each with a button holding an icon and a name
        // text.
        for (int i = 0; i < 4; i++)
        {
            var slot = Go("RoomSlot" + i, net.roomList, false).transform;
            var button = Go("RoomButton" + i, slot).transform;
            Go("RoomIcon" + i, button);
            Text("RoomSlotName" + i, button);
        }
        // These four panels start inactive; Show lists them by name once they are active.
        net.Faild = Go("Faild", multiCanvas, false).transform;
        net.VsPanel = Go("VsPanel", multiCanvas, false).transform;
        net.MultiKismi = Go("MultiKismi", multiCanvas, false).transform;
        net.PasswaordPanel = Go("PasswaordPanel", multiCanvas, false).transform;
        Clickable<Tournemant>("Tournemant", multiCanvas, x => x.net = net);
        Clickable<quichMatch>("quichMatch", multiCanvas, x => x.net = net);

        // Shop, ads, frame counter and the player's name.
        var shop = Go("Purchaser").Add<Purchaser>();
        // The shop's unset public links get placeholders under the Market panel.
        Fill(shop, Go("ShopTexts", m.Market).transform);
        // The menu's Heyzapp gets an empty keyboardControls array; the race scene gives its
        // Heyzapp the player bikes' controls.
        Go("Heyzapp").Add<Heyzapp>().Keyboardd = new keyboardControls[0];
        // FPSDisplay sits on a Text object and shares the menu's AutoGra panel.
        var fps = Text("FPSDisplay", canvas).gameObject.Add<FPSDisplay>();
        fps.AutoGra = m.AutoGra;
        var nameObj = Go("playernamem", canvas);
        // The InputField lives on a child of the playernamem object, not on the object itself.
        nameObj.Add<playernamem>().Te = Go("PlayerNameField", nameObj.transform).Add<InputField>();

        // Runs after every explicit link, so the placeholders only take Mennnuu links still unset.
        Fill(m, links);
    }

    /// <summary>
    /// Returns the bar Image; its "Plus" child is made but not returned.
    /// </summary>
    static Image Bar(string name, Transform parent)
    {
        var bar = Image(name, parent);
        Go(name + "Plus", bar.transform);
        return bar;
    }
}
