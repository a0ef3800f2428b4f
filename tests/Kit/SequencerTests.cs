/*
 * Builds a sequence hierarchy in the constructor: a sequencer, a timeline container aimed at a
 * separate target object, and a timeline. AddEvent then places events under that timeline, and
 * each test plays the sequence and steps the player loop in fixed 0.05 s frames to check the
 * target mid-way and at the end. xUnit constructs the class anew for each test, so every test gets
 * a fresh hierarchy. Dispose destroys both root objects.
 */
using UnityEngine;
using Xunit;

namespace Tests.Kit
{
    /// <summary>The game's sequencer events played by a sequence, as a cut-scene prefab holds them.</summary>
    public class SequencerTests : System.IDisposable
    {
        /// <summary>
        /// Root of the sequence hierarchy; destroying it also removes the container, the timeline
        /// and every event parented under them.
        /// </summary>
        readonly GameObject m_seqObject;
        readonly GameObject m_target;
        readonly USSequencer m_seq;
        readonly GameObject m_timeline;

        public SequencerTests()
        {
            m_target = new GameObject("Hero");
            m_seqObject = new GameObject("Seq");
            m_seq = m_seqObject.AddComponent<USSequencer>();
            // At 0.05 s a frame, 20 frames cover this one second, so each test steps past 20
            // frames before checking the finished callback.
            m_seq.Duration = 1f;
            var container = new GameObject("Container");
            container.transform.SetParent(m_seqObject.transform, false);
            container.AddComponent<USTimelineContainer>().AffectedObject = m_target.transform;
            m_timeline = new GameObject("Timeline");
            m_timeline.transform.SetParent(container.transform, false);
            m_timeline.AddComponent<USTimelineEvent>();
        }

        public void Dispose()
        {
            Object.DestroyImmediate(m_seqObject);
            Object.DestroyImmediate(m_target);
        }

        T AddEvent<T>(float fireTime, float duration) where T : USEventBase
        {
            var go = new GameObject(typeof(T).Name);
            go.transform.SetParent(m_timeline.transform, false);
            var e = go.AddComponent<T>();
            e.FireTime = fireTime;
            e.Duration = duration;
            return e;
        }

        static void Frames(int count)
        {
            // A count of n advances n × 0.05 s of game time, e.g. 5 frames reach 0.25 s.
            for (int i = 0; i < count; i++) PlayerLoop.Step(0.05f);
        }

        [Fact]
        public void MoveAndScaleEventsMoveAndScaleTheirObjectOverTheFrames()
        {
            AddEvent<USMoveEvent>(0f, 0.5f);
            var scale = AddEvent<USScaleEvent>(0.5f, 0.4f);
            scale.To = new Vector3(2f, 2f, 2f);
            bool finished = false;
            m_seq.PlaybackFinished = () => finished = true;
            // The move goes Distance (25) along the direction the game sets.
            USMoveEvent.SetTargetDir(m_seq, Vector3.right);

            m_seq.Play();
            // After 0.25 s the move, which runs from 0 to 0.5 s, is part way to 25, hence the
            // loose 5 to 20 range.
            Frames(5);
            float halfway = m_target.transform.position.x;
            // 12 frames in all reach 0.6 s: the move has ended at 25, and the scale (0.5 to 0.9 s)
            // is a quarter through, so x scale lies between 1 and 2.
            Frames(7);
            float moved = m_target.transform.position.x;
            float scaling = m_target.transform.localScale.x;
            // 22 frames reach 1.1 s, past the 1 s Duration, so both events hold their end values
            // and playback has finished.
            Frames(10);

            Assert.InRange(halfway, 5f, 20f);
            Assert.Equal(25f, moved, 3);
            Assert.InRange(scaling, 1.1f, 1.9f);
            Assert.Equal(Vector3.one * 2f, m_target.transform.localScale);
            Assert.Equal(new Vector3(25f, 0f, 0f), m_target.transform.position);
            Assert.True(finished);
        }

        [Fact]
        public void AFreezeFrameCurveStopsTheGameForItsTimeThenTheSequenceEnds()
        {
            // the game's time-scale event (its class is internal to the game), as a cut-scene holds it
            var type = typeof(USMoveEvent).Assembly.GetType("TimsScaleCurveEvent");
            var go = new GameObject("TimsScaleCurveEvent");
            go.transform.SetParent(m_timeline.transform, false);
            // The type is only reached by name, so AddComponent(Type) is used, and the cast lets
            // Duration be set like any event's.
            var freeze = (USEventBase)go.AddComponent(type);
            freeze.Duration = 0.5f;
            // scale 0 for 0.2 s, then back to 1
            type.GetField("ScaleCurve").SetValue(freeze, new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.2f, 0f), new Keyframe(0.3f, 1f)));
            bool finished = false;
            m_seq.PlaybackFinished = () => finished = true;
            try
            {
                m_seq.Play();
                Frames(40);

                Assert.True(finished);
                Assert.Equal(1f, Time.timeScale);
            }
            finally
            {
                // Time.timeScale is global, so it is reset even when an assertion throws, keeping
                // later tests from running frozen.
                Time.timeScale = 1f;
            }
        }

        [Fact]
        public void PrintTextTypesItsTextOutOnTheLabelOverTheFrames()
        {
            var label = m_target.AddComponent<UILabel>();
            var print = AddEvent<NGUIPrintText>(0f, 1f);
            // At 0.1 s a character, 4 frames (0.2 s) show "We", and 24 frames (1.2 s) are more
            // than the 0.7 s seven letters need.
            print.printRatePerCharacter = 0.1f;
            // As the game sets it, on the first print event under the sequence.
            NGUIPrintText.SetPrintText(m_seq, "Welcome");

            m_seq.Play();
            Frames(4);
            string typing = label.text;
            Frames(20);

            Assert.Equal("We", typing);
            Assert.Equal("Welcome", label.text);
        }
    }
}
