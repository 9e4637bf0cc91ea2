// Stand-in for the Input System's actions (Unity.InputSystem: InputAction with CallbackContext, InputActionMap,
// InputActionAsset with its JSON form, InputBinding, InputActionType, InputControlScheme, IInputActionCollection2,
// InputActionSetupExtensions, Utilities.ReadOnlyArray). An action reads the engine's input state through its
// bindings' effective paths (the override path if set, else the path): a key pressed for a frame triggers the
// enabled actions bound to it; a disabled action reads nothing. Composites: 2DVector/Dpad, 1DAxis, modifiers.
// Interactions: Press(behavior=0|1|2); others act as the default (press). started/performed/canceled are raised
// at the start of each frame (Engine.FrameStarted).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine.InputSystem.Controls;
using UnityEngine.InputSystem.Utilities;

namespace UnityEngine.InputSystem.Utilities
{
    public readonly struct ReadOnlyArray<TValue> : IReadOnlyList<TValue>
    {
        readonly TValue[] items;
        public ReadOnlyArray(TValue[] array) { items = array; }
        public int Count => items?.Length ?? 0;
        public TValue this[int index] => items == null ? throw new ArgumentOutOfRangeException(nameof(index)) : items[index];
        public TValue[] ToArray() => items == null ? new TValue[0] : (TValue[])items.Clone();
        public IEnumerator<TValue> GetEnumerator() => ((IEnumerable<TValue>)(items ?? new TValue[0])).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public static implicit operator ReadOnlyArray<TValue>(TValue[] array) => new ReadOnlyArray<TValue>(array);
    }
}

namespace UnityEngine.InputSystem
{
    public enum InputActionType { Value, Button, PassThrough }
    public enum InputActionPhase { Disabled, Waiting, Started, Performed, Canceled }

    public struct InputBinding : IEquatable<InputBinding>
    {
        [Flags] public enum DisplayStringOptions { DontUseShortDisplayNames = 1, DontOmitDevice = 2, DontIncludeInteractions = 4, IgnoreBindingOverrides = 8 }
        public const char Separator = ';';

        public InputBinding(string path, string action = null, string groups = null, string processors = null, string interactions = null, string name = null) : this()
        {
            this.path = path; this.action = action; this.groups = groups; this.processors = processors; this.interactions = interactions; this.name = name;
            id = Guid.NewGuid();
        }

        public string name { get; set; }
        public Guid id { get; set; }
        public string path { get; set; }
        public string overridePath { get; set; }
        public string interactions { get; set; }
        public string overrideInteractions { get; set; }
        public string processors { get; set; }
        public string overrideProcessors { get; set; }
        public string groups { get; set; }
        public string action { get; set; }
        public bool isComposite { get; set; }
        public bool isPartOfComposite { get; set; }
        public string effectivePath => overridePath ?? path;
        public string effectiveInteractions => overrideInteractions ?? interactions;
        public string effectiveProcessors => overrideProcessors ?? processors;
        public bool hasOverrides => overridePath != null || overrideInteractions != null || overrideProcessors != null;

        public static InputBinding MaskByGroup(string group) => new InputBinding { groups = group };

