// Stand-in for UnityEngine.SceneManagement: scenes are built in code by the start's scene table
// (Engine.Scenes). Loading a scene (at the end of the frame, as Unity does) destroys every object that is
// not DontDestroyOnLoad, builds the named scene and raises sceneLoaded and activeSceneChanged.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
        public bool isLoaded => name != null;
        public bool IsValid() => name != null;
        public string path => "Assets/Scenes/" + name + ".unity";
        public GameObject[] GetRootGameObjects() => Engine.Roots().Where(g => !g.dontDestroy).ToArray();
        public static bool operator ==(Scene a, Scene b) => a.name == b.name;
        public static bool operator !=(Scene a, Scene b) => a.name != b.name;
        public override bool Equals(object o) => o is Scene s && s == this;
        public override int GetHashCode() => name?.GetHashCode() ?? 0;
    }

    public static class SceneManager
    {
        /// <summary>The game's scenes in build order (for build indexes).</summary>
        public static readonly string[] BuildOrder = { "Start", "Start2", "MainMenu", "MainMenuAfterStart", "Loading", "Haus1", "Haus2", "Haus3", "Haus4", "Haus5", "Haus6", "Haus7", "Haus8", "Haus9", "Haus10", "Haus11", "dieded", "LeerSchwarz", "ChangeLog" };
        static Scene active;
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene, Scene> activeSceneChanged;
        public static event Action<Scene> sceneUnloaded;
        public static int sceneCount => 1;
        public static int sceneCountInBuildSettings => BuildOrder.Length;

        public static Scene GetActiveScene() => active;
        public static Scene GetSceneAt(int i) => active;
        public static Scene GetSceneByName(string n) => active.name == n ? active : default;

        public static void LoadScene(string name) => LoadScene(name, LoadSceneMode.Single);
        public static void LoadScene(int index) => LoadScene(BuildOrder[index]);
        public static void LoadScene(string name, LoadSceneMode mode)
        {
            if (!Engine.Scenes.ContainsKey(name)) { Debug.LogError($"Scene '{name}' couldn't be loaded because it has not been added to the build settings"); return; }
            Engine.pendingScene = name;
        }
        public static void LoadScene(int index, LoadSceneMode mode) => LoadScene(BuildOrder[index], mode);
        public static AsyncOperation LoadSceneAsync(string name) => LoadSceneAsync(name, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(int index) => LoadSceneAsync(BuildOrder[index]);
        public static AsyncOperation LoadSceneAsync(string name, LoadSceneMode mode)
        {
            var op = new AsyncOperation();
            int before = loads;
            op.doneWhen = () => loads > before;
            LoadScene(name, mode);
            return op;
        }
        public static AsyncOperation UnloadSceneAsync(string name) => new AsyncOperation();
        public static bool SetActiveScene(Scene s) => true;

        static int loads;
        internal static void Reset() { active = default; loads = 0; sceneLoaded = null; activeSceneChanged = null; sceneUnloaded = null; }

        /// <summary>Loads a scene now (the start's first scene; otherwise at the end of a frame).</summary>
        public static void LoadNow(string name)
        {
            var old = active;
            foreach (var root in Engine.Roots().Where(g => !g.dontDestroy).ToArray()) Engine.DestroyNow(root);
            if (old.name != null) sceneUnloaded?.Invoke(old);
            active = new Scene { name = name, buildIndex = Array.IndexOf(BuildOrder, name) };
            Time.levelLoadTime = Time.time;
            Debug.Log($"[scene] {name}");
            Engine.BuildScene(Engine.Scenes[name]);
            loads++;
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
            activeSceneChanged?.Invoke(old, active);
        }
    }
}
