/*
 * Fades the camera through iTween over Duration: from full fade to clear when FadeIn is set,
 * otherwise to full fade; a non-positive Duration does nothing.
 */
using UnityEngine;




[USequencerEvent("CameraEvent/FadeInOut")]
[USequencerFriendlyName("FadeInOut")]
class CameraFade : USEventBase
{
    public bool FadeIn = false;

    public override void FireEvent()
    {
        if (Duration <= 0)
            return;
        iTween.CameraFadeAdd();
        if (FadeIn)
            iTween.CameraFadeFrom(1, Duration);
        else
            iTween.CameraFadeTo(1, Duration);
    }

    public override void ProcessEvent(float deltaTime)
    {
    }
}
