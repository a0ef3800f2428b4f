// Stand-in for the Unity engine: the player loop that the engine runs each frame (Start,
// FixedUpdate (once a frame), Update, coroutines, Invoke, LateUpdate, end-of-frame coroutines, delayed Destroy) and Time.
// The start (or a test) calls PlayerLoop.Step once a frame.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        static readonly List<Behaviour> s_Behaviours = new List<Behaviour>();
        static readonly List<KeyValuePair<Object, float>> s_Destroy = new List<KeyValuePair<Object, float>>();

        internal static void Register(Behaviour b)
        {
            s_Behaviours.Add(b);
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            s_Destroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        /// <summary>Runs one frame of deltaTime seconds (game time, scaled by Time.timeScale).</summary>
        public static void Step(float deltaTime)
        {
            Time.Advance(deltaTime);
            s_Behaviours.RemoveAll(b => b.m_Destroyed);
            var frame = s_Behaviours.ToArray();
            foreach (var b in frame)
            {
                if (!b.m_Started && b.isActiveAndEnabled && !b.m_Destroyed)
                {
                    b.m_Started = true;
                    Invoke(b, "Start", null, false);
                }
            }
            foreach (var b in frame)
            {
                // FixedUpdate runs exactly once per Step here, whatever fixedDeltaTime is; Unity
                // runs it as many times per frame as fixed steps have elapsed, possibly zero.
                if (!b.m_Destroyed && b.m_Started && b.isActiveAndEnabled) Invoke(b, "FixedUpdate", null, false);
            }
            foreach (var b in frame)
            {
                if (!b.m_Destroyed && b.m_Started && b.isActiveAndEnabled)
                {
                    Invoke(b, "Update", null, false);
                    if (!b.m_Destroyed) Guard(b.EngineUpdate);
                }
            }
            foreach (var b in frame)
            {
                var mb = b as MonoBehaviour;
                if (mb == null || mb.m_Destroyed) continue;
                mb.RunCoroutines(false);
                mb.RunInvokes();
            }
            foreach (var b in frame)
            {
                if (!b.m_Destroyed && b.m_Started && b.isActiveAndEnabled) Invoke(b, "LateUpdate", null, false);
            }
            foreach (var b in frame)
            {
                var mb = b as MonoBehaviour;
                if (mb != null && !mb.m_Destroyed) mb.RunCoroutines(true);
            }
            foreach (var d in s_Destroy.ToArray())
            {
                if (d.Value > Time.time) continue;
                s_Destroy.Remove(d);
                if (d.Key) d.Key.DestroyNow();
            }
            Input.ClearFrame();
        }

        static void Guard(Action a)
        {
            try
            {
                a();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();

        internal static MethodInfo FindMethod(Type type, string name, object arg)
        {
            var key = type.FullName + ":" + name + ":" + (arg == null ? "" : arg.GetType().FullName);
            MethodInfo found;
            if (s_Methods.TryGetValue(key, out found)) return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    var ps = m.GetParameters();
                    if (ps.Length == 0 || (ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg))))
                    {
                        if (found == null || ps.Length == (arg == null ? 0 : 1)) found = m;
                    }
                }
                if (found != null) break;
            }
            s_Methods[key] = found;
            return found;
        }

        /// <summary>Calls a script's message method by name; an exception is logged, as the engine does.</summary>
        internal static bool Invoke(Component target, string name, object arg, bool passArg)
        {
            var m = FindMethod(target.GetType(), name, passArg ? arg : null);
            if (m == null) return false;
            try
            {
                m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            return true;
        }
    }

    public static class Time
    {
        static readonly Stopwatch s_Clock = Stopwatch.StartNew();
        static float s_Time, s_Unscaled, s_Delta, s_UnscaledDelta;
        static int s_Frame;

        internal static void Advance(float realDelta)
        {
            s_UnscaledDelta = realDelta;
            // maximumDeltaTime is never applied, so a long frame advances time by its full length;
            // Unity clamps deltaTime to it.
            s_Delta = realDelta * timeScale;
            s_Time += s_Delta;
            s_Unscaled += realDelta;
            s_Frame++;
        }

        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float maximumDeltaTime = 0.3333333f;

        public static float time { get { return s_Time; } }
        public static float deltaTime { get { return s_Delta; } }
        /// <summary>
        /// Unity smooths this value over frames; this stub returns the raw deltaTime.
        /// </summary>
        public static float smoothDeltaTime { get { return s_Delta; } }
        public static float unscaledTime { get { return s_Unscaled; } }
        public static float unscaledDeltaTime { get { return s_UnscaledDelta; } }
        /// <summary>
        /// Unity resets this on scene load and advances fixedTime in fixedDeltaTime steps; here
        /// both just return time.
        /// </summary>
        public static float timeSinceLevelLoad { get { return s_Time; } }
        public static float fixedTime { get { return s_Time; } }
        public static int frameCount { get { return s_Frame; } }
        public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } }
    }
}