        /// <summary>Used as a mask: every field set here must match the given binding.</summary>
        public bool Matches(InputBinding binding)
        {
            static bool Eq(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
            if (path != null && !Eq(path, binding.path) && !Eq(path, binding.effectivePath)) return false;
            if (action != null && !Eq(action, binding.action)) return false;
            if (name != null && !Eq(name, binding.name)) return false;
            if (id != Guid.Empty && id != binding.id) return false;
            if (groups != null)
            {
                var theirs = (binding.groups ?? "").Split(Separator, StringSplitOptions.RemoveEmptyEntries);
                if (!groups.Split(Separator, StringSplitOptions.RemoveEmptyEntries).Any(g => theirs.Any(t => Eq(g, t)))) return false;
            }
            return true;
        }

        public string ToDisplayString(DisplayStringOptions options = default, InputControl control = null)
        {
            var p = (options & DisplayStringOptions.IgnoreBindingOverrides) != 0 ? path : effectivePath;
            if (string.IsNullOrEmpty(p)) return "";
            control ??= ControlPaths.Resolve(p);
            string text = control != null
                ? ((options & DisplayStringOptions.DontUseShortDisplayNames) == 0 ? control.shortDisplayName : null) ?? control.displayName
                : InputControl.Humanize(p.Split('/').Last().Trim('<', '>'));
            if ((options & DisplayStringOptions.DontOmitDevice) != 0 && p.StartsWith("<"))
                text += " [" + p.Substring(1, Math.Max(0, p.IndexOf('>') - 1)) + "]";
            var inter = effectiveInteractions;
            if ((options & DisplayStringOptions.DontIncludeInteractions) == 0 && !string.IsNullOrEmpty(inter))
            {
                if (inter.StartsWith("Hold", StringComparison.OrdinalIgnoreCase)) text = "Hold " + text;
                else if (inter.StartsWith("Tap", StringComparison.OrdinalIgnoreCase)) text = "Tap " + text;
            }
            return text;
        }

        public bool Equals(InputBinding o) => path == o.path && overridePath == o.overridePath && interactions == o.interactions && overrideInteractions == o.overrideInteractions
            && processors == o.processors && overrideProcessors == o.overrideProcessors && groups == o.groups && action == o.action && name == o.name
            && isComposite == o.isComposite && isPartOfComposite == o.isPartOfComposite;
        public override bool Equals(object obj) => obj is InputBinding b && Equals(b);
        public override int GetHashCode() => HashCode.Combine(path, overridePath, groups, action, name);
        public static bool operator ==(InputBinding a, InputBinding b) => a.Equals(b);
        public static bool operator !=(InputBinding a, InputBinding b) => !a.Equals(b);
        public override string ToString() => (action != null ? action + ":" : "") + (overridePath != null ? $"{path} (override: {overridePath})" : path) + (groups != null ? $" [{groups}]" : "");
    }

    public struct InputControlScheme
    {
        public InputControlScheme(string name, string bindingGroup = null) { this.name = name; this.bindingGroup = bindingGroup ?? name; }
        public string name { get; }
        public string bindingGroup { get; set; }
    }

    public interface IInputActionCollection : IEnumerable<InputAction>
    {
        InputBinding? bindingMask { get; set; }
        ReadOnlyArray<InputDevice>? devices { get; set; }
        ReadOnlyArray<InputControlScheme> controlSchemes { get; }
        bool Contains(InputAction action);
        void Enable();
        void Disable();
    }

    public interface IInputActionCollection2 : IInputActionCollection
    {
        IEnumerable<InputBinding> bindings { get; }
        InputAction FindAction(string actionNameOrId, bool throwIfNotFound = false);
        int FindBinding(InputBinding mask, out InputAction action);
    }

    public sealed class InputAction : IDisposable
    {
        internal readonly List<InputBinding> bindingList = new List<InputBinding>();
        internal InputActionMap map;
        bool isEnabled;
        internal InputActionPhase lastPhase = InputActionPhase.Waiting;

        public InputAction(string name = null, InputActionType type = default, string binding = null, string interactions = null, string processors = null, string expectedControlType = null)
        {
            this.name = name; this.type = type; this.interactions = interactions; this.processors = processors;
            this.expectedControlType = expectedControlType ?? (type == InputActionType.Button ? "Button" : null);
            if (binding != null) bindingList.Add(new InputBinding(binding, name));
        }

        public string name { get; internal set; }
        public InputActionType type { get; internal set; }
        public Guid id { get; internal set; } = Guid.NewGuid();
        public string expectedControlType { get; set; }
        public string interactions { get; internal set; }
        public string processors { get; internal set; }
        public InputActionMap actionMap => map;
        public ReadOnlyArray<InputBinding> bindings => bindingList.ToArray();
        public ReadOnlyArray<InputControl> controls => Readings().Select(r => r.control).Where(c => c != null).ToArray();
        public InputControl activeControl => Active()?.control;
        public bool enabled => isEnabled;
        public InputActionPhase phase => !isEnabled ? InputActionPhase.Disabled : IsPressed() ? InputActionPhase.Started : InputActionPhase.Waiting;

        public event Action<CallbackContext> started, performed, canceled;
        internal bool HasHandlers => started != null || performed != null || canceled != null;

