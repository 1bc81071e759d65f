/*
 * Drives the main menu of a motorbike racing game and keeps all its progress in PlayerPrefs:
 * money, crystals, race entries, unlocked levels and motors, upgrade tiers, chosen motor, quality,
 * controls and sound. On first run Start writes the starting values and picks a language, and on
 * later runs it applies the saved settings to the UI. UI buttons call the public open and close
 * methods, which only set the boolean mode flags. Update then reads those flags each frame to
 * slide panels between their in and out anchors and to ease the camera to the matching viewpoint.
 * Loading starts an asynchronous load of scene 1, and LateUpdate draws its progress.
 */
using UnityEngine; 
using System.Collections; 
using System.Collections.Generic;
using UnityEngine.UI; 
using UnityEngine.SceneManagement;

public class Mennnuu : MonoBehaviour {  

  
/// <summary>
/// Mode flags set by the button handlers and read by Update each frame. Each flag decides whether
/// its panel slides in or out and which camera target wins. Several flags can be true together; for
/// example GarageInfo sets both motorInfo and upgrade.
/// </summary>
public bool single, choosemap , singleDif, multi, multiTour,garage,motorInfo,upgrade, clothes, settings, market;
/// <summary>
/// Panels that Update slides toward Iceri when their flag is set and toward Disari otherwise.
/// </summary>
public Transform  SingleDifPanel, MultiPanel, MultiTourPanel;
/// <summary>
/// Panels plus pairs of in/out anchors. Start moves each Disari anchor off screen from its Iceri
/// partner, and each panel is lerped between the two.
/// </summary>
public Transform Garage,Market, MarketCamPos, MotorInfo, MotorSagSol, Upgrade, Clothes, Settings, Iceri, Disari, IceriGarage, DisariGarage, IceriMotor, DisariMotor, IceriUpgrade, DisariUpgrade;
/// <summary>
/// Preview sprites for the selectable levels, indexed by level. LevellerName, levelValue and the
/// "level"+n unlock keys use the same index.
/// </summary>
public Sprite[] Leveller;
/// <summary>
/// Index of the level shown in the level chooser; LevelSag and LevelSol step it with wrap-around.
/// </summary>
public int level;
public Image LevellerResim;

public Transform LoadPanel, LoadPaneltext; 
public Text LevelName; 
public string[] LevellerName; 
/// <summary>
/// Handle of the scene load started by LoadLevel; it stays null until Loading runs, which keeps the
/// progress code in LateUpdate idle.
/// </summary>
AsyncOperation async; 
/// <summary>
/// Seconds counted after the load reports full progress; this object destroys itself once the count
/// passes one second.
/// </summary>
float yuklendi;
/// <summary>
/// Set by Loading and never cleared here; while it is true, Update stops the platform spin, garage
/// door, camera moves and most panel moves.
/// </summary>
bool yukleniyor;
public Transform RatePanel;
/// <summary>
/// Public counter that nothing in this class reads.
/// </summary>
public int sayi;

/// <summary>
/// Hides the rating prompt, opens the store page, and stores Rate=1 so that LateUpdate never shows
/// the prompt again.
/// </summary>
public void Rate()
{
    RatePanel.gameObject.SetActive(false);
    Application.OpenURL("market://details?id=com.example.app");
    PlayerPrefs.SetInt("Rate", 1);    
}
public void RateKapat()
{
    RatePanel.gameObject.SetActive(false);
}

/// <summary>
/// Starts a race. Free ride (RaceTip 2) costs no race entry and shows no ad. Every other race type
/// spends one OyunHakki and shows an interstitial ad unless NoAds is set. The object is kept across
/// the scene change so that LateUpdate can keep drawing the progress bar while scene 1 loads.
/// </summary>
public void Loading()
{  if(PlayerPrefs.GetInt("RaceTip") != 2){
     PlayerPrefs.SetInt("OyunHakki",PlayerPrefs.GetInt("OyunHakki")-1);
   if(PlayerPrefs.GetInt("NoAds") == 0){
       Heyzap.HZInterstitialAd.Show ();
   }}  
   DontDestroyOnLoad(gameObject); 
 yukleniyor = true;
    StartCoroutine(LoadLevel());
}

/// <summary>
/// Shows the load panel and waits on the asynchronous load of build index 1, storing the handle in
/// async for LateUpdate.
/// </summary>
IEnumerator LoadLevel()
{  
LoadPanel.gameObject.SetActive(true);
    async = SceneManager.LoadSceneAsync(1);
    yield return async;
}


/// <summary>
/// Lock overlay for the level chooser. Child 1 of its child 1 holds the text that shows the price
/// of the locked level.
/// </summary>
public Transform LevelKilit; 
/// <summary>
/// Unlock price for each level, used by LevelSatinAl and shown on the lock overlay.
/// </summary>
public int [] levelValue;

public  ItemLoader ittemloader;
public Transform CameraClothesPos , CameraMotorPos, CameraStartPos, GarajKapisi;
public bool iceriGir;
public Transform İceri;
/// <summary>
/// Renderers that Update switches on once the garage door has opened far enough.
/// </summary>
public Transform[] Acillar;
public Transform Platform, SinglePos, ChoosePos, SettingsPos, MultiPos;
/// <summary>
/// Runs after Update. It refreshes the money, crystal and race-entry counters from PlayerPrefs
/// every frame, so any purchase shows up on the next frame without further calls.
/// </summary>
void LateUpdate(){

  MyMoney.text = PlayerPrefs.GetInt("Money").ToString(); // para
MyKristal.text = PlayerPrefs.GetInt("Kristal").ToString(); // kristal
MyOyunHakki.text = PlayerPrefs.GetInt("OyunHakki").ToString();

  if (async != null){
      // The bar width is progress times 1920 and the label is the whole percent; at progress 0.5
      // the bar is 960 wide and the label reads "% 50".
      LoadPaneltext.GetComponent<RectTransform>().sizeDelta = new Vector2(async.progress * 1920, 60);    
LoadPanel.transform.GetChild(0).GetComponent<Text>().text="% "  + ((int)(async.progress* 100)).ToString(); 
// Once the load reports progress 1, yuklendi adds frame time. After more than one second the
// persistent menu object destroys itself.
if(async.progress == 1){
   yuklendi += Time.deltaTime;
   if(yuklendi > 1){
        Destroy(gameObject);
   }
  }
  } 
  
  // While the AutoGraphics flag is 1, this activates AutoGra, keeps it across the change and loads
  // scene 1 synchronously. AutoGraphic sets the flag on first run, so a fresh install leaves the
  // menu on its first frame.
  if(PlayerPrefs.GetInt("AutoGraphics") == 1){
      AutoGra.gameObject.SetActive(true);
    DontDestroyOnLoad(AutoGra.gameObject);
                SceneManager.LoadScene(1);
  }
  // The rating prompt can only appear between seconds 15 and 16 of play time, before any race
  // load, and only while Rate is still 0. Outside that one-second window nothing reopens it.
  if(PlayerPrefs.GetInt("Rate") == 0 &&  Time.time > 15 && Time.time <16 && !yukleniyor){
      RatePanel.gameObject.SetActive(true);
  }
}

/// <summary>
/// Buys the current level only when Money is strictly greater than its price. With 1000 money and a
/// price of 1000 nothing happens. After a purchase, LevelSag followed by LevelSol steps forward and
/// back to the same index, which redraws the lock, name and sprite without changing the selection.
/// </summary>
public void LevelSatinAl(){

if(PlayerPrefs.GetInt("Money") > levelValue[level]){


     int c = PlayerPrefs.GetInt("Money");
      PlayerPrefs.SetInt("Money", c - levelValue[level]);
      PlayerPrefs.SetInt("level"+level.ToString(),1);
      LevelSag();    LevelSol();
}
else{

}}

/// <summary>
/// Steps to the next level and wraps from the last index to 0. It then shows the lock overlay with
/// the price when "level"+n is 0, updates the name and sprite, and stores the index as "Level".
/// </summary>
public void LevelSag() {
if(level == Leveller.Length-1 ){
level = 0;
}
else{
level ++;
}
if(PlayerPrefs.GetInt("level" + level.ToString()) == 0){
 LevelKilit.gameObject.SetActive(true);        LevelKilit.GetChild(1).GetChild(1).GetComponent<Text>().text = levelValue[level].ToString();
}
else{
 LevelKilit.gameObject.SetActive(false);       
}
LevelName.text = LevellerName[level];
LevellerResim.sprite = Leveller[level];
        PlayerPrefs.SetInt("Level", level);     }
/// <summary>
/// Mirror of LevelSag: it steps back and wraps from 0 to the last index, then redraws the same
/// lock, name and sprite and stores "Level".
/// </summary>
public void LevelSol(){

if(level == 0 ){
level = Leveller.Length-1;
}
else{
level --;
}if(PlayerPrefs.GetInt("level" + level.ToString()) == 0){
 LevelKilit.gameObject.SetActive(true);        LevelKilit.GetChild(1).GetChild(1).GetComponent<Text>().text = levelValue[level].ToString();
}
else{
 LevelKilit.gameObject.SetActive(false);       
}

LevelName.text = LevellerName[level];
LevellerResim.sprite = Leveller[level];
                        PlayerPrefs.SetInt("Level", level);         }


/// <summary>
/// Upgrade prices per motor for tiers 0, 1 and 2, indexed by MotorSayi. The UpdateHiz family and
/// Upgradee both read them.
/// </summary>
public int [] updateOne;
public int [] updateTwo;
public int [] updateThree;
/// <summary>
/// Sets up the menu. It rebuilds motor stats from the saved upgrade tiers, seeds defaults on first
/// run or sends to scene 2 when needed, redraws the level and motor choosers, then applies the
/// saved sound, music, FPS, vibration, quality and control settings. Finally it parks the sliding
/// panels off screen.
/// </summary>
void Start () {
    
  Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
   
   // Stats are not saved directly, so they are rebuilt from the tier flags. For each of four
   // motors and three tiers, each owned tier adds 25 to its stat. For example, a motor that owns
   // tiers 0 and 1 of speed gains 50 on Hiz. The Hiz, Hizlanma, Fren and HavaControl arrays need
   // at least four entries.
   for(int a = 0 ; a < 4; a ++){
       for(int i = 0 ; i< 3; i ++){
           if(PlayerPrefs.GetInt("MotorUpdateHiz"+a.ToString()+i.ToString()) == 1){
               Hiz[a] += 25;
           }
            if(PlayerPrefs.GetInt("MotorUpdateHizlanma"+a.ToString()+i.ToString()) == 1){
               Hizlanma[a]+= 25;
           }
            if(PlayerPrefs.GetInt("MotorUpdateFren"+a.ToString()+i.ToString()) == 1){
               Fren[a] += 25;
           }
            if(PlayerPrefs.GetInt("MotorUpdateHava"+a.ToString()+i.ToString()) == 1){
               HavaControl[a] += 25;
           }
       }
   }
   
     // ilkKez is 0 only before the first run has finished. This branch seeds the starting wallet,
     // race entries and unlocks, the default quality and controls, and the player name, then sets
     // ilkKez to 1 so the branch never runs again.
     if(PlayerPrefs.GetInt("ilkKez") == 0){      VeryLow();                   
    PlayerPrefs.SetInt("level"+0, 1);
      PlayerPrefs.SetInt("AdamMat",1);
      PlayerPrefs.SetInt("KaskMat",1);
     PlayerPrefs.SetInt("adamsatin1",1);
     PlayerPrefs.SetInt("kasksatin1",1);
    PlayerPrefs.SetInt("Motor0",1);
    PlayerPrefs.SetInt("Money",1000);
    PlayerPrefs.SetInt("Kristal", 3);
    PlayerPrefs.SetInt("ilkKez", 1);
    PlayerPrefs.SetInt("OyunHakki",10);
    PlayerPrefs.SetInt("Nitro",5);
    PlayerPrefs.SetInt("Slow",3);
    PlayerPrefs.SetInt("Quality",0);
    PlayerPrefs.SetInt("Kontrol",0);
    PlayerPrefs.SetInt("VibrateCik",0);
     PlayerPrefs.SetString("playerName", "Enter Player Name");

//https://docs.unity3d.com/ScriptReference/SystemLanguage.Russian.html
    if(Application.systemLanguage == SystemLanguage.Turkish){

   // Language codes stored in "dil": Turkish 1, English 3, French 4, German 5, Arabic 6, Spanish
   // 7, Simplified Chinese 8, Portuguese 9, Russian 10. Any other system language falls back to 3.
   PlayerPrefs.SetInt("dil", 1);
    } 
    else if(Application.systemLanguage == SystemLanguage.English){

   PlayerPrefs.SetInt("dil", 3);
    } 
     else if(Application.systemLanguage == SystemLanguage.French){

   PlayerPrefs.SetInt("dil", 4);
    } 
     else if(Application.systemLanguage == SystemLanguage.German){

   PlayerPrefs.SetInt("dil", 5);
    } 
    else if(Application.systemLanguage == SystemLanguage.Arabic){

   PlayerPrefs.SetInt("dil", 6);
    } 
    else if(Application.systemLanguage == SystemLanguage.Spanish){

   PlayerPrefs.SetInt("dil", 7);
    } 
    else if(Application.systemLanguage == SystemLanguage.ChineseSimplified){
      PlayerPrefs.SetInt("dil", 8);
    }
    else  if(Application.systemLanguage == SystemLanguage.Portuguese){

   PlayerPrefs.SetInt("dil", 9);
    } 
    else  if(Application.systemLanguage == SystemLanguage.Russian){

   PlayerPrefs.SetInt("dil", 10);
    } 
     else{
   PlayerPrefs.SetInt("dil", 3);
    }
                    
// Sets AutoGraphics to 1, which makes LateUpdate load scene 1 on this first frame.
AutoGraphic();
ittemloader.Start();
    }      
    else if(PlayerPrefs.GetInt("AutoGraphics") == 0 && PlayerPrefs.GetInt("Tutorial") == 0){
        // On later runs, when neither AutoGraphics nor Tutorial has been set, the player is sent
        // to scene 2 instead of staying in the menu.
        Application.LoadLevel(2);
    }
// Each forward/back pair returns to the starting index while drawing it. Example: level 1 goes to
// 2 and back to 1. Inside MotorSag and MotorSol, Upgradee is skipped because Time.time is still
// below 0.5 at startup.
LevelSag();
 LevelSol();
MotorSag();
MotorSol();
    
    // The toggle methods decide their new state from which icon is active, so the icons must be
    // set here to match the saved flags.
    if(PlayerPrefs.GetInt("SoundKapali") == 1){
        SoundOn.gameObject.SetActive(false);
        SoundOff.gameObject.SetActive(true);
        AudioListener.volume = 0;
    }
    if(PlayerPrefs.GetInt("MusicKapali") == 1){
        MusicOn.gameObject.SetActive(false);
        MusicOff.gameObject.SetActive(true);
         Camera.main.GetComponent<AudioSource>().Pause();
    }
    if(PlayerPrefs.GetInt("FPSCounterSil") == 1){
        FPSOn.gameObject.SetActive(false);
        FPSOff.gameObject.SetActive(true);
    }
    if(PlayerPrefs.GetInt("VibrateCik") == 1){
        VibrateOn.gameObject.SetActive(false);
        VibrateOff.gameObject.SetActive(true);
    }
    
    // Resets the stored "Level" to 0 after the chooser calls above, while the level field keeps
    // its own value.
    PlayerPrefs.SetInt("Level",0);
    
    // Reapplies the saved quality. Each method also redraws the red and green markers and stores
    // the value back.
    if(PlayerPrefs.GetInt("Quality") == 0){
        VeryLow();
    }
    else if(PlayerPrefs.GetInt("Quality") == 1){
        Low();
    }
    else if(PlayerPrefs.GetInt("Quality") == 2){
        Normal();
    }
    else if(PlayerPrefs.GetInt("Quality") == 3){
        High();
    }
     else if(PlayerPrefs.GetInt("Quality") == 4){
        VeryHigh();
    }
    
       
    // Reapplies the saved control scheme (0 buttons, 1 joystick, 2 accelerometer) and marks its
    // button.
    if(PlayerPrefs.GetInt("Kontrol") == 0){
        Button();
    }
    else if(PlayerPrefs.GetInt("Kontrol") == 1){
        JoyStick();
    }
    else if(PlayerPrefs.GetInt("Kontrol") == 2){
        Acce();
    }
    
//panelleri menü sınırının dışına itmek için başlangıçda   
Disari.transform.position = Iceri.transform.position + new Vector3(Screen.width, 0,0);
// Out anchors are offset from their in anchors: one screen width to the right for Disari and
// DisariMotor, two widths for DisariUpgrade, and a quarter of the screen width upward for
// DisariGarage. Panels that start there are hidden until Update slides them in.
DisariGarage.transform.position = IceriGarage.transform.position + new Vector3(0, Screen.width/4, 0);
DisariMotor.transform.position = IceriMotor.transform.position + new Vector3(Screen.width, 0,0);
DisariUpgrade.transform.position = IceriUpgrade.transform.position + new Vector3(Screen.width*2, 0,0);


// Places these panels at their out anchors straight away, so they do not visibly slide out on the
// first frames.
MultiTourPanel.transform.position = Disari.transform.position;
 Garage.transform.position = DisariGarage.transform.position;
 Settings.transform.position = Disari.transform.position;
 Upgrade.transform.position = DisariUpgrade.transform.position;
   MotorInfo.transform.position = DisariMotor.transform.position;
 Market.transform.position = DisariMotor.transform.position;
}
/// <summary>
/// Per-frame animator. It reads the mode flags to show the star total, spin the platform and motor,
/// open the garage door, lerp each panel toward its in or out anchor, and ease the camera to one
/// viewpoint. Lerp with deltaTime times 5 covers about 8% of the remaining gap per frame at 60 fps,
/// so the motion slows as it nears the target.
/// </summary>
void Update(){
    
    // While the map chooser is open, this sums levelstar0 to levelstar6 each frame, shows the
    // total and stores it as Mystar.
    if(choosemap){
        Star.gameObject.SetActive(true);
     star =0;
    for (int a = 0 ; a< 7; a ++)
            star += PlayerPrefs.GetInt("levelstar"+a.ToString());
            Star.transform.GetChild(0).GetComponent<Text>().text = star.ToString();
           PlayerPrefs.SetInt("Mystar",star);
    }
    else{
      Star.gameObject.SetActive(false);  
    }
    if(!yukleniyor)
    Platform.eulerAngles +=  new Vector3(0,Time.deltaTime*8f,0);

// Motlar is the motor model spawned by MotorSag or MotorSol; it turns at 8 degrees per second
// around Y.
if(Motlar!=null)
Motlar.transform.eulerAngles += new Vector3(0,Time.deltaTime*8f,0);
if(!yukleniyor){
    // The garage door lerps toward a fixed local point. Once its height passes 4.5, iceriGir turns
    // on, which moves the idle camera inside and switches on the Acillar renderers. These lines
    // stop running once loading begins.
    GarajKapisi.transform.localPosition = Vector3.Lerp(GarajKapisi.transform.localPosition, new Vector3(-3.928f,4.68f,0), Time.deltaTime/2f );
    if(GarajKapisi.transform.localPosition.y >4.5f){
        iceriGir = true;
        for (int s = 0 ; s < Acillar.Length ; s++){
            Acillar[s].GetComponent<MeshRenderer>().enabled = true;
        }
    }
}
if(singleDif){       
SingleDifPanel.transform.position = Vector3.Lerp(SingleDifPanel.transform.position, Iceri.transform.position, Time.deltaTime * 5);
 }
else{    
 SingleDifPanel.transform.position = Vector3.Lerp(SingleDifPanel.transform.position, Disari.transform.position, Time.deltaTime * 5); 
}
  if(multi){       
MultiPanel.transform.position = Vector3.Lerp(MultiPanel.transform.position, Iceri.transform.position, Time.deltaTime * 5);
 }
else{    
 MultiPanel.transform.position = Vector3.Lerp(MultiPanel.transform.position, Disari.transform.position, Time.deltaTime * 5); 
}
  if(multiTour){       
MultiTourPanel.transform.position = Vector3.Lerp(MultiTourPanel.transform.position, Iceri.transform.position, Time.deltaTime * 5);
 }
else{    
 MultiTourPanel.transform.position = Vector3.Lerp(MultiTourPanel.transform.position, Disari.transform.position, Time.deltaTime * 5); 
}
 
 
 
 if(garage){       
 Garage.transform.position = Vector3.Lerp(Garage.transform.position, IceriGarage.transform.position, Time.deltaTime * 5);
 }
else{    
 Garage.transform.position = Vector3.Lerp(Garage.transform.position, DisariGarage.transform.position, Time.deltaTime * 5); 
}
     if(motorInfo){       
 MotorInfo.transform.position = Vector3.Lerp(MotorInfo.transform.position, IceriMotor.transform.position, Time.deltaTime * 5);
}
else{    
 MotorInfo.transform.position = Vector3.Lerp(MotorInfo.transform.position, DisariMotor.transform.position, Time.deltaTime * 5); 
// Once the motor info panel is closed, any motor other than the saved Motorum is stepped forward
// one per frame until the saved one is shown again, so browsing without selecting reverts.
if(MotorSayi != PlayerPrefs.GetInt("Motorum")){MotorSag();}
 }
      if(upgrade){       
 Upgrade.transform.position = Vector3.Lerp(Upgrade.transform.position, IceriUpgrade.transform.position, Time.deltaTime * 5);
}
else{    
 Upgrade.transform.position = Vector3.Lerp(Upgrade.transform.position, DisariUpgrade.transform.position, Time.deltaTime * 5); 
 }
 
  // When settings is off, this branch runs only while not loading and also hides CamEngeli. The
  // check below then turns CamEngeli back on if any other panel flag is set.
  if(settings){      
  Settings.transform.position = Vector3.Lerp(Settings.transform.position, Iceri.transform.position, Time.deltaTime * 5);
 }
 else if(!yukleniyor){
 Settings.transform.position = Vector3.Lerp(Settings.transform.position, Disari.transform.position, Time.deltaTime * 5);
 CamEngeli.gameObject.SetActive(false);
 }
// CamEngeli is shown while any of these seven panel flags is set. Single, choosemap, multi and
// clothes are not in the list, so they leave it hidden.
if (!settings && !upgrade && !motorInfo && !garage && !multiTour && !singleDif && ! market){
  if(!yukleniyor)
 CamEngeli.gameObject.SetActive(false);
}
else{
  if(!yukleniyor)
 CamEngeli.gameObject.SetActive(true);
}
 
 
 // Camera target by priority: clothes, then motor info or upgrade, then single, map chooser,
 // settings, multi and market. With none set, the camera goes inside the garage if the door has
 // opened, otherwise to the start position. All camera moves stop while loading.
 if(clothes){
  if(!yukleniyor){
    Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, CameraClothesPos.transform.position , 5*Time.deltaTime);
    Camera.main.transform.rotation = Quaternion.Lerp(Camera.main.transform.rotation, CameraClothesPos.rotation , 5*Time.deltaTime);
  }
 
}
 else if(motorInfo || upgrade){ if(!yukleniyor){
    Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, CameraMotorPos.transform.position , 5*Time.deltaTime);
    Camera.main.transform.rotation = Quaternion.Lerp(Camera.main.transform.rotation, CameraMotorPos.rotation , 5*Time.deltaTime);
 }}
  else if(single){   if(!yukleniyor){
    Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, SinglePos.transform.position , 5*Time.deltaTime);
    Camera.main.transform.rotation = Quaternion.Lerp(Camera.main.transform.rotation, SinglePos.rotation , 5*Time.deltaTime);
 }}
  else if(choosemap){   if(!yukleniyor){
    Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, ChoosePos.transform.position , 5*Time.deltaTime);
    Camera.main.transform.rotation = Quaternion.Lerp(Camera.main.transform.rotation, ChoosePos.rotation , 5*Time.deltaTime);
 }}
 
  else if(settings){   if(!yukleniyor){
    Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, SettingsPos.transform.position , 5*Time.deltaTime);
    Camera.main.transform.rotation = Quaternion.Lerp(Camera.main.transform.rotation, SettingsPos.rotation , 5*Time.deltaTime);
 }}
  else if(multi){  if(!yukleniyor){
    Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, MultiPos.transform.position , 5*Time.deltaTime);
    Camera.main.transform.rotation = Quaternion.Lerp(Camera.main.transform.rotation, MultiPos.rotation , 5*Time.deltaTime);
 }}
  else if(market){  if(!yukleniyor){
    Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, MarketCamPos.transform.position , 5*Time.deltaTime);
    Camera.main.transform.rotation = Quaternion.Lerp(Camera.main.transform.rotation, MarketCamPos.rotation , 5*Time.deltaTime);
 }}
 else if(!yukleniyor){  {
     if(iceriGir){
    Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, İceri.transform.position , 5*Time.deltaTime);
    Camera.main.transform.rotation = Quaternion.Lerp(Camera.main.transform.rotation, İceri.rotation , 5*Time.deltaTime);}
    else{
          Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, CameraStartPos.transform.position , 5*Time.deltaTime);
    Camera.main.transform.rotation = Quaternion.Lerp(Camera.main.transform.rotation, CameraStartPos.rotation , 5*Time.deltaTime);
    }
 }}



