using System.Collections;
using System.Collections.Generic;
namespace BeCoroutineDLL{

    public class BeCoroutineManager{
        public BeCoroutine StartCoroutine(IEnumerator routine){
            var coroutine = new BeCoroutine(routine); // it is wrapping the routine within my coroutine for reiterating which routine is running everytime through the foreach loop
            m_CoroutinesAdd.Add(coroutine);
            return coroutine;
        }

        public void Clear(){
            // Only started routines are cleared. Staged ones still merge on the next call.
            m_Coroutines.Clear();
        }

        internal List<BeCoroutine> m_Coroutines = new List<BeCoroutine>();

        internal List<BeCoroutine> m_CoroutinesAdd = new List<BeCoroutine>();

        public void ProcessCoroutines(){ 
            // New routines are staged in m_CoroutinesAdd and merged here, so ones started during a
            // step run first on the next call.
            for(int i = 0; i < m_CoroutinesAdd.Count; i++){
                m_Coroutines.Add(m_CoroutinesAdd[i]); 
            }
            m_CoroutinesAdd.Clear(); // to prevent duplicates
            int index = 0;
            while(index < m_Coroutines.Count){
                var co = m_Coroutines[index];
                if(co.MoveNext()){
                    index++;
                } else if(m_Coroutines.Count > 1){ // prevent the loop from being crashed
                    // Swap-remove puts the last routine in this slot without advancing index, so
                    // it still runs this frame. Order is not kept.
                    m_Coroutines[index] = m_Coroutines[m_Coroutines.Count-1];
                    m_Coroutines.RemoveAt(m_Coroutines.Count-1);
                } else{
                    m_Coroutines.Clear();
                    return;
                }
            }
        }
    }
}
