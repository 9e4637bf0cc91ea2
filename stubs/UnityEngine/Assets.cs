// Stand-in for Unity's art assets (UnityEngine.CoreModule, AudioModule, TextRenderingModule): Texture,
// Texture2D, RenderTexture, Sprite, Material, Shader, Mesh, AudioClip, Font. There is no renderer: they
// are blank placeholders that keep the values set on them.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextureFormat { RGBA32 = 4, RGB24 = 3, ARGB32 = 5 }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp }
    public enum RenderTextureFormat { ARGB32, Default, DefaultHDR }

    public class Texture : Object
    {
        public virtual int width { get; set; } = 1;
        public virtual int height { get; set; } = 1;
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
    }

    public class Texture2D : Texture
    {
        byte[] data;
        public Texture2D() { }
        public Texture2D(int w, int h) { width = w; height = h; }
        public Texture2D(int w, int h, TextureFormat f, bool mipChain) : this(w, h) { }
        public Texture2D(int w, int h, TextureFormat f, bool mipChain, bool linear) : this(w, h) { }
        public void LoadRawTextureData(byte[] d) => data = d;
        public byte[] GetRawTextureData() => data;
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public static Texture2D whiteTexture => new Texture2D(4, 4);
        public static Texture2D blackTexture => new Texture2D(4, 4);
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int w, int h, int depth) { width = w; height = h; }
        public RenderTexture(int w, int h, int depth, RenderTextureFormat f) : this(w, h, depth) { }
        public static RenderTexture active { get; set; }
        public bool Create() => true;
        public void Release() { }
        public bool IsCreated() => true;
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; internal set; }
        public Rect rect { get; internal set; }
        public static Sprite Create(Texture2D t, Rect r, Vector2 pivot) => new Sprite { texture = t, rect = r };
    }

    public class Shader : Object
    {
        public static Shader Find(string n) => new Shader { name = n };
        public static int PropertyToID(string n) => n.GetHashCode();
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Material() { }
        public Material(Shader s) { shader = s; }
        public Material(Material m) { shader = m?.shader; if (m != null) { foreach (var p in m.props) props[p.Key] = p.Value; name = m.name; } }
        public Shader shader { get; set; }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public int renderQueue { get; set; }
        T Get<T>(string n) => props.TryGetValue(n, out var v) && v is T t ? t : default;
        public void SetColor(string n, Color c) => props[n] = c;
        public Color GetColor(string n) => props.TryGetValue(n, out var v) && v is Color c ? c : Color.white;
        public void SetFloat(string n, float f) => props[n] = f;
        public void SetFloat(int id, float f) => props[id.ToString()] = f;
        public float GetFloat(string n) => Get<float>(n);
        public void SetInt(string n, int i) => props[n] = i;
        public int GetInt(string n) => Get<int>(n);
        public void SetTexture(string n, Texture t) => props[n] = t;
        public Texture GetTexture(string n) => Get<Texture>(n);
        public void SetVector(string n, Vector4 v) => props[n] = v;
        public bool HasProperty(string n) => true;
        public void EnableKeyword(string k) => props["kw:" + k] = true;
        public void DisableKeyword(string k) => props.Remove("kw:" + k);
        public bool IsKeywordEnabled(string k) => props.ContainsKey("kw:" + k);
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Bounds bounds { get; set; } = new Bounds(Vector3.zero, Vector3.one);
        public int vertexCount => vertices.Length;
        public void RecalculateNormals() { }
        public void RecalculateBounds() { }
    }

    public class AudioClip : Object
    {
        public float length { get; set; } = 1f;
        public int samples { get; set; } = 44100;
        public int channels { get; set; } = 1;
        public int frequency { get; set; } = 44100;
        public bool GetData(float[] data, int offset) { System.Array.Fill(data, Microphone.Sample(this)); return true; }
        public static AudioClip Create(string n, int samples, int channels, int freq, bool stream) => new AudioClip { name = n, samples = samples, channels = channels, frequency = freq, length = (float)samples / freq };
    }

    public class Font : Object { }
}