// Market is handled after the camera chain, so its panel moves even while loading.
if(market){       
 Market.transform.position = Vector3.Lerp(Market.transform.position, Iceri.transform.position, Time.deltaTime * 5);
}
else{    
 Market.transform.position = Vector3.Lerp(Market.transform.position, Disari.transform.position, Time.deltaTime * 5); 
}

}
/// <summary>
/// Opens single-player mode. It clears every other mode flag, hides the motor arrows, clothes and
/// market objects, and stores Multi=0.
/// </summary>
public void Sing(){ single = true; choosemap = false; singleDif = false; multi = false;
    multiTour = false;
garage = false;
 motorInfo = false;
upgrade = false;
 settings = false;
clothes = false;
    market = false;
    MotorSagSol.gameObject.SetActive(false);
    Clothes.gameObject.SetActive(false);
    Market.gameObject.SetActive(false);
        PlayerPrefs.SetInt("Multi",0);
   }
   
public void SingKapat(){ single = false;}

public Transform CamEngeli;
public Transform Star;
int star;
public Transform EasyCan, MediumCan;
public Text HardCan, HardKris;
/// <summary>
/// Race mode: RaceTip 0. The easy and medium options stay visible and the hard reward labels read
/// x2.
/// </summary>
public void ChooseMapRaceTrack(){         EasyCan.gameObject.SetActive(true);MediumCan.gameObject.SetActive(true);        HardCan.text = "x2";HardKris.text = "x2"; choosemap = true; single = false;  PlayerPrefs.SetInt("RaceTip", 0); }
/// <summary>
/// Time attack: RaceTip 1. The easy and medium options are hidden and the hard labels read x1.
/// </summary>
public void ChooseMapTimeAttack(){ EasyCan.gameObject.SetActive(false);MediumCan.gameObject.SetActive(false);    HardCan.text = "x1";HardKris.text = "x1"; choosemap = true; single = false; PlayerPrefs.SetInt("RaceTip", 1);}
/// <summary>
/// Free ride: RaceTip 2. SingleDif then loads straight away instead of asking for a difficulty.
/// </summary>
public void ChooseMapFreeRide(){    choosemap = true; single = false; PlayerPrefs.SetInt("RaceTip", 2);}
public void ChooseMapKapat(){ choosemap = false; single = true;}



