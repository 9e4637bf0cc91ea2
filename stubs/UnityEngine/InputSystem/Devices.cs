// Stand-in for the Input System's devices and controls (Unity.InputSystem: InputControl, ButtonControl,
// KeyControl, AxisControl, Vector2Control, InputDevice, Keyboard, Pointer, Mouse, Gamepad, LowLevel.InputState).
// There is no device: every control reads the engine stand-in's input state (UnityEngine.Input), which the
// start or a test sets one frame at a time. Keys map to KeyCode, mouse buttons to Mouse0..4, the mouse delta
// to the axes "Mouse X"/"Mouse Y", the scroll to Input.mouseScrollDelta, the position to Input.mousePosition.
// No gamepad is attached: Gamepad.current is null and "<Gamepad>/..." bindings resolve to nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.InputSystem.Controls;

namespace UnityEngine.InputSystem
{
    public abstract class InputControl
    {
        internal InputControl parent;
        internal readonly Dictionary<string, InputControl> children = new Dictionary<string, InputControl>(StringComparer.OrdinalIgnoreCase);

        public string name { get; internal set; }
        public string displayName { get; internal set; }
        public string shortDisplayName { get; internal set; }
        public InputDevice device => this as InputDevice ?? parent?.device;
        /// <summary>The control's path in the generic form bindings use, e.g. "&lt;Keyboard&gt;/k".</summary>
        public string path => parent == null ? "<" + name + ">" : parent.path + "/" + name;
        public abstract Type valueType { get; }
        public abstract object ReadValueAsObject();
        public InputControl this[string childPath] => TryGetChildControl(childPath) ?? throw new KeyNotFoundException($"Cannot find control '{childPath}' as child of '{this}'");
        public InputControl TryGetChildControl(string childPath)
        {
            InputControl c = this;
            foreach (var part in childPath.Split('/', StringSplitOptions.RemoveEmptyEntries))
                if (c == null || (c = c.Child(part)) == null) return null;
            return c;
        }
        internal virtual InputControl Child(string childName) => children.TryGetValue(childName, out var c) ? c : null;
        internal T Add<T>(string childName, T c, string display = null, string shortDisplay = null) where T : InputControl
        {
            c.name = childName; c.parent = this;
            c.displayName = display ?? Humanize(childName); c.shortDisplayName = shortDisplay;
            children[childName] = c;
            return c;
        }
        // Value magnitude, for choosing the most actuated of an action's controls.
        internal abstract float Magnitude { get; }
        // True when the control's state changed this frame (a button went down or up, a delta moved).
        internal abstract bool Changed { get; }
        internal static string Humanize(string s)
        {
            if (s.Length == 1) return s.ToUpperInvariant();
            var b = new System.Text.StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (i > 0 && char.IsUpper(s[i]) && !char.IsUpper(s[i - 1])) b.Append(' ');
                b.Append(i == 0 ? char.ToUpperInvariant(s[i]) : s[i]);
            }
            return b.ToString();
        }
        public override string ToString() => $"{GetType().Name}:{path}";
    }

    public abstract class InputControl<TValue> : InputControl where TValue : struct
    {
        public override Type valueType => typeof(TValue);
        public abstract TValue ReadValue();
        public virtual TValue ReadUnprocessedValue() => ReadValue();
        public override object ReadValueAsObject() => ReadValue();
        // Used by InputState.Change; controls that cannot be written keep their state.
        internal virtual void Write(TValue value) { }
    }

    public class InputDevice : InputControl
    {
        public override Type valueType => typeof(byte[]);
        public override object ReadValueAsObject() => null;
        internal override float Magnitude => 0f;
        internal override bool Changed => children.Values.Any(c => c.Changed);
        /// <summary>True if any of the device's controls changed state this frame.</summary>
        public bool wasUpdatedThisFrame => Changed;
        public bool added => true;
        public int deviceId { get; internal set; }
    }

    public class Keyboard : InputDevice
    {
        static Keyboard instance;
        static readonly Dictionary<string, KeyCode[]> keyNames = BuildKeyNames();
        static readonly KeyCode[] allKeys = Enum.GetValues(typeof(KeyCode)).Cast<KeyCode>()
            .Where(k => k != KeyCode.None && (k < KeyCode.Mouse0 || k > KeyCode.Mouse6) && k < KeyCode.JoystickButton0).Distinct().ToArray();

        public static Keyboard current => instance ??= new Keyboard { name = "Keyboard", displayName = "Keyboard", deviceId = 1 };

        Keyboard() => anyKey = Add("anyKey", new AnyKeyControl { keys = allKeys }, "Any Key");

        public AnyKeyControl anyKey { get; }

        internal override InputControl Child(string childName)
        {
            var c = base.Child(childName);
            if (c == null && keyNames.TryGetValue(childName, out var codes))
            {
                var canonical = keyNames.Keys.First(k => string.Equals(k, childName, StringComparison.OrdinalIgnoreCase));
                c = Add(canonical, new KeyControl { keys = codes }, KeyDisplayName(canonical));
            }
            return c;
        }

        /// <summary>The key's control name in binding paths ("k", "space", "leftShift" …), or null.</summary>
        internal static string KeyName(KeyCode code) => keyNames.FirstOrDefault(p => p.Value.Length == 1 && p.Value[0] == code).Key;
        internal static IEnumerable<KeyCode> AllKeys => allKeys;

        static string KeyDisplayName(string n) => n switch
        {
            "escape" => "Esc", "leftCtrl" => "Left Control", "rightCtrl" => "Right Control", "ctrl" => "Control",
            "numpadEnter" => "Numpad Enter", _ => Humanize(n),
        };

        static Dictionary<string, KeyCode[]> BuildKeyNames()
        {
            var d = new Dictionary<string, KeyCode[]>(StringComparer.OrdinalIgnoreCase);
            for (var k = KeyCode.A; k <= KeyCode.Z; k++) d[k.ToString().ToLowerInvariant()] = new[] { k };
            for (int i = 0; i <= 9; i++) d[i.ToString()] = new[] { KeyCode.Alpha0 + i };
            for (int i = 1; i <= 12; i++) d["f" + i] = new[] { KeyCode.F1 + i - 1 };
            void Put(string n, params KeyCode[] k) => d[n] = k;
            Put("space", KeyCode.Space); Put("enter", KeyCode.Return); Put("escape", KeyCode.Escape); Put("tab", KeyCode.Tab);
            Put("backspace", KeyCode.Backspace); Put("delete", KeyCode.Delete); Put("pause", KeyCode.Pause); Put("numpadEnter", KeyCode.KeypadEnter);
            Put("leftShift", KeyCode.LeftShift); Put("rightShift", KeyCode.RightShift); Put("shift", KeyCode.LeftShift, KeyCode.RightShift);
            Put("leftCtrl", KeyCode.LeftControl); Put("rightCtrl", KeyCode.RightControl); Put("ctrl", KeyCode.LeftControl, KeyCode.RightControl);
            Put("leftAlt", KeyCode.LeftAlt); Put("rightAlt", KeyCode.RightAlt); Put("alt", KeyCode.LeftAlt, KeyCode.RightAlt);
            Put("upArrow", KeyCode.UpArrow); Put("downArrow", KeyCode.DownArrow); Put("leftArrow", KeyCode.LeftArrow); Put("rightArrow", KeyCode.RightArrow);
            return d;
        }
    }

    public class Pointer : InputDevice
    {
        public Vector2Control position { get; protected set; }
        public Vector2Control delta { get; protected set; }
    }

    public class Mouse : Pointer
    {
        static Mouse instance;
        public static Mouse current => instance ??= new Mouse { name = "Mouse", displayName = "Mouse", deviceId = 2 };

        Mouse()
        {
            position = Add("position", new Vector2Control(() => Input.mousePosition, v => Input.mousePosition = new Vector3(v.x, v.y, 0), false));
            delta = Add("delta", new Vector2Control(() => new Vector2(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y")), null, true));
            scroll = Add("scroll", new Vector2Control(() => Input.mouseScrollDelta, null, true));
            leftButton = Add("leftButton", new ButtonControl { keys = new[] { KeyCode.Mouse0 } }, "Left Button", "LMB");
            rightButton = Add("rightButton", new ButtonControl { keys = new[] { KeyCode.Mouse1 } }, "Right Button", "RMB");
            middleButton = Add("middleButton", new ButtonControl { keys = new[] { KeyCode.Mouse2 } }, "Middle Button", "MMB");
            backButton = Add("backButton", new ButtonControl { keys = new[] { KeyCode.Mouse3 } });
            forwardButton = Add("forwardButton", new ButtonControl { keys = new[] { KeyCode.Mouse4 } });
            Add("press", new ButtonControl { keys = new[] { KeyCode.Mouse0 } }, "Press");
        }

        public Vector2Control scroll { get; }
        public ButtonControl leftButton { get; }
        public ButtonControl rightButton { get; }
        public ButtonControl middleButton { get; }
        public ButtonControl backButton { get; }
        public ButtonControl forwardButton { get; }
        /// <summary>Moves the system cursor: here the engine's mouse position.</summary>
        public void WarpCursorPosition(Vector2 p) => Input.mousePosition = new Vector3(p.x, p.y, 0);

        internal static string ButtonName(KeyCode code) => code switch
        {
            KeyCode.Mouse0 => "leftButton", KeyCode.Mouse1 => "rightButton", KeyCode.Mouse2 => "middleButton",
            KeyCode.Mouse3 => "backButton", KeyCode.Mouse4 => "forwardButton", _ => null,
        };
    }

    /// <summary>No gamepad is attached here: current is null, as in Unity without one.</summary>
    public class Gamepad : InputDevice
    {
        public static Gamepad current => null;
        public static IReadOnlyList<Gamepad> all => Array.Empty<Gamepad>();
    }

    /// <summary>Finds the control a binding path names, among the attached devices (keyboard and mouse).</summary>
    internal static class ControlPaths
    {
        public static InputControl Resolve(string path)
        {
            if (string.IsNullOrEmpty(path) || path[0] != '<') return null;
            int close = path.IndexOf('>');
            if (close < 0) return null;
            InputDevice device = path.Substring(1, close - 1).ToLowerInvariant() switch
            {
                "keyboard" => Keyboard.current,
                "mouse" or "pointer" => Mouse.current,
                _ => null,
            };
            if (device == null) return null;
            var rest = path.Substring(close + 1).Trim('/');
            return rest == "" ? device : device.TryGetChildControl(rest);
        }

        /// <summary>The generic binding path of the control a key code stands for, e.g. "&lt;Keyboard&gt;/k".</summary>
        public static string PathOf(KeyCode code)
        {
            var m = Mouse.ButtonName(code);
            if (m != null) return "<Mouse>/" + m;
            var k = Keyboard.KeyName(code);
            return k == null ? null : "<Keyboard>/" + k;
        }

        /// <summary>Whether a control path falls under a pattern like "&lt;Mouse&gt;" or "&lt;Keyboard&gt;/escape".</summary>
        public static bool Matches(string pattern, string path)
        {
            if (string.IsNullOrEmpty(pattern) || string.IsNullOrEmpty(path)) return false;
            var p = pattern.Split('/'); var c = path.Split('/');
            bool layout = string.Equals(p[0], c[0], StringComparison.OrdinalIgnoreCase)
                || p[0].Equals("<Pointer>", StringComparison.OrdinalIgnoreCase) && c[0].Equals("<Mouse>", StringComparison.OrdinalIgnoreCase)
                || p[0] == "*";
            if (!layout || p.Length > c.Length) return false;
            for (int i = 1; i < p.Length; i++)
                if (p[i] != "*" && !string.Equals(p[i], c[i], StringComparison.OrdinalIgnoreCase)) return false;
            return true;
        }
    }
}

namespace UnityEngine.InputSystem.Controls
{
    public class AxisControl : InputControl<float>
    {
        internal Func<float> read;
        internal bool isDelta;
        public override float ReadValue() => read?.Invoke() ?? 0f;
        internal override float Magnitude => Math.Abs(ReadValue());
        internal override bool Changed => isDelta && ReadValue() != 0f;
    }

    public class ButtonControl : AxisControl
    {
        internal KeyCode[] keys = new KeyCode[0];
        public float pressPoint { get; set; } = 0.5f;
        public bool isPressed => keys.Any(Input.GetKey);
        public bool wasPressedThisFrame => keys.Any(Input.WentDown) && isPressed;
        public bool wasReleasedThisFrame => keys.Any(Input.WentUp) && !isPressed;
        public override float ReadValue() => isPressed ? 1f : 0f;
        internal override bool Changed => keys.Any(k => Input.WentDown(k) || Input.WentUp(k));
    }

    public class KeyControl : ButtonControl
    {
        public KeyCode keyCode => keys.FirstOrDefault();
    }

    public class AnyKeyControl : ButtonControl { }

    public class Vector2Control : InputControl<Vector2>
    {
        readonly Func<Vector2> read;
        readonly Action<Vector2> write;
        readonly bool isDelta;

        internal Vector2Control(Func<Vector2> read, Action<Vector2> write, bool isDelta)
        {
            this.read = read; this.write = write; this.isDelta = isDelta;
            x = Add("x", new AxisControl { read = () => read().x, isDelta = isDelta }, "X");
            y = Add("y", new AxisControl { read = () => read().y, isDelta = isDelta }, "Y");
            Add("up", new AxisControl { read = () => Math.Max(0f, read().y), isDelta = isDelta });
            Add("down", new AxisControl { read = () => Math.Max(0f, -read().y), isDelta = isDelta });
            Add("left", new AxisControl { read = () => Math.Max(0f, -read().x), isDelta = isDelta });
            Add("right", new AxisControl { read = () => Math.Max(0f, read().x), isDelta = isDelta });
        }

        public AxisControl x { get; }
        public AxisControl y { get; }
        public override Vector2 ReadValue() => read();
        internal override void Write(Vector2 value) => write?.Invoke(value);
        internal override float Magnitude => ReadValue().magnitude;
        internal override bool Changed => isDelta && ReadValue() != Vector2.zero;
    }
}

namespace UnityEngine.InputSystem.LowLevel
{
    public static class InputState
    {
        /// <summary>Sets a control's state at once (here: writes it into the engine's input state, e.g. the mouse position).</summary>
        public static void Change<TValue>(InputControl<TValue> control, TValue value) where TValue : struct => control.Write(value);
    }
}
