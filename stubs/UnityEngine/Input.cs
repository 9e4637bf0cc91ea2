// Stand-in for Unity's legacy Input class and KeyCode (UnityEngine.InputLegacyModule). There is no device:
// keys, mouse buttons, axes and the mouse position are state that the start or a test sets (Press,
// Release, SetAxis, mousePosition), read by Input, by the Input System stand-in and so by the game.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, KeypadEnter = 271, UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
        JoystickButton0 = 330, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4, JoystickButton5, JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9,
        Joystick1Button0 = 350, Joystick1Button1, Joystick1Button2, Joystick1Button3, Joystick1Button4, Joystick1Button5, Joystick1Button6, Joystick1Button7, Joystick1Button8, Joystick1Button9,
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<KeyCode> releaseAfterFrame = new HashSet<KeyCode>();

        // ---- driving it (start and tests) ----
        /// <summary>Holds a key (or mouse button) down from the next frame on: GetKeyDown is true for that frame.</summary>
        public static void Press(KeyCode k) { if (held.Add(k)) down.Add(k); }
        /// <summary>Lets a held key go: GetKeyUp is true for the next frame.</summary>
        public static void Release(KeyCode k) { if (held.Remove(k)) up.Add(k); }
        /// <summary>Presses a key for exactly one frame.</summary>
        public static void Tap(KeyCode k) { Press(k); releaseAfterFrame.Add(k); }
        public static void SetAxis(string name, float v) => axes[name] = v;
        public static bool IsHeld(KeyCode k) => held.Contains(k);
        internal static bool WentDown(KeyCode k) => down.Contains(k);
        internal static bool WentUp(KeyCode k) => up.Contains(k);
        internal static void EndFrame()
        {
            down.Clear(); up.Clear();
            foreach (var k in releaseAfterFrame) Release(k);
            releaseAfterFrame.Clear();
            mouseScrollDelta = Vector2.zero;
        }
        internal static void Clear() { held.Clear(); down.Clear(); up.Clear(); axes.Clear(); releaseAfterFrame.Clear(); inputString = ""; }

        // ---- Unity's API ----
        public static bool GetKey(KeyCode k) => held.Contains(k);
        public static bool GetKeyDown(KeyCode k) => down.Contains(k);
        public static bool GetKeyUp(KeyCode k) => up.Contains(k);
        public static bool GetKey(string k) => GetKey(Parse(k));
        public static bool GetKeyDown(string k) => GetKeyDown(Parse(k));
        public static bool GetKeyUp(string k) => GetKeyUp(Parse(k));
        static KeyCode Parse(string k) => System.Enum.TryParse<KeyCode>(k, true, out var c) ? c : k == "space" ? KeyCode.Space : KeyCode.None;
        public static bool GetMouseButton(int b) => held.Contains(KeyCode.Mouse0 + b);
        public static bool GetMouseButtonDown(int b) => down.Contains(KeyCode.Mouse0 + b);
        public static bool GetMouseButtonUp(int b) => up.Contains(KeyCode.Mouse0 + b);
        public static bool GetButton(string b) => b == "Fire1" ? GetMouseButton(0) : axes.TryGetValue(b, out var v) && v != 0;
        public static bool GetButtonDown(string b) => b == "Fire1" ? GetMouseButtonDown(0) : false;
        public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0f;
        public static float GetAxisRaw(string name) => GetAxis(name);
        public static void ResetInputAxes() { axes.Clear(); down.Clear(); up.Clear(); }
        public static Vector3 mousePosition { get; set; }
        public static Vector2 mouseScrollDelta { get; set; }
        public static bool anyKey => held.Count > 0;
        public static bool anyKeyDown => down.Count > 0;
        public static string inputString { get; set; } = "";
        public static string[] GetJoystickNames() => new string[0];
    }
}
