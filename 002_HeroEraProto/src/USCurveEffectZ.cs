/*
 * Offsets the affected object's local z by a curve value on top of the z it had when the event
 * fired, and puts z back when paused. The curve is sampled at the value ProcessEvent receives;
 * with originZ 2 and a curve value of 0.5, z becomes 2.5. Missing affected objects are skipped
 * when firing and processing.
 */
using System;
using UnityEngine;

[USequencerEvent("CurveEvent/GameObject-Z Controlled by Curve")]
[USequencerFriendlyName("CurveEffect-z")]
class USCurveEffectZ : USEventBase
{
    [NonSerialized]
    float originZ = 0f;

    public AnimationCurve ZCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));

    public override void FireEvent()
    {
        if (AffectedObject == null)
        {
            return;
        }

        originZ = AffectedObject.transform.localPosition.z;
    }

    public override void ProcessEvent(float deltaTime)
    {
        if (AffectedObject != null)
        {
            float size = ZCurve.Evaluate(deltaTime);
            Vector3 newPos = AffectedObject.transform.localPosition;
            newPos.z = originZ + size;
            AffectedObject.transform.localPosition = newPos;
        }
    }


    public override void PauseEvent()
    {
        Vector3 newPos = AffectedObject.transform.localPosition;
        newPos.z = originZ;
        AffectedObject.transform.localPosition = newPos;
    }
}
