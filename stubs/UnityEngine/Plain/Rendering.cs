// Part of the UnityEngine stand-in (plain: no renderer, device or physics): cameras, renderers, materials, textures.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FilterMode { Point, Bilinear }
    public enum TextureFormat { ARGB32 = 5, RGB565 = 7 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1 }

    public class Camera : Behaviour
    {
        /// <summary>
        /// These are fixed at Unity's defaults, which a Unity camera can change. orthographicSize
        /// plays no part, so projection is always perspective.
        /// </summary>
        const float FieldOfView = 60f, NearClip = 0.3f;

        public int cullingMask = -1;
        public float farClipPlane = 1000f;
        public float orthographicSize = 5f;
        public RenderTexture targetTexture;

        public int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        public int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

        public static Camera[] allCameras
        {
            get { return Array.FindAll(FindObjectsOfType<Camera>(), c => c.enabled && c.gameObject.activeInHierarchy); }
        }

        public static Camera main
        {
            get { return Array.Find(allCameras, c => c.gameObject.tag == "MainCamera"); }
        }

        // Screen pixels per world unit at camera depth z (perspective, 60 degrees vertical field of view).
        float Scale(float z)
        {
            float half = Math.Max(Math.Abs(z), 1e-5f) * (float)Math.Tan(FieldOfView * 0.5f * Mathf.Deg2Rad);
            return pixelHeight * 0.5f / half;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 c = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float s = Scale(c.z);
            return new Vector3(pixelWidth * 0.5f + c.x * s, pixelHeight * 0.5f + c.y * s, c.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float s = Scale(position.z);
            Vector3 c = new Vector3((position.x - pixelWidth * 0.5f) / s, (position.y - pixelHeight * 0.5f) / s, position.z);
            return transform.position + transform.rotation * c;
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, NearClip));
            return new Ray(near, ScreenToWorldPoint(new Vector3(position.x, position.y, NearClip + 1f)) - near);
        }
    }

    public class Renderer : Component
    {
        Material[] materials = new Material[0];
        bool instanced;

        public bool enabled = true;
        public bool castShadows = true;
        public bool receiveShadows = true;
        public int lightmapIndex = -1;
        public int sortingOrder;

        public Material sharedMaterial
        {
            get { return materials.Length > 0 ? materials[0] : null; }
            set { if (materials.Length == 0) materials = new Material[1]; materials[0] = value; instanced = false; }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])materials.Clone(); }
            set { materials = value == null ? new Material[0] : (Material[])value.Clone(); instanced = false; }
        }

        // As in Unity, the first use of material gives this renderer its own copy of the shared one.
        public Material material
        {
            get
            {
                if (!instanced && sharedMaterial != null) { sharedMaterial = new Material(sharedMaterial); instanced = true; }
                return sharedMaterial;
            }
            set { sharedMaterial = value; }
        }

        /// <summary>
        /// A zero-sized box at the transform, unlike Unity, where bounds enclose what the renderer
        /// draws.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh;
        public Transform[] bones = new Transform[0];
        public bool updateWhenOffscreen;
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;
    }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public int[] triangles = new int[0];
        public Vector2[] uv = new Vector2[0];
        public Color[] colors = new Color[0];

        public void Clear()
        {
            vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; colors = new Color[0];
        }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();
        static readonly HashSet<string> keywords = new HashSet<string>();

        public bool isSupported { get { return true; } }

        /// <summary>
        /// Never null here: an unknown name makes a new shader and keeps it, whereas Unity returns
        /// null.
        /// </summary>
        public static Shader Find(string name)
        {
            Shader s;
            if (!shaders.TryGetValue(name, out s)) { s = new Shader(); s.name = name; shaders[name] = s; }
            return s;
        }

        public static void EnableKeyword(string keyword) { keywords.Add(keyword); }
        public static void DisableKeyword(string keyword) { keywords.Remove(keyword); }
        public static void WarmupAllShaders() { }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Shader shader;

        public Material(Shader shader) { this.shader = shader; }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            values = new Dictionary<string, object>(source.values);
        }

        T Get<T>(string name, T otherwise)
        {
            object v;
            return values.TryGetValue(name, out v) && v is T ? (T)v : otherwise;
        }

        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        public Color GetColor(string name) { return Get(name, new Color(0f, 0f, 0f, 0f)); }
        public float GetFloat(string name) { return Get(name, 0f); }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public Texture GetTexture(string name) { return Get<Texture>(name, null); }
        public Vector2 GetTextureOffset(string name) { return Get(name + "_ST.offset", Vector2.zero); }

        public void SetColor(string name, Color value) { values[name] = value; }
        public void SetFloat(string name, float value) { values[name] = value; }
        public void SetInt(string name, int value) { values[name] = (float)value; }
        public void SetTexture(string name, Texture value) { values[name] = value; }
        public void SetTextureOffset(string name, Vector2 value) { values[name + "_ST.offset"] = value; }
        public void SetTextureScale(string name, Vector2 value) { values[name + "_ST.scale"] = value; }
        public void SetVector(string name, Vector4 value) { values[name] = value; }
    }

    public class Texture : Object
    {
        static int lastId;
        readonly int id = ++lastId;

        public int width { get; set; }
        public int height { get; set; }
        public FilterMode filterMode = FilterMode.Bilinear;

        public int GetNativeTextureID() { return id; }
    }

    public class Texture2D : Texture
    {
        byte[] data = new byte[0];

        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
        public static Texture2D whiteTexture { get; } = new Texture2D(4, 4);

        // Keeps the encoded image and takes its size from the PNG header or the JPEG frame header. No pixels are decoded.
        public bool LoadImage(byte[] bytes)
        {
            bool png = bytes != null && bytes.Length >= 24 && bytes[0] == 0x89 && bytes[1] == (byte)'P';
            bool jpg = bytes != null && bytes.Length >= 2 && bytes[0] == 0xFF && bytes[1] == 0xD8;
            if (!png && !jpg) return false;
            data = (byte[])bytes.Clone();
            if (png)
            {
                width = (bytes[16] << 24) | (bytes[17] << 16) | (bytes[18] << 8) | bytes[19];
                height = (bytes[20] << 24) | (bytes[21] << 16) | (bytes[22] << 8) | bytes[23];
            }
            for (int i = 2; jpg && i + 8 < bytes.Length && bytes[i] == 0xFF; i += 2 + ((bytes[i + 2] << 8) | bytes[i + 3]))
            {
                int m = bytes[i + 1];
                if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC)
                {
                    height = (bytes[i + 5] << 8) | bytes[i + 6];
                    width = (bytes[i + 7] << 8) | bytes[i + 8];
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Both hand back the loaded bytes as they are, so a loaded JPEG comes back as JPEG from
        /// EncodeToPNG; Unity encodes the pixels.
        /// </summary>
        public byte[] EncodeToPNG() { return (byte[])data.Clone(); }
        public byte[] EncodeToJPG() { return (byte[])data.Clone(); }
    }

    public class Cubemap : Texture { }

    public class RenderTexture : Texture
    {
        public RenderTextureFormat format { get; private set; }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            this.width = width; this.height = height; this.format = format;
        }

        public bool Create() { return true; }
        public void Release() { }

        /// <summary>
        /// Always a new texture, and ReleaseTemporary does nothing; Unity reuses pooled textures.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format)
        {
            return new RenderTexture(width, height, depthBuffer, format);
        }

        public static void ReleaseTemporary(RenderTexture temp) { }
    }

    public class Sprite : Object
    {
        public Rect rect { get; set; }
        public Rect textureRect { get; set; }
        public Texture2D texture { get; set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, textureRect = rect };
        }
    }

    public class Light : Behaviour { }

    public class LightmapData { }

    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps = new LightmapData[0];
    }

    public static class QualitySettings
    {
        static int level = 3;

        public static int masterTextureLimit { get; set; }
        public static void IncreaseLevel() { if (level < 5) level++; }
        public static void DecreaseLevel() { if (level > 0) level--; }
    }

    public static class GL
    {
        public static void IssuePluginEvent(int eventID) { }
        public static void IssuePluginEvent(System.IntPtr callback, int eventID) { }
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Always false here, unlike Unity, which asks the graphics device.
        /// </summary>
        public static bool SupportsRenderTextureFormat(RenderTextureFormat format) { return false; }
    }
}