        public void Enable() { if (isEnabled) return; isEnabled = true; lastPhase = InputActionPhase.Waiting; InputUpdate.SetEnabled(this, true); }
        public void Disable() { if (!isEnabled) return; isEnabled = false; InputUpdate.SetEnabled(this, false); }
        public void Dispose() => Disable();

        /// <summary>True when the action was performed this frame (by default: a bound control went down).</summary>
        public bool triggered => isEnabled && Readings().Any(r => Performs(r));
        public bool WasPerformedThisFrame() => triggered;
        public bool IsPressed() => isEnabled && Readings().Any(r => r.pressed);
        public bool IsInProgress() => isEnabled && Readings().Any(r => r.magnitude > 0);
        public bool WasPressedThisFrame() => isEnabled && Readings().Any(r => r.wentDown);
        public bool WasReleasedThisFrame() => isEnabled && Readings().Any(r => r.wentUp) && !IsPressed();

        public TValue ReadValue<TValue>() where TValue : struct
        {
            var r = Active();
            if (r == null) return default;
            var v = r.value;
            if (v is TValue t) return t;
            if (typeof(TValue) == typeof(bool)) return (TValue)(object)r.pressed;
            throw new InvalidOperationException($"Cannot read value of type '{typeof(TValue).Name}' from control '{r.control?.path}' bound to action '{this}' (control is a '{r.control?.GetType().Name}' with value type '{v.GetType().Name}')");
        }
        public object ReadValueAsObject() => Active()?.value;

        public override string ToString() => map != null ? $"{map.name}/{name}" : name ?? "<Unnamed>";

        // ---- reading the bindings ----

        internal sealed class Reading
        {
            public InputControl control;
            public object value;
            public float magnitude;
            public bool pressed, wentDown, wentUp, changed, button;
            public string interactions;
        }

        Reading Active()
        {
            if (!isEnabled) return null;
            Reading best = null;
            foreach (var r in Readings()) if (r.magnitude > 0 && (best == null || r.magnitude > best.magnitude)) best = r;
            return best;
        }

        bool Performs(Reading r)
        {
            var inter = r.interactions;
            if (string.IsNullOrEmpty(inter)) inter = interactions;
            bool down = r.button ? r.wentDown : r.changed && r.magnitude > 0;
            if (!string.IsNullOrEmpty(inter) && inter.StartsWith("Press", StringComparison.OrdinalIgnoreCase))
            {
                bool up = r.button ? r.wentUp : r.changed && r.magnitude == 0;
                int i = inter.IndexOf("behavior=", StringComparison.OrdinalIgnoreCase);
                char behavior = i >= 0 && i + 9 < inter.Length ? inter[i + 9] : '0';
                return behavior == '1' ? up : behavior == '2' ? down || up : down;
            }
            return down;
        }

        InputBinding? Mask => map?.bindingMask ?? map?.asset?.bindingMask;

        internal List<Reading> Readings()
        {
            var list = new List<Reading>();
            if (!isEnabled) return list;
            var mask = Mask;
            for (int i = 0; i < bindingList.Count; i++)
            {
                var b = bindingList[i];
                if (b.isComposite)
                {
                    var parts = new List<(string part, InputControl control)>();
                    int j = i + 1;
                    for (; j < bindingList.Count && bindingList[j].isPartOfComposite; j++)
                        if (mask == null || mask.Value.Matches(bindingList[j]))
                            parts.Add(((bindingList[j].name ?? "").ToLowerInvariant(), ControlPaths.Resolve(bindingList[j].effectivePath)));
                    i = j - 1;
                    var c = Composite(b.effectivePath ?? "", parts.Where(p => p.control != null).ToList());
                    if (c != null) { c.interactions = b.effectiveInteractions; list.Add(c); }
                }
                else if (!b.isPartOfComposite && (mask == null || mask.Value.Matches(b)))
                {
                    var r = Read(ControlPaths.Resolve(b.effectivePath));
                    if (r != null) { r.interactions = b.effectiveInteractions; list.Add(r); }
                }
            }
            return list;
        }

