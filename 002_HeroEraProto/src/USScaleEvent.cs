/*
 * Scales the affected object to To with iTween over the event's Duration, then snaps it to To at
 * EndEvent. With FromDefault the current scale is captured into From; without it, From is applied
 * first. StopEvent returns the object to From only when ResetOnStop is set.
 */
using UnityEngine;

[USequencerFriendlyName("Scale uSequence")]
[USequencerEvent("Sequence/Scale uSequence")]
public class USScaleEvent : USEventBase
{
    public bool ResetOnStop = false;
    public Vector3 From = new Vector3(1f, 1f, 1f);
    public bool FromDefault = true;
    public Vector3 To = new Vector3(1f, 1f, 1f);
    public override void FireEvent()
    {
        if (AffectedObject != null)
        {
            if (!FromDefault)
            {
                AffectedObject.transform.localScale = From;
            }
            else
            {
                // This overwrites the serialized From field, so the captured scale replaces any
                // inspector value.
                From = AffectedObject.transform.localScale;
            }
            iTween.ScaleTo(AffectedObject, To, base.Duration);
        }
        else
        {
            Logger.LogError("Invalid movable or target : {0}", AffectedObject);
        }
    }

    public override void ProcessEvent(float deltaTime)
    {
    }

    public override void EndEvent()
    {
        if (AffectedObject != null)
        {
            AffectedObject.transform.localScale = To;
        }
    }

    public override void StopEvent()
    {
        if (ResetOnStop && AffectedObject != null)
        {
            AffectedObject.transform.localScale = From;
        }
    }
}
