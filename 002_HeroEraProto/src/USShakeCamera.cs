/*
 * Shakes a target with iTween, falling back to the main camera when none is assigned. The shake
 * lasts the event's duration, or one second when that is zero or less. The local position from
 * before the shake is saved, and both the tween's completion callback and UndoEvent put it back;
 * StopEvent calls UndoEvent.
 */
using System;
using UnityEngine;

[USequencerEvent("ShakeCamera/USShakeCamera")]
[USequencerFriendlyName("ShakeCamera")]
public class USShakeCamera : USEventBase
{
    public GameObject target;
    private Vector3 savePos;
    public float Y = 0.4f;
    public float X = 0.3f;

    public override void FireEvent()
    {
        if (!target && Camera.main)
        {
            target = Camera.main.gameObject;
        }

        try
        {
            savePos = target.transform.localPosition;
            Action<iTween, System.Object> onComplete = (itw, obj) =>
            {
                target.transform.localPosition = savePos;
            };

            // X and Y are the per-axis shake amounts, and z is not shaken.
            iTween.ShakePosition(target, iTween.Hash(
                    "amount", new Vector3(X, Y, 0),
                    "time", (duration <= 0 ? 1 : duration),
                    "oncomplete", onComplete));
        }
        catch (Exception err)
        {
            Debug.LogException(err);
        }
    }

    public override void ProcessEvent(float runningTime)
    {
    }

    public override void StopEvent()
    {
        UndoEvent();
    }

    public override void UndoEvent()
    {
        if (!AffectedObject)
            return;

        // The double negation uses Unity's object-to-bool conversion, so a destroyed target counts
        // as missing.
        if (!!target)
        {
            target.transform.localPosition = savePos;
        }
    }
}