/// <summary>
/// Moves from the map chooser to the difficulty panel. With RaceTip 2 it calls Loading at once, and
/// Loading spends no race entry for that type.
/// </summary>
public void SingleDif(){ singleDif = true;
choosemap = false;
SingleDifPanel.gameObject.SetActive(true);
if(PlayerPrefs.GetInt("RaceTip") == 2)
    Loading();
 }
public void SingleDifKapat(){ singleDif = false; choosemap= true;}

/// <summary>
/// Opens multiplayer. It clears the other flags and hidden objects like Sing, then stores Multi=1,
/// difficulty 0 and race type 0.
/// </summary>
public void Multii(){ multi = true; single = false; choosemap = false; singleDif = false; multiTour = false;       garage = false;
 motorInfo = false;
upgrade = false;
 settings = false;
    market = false;
clothes = false;
MultiPanel.gameObject.SetActive (true);
    MotorSagSol.gameObject.SetActive(false);    Clothes.gameObject.SetActive(false);    Market.gameObject.SetActive(false);    PlayerPrefs.SetInt("Multi",1);
    PlayerPrefs.SetInt("Diffu",0);
    PlayerPrefs.SetInt("RaceTip", 0);
}
    public void MultiiKapat(){   multi = false;}





/// <summary>
/// Swaps the multiplayer panel for the tournament panel.
/// </summary>
public void  MultiiTour(){   multiTour = true; multi=false;
 MultiTourPanel.gameObject.SetActive (true);
 }
 public void MultiiTourKapat(){multiTour = false; }
 
 
 /// <summary>
 /// Opens the garage, clearing every mode flag except clothes and hiding the motor arrows, clothes
 /// and market objects.
 /// </summary>
 public void  Garagee(){   garage = true; multi=false; single =false; choosemap = false; singleDif = false; multiTour = false ;
 motorInfo = false;
upgrade = false;
 settings = false; market = false;
Garage.gameObject.SetActive (true);      MotorSagSol.gameObject.SetActive(false);  Clothes.gameObject.SetActive(false);  Market.gameObject.SetActive(false);  
 }
 public void GarageKapat(){ garage = false;  }
 
 
 
 
 /// <summary>
 /// Opens motor info with the upgrade panel together. The first children of the four stat bars are
 /// hidden here; Upgradee shows them again for stats whose top tier is not yet owned.
 /// </summary>
 public void  GarageInfo(){         
     Hiz1.transform.GetChild(0).gameObject.SetActive(false);
 Hizlanma1.transform.GetChild(0).gameObject.SetActive(false);
 Fren1.transform.GetChild(0).gameObject.SetActive(false);
 HavaControl1.transform.GetChild(0).gameObject.SetActive(false);
 
 clothes = false;
 // Both motorInfo and upgrade are set, so Update slides both panels in and uses the motor camera.
 motorInfo = true; upgrade = true; clothes = false; 
 garage = false; MotorInfo.gameObject.SetActive (true);  MotorSagSol.gameObject.SetActive(true);   Clothes.gameObject.SetActive(false);  
 }
 /// <summary>
 /// Closes motor info. Update then steps the shown motor back to the saved Motorum.
 /// </summary>
 public void GarageInfoKapat(){ motorInfo = false;   MotorSagSol.gameObject.SetActive(false);   }
 
 
 
 
 
 /// <summary>
 /// Redraws the upgrade panel for the current motor. For each of the four stats, child k of Upgrade
 /// is hidden once tier 2 is owned. Otherwise it shows the next tier's price: updateThree when tier
 /// 1 is owned, updateTwo when tier 0 is owned, else updateOne.
 /// </summary>
 public void Upgradee(){  
 clothes = false;
  Upgrade.gameObject.SetActive (true);  MotorInfo.gameObject.SetActive (true);   Clothes.gameObject.SetActive (false);  
    if(PlayerPrefs.GetInt("MotorUpdateHiz"+ MotorSayi.ToString()+ "2") == 1){ Upgrade.GetChild(0).gameObject.SetActive(false);  Hiz1.transform.GetChild(0).gameObject.SetActive(false);   }
         else{  Upgrade.GetChild(0).gameObject.SetActive(true);    Hiz1.transform.GetChild(0).gameObject.SetActive(true);
             if(PlayerPrefs.GetInt("MotorUpdateHiz"+ MotorSayi.ToString()+ "1") == 1){ Upgrade.GetChild(0).GetChild(1).GetComponent<Text>().text = updateThree[MotorSayi].ToString(); }
             else  if(PlayerPrefs.GetInt("MotorUpdateHiz"+ MotorSayi.ToString()+ "0") == 1){ Upgrade.GetChild(0).GetChild(1).GetComponent<Text>().text = updateTwo[MotorSayi].ToString(); }
             else  Upgrade.GetChild(0).GetChild(1).GetComponent<Text>().text = updateOne[MotorSayi].ToString();  }
    
        if(PlayerPrefs.GetInt("MotorUpdateHizlanma"+ MotorSayi.ToString()+ "2") == 1){ Upgrade.GetChild(1).gameObject.SetActive(false);  Hizlanma1.transform.GetChild(0).gameObject.SetActive(false);   }
         else{  Upgrade.GetChild(1).gameObject.SetActive(true);   Hizlanma1.transform.GetChild(0).gameObject.SetActive(true);
             if(PlayerPrefs.GetInt("MotorUpdateHizlanma"+ MotorSayi.ToString()+ "1") == 1){ Upgrade.GetChild(1).GetChild(1).GetComponent<Text>().text = updateThree[MotorSayi].ToString(); }
             else  if(PlayerPrefs.GetInt("MotorUpdateHizlanma"+ MotorSayi.ToString()+ "0") == 1){ Upgrade.GetChild(1).GetChild(1).GetComponent<Text>().text = updateTwo[MotorSayi].ToString(); }
             else  Upgrade.GetChild(1).GetChild(1).GetComponent<Text>().text = updateOne[MotorSayi].ToString();  }
         
     if(PlayerPrefs.GetInt("MotorUpdateFren"+ MotorSayi.ToString()+ "2") == 1){ Upgrade.GetChild(2).gameObject.SetActive(false);  Fren1.transform.GetChild(0).gameObject.SetActive(false);  }
         else{  Upgrade.GetChild(2).gameObject.SetActive(true);    Fren1.transform.GetChild(0).gameObject.SetActive(true);
             if(PlayerPrefs.GetInt("MotorUpdateFren"+ MotorSayi.ToString()+ "1") == 1){ Upgrade.GetChild(2).GetChild(1).GetComponent<Text>().text = updateThree[MotorSayi].ToString(); }
             else  if(PlayerPrefs.GetInt("MotorUpdateFren"+ MotorSayi.ToString()+ "0") == 1){ Upgrade.GetChild(2).GetChild(1).GetComponent<Text>().text =  updateTwo[MotorSayi].ToString(); }
             else  Upgrade.GetChild(2).GetChild(1).GetComponent<Text>().text = updateOne[MotorSayi].ToString();  }
             
        if(PlayerPrefs.GetInt("MotorUpdateHava"+ MotorSayi.ToString()+ "2") == 1){ Upgrade.GetChild(3).gameObject.SetActive(false);  HavaControl1.transform.GetChild(0).gameObject.SetActive(false);  }
         else{  Upgrade.GetChild(3).gameObject.SetActive(true);  HavaControl1.transform.GetChild(0).gameObject.SetActive(true);
             if(PlayerPrefs.GetInt("MotorUpdateHava"+ MotorSayi.ToString()+ "1") == 1){ Upgrade.GetChild(3).GetChild(1).GetComponent<Text>().text = updateThree[MotorSayi].ToString(); }
             else  if(PlayerPrefs.GetInt("MotorUpdateHava"+ MotorSayi.ToString()+ "0") == 1){ Upgrade.GetChild(3).GetChild(1).GetComponent<Text>().text =  updateTwo[MotorSayi].ToString(); }
             else  Upgrade.GetChild(3).GetChild(1).GetComponent<Text>().text = updateOne[MotorSayi].ToString();  }
}
 /// <summary>
 /// Clears both upgrade and motorInfo, which slides both panels out.
 /// </summary>
 public void UpgradeKapat(){ upgrade = false;   motorInfo = false;     }
 
 
 
 
 
 /// <summary>
 /// Switches from the motor views to the clothes view and hides the upgrade, info and arrow
 /// objects.
 /// </summary>
 public void Clothess(){  clothes = true; motorInfo = false; upgrade = false;  garage = false;
 Upgrade.gameObject.SetActive (false);  MotorInfo.gameObject.SetActive (false);  MotorSagSol.gameObject.SetActive(false);   Clothes.gameObject.SetActive(true);
 }
 public matt ma;
   public void ClothessKapat(){ upgrade = false;    motorInfo = false;  clothes = false;   Clothes.gameObject.SetActive (false);    ma.OnEnable ();  }
 
 
 
 
 /// <summary>
 /// Opens settings. It clears every other flag and hides the other panels' objects.
 /// </summary>
 public void Settingg(){  settings = true; garage = false; multi = false; single = false; choosemap = false; singleDif = false; multiTour = false;
 motorInfo = false;
upgrade = false;
 clothes = false;   market = false;
Settings.gameObject.SetActive (true); Upgrade.gameObject.SetActive (false);  MotorInfo.gameObject.SetActive (false);   MotorSagSol.gameObject.SetActive(false);  Clothes.gameObject.SetActive(false);  Market.gameObject.SetActive(false);   
 }
