/// <summary>
/// A plain (non-component) singleton: the first access creates T and calls Init.
/// </summary>
public class NoSingleton<T> where T : NoSingleton<T>, new()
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
            m_Instance = new T();
            m_Instance.Init();
        }
        return m_Instance;
    }

    public static void Destroy()
    {
        m_Instance = null;
    }

    protected virtual void Init()
    {
    }
}
