// Stand-in for the Unity engine: MonoBehaviour (coroutines, Invoke, InvokeRepeating) and the
// yield instructions a coroutine waits on.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public virtual void Reset()
        {
        }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float m_Until;

        public WaitForSecondsRealtime(float time)
        {
            m_Until = Time.realtimeSinceStartup + time;
        }

        public override bool keepWaiting
        {
            get { return Time.realtimeSinceStartup < m_Until; }
        }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;

        public WaitUntil(Func<bool> predicate)
        {
            m_Predicate = predicate;
        }

        public override bool keepWaiting
        {
            get { return !m_Predicate(); }
        }
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;

        public WaitWhile(Func<bool> predicate)
        {
            m_Predicate = predicate;
        }

        public override bool keepWaiting
        {
            get { return m_Predicate(); }
        }
    }

    /// <summary>An operation that finishes later (a load, a request); a coroutine can wait on it.</summary>
    public class AsyncOperation : YieldInstruction
    {
        internal Func<bool> m_IsDone = () => true;

        public bool isDone
        {
            get { return m_IsDone(); }
        }

        public float progress
        {
            // Progress here is only 0 or 1, following isDone; Unity reports values in between
            // while the operation runs.
            get { return isDone ? 1f : 0f; }
        }

        /// <summary>
        /// Both properties only store their value in this stub; in Unity, setting
        /// allowSceneActivation to false holds a scene load short of activation with isDone false,
        /// and priority orders pending async operations.
        /// </summary>
        public bool allowSceneActivation { get; set; }
        public int priority { get; set; }
    }

    /// <summary>A running coroutine: a stack of nested routines and what the top one waits on.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal object m_Waiting;
        internal float m_WaitUntil;
        internal bool m_Done;
        internal readonly string m_MethodName;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            m_Owner = owner;
            m_Stack.Push(routine);
            m_MethodName = methodName;
        }

        internal bool IsReady(bool endOfFrame)
        {
            if (m_Done) return false;
            var w = m_Waiting;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            if (w == null) return true;
            if (w is WaitForSeconds) return Time.time >= m_WaitUntil;
            var co = w as Coroutine;
            if (co != null) return co.m_Done;
            var op = w as AsyncOperation;
            if (op != null) return op.isDone;
            // A WaitForFixedUpdate falls through to here, so the coroutine resumes in this stub's
            // next ordinary coroutine pass; Unity resumes it right after FixedUpdate.
            return true;
        }

        /// <summary>Runs the routine until its next yield; nested routines run at once.</summary>
        internal void Step()
        {
            m_Waiting = null;
            while (m_Stack.Count > 0)
            {
                var top = m_Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    m_Stack.Clear();
                    break;
                }
                if (!more)
                {
                    m_Stack.Pop();
                    continue;
                }
                var y = top.Current;
                var nested = y as IEnumerator;
                if (nested != null)
                {
                    m_Stack.Push(nested);
                    continue;
                }
                m_Waiting = y;
                var wfs = y as WaitForSeconds;
                if (wfs != null) m_WaitUntil = Time.time + wfs.m_Seconds;
                return;
            }
            m_Done = true;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();
        internal readonly List<InvokeTimer> m_Invokes = new List<InvokeTimer>();

        internal sealed class InvokeTimer
        {
            public string method;
            public float at;
            public float repeat;
        }

        public bool useGUILayout { get; set; }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return StartCoroutine(routine, null);
        }

        Coroutine StartCoroutine(IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (m_GameObject == null || !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine, methodName);
            m_Coroutines.Add(co);
            co.Step();
            if (co.m_Done) m_Coroutines.Remove(co);
            return co;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = PlayerLoop.FindMethod(GetType(), methodName, value);
            if (m == null) return null;
            var routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            return StartCoroutine(routine, methodName);
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine == null) return;
            routine.m_Done = true;
            m_Coroutines.Remove(routine);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var co in m_Coroutines.ToArray())
            {
                if (co.m_Stack.Count > 0 && co.m_Stack.ToArray()[co.m_Stack.Count - 1] == routine) StopCoroutine(co);
            }
        }

        public void StopCoroutine(string methodName)
        {
            foreach (var co in m_Coroutines.ToArray())
            {
                if (co.m_MethodName == methodName) StopCoroutine(co);
            }
        }

        public void StopAllCoroutines()
        {
            foreach (var co in m_Coroutines) co.m_Done = true;
            m_Coroutines.Clear();
        }

        internal override void OnBecameInactive()
        {
            StopAllCoroutines();
        }

        public void Invoke(string methodName, float time)
        {
            m_Invokes.Add(new InvokeTimer { method = methodName, at = Time.time + time, repeat = -1f });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            m_Invokes.Add(new InvokeTimer { method = methodName, at = Time.time + time, repeat = repeatRate });
        }

        public void CancelInvoke()
        {
            m_Invokes.Clear();
        }

        public void CancelInvoke(string methodName)
        {
            m_Invokes.RemoveAll(i => i.method == methodName);
        }

        public bool IsInvoking()
        {
            return m_Invokes.Count > 0;
        }

        public bool IsInvoking(string methodName)
        {
            return m_Invokes.Exists(i => i.method == methodName);
        }

        internal void RunCoroutines(bool endOfFrame)
        {
            foreach (var co in m_Coroutines.ToArray())
            {
                if (m_Destroyed) return;
                if (co.IsReady(endOfFrame)) co.Step();
                if (co.m_Done) m_Coroutines.Remove(co);
            }
        }

        internal void RunInvokes()
        {
            foreach (var inv in m_Invokes.ToArray())
            {
                if (m_Destroyed) return;
                if (Time.time < inv.at || !m_Invokes.Contains(inv)) continue;
                if (inv.repeat > 0f) inv.at += inv.repeat;
                else m_Invokes.Remove(inv);
                PlayerLoop.Invoke(this, inv.method, null, false);
            }
        }
    }
}
