// Stand-in for Unity's animation module (UnityEngine.AnimationModule) and the Animation Rigging package
// (UnityEngine.Animations.Rigging): Animator, RuntimeAnimatorController, AnimatorOverrideController,
// AnimationClip, AnimatorStateInfo, AnimatorClipInfo, StateMachineBehaviour, TwoBoneIKConstraint.
// Nothing is animated: the Animator keeps its parameters and its current state (Play sets it; a new
// controller starts at the entry state, the first of its animationClips), so IsName and the clip info answer.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length { get; set; } = 1f;
    }

    public class RuntimeAnimatorController : Object
    {
        /// <summary>The controller's clips; the first one names the entry state (the start may set them).</summary>
        public virtual AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        readonly Dictionary<string, AnimationClip> overrides = new Dictionary<string, AnimationClip>();
        public AnimatorOverrideController() { }
        public AnimatorOverrideController(RuntimeAnimatorController controller) { runtimeAnimatorController = controller; }
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public AnimationClip this[string name] { get => overrides.TryGetValue(name, out var c) ? c : null; set => overrides[name] = value; }
        public AnimationClip this[AnimationClip clip] { get => this[clip.name]; set => this[clip.name] = value; }
        public override AnimationClip[] animationClips
        {
            get => (runtimeAnimatorController?.animationClips ?? new AnimationClip[0]).Select(c => this[c.name] ?? c).ToArray();
            set { }
        }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        internal AnimatorStateInfo(string state, float time, float length)
        {
            this.state = state ?? "";
            this.length = length;
            normalizedTime = length > 0 ? time / length : 0;
        }
        /// <summary>True for the state's name, or its name after a layer path ("Base Layer.Walk").</summary>
        public bool IsName(string name) => name == state || state != "" && name != null && name.EndsWith("." + state);
        public float normalizedTime { get; }
        public float length { get; }
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip { get; internal set; }
        public float weight { get; internal set; }
    }

    public class Animator : Behaviour
    {
        RuntimeAnimatorController controller;
        Dictionary<string, bool> flags;
        int flagsOwner;
        string state;
        float stateSince;

        public float speed { get; set; } = 1f;

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get => controller;
            set
            {
                if (ReferenceEquals(controller, value)) return;
                controller = value;
                Enter(value?.animationClips.FirstOrDefault()?.name);
            }
        }

        // Parameters live in this component's own table (a copy made by Instantiate gets its own).
        Dictionary<string, bool> Flags
        {
            get
            {
                if (flagsOwner != GetInstanceID()) { flags = flags == null ? new Dictionary<string, bool>() : new Dictionary<string, bool>(flags); flagsOwner = GetInstanceID(); }
                return flags;
            }
        }
        public void SetBool(string name, bool value) => Flags[name] = value;
        public bool GetBool(string name) => Flags.TryGetValue(name, out var v) && v;
        public void SetTrigger(string name) => Flags[name] = true;
        public void ResetTrigger(string name) => Flags[name] = false;

        void Enter(string name) { state = name; stateSince = Time.time; }
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            Enter(stateName);
            if (normalizedTime > 0) stateSince -= normalizedTime * StateLength;
        }

        float StateLength => CurrentClip?.length ?? 1f;
        AnimationClip CurrentClip => string.IsNullOrEmpty(state) ? null
            : controller?.animationClips.FirstOrDefault(c => c != null && c.name == state) ?? new AnimationClip { name = state };

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state, (Time.time - stateSince) * speed, StateLength);
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) =>
            CurrentClip is AnimationClip c ? new[] { new AnimatorClipInfo { clip = c, weight = 1f } } : new AnimatorClipInfo[0];
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }
}

namespace UnityEngine.Animations.Rigging
{
    public class TwoBoneIKConstraint : MonoBehaviour
    {
        float w = 1f;
        public float weight { get => w; set => w = Mathf.Clamp01(value); }
    }
}
