// Stand-in for the uSequencer cut-scene plug-in: a sequence object holds timeline containers (each
// bound to the object it affects), they hold timelines, and those hold events. Playing runs the
// sequence's clock over the frames of the player loop and fires each event at its time, processes
// it while it runs and ends it after its duration; the end of the sequence calls PlaybackFinished.
using System;
using UnityEngine;

[AttributeUsage(AttributeTargets.Class)]
public class USequencerEventAttribute : Attribute
{
    public readonly string EventPath;

    public USequencerEventAttribute(string eventPath)
    {
        EventPath = eventPath;
    }
}

[AttributeUsage(AttributeTargets.Class)]
public class USequencerFriendlyNameAttribute : Attribute
{
    public readonly string FriendlyName;

    public USequencerFriendlyNameAttribute(string friendlyName)
    {
        FriendlyName = friendlyName;
    }
}

public class USSequencer : MonoBehaviour
{
    public float Duration = 10f;
    public Action PlaybackFinished;

    float mRunningTime;
    bool mPlaying;
    bool mPaused;

    public bool IsPlaying
    {
        get { return mPlaying && !mPaused; }
    }

    public USTimelineContainer[] TimelineContainers
    {
        get { return GetComponentsInChildren<USTimelineContainer>(true); }
    }

    public void Play()
    {
        if (mPaused)
        {
            mPaused = false;
            foreach (var timeline in GetComponentsInChildren<USTimelineBase>(true)) timeline.ResumeTimeline();
            return;
        }
        if (mPlaying) return;
        mPlaying = true;
        Advance(0f);
    }

    public void Pause()
    {
        if (!mPlaying || mPaused) return;
        mPaused = true;
        foreach (var timeline in GetComponentsInChildren<USTimelineBase>(true)) timeline.PauseTimeline();
    }

    /// <summary>Stops every running event and goes back to the start.</summary>
    public void Stop()
    {
        foreach (var timeline in GetComponentsInChildren<USTimelineBase>(true)) timeline.StopTimeline();
        mPlaying = false;
        mPaused = false;
        mRunningTime = 0f;
    }

    void Update()
    {
        if (IsPlaying) Advance(Time.deltaTime);
    }

    void Advance(float delta)
    {
        mRunningTime = Mathf.Min(mRunningTime + delta, Duration);
        foreach (var timeline in GetComponentsInChildren<USTimelineBase>(true)) timeline.Process(mRunningTime);
        if (mRunningTime < Duration) return;
        mPlaying = false;
        if (PlaybackFinished != null) PlaybackFinished();
    }
}

/// <summary>Binds its timelines to the object they affect.</summary>
public class USTimelineContainer : MonoBehaviour
{
    public string affectedObjectPath = string.Empty;
    public Transform AffectedObject;
}

public abstract class USTimelineBase : MonoBehaviour
{
    public USTimelineContainer TimelineContainer
    {
        get { return transform.parent != null ? transform.parent.GetComponent<USTimelineContainer>() : null; }
    }

    public Transform AffectedObject
    {
        get { return TimelineContainer != null ? TimelineContainer.AffectedObject : null; }
    }

    public USSequencer Sequence
    {
        get { return GetComponentInParent<USSequencer>(); }
    }

    public abstract void Process(float sequencerTime);

    public virtual void PauseTimeline()
    {
    }

    public virtual void ResumeTimeline()
    {
    }

    public virtual void StopTimeline()
    {
    }
}

/// <summary>A timeline of events: each fires at its time, runs for its duration, then ends.</summary>
public class USTimelineEvent : USTimelineBase
{
    public USEventBase[] Events
    {
        get { return GetComponentsInChildren<USEventBase>(true); }
    }

    public override void Process(float sequencerTime)
    {
        foreach (var e in Events) e.Run(sequencerTime);
    }

    public override void PauseTimeline()
    {
        foreach (var e in Events)
        {
            if (e.m_Fired && !e.m_Ended) e.PauseEvent();
        }
    }

    public override void ResumeTimeline()
    {
        foreach (var e in Events)
        {
            if (e.m_Fired && !e.m_Ended) e.ResumeEvent();
        }
    }

    public override void StopTimeline()
    {
        foreach (var e in Events)
        {
            if (e.m_Fired) e.StopEvent();
            e.m_Fired = false;
            e.m_Ended = false;
        }
    }
}

public abstract class USEventBase : MonoBehaviour
{
    public float firetime;
    public float duration = -1f;

    internal bool m_Fired;
    internal bool m_Ended;

    public float FireTime
    {
        get { return firetime; }
        set { firetime = value; }
    }

    /// <summary>How long the event runs; zero or less is an instant event.</summary>
    public float Duration
    {
        get { return duration; }
        set { duration = value; }
    }

    public USTimelineBase Timeline
    {
        get { return transform.parent != null ? transform.parent.GetComponent<USTimelineBase>() : null; }
    }

    public USSequencer Sequence
    {
        get { return GetComponentInParent<USSequencer>(); }
    }

    /// <summary>The object that the event's timeline container is bound to.</summary>
    public GameObject AffectedObject
    {
        get
        {
            var timeline = Timeline;
            var target = timeline != null ? timeline.AffectedObject : null;
            return target != null ? target.gameObject : null;
        }
    }

    internal void Run(float sequencerTime)
    {
        if (m_Ended || sequencerTime < firetime) return;
        if (!m_Fired)
        {
            m_Fired = true;
            FireEvent();
        }
        float running = sequencerTime - firetime;
        if (duration > 0f && running < duration)
        {
            ProcessEvent(running);
            return;
        }
        if (duration > 0f) ProcessEvent(duration);
        m_Ended = true;
        EndEvent();
    }

    public abstract void FireEvent();

    /// <summary>Called each frame while the event runs, with the time since it fired.</summary>
    public abstract void ProcessEvent(float runningTime);

    public virtual void EndEvent()
    {
    }

    public virtual void PauseEvent()
    {
    }

    public virtual void ResumeEvent()
    {
    }

    public virtual void StopEvent()
    {
    }

    public virtual void UndoEvent()
    {
    }
}

/// <summary>Calls onTrigger with its name when the sequence reaches it.</summary>
public class USTriggerEvent : USEventBase
{
    public string triggerName = string.Empty;
    public Action<string> onTrigger;

    public override void FireEvent()
    {
        if (onTrigger != null) onTrigger(triggerName);
    }

    public override void ProcessEvent(float runningTime)
    {
    }
}
