// Stand-in for Unity's rendering components (UnityEngine.CoreModule, TextRenderingModule): Camera, Light,
// Renderer, MeshRenderer, SkinnedMeshRenderer, MeshFilter, TextMesh, RectTransform, the primitives
// (GameObject.CreatePrimitive) and the enums src uses. Nothing is drawn: they keep their values. Camera
// turns screen points into rays and world points with its position, rotation and field of view;
// Renderer.material hands out a per-renderer copy, as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum LightType { Spot = 0, Directional = 1, Point = 2, Rectangle = 3, Disc = 4 }
    public enum ShadowResolution { Low, Medium, High, VeryHigh }
    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public int cullingMask { get; set; } = -1;
        public RenderTexture targetTexture { get; set; }
        public int pixelWidth => targetTexture != null ? targetTexture.width : Screen.width;
        public int pixelHeight => targetTexture != null ? targetTexture.height : Screen.height;
        public float aspect => pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f;

        /// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main => Engine.AllObjects().Where(g => g.activeInHierarchy && g.CompareTag("MainCamera"))
                                           .SelectMany(g => g.GetComponents<Camera>()).FirstOrDefault(c => c.enabled);

        // Direction through a screen point (pixels) whose component along forward is 1.
        Vector3 Through(Vector3 screen)
        {
            float tan = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float nx = screen.x / pixelWidth * 2f - 1f, ny = screen.y / pixelHeight * 2f - 1f;
            var t = transform;
            return t.forward + t.right * (nx * tan * aspect) + t.up * (ny * tan);
        }
        /// <summary>A ray from the camera's position through the screen point.</summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, Through(position));
        /// <summary>The point at depth position.z in front of the camera, under the screen point.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => transform.position + Through(position) * position.z;
    }

    public class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public float range { get; set; } = 10f;
        public LightShadowResolution shadowResolution { get; set; } = LightShadowResolution.FromQualitySettings;
    }

    public class Renderer : Component
    {
        Material[] shared = new Material[0];
        HashSet<Material> own;   // the copies this renderer made (material/materials)
        int ownFor;

        public bool enabled { get; set; } = true;
        public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
        /// <summary>True while enabled on an active object (there is no view to leave).</summary>
        public bool isVisible => enabled && gameObject != null && gameObject.activeInHierarchy;

        HashSet<Material> Own
        {
            get
            {
                if (ownFor != GetInstanceID()) { own = new HashSet<Material>(); ownFor = GetInstanceID(); }
                return own;
            }
        }

        public Material sharedMaterial
        {
            get => shared.Length > 0 ? shared[0] : null;
            set { if (shared.Length == 0) shared = new Material[1]; else shared = (Material[])shared.Clone(); shared[0] = value; }
        }
        public Material[] sharedMaterials { get => (Material[])shared.Clone(); set => shared = value != null ? (Material[])value.Clone() : new Material[0]; }

        // Replaces each shared material by this renderer's own copy, once.
        Material[] Instanced()
        {
            for (int i = 0; i < shared.Length; i++)
            {
                var m = shared[i];
                if (m == null || Own.Contains(m)) continue;
                shared[i] = new Material(m) { name = m.name + " (Instance)" };
                Own.Add(shared[i]);
            }
            return shared;
        }
        /// <summary>This renderer's own copy of its first material (made on first use, as Unity does).</summary>
        public Material material { get => Instanced().FirstOrDefault(); set => sharedMaterial = value; }
        public Material[] materials { get => (Material[])Instanced().Clone(); set => sharedMaterials = value; }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
    }

    /// <summary>
    /// A Transform with a rectangle: anchors and pivot (0..1), anchoredPosition (the pivot's offset from the
    /// anchors' reference point, kept in localPosition) and sizeDelta; offsetMin/offsetMax and rect follow.
    /// </summary>
    public class RectTransform : Transform
    {
        Vector2 aMin = new Vector2(0.5f, 0.5f), aMax = new Vector2(0.5f, 0.5f), piv = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

        Rect ParentRect => parent is RectTransform p ? p.rect : new Rect(0, 0, 0, 0);
        Vector2 AnchorReference
        {
            get
            {
                var pr = ParentRect;
                return new Vector2(pr.x + pr.width * (aMin.x + (aMax.x - aMin.x) * piv.x), pr.y + pr.height * (aMin.y + (aMax.y - aMin.y) * piv.y));
            }
        }
        public Vector2 anchoredPosition
        {
            get { var r = AnchorReference; var lp = localPosition; return new Vector2(lp.x - r.x, lp.y - r.y); }
            set { var r = AnchorReference; localPosition = new Vector3(r.x + value.x, r.y + value.y, localPosition.z); }
        }
        // Changing anchors or pivot keeps anchoredPosition, as in Unity.
        void Keep(Action set) { var ap = anchoredPosition; set(); anchoredPosition = ap; }
        public Vector2 anchorMin { get => aMin; set => Keep(() => aMin = value); }
        public Vector2 anchorMax { get => aMax; set => Keep(() => aMax = value); }
        public Vector2 pivot { get => piv; set => Keep(() => piv = value); }

        /// <summary>Takes the rectangle of another RectTransform (for Instantiate's copy).</summary>
        internal void CopyRect(RectTransform r) { aMin = r.aMin; aMax = r.aMax; piv = r.piv; sizeDelta = r.sizeDelta; }

        public Rect rect
        {
            get
            {
                var pr = ParentRect;
                float w = pr.width * (aMax.x - aMin.x) + sizeDelta.x, h = pr.height * (aMax.y - aMin.y) + sizeDelta.y;
                return new Rect(-piv.x * w, -piv.y * h, w, h);
            }
        }
        public Vector2 offsetMin
        {
            get => anchoredPosition - new Vector2(sizeDelta.x * piv.x, sizeDelta.y * piv.y);
            set
            {
                var d = value - offsetMin;
                sizeDelta -= d;
                anchoredPosition += new Vector2(d.x * (1 - piv.x), d.y * (1 - piv.y));
            }
        }
        public Vector2 offsetMax
        {
            get => anchoredPosition + new Vector2(sizeDelta.x * (1 - piv.x), sizeDelta.y * (1 - piv.y));
            set
            {
                var d = value - offsetMax;
                sizeDelta += d;
                anchoredPosition += new Vector2(d.x * piv.x, d.y * piv.y);
            }
        }
    }

    public partial class GameObject
    {
        /// <summary>A new object named after the type with a MeshFilter (a unit mesh), a MeshRenderer and the matching collider.</summary>
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var g = new GameObject(type.ToString());
            var size = type switch
            {
                PrimitiveType.Capsule or PrimitiveType.Cylinder => new Vector3(1, 2, 1),
                PrimitiveType.Plane => new Vector3(10, 0, 10),
                PrimitiveType.Quad => new Vector3(1, 1, 0),
                _ => Vector3.one,
            };
            var mesh = new Mesh { name = type.ToString(), bounds = new Bounds(Vector3.zero, size) };
            g.AddComponent<MeshFilter>().sharedMesh = mesh;
            g.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Standard")) { name = "Default-Material" };
            switch (type)
            {
                case PrimitiveType.Cube: g.AddComponent<BoxCollider>(); break;
                case PrimitiveType.Sphere: g.AddComponent<SphereCollider>(); break;
                case PrimitiveType.Capsule: case PrimitiveType.Cylinder: g.AddComponent<CapsuleCollider>(); break;
                default: g.AddComponent<MeshCollider>().sharedMesh = mesh; break;
            }
            return g;
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum LightShadowResolution { FromQualitySettings = -1, Low = 0, Medium = 1, High = 2, VeryHigh = 3 }
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
    public enum GraphicsDeviceType { Direct3D11 = 2, Null = 4, OpenGLCore = 17, Direct3D12 = 18, Vulkan = 21 }
}
