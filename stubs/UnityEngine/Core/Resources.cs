// Part of the UnityEngine stand-in: Resources, TextAsset, AssetBundle and WWW, reading files of Engine.AssetFolder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        byte[] m_Bytes;

        internal TextAsset(string name, byte[] bytes) { this.name = name; m_Bytes = bytes; }

        public string text { get { return Encoding.UTF8.GetString(m_Bytes); } }

        public byte[] bytes { get { return m_Bytes; } }

        public override string ToString() { return text; }
    }

    public sealed class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;
        public Object asset { get { return m_Asset; } }
    }

    public sealed class AssetBundleRequest : AsyncOperation
    {
        internal Object m_Asset;
        public Object asset { get { return m_Asset; } }
    }

    // Text files give TextAssets, .png/.jpg give Texture2D/Sprite, GameObjects come from Engine.RegisterPrefab.
    public sealed class Resources
    {
        static readonly string[] s_TextExtensions = { ".txt", ".bytes", ".xml", ".json", ".csv", ".html", ".htm", ".yaml", ".fnt", ".lua" };
        static readonly string[] s_ImageExtensions = { ".png", ".jpg", ".jpeg" };

        static string Root { get { return Path.Combine(Engine.AssetFolder, "Resources"); } }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            return LoadFrom(Root, path, systemTypeInstance ?? typeof(Object), true);
        }

        /// <summary>
        /// Completes before returning, so isDone is already true; Unity loads over later frames.
        /// </summary>
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest r = new ResourceRequest();
            r.m_Asset = Load(path, type);
            r.m_IsDone = true;
            return r;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            List<T> list = new List<T>();
            string dir = Path.Combine(Root, path);
            if (Directory.Exists(dir))
            {
                foreach (string f in Directory.GetFiles(dir))
                {
                    T a = LoadFile(f, typeof(T)) as T;
                    if (a != null) list.Add(a);
                }
            }
            else
            {
                T a = Load(path, typeof(T)) as T;
                if (a != null) list.Add(a);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Does nothing here; Unity frees the asset's memory and reloads it on next use.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }

        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation op = new AsyncOperation();
            op.m_IsDone = true;
            return op;
        }

        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            List<Object> list = new List<Object>();
            foreach (GameObject g in Engine.SceneObjects())
            {
                if (type.IsInstanceOfType(g)) list.Add(g);
                foreach (Component c in g.m_Components) if (type.IsInstanceOfType(c)) list.Add(c);
            }
            return list.ToArray();
        }

        public static T[] FindObjectsOfTypeAll<T>() where T : Object
        {
            return Array.ConvertAll(FindObjectsOfTypeAll(typeof(T)), o => (T)o);
        }

        // An asset at root/path (path without extension): a registered prefab, or a file that fits the type.
        internal static Object LoadFrom(string root, string path, Type type, bool prefabs)
        {
            if (string.IsNullOrEmpty(path)) return null;
            path = path.Replace('\\', '/').Trim('/');
            if (prefabs && type.IsAssignableFrom(typeof(GameObject)))
            {
                GameObject g = Engine.LoadPrefab(path);
                if (g != null) return g;
            }
            string full = Path.Combine(root, path);
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            string name = Path.GetFileName(full);
            foreach (string f in Directory.GetFiles(dir, name + ".*"))
            {
                if (Path.GetFileNameWithoutExtension(f) != name) continue;
                Object a = LoadFile(f, type);
                if (a != null) return a;
            }
            return null;
        }

        internal static Object LoadFile(string file, Type type)
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            string name = Path.GetFileNameWithoutExtension(file);
            if (Array.IndexOf(s_TextExtensions, ext) >= 0 && type.IsAssignableFrom(typeof(TextAsset)))
                return new TextAsset(name, File.ReadAllBytes(file));
            if (Array.IndexOf(s_ImageExtensions, ext) >= 0)
            {
                if (type.IsAssignableFrom(typeof(Texture2D))) return LoadTexture(name, File.ReadAllBytes(file));
                if (type == typeof(Sprite))
                {
                    Texture2D tex = LoadTexture(name, File.ReadAllBytes(file));
                    if (tex == null) return null;
                    Sprite s = new Sprite();
                    s.name = name;
                    s.texture = tex;
                    s.rect = new Rect(0f, 0f, tex.width, tex.height);
                    s.textureRect = s.rect;
                    return s;
                }
            }
            return null;
        }

        internal static Texture2D LoadTexture(string name, byte[] bytes)
        {
            Texture2D tex = new Texture2D(2, 2);
            if (!tex.LoadImage(bytes)) return null;
            tex.name = name;
            return tex;
        }
    }

    // A bundle here is a folder of asset files (Unity's packed bundle format is not read); a missing path gives null.
    public sealed class AssetBundle : Object
    {
        string m_Root;

        public static AssetBundle CreateFromFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !(Directory.Exists(path) || File.Exists(path))) return null;
            AssetBundle b = new AssetBundle();
            b.m_Root = path;
            b.name = Path.GetFileNameWithoutExtension(path);
            return b;
        }

        public Object mainAsset { get { return Load(name, typeof(Object)); } }

        public Object Load(string name) { return Load(name, typeof(Object)); }

        public Object Load(string name, Type type)
        {
            return Directory.Exists(m_Root) ? Resources.LoadFrom(m_Root, name, type ?? typeof(Object), false) : null;
        }

        public AssetBundleRequest LoadAsync(string name, Type type)
        {
            AssetBundleRequest r = new AssetBundleRequest();
            r.m_Asset = Load(name, type);
            r.m_IsDone = true;
            return r;
        }

        /// <summary>
        /// The argument is ignored; in Unity, true also destroys every object loaded from the
        /// bundle.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { m_Destroyed = true; }
    }

    // Reads local files (file:// URLs or paths) at once; other URLs fail with an error, there is no network here.
    public sealed class WWW : IDisposable
    {
        string m_Url;
        byte[] m_Bytes;
        string m_Error;

        public WWW(string url)
        {
            m_Url = url;
            string path = url;
            if (path.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) path = Uri.UnescapeDataString(path.Substring(7));
            else if (path.Contains("://")) { m_Error = "Cannot connect to destination host"; return; }
            try { m_Bytes = File.ReadAllBytes(path); }
            catch (Exception e) { m_Error = e is FileNotFoundException || e is DirectoryNotFoundException ? "404 Not Found" : e.Message; }
        }

        /// <summary>
        /// Always true, since the constructor reads the file at once; Unity's WWW finishes over
        /// later frames.
        /// </summary>
        public bool isDone { get { return true; } }
        public string error { get { return m_Error; } }
        public byte[] bytes { get { return m_Bytes ?? new byte[0]; } }
        public string text { get { return m_Bytes != null ? Encoding.UTF8.GetString(m_Bytes) : ""; } }
        /// <summary>
        /// Bytes that hold no image give a plain 8x8 texture here; Unity gives a small
        /// question-mark image.
        /// </summary>
        public Texture2D texture { get { return (m_Bytes != null ? Resources.LoadTexture("", m_Bytes) : null) ?? new Texture2D(8, 8); } }

        public AssetBundle assetBundle
        {
            get
            {
                if (m_Error != null) return null;
                string path = m_Url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? Uri.UnescapeDataString(m_Url.Substring(7)) : m_Url;
                return AssetBundle.CreateFromFile(path);
            }
        }

        public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }

        public static string UnEscapeURL(string s) { return WebUtility.UrlDecode(s); }

        public void Dispose() { }
    }
}