        static Reading Read(InputControl c)
        {
            switch (c)
            {
                case ButtonControl b:
                    return new Reading { control = c, value = b.ReadValue(), magnitude = b.ReadValue(), pressed = b.isPressed, wentDown = b.wasPressedThisFrame, wentUp = b.wasReleasedThisFrame, changed = b.Changed, button = true };
                case InputControl<float> f:
                    { float v = f.ReadValue(); return new Reading { control = c, value = v, magnitude = Math.Abs(v), pressed = Math.Abs(v) >= 0.5f, changed = c.Changed }; }
                case InputControl<Vector2> v2:
                    { var v = v2.ReadValue(); return new Reading { control = c, value = v, magnitude = v.magnitude, pressed = v.magnitude >= 0.5f, changed = c.Changed }; }
                default: return null;
            }
        }

        static Reading Composite(string kind, List<(string part, InputControl control)> parts)
        {
            if (parts.Count == 0) return null;
            float Part(string n) => parts.Where(p => p.part == n).Select(p => Math.Abs(Convert.ToSingle(p.control.ReadValueAsObject()))).DefaultIfEmpty(0f).Max();
            bool AnyDown = parts.Any(p => p.control is ButtonControl b ? b.wasPressedThisFrame : p.control.Changed);
            bool AnyUp = parts.Any(p => p.control is ButtonControl b && b.wasReleasedThisFrame);
            var r = new Reading { control = parts[0].control, changed = parts.Any(p => p.control.Changed), wentDown = AnyDown, wentUp = AnyUp };
            string name = kind.Split('(')[0].Trim().ToLowerInvariant();
            switch (name)
            {
                case "2dvector":
                case "dpad":
                    var v = new Vector2(Part("right") - Part("left"), Part("up") - Part("down"));
                    if (!kind.Replace(" ", "").Contains("mode=1") && !kind.Replace(" ", "").Contains("mode=2")) v = v.normalized; // DigitalNormalized by default
                    r.value = v; r.magnitude = v.magnitude;
                    break;
                case "1daxis":
                case "axis":
                    float a = Part("positive") - Part("negative");
                    r.value = a; r.magnitude = Math.Abs(a);
                    break;
                case "buttonwithonemodifier":
                case "onemodifier":
                case "buttonwithtwomodifiers":
                case "twomodifiers":
                    bool mods = parts.Where(p => p.part.StartsWith("modifier")).All(p => Convert.ToSingle(p.control.ReadValueAsObject()) >= 0.5f);
                    var main = parts.Where(p => p.part == "button" || p.part == "binding").Select(p => p.control).OfType<ButtonControl>().ToList();
                    float m = mods ? main.Select(b => b.ReadValue()).DefaultIfEmpty(0f).Max() : 0f;
                    r.value = m; r.magnitude = m; r.button = true;
                    r.wentDown = mods && main.Any(b => b.wasPressedThisFrame);
                    r.wentUp = main.Any(b => b.wasReleasedThisFrame);
                    break;
                default:
                    float x = parts.Select(p => Part(p.part)).Max();
                    r.value = x; r.magnitude = x;
                    break;
            }
            r.pressed = r.magnitude >= 0.5f;
            return r;
        }

        // ---- callbacks, raised once a frame by InputUpdate ----

        internal void RaiseCallbacks()
        {
            if (!isEnabled || !HasHandlers) return;
            if (WasPressedThisFrame() || lastPhase == InputActionPhase.Waiting && triggered) Raise(started, InputActionPhase.Started);
            if (triggered) Raise(performed, InputActionPhase.Performed);
            if (WasReleasedThisFrame() || lastPhase != InputActionPhase.Waiting && !IsInProgress()) { Raise(canceled, InputActionPhase.Canceled); lastPhase = InputActionPhase.Waiting; }
        }

        void Raise(Action<CallbackContext> handler, InputActionPhase p)
        {
            lastPhase = p;
            try { handler?.Invoke(new CallbackContext(this, p)); }
            catch (Exception ex) { Debug.LogException(ex); }
        }

