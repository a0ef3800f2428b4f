using System.Collections;
namespace BeCoroutineDLL{
    public class BeCoroutine{ // same as Unity's coroutine, but mine is basic & minimail since library folks can get away with a lot

        internal IEnumerator m_Routine;

        internal IEnumerator Routine{
            get{
                return m_Routine;
            }
        }

        /// <summary>
        /// This leaves m_Routine null so that a subclass can assign it, as BeWaitForTime does.
        /// </summary>
        internal BeCoroutine(){}
            

        internal BeCoroutine(IEnumerator routine){
            m_Routine = routine;
        }

        /// <summary>
        /// Runs one step. When the current yielded value is a BeCoroutine, that inner routine is
        /// stepped first, and the outer routine only advances once the inner one is done. Nesting
        /// works to any depth.
        /// </summary>
        internal bool MoveNext(){ // this is the loop in plain term 
            var coroutine = m_Routine.Current as BeCoroutine;
            if(coroutine != null){ // if the next one is the coroutine then keep checking
                if(coroutine.MoveNext()){
                    return true; // move on to the next one
                } else if (m_Routine.MoveNext()){
                    return true;
                } else {
                    return false;
                }
            } else if(m_Routine.MoveNext()){ // if not keep going
                return true;
            } else { // when thera are no more routines to go
                return false;
            }
        }
    }
}