public void SettinggKapat(){  settings = false;   }


/// <summary>
/// Opens the market. The purchase methods also call it whenever the player cannot afford something.
/// </summary>
public void Markett(){  single = false; choosemap = false; singleDif = false; multi = false; multiTour = false;  garage = false;
 motorInfo = false;
upgrade = false;
 settings = false;
clothes = false;   market = true;
Settings.gameObject.SetActive (false); Upgrade.gameObject.SetActive (false);  MotorInfo.gameObject.SetActive (false);   MotorSagSol.gameObject.SetActive(false);  Clothes.gameObject.SetActive(false);  Market.gameObject.SetActive(true);   
 }
public void MarkettKapat(){  market = false;   }







/// <summary>
/// Red/green marker pairs; green marks the active choice and red every other one.
/// </summary>
public Transform  VeryLowRed, VeryLowGreen, LowRed, LowGreen , NormalRed, NormalGreen, HighRed, HighGreen, VeryHighRed, VeryHighGreen;
public Transform  ButtonRed, ButtonGreen, JoyStickRed, JoyStickGreen, AcceRed, AcceGreen;
public Transform  SoundOn , SoundOff, MusicOn , MusicOff, FPSOn , FPSOff, VibrateOn , VibrateOff ;
/// <summary>
/// VeryLow to Normal activate Directional and hide Pointler; High and VeryHigh do the reverse.
/// </summary>
public Transform Pointler, Directional;
/// <summary>
/// Selects quality level 0, marks it green and the others red, stores Quality=0 and shows
/// Directional instead of Pointler.
/// </summary>
public void VeryLow(){
    VeryLowGreen.gameObject.SetActive(true);
    VeryLowRed.gameObject.SetActive(false);
    
    LowGreen.gameObject.SetActive(false);
    LowRed.gameObject.SetActive(true);
    NormalGreen.gameObject.SetActive(false);
    NormalRed.gameObject.SetActive(true);
    HighRed.gameObject.SetActive(true);
    HighGreen.gameObject.SetActive(false);
    VeryHighRed.gameObject.SetActive(true);
    VeryHighGreen.gameObject.SetActive(false);
    
   QualitySettings.SetQualityLevel(0);
   PlayerPrefs.SetInt("Quality",0);
   Pointler.gameObject.SetActive(false);
   Directional.gameObject.SetActive(true);
}
public void Low(){
    VeryLowGreen.gameObject.SetActive(false);
    VeryLowRed.gameObject.SetActive(true);
    
    LowGreen.gameObject.SetActive(true);
    LowRed.gameObject.SetActive(false);
    NormalGreen.gameObject.SetActive(false);
    NormalRed.gameObject.SetActive(true);
    HighRed.gameObject.SetActive(true);
    HighGreen.gameObject.SetActive(false);
    VeryHighRed.gameObject.SetActive(true);
    VeryHighGreen.gameObject.SetActive(false);
    
   QualitySettings.SetQualityLevel(1);
     PlayerPrefs.SetInt("Quality",1);
     Pointler.gameObject.SetActive(false);
   Directional.gameObject.SetActive(true);
}
public void Normal(){
    VeryLowGreen.gameObject.SetActive(false);
    VeryLowRed.gameObject.SetActive(true);
    
    LowGreen.gameObject.SetActive(false);
    LowRed.gameObject.SetActive(true);
    NormalGreen.gameObject.SetActive(true);
    NormalRed.gameObject.SetActive(false);
    HighRed.gameObject.SetActive(true);
    HighGreen.gameObject.SetActive(false);
    VeryHighRed.gameObject.SetActive(true);
    VeryHighGreen.gameObject.SetActive(false);
    
   QualitySettings.SetQualityLevel(2);
     PlayerPrefs.SetInt("Quality",2);
     Pointler.gameObject.SetActive(false);
   Directional.gameObject.SetActive(true);
}
/// <summary>
/// Quality level 3 is the first level that activates Pointler and hides Directional.
/// </summary>
public void High(){
    VeryLowGreen.gameObject.SetActive(false);
    VeryLowRed.gameObject.SetActive(true);
    
    LowGreen.gameObject.SetActive(false);
    LowRed.gameObject.SetActive(true);
    NormalGreen.gameObject.SetActive(false);
    NormalRed.gameObject.SetActive(true);
    HighRed.gameObject.SetActive(false);
    HighGreen.gameObject.SetActive(true);
    VeryHighRed.gameObject.SetActive(true);
    VeryHighGreen.gameObject.SetActive(false);
    
   QualitySettings.SetQualityLevel(3);
     PlayerPrefs.SetInt("Quality",3);
     Pointler.gameObject.SetActive(true);
   Directional.gameObject.SetActive(false);
}
public void VeryHigh(){
    VeryLowGreen.gameObject.SetActive(false);
    VeryLowRed.gameObject.SetActive(true);
    
    LowGreen.gameObject.SetActive(false);
    LowRed.gameObject.SetActive(true);
    NormalGreen.gameObject.SetActive(false);
    NormalRed.gameObject.SetActive(true);
    HighRed.gameObject.SetActive(true);
    HighGreen.gameObject.SetActive(false);
    VeryHighRed.gameObject.SetActive(false);
    VeryHighGreen.gameObject.SetActive(true);
    
   QualitySettings.SetQualityLevel(4);
     PlayerPrefs.SetInt("Quality",4);
     Pointler.gameObject.SetActive(true);
   Directional.gameObject.SetActive(false);
}