        public readonly struct CallbackContext
        {
            readonly InputAction act;
            readonly InputActionPhase ph;
            internal CallbackContext(InputAction action, InputActionPhase phase) { act = action; ph = phase; }
            public InputAction action => act;
            public InputActionPhase phase => ph;
            public bool started => ph == InputActionPhase.Started;
            public bool performed => ph == InputActionPhase.Performed;
            public bool canceled => ph == InputActionPhase.Canceled;
            public InputControl control => act?.activeControl;
            public double time => Time.realtimeSinceStartup;
            public TValue ReadValue<TValue>() where TValue : struct => act == null ? default : act.ReadValue<TValue>();
            public object ReadValueAsObject() => act?.ReadValueAsObject();
            public bool ReadValueAsButton() => act != null && act.IsPressed();
            public override string ToString() => $"{{ action={act} phase={ph} }}";
        }
    }

    public sealed class InputActionMap : IInputActionCollection2, IDisposable
    {
        internal readonly List<InputAction> actionList = new List<InputAction>();
        internal InputActionAsset owner;

        public InputActionMap(string name = null) { this.name = name; }

        public string name { get; internal set; }
        public Guid id { get; internal set; } = Guid.NewGuid();
        public InputActionAsset asset => owner;
        public ReadOnlyArray<InputAction> actions => actionList.ToArray();
        public ReadOnlyArray<InputBinding> bindings => actionList.SelectMany(a => a.bindingList).ToArray();
        IEnumerable<InputBinding> IInputActionCollection2.bindings => bindings;
        public ReadOnlyArray<InputControlScheme> controlSchemes => owner?.controlSchemes ?? default;
        public InputBinding? bindingMask { get; set; }
        public ReadOnlyArray<InputDevice>? devices { get; set; }
        /// <summary>True when any of the map's actions is enabled.</summary>
        public bool enabled => actionList.Any(a => a.enabled);

        public void Enable() { foreach (var a in actionList) a.Enable(); }
        public void Disable() { foreach (var a in actionList) a.Disable(); }
        public void Dispose() { }
        public bool Contains(InputAction action) => action != null && action.map == this;
        public IEnumerator<InputAction> GetEnumerator() => ((IEnumerable<InputAction>)actionList.ToArray()).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public InputAction this[string actionNameOrId] => FindAction(actionNameOrId, true);

        public InputAction FindAction(string actionNameOrId, bool throwIfNotFound = false)
        {
            if (actionNameOrId == null) throw new ArgumentNullException(nameof(actionNameOrId));
            var n = actionNameOrId;
            int slash = n.IndexOf('/');
            if (slash >= 0)
            {
                if (!string.Equals(n.Substring(0, slash), name, StringComparison.OrdinalIgnoreCase)) n = null;
                else n = n.Substring(slash + 1);
            }
            var found = n == null ? null : actionList.FirstOrDefault(a => IdMatches(a.id, n)) ?? actionList.FirstOrDefault(a => string.Equals(a.name, n, StringComparison.OrdinalIgnoreCase));
            if (found == null && throwIfNotFound) throw new ArgumentException($"No action '{actionNameOrId}' in '{this}'", nameof(actionNameOrId));
            return found;
        }

        public int FindBinding(InputBinding mask, out InputAction action)
        {
            int index = 0;
            foreach (var a in actionList)
                foreach (var b in a.bindingList) { if (mask.Matches(b)) { action = a; return index; } index++; }
            action = null;
            return -1;
        }

        internal static bool IdMatches(Guid id, string s) => (s.StartsWith("{") || s.Length == 36) && Guid.TryParse(s, out var g) && g == id;
        public override string ToString() => owner != null ? $"{owner.name}:{name}" : name ?? "<Unnamed Action Map>";
    }

    public class InputActionAsset : ScriptableObject, IInputActionCollection2
    {
        internal readonly List<InputActionMap> mapList = new List<InputActionMap>();
        internal readonly List<InputControlScheme> schemeList = new List<InputControlScheme>();

        public ReadOnlyArray<InputActionMap> actionMaps => mapList.ToArray();
        public ReadOnlyArray<InputControlScheme> controlSchemes => schemeList.ToArray();
        public IEnumerable<InputBinding> bindings => mapList.SelectMany(m => m.bindings);
        public InputBinding? bindingMask { get; set; }
        public ReadOnlyArray<InputDevice>? devices { get; set; }
        public bool enabled => mapList.Any(m => m.enabled);

