/*
 * Keeps a static map from each event type to its registered callbacks, shared by every caller in
 * the program. Dispatch checks each stored delegate's runtime type against the argument count and
 * types of the Trigger overload that was called. Every public add and remove overload forwards
 * unchanged to Add or Remove. A listener whose type passes none of an overload's checks is not
 * called.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The game's event hub: listeners register for an ESystemEventType with a callback of zero to four
/// arguments; Trigger calls each listener of that event whose callback takes the arguments given.
/// AddListener/Invoke are the one-object-argument form.
/// </summary>
public static class CSystemEventManager
{
    public delegate void EventCallBack();
    public delegate void EventCallBack<T>(T arg1);
    public delegate void EventCallBack<T, U>(T arg1, U arg2);
    public delegate void EventCallBack<T, U, V>(T arg1, U arg2, V arg3);
    public delegate void EventCallBack<T, U, V, W>(T arg1, U arg2, V arg3, W arg4);

    // a list per event: listeners of one event may take different arguments
    private static Dictionary<ESystemEventType, List<Delegate>> m_Events = new Dictionary<ESystemEventType, List<Delegate>>();

    /// <summary>
    /// A null callback is ignored. A callback that is already present is added again, so it runs
    /// once per registration.
    /// </summary>
    static void Add(ESystemEventType type, Delegate callback)
    {
        if (callback == null)
        {
            return;
        }
        List<Delegate> list;
        if (!m_Events.TryGetValue(type, out list))
        {
            // Creates the list on the first registration for this event type and stores it in the
            // map in the same statement.
            list = m_Events[type] = new List<Delegate>();
        }
        list.Add(callback);
    }

    static void Remove(ESystemEventType type, Delegate callback)
    {
        List<Delegate> list;
        if (callback == null || !m_Events.TryGetValue(type, out list))
        {
            return;
        }
        // Delegates compare equal by target and method, so a new delegate made from the same
        // method group removes the earlier one. LastIndexOf takes the most recent registration and
        // leaves any older duplicate in place.
        int index = list.LastIndexOf(callback);
        if (index >= 0)
        {
            list.RemoveAt(index);
        }
        if (list.Count == 0)
        {
            // Dropping the empty list keeps the map limited to event types that still have
            // listeners.
            m_Events.Remove(type);
        }
    }

    static Delegate[] Listeners(ESystemEventType type)
    {
        List<Delegate> list;
        if (!m_Events.TryGetValue(type, out list))
        {
            return new Delegate[0];
        }
        // ToArray copies the list. A callback that adds or removes listeners during a trigger
        // therefore neither throws for a changed collection nor changes which listeners the
        // current dispatch calls.
        return list.ToArray();
    }

    public static void AddEventListener(ESystemEventType type, EventCallBack callback) { Add(type, callback); }
    public static void AddEventListener<T>(ESystemEventType type, EventCallBack<T> callback) { Add(type, callback); }
    public static void AddEventListener<T, U>(ESystemEventType type, EventCallBack<T, U> callback) { Add(type, callback); }
    public static void AddEventListener<T, U, V>(ESystemEventType type, EventCallBack<T, U, V> callback) { Add(type, callback); }
    public static void AddEventListener<T, U, V, W>(ESystemEventType type, EventCallBack<T, U, V, W> callback) { Add(type, callback); }

    public static void RemoveEventListener(ESystemEventType type, EventCallBack callback) { Remove(type, callback); }
    public static void RemoveEventListener<T>(ESystemEventType type, EventCallBack<T> callback) { Remove(type, callback); }
    public static void RemoveEventListener<T, U>(ESystemEventType type, EventCallBack<T, U> callback) { Remove(type, callback); }
    public static void RemoveEventListener<T, U, V>(ESystemEventType type, EventCallBack<T, U, V> callback) { Remove(type, callback); }
    public static void RemoveEventListener<T, U, V, W>(ESystemEventType type, EventCallBack<T, U, V, W> callback) { Remove(type, callback); }

    public static void AddListener(ESystemEventType type, EventCallBack<object> callback) { Add(type, callback); }
    public static void AddListener<T>(ESystemEventType type, EventCallBack<T> callback) { Add(type, callback); }
    public static void RemoveListener(ESystemEventType type, EventCallBack<object> callback) { Remove(type, callback); }
    public static void RemoveListener<T>(ESystemEventType type, EventCallBack<T> callback) { Remove(type, callback); }

    public static void Invoke(ESystemEventType type, object arg = null)
    {
        // This goes to Trigger<object>, so only object-taking and zero-argument listeners are
        // called. For example, a callback added with AddListener<int> on the same event is logged
        // by Mismatch instead.
        Trigger<object>(type, arg);
    }

    public static void Trigger(ESystemEventType type)
    {
        foreach (Delegate d in Listeners(type))
        {
            // A zero-argument trigger also reaches one-argument object listeners, which receive
            // null.
            if (d is EventCallBack)
            {
                ((EventCallBack)d)();
            }
            else if (d is EventCallBack<object>)
            {
                ((EventCallBack<object>)d)(null);
            }
            else
            {
                Mismatch(type, d);
            }
        }
    }

    /// <summary>The one-argument trigger for an untyped argument (such as null).</summary>
    public static void Trigger(ESystemEventType type, object arg1)
    {
        Trigger<object>(type, arg1);
    }

    /// <summary>
    /// T is the static type of the argument, and the checks run exact T first, then object, then
    /// zero-argument. For Trigger(type, 5), T is int: an EventCallBack&lt;int&gt; gets 5, an
    /// EventCallBack&lt;object&gt; gets a boxed 5 and an EventCallBack gets no argument. An
    /// EventCallBack&lt;long&gt; or a two-argument listener is logged, because these delegate types
    /// declare no variance.
    /// </summary>
    public static void Trigger<T>(ESystemEventType type, T arg1)
    {
        foreach (Delegate d in Listeners(type))
        {
            if (d is EventCallBack<T>)
            {
                ((EventCallBack<T>)d)(arg1);
            }
            else if (d is EventCallBack<object>)
            {
                ((EventCallBack<object>)d)(arg1);
            }
            else if (d is EventCallBack)
            {
                ((EventCallBack)d)();
            }
            else
            {
                Mismatch(type, d);
            }
        }
    }

    public static void Trigger<T, U>(ESystemEventType type, T arg1, U arg2)
    {
        foreach (Delegate d in Listeners(type))
        {
            // With two or more arguments only the exact generic type matches. There is no object
            // or fewer-argument fallback as there is for one argument.
            if (d is EventCallBack<T, U>)
            {
                ((EventCallBack<T, U>)d)(arg1, arg2);
            }
            else
            {
                Mismatch(type, d);
            }
        }
    }

    public static void Trigger<T, U, V>(ESystemEventType type, T arg1, U arg2, V arg3)
    {
        foreach (Delegate d in Listeners(type))
        {
            if (d is EventCallBack<T, U, V>)
            {
                ((EventCallBack<T, U, V>)d)(arg1, arg2, arg3);
            }
            else
            {
                Mismatch(type, d);
            }
        }
    }

    public static void Trigger<T, U, V, W>(ESystemEventType type, T arg1, U arg2, V arg3, W arg4)
    {
        foreach (Delegate d in Listeners(type))
        {
            if (d is EventCallBack<T, U, V, W>)
            {
                ((EventCallBack<T, U, V, W>)d)(arg1, arg2, arg3, arg4);
            }
            else
            {
                Mismatch(type, d);
            }
        }
    }

    static void Mismatch(ESystemEventType type, Delegate d)
    {
        // It only logs and returns, so one mismatched listener does not stop the rest of the loop.
        Logger.LogError("Event {0}: listener {1} takes other arguments", type, d.Method.Name);
    }

    public static void UnInit()
    {
        // Drops every registration at once, including those of objects that never unsubscribed.
        m_Events.Clear();
    }
}
