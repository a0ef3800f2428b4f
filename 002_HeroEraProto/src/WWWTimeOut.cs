using System;
using System.Collections;
using UnityEngine;

/// <summary>Waits for a download, giving up after a time: the callback gets whether it ended without error.</summary>
public static class WWWTimeOut
{
    public static IEnumerator Request(WWW www, float timeOut, Action<bool> callback)
    {
        float start = Time.realtimeSinceStartup;
        while (!www.isDone && Time.realtimeSinceStartup - start < timeOut)
        {
            yield return null;
        }
        bool ok = www.isDone && string.IsNullOrEmpty(www.error);
        if (callback != null)
        {
            callback(ok);
        }
    }
}