        public void Enable() { foreach (var m in mapList) m.Enable(); }
        public void Disable() { foreach (var m in mapList) m.Disable(); }
        public bool Contains(InputAction action) => action?.map != null && action.map.owner == this;
        public IEnumerator<InputAction> GetEnumerator() => mapList.SelectMany(m => m.actionList).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public InputAction this[string actionNameOrId] => FindAction(actionNameOrId, true);

        public InputActionMap FindActionMap(string nameOrId, bool throwIfNotFound = false)
        {
            if (nameOrId == null) throw new ArgumentNullException(nameof(nameOrId));
            var m = mapList.FirstOrDefault(x => InputActionMap.IdMatches(x.id, nameOrId)) ?? mapList.FirstOrDefault(x => string.Equals(x.name, nameOrId, StringComparison.OrdinalIgnoreCase));
            if (m == null && throwIfNotFound) throw new ArgumentException($"Cannot find action map '{nameOrId}' in '{this}'", nameof(nameOrId));
            return m;
        }

        /// <summary>"Map/Action", an id, or a plain action name: then the first enabled action of that name in any map, else the first one.</summary>
        public InputAction FindAction(string actionNameOrId, bool throwIfNotFound = false)
        {
            if (actionNameOrId == null) throw new ArgumentNullException(nameof(actionNameOrId));
            InputAction found = null;
            int slash = actionNameOrId.IndexOf('/');
            if (slash >= 0)
                found = FindActionMap(actionNameOrId.Substring(0, slash))?.FindAction(actionNameOrId.Substring(slash + 1));
            else
            {
                InputAction first = null;
                foreach (var m in mapList)
                {
                    var a = m.FindAction(actionNameOrId);
                    if (a == null) continue;
                    if (a.enabled || InputActionMap.IdMatches(a.id, actionNameOrId)) { found = a; break; }
                    first ??= a;
                }
                found ??= first;
            }
            if (found == null && throwIfNotFound) throw new ArgumentException($"No action '{actionNameOrId}' in '{this}'", nameof(actionNameOrId));
            return found;
        }

        public int FindBinding(InputBinding mask, out InputAction action)
        {
            foreach (var m in mapList) { int i = m.FindBinding(mask, out action); if (i >= 0) return i; }
            action = null;
            return -1;
        }

        // ---- JSON (the .inputactions format) ----

        public static InputActionAsset FromJson(string json)
        {
            var asset = CreateInstance<InputActionAsset>();
            asset.LoadFromJson(json);
            return asset;
        }

        public void LoadFromJson(string json)
        {
            Disable();
            mapList.Clear(); schemeList.Clear();
            using var doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip });
            var root = doc.RootElement;
            static string Str(JsonElement e, string p) => e.TryGetProperty(p, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;
            static string Opt(JsonElement e, string p) => Str(e, p) is string s && s != "" ? s : null;
            static bool Bool(JsonElement e, string p) => e.TryGetProperty(p, out var v) && v.ValueKind == JsonValueKind.True;
            static Guid Id(JsonElement e) => Guid.TryParse(Str(e, "id"), out var g) ? g : Guid.NewGuid();
            if (Str(root, "name") is string n) name = n;
            if (root.TryGetProperty("maps", out var maps))
                foreach (var jm in maps.EnumerateArray())
                {
                    var map = new InputActionMap(Str(jm, "name")) { id = Id(jm) };
                    if (jm.TryGetProperty("actions", out var acts))
                        foreach (var ja in acts.EnumerateArray())
                        {
                            Enum.TryParse<InputActionType>(Str(ja, "type") ?? "Value", true, out var type);
                            map.AddActionInternal(new InputAction(Str(ja, "name"), type, null, Opt(ja, "interactions"), Opt(ja, "processors"), Opt(ja, "expectedControlType")) { id = Id(ja) });
                        }
                    if (jm.TryGetProperty("bindings", out var binds))
                        foreach (var jb in binds.EnumerateArray())
                        {
                            var b = new InputBinding
                            {
                                name = Opt(jb, "name"), id = Id(jb), path = Str(jb, "path"), interactions = Opt(jb, "interactions"), processors = Opt(jb, "processors"),
                                groups = Opt(jb, "groups"), action = Str(jb, "action"), isComposite = Bool(jb, "isComposite"), isPartOfComposite = Bool(jb, "isPartOfComposite"),
                            };
                            var a = map.FindAction(b.action ?? "");
                            if (a != null) { b.action = a.name; a.bindingList.Add(b); }
                        }
                    this.AddActionMap(map);
                }
            if (root.TryGetProperty("controlSchemes", out var schemes))
                foreach (var js in schemes.EnumerateArray()) schemeList.Add(new InputControlScheme(Str(js, "name"), Str(js, "bindingGroup")));
        }

