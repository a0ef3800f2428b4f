/*
 * Shows a speech bubble over the affected object while the event runs. SetParams must be called
 * first to store the text, offset and scale on the sequencer's USBubbleDialogue component.
 * FireEvent creates a PopTip with those values and either shows the whole text at once or, with
 * PrintDialogue, leaves ProcessEvent to reveal it over time by sampling the curve. StopEvent
 * destroys the bubble.
 */
using System;
using UnityEngine;

[USequencerEvent("Dialogue/Bubble Dialogue")]
[USequencerFriendlyName("Bubble Dialogue")]
public class USBubbleDialogue : USEventBase
{
    [NonSerialized]
    string content;
    [NonSerialized]
    int printLength;
    [NonSerialized]
    Vector3 posOffset;
    [NonSerialized]
    Vector3 scale;

    [NonSerialized]
    PopTip tip;
    [NonSerialized]
    float elapsedTime;

    public bool PrintDialogue = false;
    public AnimationCurve Curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));

    public override void FireEvent()
    {
        if (AffectedObject == null)
        {
            return;
        }

        elapsedTime = 0;
        printLength = 0;

        Transform target = AffectedObject.transform;
        tip = PopTip.Create(target, posOffset, scale);

        if (!PrintDialogue)
        {
            tip.SetText(content);
        }
    }

    public override void ProcessEvent(float deltaTime)
    {
        if (PrintDialogue && tip != null && printLength < content.Length)
        {
            elapsedTime += deltaTime;
            // The curve maps elapsed seconds to the fraction of text shown. With the default 0→0,
            // 1→1 curve and 10 characters, 0.45 s shows 4 characters, and a value of zero or less
            // logs and skips this update.
            float factor = Curve.Evaluate(elapsedTime);
            if (factor <= 0)
            {
                Logger.LogError("Error curve evaluate.");
                return;
            }
            if (factor > 1)
            {
                factor = 1;
            }

            // The cast truncates, and capping factor at 1 keeps the substring within the text.
            int currLen = (int)(content.Length * factor);
            string substr = content.Substring(0, currLen);
            tip.SetText(substr);

            // Once the full text is shown, the length check above stops further updates.
            printLength = substr.Length;
        }
    }

    public override void StopEvent()
    {
        if (tip != null)
        {
            GameObject.Destroy(tip.gameObject);
        }
        tip = null;
    }

    public static void SetParams(USSequencer seq, string content, Vector3 posOffset, Vector3 scale)
    {
        // Only the sequencer's own GameObject is searched, not its children.
        USBubbleDialogue seqEvent = seq.GetComponent<USBubbleDialogue>();
        if (seqEvent == null)
        {
            Logger.LogError("Fail to get USBubbleDialogue sequence event");
            return;
        }

        seqEvent.posOffset = posOffset;
        seqEvent.scale = scale;
        seqEvent.content = content;
    }
}
