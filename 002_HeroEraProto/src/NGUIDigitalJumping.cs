/*
 * Counts an integer in a UILabel from From to To over the event's Duration. Parse splits the label
 * text and caches the text before and after the TargetIndex part, so only that part changes.
 * FireEvent, ProcessEvent, EndEvent and StopEvent then rebuild the text from prefix, number and
 * suffix.
 */
using System.Text;
using System;
using UnityEngine;

[USequencerFriendlyName("DigitalJumping")]
[USequencerEvent("NGUI/DigitalJumping")]
class NGUIDigitalJumping : USEventBase
{
    private UILabel label;
    public int From = 0;
    public int To = 0;
    public int TargetIndex = 0;
    public int Step = 10;
    public string Separator = string.Empty;

    private string suffix = string.Empty;
    private string prefix = string.Empty;

     bool Parse(string text)
    {
        // With an empty Separator, prefix and suffix are left unchanged, so at first the number
        // replaces the whole text.
        if (Separator.Length == 0)
        {
            return true;
        }
        // Only Separator[0] splits the text, but prefix and suffix are rejoined with the whole
        // Separator; e.g. "5/10", Separator "/", TargetIndex 1 gives prefix "5/" and an empty
        // suffix.
        string[] vals = text.Split(Separator[0]);

        if (vals == null || TargetIndex >= vals.Length)
        {
            return false;
        }

        StringBuilder sb = new StringBuilder();
        int i = 0;
        for (; i < TargetIndex;i++ )
        {
            sb.Append(vals[i]);
            sb.Append(Separator);
        }
        prefix = sb.ToString();
       
        StringBuilder sb2 = new StringBuilder();
        for (int j = TargetIndex+1; j < vals.Length; j++)
        {
            sb2.Append(Separator);
            sb2.Append(vals[j]);
        }
        suffix = sb2.ToString();
        
        return true;
    }

    public override void FireEvent()
    {
        label = AffectedObject.GetComponent<UILabel>();

        if (!label)
        {
            Logger.LogError("NGUI/DigitalJumping must assign to an UILabel object!");
            return;
        }

        if (!Parse(label.text))
        {
            Logger.LogError("Ensure the UILabel target!");
			label = null;
			return;
		}

 		if (Duration <= 0f)
 		{
            label.text = prefix + To.ToString() + suffix;
        }
		else 
		{
            label.text = prefix + From.ToString() + suffix;
        }
    }

    public override void ProcessEvent(float deltaTime)
    {
        if (!label)
        {
            return;
        }

        if (Duration > 0f)
        {
            // Linear interpolation truncated toward zero: From 0, To 100, Duration 2 and deltaTime
            // 0.5 give 25.
            label.text = prefix + Convert.ToString((int)((deltaTime / Duration) * (float)(To - From)) + From) + suffix;
        }
    }

    public override void EndEvent()
    {
        if (!label)
        {
            return;
        }

        label.text = prefix + To.ToString() + suffix;
    }

    public override void StopEvent()
    {
        if (!label)
        {
            return;
        }

        label.text = prefix + To.ToString() + suffix;
    }
}
