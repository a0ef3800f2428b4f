/*
 * Tweens the affected object to the world position of a UI transform over the event duration, and
 * moves it back to its start on stop. SetParamters gives that UI transform to every such event
 * under a sequencer and must run before firing. Without it, FireEvent records the start position
 * but moves nothing.
 */
using System;
using UnityEngine;

[USequencerFriendlyName("Move object to screen")]
[USequencerEvent("Sequence/Move object to screen")]
public class USMoveObjectToScreen : USEventBase
{
    public Transform UIObject;

    [NonSerialized]
    private Vector3 origin;

    public override void FireEvent()
    {
        if (AffectedObject == null)
        {
            return;
        }
        // The start position is saved before the UIObject check, so StopEvent restores it even
        // when no tween ran.
        origin = AffectedObject.transform.position;
        if (AffectedObject.layer != Utils.LayerUI)
        {
            Logger.Log("TODO");
        }
        if (UIObject == null)
        {
            return;
        }
        iTween.MoveTo(AffectedObject, UIObject.position, duration);
    }

    public override void ProcessEvent(float deltaTime)
    {
    }

    public override void EndEvent()
    {
    }

    public override void StopEvent()
    {
        AffectedObject.transform.position = origin;
    }

    static public void SetParamters(USSequencer us, Transform target)
    {
        if (us == null)
        {
            return;
        }
        // Passing true includes events on inactive child objects.
        var uemos = us.GetComponentsInChildren<USMoveObjectToScreen>(true);
        if (uemos == null)
        {
            Logger.LogError("Missing event: USMoveObjectToScreen");
            return;
        }
        foreach (var em in uemos)
        {
            em.UIObject = target;
        }
    }
}
