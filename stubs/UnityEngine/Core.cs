// Stand-in for the rest of Unity's core module: Time (simulated, a fixed step a frame), Random (seedable),
// Debug (prints to standard output), Application and PlayerPrefs (kept in a file under a folder given by a
// setting), Input state (set by the start or a test, one frame at a time), Cursor, Screen, LayerMask,
// Resources (prefabs of the start's table, blank art), yield instructions and the attributes src uses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>The stand-ins' settings (environment variables); see README.</summary>
    public static class Settings
    {
        public static string Get(string name, string fallback = null) => Environment.GetEnvironmentVariable(name) is string v && v != "" ? v : fallback;
        public static string DataFolder => Get("GAME_DATA_DIR", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".geisterjagd"));
    }

    public static class Time
    {
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float deltaTime => Engine.Step * timeScale;
        public static float unscaledDeltaTime => Engine.Step;
        public static float fixedDeltaTime { get; set; } = Engine.Step;
        public static float smoothDeltaTime => deltaTime;
        public static float fixedTime => time;
        public static float timeSinceLevelLoad => time - levelLoadTime;
        public static float realtimeSinceStartup => unscaledTime;
        public static int frameCount => Engine.FrameCount;
        internal static float levelLoadTime;
        static bool first = true;
        internal static void BeginFrame()
        {
            if (first) { first = false; return; }
            time += deltaTime; unscaledTime += Engine.Step;
        }
        internal static void Reset() { time = 0; unscaledTime = 0; timeScale = 1; first = true; levelLoadTime = 0; }
    }

    public static class Random
    {
        static System.Random rng = Fresh();
        static System.Random Fresh() => new System.Random(int.TryParse(Settings.Get("GAME_SEED"), out var s) ? s : 12345);
        static Random() => Engine.Resetting += () => rng = Fresh(); // a fresh world starts from the seed again, as a new process does
        public static void InitState(int seed) => rng = new System.Random(seed);
        public static float value => (float)rng.NextDouble();
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
        public static Vector3 insideUnitSphere { get { Vector3 v; do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f); return v; } }
        public static Vector2 insideUnitCircle { get { Vector2 v; do v = new Vector2(Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f); return v; } }
        public static Vector3 onUnitSphere => insideUnitSphere.normalized;
        public static Quaternion rotation => Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f));
        public static Color ColorHSV() => Color.HSVToRGB(value, value, value);
        public static Color ColorHSV(float hMin, float hMax, float sMin = 0, float sMax = 1, float vMin = 0, float vMax = 1) => Color.HSVToRGB(Range(hMin, hMax), Range(sMin, sMax), Range(vMin, vMax));
    }

    public static class Debug
    {
        /// <summary>Every line logged, for the start and the tests.</summary>
        public static readonly List<string> Lines = new List<string>();
        static void Write(string kind, object m)
        {
            var line = kind + (m?.ToString() ?? "Null");
            lock (Lines) Lines.Add(line);
            Console.WriteLine(line);
        }
        public static void Log(object m) => Write("", m);
        public static void Log(object m, Object context) => Write("", m);
        public static void LogFormat(string f, params object[] a) => Write("", string.Format(f, a));
        public static void LogWarning(object m) => Write("Warning: ", m);
        public static void LogWarning(object m, Object context) => Write("Warning: ", m);
        public static void LogError(object m) => Write("Error: ", m);
        public static void LogError(object m, Object context) => Write("Error: ", m);
        public static void LogErrorFormat(string f, params object[] a) => Write("Error: ", string.Format(f, a));
        static readonly HashSet<string> seen = new HashSet<string>();
        // An exception thrown again at the same place is printed once (as Unity's console collapses it).
        public static void LogException(Exception e)
        {
            if (seen.Add(e.GetType() + e.Message + e.StackTrace?.Split('\n')[0])) Write("Exception: ", e);
        }
        public static void Assert(bool c, object m = null) { if (!c) Write("Assertion failed: ", m); }
        public static void DrawLine(Vector3 a, Vector3 b, Color c = default, float d = 0) { }
        public static void DrawRay(Vector3 a, Vector3 b, Color c = default, float d = 0) { }
        public static void Break() { }
        public static bool isDebugBuild => true;
    }

    public enum RuntimePlatform { WindowsPlayer, LinuxPlayer, WindowsEditor }

    public static class Application
    {
        public static string persistentDataPath => Folder("persistent");
        public static string dataPath => Folder("data");
        public static string streamingAssetsPath => Folder(Path.Combine("data", "StreamingAssets"));
        static string Folder(string sub) { var p = Path.Combine(Settings.DataFolder, sub); Directory.CreateDirectory(p); return p; }
        public static string version => Settings.Get("GAME_VERSION", "1.0");
        public static string productName => "Geisterjagd";
        public static string companyName => "";
        public static string systemLanguage => "German";
        public static bool isFocused => true;
        public static bool isPlaying => true;
        public static bool isEditor => false;
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static bool isQuitting { get; private set; }
        public static event Action quitting;
        public static void Quit() => Quit(0);
        public static void Quit(int code)
        {
            if (isQuitting) return;
            Debug.Log("Application.Quit");
            isQuitting = true;
            Engine.Quit();
            quitting?.Invoke();
        }
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
        internal static void Reset() => isQuitting = false;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> cache;
        static string file => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
        static Dictionary<string, JsonElement> Data
        {
            get
            {
                if (cache == null)
                    cache = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file)) : new Dictionary<string, JsonElement>();
                return cache;
            }
        }
        static void Set(string k, object v) { Data[k] = JsonSerializer.SerializeToElement(v); Save(); }
        public static void SetInt(string k, int v) => Set(k, v);
        public static void SetFloat(string k, float v) => Set(k, v);
        public static void SetString(string k, string v) => Set(k, v);
        public static int GetInt(string k, int d = 0) => Data.TryGetValue(k, out var e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out var v) ? v : d;
        public static float GetFloat(string k, float d = 0) => Data.TryGetValue(k, out var e) && e.ValueKind == JsonValueKind.Number ? e.GetSingle() : d;
        public static string GetString(string k, string d = "") => Data.TryGetValue(k, out var e) && e.ValueKind == JsonValueKind.String ? e.GetString() : d;
        public static bool HasKey(string k) => Data.ContainsKey(k);
        public static void DeleteKey(string k) { Data.Remove(k); Save(); }
        public static void DeleteAll() { Data.Clear(); Save(); }
        public static void Save() => File.WriteAllText(file, JsonSerializer.Serialize(Data));
        /// <summary>Forgets the cached values so the file is read again (a new process).</summary>
        public static void Reload() => cache = null;
    }

    public enum CursorLockMode { None, Locked, Confined }
    public enum CursorMode { Auto, ForceSoftware }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        public static CursorLockMode lockState { get; set; }
        public static void SetCursor(Texture2D tex, Vector2 hotspot, CursorMode mode) { }
    }

    public enum FullScreenMode { ExclusiveFullScreen, FullScreenWindow, MaximizedWindow, Windowed }

    public struct Resolution
    {
        public int width, height;
        public int refreshRate;
        public RefreshRate refreshRateRatio => new RefreshRate { numerator = (uint)refreshRate, denominator = 1 };
        public override string ToString() => $"{width} x {height} @ {refreshRate}Hz";
    }
    public struct RefreshRate { public uint numerator, denominator; public double value => denominator == 0 ? 0 : (double)numerator / denominator; }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static bool fullScreen { get; set; } = true;
        public static FullScreenMode fullScreenMode { get; set; } = FullScreenMode.FullScreenWindow;
        public static Resolution currentResolution => new Resolution { width = width, height = height, refreshRate = 60 };
        public static Resolution[] resolutions => new[] { new Resolution { width = 1280, height = 720, refreshRate = 60 }, new Resolution { width = 1920, height = 1080, refreshRate = 60 } };
        public static float dpi => 96f;
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
        public static void SetResolution(int w, int h, FullScreenMode mode) { width = w; height = h; fullScreenMode = mode; }
        public static void SetResolution(int w, int h, FullScreenMode mode, RefreshRate r) => SetResolution(w, h, mode);
        public static void SetResolution(int w, int h, bool full, int rate) => SetResolution(w, h, full);
    }

    public struct LayerMask
    {
        public int value;
        static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        public static implicit operator int(LayerMask m) => m.value;
        public static implicit operator LayerMask(int v) => new LayerMask { value = v };
        // A name the project does not list gets a fixed user layer 8-19 (a stable hash, the same in every run), below
        // the layers 20-31 that the game gives its players by number.
        public static int NameToLayer(string n) { int i = Array.IndexOf(names, n); return i >= 0 ? i : n == "" ? -1 : 8 + (n.Aggregate(0, (h, c) => unchecked(h * 31 + c)) & 0x7fffffff) % 12; }
        public static string LayerToName(int l) => l >= 0 && l < names.Length ? names[l] : "";
        public static int GetMask(params string[] layers) { int m = 0; foreach (var l in layers) { int i = NameToLayer(l); if (i >= 0) m |= 1 << i; } return m; }
    }

    public class YieldInstruction { }
    public class WaitForSeconds : YieldInstruction { internal float seconds, until; public WaitForSeconds(float s) { seconds = s; } }
    public class WaitForSecondsRealtime : CustomYieldInstruction { internal float seconds, until; public WaitForSecondsRealtime(float s) { seconds = s; } public override bool keepWaiting => Time.realtimeSinceStartup < until; }
    public class WaitForEndOfFrame : YieldInstruction { }
    public class WaitForFixedUpdate : YieldInstruction { }
    public abstract class CustomYieldInstruction : System.Collections.IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }
    public class WaitUntil : CustomYieldInstruction { readonly Func<bool> p; public WaitUntil(Func<bool> p) { this.p = p; } public override bool keepWaiting => !p(); }
    public class WaitWhile : CustomYieldInstruction { readonly Func<bool> p; public WaitWhile(Func<bool> p) { this.p = p; } public override bool keepWaiting => p(); }

    public class AsyncOperation : YieldInstruction
    {
        internal Func<bool> doneWhen = () => true;
        public virtual bool isDone => doneWhen();
        public float progress => isDone ? 1f : 0f;
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
        public event Action<AsyncOperation> completed;
        internal void Complete() => completed?.Invoke(this);
    }
    public class ResourceRequest : AsyncOperation { public Object asset { get; internal set; } }

    public static class Resources
    {
        /// <summary>A prefab of the start's table, or a blank placeholder named after the path for art.</summary>
        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path, Type t)
        {
            var prefab = Engine.Prefab(path);
            if (prefab != null)
            {
                if (t.IsAssignableFrom(typeof(GameObject))) return prefab;
                if (typeof(Component).IsAssignableFrom(t)) return prefab.GetComponent(t);
            }
            if (t == typeof(Object) || t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) || t.IsAbstract) return null;
            var art = (Object)Activator.CreateInstance(t);
            art.name = path.Split('/').Last();
            return art;
        }
        public static T[] LoadAll<T>(string path) where T : Object => new T[0];
        public static ResourceRequest LoadAsync<T>(string path) where T : Object => new ResourceRequest { asset = Load<T>(path) };
        public static void UnloadUnusedAssets() { }
    }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : Attribute { public HeaderAttribute(string h) { } }
    [AttributeUsage(AttributeTargets.Field)] public class TextAreaAttribute : Attribute { public TextAreaAttribute() { } public TextAreaAttribute(int a, int b) { } }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float h) { } }
    [AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float a, float b) { } }
    [AttributeUsage(AttributeTargets.Field)] public class TooltipAttribute : Attribute { public TooltipAttribute(string t) { } }
    [AttributeUsage(AttributeTargets.Field)] public class MultilineAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu(string m) { } public AddComponentMenu(string m, int o) { } }
    [AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class ExecuteAlways : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class DisallowMultipleComponent : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public class ContextMenu : Attribute { public ContextMenu(string m) { } }
    [AttributeUsage(AttributeTargets.Class)] public class CreateAssetMenuAttribute : Attribute { public string fileName { get; set; } public string menuName { get; set; } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type a) { m_Type0 = a; }
        public RequireComponent(Type a, Type b) { m_Type0 = a; m_Type1 = b; }
        public RequireComponent(Type a, Type b, Type c) { m_Type0 = a; m_Type1 = b; m_Type2 = c; }
    }
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
    }
}
