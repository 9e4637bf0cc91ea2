// Stand-in for the Input System's InputActionRebindingExtensions (Unity.InputSystem): binding overrides,
// binding display strings and the interactive rebinding operation. A started operation watches the engine's
// input state once a frame (Engine.FrameStarted): the first key or mouse button that goes down and is not
// excluded becomes the candidate; after the OnMatchWaitForAnother time it is applied as the binding's override
// path (e.g. "<Keyboard>/k") and OnComplete is called. As in the Input System, the operation keeps one cancel
// path: the last WithCancelingThrough wins; a press on it cancels (OnCancel).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.InputSystem
{
    public static class InputActionRebindingExtensions
    {
        public static void ApplyBindingOverride(this InputAction action, int bindingIndex, string path) =>
            action.ApplyBindingOverride(bindingIndex, new InputBinding { overridePath = path });

        /// <summary>Sets the binding's override path, interactions and processors to those of the given binding.</summary>
        public static void ApplyBindingOverride(this InputAction action, int bindingIndex, InputBinding bindingOverride)
        {
            if (bindingIndex < 0 || bindingIndex >= action.bindingList.Count)
                throw new ArgumentOutOfRangeException(nameof(bindingIndex), $"Binding index {bindingIndex} is out of range for action '{action}' with {action.bindingList.Count} bindings");
            var b = action.bindingList[bindingIndex];
            b.overridePath = bindingOverride.overridePath;
            b.overrideInteractions = bindingOverride.overrideInteractions;
            b.overrideProcessors = bindingOverride.overrideProcessors;
            action.bindingList[bindingIndex] = b;
        }

        /// <summary>Overrides every binding of the action that matches the group and path given (null: any).</summary>
        public static void ApplyBindingOverride(this InputAction action, string newPath, string group = null, string path = null)
        {
            var mask = new InputBinding { groups = group, path = path };
            for (int i = 0; i < action.bindingList.Count; i++)
                if (!action.bindingList[i].isComposite && mask.Matches(action.bindingList[i])) action.ApplyBindingOverride(i, newPath);
        }

        public static void RemoveBindingOverride(this InputAction action, int bindingIndex) => action.ApplyBindingOverride(bindingIndex, new InputBinding());
        public static void RemoveAllBindingOverrides(this InputAction action)
        {
            for (int i = 0; i < action.bindingList.Count; i++) action.RemoveBindingOverride(i);
        }
        public static void RemoveAllBindingOverrides(this IInputActionCollection2 actions)
        {
            foreach (var a in actions) a.RemoveAllBindingOverrides();
        }

        /// <summary>The display text of one binding ("K", "Space", "LMB"); for a composite, its parts joined by "/".</summary>
        public static string GetBindingDisplayString(this InputAction action, int bindingIndex, InputBinding.DisplayStringOptions options = default)
        {
            if (bindingIndex < 0 || bindingIndex >= action.bindingList.Count)
                throw new ArgumentOutOfRangeException(nameof(bindingIndex), $"Binding index {bindingIndex} is out of range for action '{action}' with {action.bindingList.Count} bindings");
            var b = action.bindingList[bindingIndex];
            if (!b.isComposite) return b.ToDisplayString(options);
            var parts = new List<string>();
            for (int i = bindingIndex + 1; i < action.bindingList.Count && action.bindingList[i].isPartOfComposite; i++)
                parts.Add(action.bindingList[i].ToDisplayString(options));
            return string.Join("/", parts);
        }

        /// <summary>The display text of all the action's bindings (of a group, if given), joined by " | ".</summary>
        public static string GetBindingDisplayString(this InputAction action, InputBinding.DisplayStringOptions options = default, string group = null)
        {
            var mask = new InputBinding { groups = group };
            var texts = new List<string>();
            for (int i = 0; i < action.bindingList.Count; i++)
            {
                var b = action.bindingList[i];
                if (b.isPartOfComposite || group != null && !b.isComposite && !mask.Matches(b)) continue;
                var t = action.GetBindingDisplayString(i, options);
                if (t != "") texts.Add(t);
            }
            return string.Join(" | ", texts);
        }

        public static RebindingOperation PerformInteractiveRebinding(this InputAction action, int bindingIndex = -1)
        {
            var op = new RebindingOperation().WithAction(action).OnMatchWaitForAnother(0.05f)
                .WithControlsExcluding("<Pointer>/position").WithControlsExcluding("<Pointer>/delta");
            if (bindingIndex >= 0) op.WithTargetBinding(bindingIndex);
            return op;
        }

        public sealed class RebindingOperation : IDisposable
        {
            InputAction target;
            int index = -1;
            readonly List<string> excluded = new List<string>();
            string cancelPath;
            float wait;
            Action<RebindingOperation> onComplete, onCancel;
            string candidate;
            float matchTime;

            public InputAction action => target;
            public InputControl selectedControl { get; private set; }
            public bool started { get; private set; }
            public bool completed { get; private set; }
            public bool canceled { get; private set; }

            public RebindingOperation WithAction(InputAction action) { target = action; return this; }
            public RebindingOperation WithTargetBinding(int bindingIndex) { index = bindingIndex; return this; }
            /// <summary>Sets the control that cancels the operation (one only: a later call replaces an earlier one).</summary>
            public RebindingOperation WithCancelingThrough(string binding) { cancelPath = binding; return this; }
            public RebindingOperation WithControlsExcluding(string path) { if (!string.IsNullOrEmpty(path)) excluded.Add(path); return this; }
            public RebindingOperation OnMatchWaitForAnother(float seconds) { wait = seconds; return this; }
            public RebindingOperation OnComplete(Action<RebindingOperation> callback) { onComplete = callback; return this; }
            public RebindingOperation OnCancel(Action<RebindingOperation> callback) { onCancel = callback; return this; }

            public RebindingOperation Start()
            {
                if (started && !completed && !canceled) return this;
                if (target == null) throw new InvalidOperationException("Must set action to rebind (WithAction) before starting the rebind operation");
                if (target.enabled) throw new InvalidOperationException($"Cannot rebind action '{target}' while it is enabled");
                if (index < 0) index = 0;
                if (index >= target.bindingList.Count) throw new InvalidOperationException($"Binding index {index} is out of range for action '{target}' with {target.bindingList.Count} bindings");
                started = true; completed = false; canceled = false; candidate = null; selectedControl = null;
                InputUpdate.Hook();
                InputUpdate.rebinds.Add(this);
                return this;
            }

            public void Cancel()
            {
                if (!started || completed || canceled) return;
                canceled = true;
                InputUpdate.rebinds.Remove(this);
                Call(onCancel);
            }

            public void Dispose() => InputUpdate.rebinds.Remove(this);

            // Once a frame: a key or mouse button that went down becomes the candidate; after the wait it is applied.
            internal void Poll()
            {
                if (!started || completed || canceled) return;
                if (candidate == null)
                    foreach (var code in Keyboard.AllKeys.Concat(new[] { KeyCode.Mouse0, KeyCode.Mouse1, KeyCode.Mouse2, KeyCode.Mouse3, KeyCode.Mouse4 }))
                    {
                        if (!Input.WentDown(code)) continue;
                        var path = ControlPaths.PathOf(code);
                        if (path == null) continue;
                        if (ControlPaths.Matches(cancelPath, path)) { Cancel(); return; }
                        if (excluded.Any(x => ControlPaths.Matches(x, path))) continue;
                        candidate = path;
                        selectedControl = ControlPaths.Resolve(path);
                        matchTime = Time.realtimeSinceStartup;
                        break;
                    }
                if (candidate != null && Time.realtimeSinceStartup - matchTime >= wait - 1e-4f) Complete();
            }

            void Complete()
            {
                target.ApplyBindingOverride(index, candidate);
                completed = true;
                InputUpdate.rebinds.Remove(this);
                Call(onComplete);
            }

            void Call(Action<RebindingOperation> callback)
            {
                try { callback?.Invoke(this); }
                catch (Exception ex) { Debug.LogException(ex); }
            }
        }
    }
}
