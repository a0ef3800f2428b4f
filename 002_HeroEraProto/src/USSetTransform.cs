/*
 * Applies chosen local transform values to the affected object when the event fires, one flag each
 * for position, rotation and scale. Nothing is restored at end or stop, so the values stay set.
 */
using UnityEngine;

[USequencerFriendlyName("Set Transform")]
[USequencerEvent("Sequence/Set Transform")]
public class USSetTransform : USEventBase
{
    public bool SetLocalPosition = false;
    public bool SetLocalEulerAngles = false;
    public bool SetLocalScale = false;
    public Vector3 localPosition;
    public Vector3 localEulerAngles;
    public Vector3 localScale;

    public override void FireEvent()
    {
        if (SetLocalPosition)
        {
            // There is no null check, so AffectedObject must be set whenever any flag is on.
            AffectedObject.transform.localPosition = this.localPosition;
        }
        if (SetLocalEulerAngles)
        {
            AffectedObject.transform.localEulerAngles = this.localEulerAngles;
        }
        if (SetLocalScale)
        {
            AffectedObject.transform.localScale = this.localScale;
        }
    }

    public override void ProcessEvent(float deltaTime)
    {
    }

    public override void EndEvent()
    {
    }

    public override void StopEvent()
    {
    }
}
