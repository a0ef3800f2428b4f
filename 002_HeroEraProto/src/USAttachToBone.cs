/*
 * Places the sequencer's affected object on a bone of a target Model when the event fires, and
 * puts it back on stop or undo. The mode decides whether the object copies the bone position,
 * copies position and rotation, or is reparented under the bone. FireEvent stores what UndoEvent
 * needs for that mode, and StopEvent simply calls UndoEvent. Firing logs an error and does nothing
 * when the target model or the bone is missing.
 */
using System;
using UnityEngine;

[USequencerEventAttribute("Attach/Attach To Bone")]
[USequencerFriendlyName("Attach To Bone")]
public class USAttachToBone : USEventBase
{
    public enum Type
    {
        /// <summary>
        /// Copies the bone's world position once; the object does not follow the bone afterwards.
        /// </summary>
        OnlyPos,
        PosRotate,
        /// <summary>
        /// Reparents the object under the bone, so it follows the bone until UndoEvent restores the
        /// old parent.
        /// </summary>
        Bind
    }

    public Type type;
    public Model.Bone bone;
    public Model targetModel;

    private Transform originalParent;
    private Vector3 savePos;
    private Vector3 saveRotation;

    public override void FireEvent()
    {
        if (!this.targetModel)
        {
            Logger.LogError("USAttachToBone has no target!!");
            return;
        }

        Transform boneTrans = this.targetModel.GetBone(this.bone);
        if (!boneTrans)
        {
            Logger.LogError("Can't find bone:{0} at model {1}", bone, targetModel);
            return;
        }

        Transform target = base.AffectedObject.transform;
        switch (this.type)
        {
            case Type.Bind:
                // The previous parent and local pose are kept so that UndoEvent can reattach the
                // object and reset its local values. Assigning Transform.parent keeps the world
                // pose, so the local values change under the new parent.
                this.originalParent = target.parent;
                this.savePos = target.localPosition;
                this.saveRotation = target.localEulerAngles;
                target.parent = boneTrans;                
                break;
            case Type.OnlyPos:
                target.position = boneTrans.position;
                this.savePos = target.position;
                break;
            case Type.PosRotate:
                target.position = boneTrans.position;
                this.savePos = target.position;

                target.rotation = boneTrans.rotation;
                this.saveRotation = target.eulerAngles;
                break;
        }
    }

    public override void ProcessEvent(float deltaTime)
    {
    }

    public override void StopEvent()
    {
        UndoEvent();
    }

    public override void UndoEvent()
    {
        // Nothing is restored once the affected object is gone.
        if (!base.AffectedObject)
            return;

        Transform target = base.AffectedObject.transform;
        switch (this.type)
        {
            case Type.Bind:
                target.parent = this.originalParent;
                target.localPosition = this.savePos;
                target.localEulerAngles = this.saveRotation;
                break;
            case Type.OnlyPos:
                target.position = this.savePos;
                break;
            case Type.PosRotate:
                target.position = this.savePos;
                target.eulerAngles = this.saveRotation;
                break;
        }
    }
}