/// <summary>
/// Control scheme 0. JoyStick stores 1 and Acce stores 2 in "Kontrol" with matching markers.
/// </summary>
public void Button(){
   ButtonGreen.gameObject.SetActive(true);
   ButtonRed.gameObject.SetActive(false);
   
   JoyStickGreen.gameObject.SetActive(false);
   JoyStickRed.gameObject.SetActive(true);
   AcceRed.gameObject.SetActive(true);
   AcceGreen.gameObject.SetActive(false);
   PlayerPrefs.SetInt("Kontrol",0);
}
public void JoyStick(){
    ButtonGreen.gameObject.SetActive(false);
    ButtonRed.gameObject.SetActive(true);
    
    JoyStickGreen.gameObject.SetActive(true);
    JoyStickRed.gameObject.SetActive(false);
    AcceRed.gameObject.SetActive(true);
    AcceGreen.gameObject.SetActive(false);
          PlayerPrefs.SetInt("Kontrol",1);
}
public void Acce(){
    ButtonGreen.gameObject.SetActive(false);
    ButtonRed.gameObject.SetActive(true);
    
    JoyStickGreen.gameObject.SetActive(false);
    JoyStickRed.gameObject.SetActive(true);
    AcceRed.gameObject.SetActive(false);
    AcceGreen.gameObject.SetActive(true);
          PlayerPrefs.SetInt("Kontrol",2);
}

