/*
 * Runs iterator coroutines by hand, one step per ProcessCoroutines call, so waits are counted in
 * calls rather than seconds. New routines go to a pending list that is merged at the start of the
 * next pass. Starting one mid-pass therefore leaves the list being walked unchanged, and the new
 * routine first steps on the following pass. A routine that yields a BeCoroutine, such as
 * BeWaitForTime, is parked until that inner one finishes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Race
{
	public class BeCoroutine
	{
		internal IEnumerator m_Routine;
		internal  BeCoroutine()
		{
		}
		internal  BeCoroutine(IEnumerator routine)
		{
			m_Routine = routine;
		}
		internal IEnumerator Routine
		{
			get { return m_Routine;}
		}
		
		/// <summary>
		/// The nested coroutine held in Current is stepped first. Only when it finishes does this
		/// routine advance, and it does so in the same call.
		/// </summary>
		internal bool MoveNext()
		{
			BeCoroutine coroutine = m_Routine.Current as BeCoroutine;
			if (coroutine != null)
			{
				if(coroutine.MoveNext())
				{
					return true;
				}
				if (m_Routine.MoveNext())
				{
					return true;
				}
				return false;
			}
			else if (m_Routine.MoveNext())
			{
				return true;
			}
			return false;
		}
	}
	
	public class BeWaitForTime : BeCoroutine
	{
	    private int Time;
		
	    public BeWaitForTime(int time)
	    {
	        this.Time = time;
			m_Routine = Count();
	    }
		
	    /// <summary>
	    /// The decrement happens before the test, so BeWaitForTime(3) yields twice and ends on the
	    /// third step; a value of 1 or less ends on the first step.
	    /// </summary>
	    private IEnumerator Count()
	    {
	        while (--Time > 0)
	        {
	            yield return true;
	        }
	    }
	}

    public class BeCoroutineManager
    {
        internal List<BeCoroutine> m_Coroutines = new List<BeCoroutine>();
        internal List<BeCoroutine> m_CoroutinesAdd = new List<BeCoroutine>();
        

        public BeCoroutine StartCoroutine(IEnumerator routine)
        {
            BeCoroutine coroutine = new BeCoroutine(routine);
            m_CoroutinesAdd.Add(coroutine);
            return coroutine;
        }
		
		public void Clear()
		{
			m_Coroutines.Clear();
		}

        public void ProcessCoroutines()
        {
            for (int i = 0; i < m_CoroutinesAdd.Count; i++)
            {
                m_Coroutines.Add(m_CoroutinesAdd[i]);
            }
            m_CoroutinesAdd.Clear();

            for (int i = 0; i < m_Coroutines.Count;)
            {
                BeCoroutine tmp = m_Coroutines[i];
                if (tmp.MoveNext())
                {
                    i += 1;
                }
                else
                {
                    if (m_Coroutines.Count > 1)
                    {
                        // Swap-with-last removal: i stays where it is, so the moved routine still
                        // runs in this pass, and list order is not kept.
                        m_Coroutines[i] = m_Coroutines[m_Coroutines.Count - 1];
                        m_Coroutines.RemoveAt(m_Coroutines.Count - 1);
                    }
                    else
                    {
                        m_Coroutines.Clear();
                        break;
                    }
                }
            }
        }
    }
}
