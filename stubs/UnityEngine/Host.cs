// Stand-in for the Unity engine's player loop and scene manager. The host (the example or a
// test) registers a builder for each scene, runs frames with a delta time and feeds input,
// clicks, triggers and pointer events. Nothing is simulated or drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Host
    {
        static readonly List<GameObject> live = new List<GameObject>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static int batchDepth;
        static List<GameObject> batch = new List<GameObject>();
        static int? pendingScene;
        static AsyncOperation pendingOp;

        /// <summary>Every line a player would see: Debug.Log, URLs opened, ads shown, scene loads.</summary>
        public static readonly List<string> Lines = new List<string>();
        /// <summary>Exceptions thrown by the scripts, logged and passed over as the engine does.</summary>
        public static readonly List<string> Errors = new List<string>();
        public static Action<string> Print = Console.WriteLine;
        public static bool QuitRequested;
        public static long FrameCount { get; private set; }
        /// <summary>Runs at the start of every frame's Update phase (the network stand-in uses it).</summary>
        public static event Action BeforeUpdate;

        internal static IEnumerable<GameObject> Live => live.Where(g => !g.destroyed);
        public static IEnumerable<T> Components<T>() => Live.ToList().SelectMany(g => g.Components.OfType<T>());

        public static void Say(string line)
        {
            Lines.Add(line);
            Print?.Invoke(line);
        }

        // ---- scenes ---------------------------------------------------------------------

        public static void RegisterScene(int index, Action builder) => scenes[index] = builder;
        public static void RegisterPrefab(string name, GameObject prefab) => prefabs[name] = prefab;
        internal static GameObject Prefab(string name) => prefabs.TryGetValue(name, out var p) ? p : null;

        /// <summary>Clears every object, the clock and the input, as a new run of the game.</summary>
        public static void Reset()
        {
            foreach (var g in live.ToList()) DestroyNow(g);
            live.Clear(); colliders.Clear(); doomed.Clear(); prefabs.Clear(); batch.Clear(); batchDepth = 0;
            pendingScene = null; pendingOp = null; Lines.Clear(); Errors.Clear(); QuitRequested = false;
            Time.Reset(); Input.Reset(); FrameCount = 0;
            AudioListener.volume = 1; QualitySettings.SetQualityLevel(0);
            Application.loadedLevel = -1;
        }

        /// <summary>Loads a scene at once (the host's start); the scripts' loads wait for the frame's end.</summary>
        public static void LoadScene(int index)
        {
            foreach (var g in live.Where(g => !g.destroyed && g.transform.parent == null && !g.persistent).ToList()) DestroyNow(g);
            live.RemoveAll(g => g.destroyed);
            Application.loadedLevel = index;
            Say("[scene " + index + " loaded]");
            BeginBatch();
            try { if (scenes.TryGetValue(index, out var build)) build(); }
            finally { EndBatch(); }
        }

        internal static void RequestScene(int index, AsyncOperation op)
        {
            pendingScene = index;
            if (op != null) pendingOp = op;
        }

        // ---- frames ---------------------------------------------------------------------

        public static void Frames(int n, float dt = 1f / 60f)
        {
            for (int i = 0; i < n && !QuitRequested; i++) Frame(dt);
        }

        public static void Frame(float dt = 1f / 60f)
        {
            FrameCount++;
            Time.Advance(dt);
            StartPhase();
            var running = AllBehaviours().Where(m => m.started).ToList();
            Time.fixedAccumulator += Time.deltaTime;
            Time.inFixed = true;
            while (Time.fixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0)
            {
                Time.fixedAccumulator -= Time.fixedDeltaTime;
                Each(running, "FixedUpdate");
            }
            Time.inFixed = false;
            BeforeUpdate?.Invoke();
            Each(running, "Update");
            RunCoroutines();
            foreach (var mb in running)
                if (!mb.destroyed && mb.isActiveAndEnabled && mb.gameObject.GetComponent(typeof(Animator)) != null) Invoke(mb, "OnAnimatorIK", 0);
            Each(running, "LateUpdate");
            Gizmos.Drawn.Clear();
            // Called every frame here, while Unity calls OnDrawGizmos only in the editor.
            Each(running, "OnDrawGizmos");
            EndOfFrame();
            Input.EndFrame();
        }

        static void StartPhase()
        {
            for (int round = 0; round < 10; round++)
            {
                var waiting = AllBehaviours().Where(m => m.awoken && !m.started && m.isActiveAndEnabled).ToList();
                if (waiting.Count == 0) break;
                foreach (var mb in waiting)
                    if (!mb.started && !mb.destroyed && mb.isActiveAndEnabled) { mb.started = true; Invoke(mb, "Start"); }
            }
        }

        static List<MonoBehaviour> AllBehaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var g in live.ToArray())
                if (!g.destroyed)
                    foreach (var c in g.components.ToArray())
                        if (c is MonoBehaviour mb && !mb.destroyed) list.Add(mb);
            return list;
        }

        static void Each(List<MonoBehaviour> running, string method)
        {
            foreach (var mb in running)
                if (!mb.destroyed && mb.isActiveAndEnabled) Invoke(mb, method);
        }

        static void EndOfFrame()
        {
            foreach (var d in doomed.Where(d => d.at <= Time.time).ToList())
            {
                doomed.Remove(d);
                DestroyNow(d.obj);
            }
            live.RemoveAll(g => g.destroyed);
            colliders.RemoveAll(c => c.destroyed);
            PlayerPrefs.Flush();
            if (pendingScene is int s)
            {
                pendingScene = null;
                var op = pendingOp; pendingOp = null;
                // The load completes inside this one end of frame, and only then does the
                // operation report progress 1, while in Unity an async load runs over several
                // frames and its progress rises in between.
                LoadScene(s);
                if (op != null) op.progress = 1f;
            }
        }

        // ---- coroutines -----------------------------------------------------------------

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            var co = new Coroutine { routine = routine, owner = owner, methodName = name, frameStarted = FrameCount };
            owner.coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            try
            {
                if (!co.routine.MoveNext()) { co.done = true; return; }
            }
            catch (Exception e) { co.done = true; Report(co.owner, e); return; }
            co.waitFor = co.routine.Current;
            if (co.waitFor is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
            else if (co.waitFor is IEnumerator nested) co.waitFor = StartRoutine(co.owner, nested, null);
        }

        static void RunCoroutines()
        {
            foreach (var mb in AllBehaviours())
            {
                if (mb.coroutines.Count == 0) continue;
                foreach (var co in mb.coroutines.ToList())
                {
                    if (co.done || co.frameStarted == FrameCount || mb.destroyed || !mb.gameObject.activeInHierarchy) continue;
                    bool ready = co.waitFor switch
                    {
                        WaitForSeconds _ => Time.time >= co.resumeAt,
                        AsyncOperation op => op.isDone,
                        Coroutine inner => inner.done,
                        _ => true
                    };
                    if (ready) Step(co);
                }
                mb.coroutines.RemoveAll(c => c.done);
            }
        }

        // ---- objects --------------------------------------------------------------------

        internal static void Register(GameObject g)
        {
            live.Add(g);
            if (batchDepth > 0) batch.Add(g);
        }

        internal static readonly List<Collider> colliders = new List<Collider>();

        internal static void Attach(GameObject g, Component c)
        {
            c.gameObject = g;
            if (c is Collider col) colliders.Add(col);
            if (c is Transform t) { g.transform = t; g.components.Insert(0, t); }
            else g.components.Add(c);
        }

        internal static RectTransform MakeRect(GameObject g)
        {
            if (g.transform is RectTransform r) return r;
            var old = g.transform;
            r = new RectTransform { localPosition = old.localPosition, localRotation = old.localRotation, localScale = old.localScale };
            r.gameObject = g;
            r.parentValue = old.parentValue;
            if (old.parentValue != null) old.parentValue.children[old.parentValue.children.IndexOf(old)] = r;
            foreach (var c in old.children) { c.parentValue = r; r.children.Add(c); }
            g.components[g.components.IndexOf(old)] = r;
            g.transform = r;
            return r;
        }

        static void BeginBatch() => batchDepth++;
        static void EndBatch()
        {
            if (--batchDepth > 0) return;
            var created = batch; batch = new List<GameObject>();
            foreach (var g in created) if (g.activeInHierarchy) Activate(g);
        }

        internal static List<(GameObject, bool)> ActiveStates(GameObject g)
        {
            var list = new List<(GameObject, bool)>();
            void Walk(Transform t) { list.Add((t.gameObject, t.gameObject.activeInHierarchy)); foreach (var c in t.children) Walk(c); }
            Walk(g.transform);
            return list;
        }

        internal static void ApplyActivation(List<(GameObject g, bool was)> before)
        {
            if (batchDepth > 0) return;
            foreach (var (g, was) in before)
            {
                bool now = g.activeInHierarchy;
                if (now && !was) Activate(g);
                else if (was && !now) Deactivate(g);
            }
        }

        static void Activate(GameObject g)
        {
            foreach (var mb in g.Components.OfType<MonoBehaviour>())
            {
                if (!g.activeInHierarchy) return;
                AwakeAndEnable(mb);
            }
        }

        static void AwakeAndEnable(MonoBehaviour mb)
        {
            if (!mb.awoken) { mb.awoken = true; Invoke(mb, "Awake"); }
            if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Invoke(mb, "OnEnable");
        }

        static void Deactivate(GameObject g)
        {
            foreach (var mb in g.Components.OfType<MonoBehaviour>())
            {
                if (mb.awoken && mb.enabled) Invoke(mb, "OnDisable");
                foreach (var co in mb.coroutines) co.done = true;
            }
        }

        internal static void Wake(MonoBehaviour mb)
        {
            if (batchDepth == 0) AwakeAndEnable(mb);
        }

        internal static void ScheduleDestroy(Object obj, float at) => doomed.Add((obj, at));

        static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            if (obj is GameObject g)
            {
                foreach (var c in g.transform.children.ToList()) DestroyNow(c.gameObject);
                if (g.activeInHierarchy) Deactivate(g);
                foreach (var mb in g.Components.OfType<MonoBehaviour>()) if (mb.awoken) Invoke(mb, "OnDestroy");
                foreach (var c in g.components) c.destroyed = true;
                g.transform.parentValue?.children.Remove(g.transform);
                g.destroyed = true;
            }
            else if (obj is Transform t) DestroyNow(t.gameObject);
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb && mb.awoken)
                {
                    if (mb.isActiveAndEnabled) Invoke(mb, "OnDisable");
                    Invoke(mb, "OnDestroy");
                    foreach (var co in mb.coroutines) co.done = true;
                }
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        /// <summary>Instantiate: a deep copy of the hierarchy, links inside it pointing at the copies.</summary>
        internal static Object Copy(Object original, Vector3? position, Quaternion? rotation)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                var copy = original.CloneShallow();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            BeginBatch();
            GameObject root;
            try
            {
                root = CopyTree(source, null, map);
                root.name = source.name + "(Clone)";
                foreach (var pair in map.ToList())
                    if (pair.Value is Component c && !(c is Transform)) Remap(c, map);
                root.transform.position = position ?? source.transform.position;
                root.transform.rotation = rotation ?? source.transform.rotation;
            }
            finally { EndBatch(); }
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.name) { tag = src.tag, layer = src.layer };
            g.activeSelfValue = src.activeSelfValue;
            map[src] = g;
            if (src.transform is RectTransform sr) { var r = MakeRect(g); r.sizeDelta = sr.sizeDelta; r.anchoredPosition = sr.anchoredPosition; }
            var t = g.transform;
            t.localPosition = src.transform.localPosition; t.localRotation = src.transform.localRotation; t.localScale = src.transform.localScale;
            map[src.transform] = t;
            if (parent != null) { t.parentValue = parent; parent.children.Add(t); }
            foreach (var c in src.Components)
            {
                if (c is Transform) continue;
                var clone = (Component)c.CloneShallow();
                // MemberwiseClone copies every field, private and unserialized ones included,
                // while Unity's Instantiate copies only serialized fields, so there the rest start
                // at their initial values.
                if (clone is MonoBehaviour mb) { mb.awoken = false; mb.started = false; mb.coroutines = new List<Coroutine>(); }
                Attach(g, clone);
                map[c] = clone;
            }
            foreach (var child in src.transform.children) CopyTree(child.gameObject, t, map);
            return g;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type type = c.GetType(); type != typeof(Component) && type != null; type = type.BaseType)
            {
                if (type == typeof(MonoBehaviour) || type == typeof(Behaviour)) continue;
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v is Object o) { if (map.TryGetValue(o, out var m)) f.SetValue(c, m); }
                    else if (v is Array a)
                    {
                        var copy = (Array)a.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var me)) copy.SetValue(me, i);
                        f.SetValue(c, copy);
                    }
                    else if (v is IList list && v.GetType().IsGenericType)
                    {
                        var copy = (IList)Activator.CreateInstance(v.GetType());
                        foreach (var e in list) copy.Add(e is Object eo && map.TryGetValue(eo, out var me) ? me : e);
                        f.SetValue(c, copy);
                    }
                }
            }
        }

        // ---- messages -------------------------------------------------------------------

        internal static MethodInfo FindMethod(Type type, string name, int argc)
        {
            if (methods.TryGetValue((type, name, argc), out var m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argc);
            return methods[(type, name, argc)] = m;
        }

        internal static bool Invoke(MonoBehaviour mb, string name, params object[] args)
        {
            var m = FindMethod(mb.GetType(), name, args.Length);
            if (m == null) return false;
            object result = null;
            try { result = m.Invoke(mb, args); }
            catch (TargetInvocationException e) { Report(mb, e.InnerException); }
            if (result is IEnumerator routine) StartRoutine(mb, routine, name);
            return true;
        }

        static void Report(MonoBehaviour mb, Exception e)
        {
            string at = e.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
            string line = $"{e.GetType().Name}: {e.Message} ({mb?.GetType().Name} on {mb?.gameObject?.name}) {at}";
            Errors.Add(line);
            Console.Error.WriteLine(Environment.GetEnvironmentVariable("HOST_TRACE") == null ? line : e.ToString());
        }

        /// <summary>A message by name to every script of the object, private methods included.</summary>
        public static void Send(GameObject g, string method, params object[] args)
        {
            foreach (var mb in g.Components.OfType<MonoBehaviour>()) Invoke(mb, method, args);
        }

        /// <summary>A message to every script of every active object (the network's callbacks).</summary>
        public static void Broadcast(string method, params object[] args)
        {
            foreach (var mb in AllBehaviours().Where(m => m.gameObject.activeInHierarchy)) Invoke(mb, method, args);
        }

        // ---- host entries: what the player and physics do ----------------------------

        public static GameObject Find(string name) => Live.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? Live.FirstOrDefault(g => g.name == name);
        public static IEnumerable<GameObject> FindAll(string name) => Live.Where(g => g.name == name);

        /// <summary>A tap on the object: OnMouseDown, as Unity sends it to an active object with a collider.</summary>
        public static bool Click(GameObject g)
        {
            // Only the presence of a collider is checked here, not whether it is enabled or on the
            // Ignore Raycast layer, while Unity's mouse ray would not reach such a collider.
            if (g == null || !g.activeInHierarchy || g.GetComponent<Collider>() == null) return false;
            Send(g, "OnMouseDown");
            return true;
        }

        /// <summary>Two colliders meet: OnTriggerEnter goes to the scripts of both objects.</summary>
        public static void Trigger(GameObject g, GameObject other)
        {
            // Sent regardless of isTrigger or any Rigidbody, while Unity sends OnTriggerEnter only
            // when one of the colliders is a trigger and one of the objects has a Rigidbody.
            Send(g, "OnTriggerEnter", other.GetComponent<Collider>());
            Send(other, "OnTriggerEnter", g.GetComponent<Collider>());
        }

        public static void Pointer(GameObject g, string kind)
        {
            var data = new PointerEventData();
            // Handlers get the event even on disabled components or inactive objects here, while
            // Unity's EventSystem sends it only to active and enabled ones.
            foreach (var c in g.Components)
            {
                if (kind == "enter" && c is IPointerEnterHandler en) en.OnPointerEnter(data);
                if (kind == "exit" && c is IPointerExitHandler ex) ex.OnPointerExit(data);
                if (kind == "down" && c is IPointerDownHandler dn) dn.OnPointerDown(data);
                if (kind == "up" && c is IPointerUpHandler up) up.OnPointerUp(data);
            }
        }

        /// <summary>A joint breaks: OnJointBreak, then the HingeJoint is gone.</summary>
        public static void BreakJoint(GameObject g, float force = float.PositiveInfinity)
        {
            var joint = g.GetComponent<HingeJoint>();
            if (joint == null) return;
            Send(g, "OnJointBreak", force);
            DestroyNow(joint);
        }
    }
}
