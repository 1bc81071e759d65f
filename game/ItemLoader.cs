/*
 * Puts translated strings onto the game's text components, choosing the translation entry by a
 * language index that is kept in PlayerPrefs under "dil". Start reads that index and, depending on
 * the tutorial and menu flags, copies one of three field groups from the matching entry onto its
 * linked texts. OnMouseDown steps the same index, copies the main menu group from the entry for
 * the new value, and then stores it, so the next Start of any instance reads the new choice. The
 * field diller carries the index between Start and a tap, and the stored key carries it between
 * runs. Update only clears the stored copy when Home is pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Fills scene texts from the translation entries for the language index stored under the
/// PlayerPrefs key "dil". When its own object is tapped, it advances that index, refills the main
/// menu texts and stores the new index.
/// </summary>
public class ItemLoader : MonoBehaviour
{
    /// <summary>
    /// Passed unchanged to ItemContainer.Load on every lookup in this class.
    /// </summary>
    public const string path = "items";
   /// <summary>
   /// Current language index, 1 to 10 when it matches a branch. Start overwrites it from "dil" on
   /// every path it takes.
   /// </summary>
   public int diller;
    /// <summary>
    /// TextMesh fields are world-space texts and Text fields are UI texts. Both expose .text, so
    /// the assignments look alike, but each field must be linked to an object of its own type.
    /// </summary>
    public TextMesh singleplayer,multiplayer;
    /// <summary>
    /// Eleven of these twelve UI texts are written by every menu branch of Start and by every tap
    /// branch, and quality is the one exception. buy and buy1 both take item.buy, so after a full
    /// refill they show the same string.
    /// </summary>
    public Text quality,language, sound, music, vibration,buy,buy1,low, normal, high, button, quit;
    /// <summary>
    /// A world-space text. Most menu and tap branches assign item.settings to it twice, with other
    /// writes in between. Both writes give the same string, so the screen shows one value either
    /// way. Tap branches 2 and 10 assign it once.
    /// </summary>
    public TextMesh settings;
    public Text control;
    /// <summary>
    /// Written only by the main menu group, from item.shop and item.garage. The tutorial and crash
    /// groups never touch them, so scenes that use only those groups can leave them unlinked.
    /// </summary>
    public TextMesh shop,garage;
    /// <summary>
    /// Menu-group UI texts. verylow and veryhigh read their own members, item.verylow and
    /// item.veryhigh, apart from the members for low, normal and high, so the five show five
    /// separate strings from one entry.
    /// </summary>
    public Text graphic, verylow, veryhigh, joystick, acceleration, others;
    /// <summary>
    /// dil is the one UI text that shows the entry name instead of a translated string, for example
    /// "German" for index 5, which is the same text the button's own TextMesh gets. It shares its
    /// name with the PlayerPrefs key "dil", but the key holds the index number while this field
    /// shows the name.
    /// </summary>
    public Text dil;
    /// <summary>
    /// Menu-group world-space texts. Each reads a lower-case member, for example Timeattack takes
    /// item.timeattack, and that pairing is written out again in all twenty menu and tap branches,
    /// so renaming a member means editing every one of them.
    /// </summary>
    public TextMesh Timeattack,rival,freeride,exit;
    /// <summary>
    /// mainmenu and mainmenu1 take the same entry member, and so do youcrashed and youcrashed1, and
    /// select and select1. Each pair always shows one string.
    /// </summary>
    public Text dress, helmet, motorcycle, maxspeed, acceloration, brake, controll, select, select1, AutoGraphic,ReviveInfo,videoinfo,revive,mainmenu,mainmenu1,youcrashed,youcrashed1,watchvideo;
    /// <summary>
    /// World-space texts written only in the twenty menu and tap branches. No tutorial or crash
    /// branch reads item.quickmatch, item.tournemant or item.withfriend.
    /// </summary>
    public TextMesh quickmatch, tournament, withfriend;
    /// <summary>
    /// rateus, rateinfo and yesrate are menu-group only. benchmark, declared beside them, is the
    /// single field in this class that two groups write. Both groups read the same member,
    /// item.benchmark, so for one index it shows the same string in either scene.
    /// </summary>
    public Text rateus, rateinfo, yesrate,benchmark;
    /// <summary>
    /// tut1 to tut16 map one to one onto item.tut1 to item.tut16. understand to understand4 all
    /// receive item.understand. Only the tutorial group writes these, while skip and Wait are
    /// written by the crash and revive group.
    /// </summary>
    public Text tut1, tut2, tut3, tut4, tut5, tut6, tut7, tut8, tut9, tut10, tut11, tut12, tut13, tut14, tut15, tut16, understand, understand1, understand2, understand3, understand4, ready,skip,no,Wait;
    /// <summary>
    /// Chosen per object in the Inspector and read only by Start, together with tutorial.
    /// OnMouseDown sets it to true but never reads it, so a tap refills the main menu group
    /// whatever the flag held before.
    /// </summary>
    public bool menu;
    public Transform Panel;
    /// <summary>
    /// When true, Start fills the tutorial group and does not look at menu. Nothing in this class
    /// changes it, so with tutorial true a later Start still fills the tutorial texts, while a tap
    /// on this object still refills the main menu group.
    /// </summary>
    public bool tutorial;
    /// <summary>
    /// Runs every frame and only checks the Home key. GetKeyDown is true only in the frame the key
    /// goes down, so holding Home deletes once per press. Texts already on screen are not changed
    /// by the deletion.
    /// </summary>
    void Update()
    {
        // Home deletes every PlayerPrefs key, "dil" included. The field diller still holds the
        // current index, so the next tap continues from it and stores a value again. Until then, a
        // new Start reads 0 and changes no text.
        if (Input.GetKeyDown(KeyCode.Home))
        {
            PlayerPrefs.DeleteAll();
        }
    }
    /// <summary>
    /// Start is public, and each call rereads "dil" and refills the chosen group. A tap never
    /// writes the tutorial or crash texts, so those screens change language only when Start runs
    /// again.
    /// </summary>
    public void Start()
    {
        if (Time.time == 0)
        {
            try
            {
                
            }
            catch (Exception)
            { 
            
            }
           
        }
        // Two flags pick one of three groups. tutorial alone selects the tutorial texts. Otherwise
        // menu false selects the crash and revive texts, and menu true selects the main menu
        // texts. Only the fields of the chosen group are touched, so a scene needs links only for
        // that group.
        if (tutorial)
        {
            // GetInt returns 0 when "dil" was never stored or has been deleted. 0 matches no
            // branch, so the tutorial texts stay as they were set in the scene.
            diller = PlayerPrefs.GetInt("dil");
            // Index to entry name, the same in every chain in this class: 1 and 2 "TR", 3
            // "English", 4 "French", 5 "German", 6 "Arabic", 7 "Spanish", 8 "Chinese", 9
            // "Porteguese", 10 "Russian". The names are compared with ==, so spelling and case
            // must match the entry names exactly.
            if (diller == 1)
            {
               
                // Load is called only inside the matching branch, so one Start loads the container
                // at most once, and an index outside 1 to 10 loads nothing. No container is kept
                // in a field, so every Start and every tap calls Load again.
                ItemContainer container = ItemContainer.Load(path);
                // There is no break, so every entry is visited. If two entries share a name, the
                // texts of the last one are what stays on screen. If no entry has the name,
                // nothing changes.
                foreach (Item item in container.items)
                {
                    // With tutorial true, only the twenty-two tutorial fields written below must
                    // be linked. Menu and crash fields on this object are never read in this path.
                    // Index 1 looks for the entry named "TR".
                    if (item.name == "TR")
                    {
                        // The tutorial texts are filled in this fixed order. If one link is null,
                        // the assignment throws and the rest of Start is skipped, so earlier
                        // fields already show the new language while later ones keep their old
                        // text. For example, a null tut5 leaves tut1 to tut4 translated and tut6
                        // onward with their previous strings.
                        tut1.text = item.tut1;
                        tut2.text = item.tut2;
                        tut3.text = item.tut3;
                        tut4.text = item.tut4;
                        tut5.text = item.tut5;
                        tut6.text = item.tut6;
                        tut7.text = item.tut7;
                        tut8.text = item.tut8;
                        tut9.text = item.tut9;
                        tut10.text = item.tut10;
                        tut11.text = item.tut11;
                        tut12.text = item.tut12;
                        tut13.text = item.tut13;
                        tut14.text = item.tut14;
                        tut15.text = item.tut15;
                        tut16.text = item.tut16;
                        understand.text = item.understand;
                        understand1.text = item.understand;
                        understand2.text = item.understand;
                        understand3.text = item.understand;
                        understand4.text = item.understand;
                        // ready ends the tutorial writes. no is declared in the same list as the
                        // tutorial fields but is written only by the menu group, and skip and Wait
                        // only by the crash group, so none of those three changes in a tutorial
                        // scene.
                        ready.text = item.ready;
                    }
                }
            }
            else if (diller == 2)
            {
                // Index 2 copies the same "TR" entry as index 1, so the tutorial looks the same
                // for both. The two values differ only for a later tap: from 1 it steps to 2 and
                // still shows "TR", and from 2 it steps to 3, "English".
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "TR")
                    {
                        tut1.text = item.tut1;
                        tut2.text = item.tut2;
                        tut3.text = item.tut3;
                        tut4.text = item.tut4;
                        tut5.text = item.tut5;
                        tut6.text = item.tut6;
                        tut7.text = item.tut7;
                        tut8.text = item.tut8;
                        tut9.text = item.tut9;
                        tut10.text = item.tut10;
                        tut11.text = item.tut11;
                        tut12.text = item.tut12;
                        tut13.text = item.tut13;
                        tut14.text = item.tut14;
                        tut15.text = item.tut15;
                        tut16.text = item.tut16;
                        understand.text = item.understand;
                        understand1.text = item.understand;
                        understand2.text = item.understand;
                        understand3.text = item.understand;
                        understand4.text = item.understand;
                        ready.text = item.ready;
                    }
                }
            }
            else if (diller == 3)
            {
                // A stored 3 can only come from a tap that stepped from 2. The tap's final store
                // and the index 1 menu branch of Start are the only places in this class that
                // store a value under "dil", and the latter stores 1.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "English")
                    {
                        tut1.text = item.tut1;
                        tut2.text = item.tut2;
                        tut3.text = item.tut3;
                        tut4.text = item.tut4;
                        tut5.text = item.tut5;
                        tut6.text = item.tut6;
                        tut7.text = item.tut7;
                        tut8.text = item.tut8;
                        tut9.text = item.tut9;
                        tut10.text = item.tut10;
                        tut11.text = item.tut11;
                        tut12.text = item.tut12;
                        tut13.text = item.tut13;
                        tut14.text = item.tut14;
                        tut15.text = item.tut15;
                        tut16.text = item.tut16;
                        understand.text = item.understand;
                        understand1.text = item.understand;
                        understand2.text = item.understand;
                        understand3.text = item.understand;
                        understand4.text = item.understand;
                        ready.text = item.ready;
                    }
                }
            }
            else if (diller == 4)
            {
                // Index 4 looks for "French". If the container has no such entry, the loop still
                // visits every entry, finds no match, and the tutorial keeps the texts it had
                // before this call.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "French")
                    {
                        tut1.text = item.tut1;
                        tut2.text = item.tut2;
                        tut3.text = item.tut3;
                        tut4.text = item.tut4;
                        tut5.text = item.tut5;
                        tut6.text = item.tut6;
                        tut7.text = item.tut7;
                        tut8.text = item.tut8;
                        tut9.text = item.tut9;
                        tut10.text = item.tut10;
                        tut11.text = item.tut11;
                        tut12.text = item.tut12;
                        tut13.text = item.tut13;
                        tut14.text = item.tut14;
                        tut15.text = item.tut15;
                        tut16.text = item.tut16;
                        understand.text = item.understand;
                        understand1.text = item.understand;
                        understand2.text = item.understand;
                        understand3.text = item.understand;
                        understand4.text = item.understand;
                        ready.text = item.ready;
                    }
                }
            }
            else if (diller == 5)
            {
                // A stored 5 shows the "German" tutorial. The field keeps 5 after Start here,
                // because the tutorial group never resets it.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "German")
                    {
                        tut1.text = item.tut1;
                        tut2.text = item.tut2;
                        tut3.text = item.tut3;
                        tut4.text = item.tut4;
                        tut5.text = item.tut5;
                        tut6.text = item.tut6;
                        tut7.text = item.tut7;
                        tut8.text = item.tut8;
                        tut9.text = item.tut9;
                        tut10.text = item.tut10;
                        tut11.text = item.tut11;
                        tut12.text = item.tut12;
                        tut13.text = item.tut13;
                        tut14.text = item.tut14;
                        tut15.text = item.tut15;
                        tut16.text = item.tut16;
                        understand.text = item.understand;
                        understand1.text = item.understand;
                        understand2.text = item.understand;
                        understand3.text = item.understand;
                        understand4.text = item.understand;
                        ready.text = item.ready;
                    }
                }
            }
            else if (diller == 6)
            {
                // Entries are found by name, not by position, so the "Arabic" entry may sit
                // anywhere in the container's list. Moving it changes nothing here, while renaming
                // it would stop it from matching in all four chains.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "Arabic")
                    {
                        tut1.text = item.tut1;
                        tut2.text = item.tut2;
                        tut3.text = item.tut3;
                        tut4.text = item.tut4;
                        tut5.text = item.tut5;
                        tut6.text = item.tut6;
                        tut7.text = item.tut7;
                        tut8.text = item.tut8;
                        tut9.text = item.tut9;
                        tut10.text = item.tut10;
                        tut11.text = item.tut11;
                        tut12.text = item.tut12;
                        tut13.text = item.tut13;
                        tut14.text = item.tut14;
                        tut15.text = item.tut15;
                        tut16.text = item.tut16;
                        understand.text = item.understand;
                        understand1.text = item.understand;
                        understand2.text = item.understand;
                        understand3.text = item.understand;
                        understand4.text = item.understand;
                        ready.text = item.ready;
                    }
                }
            }
            else if (diller == 7)
            {
                // Only tutorial fields change in this group. Any menu texts in the same scene keep
                // their current strings, because the menu group is skipped while tutorial is true.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "Spanish")
                    {
                        tut1.text = item.tut1;
                        tut2.text = item.tut2;
                        tut3.text = item.tut3;
                        tut4.text = item.tut4;
                        tut5.text = item.tut5;
                        tut6.text = item.tut6;
                        tut7.text = item.tut7;
                        tut8.text = item.tut8;
                        tut9.text = item.tut9;
                        tut10.text = item.tut10;
                        tut11.text = item.tut11;
                        tut12.text = item.tut12;
                        tut13.text = item.tut13;
                        tut14.text = item.tut14;
                        tut15.text = item.tut15;
                        tut16.text = item.tut16;
                        understand.text = item.understand;
                        understand1.text = item.understand;
                        understand2.text = item.understand;
                        understand3.text = item.understand;
                        understand4.text = item.understand;
                        ready.text = item.ready;
                    }
                }
            }
            else if (diller == 8)
            {
                // The entry strings are assigned as they are, with no trimming or formatting, so
                // whatever each member holds for "Chinese" is what the text shows.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "Chinese")
                    {
                        tut1.text = item.tut1;
                        tut2.text = item.tut2;
                        tut3.text = item.tut3;
                        tut4.text = item.tut4;
                        tut5.text = item.tut5;
                        tut6.text = item.tut6;
                        tut7.text = item.tut7;
                        tut8.text = item.tut8;
                        tut9.text = item.tut9;
                        tut10.text = item.tut10;
                        tut11.text = item.tut11;
                        tut12.text = item.tut12;
                        tut13.text = item.tut13;
                        tut14.text = item.tut14;
                        tut15.text = item.tut15;
                        tut16.text = item.tut16;
                        understand.text = item.understand;
                        understand1.text = item.understand;
                        understand2.text = item.understand;
                        understand3.text = item.understand;
                        understand4.text = item.understand;
                        ready.text = item.ready;
                    }
                }
            }
            else if (diller == 9)
            {
                // The literal "Porteguese" is spelled this way in all four chains, so the entry in
                // the container has to carry exactly this name for index 9 to show anything.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "Porteguese")
                    {
                        tut1.text = item.tut1;
                        tut2.text = item.tut2;
                        tut3.text = item.tut3;
                        tut4.text = item.tut4;
                        tut5.text = item.tut5;
                        tut6.text = item.tut6;
                        tut7.text = item.tut7;
                        tut8.text = item.tut8;
                        tut9.text = item.tut9;
                        tut10.text = item.tut10;
                        tut11.text = item.tut11;
                        tut12.text = item.tut12;
                        tut13.text = item.tut13;
                        tut14.text = item.tut14;
                        tut15.text = item.tut15;
                        tut16.text = item.tut16;
                        understand.text = item.understand;
                        understand1.text = item.understand;
                        understand2.text = item.understand;
                        understand3.text = item.understand;
                        understand4.text = item.understand;
                        ready.text = item.ready;
                    }
                }
            }
            else if (diller == 10)
            {
                // Index 10 is the highest value a tap stores. Unlike the menu group of Start, this
                // group leaves the field at 10.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if(item.name=="Russian")
                    {
                        tut1.text = item.tut1;
                        tut2.text = item.tut2;
                        tut3.text = item.tut3;
                        tut4.text = item.tut4;
                        tut5.text = item.tut5;
                        tut6.text = item.tut6;
                        tut7.text = item.tut7;
                        tut8.text = item.tut8;
                        tut9.text = item.tut9;
                        tut10.text = item.tut10;
                        tut11.text = item.tut11;
                        tut12.text = item.tut12;
                        tut13.text = item.tut13;
                        tut14.text = item.tut14;
                        tut15.text = item.tut15;
                        tut16.text = item.tut16;
                        understand.text = item.understand;
                        understand1.text = item.understand;
                        understand2.text = item.understand;
                        understand3.text = item.understand;
                        understand4.text = item.understand;
                        ready.text = item.ready;
                    }
                }
            }
        }
        // Reached when tutorial and menu are both false, which selects the crash and revive screen
        // group.
        if (!menu && !tutorial )
        {
            // The crash and revive group reads "dil" like the tutorial group and keeps the value
            // in diller. It writes neither dil.text nor the button's TextMesh and never stores the
            // index, so a Start on a crash scene never calls GetComponent.
            diller = PlayerPrefs.GetInt("dil");
            if (diller == 1)
            {
                // As in the tutorial group, Load runs only in the matched branch, so a stored 0
                // leaves the crash texts as they were placed in the scene.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "TR")
                    {
                        // The crash and revive group writes only these eleven fields. benchmark is
                        // also written by the menu group, so both groups must link it.
                        ReviveInfo.text = item.reviveinfo;
                        // The order matters only when a link is missing. ReviveInfo is written
                        // first, so a null videoinfo leaves ReviveInfo translated and the nine
                        // fields after videoinfo with their old text.
                        videoinfo.text = item.videoinfo;
                        revive.text = item.revive;
                        mainmenu.text = item.mainmenu;
                        mainmenu1.text = item.mainmenu;
                        youcrashed.text = item.youcrashed;
                        youcrashed1.text = item.youcrashed;
                        watchvideo.text = item.watchvideo;
                        benchmark.text = item.benchmark;
                        skip.text = item.skip;
                        Wait.text = item.wait;
                    }
                }
            }
            else if (diller == 2)
            {
                // Index 2 repeats index 1 exactly, so a stored 1 and a stored 2 give the same
                // crash screen.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "TR")
                    {
                        ReviveInfo.text = item.reviveinfo;
                        videoinfo.text = item.videoinfo;
                        revive.text = item.revive;
                        mainmenu.text = item.mainmenu;
                        mainmenu1.text = item.mainmenu;
                        youcrashed.text = item.youcrashed;
                        youcrashed1.text = item.youcrashed;
                        watchvideo.text = item.watchvideo;
                        benchmark.text = item.benchmark;
                        skip.text = item.skip;
                        Wait.text = item.wait;
                    }
                }
            }
            else if (diller == 3)
            {
                // For a stored 3 this takes the "English" entry. The chain tests 1 and 2 first,
                // and because it is an else-if chain, at most one branch runs for any index.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "English")
                    {
                        ReviveInfo.text = item.reviveinfo;
                        videoinfo.text = item.videoinfo;
                        revive.text = item.revive;
                        mainmenu.text = item.mainmenu;
                        mainmenu1.text = item.mainmenu;
                        youcrashed.text = item.youcrashed;
                        youcrashed1.text = item.youcrashed;
                        watchvideo.text = item.watchvideo;
                        benchmark.text = item.benchmark;
                        skip.text = item.skip;
                        Wait.text = item.wait;
                    }
                }
            }
            else if (diller == 4)
            {
                // Index 4, "French". This Start stores nothing, so "dil" keeps whatever the last
                // tap or the index 1 menu branch stored.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "French")
                    {
                        ReviveInfo.text = item.reviveinfo;
                        videoinfo.text = item.videoinfo;
                        revive.text = item.revive;
                        mainmenu.text = item.mainmenu;
                        mainmenu1.text = item.mainmenu;
                        youcrashed.text = item.youcrashed;
                        youcrashed1.text = item.youcrashed;
                        watchvideo.text = item.watchvideo;
                        benchmark.text = item.benchmark;
                        skip.text = item.skip;
                        Wait.text = item.wait;
                    }
                }
            }
            else if (diller == 5)
            {
                // item.skip and item.wait are read only in this group, filling skip and Wait. The
                // tutorial and menu groups leave both fields untouched.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "German")
                    {
                        ReviveInfo.text = item.reviveinfo;
                        videoinfo.text = item.videoinfo;
                        revive.text = item.revive;
                        mainmenu.text = item.mainmenu;
                        mainmenu1.text = item.mainmenu;
                        youcrashed.text = item.youcrashed;
                        youcrashed1.text = item.youcrashed;
                        watchvideo.text = item.watchvideo;
                        benchmark.text = item.benchmark;
                        skip.text = item.skip;
                        Wait.text = item.wait;
                    }
                }
            }
            else if (diller == 6)
            {
                // Members and fields differ in case, as ReviveInfo takes item.reviveinfo and Wait
                // takes item.wait. Renaming a field here drops its link in the scene, because
                // Unity stores serialized links by field name.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "Arabic")
                    {
                        ReviveInfo.text = item.reviveinfo;
                        videoinfo.text = item.videoinfo;
                        revive.text = item.revive;
                        mainmenu.text = item.mainmenu;
                        mainmenu1.text = item.mainmenu;
                        youcrashed.text = item.youcrashed;
                        youcrashed1.text = item.youcrashed;
                        watchvideo.text = item.watchvideo;
                        benchmark.text = item.benchmark;
                        skip.text = item.skip;
                        Wait.text = item.wait;
                    }
                }
            }
            else if (diller == 7)
            {
                // Trace for a stored 7: the tests for 1 to 6 fail, Load runs once, and each entry
                // named "Spanish" writes the eleven crash texts.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "Spanish")
                    {
                        ReviveInfo.text = item.reviveinfo;
                        videoinfo.text = item.videoinfo;
                        revive.text = item.revive;
                        mainmenu.text = item.mainmenu;
                        mainmenu1.text = item.mainmenu;
                        youcrashed.text = item.youcrashed;
                        youcrashed1.text = item.youcrashed;
                        watchvideo.text = item.watchvideo;
                        benchmark.text = item.benchmark;
                        skip.text = item.skip;
                        Wait.text = item.wait;
                    }
                }
            }
            else if (diller == 8)
            {
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "Chinese")
                    {
                        ReviveInfo.text = item.reviveinfo;
                        videoinfo.text = item.videoinfo;
                        revive.text = item.revive;
                        mainmenu.text = item.mainmenu;
                        mainmenu1.text = item.mainmenu;
                        youcrashed.text = item.youcrashed;
                        youcrashed1.text = item.youcrashed;
                        watchvideo.text = item.watchvideo;
                        benchmark.text = item.benchmark;
                        skip.text = item.skip;
                        Wait.text = item.wait;
                    }
                }
            }
            else if (diller == 9)
            {
                // Index 9 is reached in this group only from a stored 9, which a tap writes when
                // it steps from 8.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "Porteguese")
                    {
                        ReviveInfo.text = item.reviveinfo;
                        videoinfo.text = item.videoinfo;
                        revive.text = item.revive;
                        mainmenu.text = item.mainmenu;
                        mainmenu1.text = item.mainmenu;
                        youcrashed.text = item.youcrashed;
                        youcrashed1.text = item.youcrashed;
                        watchvideo.text = item.watchvideo;
                        benchmark.text = item.benchmark;
                        skip.text = item.skip;
                        Wait.text = item.wait;
                    }
                }
            }
            else if (diller == 10)
            {
                // Index 10, "Russian". The field stays 10 after this branch, as in the tutorial
                // group.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "Russian")
                    {
                        ReviveInfo.text = item.reviveinfo;
                        videoinfo.text = item.videoinfo;
                        revive.text = item.revive;
                        mainmenu.text = item.mainmenu;
                        mainmenu1.text = item.mainmenu;
                        youcrashed.text = item.youcrashed;
                        youcrashed1.text = item.youcrashed;
                        watchvideo.text = item.watchvideo;
                        benchmark.text = item.benchmark;
                        skip.text = item.skip;
                        Wait.text = item.wait;
                    }
                }
            }
        }
        else if(!tutorial ) 
        {
            // Reached when tutorial is false and menu is true, which selects the main menu group.
            // A missing "dil" key reads 0 here too and matches no branch.
            diller = PlayerPrefs.GetInt("dil");
            // Start shows the stored language as it is and does not step the index. For example, a
            // stored 4 shows "French" here, and a tap afterwards steps to 5 and shows "German".
            if (diller == 1)
            {
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "TR")
                    {
                        // This is the only Start branch that writes "dil" back. It writes the
                        // value just read, so the stored choice stays the same.
                        PlayerPrefs.SetInt("dil", diller);
                        // item.name is the literal just matched, here "TR", so dil shows the entry
                        // name rather than a translated label.
                        dil.text = item.name;
                        // The button's own TextMesh shows the entry name itself, for example
                        // "English", not a translated label.
                        GetComponent<TextMesh>().text = item.name;
                        // Start needs the TextMesh on this object too. Without one, the write
                        // above throws, and singleplayer and every later menu text keep their old
                        // strings.
                        singleplayer.text = item.singleplayer;
                        multiplayer.text = item.multiplayer;
                        settings.text = item.settings;
                        language.text = item.language;
                        sound.text = item.sound;
                        music.text = item.music;
                        vibration.text = item.vibration;
                        buy.text = item.buy;
                        low.text = item.low;
                        normal.text = item.normal;
                        high.text = item.high;
                        button.text = item.button;
                        // quit keeps item.quit, while exit first gets item.quit just below and
                        // ends with item.exit, so the two texts show different members of the same
                        // entry.
                        quit.text = item.quit;
                        control.text = item.control;
                        // exit is written twice in every menu branch: first from item.quit, then
                        // further down from item.exit. The item.exit text is the one that remains.
                        exit.text = item.quit;
                        shop.text = item.shop;
                        settings.text = item.settings;
                        garage.text = item.garage;
                        graphic.text = item.graphic;
                        verylow.text = item.verylow;
                        veryhigh.text = item.veryhigh;
                        joystick.text = item.joystick;
                        acceleration.text = item.acceleration;
                        others.text = item.others;
                        Timeattack.text = item.timeattack;
                        rival.text = item.rival;
                        freeride.text = item.freeride;
                        exit.text = item.exit;
                        dress.text = item.dress;
                        helmet.text = item.helmet;
                        motorcycle.text = item.motorcycle;
                        maxspeed.text = item.maxspeed;
                        // acceloration and controll are filled from item.acceleration and
                        // item.control. They always show the same strings as acceleration and
                        // control.
                        acceloration.text = item.acceleration;
                        brake.text = item.brake;
                        controll.text = item.control;
                        select.text = item.select;
                        AutoGraphic.text = item.autographic;
                        // buy1 repeats item.buy, like buy above, so the two always get one string
                        // in the same refill.
                        buy1.text = item.buy;
                        select1.text = item.select;
                        quickmatch.text = item.quickmatch;
                        // The Item member is spelled tournemant, while the field it fills is
                        // tournament.
                        tournament.text = item.tournemant;
                        withfriend.text = item.withfriend;
                        rateus.text = item.rateus;
                        rateinfo.text = item.rateinfo;
                        yesrate.text = item.yesrate;
                        benchmark.text = item.benchmark;
                        no.text = item.no;
                    }
                }
            }
            else if (diller == 2)
            {
                // Index 2 shows the same "TR" menu as index 1 but stores nothing, so "dil" stays 2
                // and the next tap steps to 3.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "TR")
                    {
                        dil.text = item.name;
                        GetComponent<TextMesh>().text = item.name;
                        singleplayer.text = item.singleplayer;
                        multiplayer.text = item.multiplayer;
                        settings.text = item.settings;
                        language.text = item.language;
                        sound.text = item.sound;
                        music.text = item.music;
                        vibration.text = item.vibration;
                        buy.text = item.buy;
                        low.text = item.low;
                        normal.text = item.normal;
                        high.text = item.high;
                        button.text = item.button;
                        quit.text = item.quit;
                        control.text = item.control;
                        exit.text = item.quit;
                        shop.text = item.shop;
                        settings.text = item.settings;
                        garage.text = item.garage;
                        graphic.text = item.graphic;
                        verylow.text = item.verylow;
                        veryhigh.text = item.veryhigh;
                        joystick.text = item.joystick;
                        acceleration.text = item.acceleration;
                        others.text = item.others;
                        Timeattack.text = item.timeattack;
                        rival.text = item.rival;
                        freeride.text = item.freeride;
                        exit.text = item.exit;
                        dress.text = item.dress;
                        helmet.text = item.helmet;
                        motorcycle.text = item.motorcycle;
                        maxspeed.text = item.maxspeed;
                        acceloration.text = item.acceleration;
                        brake.text = item.brake;
                        controll.text = item.control;
                        select.text = item.select;
                        AutoGraphic.text = item.autographic;
                        buy1.text = item.buy;
                        select1.text = item.select;
                        quickmatch.text = item.quickmatch;
                        tournament.text = item.tournemant;
                        withfriend.text = item.withfriend;
                        rateus.text = item.rateus;
                        rateinfo.text = item.rateinfo;
                        yesrate.text = item.yesrate;
                        benchmark.text = item.benchmark;
                        no.text = item.no;
                    }                 
                }
            }
            else if (diller == 3)
            {
                // A stored 3 shows "English" in the menu, and a tap from here steps to 4,
                // "French".
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "English")
                    {
                        dil.text = item.name;
                        GetComponent<TextMesh>().text = item.name;
                        singleplayer.text = item.singleplayer;
                        multiplayer.text = item.multiplayer;
                        settings.text = item.settings;
                        language.text = item.language;
                        sound.text = item.sound;
                        music.text = item.music;
                        vibration.text = item.vibration;
                        buy.text = item.buy;
                        low.text = item.low;
                        normal.text = item.normal;
                        high.text = item.high;
                        button.text = item.button;
                        quit.text = item.quit;
                        control.text = item.control;
                        exit.text = item.quit;
                        shop.text = item.shop;
                        settings.text = item.settings;
                        garage.text = item.garage;
                        graphic.text = item.graphic;
                        verylow.text = item.verylow;
                        veryhigh.text = item.veryhigh;
                        joystick.text = item.joystick;
                        acceleration.text = item.acceleration;
                        others.text = item.others;
                        Timeattack.text = item.timeattack;
                        rival.text = item.rival;
                        freeride.text = item.freeride;
                        exit.text = item.exit;
                        dress.text = item.dress;
                        helmet.text = item.helmet;
                        motorcycle.text = item.motorcycle;
                        maxspeed.text = item.maxspeed;
                        acceloration.text = item.acceleration;
                        brake.text = item.brake;
                        controll.text = item.control;
                        select.text = item.select;
                        AutoGraphic.text = item.autographic;
                        buy1.text = item.buy;
                        select1.text = item.select;
                        quickmatch.text = item.quickmatch;
                        tournament.text = item.tournemant;
                        withfriend.text = item.withfriend;
                        rateus.text = item.rateus;
                        rateinfo.text = item.rateinfo;
                        yesrate.text = item.yesrate;
                        benchmark.text = item.benchmark;
                        no.text = item.no;
                    }
                }
            }
            else if (diller == 4)
            {
                // A stored 4 shows "French". Only the tap's final store can have written this 4,
                // after a step from 3.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "French")
                    {
                        dil.text = item.name;
                        GetComponent<TextMesh>().text = item.name;
                        singleplayer.text = item.singleplayer;
                        multiplayer.text = item.multiplayer;
                        settings.text = item.settings;
                        language.text = item.language;
                        sound.text = item.sound;
                        music.text = item.music;
                        vibration.text = item.vibration;
                        buy.text = item.buy;
                        low.text = item.low;
                        normal.text = item.normal;
                        high.text = item.high;
                        button.text = item.button;
                        quit.text = item.quit;
                        control.text = item.control;
                        exit.text = item.quit;
                        shop.text = item.shop;
                        settings.text = item.settings;
                        garage.text = item.garage;
                        graphic.text = item.graphic;
                        verylow.text = item.verylow;
                        veryhigh.text = item.veryhigh;
                        joystick.text = item.joystick;
                        acceleration.text = item.acceleration;
                        others.text = item.others;
                        Timeattack.text = item.timeattack;
                        rival.text = item.rival;
                        freeride.text = item.freeride;
                        exit.text = item.exit;
                        dress.text = item.dress;
                        helmet.text = item.helmet;
                        motorcycle.text = item.motorcycle;
                        maxspeed.text = item.maxspeed;
                        acceloration.text = item.acceleration;
                        brake.text = item.brake;
                        controll.text = item.control;
                        select.text = item.select;
                        AutoGraphic.text = item.autographic;
                        buy1.text = item.buy;
                        select1.text = item.select;
                        quickmatch.text = item.quickmatch;
                        tournament.text = item.tournemant;
                        withfriend.text = item.withfriend;
                        rateus.text = item.rateus;
                        rateinfo.text = item.rateinfo;
                        yesrate.text = item.yesrate;
                        benchmark.text = item.benchmark;
                        no.text = item.no;
                    }
                }
            }
            else if (diller == 5)
            {
                // A stored 5 shows "German", and a tap from here gives 6, "Arabic".
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "German")
                    {
                        dil.text = item.name;
                        GetComponent<TextMesh>().text = item.name;
                        singleplayer.text = item.singleplayer;
                        multiplayer.text = item.multiplayer;
                        settings.text = item.settings;
                        language.text = item.language;
                        sound.text = item.sound;
                        music.text = item.music;
                        vibration.text = item.vibration;
                        buy.text = item.buy;
                        low.text = item.low;
                        normal.text = item.normal;
                        high.text = item.high;
                        button.text = item.button;
                        quit.text = item.quit;
                        control.text = item.control;
                        exit.text = item.quit;
                        shop.text = item.shop;
                        settings.text = item.settings;
                        garage.text = item.garage;
                        graphic.text = item.graphic;
                        verylow.text = item.verylow;
                        veryhigh.text = item.veryhigh;
                        joystick.text = item.joystick;
                        acceleration.text = item.acceleration;
                        others.text = item.others;
                        Timeattack.text = item.timeattack;
                        rival.text = item.rival;
                        freeride.text = item.freeride;
                        exit.text = item.exit;
                        dress.text = item.dress;
                        helmet.text = item.helmet;
                        motorcycle.text = item.motorcycle;
                        maxspeed.text = item.maxspeed;
                        acceloration.text = item.acceleration;
                        brake.text = item.brake;
                        controll.text = item.control;
                        select.text = item.select;
                        AutoGraphic.text = item.autographic;
                        buy1.text = item.buy;
                        select1.text = item.select;
                        quickmatch.text = item.quickmatch;
                        tournament.text = item.tournemant;
                        withfriend.text = item.withfriend;
                        rateus.text = item.rateus;
                        rateinfo.text = item.rateinfo;
                        yesrate.text = item.yesrate;
                        benchmark.text = item.benchmark;
                        no.text = item.no;
                    }                    
                }
            }
            else if (diller == 6)
            {
                // A stored 6 shows "Arabic", and a tap from here gives 7, "Spanish".
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "Arabic")
                    {
                        dil.text = item.name;
                        GetComponent<TextMesh>().text = item.name;
                        singleplayer.text = item.singleplayer;
                        multiplayer.text = item.multiplayer;
                        settings.text = item.settings;
                        language.text = item.language;
                        sound.text = item.sound;
                        music.text = item.music;
                        vibration.text = item.vibration;
                        buy.text = item.buy;
                        low.text = item.low;
                        normal.text = item.normal;
                        high.text = item.high;
                        button.text = item.button;
                        quit.text = item.quit;
                        control.text = item.control;
                        exit.text = item.quit;
                        shop.text = item.shop;
                        settings.text = item.settings;
                        garage.text = item.garage;
                        graphic.text = item.graphic;
                        verylow.text = item.verylow;
                        veryhigh.text = item.veryhigh;
                        joystick.text = item.joystick;
                        acceleration.text = item.acceleration;
                        others.text = item.others;
                        Timeattack.text = item.timeattack;
                        rival.text = item.rival;
                        freeride.text = item.freeride;
                        exit.text = item.exit;
                        dress.text = item.dress;
                        helmet.text = item.helmet;
                        motorcycle.text = item.motorcycle;
                        maxspeed.text = item.maxspeed;
                        acceloration.text = item.acceleration;
                        brake.text = item.brake;
                        controll.text = item.control;
                        select.text = item.select;
                        AutoGraphic.text = item.autographic;
                        buy1.text = item.buy;
                        select1.text = item.select;
                        quickmatch.text = item.quickmatch;
                        tournament.text = item.tournemant;
                        withfriend.text = item.withfriend;
                        rateus.text = item.rateus;
                        rateinfo.text = item.rateinfo;
                        yesrate.text = item.yesrate;
                        benchmark.text = item.benchmark;
                        no.text = item.no;
                    }
                }
            }
            else if (diller == 7)
            {
                // A stored 7 shows "Spanish", and a tap from here gives 8, "Chinese".
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "Spanish")
                    {
                        dil.text = item.name;
                        GetComponent<TextMesh>().text = item.name;
                        singleplayer.text = item.singleplayer;
                        multiplayer.text = item.multiplayer;
                        settings.text = item.settings;
                        language.text = item.language;
                        sound.text = item.sound;
                        music.text = item.music;
                        vibration.text = item.vibration;
                        buy.text = item.buy;
                        low.text = item.low;
                        normal.text = item.normal;
                        high.text = item.high;
                        button.text = item.button;
                        quit.text = item.quit;
                        control.text = item.control;
                        exit.text = item.quit;
                        shop.text = item.shop;
                        settings.text = item.settings;
                        garage.text = item.garage;
                        graphic.text = item.graphic;
                        verylow.text = item.verylow;
                        veryhigh.text = item.veryhigh;
                        joystick.text = item.joystick;
                        acceleration.text = item.acceleration;
                        others.text = item.others;
                        Timeattack.text = item.timeattack;
                        rival.text = item.rival;
                        freeride.text = item.freeride;
                        exit.text = item.exit;
                        dress.text = item.dress;
                        helmet.text = item.helmet;
                        motorcycle.text = item.motorcycle;
                        maxspeed.text = item.maxspeed;
                        acceloration.text = item.acceleration;
                        brake.text = item.brake;
                        controll.text = item.control;
                        select.text = item.select;
                        AutoGraphic.text = item.autographic;
                        buy1.text = item.buy;
                        select1.text = item.select;
                        quickmatch.text = item.quickmatch;
                        tournament.text = item.tournemant;
                        withfriend.text = item.withfriend;
                        rateus.text = item.rateus;
                        rateinfo.text = item.rateinfo;
                        yesrate.text = item.yesrate;
                        benchmark.text = item.benchmark;
                        no.text = item.no;
                    }                    
                }
            }
            else if (diller == 8)
            {
                // A stored 8 shows "Chinese", and a tap from here gives 9, "Porteguese".
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "Chinese")
                    {
                        dil.text = item.name;
                        GetComponent<TextMesh>().text = item.name;
                        singleplayer.text = item.singleplayer;
                        multiplayer.text = item.multiplayer;
                        settings.text = item.settings;
                        language.text = item.language;
                        sound.text = item.sound;
                        music.text = item.music;
                        vibration.text = item.vibration;
                        buy.text = item.buy;
                        low.text = item.low;
                        normal.text = item.normal;
                        high.text = item.high;
                        button.text = item.button;
                        quit.text = item.quit;
                        control.text = item.control;
                        exit.text = item.quit;
                        shop.text = item.shop;
                        settings.text = item.settings;
                        garage.text = item.garage;
                        graphic.text = item.graphic;
                        verylow.text = item.verylow;
                        veryhigh.text = item.veryhigh;
                        joystick.text = item.joystick;
                        acceleration.text = item.acceleration;
                        others.text = item.others;
                        Timeattack.text = item.timeattack;
                        rival.text = item.rival;
                        freeride.text = item.freeride;
                        exit.text = item.exit;
                        dress.text = item.dress;
                        helmet.text = item.helmet;
                        motorcycle.text = item.motorcycle;
                        maxspeed.text = item.maxspeed;
                        acceloration.text = item.acceleration;
                        brake.text = item.brake;
                        controll.text = item.control;
                        select.text = item.select;
                        AutoGraphic.text = item.autographic;
                        buy1.text = item.buy;
                        select1.text = item.select;
                        quickmatch.text = item.quickmatch;
                        tournament.text = item.tournemant;
                        withfriend.text = item.withfriend;
                        rateus.text = item.rateus;
                        rateinfo.text = item.rateinfo;
                        yesrate.text = item.yesrate;
                        benchmark.text = item.benchmark;
                        no.text = item.no;
                    }
                }
            }
            else if (diller == 9)
            {
                // A stored 9 shows "Porteguese". A tap from here gives 10, the one tap branch that
                // also writes quality.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "Porteguese")
                    {
                        dil.text = item.name;
                        GetComponent<TextMesh>().text = item.name;
                        singleplayer.text = item.singleplayer;
                        multiplayer.text = item.multiplayer;
                        settings.text = item.settings;
                        language.text = item.language;
                        sound.text = item.sound;
                        music.text = item.music;
                        vibration.text = item.vibration;
                        buy.text = item.buy;
                        low.text = item.low;
                        normal.text = item.normal;
                        high.text = item.high;
                        button.text = item.button;
                        quit.text = item.quit;
                        control.text = item.control;
                        exit.text = item.quit;
                        shop.text = item.shop;
                        settings.text = item.settings;
                        garage.text = item.garage;
                        graphic.text = item.graphic;
                        verylow.text = item.verylow;
                        veryhigh.text = item.veryhigh;
                        joystick.text = item.joystick;
                        acceleration.text = item.acceleration;
                        others.text = item.others;
                        Timeattack.text = item.timeattack;
                        rival.text = item.rival;
                        freeride.text = item.freeride;
                        exit.text = item.exit;
                        dress.text = item.dress;
                        helmet.text = item.helmet;
                        motorcycle.text = item.motorcycle;
                        maxspeed.text = item.maxspeed;
                        acceloration.text = item.acceleration;
                        brake.text = item.brake;
                        controll.text = item.control;
                        select.text = item.select;
                        AutoGraphic.text = item.autographic;
                        buy1.text = item.buy;
                        select1.text = item.select;
                        quickmatch.text = item.quickmatch;
                        tournament.text = item.tournemant;
                        withfriend.text = item.withfriend;
                        rateus.text = item.rateus;
                        rateinfo.text = item.rateinfo;
                        yesrate.text = item.yesrate;
                        benchmark.text = item.benchmark;
                        no.text = item.no;
                    }
                }
            }
            else if (diller == 10)
            {
                // In the menu group, index 10 shows "Russian", but only the field is set back to
                // 1. "dil" keeps 10 until a tap stores a new value, and that tap moves to 2.
                diller = 1;
                // This branch does not write quality. After a restart on a stored 10, quality
                // keeps the text it had in the scene until a tap reaches 10 again, and a tap
                // onward to 2 leaves it with the text set at 10.
                ItemContainer container = ItemContainer.Load(path);
                foreach (Item item in container.items)
                {
                    if (item.name == "Russian")
                    {
                        dil.text = item.name;
                        GetComponent<TextMesh>().text = item.name;
                        singleplayer.text = item.singleplayer;
                        multiplayer.text = item.multiplayer;
                        settings.text = item.settings;
                        language.text = item.language;
                        sound.text = item.sound;
                        music.text = item.music;
                        vibration.text = item.vibration;
                        buy.text = item.buy;
                        low.text = item.low;
                        normal.text = item.normal;
                        high.text = item.high;
                        button.text = item.button;
                        quit.text = item.quit;
                        control.text = item.control;
                        exit.text = item.quit;
                        shop.text = item.shop;
                        settings.text = item.settings;
                        garage.text = item.garage;
                        graphic.text = item.graphic;
                        verylow.text = item.verylow;
                        veryhigh.text = item.veryhigh;
                        joystick.text = item.joystick;
                        acceleration.text = item.acceleration;
                        others.text = item.others;
                        Timeattack.text = item.timeattack;
                        rival.text = item.rival;
                        freeride.text = item.freeride;
                        exit.text = item.exit;
                        dress.text = item.dress;
                        helmet.text = item.helmet;
                        motorcycle.text = item.motorcycle;
                        maxspeed.text = item.maxspeed;
                        acceloration.text = item.acceleration;
                        brake.text = item.brake;
                        controll.text = item.control;
                        select.text = item.select;
                        AutoGraphic.text = item.autographic;
                        buy1.text = item.buy;
                        select1.text = item.select;
                        quickmatch.text = item.quickmatch;
                        tournament.text = item.tournemant;
                        withfriend.text = item.withfriend;
                        rateus.text = item.rateus;
                        rateinfo.text = item.rateinfo;
                        yesrate.text = item.yesrate;
                        benchmark.text = item.benchmark;
                        no.text = item.no;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Unity calls this on a mouse press over this object's collider. A Collider and a TextMesh
    /// must sit on the same GameObject, because the button writes the entry name onto its own
    /// TextMesh. Every field written in the chosen branch must be linked. The first null one
    /// throws, leaves the later fields with their old text, and skips the store at the end.
    /// </summary>
    public void OnMouseDown()
    {
       
        // menu only changes behaviour if Start runs again on this component. With tutorial false,
        // Start then fills the main menu group instead of the crash and revive group.
        menu = true;
        // The index advances before any lookup, so the branch taken is the language after the one
        // on screen. For example, stored 3 ("English"), then a tap gives 4, which shows "French".
        // After 10 ("Russian") the index starts again from 1, so the next tap moves to 2.
        if (diller == 10)
        {
            // The field can hold 10 here after a Start of the tutorial or crash group, or after an
            // earlier tap. After the menu group of Start at 10, it holds 1 instead. Both reach 2
            // after the increment, so the wrap is the same on either path.
            diller = 1;
        }
        // The increment works on an int in C#'s default unchecked context, so a stored
        // int.MaxValue would wrap to int.MinValue, match no branch, and be stored as it is.
        diller++;
        // These branches repeat the main menu group of Start, with the same index-to-name mapping.
        // A new language needs a branch in every chain, with the same entry name in each.
        if (diller == 1)
        {
           
            // Branch 1 is reached only when the field held 0 before the tap, which is what Start
            // reads when "dil" is missing, for example after Home cleared it. The following tap
            // goes to 2, also "TR", so that tap changes no visible text.
            ItemContainer container = ItemContainer.Load(path);
            foreach (Item item in container.items)
            {
                if (item.name == "TR")
                {
                    dil.text = item.name;
                    // The button's TextMesh is looked up on each tap, so replacing that component
                    // at runtime is picked up on the next tap.
                    GetComponent<TextMesh>().text = item.name;
                    singleplayer.text = item.singleplayer;
                    multiplayer.text = item.multiplayer;
                    settings.text = item.settings;
                    language.text = item.language;
                    sound.text = item.sound;
                    music.text = item.music;
                    vibration.text = item.vibration;
                    buy.text = item.buy;
                    low.text = item.low;
                    normal.text = item.normal;
                    high.text = item.high;
                    button.text = item.button;
                    quit.text = item.quit;
                    control.text = item.control;
                    exit.text = item.quit;
                    shop.text = item.shop;
                    settings.text = item.settings;
                    garage.text = item.garage;
                    graphic.text = item.graphic;
                    verylow.text = item.verylow;
                    veryhigh.text = item.veryhigh;
                    joystick.text = item.joystick;
                    acceleration.text = item.acceleration;
                    others.text = item.others;
                    Timeattack.text = item.timeattack;
                    rival.text = item.rival;
                    freeride.text = item.freeride;
                    exit.text = item.exit;
                    dress.text = item.dress;
                    helmet.text = item.helmet;
                    motorcycle.text = item.motorcycle;
                    maxspeed.text = item.maxspeed;
                    acceloration.text = item.acceleration;
                    brake.text = item.brake;
                    controll.text = item.control;
                    select.text = item.select;
                    AutoGraphic.text = item.autographic;
                    buy1.text = item.buy;
                    select1.text = item.select;
                    quickmatch.text = item.quickmatch;
                    tournament.text = item.tournemant;
                    withfriend.text = item.withfriend;
                    rateus.text = item.rateus;
                    rateinfo.text = item.rateinfo;
                    yesrate.text = item.yesrate;
                    benchmark.text = item.benchmark;
                    no.text = item.no;
                }
               
            }
           
        }
        else if (diller == 2)
        {
            
            // Branch 2 is reached from 1, or from 10 through the wrap. Either way it shows "TR"
            // and stores 2.
            ItemContainer container = ItemContainer.Load(path);
            foreach (Item item in container.items)
            {
                if (item.name == "TR")
                {
                    dil.text = item.name;
                    GetComponent<TextMesh>().text = item.name;
                    singleplayer.text = item.singleplayer;
                    multiplayer.text = item.multiplayer;
                    // In this branch settings is assigned only once. The screen shows the same
                    // string as in the branches that assign it twice.
                    settings.text = item.settings;
                    language.text = item.language;
                    sound.text = item.sound;
                    music.text = item.music;
                    vibration.text = item.vibration;
                    buy.text = item.buy;
                    low.text = item.low;
                    normal.text = item.normal;
                    high.text = item.high;
                    button.text = item.button;
                    quit.text = item.quit;
                    control.text = item.control;
                    exit.text = item.quit;
                    shop.text = item.shop;
                    garage.text = item.garage;
                    graphic.text = item.graphic;
                    verylow.text = item.verylow;
                    veryhigh.text = item.veryhigh;
                    joystick.text = item.joystick;
                    acceleration.text = item.acceleration;
                    others.text = item.others;
                    Timeattack.text = item.timeattack;
                    rival.text = item.rival;
                    freeride.text = item.freeride;
                    exit.text = item.exit;
                    dress.text = item.dress;
                    helmet.text = item.helmet;
                    motorcycle.text = item.motorcycle;
                    maxspeed.text = item.maxspeed;
                    acceloration.text = item.acceleration;
                    brake.text = item.brake;
                    controll.text = item.control;
                    select.text = item.select;
                    AutoGraphic.text = item.autographic;
                    buy1.text = item.buy;
                    select1.text = item.select;
                    quickmatch.text = item.quickmatch;
                    tournament.text = item.tournemant;
                    withfriend.text = item.withfriend;
                    rateus.text = item.rateus;
                    rateinfo.text = item.rateinfo;
                    yesrate.text = item.yesrate;
                    benchmark.text = item.benchmark;
                    no.text = item.no;
                }
                
            }
        }
        else if (diller == 3)
        {
          
            // A tap from 2 lands here, shows "English", and the store below saves 3.
            ItemContainer container = ItemContainer.Load(path);
            foreach (Item item in container.items)
            {
                if (item.name == "English")
                {
                    dil.text = item.name;
                    GetComponent<TextMesh>().text = item.name;
                    singleplayer.text = item.singleplayer;
                    multiplayer.text = item.multiplayer;
                    settings.text = item.settings;
                    language.text = item.language;
                    sound.text = item.sound;
                    music.text = item.music;
                    vibration.text = item.vibration;
                    buy.text = item.buy;
                    low.text = item.low;
                    normal.text = item.normal;
                    high.text = item.high;
                    button.text = item.button;
                    quit.text = item.quit;
                    control.text = item.control;
                    exit.text = item.quit;
                    shop.text = item.shop;
                    settings.text = item.settings;
                    garage.text = item.garage;
                    graphic.text = item.graphic;
                    verylow.text = item.verylow;
                    veryhigh.text = item.veryhigh;
                    joystick.text = item.joystick;
                    acceleration.text = item.acceleration;
                    others.text = item.others;
                    Timeattack.text = item.timeattack;
                    rival.text = item.rival;
                    freeride.text = item.freeride;
                    exit.text = item.exit;
                    dress.text = item.dress;
                    helmet.text = item.helmet;
                    motorcycle.text = item.motorcycle;
                    maxspeed.text = item.maxspeed;
                    acceloration.text = item.acceleration;
                    brake.text = item.brake;
                    controll.text = item.control;
                    select.text = item.select;
                    AutoGraphic.text = item.autographic;
                    buy1.text = item.buy;
                    select1.text = item.select;
                    quickmatch.text = item.quickmatch;
                    tournament.text = item.tournemant;
                    withfriend.text = item.withfriend;
                    rateus.text = item.rateus;
                    rateinfo.text = item.rateinfo;
                    yesrate.text = item.yesrate;
                    benchmark.text = item.benchmark;
                    no.text = item.no;
                }
            }
        }
        else if (diller == 4)
        {
           
            // A tap from 3 lands here, shows "French", and the store below saves 4.
            ItemContainer container = ItemContainer.Load(path);
            foreach (Item item in container.items)
            {
                if (item.name == "French")
                {
                    dil.text = item.name;
                    GetComponent<TextMesh>().text = item.name;
                    singleplayer.text = item.singleplayer;
                    multiplayer.text = item.multiplayer;
                    settings.text = item.settings;
                    language.text = item.language;
                    sound.text = item.sound;
                    music.text = item.music;
                    vibration.text = item.vibration;
                    buy.text = item.buy;
                    low.text = item.low;
                    normal.text = item.normal;
                    high.text = item.high;
                    button.text = item.button;
                    quit.text = item.quit;
                    control.text = item.control;
                    exit.text = item.quit;
                    shop.text = item.shop;
                    settings.text = item.settings;
                    garage.text = item.garage;
                    graphic.text = item.graphic;
                    verylow.text = item.verylow;
                    veryhigh.text = item.veryhigh;
                    joystick.text = item.joystick;
                    acceleration.text = item.acceleration;
                    others.text = item.others;
                    Timeattack.text = item.timeattack;
                    rival.text = item.rival;
                    freeride.text = item.freeride;
                    exit.text = item.exit;
                    dress.text = item.dress;
                    helmet.text = item.helmet;
                    motorcycle.text = item.motorcycle;
                    maxspeed.text = item.maxspeed;
                    acceloration.text = item.acceleration;
                    brake.text = item.brake;
                    controll.text = item.control;
                    select.text = item.select;
                    AutoGraphic.text = item.autographic;
                    buy1.text = item.buy;
                    select1.text = item.select;
                    quickmatch.text = item.quickmatch;
                    tournament.text = item.tournemant;
                    withfriend.text = item.withfriend;
                    rateus.text = item.rateus;
                    rateinfo.text = item.rateinfo;
                    yesrate.text = item.yesrate;
                    benchmark.text = item.benchmark;
                    no.text = item.no;
                }
            }
        }
        else if (diller == 5)
        {
           
            // A tap from 4 lands here, shows "German", and the store below saves 5.
            ItemContainer container = ItemContainer.Load(path);
            foreach (Item item in container.items)
            {
                if (item.name == "German")
                {
                    dil.text = item.name;
                    GetComponent<TextMesh>().text = item.name;
                    singleplayer.text = item.singleplayer;
                    multiplayer.text = item.multiplayer;
                    settings.text = item.settings;
                    language.text = item.language;
                    sound.text = item.sound;
                    music.text = item.music;
                    vibration.text = item.vibration;
                    buy.text = item.buy;
                    low.text = item.low;
                    normal.text = item.normal;
                    high.text = item.high;
                    button.text = item.button;
                    quit.text = item.quit;
                    control.text = item.control;
                    exit.text = item.quit;
                    shop.text = item.shop;
                    settings.text = item.settings;
                    garage.text = item.garage;
                    graphic.text = item.graphic;
                    verylow.text = item.verylow;
                    veryhigh.text = item.veryhigh;
                    joystick.text = item.joystick;
                    acceleration.text = item.acceleration;
                    others.text = item.others;
                    Timeattack.text = item.timeattack;
                    rival.text = item.rival;
                    freeride.text = item.freeride;
                    exit.text = item.exit;
                    dress.text = item.dress;
                    helmet.text = item.helmet;
                    motorcycle.text = item.motorcycle;
                    maxspeed.text = item.maxspeed;
                    acceloration.text = item.acceleration;
                    brake.text = item.brake;
                    controll.text = item.control;
                    select.text = item.select;
                    AutoGraphic.text = item.autographic;
                    buy1.text = item.buy;
                    select1.text = item.select;
                    quickmatch.text = item.quickmatch;
                    tournament.text = item.tournemant;
                    withfriend.text = item.withfriend;
                    rateus.text = item.rateus;
                    rateinfo.text = item.rateinfo;
                    yesrate.text = item.yesrate;
                    benchmark.text = item.benchmark;
                    no.text = item.no;
                }
                
            }
        }
        else if (diller == 6)
        {
           
            // A tap from 5 lands here, shows "Arabic", and the store below saves 6.
            ItemContainer container = ItemContainer.Load(path);
            foreach (Item item in container.items)
            {
                if (item.name == "Arabic")
                {
                    dil.text = item.name;
                    GetComponent<TextMesh>().text = item.name;
                    singleplayer.text = item.singleplayer;
                    multiplayer.text = item.multiplayer;
                    settings.text = item.settings;
                    language.text = item.language;
                    sound.text = item.sound;
                    music.text = item.music;
                    vibration.text = item.vibration;
                    buy.text = item.buy;
                    low.text = item.low;
                    normal.text = item.normal;
                    high.text = item.high;
                    button.text = item.button;
                    quit.text = item.quit;
                    control.text = item.control;
                    exit.text = item.quit;
                    shop.text = item.shop;
                    settings.text = item.settings;
                    garage.text = item.garage;
                    graphic.text = item.graphic;
                    verylow.text = item.verylow;
                    veryhigh.text = item.veryhigh;
                    joystick.text = item.joystick;
                    acceleration.text = item.acceleration;
                    others.text = item.others;
                    Timeattack.text = item.timeattack;
                    rival.text = item.rival;
                    freeride.text = item.freeride;
                    exit.text = item.exit;
                    dress.text = item.dress;
                    helmet.text = item.helmet;
                    motorcycle.text = item.motorcycle;
                    maxspeed.text = item.maxspeed;
                    acceloration.text = item.acceleration;
                    brake.text = item.brake;
                    controll.text = item.control;
                    select.text = item.select;
                    AutoGraphic.text = item.autographic;
                    buy1.text = item.buy;
                    select1.text = item.select;
                    quickmatch.text = item.quickmatch;
                    tournament.text = item.tournemant;
                    withfriend.text = item.withfriend;
                    rateus.text = item.rateus;
                    rateinfo.text = item.rateinfo;
                    yesrate.text = item.yesrate;
                    benchmark.text = item.benchmark;
                    no.text = item.no;
                }
                
            }
        }
        else if (diller == 7)
        {
            
            // A tap from 6 lands here, shows "Spanish", and the store below saves 7.
            ItemContainer container = ItemContainer.Load(path);
            foreach (Item item in container.items)
            {
                if (item.name == "Spanish")
                {
                    dil.text = item.name;
                    GetComponent<TextMesh>().text = item.name;
                    singleplayer.text = item.singleplayer;
                    multiplayer.text = item.multiplayer;
                    settings.text = item.settings;
                    language.text = item.language;
                    sound.text = item.sound;
                    music.text = item.music;
                    vibration.text = item.vibration;
                    buy.text = item.buy;
                    low.text = item.low;
                    normal.text = item.normal;
                    high.text = item.high;
                    button.text = item.button;
                    quit.text = item.quit;
                    control.text = item.control;
                    exit.text = item.quit;
                    shop.text = item.shop;
                    settings.text = item.settings;
                    garage.text = item.garage;
                    graphic.text = item.graphic;
                    verylow.text = item.verylow;
                    veryhigh.text = item.veryhigh;
                    joystick.text = item.joystick;
                    acceleration.text = item.acceleration;
                    others.text = item.others;
                    Timeattack.text = item.timeattack;
                    rival.text = item.rival;
                    freeride.text = item.freeride;
                    exit.text = item.exit;
                    dress.text = item.dress;
                    helmet.text = item.helmet;
                    motorcycle.text = item.motorcycle;
                    maxspeed.text = item.maxspeed;
                    acceloration.text = item.acceleration;
                    brake.text = item.brake;
                    controll.text = item.control;
                    select.text = item.select;
                    AutoGraphic.text = item.autographic;
                    buy1.text = item.buy;
                    select1.text = item.select;
                    quickmatch.text = item.quickmatch;
                    tournament.text = item.tournemant;
                    withfriend.text = item.withfriend;
                    rateus.text = item.rateus;
                    rateinfo.text = item.rateinfo;
                    yesrate.text = item.yesrate;
                    benchmark.text = item.benchmark;
                    no.text = item.no;
                }
            }
        }
        else if (diller == 8)
        {
         
            // A tap from 7 lands here, shows "Chinese", and the store below saves 8.
            ItemContainer container = ItemContainer.Load(path);
            foreach (Item item in container.items)
            {
                if (item.name == "Chinese")
                {
                    dil.text = item.name;
                    GetComponent<TextMesh>().text = item.name;
                    singleplayer.text = item.singleplayer;
                    multiplayer.text = item.multiplayer;
                    settings.text = item.settings;
                    language.text = item.language;
                    sound.text = item.sound;
                    music.text = item.music;
                    vibration.text = item.vibration;
                    buy.text = item.buy;
                    low.text = item.low;
                    normal.text = item.normal;
                    high.text = item.high;
                    button.text = item.button;
                    quit.text = item.quit;
                    control.text = item.control;
                    exit.text = item.quit;
                    shop.text = item.shop;
                    settings.text = item.settings;
                    garage.text = item.garage;
                    graphic.text = item.graphic;
                    verylow.text = item.verylow;
                    veryhigh.text = item.veryhigh;
                    joystick.text = item.joystick;
                    acceleration.text = item.acceleration;
                    others.text = item.others;
                    Timeattack.text = item.timeattack;
                    rival.text = item.rival;
                    freeride.text = item.freeride;
                    exit.text = item.exit;
                    dress.text = item.dress;
                    helmet.text = item.helmet;
                    motorcycle.text = item.motorcycle;
                    maxspeed.text = item.maxspeed;
                    acceloration.text = item.acceleration;
                    brake.text = item.brake;
                    controll.text = item.control;
                    select.text = item.select;
                    AutoGraphic.text = item.autographic;
                    buy1.text = item.buy;
                    select1.text = item.select;
                    quickmatch.text = item.quickmatch;
                    tournament.text = item.tournemant;
                    withfriend.text = item.withfriend;
                    rateus.text = item.rateus;
                    rateinfo.text = item.rateinfo;
                    yesrate.text = item.yesrate;
                    benchmark.text = item.benchmark;
                    no.text = item.no;
                }
            }
        }
        else if (diller == 9)
        {
         
            // A tap from 8 lands here, shows "Porteguese", and the store below saves 9. The next
            // tap moves on to 10.
            ItemContainer container = ItemContainer.Load(path);
            foreach (Item item in container.items)
            {
                if (item.name == "Porteguese")
                {
                    dil.text = item.name;
                    GetComponent<TextMesh>().text = item.name;
                    singleplayer.text = item.singleplayer;
                    multiplayer.text = item.multiplayer;
                    settings.text = item.settings;
                    language.text = item.language;
                    sound.text = item.sound;
                    music.text = item.music;
                    vibration.text = item.vibration;
                    buy.text = item.buy;
                    low.text = item.low;
                    normal.text = item.normal;
                    high.text = item.high;
                    button.text = item.button;
                    quit.text = item.quit;
                    control.text = item.control;
                    exit.text = item.quit;
                    shop.text = item.shop;
                    settings.text = item.settings;
                    garage.text = item.garage;
                    graphic.text = item.graphic;
                    verylow.text = item.verylow;
                    veryhigh.text = item.veryhigh;
                    joystick.text = item.joystick;
                    acceleration.text = item.acceleration;
                    others.text = item.others;
                    Timeattack.text = item.timeattack;
                    rival.text = item.rival;
                    freeride.text = item.freeride;
                    exit.text = item.exit;
                    dress.text = item.dress;
                    helmet.text = item.helmet;
                    motorcycle.text = item.motorcycle;
                    maxspeed.text = item.maxspeed;
                    acceloration.text = item.acceleration;
                    brake.text = item.brake;
                    controll.text = item.control;
                    select.text = item.select;
                    AutoGraphic.text = item.autographic;
                    buy1.text = item.buy;
                    select1.text = item.select;
                    quickmatch.text = item.quickmatch;
                    tournament.text = item.tournemant;
                    withfriend.text = item.withfriend;
                    rateus.text = item.rateus;
                    rateinfo.text = item.rateinfo;
                    yesrate.text = item.yesrate;
                    benchmark.text = item.benchmark;
                    no.text = item.no;
                }
            }
        }
        else if (diller == 10)
        {
            // Stepping past 9 lands here, and the store below saves 10, so a later Start shows
            // "Russian" again.
            ItemContainer container = ItemContainer.Load(path);
            // Here quality takes the place of the first settings write of the other branches, and
            // settings is still written once further down, so both texts are filled.
            foreach (Item item in container.items)
            {
                if (item.name == "Russian")
                {
                    dil.text = item.name;
                    GetComponent<TextMesh>().text = item.name;
                    singleplayer.text = item.singleplayer;
                    multiplayer.text = item.multiplayer;
                    // This branch also fills quality from item.quality, and it is the only place
                    // quality is written. An unlinked quality throws here, before the new index is
                    // stored.
                    quality.text = item.quality;
                    language.text = item.language;
                    sound.text = item.sound;
                    music.text = item.music;
                    vibration.text = item.vibration;
                    buy.text = item.buy;
                    low.text = item.low;
                    normal.text = item.normal;
                    high.text = item.high;
                    button.text = item.button;
                    quit.text = item.quit;
                    control.text = item.control;
                    exit.text = item.quit;
                    shop.text = item.shop;
                    settings.text = item.settings;
                    garage.text = item.garage;
                    graphic.text = item.graphic;
                    verylow.text = item.verylow;
                    veryhigh.text = item.veryhigh;
                    joystick.text = item.joystick;
                    acceleration.text = item.acceleration;
                    others.text = item.others;
                    Timeattack.text = item.timeattack;
                    rival.text = item.rival;
                    freeride.text = item.freeride;
                    exit.text = item.exit;
                    dress.text = item.dress;
                    helmet.text = item.helmet;
                    motorcycle.text = item.motorcycle;
                    maxspeed.text = item.maxspeed;
                    acceloration.text = item.acceleration;
                    brake.text = item.brake;
                    controll.text = item.control;
                    select.text = item.select;
                    AutoGraphic.text = item.autographic;
                    buy1.text = item.buy;
                    select1.text = item.select;
                    quickmatch.text = item.quickmatch;
                    tournament.text = item.tournemant;
                    withfriend.text = item.withfriend;
                    rateus.text = item.rateus;
                    rateinfo.text = item.rateinfo;
                    yesrate.text = item.yesrate;
                    benchmark.text = item.benchmark;
                    no.text = item.no;
                }
            }
        }
        
        // This store runs after whichever branch matched, and also when none did. A counter
        // outside 1 to 10 matches no branch above and is still saved here. Every later Start and
        // tap then leaves the texts as they are. PlayerPrefs.Save is not called here, so the value
        // reaches disk when Unity writes its prefs on a normal quit.
        PlayerPrefs.SetInt("dil", diller);

    }

}
