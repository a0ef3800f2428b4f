using System.Collections;
namespace BeCoroutineDLL{
    public class BeWaitForTime : BeCoroutine{
        // is not delta time or real time, but a time that counts down based on every frame being played.
        private int Time = 0;

        public BeWaitForTime(int time){
            Time = time;
            m_Routine = Count();
        }

        private IEnumerator Count(){
            // Pre-decrement means BeWaitForTime(3) yields twice, and a value of 1 or less yields
            // nothing, so it ends on its first step.
            while(--Time > 0){
                yield return true;
            }
        }
    }
}
