// Stand-in for the Unity engine: assets (text, textures, sounds, materials, shaders, fonts,
// meshes, clips), Resources and AssetBundle. The project ships no art: a load of a missing asset
// answers a blank placeholder. A prefab "UI/X" is a GameObject named X holding the project's
// MonoBehaviour named X, if there is one. A text asset is read from a file under one of
// Resources.folders when one stands there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    /// <summary>A data asset: the game's own asset classes derive from it.</summary>
    public class ScriptableObject : Object
    {
    }

    public class TextAsset : Object
    {
        byte[] m_Bytes = new byte[0];

        public TextAsset()
        {
        }

        public TextAsset(string text)
        {
            m_Bytes = Encoding.UTF8.GetBytes(text);
        }

        internal TextAsset(byte[] bytes)
        {
            m_Bytes = bytes;
        }

        public byte[] bytes
        {
            get { return m_Bytes; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(m_Bytes); }
        }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
    }

    public enum TextureWrapMode
    {
        Repeat,
        Clamp
    }

    public class Texture2D : Texture
    {
        internal byte[] m_Data;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
        {
        }

        /// <summary>Keeps the encoded image; sizes stay as given, as nothing decodes pictures here.</summary>
        public bool LoadImage(byte[] data)
        {
            m_Data = data;
            return data != null && data.Length > 0;
        }

        public byte[] EncodeToPNG()
        {
            return m_Data ?? new byte[0];
        }

        public void Apply()
        {
        }
    }

    public class RenderTexture : Texture
    {
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; set; }
    }

    public class AudioClip : Object
    {
        public float length { get; set; }
        public int samples { get; set; }
        public int frequency { get; set; }
    }

    public class Shader : Object
    {
        public bool isSupported
        {
            get { return true; }
        }

        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
        readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        readonly Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();

        public Material(Shader shader)
        {
            this.shader = shader;
            m_Colors["_Color"] = Color.white;
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            m_Colors = new Dictionary<string, Color>(source.m_Colors);
            m_Floats = new Dictionary<string, float>(source.m_Floats);
            m_Textures = new Dictionary<string, Texture>(source.m_Textures);
            mainTextureOffset = source.mainTextureOffset;
            mainTextureScale = source.mainTextureScale;
        }

        public Shader shader { get; set; }
        public int renderQueue { get; set; }
        public Vector2 mainTextureOffset { get; set; }
        public Vector2 mainTextureScale { get; set; }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public Color GetColor(string property)
        {
            Color c;
            return m_Colors.TryGetValue(property, out c) ? c : Color.clear;
        }

        public void SetColor(string property, Color value)
        {
            m_Colors[property] = value;
        }

        public float GetFloat(string property)
        {
            float f;
            return m_Floats.TryGetValue(property, out f) ? f : 0f;
        }

        public void SetFloat(string property, float value)
        {
            m_Floats[property] = value;
        }

        public Texture GetTexture(string property)
        {
            Texture t;
            return m_Textures.TryGetValue(property, out t) ? t : null;
        }

        public void SetTexture(string property, Texture value)
        {
            m_Textures[property] = value;
        }

        public bool HasProperty(string property)
        {
            return m_Colors.ContainsKey(property) || m_Floats.ContainsKey(property) || m_Textures.ContainsKey(property);
        }
    }

    public class Font : Object
    {
        public Material material { get; set; }

        public void RequestCharactersInTexture(string characters)
        {
        }

        public void RequestCharactersInTexture(string characters, int size)
        {
        }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Color[] colors { get; set; } = new Color[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public int[] triangles { get; set; } = new int[0];
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public static class Resources
    {
        /// <summary>Folders searched for files that a load names (text tables, data).</summary>
        public static readonly List<string> folders = new List<string>();

        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path, Type type)
        {
            var key = path + "|" + type.FullName;
            Object cached;
            if (s_Cache.TryGetValue(key, out cached) && cached) return cached;
            var asset = Placeholder(path, type);
            s_Cache[key] = asset;
            return asset;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            return new T[0];
        }

        public static ResourceRequest LoadAsync(string path)
        {
            return new ResourceRequest { asset = Load(path) };
        }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object
        {
            return new ResourceRequest { asset = Load<T>(path) };
        }

        public static void UnloadAsset(Object asset)
        {
            foreach (var key in s_Cache.Where(p => p.Value == asset).Select(p => p.Key).ToList()) s_Cache.Remove(key);
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation();
        }

        static string FindFile(string path)
        {
            foreach (var folder in folders)
            {
                foreach (var ext in new[] { "", ".txt", ".bytes", ".tsv", ".csv", ".json", ".xml" })
                {
                    var file = Path.Combine(folder, path + ext);
                    if (File.Exists(file)) return file;
                }
            }
            return null;
        }

        /// <summary>The asset at a path: a file's text where one stands, else a blank placeholder of the type asked.</summary>
        internal static Object Placeholder(string path, Type type)
        {
            var name = path.Substring(path.LastIndexOf('/') + 1);
            var file = FindFile(path);
            if (file != null && (type == typeof(Object) || type == typeof(TextAsset)))
            {
                return new TextAsset(File.ReadAllBytes(file)) { name = name };
            }
            // An untyped load gives the asset as it is: the game's UIIcon folder holds its textures.
            if (type == typeof(Object) && path.StartsWith("UIIcon/"))
            {
                return new Texture2D(2, 2) { name = name };
            }
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                var prefab = new GameObject(name, false);
                prefab.m_IsAsset = true;
                prefab.m_Placeholder = true;
                foreach (var script in PrefabScripts(name)) prefab.AddComponent(script, true);
                foreach (var art in PrefabArt(name))
                {
                    var child = prefab.transform.Find(art[0]).gameObject;
                    if (art.Length > 1 && art[1] == "inactive") child.SetActive(false);
                    else if (art.Length > 1) child.AddComponent(typeof(Object).Assembly.GetType("UnityEngine." + art[1]) ?? FindScript(art[1]));
                    if (art.Length > 2 && art[2] != "") child.tag = art[2];
                    if (art.Length > 3)
                    {
                        var xyz = art[3].Split(',').Select(v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                        child.transform.localPosition = new Vector3(xyz[0], xyz[1], xyz[2]);
                    }
                }
                if (typeof(Component).IsAssignableFrom(type)) return prefab.GetComponent(type);
                return prefab;
            }
            if (type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null)
            {
                if (type.IsAssignableFrom(typeof(Texture2D))) return new Texture2D(2, 2) { name = name };
                if (type.IsAssignableFrom(typeof(Material))) return new Material((Shader)null) { name = name };
                return null;
            }
            var asset = (Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }

        /// <summary>
        /// Fills a placeholder's project script as its art would: each serialized field (public or
        /// [SerializeField]) left null that references a GameObject or an engine or plug-in component
        /// gets a child named after the field holding it; arrays, lists and strings come empty, as
        /// the engine's deserialization leaves them, but a list of engine or plug-in components left
        /// empty holds that component of each child the art holds under the object (prefab_art.txt).
        /// </summary>
        internal static void FillFields(Component c)
        {
            var script = c.GetType();
            if (script.Assembly == typeof(Object).Assembly || script.Assembly.GetName().Name == "Plugins") return;
            for (var t = script; t != null && t.Assembly == script.Assembly; t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized) continue;
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    if (f.GetValue(c) is System.Collections.IList held && held.Count == 0 && f.FieldType.IsGenericType
                        && IsArtComponent(f.FieldType.GetGenericArguments()[0]))
                    {
                        foreach (var child in c.transform.Children()) held.Add(child.GetComponent(f.FieldType.GetGenericArguments()[0]));
                    }
                    if (f.GetValue(c) != null) continue;
                    var type = f.FieldType;
                    if (type == typeof(string)) f.SetValue(c, string.Empty);
                    else if (type.IsArray && type.GetArrayRank() == 1) f.SetValue(c, Array.CreateInstance(type.GetElementType(), 0));
                    else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(type));
                    else if (type == typeof(GameObject)) f.SetValue(c, c.transform.Find(f.Name).gameObject);
                    else if (IsArtComponent(type))
                    {
                        f.SetValue(c, c.transform.Find(f.Name).GetComponent(type));
                    }
                }
            }
        }

        /// <summary>An engine or plug-in component that the art can hold.</summary>
        static bool IsArtComponent(Type type)
        {
            return typeof(Component).IsAssignableFrom(type) && !type.IsAbstract
                && (type.Assembly == typeof(Object).Assembly || type.Assembly.GetName().Name == "Plugins");
        }

        static readonly Dictionary<string, Type> s_Scripts = new Dictionary<string, Type>();

        /// <summary>
        /// The scripts a prefab holds: the project's MonoBehaviour named after it, and each one that a
        /// line "Prefab&lt;tab&gt;Script" of prefab_scripts.txt in a Resources folder names.
        /// </summary>
        static IEnumerable<Type> PrefabScripts(string name)
        {
            return new[] { name }.Concat(PrefabLines("prefab_scripts", name).Select(cells => cells[0]))
                .Select(FindScript).Where(t => t != null);
        }

        /// <summary>
        /// The objects a prefab's art holds that its code finds by walking its children rather than
        /// by name (a list's items), or that the engine reaches (a collider a ray hits): lines
        /// "Prefab&lt;tab&gt;path" of prefab_art.txt, in the art's order, the latter followed by
        /// "&lt;tab&gt;EngineComponent&lt;tab&gt;tag"; a list item's own script is named in that cell too,
        /// and an object the art places (a scene's camera) has its local position "x,y,z" after them;
        /// an object the art holds hidden until its code shows it is followed by "&lt;tab&gt;inactive".
        /// </summary>
        static IEnumerable<string[]> PrefabArt(string name)
        {
            return PrefabLines("prefab_art", name);
        }

        /// <summary>The cells after the first of the lines "Prefab&lt;tab&gt;value..." for that prefab in a Resources file, in order.</summary>
        static IEnumerable<string[]> PrefabLines(string path, string name)
        {
            var file = FindFile(path);
            if (file == null) yield break;
            foreach (var line in File.ReadAllLines(file))
            {
                var cells = line.Split('\t').Select(c => c.Trim()).ToArray();
                if (cells.Length >= 2 && cells[0] == name) yield return cells.Skip(1).ToArray();
            }
        }

        /// <summary>The project's MonoBehaviour of that name, if one is loaded.</summary>
        internal static Type FindScript(string script)
        {
            Type found;
            if (s_Scripts.TryGetValue(script, out found)) return found;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (asm == typeof(Object).Assembly) continue;
                Type[] types;
                try
                {
                    types = asm.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                foreach (var t in types)
                {
                    if (t.Name == script && typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition)
                    {
                        found = t;
                        break;
                    }
                }
                if (found != null) break;
            }
            s_Scripts[script] = found;
            return found;
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    /// <summary>A bundle of assets. No built bundles exist here: a bundle answers its loads as Resources does.</summary>
    public class AssetBundle : Object
    {
        public Object mainAsset
        {
            get { return Resources.Placeholder(name, typeof(Object)); }
        }

        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary)
        {
            return new AssetBundleCreateRequest { assetBundle = LoadFromMemory(binary) };
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            return binary == null ? null : new AssetBundle { name = "bundle" };
        }

        public static AssetBundle LoadFromFile(string path)
        {
            return File.Exists(path) ? new AssetBundle { name = Path.GetFileNameWithoutExtension(path) } : null;
        }

        public Object LoadAsset(string assetName)
        {
            return Resources.Load(assetName);
        }

        public T LoadAsset<T>(string assetName) where T : Object
        {
            return Resources.Load<T>(assetName);
        }

        public Object LoadAsset(string assetName, Type type)
        {
            return Resources.Load(assetName, type);
        }

        public Object[] LoadAllAssets()
        {
            return new Object[0];
        }

        public bool Contains(string assetName)
        {
            return false;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            m_Destroyed = true;
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; internal set; }
    }
}
