// Stand-in for Unity's volume framework (UnityEngine.Rendering: Volume, VolumeProfile, VolumeComponent,
// VolumeParameter) and the High Definition Render Pipeline parts src uses (UnityEngine.Rendering.HighDefinition:
// Fog, Bloom, DecalProjector, HDAdditionalLightData, ShadowUpdateMode). Nothing is rendered: they keep
// their values. Volume.profile hands out the volume's own copy of sharedProfile, as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.Rendering
{
    public class Volume : MonoBehaviour
    {
        public bool isGlobal = true;
        public float priority;
        public float weight = 1f;
        public float blendDistance;
        public VolumeProfile sharedProfile;
        VolumeProfile own;
        int ownFor;

        /// <summary>This volume's own copy of sharedProfile (made on first use).</summary>
        public VolumeProfile profile
        {
            get
            {
                if (own == null || ownFor != GetInstanceID())
                {
                    own = sharedProfile != null ? sharedProfile.Copy() : ScriptableObject.CreateInstance<VolumeProfile>();
                    ownFor = GetInstanceID();
                }
                return own;
            }
            set { own = value; ownFor = GetInstanceID(); }
        }
    }

    public class VolumeProfile : ScriptableObject
    {
        public List<VolumeComponent> components = new List<VolumeComponent>();

        public bool TryGet<T>(out T component) where T : VolumeComponent
        {
            component = components.OfType<T>().FirstOrDefault();
            return component != null;
        }
        public bool Has<T>() where T : VolumeComponent => components.OfType<T>().Any();
        public T Add<T>(bool overrides = false) where T : VolumeComponent, new()
        {
            if (Has<T>()) throw new InvalidOperationException("Component already exists in the volume");
            var c = ScriptableObject.CreateInstance<T>();
            if (overrides) foreach (var p in c.parameters) p.overrideState = true;
            components.Add(c);
            return c;
        }
        public void Remove<T>() where T : VolumeComponent => components.RemoveAll(c => c is T);

        internal VolumeProfile Copy()
        {
            var p = ScriptableObject.CreateInstance<VolumeProfile>();
            p.name = name;
            p.components = components.Select(c => c.Copy()).ToList();
            return p;
        }
    }

    public class VolumeComponent : ScriptableObject
    {
        public bool active = true;

        IEnumerable<FieldInfo> ParameterFields => GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                                                         .Where(f => typeof(VolumeParameter).IsAssignableFrom(f.FieldType));
        public IReadOnlyList<VolumeParameter> parameters => ParameterFields.Select(f => (VolumeParameter)f.GetValue(this)).Where(p => p != null).ToList();

        internal VolumeComponent Copy()
        {
            var c = (VolumeComponent)ShallowCopy();
            foreach (var f in ParameterFields) if (f.GetValue(c) is VolumeParameter p) f.SetValue(c, p.Copy());
            return c;
        }
    }

    public abstract class VolumeParameter
    {
        public bool overrideState { get; set; }
        internal VolumeParameter Copy() => (VolumeParameter)MemberwiseClone();
    }

    public class VolumeParameter<T> : VolumeParameter
    {
        protected T m_Value;
        public VolumeParameter() { }
        protected VolumeParameter(T value, bool overrideState) { m_Value = value; this.overrideState = overrideState; }
        public virtual T value { get => m_Value; set => m_Value = value; }
        public void Override(T x) { overrideState = true; value = x; }
        public static implicit operator T(VolumeParameter<T> p) => p.value;
    }

    public class BoolParameter : VolumeParameter<bool>
    {
        public BoolParameter(bool value, bool overrideState = false) : base(value, overrideState) { }
    }

    public class ClampedFloatParameter : VolumeParameter<float>
    {
        public float min, max;
        public ClampedFloatParameter(float value, float min, float max, bool overrideState = false) : base(value, overrideState) { this.min = min; this.max = max; }
        public override float value { get => m_Value; set => m_Value = Mathf.Clamp(value, min, max); }
    }

    /// <summary>A quality-level value or its override (as HDRP's light shadow resolution).</summary>
    public struct IntScalableSettingValue
    {
        public int level;
        public bool useOverride;
        public int @override;
    }

    public class TextureParameter : VolumeParameter<Texture>
    {
        public TextureParameter(Texture value, bool overrideState = false) : base(value, overrideState) { }
    }
}

namespace UnityEngine.Rendering.HighDefinition
{
    public enum ShadowUpdateMode { EveryFrame = 0, OnEnable = 1, OnDemand = 2 }

    public class Fog : VolumeComponent
    {
        public BoolParameter enabled = new BoolParameter(false);
        public BoolParameter enableVolumetricFog = new BoolParameter(false);
    }

    public class Bloom : VolumeComponent
    {
        public ClampedFloatParameter intensity = new ClampedFloatParameter(0f, 0f, 1f);
        public TextureParameter dirtTexture = new TextureParameter(null);
    }

    public class DecalProjector : MonoBehaviour
    {
        public Material material { get; set; }
    }

    public class HDAdditionalLightData : MonoBehaviour
    {
        public float shadowFadeDistance { get; set; } = 10000f;
        public float shadowNearPlane { get; set; } = 0.1f;
        public ShadowUpdateMode shadowUpdateMode { get; set; } = ShadowUpdateMode.EveryFrame;
        public IntScalableSettingValue shadowResolution;
        public void SetShadowResolution(int resolution) { shadowResolution.@override = resolution; shadowResolution.useOverride = true; }
        /// <summary>Nothing is rendered, so there is nothing to request.</summary>
        public void RequestShadowMapRendering() { }
    }
}