/// <summary>
/// Sets difficulty 0. The race loads only while at least one race entry (OyunHakki) is left; at 0
/// the market opens instead. Normall and Hardd do the same with 1 and 2.
/// </summary>
public void Easyy(){
      PlayerPrefs.SetInt("Diffu",0);
      if(PlayerPrefs.GetInt("OyunHakki") >0){
         Loading();}
         else{
             Markett();
         }
}
public void Normall(){
    PlayerPrefs.SetInt("Diffu",1);
      if(PlayerPrefs.GetInt("OyunHakki") >0){
      Loading();
      }
      else{
             Markett();
         }
}
public void Hardd(){
       PlayerPrefs.SetInt("Diffu",2);
      if(PlayerPrefs.GetInt("OyunHakki") >0){
           Loading();
           }
           else{
             Markett();
         }
}


/// <summary>
/// Toggles all game audio through AudioListener.volume and stores SoundKapali. The current state is
/// read from which icon is active.
/// </summary>
public void SoundOnOff(){
    if(SoundOn.gameObject.GetActive()){
        SoundOn.gameObject.SetActive(false);
        SoundOff.gameObject.SetActive(true);
        PlayerPrefs.SetInt("SoundKapali",1);
        AudioListener.volume = 0;
    }
    else{
        SoundOn.gameObject.SetActive(true);
        SoundOff.gameObject.SetActive(false);
        PlayerPrefs.SetInt("SoundKapali",0);
        AudioListener.volume = 1;
    }
}
  
/// <summary>
/// Pauses or resumes the main camera's AudioSource and stores MusicKapali; the main camera needs an
/// AudioSource.
/// </summary>
public void MusicOnOff(){
    if(MusicOn.gameObject.GetActive()){
        MusicOn.gameObject.SetActive(false);
        MusicOff.gameObject.SetActive(true);
        PlayerPrefs.SetInt("MusicKapali",1);
        Camera.main.GetComponent<AudioSource>().Pause();
    }
    else{
        MusicOn.gameObject.SetActive(true);
        MusicOff.gameObject.SetActive(false);
        PlayerPrefs.SetInt("MusicKapali",0);
        Camera.main.GetComponent<AudioSource>().Play();
    }
}  

/// <summary>
/// Flips the FPS icons and stores FPSCounterSil=1 for hidden and 0 for shown; this class only
/// stores the value.
/// </summary>
public void FPSOnOf(){
    if(FPSOn.gameObject.GetActive()){
        FPSOn.gameObject.SetActive(false);
        FPSOff.gameObject.SetActive(true);
        PlayerPrefs.SetInt("FPSCounterSil",1);
    }
    else{
        FPSOn.gameObject.SetActive(true);
        FPSOff.gameObject.SetActive(false);
        PlayerPrefs.SetInt("FPSCounterSil",0);
    }
}
 /// <summary>
 /// Flips the vibration icons and stores VibrateCik=1 for off and 0 for on.
 /// </summary>
 public void VibrateOnOff(){
    if(VibrateOn.gameObject.GetActive()){
        VibrateOn.gameObject.SetActive(false);
        VibrateOff.gameObject.SetActive(true);
        PlayerPrefs.SetInt("VibrateCik",1);
    }
    else{
        VibrateOn.gameObject.SetActive(true);
        VibrateOff.gameObject.SetActive(false);
        PlayerPrefs.SetInt("VibrateCik",0);
    }
}     

