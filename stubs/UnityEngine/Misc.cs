// Stand-in for the Unity engine: enums, attributes, and small static services (Application, Screen, Input, GUI, Physics, Social, Android bridge, scene manager).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    // ---------------------------------------------------------------- enums

    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48,
        Alpha1 = 49,
        Alpha2 = 50,
        Alpha3 = 51,
        Alpha4 = 52,
        Alpha5 = 53,
        Alpha6 = 54,
        Alpha7 = 55,
        Alpha8 = 56,
        Alpha9 = 57,
        A = 97,
        B = 98,
        C = 99,
        D = 100,
        E = 101,
        F = 102,
        G = 103,
        H = 104,
        I = 105,
        J = 106,
        K = 107,
        L = 108,
        M = 109,
        N = 110,
        O = 111,
        P = 112,
        Q = 113,
        R = 114,
        S = 115,
        T = 116,
        U = 117,
        V = 118,
        W = 119,
        X = 120,
        Y = 121,
        Z = 122,
        Delete = 127,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        Insert = 277,
        Home = 278,
        End = 279,
        PageUp = 280,
        PageDown = 281,
        F1 = 282,
        F2 = 283,
        F3 = 284,
        F4 = 285,
        F5 = 286,
        F6 = 287,
        F7 = 288,
        F8 = 289,
        F9 = 290,
        F10 = 291,
        F11 = 292,
        F12 = 293,
        RightShift = 303,
        LeftShift = 304,
        RightControl = 305,
        LeftControl = 306,
        RightAlt = 307,
        LeftAlt = 308,
        Mouse0 = 323,
        Mouse1 = 324,
        Mouse2 = 325
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16
    }

    public enum CameraClearFlags
    {
        Skybox = 1,
        Color = 2,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }

    public enum ObstacleAvoidanceType
    {
        NoObstacleAvoidance = 0,
        LowQualityObstacleAvoidance = 1,
        MedQualityObstacleAvoidance = 2,
        GoodQualityObstacleAvoidance = 3,
        HighQualityObstacleAvoidance = 4
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }

    public enum QueueMode
    {
        CompleteOthers = 0,
        PlayNow = 2
    }

    public enum Space
    {
        World = 0,
        Self = 1
    }

    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }

    public enum FilterMode
    {
        Point = 0,
        Bilinear = 1,
        Trilinear = 2
    }

    public enum TextureFormat
    {
        Alpha8 = 1,
        ARGB4444 = 2,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5,
        RGB565 = 7,
        DXT1 = 10,
        DXT5 = 12,
        RGBA4444 = 13,
        BGRA32 = 14
    }

    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Clamp = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    [Flags]
    public enum HideFlags
    {
        None = 0,
        HideInHierarchy = 1,
        HideInInspector = 2,
        DontSaveInEditor = 4,
        NotEditable = 8,
        DontSaveInBuild = 16,
        DontUnloadUnusedAsset = 32,
        DontSave = 52,
        HideAndDontSave = 61
    }

    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    // ----------------------------------------------------------- attributes

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public Type m_Type1;
        public Type m_Type2;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }

        public RequireComponent(Type requiredComponent, Type requiredComponent2)
        {
            m_Type0 = requiredComponent;
            m_Type1 = requiredComponent2;
        }

        public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3)
        {
            m_Type0 = requiredComponent;
            m_Type1 = requiredComponent2;
            m_Type2 = requiredComponent3;
        }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenu : Attribute
    {
        public readonly string menuItem;

        public ContextMenu(string itemName)
        {
            menuItem = itemName;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public readonly string componentMenu;
        public readonly int componentOrder;

        public AddComponentMenu(string menuName)
        {
            componentMenu = menuName;
        }

        public AddComponentMenu(string menuName, int order)
        {
            componentMenu = menuName;
            componentOrder = order;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DisallowMultipleComponent : Attribute
    {
    }

    // Base of the inspector decoration attributes below.
    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public abstract class PropertyAttribute : Attribute
    {
        public int order { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public class TooltipAttribute : PropertyAttribute
    {
        public readonly string tooltip;

        public TooltipAttribute(string tooltip)
        {
            this.tooltip = tooltip;
        }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = true)]
    public class HeaderAttribute : PropertyAttribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public sealed class RangeAttribute : PropertyAttribute
    {
        public readonly float min;
        public readonly float max;

        public RangeAttribute(float min, float max)
        {
            this.min = min;
            this.max = max;
        }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = true)]
    public class SpaceAttribute : PropertyAttribute
    {
        public readonly float height;

        public SpaceAttribute()
        {
            height = 8f;
        }

        public SpaceAttribute(float height)
        {
            this.height = height;
        }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public sealed class TextAreaAttribute : PropertyAttribute
    {
        public readonly int minLines;
        public readonly int maxLines;

        public TextAreaAttribute()
        {
            minLines = 3;
            maxLines = 3;
        }

        public TextAreaAttribute(int minLines, int maxLines)
        {
            this.minLines = minLines;
            this.maxLines = maxLines;
        }
    }

    // ---------------------------------------------------------- Application

    public static class Application
    {
        private static RuntimePlatform s_Platform = RuntimePlatform.LinuxPlayer;
        private static string s_DataPath;
        private static string s_PersistentDataPath;
        private static string s_StreamingAssetsPath;
        private static string s_TemporaryCachePath;
        private static string s_Identifier = "com.standin.game";

        // Set by Quit(); the player loop checks it and stops.
        public static bool quitRequested;

        public static bool isQuitting
        {
            get { return quitRequested; }
            set { quitRequested = value; }
        }

        /// <summary>
        /// Settable here, unlike Unity, where Application.platform is read-only and reports the
        /// platform actually running. It defaults to LinuxPlayer, so isMobilePlatform stays false
        /// until a host assigns Android or IPhonePlayer.
        /// </summary>
        public static RuntimePlatform platform
        {
            get { return s_Platform; }
            set { s_Platform = value; }
        }

        public static string dataPath
        {
            get { return s_DataPath ?? (s_DataPath = Path.Combine(AppContext.BaseDirectory, "Data")); }
            set { s_DataPath = value; }
        }

        // Created on first get.
        public static string persistentDataPath
        {
            // The path resolves under the application's base directory, not the per-user location
            // Unity picks, and unlike Unity the property can be assigned. The folder is created on
            // any get that finds it missing, so an assigned path that cannot be created throws
            // here.
            get
            {
                if (s_PersistentDataPath == null)
                    s_PersistentDataPath = Path.Combine(AppContext.BaseDirectory, "Persistent");
                if (!Directory.Exists(s_PersistentDataPath))
                    Directory.CreateDirectory(s_PersistentDataPath);
                return s_PersistentDataPath;
            }
            set { s_PersistentDataPath = value; }
        }

        public static string streamingAssetsPath
        {
            get { return s_StreamingAssetsPath ?? (s_StreamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets")); }
            set { s_StreamingAssetsPath = value; }
        }

        public static string temporaryCachePath
        {
            get { return s_TemporaryCachePath ?? (s_TemporaryCachePath = Path.Combine(AppContext.BaseDirectory, "Temp")); }
            set { s_TemporaryCachePath = value; }
        }

        public static string version = "1.0.0";
        public static string productName = "Game";
        public static string companyName = "Company";
        public static string unityVersion = "5.6.0f1";

        public static string identifier
        {
            get { return s_Identifier; }
            set { s_Identifier = value; }
        }

        public static string bundleIdentifier
        {
            get { return s_Identifier; }
            set { s_Identifier = value; }
        }

        /// <summary>
        /// These are fixed values in this stub. Unity reports isPlaying false in edit mode and
        /// isEditor true inside the editor.
        /// </summary>
        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get { return false; } }

        public static bool isMobilePlatform
        {
            get { return s_Platform == RuntimePlatform.Android || s_Platform == RuntimePlatform.IPhonePlayer; }
        }

        public static int targetFrameRate = -1;
        public static bool runInBackground;

        public static void OpenURL(string url)
        {
            // This only writes the URL to the console, while Unity hands it to the system to open.
            Console.WriteLine("OpenURL: " + url);
        }

        public static void Quit()
        {
            // Unity shuts the player down here, but this stub only raises the flag, so the code
            // after Quit() keeps running.
            quitRequested = true;
        }
    }

    // --------------------------------------------------------------- Screen

    public static class Screen
    {
        /// <summary>
        /// In this stub these are plain fields with fixed defaults. In Unity, width and height are
        /// read-only properties that give the current window size in pixels.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
        public static int sleepTimeout = SleepTimeout.SystemSetting;
        public static float dpi = 96f;
        public static bool fullScreen;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    // ---------------------------------------------------------------- Input

    // Keys and mouse buttons are fed in by the host; there is no real device.
    public static class Input
    {
        private static readonly object s_Lock = new object();
        private static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_Up = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>();

        public static Vector3 mousePosition;
        public static int touchCount;

        // The object under the finger at mousePosition: nothing is drawn here, so the host names it
        // (Physics.Raycast answers its collider).
        internal static GameObject s_UnderFinger;

        // A finger down and up at a screen point over that object, as the touch screen gives a tap.
        public static void Tap(Vector3 position, GameObject under)
        {
            // Down and up land in the same frame, so until ClearFrame runs, GetMouseButtonDown(0)
            // and GetMouseButtonUp(0) are both true while GetMouseButton(0) is false.
            mousePosition = position;
            s_UnderFinger = under;
            SetKeyDownThisFrame(KeyCode.Mouse0);
            SetKeyUpThisFrame(KeyCode.Mouse0);
        }

        // Marks the key pressed this frame and held until SetKeyUpThisFrame.
        public static void SetKeyDownThisFrame(KeyCode key)
        {
            lock (s_Lock)
            {
                s_Down.Add(key);
                s_Held.Add(key);
            }
        }

        // Marks the key released this frame.
        public static void SetKeyUpThisFrame(KeyCode key)
        {
            lock (s_Lock)
            {
                s_Up.Add(key);
                s_Held.Remove(key);
            }
        }

        // Called by the player loop at the end of each frame.
        public static void ClearFrame()
        {
            lock (s_Lock)
            {
                s_Down.Clear();
                s_Up.Clear();
            }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            lock (s_Lock) { return s_Down.Contains(key); }
        }

        public static bool GetKeyUp(KeyCode key)
        {
            lock (s_Lock) { return s_Up.Contains(key); }
        }

        public static bool GetKey(KeyCode key)
        {
            lock (s_Lock) { return s_Held.Contains(key); }
        }

        private static KeyCode MouseKey(int button)
        {
            return (KeyCode)((int)KeyCode.Mouse0 + button);
        }

        public static bool GetMouseButton(int button) { return GetKey(MouseKey(button)); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(MouseKey(button)); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(MouseKey(button)); }
    }

    // ------------------------------------------------------------------ GUI

    // Immediate-mode GUI calls draw nothing: there is no screen.
    public class GUIStyle
    {
        public string name = "";

        public GUIStyle()
        {
        }

        public GUIStyle(GUIStyle other)
        {
            if (other != null)
                name = other.name;
        }

        public static GUIStyle none { get { return new GUIStyle(); } }
    }

    public class GUISkin
    {
        public GUIStyle box = new GUIStyle { name = "box" };
        public GUIStyle label = new GUIStyle { name = "label" };
        public GUIStyle button = new GUIStyle { name = "button" };
        public GUIStyle textField = new GUIStyle { name = "textfield" };
        public GUIStyle textArea = new GUIStyle { name = "textarea" };
        public GUIStyle window = new GUIStyle { name = "window" };
        public GUIStyle scrollView = new GUIStyle { name = "scrollview" };
        public GUIStyle verticalScrollbar = new GUIStyle { name = "verticalscrollbar" };
        public GUIStyle horizontalScrollbar = new GUIStyle { name = "horizontalscrollbar" };
    }

    public sealed class GUILayoutOption
    {
        internal enum Kind
        {
            Width,
            Height
        }

        internal readonly Kind kind;
        internal readonly float value;

        internal GUILayoutOption(Kind kind, float value)
        {
            this.kind = kind;
            this.value = value;
        }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        private static GUISkin s_Skin = new GUISkin();

        public static int depth;
        public static Color color = Color.white;
        public static bool enabled = true;

        public static GUISkin skin
        {
            get { return s_Skin; }
            set { s_Skin = value ?? new GUISkin(); }
        }

        public static void BeginGroup(Rect position)
        {
        }

        public static void EndGroup()
        {
        }

        public static void Box(Rect position, string text)
        {
        }

        public static void Label(Rect position, string text)
        {
        }

        public static bool Button(Rect position, string text)
        {
            // This always returns false, so code guarded by a GUI button never runs here. Unity
            // returns true on the frame the button is clicked.
            return false;
        }

        public static float VerticalScrollbar(Rect position, float value, float size, float topValue, float bottomValue)
        {
            return value;
        }
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect)
        {
        }

        public static void EndArea()
        {
        }

        public static void BeginVertical(params GUILayoutOption[] options)
        {
        }

        public static void EndVertical()
        {
        }

        public static void BeginHorizontal(params GUILayoutOption[] options)
        {
        }

        public static void EndHorizontal()
        {
        }

        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options)
        {
            return scrollPosition;
        }

        public static Vector2 BeginScrollView(Vector2 scrollPosition, GUIStyle style, params GUILayoutOption[] options)
        {
            return scrollPosition;
        }

        public static void EndScrollView()
        {
        }

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            // This always returns false, unlike Unity, which returns true when the layout button
            // is clicked.
            return false;
        }

        public static void Label(string text, params GUILayoutOption[] options)
        {
        }

        public static void Box(string text, params GUILayoutOption[] options)
        {
        }

        public static void Space(float pixels)
        {
        }

        public static GUILayoutOption Width(float width)
        {
            return new GUILayoutOption(GUILayoutOption.Kind.Width, width);
        }

        public static GUILayoutOption Height(float height)
        {
            return new GUILayoutOption(GUILayoutOption.Kind.Height, height);
        }

        // The window function is not called: there is nothing to draw into.
        public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text, params GUILayoutOption[] options)
        {
            return screenRect;
        }
    }

    // -------------------------------------------------------------- Physics

    // No physics world exists in the stand-in, and no renderer's geometry: a ray answers the
    // enabled collider of the object under the finger (Input.Tap), on it or on a child of it;
    // any other ray misses.
    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray, out hitInfo, Mathf.Infinity);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            var under = Input.s_UnderFinger;
            if (under == null || !under.activeInHierarchy) return false;
            var collider = new[] { under.transform }.Concat(under.transform.Children())
                .Where(t => t.gameObject.activeInHierarchy)
                .SelectMany(t => t.GetComponents<Collider>()).FirstOrDefault(c => c.enabled);
            if (collider == null) return false;
            hitInfo.m_Collider = collider;
            // The hit point is the collider's transform position, not the surface point Unity
            // reports. The distance is measured from ray.origin whatever ray.direction is: for an
            // origin at (0,0,0) and an object at (0,0,10), the distance is 10 even for a ray
            // pointing away from the object.
            hitInfo.m_Point = collider.transform.position;
            hitInfo.m_Distance = Vector3.Distance(ray.origin, hitInfo.m_Point);
            return hitInfo.m_Distance <= maxDistance;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction)
        {
            // This overload and the next always miss in this stub, whereas Unity tests these rays
            // against the scene's colliders.
            return false;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
        {
            return false;
        }
    }

    // --------------------------------------------------------------- Social

    public static class Social
    {
        private static readonly ILocalUser s_LocalUser = new LocalUser();

        public static ILocalUser localUser { get { return s_LocalUser; } }

        // The stand-in has no game service: the local user is never signed in.
        private sealed class LocalUser : ILocalUser
        {
            public void Authenticate(Action<bool> callback)
            {
                if (callback != null)
                    callback(false);
            }

            public bool authenticated { get { return false; } }
            public string id { get { return "0"; } }
            public string userName { get { return "Player"; } }
            public bool underage { get { return false; } }
        }
    }

    // -------------------------------------------------------- Android bridge

    // There is no Java VM here: calls reach nothing and return default values.
    public class AndroidJavaObject : IDisposable
    {
        private readonly string m_ClassName;

        public AndroidJavaObject(string className, params object[] args)
        {
            m_ClassName = className;
        }

        public string className { get { return m_ClassName; } }

        public void Call(string methodName, params object[] args)
        {
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return default(T);
        }

        public void CallStatic(string methodName, params object[] args)
        {
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return default(T);
        }

        public T Get<T>(string fieldName)
        {
            return default(T);
        }

        public void Set<T>(string fieldName, T val)
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            return default(T);
        }

        public void SetStatic<T>(string fieldName, T val)
        {
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(System.Action<bool> callback);
        bool authenticated { get; }
        string id { get; }
        string userName { get; }
        bool underage { get; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        private readonly string m_Name;

        internal Scene(string name)
        {
            m_Name = name;
        }

        public string name { get { return m_Name; } }

        public bool IsValid()
        {
            return m_Name != null;
        }

        public GameObject[] GetRootGameObjects()
        {
            return GameObject.GetRootObjects();
        }
    }

    public static class SceneManager
    {
        public static string activeSceneName = "Main";

        public static Scene GetActiveScene()
        {
            return new Scene(activeSceneName);
        }

        // Only the name changes: there is no scene data to load.
        public static void LoadScene(string sceneName)
        {
            // The change takes effect at once here, whereas Unity's LoadScene finishes the switch
            // on the next frame.
            activeSceneName = sceneName;
            System.Console.WriteLine("LoadScene: " + sceneName);
        }
    }
}
