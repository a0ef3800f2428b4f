/*
 * Drives Time.timeScale from an editable curve while the event runs. FireEvent saves the current
 * scale and the unscaled start time. ProcessEvent then sets the scale to the curve value at the
 * elapsed real time. EndEvent, which PauseEvent also calls, restores the saved scale when Revert
 * is set. The default curve keeps the scale at 1.
 */
using System;
using UnityEngine;

[USequencerEvent("TimsEvent/Tims-Scale Controlled by Curve")]
[USequencerFriendlyName("TimsEvent")]
class TimsScaleCurveEvent : USEventBase
{
    [NonSerialized]
    bool isPlaying = false;
    [NonSerialized]
    float beginTime = 0f;

    public AnimationCurve ScaleCurve = new AnimationCurve(new Keyframe[] {
                                                                            new Keyframe(0,1),
                                                                            new Keyframe(1,1)
                                                                         });
    public bool Revert = true;

    [NonSerialized]
    float timeScale = 1;

    public override void FireEvent()
    {
        // The scale is captured on every fire, so firing again before EndEvent makes an already
        // changed scale the one that gets restored.
        timeScale = Time.timeScale;
        isPlaying = true;
        beginTime = Time.unscaledTime;
    }

    public override void ProcessEvent(float deltaTime)
    {
        if (isPlaying)
        {
            // Unscaled time is used, so curve time is not slowed by the scale it sets. At scale 0.5, one
            // real second still advances the curve by 1.
            float time = Time.unscaledTime - beginTime;
            Time.timeScale = GetScale(time);
        }
    }

    public override void EndEvent()
    {
        if (Revert && isPlaying)
        {
            Time.timeScale = timeScale;
            // isPlaying is cleared only in this branch, so with Revert false ProcessEvent keeps
            // setting the scale after EndEvent.
            isPlaying = false;
        }
    }
    
    public override void PauseEvent()
    {
        EndEvent();
    }

    private float GetScale(float time)
    {
        // Elapsed time is clamped to the last key, so the scale holds the final key's value after
        // the curve ends; keys ending at 1 s give the value at 1 s for an elapsed 3 s.
        time = Mathf.Min(time, ScaleCurve.keys[ScaleCurve.length - 1].time);
        return ScaleCurve.Evaluate(time);        
    }
}
