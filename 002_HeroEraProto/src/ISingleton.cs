/*
 * Gives each subclass T one lazily created shared instance. The first access through instance,
 * Instance or Create builds T with Activator and calls Init once. Destory disposes the instance
 * when T implements IDisposable and then clears it, so the next access builds and initialises a
 * fresh one.
 */
using System;

public class ISingleton<T> where T : ISingleton<T>, new()
{
    private static T instance_;
    public static T instance
    {
        get
        {
            return ISingleton<T>.Instance();
        }
    }
    public static T Instance()
    {
        if (ISingleton<T>.instance_ != null)
        {
            return ISingleton<T>.instance_;
        }
        return ISingleton<T>.Create();
    }
    public static T Create()
    {
        if (ISingleton<T>.instance_ == null)
        {
            ISingleton<T>.instance_ = Activator.CreateInstance<T>();
            ISingleton<T>.instance_.Init();
        }
        return ISingleton<T>.instance_;
    }
    public static void Destory()
    {
        if (ISingleton<T>.instance_ != null)
        {
            if (ISingleton<T>.instance_ is IDisposable)
            {
                (ISingleton<T>.instance_ as IDisposable).Dispose();
                GC.SuppressFinalize(ISingleton<T>.instance_);
            }
            ISingleton<T>.instance_ =  default(T);
        }
    }
    protected virtual void Init()
    {
    }
}
