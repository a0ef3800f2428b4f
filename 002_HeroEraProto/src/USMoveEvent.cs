/*
 * Moves the affected object by a world-space offset with iTween over the event's Duration.
 * SetTargetDir must set the offset, as a direction times Distance, before the sequence plays.
 * FireEvent records the end point, and EndEvent snaps the object there so the final position holds
 * even if the tween is cut short.
 */
using UnityEngine;

[USequencerEventAttribute("Sequence/Move uSequence")]
[USequencerFriendlyName("Move uSequence")]
public class USMoveEvent : USEventBase
{
    public iTween.EaseType EaseType = iTween.EaseType.linear;
    public float Distance = 25;
    Vector3 Offset = Vector3.zero;
    Vector3 EndPosition = Vector3.zero;
    bool Fired = false;
    public override void FireEvent()
    {
        if (AffectedObject != null)
        {
            Vector3 target = Offset + AffectedObject.transform.position;
            EndPosition = target;
            Fired = true;
            iTween.MoveTo(AffectedObject, iTween.Hash("time", base.Duration, "position", target, "easetype", EaseType, "islocal", false));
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
            // If FireEvent has not run, the offset is applied from the current position instead.
            AffectedObject.transform.position = Fired ? EndPosition : Offset + AffectedObject.transform.position;
            Fired = false;
        }
        base.EndEvent();
    }

    static public void SetTargetDir(USSequencer go, Vector3 normalDir)
    {
        var seq = go.GetComponentInChildren<USMoveEvent>();
        if (seq.AffectedObject != null)
        {
            // The offset is left unchanged when the found event has no affected object; direction
            // (1,0,0) with Distance 25 gives an offset of (25,0,0).
            seq.Offset = normalDir * seq.Distance;
        }
    }
}
