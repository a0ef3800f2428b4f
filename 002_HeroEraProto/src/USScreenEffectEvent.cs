/*
 * Holds motion-blur settings for start, stop and overall enable. FireEvent returns early when
 * Duration is not positive, and StopEvent just calls the empty EndEvent.
 */
using UnityEngine;

[USequencerFriendlyName("ScreenEffect")]
[USequencerEvent("ScreenEffectEvent/ScreenEffect")]
class USScreenEffectEvent : USEventBase
{
    public bool MotionBlurOnStop = false;

    public bool MotionBlurEnable = true;
    public bool MotionBlurOnStart = true;

    public override void FireEvent()
    {
        if (base.Duration <= 0)
        {
            return;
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
        EndEvent();
    }
}
