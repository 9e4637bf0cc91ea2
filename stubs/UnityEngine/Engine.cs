// Stand-in for the Unity player loop (not part of Unity's API): the in-process world of objects, the life
// cycle in Unity's order (Awake, OnEnable, Start, FixedUpdate, the physics step's trigger messages, Update,
// coroutines, LateUpdate, OnDisable, OnDestroy), coroutines, Invoke, SendMessage, Destroy at the end of the
// frame, Instantiate's deep copy, and the scene and prefab table that the start registers.
// The start and the tests drive it: Frame().
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<(Object obj, float at)> toDestroy = new List<(Object, float)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>The scene table: scene name to the code that builds it (filled by the start).</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        /// <summary>Prefabs by resource path; each is built once, on first use, outside the scene.</summary>
        public static readonly Dictionary<string, Func<GameObject>> Prefabs = new Dictionary<string, Func<GameObject>>();
        static readonly Dictionary<string, GameObject> builtPrefabs = new Dictionary<string, GameObject>();
        internal static bool BuildingAsset;
        internal static string pendingScene;
        internal static Action<string> sceneLoadedHook;

        /// <summary>Raised at the start of each frame, before Start and Update (stand-ins deliver their callbacks here).</summary>
        public static event Action FrameStarted;
        /// <summary>Raised by Reset, so that stand-ins clear their state too.</summary>
        public static event Action Resetting;

        /// <summary>Frames run so far.</summary>
        public static int FrameCount { get; private set; }
        /// <summary>The fixed step each frame advances simulated time by.</summary>
        public const float Step = 0.02f;

        internal static void Register(GameObject g) => objects.Add(g);
        internal static IEnumerable<GameObject> AllObjects() => objects.Where(g => !g.destroyed && !g.isAsset).ToArray();
        internal static IEnumerable<GameObject> Roots() => AllObjects().Where(g => g.transform.parent == null);

        internal static IEnumerable<Object> FindObjects(Type t, bool includeInactive)
        {
            if (typeof(GameObject).IsAssignableFrom(t)) return AllObjects().Where(g => includeInactive || g.activeInHierarchy);
            return AllObjects().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.GetComponents(t));
        }

        /// <summary>Clears the whole world and time: a fresh process, for tests.</summary>
        public static void Reset()
        {
            foreach (var g in objects) { g.destroyed = true; foreach (var c in g.components) c.destroyed = true; }
            objects.Clear(); behaviours.Clear(); toDestroy.Clear(); routines.Clear(); invokes.Clear();
            builtPrefabs.Clear(); pendingScene = null; FrameCount = 0;
            Time.Reset(); Input.Clear();
            SceneManager.Reset(); Application.Reset(); PlayerPrefs.Reload();
            Resetting?.Invoke();
        }

        /// <summary>The prefab registered under a resource path (built once, not part of any scene).</summary>
        public static GameObject Prefab(string path)
        {
            path = path.Replace('\\', '/');
            if (builtPrefabs.TryGetValue(path, out var p) && p != null) return p;
            if (!Prefabs.TryGetValue(path, out var build)) return null;
            bool was = BuildingAsset;
            BuildingAsset = true;
            try { p = build(); }
            finally { BuildingAsset = was; }
            p.name = path.Split('/').Last();
            return builtPrefabs[path] = p;
        }

        // ---- life cycle ----

        internal static MethodInfo FindMethod(Type t, string name)
        {
            if (methods.TryGetValue((t, name), out var m)) return m;
            for (var ty = t; ty != null && ty != typeof(MonoBehaviour) && m == null; ty = ty.BaseType)
                m = ty.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                      .Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
            return methods[(t, name)] = m;
        }

        /// <summary>Calls a message method (Awake, Update, a SendMessage target …) if the component has it.</summary>
        internal static bool Call(MonoBehaviour b, string name, object arg = null)
        {
            var m = FindMethod(b.GetType(), name);
            if (m == null) return false;
            try
            {
                var ps = m.GetParameters();
                var r = m.Invoke(b, ps.Length == 0 ? null : new[] { arg });
                if (r is IEnumerator e && b.isActiveAndEnabled) StartCoroutine(b, e);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
            catch (ArgumentException ex) { Debug.LogException(ex); }
            return true;
        }

        static List<MonoBehaviour> deferred;

        /// <summary>Builds a scene: Awake and OnEnable wait until every object of it stands, with its fields set, as in Unity.</summary>
        public static void BuildScene(Action build)
        {
            var outer = deferred;
            deferred = new List<MonoBehaviour>();
            try { build(); }
            finally
            {
                var woken = deferred;
                deferred = outer;
                foreach (var b in woken) if (!b.destroyed && b.gameObject.activeInHierarchy) Wake(b);
            }
        }

        internal static void ComponentAdded(Component c)
        {
            if (c is not MonoBehaviour b) return;
            behaviours.Add(b);
            if (deferred != null) deferred.Add(b);
            else if (c.gameObject.activeInHierarchy) Wake(b);
        }

        static void Wake(MonoBehaviour b)
        {
            if (deferred != null && deferred.Contains(b)) return;
            if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
            if (b.enabledFlag && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, "OnEnable");
        }

        internal static void EnabledChanged(Behaviour c, bool on)
        {
            if (c is not MonoBehaviour b) return;
            if (on) Wake(b); else Call(b, "OnDisable");
        }

        internal static void ActiveChanged(GameObject g, bool nowActive)
        {
            foreach (var d in g.SelfAndDescendants(true).ToArray())
            {
                if (d != g && !d.activeFlag) continue;
                foreach (var b in d.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (b.destroyed) continue;
                    if (nowActive) Wake(b);
                    else
                    {
                        if (b.enabledFlag && b.awoken) Call(b, "OnDisable");
                        StopAllCoroutines(b);
                    }
                }
            }
        }

        static bool Runs(MonoBehaviour b) => !b.destroyed && b.enabledFlag && b.go != null && !b.go.isAsset && b.go.activeInHierarchy;

        /// <summary>Runs one frame: Start, FixedUpdate, trigger messages, Update, coroutines and invokes, LateUpdate, end of frame.</summary>
        public static void Frame()
        {
            Time.BeginFrame();
            FrameStarted?.Invoke();
            foreach (var b in behaviours.ToArray())
                if (Runs(b) && !b.started) { b.started = true; Call(b, "Start"); }
            foreach (var b in behaviours.ToArray()) if (Runs(b) && b.started) Call(b, "FixedUpdate");
            Physics.SendTriggers();
            RunRoutines(Wait.FixedUpdate);
            foreach (var b in behaviours.ToArray()) if (Runs(b) && b.started) Call(b, "Update");
            RunInvokes();
            RunRoutines(Wait.Frame);
            foreach (var b in behaviours.ToArray()) if (Runs(b) && b.started) Call(b, "LateUpdate");
            RunRoutines(Wait.EndOfFrame);
            EndOfFrame();
            FrameCount++;
        }

        /// <summary>Runs n frames.</summary>
        public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }

        /// <summary>Runs frames until the condition holds or the frames run out; true if it held.</summary>
        public static bool RunUntil(Func<bool> condition, int maxFrames = 3000)
        {
            for (int i = 0; i < maxFrames; i++) { if (condition()) return true; Frame(); }
            return condition();
        }

        static void EndOfFrame()
        {
            for (int i = 0; i < toDestroy.Count; i++)
                if (toDestroy[i].at <= Time.time) { var o = toDestroy[i].obj; toDestroy.RemoveAt(i--); DestroyNow(o); }
            behaviours.RemoveAll(b => b.destroyed);
            objects.RemoveAll(g => g.destroyed);
            Input.EndFrame();
            if (pendingScene != null) { var s = pendingScene; pendingScene = null; SceneManager.LoadNow(s); }
        }

        internal static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            toDestroy.Add((obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is Transform tr) obj = tr.gameObject;
            if (obj is GameObject g)
            {
                foreach (var d in g.SelfAndDescendants(true).Reverse().ToArray())
                {
                    bool active = d.activeInHierarchy;
                    foreach (var b in d.components.OfType<MonoBehaviour>().ToArray()) Kill(b, active);
                    foreach (var c in d.components) c.destroyed = true;
                    d.destroyed = true;
                }
                g.transform.parentT?.children.Remove(g.transform);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour b) Kill(b, b.gameObject.activeInHierarchy);
                c.destroyed = true;
                c.gameObject?.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void Kill(MonoBehaviour b, bool active)
        {
            if (b.destroyed) return;
            if (active && b.enabledFlag && b.awoken) Call(b, "OnDisable");
            if (b.awoken) Call(b, "OnDestroy");
            StopAllCoroutines(b);
            CancelInvoke(b, null);
            b.destroyed = true;
        }

        // Unity sends OnApplicationQuit to every script when the player quits.
        internal static void Quit()
        {
            foreach (var b in behaviours.ToArray()) if (!b.destroyed && b.awoken) Call(b, "OnApplicationQuit");
        }

        internal static bool SendMessage(GameObject g, string method, object value)
        {
            bool any = false;
            foreach (var b in g.components.OfType<MonoBehaviour>().ToArray())
                if (!b.destroyed && Call(b, method, value)) any = true;
            return any;
        }

        // ---- coroutines ----

        enum Wait { Frame, FixedUpdate, EndOfFrame }

        class Routine
        {
            public MonoBehaviour owner;
            public Coroutine handle;
            public IEnumerator root;
            public Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public object waitingOn;
            public Wait wait;
            public bool done;
            public int startedFrame = -1;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator e)
        {
            if (e == null) return null;
            var r = new Routine { owner = owner, root = e, handle = new Coroutine() };
            r.stack.Push(e);
            if (!owner.gameObject.activeInHierarchy) { Debug.LogError($"Coroutine couldn't be started because the the game object '{owner.name}' is inactive!"); return r.handle; }
            routines.Add(r);
            RunToNextYield(r); // runs to its first yield at once, as Unity does
            return r.handle;
        }

        static bool Ready(Routine r)
        {
            switch (r.waitingOn)
            {
                case null: return true;
                case WaitForSeconds w: return Time.time >= w.until;
                case WaitForSecondsRealtime w: return Time.realtimeSinceStartup >= w.until;
                case CustomYieldInstruction c: return !c.keepWaiting;
                case Coroutine c: return c.done;
                case AsyncOperation a: return a.isDone;
                default: return true;
            }
        }

        static void RunToNextYield(Routine r)
        {
            while (!r.done)
            {
                if (r.owner.destroyed) { r.done = true; break; }
                var top = r.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); more = false; r.stack.Clear(); }
                if (!more)
                {
                    if (r.stack.Count > 0) r.stack.Pop();
                    if (r.stack.Count == 0) { r.done = true; r.handle.done = true; break; }
                    continue; // the caller goes on in the same frame
                }
                var y = top.Current;
                if (y is IEnumerator nested) { r.stack.Push(nested); continue; }
                switch (y)
                {
                    case WaitForFixedUpdate _: r.wait = Wait.FixedUpdate; break;
                    case WaitForEndOfFrame _: r.wait = Wait.EndOfFrame; break;
                    case WaitForSeconds w: w.until = Time.time + w.seconds; r.wait = Wait.Frame; break;
                    case WaitForSecondsRealtime w: w.until = Time.realtimeSinceStartup + w.seconds; r.wait = Wait.Frame; break;
                    default: r.wait = Wait.Frame; break;
                }
                r.waitingOn = y is WaitForFixedUpdate || y is WaitForEndOfFrame ? null : y;
                r.startedFrame = FrameCount;
                break;
            }
            if (r.done) { r.handle.done = true; routines.Remove(r); }
        }

        static void RunRoutines(Wait phase)
        {
            foreach (var r in routines.ToArray())
            {
                if (r.done || r.wait != phase || r.startedFrame == FrameCount && phase != Wait.EndOfFrame) continue;
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { r.done = true; routines.Remove(r); continue; }
                if (Ready(r)) RunToNextYield(r);
            }
        }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator e, Coroutine c, string method)
        {
            foreach (var r in routines.Where(r => r.owner == owner).ToArray())
                if (e != null && r.root == e || c != null && r.handle == c || method != null && r.root.GetType().Name.Contains("<" + method + ">"))
                { r.done = true; r.handle.done = true; routines.Remove(r); }
        }

        internal static void StopAllCoroutines(MonoBehaviour owner)
        {
            foreach (var r in routines.Where(r => r.owner == owner).ToArray()) { r.done = true; r.handle.done = true; routines.Remove(r); }
        }

        // ---- Invoke ----

        class Invocation { public MonoBehaviour owner; public string method; public float at, repeat; }

        internal static void AddInvoke(MonoBehaviour b, string method, float time, float repeat) =>
            invokes.Add(new Invocation { owner = b, method = method, at = Time.time + time, repeat = repeat });
        internal static void CancelInvoke(MonoBehaviour b, string method) => invokes.RemoveAll(i => i.owner == b && (method == null || i.method == method));
        internal static bool IsInvoking(MonoBehaviour b, string method) => invokes.Any(i => i.owner == b && (method == null || i.method == method));

        static void RunInvokes()
        {
            foreach (var i in invokes.ToArray())
            {
                if (i.owner.destroyed) { invokes.Remove(i); continue; }
                if (i.at > Time.time || !invokes.Contains(i)) continue;
                if (i.repeat > 0) i.at += i.repeat; else invokes.Remove(i);
                if (i.owner.isActiveAndEnabled || i.repeat <= 0) Call(i.owner, i.method);
            }
        }

        // ---- serialization ----

        /// <summary>As Unity's serializer does for a new component: serialized strings become "", lists and arrays
        /// empty, and [Serializable] class fields new instances, where the script left them null.</summary>
        internal static void InitSerialized(object o, int depth = 0)
        {
            if (depth > 5) return;
            for (var t = o.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.IsNotSerialized || f.GetValue(o) != null) continue;
                    var ft = f.FieldType;
                    if (ft == typeof(string)) f.SetValue(o, "");
                    else if (ft.IsArray && ft.GetArrayRank() == 1 && Serializable(ft.GetElementType())) f.SetValue(o, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && Serializable(ft.GetGenericArguments()[0])) f.SetValue(o, Activator.CreateInstance(ft));
                    else if (ft.IsClass && !typeof(Object).IsAssignableFrom(ft) && ft.IsDefined(typeof(SerializableAttribute), false) && ft.GetConstructor(Type.EmptyTypes) != null && !ft.Assembly.GlobalAssemblyCache && ft.Namespace?.StartsWith("System") != true)
                    { var v = Activator.CreateInstance(ft); InitSerialized(v, depth + 1); f.SetValue(o, v); }
                }
        }

        static bool Serializable(Type t) => t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsValueType && t.Namespace == "UnityEngine" || t.IsDefined(typeof(SerializableAttribute), false) && t.Namespace?.StartsWith("System") != true;

        // ---- Instantiate ----

        internal static Object Clone(Object original, Transform parent, Vector3? pos, Quaternion? rot, bool worldStays)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original is Component oc ? oc.gameObject : original as GameObject;
            if (src == null) return original.ShallowCopy();

            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var copy = CopyTree(src, map);
            copy.name = src.name + "(Clone)";
            copy.dontDestroy = false;
            foreach (var pair in map.ToArray()) if (pair.Value is Component c && c is not Transform) Repoint(c, map);

            var t = copy.transform;
            t.localPosition = src.transform.localPosition; t.localRotation = src.transform.localRotation; t.localScale = src.transform.localScale;
            if (parent != null) t.SetParent(parent, false);
            if (pos.HasValue) { t.position = pos.Value; t.rotation = rot.Value; }
            else if (parent != null && worldStays) { t.position = src.transform.position; t.rotation = src.transform.rotation; }

            // Awake and OnEnable once the whole copy stands, as Unity does.
            if (!BuildingAsset)
                foreach (var g in copy.SelfAndDescendants(true).ToArray())
                    foreach (var c in g.components.ToArray()) { c.destroyed = false; ComponentAdded(c); }

            return original is Component ? map[original] as Object : copy;
        }

        static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
        {
            bool was = BuildingAsset;
            var g = new GameObject(src.name) { layer = src.layer, tag = src.tag };
            if (src.tr is RectTransform srt) g.AddComponent<RectTransform>().CopyRect(srt);
            g.activeFlag = src.activeFlag;
            g.isAsset = was;
            map[src] = g; map[src.transform] = g.transform;
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var nc = (Component)c.ShallowCopy();
                nc.go = g;
                if (nc is MonoBehaviour mb) { mb.awoken = false; mb.started = false; }
                g.components.Add(nc);
                map[c] = nc;
            }
            foreach (var ch in src.transform.children)
            {
                var cc = CopyTree(ch.gameObject, map);
                cc.transform.localPosition = ch.localPosition; cc.transform.localRotation = ch.localRotation; cc.transform.localScale = ch.localScale;
                cc.transform.parentT = g.transform; g.transform.children.Add(cc.transform);
            }
            return g;
        }

        // Points the copy's references to objects inside the copied tree at their copies; copies lists and arrays.
        static void Repoint(object obj, Dictionary<object, object> map)
        {
            for (var t = obj.GetType(); t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly && f.DeclaringType.Assembly == typeof(Engine).Assembly) continue;
                    var v = f.GetValue(obj);
                    if (v == null || f.FieldType.IsPrimitive || v is string) continue;
                    var nv = CopyValue(v, map);
                    if (!ReferenceEquals(nv, v)) f.SetValue(obj, nv);
                }
        }

        static object CopyValue(object v, Dictionary<object, object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : v;
            if (v is Array a)
            {
                var et = a.GetType().GetElementType();
                if (et.IsPrimitive || et == typeof(string)) return a.Clone();
                var na = (Array)a.Clone();
                for (int i = 0; i < na.Length; i++) { var e = na.GetValue(i); if (e != null) na.SetValue(CopyValue(e, map), i); }
                return na;
            }
            if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(v.GetType());
                foreach (var e in list) nl.Add(e == null ? null : CopyValue(e, map));
                return nl;
            }
            return v;
        }
    }

    public class Coroutine : YieldInstruction { internal bool done; }
}
