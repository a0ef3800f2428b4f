// Stand-in for the Unity engine: Component and Behaviour, the parts that hang on a GameObject.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Forwards each lookup, tag, message and name call to the owning GameObject and drives a
    /// Behaviour's Awake, OnEnable, OnDisable and OnDestroy. RefreshState awakes the Behaviour once
    /// on first activation, then sends OnEnable or OnDisable only when its running state changes.
    /// SendDestroy pairs an OnDisable with any OnEnable still open.
    /// </summary>
    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject
        {
            get { return m_GameObject; }
        }

        public Transform transform
        {
            get { return m_GameObject != null ? m_GameObject.transform : null; }
        }

        public override string name
        {
            get { return m_GameObject != null ? m_GameObject.name : m_Name; }
            set { if (m_GameObject != null) m_GameObject.name = value; else m_Name = value; }
        }

        public string tag
        {
            get { return m_GameObject.tag; }
            set { m_GameObject.tag = value; }
        }

        public bool CompareTag(string t)
        {
            return m_GameObject.tag == t;
        }

        public T GetComponent<T>()
        {
            return m_GameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return m_GameObject.GetComponent(type);
        }

        public Component GetComponent(string type)
        {
            return m_GameObject.GetComponent(type);
        }

        public T[] GetComponents<T>()
        {
            return m_GameObject.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return m_GameObject.GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return m_GameObject.GetComponentInChildren<T>(includeInactive);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return m_GameObject.GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return m_GameObject.GetComponentsInChildren<T>(includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            return m_GameObject.GetComponentInParent<T>();
        }

        public void SendMessage(string methodName)
        {
            m_GameObject.SendMessage(methodName);
        }

        public void SendMessage(string methodName, object value)
        {
            m_GameObject.SendMessage(methodName, value);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            m_GameObject.SendMessage(methodName, value, options);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            m_GameObject.SendMessage(methodName, null, options);
        }

        public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            m_GameObject.BroadcastMessage(methodName, value, options);
        }

        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            // Destroying a Transform removes its whole GameObject here, whereas Unity refuses to
            // destroy a Transform and only logs an error.
            if (this is Transform)
            {
                m_GameObject.DestroyNow();
                return;
            }
            var b = this as Behaviour;
            if (b != null) b.SendDestroy();
            m_Destroyed = true;
            if (m_GameObject != null) m_GameObject.m_Components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;
        internal bool m_Awoken;
        internal bool m_EnableSent;
        internal bool m_Started;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (m_GameObject != null) RefreshState(m_GameObject.activeInHierarchy);
            }
        }

        public bool isActiveAndEnabled
        {
            get { return m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy; }
        }

        internal void RefreshState(bool active)
        {
            if (m_Destroyed) return;
            if (active && !m_Awoken)
            {
                m_Awoken = true;
                PlayerLoop.Register(this);
                PlayerLoop.Invoke(this, "Awake", null, false);
                if (m_Destroyed || m_GameObject == null) return;
                active = m_GameObject.activeInHierarchy;
            }
            bool run = active && m_Enabled;
            if (run && !m_EnableSent)
            {
                m_EnableSent = true;
                PlayerLoop.Invoke(this, "OnEnable", null, false);
            }
            else if (!run && m_EnableSent)
            {
                m_EnableSent = false;
                PlayerLoop.Invoke(this, "OnDisable", null, false);
            }
            if (!active) OnBecameInactive();
        }

        internal virtual void OnBecameInactive()
        {
        }

        internal void SendDestroy()
        {
            if (m_EnableSent)
            {
                m_EnableSent = false;
                PlayerLoop.Invoke(this, "OnDisable", null, false);
            }
            if (m_Awoken) PlayerLoop.Invoke(this, "OnDestroy", null, false);
            OnBecameInactive();
        }

        /// <summary>Called once a frame by the loop for engine-side components (agents, audio).</summary>
        internal virtual void EngineUpdate()
        {
        }
    }
}