//-----------------------------------------------------market

public Transform  MotPos;  public GameObject[] Motorlar;  public int  MotorSayi;
/// <summary>
/// Stat values per motor. Each value is used directly as the pixel width of its bar, and each owned
/// tier adds 25.
/// </summary>
public float [] Hiz; public float [] Hizlanma; public  float [] Fren; public float [] HavaControl;
/// <summary>
/// Bar images whose width shows the current motor's stats. Their first child is shown while an
/// upgrade for that stat is still available.
/// </summary>
public Image Hiz1; public Image Hizlanma1; public  Image Fren1; public Image HavaControl1;
public GameObject Motlar;
/// <summary>
/// Price per motor, plus flags for whether the price is paid in Money, Kristal or both. Motor n is
/// owned when "Motor"+n is 1.
/// </summary>
public Transform Kilit; public int [] MotorValue; public bool [] MotorMoney; public bool [] MotorKristal;
public Transform MoneyImage, KristalImage; 
public Text MotorValueText; public Text MyMoney; public Text MyKristal, MyOyunHakki;
public Transform SelectPanel;

/// <summary>
/// Shows the next motor and wraps to 0 after the last. It destroys the previous model, shows the
/// lock with price and currency icons or the select panel, spawns the model at MotPos and sizes the
/// four bars, each 43 high. Upgradee runs only after the first half second of play. The upgrade
/// panel is hidden for motors not owned.
/// </summary>
public void MotorSag(){
   if(Motlar!= null)
   Destroy(Motlar);
   if(MotorSayi < Motorlar.Length-1){ MotorSayi++; }          else  { MotorSayi = 0;}
   
    if(PlayerPrefs.GetInt("Motor" + MotorSayi.ToString()) == 0){
        Kilit.gameObject.SetActive(true);
        MotorValueText.text = MotorValue[MotorSayi].ToString();
        
        if(MotorMoney[MotorSayi]){
            MoneyImage.gameObject.SetActive(true);
        }
        else{
            MoneyImage.gameObject.SetActive(false);
        }
        
          if(MotorKristal[MotorSayi]){
            KristalImage.gameObject.SetActive(true);
        }
        else{
            KristalImage.gameObject.SetActive(false);
        }
        SelectPanel.gameObject.SetActive(false);
        }
    else{ Kilit.gameObject.SetActive(false); SelectPanel.gameObject.SetActive(true);}
   
   
   
   
   
   
   
   
     // Spawns the new model as Motlar, which Update spins and the next MotorSag or MotorSol
     // destroys.
     Motlar = Instantiate (Motorlar[MotorSayi], MotPos.position, new Quaternion (0, 4, 0, 1)) as GameObject;
 Hiz1.rectTransform.sizeDelta = new Vector2(Hiz[MotorSayi],43);
 Hizlanma1.rectTransform.sizeDelta = new Vector2(Hizlanma[MotorSayi],43);
 Fren1.rectTransform.sizeDelta = new Vector2(Fren[MotorSayi],43);
 HavaControl1.rectTransform.sizeDelta = new Vector2(HavaControl[MotorSayi],43);
       if(Time.time > 0.5f){
          Upgradee();
       }
       
       if(PlayerPrefs.GetInt("Motor" + MotorSayi.ToString()) == 0){
               Upgrade.gameObject.SetActive (false);
       }
       else{
                Upgrade.gameObject.SetActive (true);
       }
   
   
   
   
   
   
   
   
}
/// <summary>
/// Mirror of MotorSag: it steps back, wraps from 0 to the last motor, and redraws the lock, model,
/// bars and upgrade panel the same way.
/// </summary>
public void MotorSol(){
   if(Motlar!= null)
   Destroy(Motlar);
   if(MotorSayi > 0){ MotorSayi--; }  else  { MotorSayi = Motorlar.Length-1;}
   
   
   
       if(PlayerPrefs.GetInt("Motor" + MotorSayi.ToString()) == 0){
        Kilit.gameObject.SetActive(true);
        MotorValueText.text = MotorValue[MotorSayi].ToString();
        
        if(MotorMoney[MotorSayi]){
            MoneyImage.gameObject.SetActive(true);
        }
        else{
            MoneyImage.gameObject.SetActive(false);
        }
        
          if(MotorKristal[MotorSayi]){
            KristalImage.gameObject.SetActive(true);
        }
        else{
            KristalImage.gameObject.SetActive(false);
        }
        
        SelectPanel.gameObject.SetActive(false);
        }
    else{ Kilit.gameObject.SetActive(false);  SelectPanel.gameObject.SetActive(true);}
   
   
     Motlar = Instantiate (Motorlar[MotorSayi], MotPos.position, new Quaternion (0, 4, 0, 1)) as GameObject;
      Hiz1.rectTransform.sizeDelta = new Vector2(Hiz[MotorSayi],43);
 Hizlanma1.rectTransform.sizeDelta = new Vector2(Hizlanma[MotorSayi],43);
 Fren1.rectTransform.sizeDelta = new Vector2(Fren[MotorSayi],43);
 HavaControl1.rectTransform.sizeDelta = new Vector2(HavaControl[MotorSayi],43);
  if(Time.time > 0.5f){
          Upgradee();
       }
       
             if(PlayerPrefs.GetInt("Motor" + MotorSayi.ToString()) == 0){
               Upgrade.gameObject.SetActive (false);
       }
       else{
                Upgrade.gameObject.SetActive (true);
       }
}
/// <summary>
/// Buys the shown motor. For money motors, Money must be at least the price. Crystal motors check
/// Kristal in a separate test. On success it marks "Motor"+n owned, swaps the lock for the select
/// panel and calls Select. If the player cannot pay, the market opens.
/// </summary>
public void SatinAl(){
   if( MotorMoney[MotorSayi]){
      if(PlayerPrefs.GetInt("Money") >= MotorValue[MotorSayi]){
          PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") - MotorValue[MotorSayi]);
          PlayerPrefs.SetInt("Motor" + MotorSayi,1);
          Kilit.gameObject.SetActive(false);
          SelectPanel.gameObject.SetActive(true);
          Select();
          Upgrade.gameObject.SetActive (true);
      }
      else{
          Markett();
      }
   }
   if( MotorKristal[MotorSayi]){
      if(PlayerPrefs.GetInt("Kristal") >= MotorValue[MotorSayi]){
          PlayerPrefs.SetInt("Kristal",PlayerPrefs.GetInt("Kristal") - MotorValue[MotorSayi]);
          PlayerPrefs.SetInt("Motor" + MotorSayi,1);
          Kilit.gameObject.SetActive(false);  SelectPanel.gameObject.SetActive(true);
          Select();
      }
      else{
          Markett();
      }
   }
}
/// <summary>
/// Stores the shown motor as Motorum; Update snaps back to it whenever motor info is closed.
/// </summary>
public void Select(){
  PlayerPrefs.SetInt("Motorum",MotorSayi);
}






