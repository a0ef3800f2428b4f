// Stand-in for the Unity engine: GameObject, the scene's roots, active state, components,
// Find by name or path, tags and SendMessage. An object made from a missing asset is a
// placeholder: Find on it makes the named child, and GetComponent on it adds the component.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        static readonly List<GameObject> s_Roots = new List<GameObject>();

        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_IsAsset;
        internal bool m_Placeholder;
        readonly Transform m_Transform;

        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (var t in components) AddComponent(t);
        }

        internal GameObject(string name, bool inScene)
        {
            m_Name = name;
            m_Transform = new Transform();
            AttachComponent(m_Transform);
            if (inScene) s_Roots.Add(this);
        }

        /// <summary>The scene's root objects, in the order they were made.</summary>
        public static GameObject[] GetRootObjects()
        {
            s_Roots.RemoveAll(g => g.m_Destroyed);
            return s_Roots.ToArray();
        }

        internal static void AddRoot(GameObject go)
        {
            if (!s_Roots.Contains(go)) s_Roots.Add(go);
        }

        internal static void RemoveRoot(GameObject go)
        {
            s_Roots.Remove(go);
        }

        public static bool IsPlaceholder(GameObject go)
        {
            return go.m_Placeholder;
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed || !m_ActiveSelf || m_IsAsset) return false;
                var p = m_Transform.parent;
                return p == null ? s_Roots.Contains(this) : p.gameObject.activeInHierarchy;
            }
        }

        public bool isStatic { get; set; }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            RefreshActivation();
        }

        public bool CompareTag(string t)
        {
            return tag == t;
        }

        internal void AttachComponent(Component c)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            return AddComponent(type, false);
        }

        /// <summary>A placeholder's component comes as blank art's would: its serialized fields filled (Resources.FillFields).</summary>
        internal Component AddComponent(Type type, bool placeholder)
        {
            if (type == typeof(Transform)) return m_Transform;
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (var rt in new[] { req.m_Type0, req.m_Type1 })
                {
                    if (rt != null && GetComponent(rt) == null) AddComponent(rt);
                }
            }
            var c = (Component)Activator.CreateInstance(type, true);
            AttachComponent(c);
            if (placeholder) Resources.FillFields(c);
            RefreshActivation();
            return c;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (var c in m_Components)
            {
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            }
            if (m_Placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !m_Destroyed)
            {
                return AddComponent(type, true);
            }
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (var c in m_Components)
            {
                if (!c.m_Destroyed && c.GetType().Name == type) return c;
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (var c in m_Components)
            {
                if (!c.m_Destroyed && c is T) list.Add((T)(object)c);
            }
            return list.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            foreach (var go in EnumerateTree(includeInactive))
            {
                foreach (var c in go.m_Components)
                {
                    if (!c.m_Destroyed && c is T) return (T)(object)c;
                }
            }
            // as GetComponent: the first placeholder in the tree gets the component
            foreach (var go in EnumerateTree(includeInactive))
            {
                if (go.m_Placeholder) return (T)(object)go.GetComponent(typeof(T));
            }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            foreach (var go in EnumerateTree(includeInactive))
            {
                foreach (var c in go.m_Components)
                {
                    if (!c.m_Destroyed && c is T) list.Add((T)(object)c);
                }
            }
            return list.ToArray();
        }

        public T GetComponentInParent<T>()
        {
            for (var t = m_Transform; t != null; t = t.parent)
            {
                foreach (var c in t.gameObject.m_Components)
                {
                    if (!c.m_Destroyed && c is T) return (T)(object)c;
                }
            }
            return default(T);
        }

        /// <summary>This object and its descendants, depth first; inactive ones only when asked.</summary>
        internal IEnumerable<GameObject> EnumerateTree(bool includeInactive)
        {
            if (m_Destroyed || (!includeInactive && !m_ActiveSelf)) yield break;
            yield return this;
            foreach (var child in m_Transform.Children())
            {
                foreach (var go in child.gameObject.EnumerateTree(includeInactive)) yield return go;
            }
        }

        /// <summary>Finds an active object by name, or by path ("A/B/C", A anywhere; "/A/B/C", A a root).</summary>
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool fromRoot = name.StartsWith("/");
            var path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            foreach (var root in GetRootObjects())
            {
                if (!root.activeInHierarchy) continue;
                if (slash >= 0)
                {
                    foreach (var go in fromRoot ? new[] { root } : root.EnumerateTree(false))
                    {
                        if (go.m_Name != path.Substring(0, slash)) continue;
                        var t = go.m_Transform.FindNoCreate(path.Substring(slash + 1));
                        if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                    }
                }
                else
                {
                    foreach (var go in root.EnumerateTree(false))
                    {
                        if (go.m_Name == path) return go;
                    }
                }
            }
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            return FindGameObjectWithTag(tag);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            var all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var list = new List<GameObject>();
            foreach (var root in GetRootObjects())
            {
                foreach (var go in root.EnumerateTree(false))
                {
                    if (go.tag == tag) list.Add(go);
                }
            }
            return list.ToArray();
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        /// <summary>Calls the named method on every script of this object (not on inactive objects).</summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            if (activeInHierarchy)
            {
                foreach (var c in m_Components.ToArray())
                {
                    if (c is MonoBehaviour && !c.m_Destroyed) received |= PlayerLoop.Invoke(c, methodName, value, true);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            foreach (var go in EnumerateTree(false)) go.SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
        }

        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            for (var t = m_Transform; t != null; t = t.parent) t.gameObject.SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>Sends Awake, OnEnable and OnDisable to the scripts of this subtree whose state changed.</summary>
        internal void RefreshActivation()
        {
            if (m_Destroyed) return;
            bool active = activeInHierarchy;
            foreach (var c in m_Components.ToArray())
            {
                var b = c as Behaviour;
                if (b != null && !b.m_Destroyed) b.RefreshState(active);
            }
            foreach (var child in m_Transform.Children()) child.gameObject.RefreshActivation();
        }

        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            foreach (var child in m_Transform.Children()) child.gameObject.DestroyNow();
            foreach (var c in m_Components.ToArray())
            {
                if (!(c is Transform)) c.DestroyNow();
            }
            m_Transform.SetParentRaw(null);
            s_Roots.Remove(this);
            m_Transform.m_Destroyed = true;
            m_Destroyed = true;
        }
    }
}
