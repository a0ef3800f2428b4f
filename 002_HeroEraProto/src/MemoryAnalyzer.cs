using System;

/// <summary>
/// Asks the device how much memory is free (in MB): GetFreeMemory passes the platform's answer to
/// the callback and keeps it in FreeMemory; a negative answer means the query failed.
/// </summary>
public abstract class MemoryAnalyzer
{
    public abstract long FreeMemory { get; protected set; }

    public void GetFreeMemory(Action<long> cb)
    {
        OnGetFreeMemory(free =>
        {
            if (free >= 0)
            {
                FreeMemory = free;
            }
            if (cb != null)
            {
                cb(free);
            }
        });
    }

    protected abstract void OnGetFreeMemory(Action<long> cb);
}