        public string ToJson()
        {
            var stream = new System.IO.MemoryStream();
            using (var w = new Utf8JsonWriter(stream, new JsonWriterOptions { Indented = true }))
            {
                w.WriteStartObject();
                w.WriteString("name", name);
                w.WriteStartArray("maps");
                foreach (var m in mapList)
                {
                    w.WriteStartObject();
                    w.WriteString("name", m.name); w.WriteString("id", m.id.ToString());
                    w.WriteStartArray("actions");
                    foreach (var a in m.actionList)
                    {
                        w.WriteStartObject();
                        w.WriteString("name", a.name); w.WriteString("type", a.type.ToString()); w.WriteString("id", a.id.ToString());
                        w.WriteString("expectedControlType", a.expectedControlType ?? ""); w.WriteString("processors", a.processors ?? ""); w.WriteString("interactions", a.interactions ?? "");
                        w.WriteEndObject();
                    }
                    w.WriteEndArray();
                    w.WriteStartArray("bindings");
                    foreach (var a in m.actionList)
                        foreach (var b in a.bindingList)
                        {
                            w.WriteStartObject();
                            w.WriteString("name", b.name ?? ""); w.WriteString("id", b.id.ToString()); w.WriteString("path", b.path ?? "");
                            w.WriteString("interactions", b.interactions ?? ""); w.WriteString("processors", b.processors ?? ""); w.WriteString("groups", b.groups ?? "");
                            w.WriteString("action", a.name); w.WriteBoolean("isComposite", b.isComposite); w.WriteBoolean("isPartOfComposite", b.isPartOfComposite);
                            w.WriteEndObject();
                        }
                    w.WriteEndArray();
                    w.WriteEndObject();
                }
                w.WriteEndArray();
                w.WriteStartArray("controlSchemes");
                foreach (var s in schemeList) { w.WriteStartObject(); w.WriteString("name", s.name); w.WriteString("bindingGroup", s.bindingGroup); w.WriteEndObject(); }
                w.WriteEndArray();
                w.WriteEndObject();
            }
            return System.Text.Encoding.UTF8.GetString(stream.ToArray());
        }
    }

    /// <summary>Building actions in code: maps, actions, bindings, composites.</summary>
    public static class InputActionSetupExtensions
    {
        public static InputActionMap AddActionMap(this InputActionAsset asset, string name)
        {
            var map = new InputActionMap(name);
            asset.AddActionMap(map);
            return map;
        }

        public static void AddActionMap(this InputActionAsset asset, InputActionMap map)
        {
            if (map.owner != null) throw new InvalidOperationException($"Cannot add map '{map}' to asset '{asset}' as it has already been added to asset '{map.owner}'");
            if (asset.mapList.Any(m => string.Equals(m.name, map.name, StringComparison.OrdinalIgnoreCase)))
                throw new InvalidOperationException($"An action map called '{map.name}' already exists in the asset");
            map.owner = asset;
            asset.mapList.Add(map);
        }

        public static InputAction AddAction(this InputActionMap map, string name, InputActionType type = default, string binding = null,
            string interactions = null, string processors = null, string groups = null, string expectedControlLayout = null)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentException("Action must have name", nameof(name));
            if (map.enabled) throw new InvalidOperationException($"Cannot add action '{name}' to map '{map}' while it the map is enabled");
            var action = new InputAction(name, type, null, interactions, processors, expectedControlLayout);
            map.AddActionInternal(action);
            if (binding != null) action.AddBinding(binding, groups: groups);
            return action;
        }

        internal static void AddActionInternal(this InputActionMap map, InputAction action)
        {
            if (map.actionList.Any(a => string.Equals(a.name, action.name, StringComparison.OrdinalIgnoreCase)))
                throw new InvalidOperationException($"Cannot add action with duplicate name '{action.name}' to set '{map.name}'");
            action.map = map;
            map.actionList.Add(action);
        }

