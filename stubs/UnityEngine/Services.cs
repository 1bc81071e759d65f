// Stand-in for the Unity engine's services: Time, Input, PlayerPrefs (kept in a file), Application,
// Screen, quality and render settings, Debug, Gizmos, Resources and SceneManager. Only what this
// project's scripts call, plus the host entries that feed input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        static float dt;
        internal static bool inFixed;
        internal static float fixedAccumulator;
        public static float time { get; private set; }
        public static float deltaTime => inFixed ? fixedDeltaTime : dt;
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1f;

        internal static void Advance(float unscaled)
        {
            dt = unscaled * timeScale;
            time += dt;
        }
        internal static void Reset() { time = 0; dt = 0; fixedAccumulator = 0; timeScale = 1; fixedDeltaTime = 0.02f; }
    }

    public enum KeyCode
    {
        None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Space, Return, Escape, Home, RightShift, LeftShift, UpArrow, DownArrow, LeftArrow, RightArrow
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 acceleration { get; private set; }

        public static bool GetKey(KeyCode k) => held.Contains(k);
        public static bool GetKeyDown(KeyCode k) => down.Contains(k);
        /// <summary>
        /// An axis returns exactly the last value the host set, with no ramping, whereas Unity's
        /// GetAxis smooths keyboard axes over time.
        /// </summary>
        public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0f;

        // Host entries.
        public static void PressKey(KeyCode k) { if (held.Add(k)) down.Add(k); }
        public static void ReleaseKey(KeyCode k) => held.Remove(k);
        public static void SetAxis(string name, float value) => axes[name] = value;
        public static void SetTilt(float x) => acceleration = new Vector3(x, 0, 0);
        internal static void EndFrame() => down.Clear();
        internal static void Reset() { held.Clear(); down.Clear(); axes.Clear(); acceleration = Vector3.zero; }
    }

    /// <summary>Typed key/value store kept in a file; PLAYERPREFS_PATH points it elsewhere.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static bool dirty;

        public static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_PATH")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "motorbike-playerprefs.txt");

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath))
                    {
                        var p = line.Split('\t');
                        if (p.Length != 3) continue;
                        string key = Uri.UnescapeDataString(p[1]), v = Uri.UnescapeDataString(p[2]);
                        values[key] = p[0] == "i" ? int.Parse(v, CultureInfo.InvariantCulture)
                                    : p[0] == "f" ? float.Parse(v, CultureInfo.InvariantCulture) : (object)v;
                    }
                return values;
            }
        }

        /// <summary>Forgets what is in memory, so the next read loads the file again (a new run).</summary>
        public static void Reload() { values = null; dirty = false; }

        public static int GetInt(string key, int def = 0) => Values.TryGetValue(key, out var v) && v is int i ? i : def;
        public static float GetFloat(string key, float def = 0f) => Values.TryGetValue(key, out var v) && v is float f ? f : def;
        public static string GetString(string key, string def = "") => Values.TryGetValue(key, out var v) && v is string s ? s : def;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void SetInt(string key, int v) { Values[key] = v; dirty = true; }
        public static void SetFloat(string key, float v) { Values[key] = v; dirty = true; }
        public static void SetString(string key, string v) { Values[key] = v ?? ""; dirty = true; }
        public static void DeleteAll() { Values.Clear(); dirty = true; }
        public static void Save() { dirty = true; Flush(); }
        public static IEnumerable<KeyValuePair<string, object>> All => Values.OrderBy(p => p.Key, StringComparer.Ordinal);

        internal static void Flush()
        {
            if (!dirty || values == null) return;
            dirty = false;
            string dir = Path.GetDirectoryName(FilePath);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllLines(FilePath, values.Select(p =>
                (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + Uri.EscapeDataString(p.Key) + "\t"
                + Uri.EscapeDataString(Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
        }
    }

    public enum SystemLanguage { Arabic, ChineseSimplified, English, French, German, Portuguese, Russian, Spanish, Turkish, Unknown }

    public static class Application
    {
        public static int loadedLevel { get; internal set; } = -1;

        public static SystemLanguage systemLanguage
        {
            get
            {
                // Any Chinese culture gives ChineseSimplified, and each language not listed gives
                // Unknown; Unity reports the system language itself and also has
                // ChineseTraditional and many more values.
                switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "ar": return SystemLanguage.Arabic;
                    case "zh": return SystemLanguage.ChineseSimplified;
                    case "en": return SystemLanguage.English;
                    case "fr": return SystemLanguage.French;
                    case "de": return SystemLanguage.German;
                    case "pt": return SystemLanguage.Portuguese;
                    case "ru": return SystemLanguage.Russian;
                    case "es": return SystemLanguage.Spanish;
                    case "tr": return SystemLanguage.Turkish;
                    default: return SystemLanguage.Unknown;
                }
            }
        }

        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
        /// <summary>
        /// Nothing is opened here: the address is only printed through the host, unlike Unity,
        /// which opens it in the browser.
        /// </summary>
        public static void OpenURL(string url) => Host.Say("[open url] " + url);
        /// <summary>
        /// Quit only prints and sets a flag for the host to act on, whereas Unity closes the
        /// player.
        /// </summary>
        public static void Quit() { Host.Say("[quit]"); Host.QuitRequested = true; }
    }

    public static class Screen
    {
        /// <summary>
        /// This is a fixed, writable number; Unity's Screen.width is read-only and reports the real
        /// window width.
        /// </summary>
        public static int width = 1920;
    }

    public static class QualitySettings
    {
        static int level;
        public static void SetQualityLevel(int index) => level = index;
        public static int GetQualityLevel() => level;
    }

    public static class RenderSettings
    {
        public static Material skybox;
        public static Color ambientSkyColor, ambientEquatorColor, ambientGroundColor, fogColor;
        public static bool fog;
        public static float fogDensity;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Say(Convert.ToString(message, CultureInfo.InvariantCulture));
    }

    public static class Gizmos
    {
        public static Color color;
        /// <summary>What was drawn in the last frame (as the editor's scene view): (centre, size, colour).</summary>
        public static readonly List<(Vector3 center, Vector3 size, Color color)> Drawn = new List<(Vector3, Vector3, Color)>();
        public static void DrawCube(Vector3 center, Vector3 size) => Drawn.Add((center, size, color));
    }

    public class TextAsset : Object
    {
        public string text;
    }

    /// <summary>Files under the game's Resources folder, and prefabs the host registers by name.</summary>
    public static class Resources
    {
        public static string Folder = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static Object Load(string name) => Load(name, typeof(Object));
        public static T Load<T>(string name) where T : Object => Load(name, typeof(T)) as T;
        public static Object Load(string name, Type type)
        {
            var prefab = Host.Prefab(name);
            if (prefab != null && type.IsInstanceOfType(prefab)) return prefab;
            string file = Directory.Exists(Folder) ? Directory.GetFiles(Folder, name + ".*").FirstOrDefault() : null;
            if (file == null) return null;
            // A .mat file gives a Material with no shader, and any other match becomes a TextAsset
            // holding the file's text, unlike Unity, which loads each asset as its own imported
            // type.
            Object asset = Path.GetExtension(file) == ".mat" ? new Material((Shader)null) : (Object)new TextAsset { text = File.ReadAllText(file) };
            asset.name = name;
            return type.IsInstanceOfType(asset) ? asset : null;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int index) => Host.RequestScene(index, null);
        public static AsyncOperation LoadSceneAsync(int index)
        {
            var op = new AsyncOperation();
            Host.RequestScene(index, op);
            return op;
        }
    }
}
