/*
 * Turns typed command lines into actions on the objects Host holds, and reports the results
 * through Host.Say. Start resets Host, PhotonNetwork, HeyzapAds and the joined-player list, seeds
 * UnityEngine.Random, registers builders for scenes 0 to 2 and loads scene 0. After that, each Run
 * call splits one line into words and dispatches on the first word. Objects are found by name or
 * slash path, and members are reached by reflection: Call invokes a public method, Set writes a
 * field or property, and Send invokes an RPC of a joined player, all converting text through
 * Parse. The joined-player list links `net player` to `net send`.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using ExitGames.Client.Photon;
using Heyzap;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: registers the three scenes, loads scene 0 and carries out the typed
/// commands a player (or a test) gives, printing what the player would see.
/// </summary>
public static class Game
{
    /// <summary>Loads scene 0 on a clean engine; PlayerPrefs stay as the file holds them.</summary>
    public static void Start(int seed = 0)
    {
        Host.Reset();
        PhotonNetwork.Reset();
        HeyzapAds.Reset();
        others.Clear();
        // A seed of 0 gives an unseeded System.Random, so runs differ. Any other seed repeats the
        // same sequence, so Start(42) twice gives identical random draws.
        UnityEngine.Random.Source = seed == 0 ? new System.Random() : new System.Random(seed);
        Host.RegisterScene(0, MenuScene.Build);
        // Scenes 1 and 2 share RaceScene.Build, and only the tutorial flag differs between them.
        Host.RegisterScene(1, () => RaceScene.Build(false));
        Host.RegisterScene(2, () => RaceScene.Build(true));
        Host.LoadScene(0);
    }

    /// <summary>An object by name, or by a path of names separated by '/'.</summary>
    public static GameObject Find(string name)
    {
        // A name without '/' goes straight to Host.Find. For "Mennnuu/LoadPanel/LoadBar" the first
        // part comes from Host.Find and each later part from Transform.Find under the previous
        // one. A missing part makes t null, and the null-conditional calls carry that null to the
        // end, so the result is null rather than an exception.
        if (!name.Contains('/')) return Host.Find(name);
        var parts = name.Split('/');
        var t = Host.Find(parts[0])?.transform;
        foreach (var p in parts.Skip(1)) t = t?.Find(p);
        return t?.gameObject;
    }

    public static T Get<T>(string name) where T : Component => Find(name)?.GetComponent<T>();

    /// <summary>
    /// Splits on whitespace but keeps a double-quoted run as one word without its quotes: `set
    /// "Main Camera" Camera.fieldOfView 50` gives four words. An empty pair of quotes yields an
    /// empty word.
    /// </summary>
    static List<string> Words(string line)
        => Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToList();

    /// <summary>Carries out one command; false once the game should end.</summary>
    public static bool Run(string line)
    {
        var w = Words(line);
        // Blank lines and lines whose first word starts with '#' do nothing and keep the game
        // running.
        if (w.Count == 0 || w[0].StartsWith("#")) return true;
        try
        {
            switch (w[0])
            {
                // `frames N [dt]` steps N frames, with a default step of 1/60 s. dt is parsed with
                // the invariant culture, so "0.02" means the same on any system locale.
                case "frames": Host.Frames(int.Parse(w[1]), w.Count > 2 ? Num(w[2]) : 1f / 60f); break;
                case "click":
                    // Among all objects with that name, the first active one carrying a Collider
                    // is tapped, as Build.Clickable makes them. If none qualifies, Need looks the
                    // name up again (a path works there) and throws only when nothing is found. A
                    // hidden or collider-less object therefore still reaches Host.Click, and its
                    // refusal is reported.
                    var tapped = Host.FindAll(w[1]).FirstOrDefault(g => g.activeInHierarchy && g.GetComponent<Collider>() != null) ?? Need(w[1]);
                    if (!Host.Click(tapped)) Host.Say("nothing to tap at " + w[1]);
                    break;
                case "call": Call(Need(w[1]), w[2], w.Count > 3 ? w[3] : null); break;
                case "trigger": Host.Trigger(Need(w[1]), Need(w[2])); break;
                case "pointer": Host.Pointer(Need(w[1]), w[2]); break;
                case "key":
                    // Key names are matched without regard to case. A third word "up" releases the
                    // key; any other third word, or none, presses it. An unknown name throws
                    // ArgumentException, which the handler below reports.
                    var key = Enum.Parse<KeyCode>(w[1], true);
                    if (w.Count > 2 && w[2] == "up") Input.ReleaseKey(key); else Input.PressKey(key);
                    break;
                case "axis": Input.SetAxis(w[1], Num(w[2])); break;
                case "tilt": Input.SetTilt(Num(w[1])); break;
                case "set": Set(Need(w[1]), w[2], w[3]); break;
                case "break": Host.BreakJoint(Need(w[1])); break;
                case "show": if (w.Count > 1) ShowObject(Need(w[1])); else Show(); break;
                case "prefs":
                    foreach (var p in PlayerPrefs.All) Host.Say($"  {p.Key} = {Convert.ToString(p.Value, CultureInfo.InvariantCulture)}");
                    break;
                case "net":
                    // `net room NAME k=v ...` adds a room made by another client. Values that
                    // parse as int are stored as int and the rest as strings, so `net room r1
                    // level=3 mode=race` stores level 3 and mode "race". A pair without '=' has no
                    // kv[1], and the resulting IndexOutOfRangeException is reported below.
                    if (w[1] == "room")
                    {
                        var props = new Hashtable();
                        foreach (var kv in w.Skip(3).Select(s => s.Split('=', 2)))
                            props[kv[0]] = int.TryParse(kv[1], out int i) ? i : (object)kv[1];
                        PhotonNetwork.AddRoom(w[2], props);
                        Host.Say("another player made room " + w[2]);
                    }
                    else if (w[1] == "send") Send(w[2], w[3], w.Skip(4).ToList());
                    else if (PhotonNetwork.AddPlayer()?.GetComponent<PhotonView>() is PhotonView other)
                    {
                        // The other client says that it is ready, as its own photonesle does.
                        others.Add(other);
                        // Players are numbered from 1 in the order they joined; `net send` takes
                        // that number to pick the sender.
                        other.name = "player" + others.Count;
                        other.RPC("Hazzir", PhotonTargets.Others, true);
                        Host.Say($"another player joined the room (player {others.Count})");
                    }
                    else Host.Say("no room joined");
                    break;
                case "ad":
                    // `ad fill` calls HeyzapAds.Fill. Any other word ends the rewarded ad, which
                    // counts as completed only for "complete". A false return from Finish is
                    // reported as no ad on screen.
                    if (w[1] == "fill") HeyzapAds.Fill(); else if (!HeyzapAds.Finish(w[1] == "complete")) Host.Say("no rewarded ad on screen");
                    break;
                // "quit" ends the loop at once, without looking at Host.QuitRequested.
                case "quit": return false;
                default: Host.Say("unknown command: " + w[0]); break;
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
        {
            // Only argument, format and index errors become a message. A missing word, such as
            // `click` alone, raises ArgumentOutOfRangeException from the list indexer; that is an
            // ArgumentException and lands here too. Any other exception propagates to the caller
            // of Run.
            Host.Say("cannot do that: " + e.Message);
        }
        // Apart from "quit", the loop stops only when Host.QuitRequested is set after the command.
        return !Host.QuitRequested;
    }

    /// <summary>The views of the other players that joined our room, in the order `net player` added them.</summary>
    static readonly List<PhotonView> others = new List<PhotonView>();

    /// <summary>
    /// Another client in the room calls one of its RPCs with the values typed: a Vector3 as three
    /// numbers, a Quaternion as three Euler angles.
    /// </summary>
    static void Send(string player, string method, List<string> values)
    {
        // Player numbers index others from 1. A view whose object was destroyed fails Unity's bool
        // test and is reported the same way as a number out of range.
        int n = int.Parse(player);
        var view = n >= 1 && n <= others.Count && others[n - 1] ? others[n - 1] : throw new ArgumentException("no other player " + player);
        // The first method with that name and the PunRPC attribute, across the MonoBehaviours on
        // the view's object in order, is the one used.
        var m = view.gameObject.GetComponents<MonoBehaviour>().SelectMany(c => c.GetType().GetMethods())
            .FirstOrDefault(x => x.Name == method && x.GetCustomAttribute<PunRPC>() != null) ?? throw new ArgumentException("no RPC named " + method);
        var types = m.GetParameters().Select(p => p.ParameterType).ToList();
        // Vector3 and Quaternion parameters take three typed values each, and every other type
        // takes one. For (Vector3, bool) the count is 4, so `net send 1 M 1 2 3 true` fits.
        int needed = types.Sum(t => t == typeof(Vector3) || t == typeof(Quaternion) ? 3 : 1);
        if (values.Count != needed) throw new ArgumentException($"{method} takes {needed} values");
        int i = 0;
        // Next consumes values through the shared index i, so the arguments line up only because
        // Select runs over the parameter types in order. A Quaternion is built from its three
        // numbers as Euler angles in degrees.
        object Next(Type t)
        {
            if (t != typeof(Vector3) && t != typeof(Quaternion)) return Parse(values[i++], t);
            var v = new Vector3(Num(values[i]), Num(values[i + 1]), Num(values[i + 2]));
            i += 3;
            return t == typeof(Vector3) ? v : Quaternion.Euler(v);
        }
        view.RPC(method, PhotonTargets.Others, types.Select(Next).ToArray());
        Host.Say($"player {n} sent {method}");
    }

    /// <summary>
    /// Find that throws instead of returning null, so a wrong name ends the command through Run's
    /// handler.
    /// </summary>
    static GameObject Need(string name) => Find(name) ?? throw new ArgumentException("no object named " + name);
    /// <summary>
    /// Uses the invariant culture, so '.' is the decimal separator whatever the locale.
    /// </summary>
    static float Num(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>A UI button: the public method of the object's script, with its argument if any.</summary>
    static void Call(GameObject g, string method, string arg)
    {
        // Components are searched in their order on the object. The first one with a public
        // instance method of that name taking no parameter (no argument typed) or one parameter
        // (one argument typed) is called, and the search stops there.
        foreach (var c in g.GetComponents<Component>())
        {
            var m = c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
            if (m == null) continue;
            object[] args = arg == null ? new object[0] : new[] { Parse(arg, m.GetParameters()[0].ParameterType) };
            // An exception thrown inside the invoked method is stored in full in Host.Errors and
            // reported by message only, so the session goes on. A Parse failure on the line above
            // is not caught here; it reaches Run's handler.
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e) { Host.Errors.Add(e.InnerException.ToString()); Host.Say("error: " + e.InnerException.Message); }
            return;
        }
        // Reached only when no component had a matching method.
        throw new ArgumentException($"{g.name} has no button {method}");
    }

    /// <summary>What physics would have done: a member of a component set to a value.</summary>
    static void Set(GameObject g, string member, string value)
    {
        // member has the form "Type.Name", for example "Rigidbody.mass". The component is matched
        // by its short type name, and the first match wins. Without a '.', parts[1] throws
        // IndexOutOfRangeException, which Run reports.
        var parts = member.Split('.');
        var c = g.GetComponents<Component>().FirstOrDefault(x => x.GetType().Name == parts[0]) ?? throw new ArgumentException($"{g.name} has no {parts[0]}");
        var f = c.GetType().GetField(parts[1]);
        var p = c.GetType().GetProperty(parts[1]);
        // A public field takes precedence over a property of the same name, and the property must
        // have a setter.
        if (f != null) f.SetValue(c, Parse(value, f.FieldType));
        else if (p != null && p.CanWrite) p.SetValue(c, Parse(value, p.PropertyType));
        else throw new ArgumentException($"{parts[0]} has no member {parts[1]}");
    }

    /// <summary>
    /// A Vector3 is typed as "x,y,z" with invariant numbers, such as "0,1.5,-3". Strings pass
    /// through unchanged, and bools use bool.Parse ("true" or "false" in any case). Every other
    /// type goes to Convert.ChangeType with the invariant culture.
    /// </summary>
    static object Parse(string s, Type t)
    {
        if (t == typeof(Vector3))
        {
            var v = s.Split(',').Select(Num).ToArray();
            return new Vector3(v[0], v[1], v[2]);
        }
        if (t == typeof(string)) return s;
        if (t == typeof(bool)) return bool.Parse(s);
        return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A menu panel in this list counts as shown only when it is active and near its in-position
    /// (see Show).
    /// </summary>
    static readonly string[] MenuPanels = { "SingleDifPanel", "MultiPanel", "MultiTourPanel", "Garage", "Market", "MotorInfo", "Upgrade", "Settings", "Clothes" };
    /// <summary>
    /// Panels in this list are reported only by whether they are active in the hierarchy.
    /// </summary>
    static readonly string[] Panels = { "CamEngeli", "RatePanel", "LoadPanel", "Star", "LevelKilit", "Faild", "VsPanel", "MultiKismi", "PasswaordPanel",
        "Countdown", "RevivePanel", "OfferPanel", "PausePanel", "Teklif", "FinishedPanel", "levelKapat" };

    /// <summary>The scene, the camera, the open panels and every text on screen.</summary>
    static void Show()
    {
        var cam = Camera.main;
        // Application.loadedLevel is the index of the scene loaded last.
        Host.Say($"scene {Application.loadedLevel}, camera {(cam ? cam.name + " at " + cam.transform.position : "none")}");
        var menu = Host.Components<Mennnuu>().FirstOrDefault();
        var away = new List<Transform>();
        foreach (var n in MenuPanels)
        {
            var t = Host.Find(n);
            // Without a Mennnuu component in the scene, the menu panels are not listed at all.
            if (t == null || menu == null) continue;
            // A panel within 20 units of its in-position is "in". SingleDifPanel is built at x
            // 2880 against Iceri at x 960, which is 1920 away, so while active and unmoved it
            // shows as "out".
            string state = !t.activeInHierarchy ? "hidden" : Vector3.Distance(t.transform.position, InTarget(menu, n)) < 20 ? "in" : "out";
            // Texts under an active panel that is "out" are left out of the text listing below.
            if (state == "out") away.Add(t.transform);
            Host.Say($"  panel {n}: {state}");
        }
        foreach (var n in Panels)
        {
            var g = Host.Find(n);
            if (g != null && g.activeInHierarchy) Host.Say($"  shown: {n}");
        }
        // A component counts as on screen when its object is active and no "out" panel is among
        // its ancestors.
        bool OnScreen(Component c) => c.gameObject.activeInHierarchy && !away.Any(a => IsUnder(c.transform, a));
        // Empty texts and disabled Text components are skipped. TextMesh gets no enabled check.
        foreach (var t in Host.Components<Text>().Where(t => OnScreen(t) && t.enabled && t.text != "").ToList())
            Host.Say($"  {t.name}: {t.text}");
        foreach (var t in Host.Components<TextMesh>().Where(t => OnScreen(t) && t.text != "").ToList())
            Host.Say($"  {t.name}: {t.text}");
    }

    /// <summary>
    /// Walks up the parent chain; a transform counts as under itself.
    /// </summary>
    static bool IsUnder(Transform t, Transform ancestor)
    {
        for (; t != null; t = t.parent) if (t == ancestor) return true;
        return false;
    }

    /// <summary>
    /// Garage, MotorInfo and Upgrade have their own in-points, and every other menu panel uses
    /// Iceri.
    /// </summary>
    static Vector3 InTarget(Mennnuu m, string panel) => (panel switch
    {
        "Garage" => m.IceriGarage,
        "MotorInfo" => m.IceriMotor,
        "Upgrade" => m.IceriUpgrade,
        _ => m.Iceri
    }).position;

    /// <summary>
    /// ShowObject prints public fields of these types, plus primitives and enums; fields of any
    /// other type are left out.
    /// </summary>
    static readonly Type[] Shown = { typeof(string), typeof(Vector3), typeof(Vector2), typeof(Color), typeof(JointLimits), typeof(Material) };

    /// <summary>One object: where it is, and the plain values of its components (whether a script is enabled among them).</summary>
    static void ShowObject(GameObject g)
    {
        Host.Say($"{g.name}: {(g.activeInHierarchy ? "active" : "inactive")} at {g.transform.position}, rotation {g.transform.eulerAngles}, {g.transform.childCount} children");
        foreach (var c in g.GetComponents<Component>())
        {
            var values = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Where(f => f.FieldType.IsPrimitive || f.FieldType.IsEnum || Shown.Contains(f.FieldType))
                .Select(f => $"{f.Name}={Value(f.GetValue(c))}");
            // For a Behaviour, the enabled flag is listed before the fields.
            if (c is Behaviour b) values = values.Prepend("enabled=" + b.enabled);
            Host.Say($"  {c.GetType().Name} {string.Join(" ", values)}");
        }
    }

    /// <summary>
    /// A Material prints its name and colour, or "none" when the reference fails Unity's bool test.
    /// JointLimits print min and max. Everything else is formatted with the invariant culture, so
    /// 0.5f prints as "0.5".
    /// </summary>
    static string Value(object v) => v switch
    {
        Material m => m ? $"{m.name} {m.color}" : "none",
        JointLimits l => $"({Value(l.min)}, {Value(l.max)})",
        _ => Convert.ToString(v, CultureInfo.InvariantCulture)
    };
}
