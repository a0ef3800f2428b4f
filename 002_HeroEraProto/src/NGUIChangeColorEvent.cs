/*
 * Drives the alpha of every UIWidget under the affected object from a curve and keeps each
 * widget's own RGB. FireEvent gathers the widgets once, and ProcessEvent samples the curve on each
 * update and writes the clamped alpha to all of them.
 */
using UnityEngine;

[USequencerFriendlyName("ChangeColor")]
[USequencerEvent("NGUI/ChangeColor")]
public class NGUIChangeColorEvent : USEventBase
{
    public string colorPropName = string.Empty;
    /// <summary>
    /// The default curve rises from 0 to 1 over the first second, holds until 3 and falls back to 0
    /// at 4, sampled at the time value ProcessEvent receives.
    /// </summary>
    public AnimationCurve fadeCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1), new Keyframe(3, 1), new Keyframe(4, 0));

    private UIWidget[] targets = null;
    public Color color = Color.black;

    public override void FireEvent()
    {
        try
        {
            if (!this.AffectedObject)
            {
                return;
            }

            targets = this.AffectedObject.GetComponentsInChildren<UIWidget>();
            if (targets.Length == 0)
            {
                Logger.LogError(string.Format("USFadeEvent:{0} 's AffectedObject:{1} has no UIWidgets",this.name,this.AffectedObject.name));
				return;
			}
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
			targets = null;
		}
    }

    public override void ProcessEvent(float deltaTime)
    {
        if (targets == null || targets.Length == 0)
        {
            return;
        }

        float alpha = fadeCurve.Evaluate(deltaTime);
		
		// A curve value outside 0..1, such as 1.2, is clamped to 1 before use.
		color.a = Mathf.Clamp( alpha, 0f, 1f );

        foreach (var item in targets)
        {
            Color ocolor = item.color;
            item.color = new Color(ocolor.r, ocolor.g, ocolor.b,color.a);
        }

    }
}