/// <summary>
/// Buys the next speed tier for the shown motor. Money must be strictly above the price: tier 2 at
/// updateThree once tier 1 is owned, tier 1 at updateTwo once tier 0 is owned, else tier 0 at
/// updateOne. Each purchase adds 25 to Hiz and redraws through MotorSag then MotorSol, which
/// returns to the same motor. Failing to pay opens the market.
/// </summary>
public void UpdateHiz(){
    if(PlayerPrefs.GetInt("MotorUpdateHiz"+ MotorSayi.ToString()+ "1") == 1){
        if(PlayerPrefs.GetInt("Money") > updateThree[MotorSayi]){
          PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") - updateThree[MotorSayi]);
          Hiz[MotorSayi] += 25;
          MotorSag();MotorSol();
           // Buying tier 2 hides this stat's upgrade button and bar marker right away.
           Upgrade.GetChild(0).gameObject.SetActive(false);  Hiz1.transform.GetChild(0).gameObject.SetActive(false);
           PlayerPrefs.SetInt("MotorUpdateHiz"+ MotorSayi.ToString()+ "2",1);
      }
      else{
          Markett();
      }
    }
    else   if(PlayerPrefs.GetInt("MotorUpdateHiz"+ MotorSayi.ToString()+ "0") == 1){
        if(PlayerPrefs.GetInt("Money") > updateTwo[MotorSayi]){
          PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") - updateTwo[MotorSayi]);
          Hiz[MotorSayi] += 25;
          MotorSag(); MotorSol();
           PlayerPrefs.SetInt("MotorUpdateHiz"+ MotorSayi.ToString()+ "1",1);
      }
      else{
          Markett();
      }
    }
    else
    
    if(PlayerPrefs.GetInt("Money") > updateOne[MotorSayi]){
          PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") - updateOne[MotorSayi]);
          Hiz[MotorSayi] += 25;
          MotorSag();MotorSol();
          PlayerPrefs.SetInt("MotorUpdateHiz"+ MotorSayi.ToString()+ "0",1);
      }
      else{
          Markett();
      }
      
      // When the market was not opened by a failed purchase, the upgrade panel is redrawn with the
      // next tier's price.
      if(!market){
          Upgradee();
      }
}


/// <summary>
/// Same tier steps and prices as UpdateHiz, applied to Hizlanma, with its keys under
/// "MotorUpdateHizlanma" and child 1 of Upgrade.
/// </summary>
public void UpdateHizlanma(){
      if(PlayerPrefs.GetInt("MotorUpdateHizlanma"+ MotorSayi.ToString()+ "1") == 1){
        if(PlayerPrefs.GetInt("Money") > updateThree[MotorSayi]){
          PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") - updateThree[MotorSayi]);
          Hizlanma[MotorSayi] += 25;
          MotorSag();MotorSol();
           Upgrade.GetChild(1).gameObject.SetActive(false);  Hizlanma1.transform.GetChild(0).gameObject.SetActive(false);
           PlayerPrefs.SetInt("MotorUpdateHizlanma"+ MotorSayi.ToString()+ "2",1);
      }
      else{
          Markett();
      }
    }
    else if(PlayerPrefs.GetInt("MotorUpdateHizlanma"+ MotorSayi.ToString()+ "0") == 1){
        if(PlayerPrefs.GetInt("Money") > updateTwo[MotorSayi]){
          PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") - updateTwo[MotorSayi]);
          Hizlanma[MotorSayi] += 25;
          MotorSag(); MotorSol();
           PlayerPrefs.SetInt("MotorUpdateHizlanma"+ MotorSayi.ToString()+ "1",1);
      }
      else{
          Markett();
      }
    }
    else
    if(PlayerPrefs.GetInt("Money") > updateOne[MotorSayi]){
          PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") - updateOne[MotorSayi]);
          Hizlanma[MotorSayi] += 25;
          MotorSag();MotorSol();
          PlayerPrefs.SetInt("MotorUpdateHizlanma"+ MotorSayi.ToString()+ "0",1);
      }
      else{
          Markett();
      }
      
      if(!market){
          Upgradee();
      }
}

/// <summary>
/// Same tier steps and prices as UpdateHiz, applied to Fren, with its keys under "MotorUpdateFren"
/// and child 2 of Upgrade.
/// </summary>
public void UpdateFren(){
      if(PlayerPrefs.GetInt("MotorUpdateFren"+ MotorSayi.ToString()+ "1") == 1){
        if(PlayerPrefs.GetInt("Money") > updateThree[MotorSayi]){
          PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") - updateThree[MotorSayi]);
          Fren[MotorSayi] += 25;
          MotorSag();MotorSol();
           Upgrade.GetChild(2).gameObject.SetActive(false);  Fren1.transform.GetChild(0).gameObject.SetActive(false);
           PlayerPrefs.SetInt("MotorUpdateFren"+ MotorSayi.ToString()+ "2",1);
      }
      else{
          Markett();
      }
    }
    else if(PlayerPrefs.GetInt("MotorUpdateFren"+ MotorSayi.ToString()+ "0") == 1){
        if(PlayerPrefs.GetInt("Money") > updateTwo[MotorSayi]){
          PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") - updateTwo[MotorSayi]);
          Fren[MotorSayi] += 25;
          MotorSag(); MotorSol();
           PlayerPrefs.SetInt("MotorUpdateFren"+ MotorSayi.ToString()+ "1",1);
      }
      else{
          Markett();
      }
    }
    else
    if(PlayerPrefs.GetInt("Money") > updateOne[MotorSayi]){
          PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") - updateOne[MotorSayi]);
          Fren[MotorSayi] += 25;
          MotorSag();MotorSol();
          PlayerPrefs.SetInt("MotorUpdateFren"+ MotorSayi.ToString()+ "0",1);
      }
      else{
          Markett();
      }
      
      if(!market){
          Upgradee();
      }
}

/// <summary>
/// Same tier steps and prices as UpdateHiz, applied to HavaControl, with its keys under
/// "MotorUpdateHava" and child 3 of Upgrade.
/// </summary>
public void UpdateHavaKontrol(){
      if(PlayerPrefs.GetInt("MotorUpdateHava"+ MotorSayi.ToString()+ "1") == 1){
        if(PlayerPrefs.GetInt("Money") > updateThree[MotorSayi]){
          PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") - updateThree[MotorSayi]);
          HavaControl[MotorSayi] += 25;
          MotorSag();MotorSol();
           Upgrade.GetChild(3).gameObject.SetActive(false);  HavaControl1.transform.GetChild(0).gameObject.SetActive(false);
           PlayerPrefs.SetInt("MotorUpdateHava"+ MotorSayi.ToString()+ "2",1);
      }
      else{
          Markett();
      }
    }
    else if(PlayerPrefs.GetInt("MotorUpdateHava"+ MotorSayi.ToString()+ "0") == 1){
        if(PlayerPrefs.GetInt("Money") > updateTwo[MotorSayi]){
          PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") - updateTwo[MotorSayi]);
          HavaControl[MotorSayi] += 25;
          MotorSag(); MotorSol();
           PlayerPrefs.SetInt("MotorUpdateHava"+ MotorSayi.ToString()+ "1",1);
      }
      else{
          Markett();
      }
    }
    else
    if(PlayerPrefs.GetInt("Money") > updateOne[MotorSayi]){
          PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") - updateOne[MotorSayi]);
          HavaControl[MotorSayi] += 25;
          MotorSag();MotorSol();
          PlayerPrefs.SetInt("MotorUpdateHava"+ MotorSayi.ToString()+ "0",1);
      }
      else{
          Markett();
      }
    
      if(!market){
          Upgradee();
      }
}


public void Exit(){
    Application.Quit();
}
public Transform AutoGra;
/// <summary>
/// Sets AutoGraphics, lowest quality and the FPS flag to 0, and saves at once so the values reach
/// disk before a scene change. It then keeps AutoGra across loads, and LateUpdate loads scene 1 as
/// soon as it sees the flag.
/// </summary>
public void AutoGraphic(){
    PlayerPrefs.SetInt("AutoGraphics",1);
    PlayerPrefs.SetInt("Quality",0);
    PlayerPrefs.SetInt("FPSCounterSil",0);
    PlayerPrefs.Save();
    AutoGra.gameObject.SetActive(true);
    DontDestroyOnLoad(AutoGra.gameObject);
}



}
