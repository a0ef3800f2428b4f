using UnityEngine;

/// <summary>
/// A manager that lives on its own GameObject, named after its type and kept across scenes. The
/// first access creates it and calls Init; Destroy removes it, and the next access builds a fresh one.
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    private static T m_Instance;

    public static T instance
    {
        get
        {
            return Instance();
        }
    }

    public static T Instance()
    {
        if (m_Instance == null)
        {
            return Create();
        }
        return m_Instance;
    }

    public static T Create()
    {
        if (m_Instance == null)
        {
            GameObject go = new GameObject(typeof(T).Name);
            DontDestroyOnLoad(go);
            // a manager hangs under Main, which clears its managers before a new login (Main.UnInit)
            if (Main.instance != null)
            {
                go.transform.SetParent(Main.instance.transform, false);
                go.tag = Tag.Manager;
            }
            m_Instance = go.AddComponent<T>();
            m_Instance.Init();
        }
        return m_Instance;
    }

    public static void Destroy()
    {
        if (m_Instance != null)
        {
            GameObject go = m_Instance.gameObject;
            m_Instance = null;
            Object.Destroy(go);
        }
    }

    protected virtual void Init()
    {
    }

    /// <summary>Main.UnInit's message: the manager leaves Main and goes; the next access builds a fresh one.</summary>
    void Clear()
    {
        transform.SetParent(null);
        if (m_Instance == this)
        {
            m_Instance = null;
        }
        Object.Destroy(gameObject);
    }
}