        public static BindingSyntax AddBinding(this InputAction action, string path, string interactions = null, string processors = null, string groups = null) =>
            action.AddBinding(new InputBinding(path, action.name, groups, processors, interactions));

        public static BindingSyntax AddBinding(this InputAction action, InputBinding binding)
        {
            if (binding.id == Guid.Empty) binding.id = Guid.NewGuid();
            binding.action = action.name;
            action.bindingList.Add(binding);
            return new BindingSyntax(action, action.bindingList.Count - 1);
        }

        public static CompositeSyntax AddCompositeBinding(this InputAction action, string composite, string interactions = null, string processors = null)
        {
            var b = new InputBinding(composite, action.name, null, processors, interactions, composite.Split('(')[0]) { isComposite = true };
            action.bindingList.Add(b);
            return new CompositeSyntax(action, action.bindingList.Count - 1);
        }

        public readonly struct BindingSyntax
        {
            readonly InputAction action;
            readonly int index;
            internal BindingSyntax(InputAction action, int index) { this.action = action; this.index = index; }
            public bool valid => action != null && index >= 0 && index < action.bindingList.Count;
            public InputBinding binding => action.bindingList[index];
            BindingSyntax Edit(Func<InputBinding, InputBinding> f) { action.bindingList[index] = f(action.bindingList[index]); return this; }
            public BindingSyntax WithName(string name) => Edit(b => { b.name = name; return b; });
            public BindingSyntax WithPath(string path) => Edit(b => { b.path = path; return b; });
            public BindingSyntax WithGroup(string group) => Edit(b => { b.groups = string.IsNullOrEmpty(b.groups) ? group : b.groups + InputBinding.Separator + group; return b; });
            public BindingSyntax WithGroups(string groups) => WithGroup(groups);
            public BindingSyntax WithInteraction(string interaction) => Edit(b => { b.interactions = string.IsNullOrEmpty(b.interactions) ? interaction : b.interactions + "," + interaction; return b; });
            public BindingSyntax WithInteractions(string interactions) => WithInteraction(interactions);
            public BindingSyntax WithProcessor(string processor) => Edit(b => { b.processors = string.IsNullOrEmpty(b.processors) ? processor : b.processors + "," + processor; return b; });
        }

        public readonly struct CompositeSyntax
        {
            readonly InputAction action;
            readonly int index;
            internal CompositeSyntax(InputAction action, int index) { this.action = action; this.index = index; }
            public int bindingIndex => index;
            /// <summary>Adds a part ("Up", "Down", "Left", "Right", "Positive" …) to the composite.</summary>
            public CompositeSyntax With(string name, string binding, string groups = null, string processors = null)
            {
                int at = index + 1;
                while (at < action.bindingList.Count && action.bindingList[at].isPartOfComposite) at++;
                action.bindingList.Insert(at, new InputBinding(binding, action.name, groups, processors, null, name) { isPartOfComposite = true });
                return this;
            }
        }
    }

    /// <summary>The stand-in's link to the frame loop: raises action callbacks and runs interactive rebinds once a frame.</summary>
    internal static class InputUpdate
    {
        static readonly List<InputAction> enabled = new List<InputAction>();
        internal static readonly List<InputActionRebindingExtensions.RebindingOperation> rebinds = new List<InputActionRebindingExtensions.RebindingOperation>();
        static bool hooked;

        internal static void Hook()
        {
            if (hooked) return;
            hooked = true;
            Engine.FrameStarted += Frame;
            Engine.Resetting += Reset;
        }

        internal static void SetEnabled(InputAction a, bool on)
        {
            Hook();
            if (!on) enabled.Remove(a);
            else if (!enabled.Contains(a)) enabled.Add(a);
        }

        static void Frame()
        {
            foreach (var op in rebinds.ToArray()) op.Poll();
            foreach (var a in enabled.ToArray()) a.RaiseCallbacks();
        }

        static void Reset()
        {
            foreach (var a in enabled.ToArray()) a.Disable();
            enabled.Clear(); rebinds.Clear();
        }
    }
}
