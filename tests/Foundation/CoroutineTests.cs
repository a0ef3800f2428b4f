/*
 * Checks on which call of BeCoroutineManager.ProcessCoroutines a routine finishes: after plain
 * yields, after a BeWaitForTime, when started from inside another routine, and when Clear runs.
 * Each routine sets its key in a shared done dictionary. RunToEnd steps the manager and records
 * the first step on which each key turned true.
 */
using System.Collections;
using System.Collections.Generic;
using BeCoroutineDLL;
using Xunit;

namespace Tests.Foundation
{
    public class CoroutineTests
    {
        /// <summary>Steps the manager until every routine has reported done; returns the step each finished on.</summary>
        static Dictionary<string, int> RunToEnd(BeCoroutineManager manager, Dictionary<string, bool> done, int limit = 20)
        {
            // Steps count from 1, so a routine done during the first ProcessCoroutines reports 1.
            var finishedAt = new Dictionary<string, int>();
            // The loop stops once every key has a step, or after limit steps. A key that never
            // finishes is left out of the result, so indexing it fails the test.
            for (int step = 1; step <= limit && finishedAt.Count < done.Count; step++)
            {
                manager.ProcessCoroutines();
                foreach (var pair in done)
                {
                    if (pair.Value && !finishedAt.ContainsKey(pair.Key)) finishedAt[pair.Key] = step;
                }
            }
            return finishedAt;
        }

        /// <summary>
        /// Plain runs up to its yield on its first step and sets done on the next.
        /// </summary>
        static IEnumerator Plain(Dictionary<string, bool> done)
        {
            yield return null;
            done["plain"] = true;
        }

        /// <summary>
        /// Waiting yields a wait of the given frames, and sets done on the step that resumes it
        /// after the wait ends.
        /// </summary>
        static IEnumerator Waiting(Dictionary<string, bool> done, int frames)
        {
            yield return new BeWaitForTime(frames);
            done["waiting"] = true;
        }

        [Fact]
        public void RoutinesFinishAfterTheStepsTheirCodeGives()
        {
            var manager = new BeCoroutineManager();
            var done = new Dictionary<string, bool> { { "plain", false }, { "waiting", false } };
            manager.StartCoroutine(Plain(done));
            manager.StartCoroutine(Waiting(done, 3));

            var finishedAt = RunToEnd(manager, done);

            // One yield: the rest runs on the second step.
            Assert.Equal(2, finishedAt["plain"]);
            // The outer yield, then BeWaitForTime(3) yields twice, and the outer resumes on the step the wait ends.
            Assert.Equal(4, finishedAt["waiting"]);
        }

        [Fact]
        public void AWaitOfOneFrameOrLessEndsOnItsFirstStep()
        {
            var manager = new BeCoroutineManager();
            var done = new Dictionary<string, bool> { { "waiting", false } };
            manager.StartCoroutine(Waiting(done, 1));

            // Traced: step 1 yields the 1-frame wait, which ends at once, and step 2 sets done,
            // the same count as Plain.
            Assert.Equal(2, RunToEnd(manager, done)["waiting"]);
        }

        [Fact]
        public void ARoutineStartedDuringAStepRunsFromTheNextStep()
        {
            var manager = new BeCoroutineManager();
            var done = new Dictionary<string, bool> { { "plain", false } };
            manager.StartCoroutine(Starter(manager, done));

            // Step 1 runs Starter, which only stages Plain. Step 2 runs Plain up to its yield.
            // Step 3 sets done.
            manager.ProcessCoroutines();
            Assert.False(done["plain"]);
            manager.ProcessCoroutines();
            Assert.False(done["plain"]);
            manager.ProcessCoroutines();
            Assert.True(done["plain"]);
        }

        static IEnumerator Starter(BeCoroutineManager manager, Dictionary<string, bool> done)
        {
            manager.StartCoroutine(Plain(done));
            yield return null;
        }

        [Fact]
        public void ClearDropsStartedRoutinesButNotStagedOnes()
        {
            var manager = new BeCoroutineManager();
            var done = new Dictionary<string, bool> { { "plain", false }, { "waiting", false } };
            // After one step Waiting sits in its 5-frame wait.
            manager.StartCoroutine(Waiting(done, 5));
            manager.ProcessCoroutines();
            // Plain is staged here and has not yet run when Clear comes.
            manager.StartCoroutine(Plain(done));
            manager.Clear();

            // Ten steps are more than the 5-frame wait needs, so done["waiting"] staying false
            // shows Clear dropped the routine.
            for (int i = 0; i < 10; i++) manager.ProcessCoroutines();

            Assert.False(done["waiting"]);
            Assert.True(done["plain"]);
        }
    }
}
