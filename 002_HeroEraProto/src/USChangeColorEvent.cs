/*
 * Tints the shared material of the first renderer under the affected object with a fixed color
 * whose alpha follows a curve, and restores the old color on stop or undo. FireEvent captures the
 * material and its current color. ProcessEvent writes the configured color with alpha taken from
 * the curve. A null material, including one cleared after any exception during fire, makes
 * ProcessEvent and UndoEvent do nothing.
 */
using System;
using UnityEngine;

[USequencerEventAttribute("Object/ChangeColor")]
[USequencerFriendlyName("ChangeColor")]
public class USChangeColorEvent : USEventBase
{
    public string colorPropName = string.Empty;
    public AnimationCurve fadeCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1), new Keyframe(3, 1), new Keyframe(4, 0));
    public Color color = Color.black;

    Material mat;
    float currentCurveSampleTime;
    Color oldColor;
    public override void FireEvent()
    {
        try
        {
            if (!this.AffectedObject)
                return;

            Renderer r = this.AffectedObject.GetComponentInChildren<Renderer>();

            if (!r)
            {
                Logger.LogError(string.Format("USFadeEvent:{0} 's AffectedObject:{1} has no renderer child", this.name, this.AffectedObject.name));
                return;
            }

            // sharedMaterial is edited, so every renderer using the same material asset shows the
            // tint.
            mat = r.sharedMaterial;
            if (!mat)
            {
                Logger.LogError(string.Format("{0}丢失shader",this.AffectedObject.name));
                return;
            }

            if (String.IsNullOrEmpty(colorPropName))
            {
                // An empty property name selects the material's main color, and any other name
                // selects that color property; writing and restoring make the same choice.
                oldColor = mat.color;
            }
            else
            {
                oldColor = mat.GetColor(colorPropName);
            }
        }
        catch (Exception err)
        {
            Debug.LogException(err);
            mat = null;
        }
    }

    public override void ProcessEvent(float deltaTime)
    {
        if (!mat)
            return;

        currentCurveSampleTime = deltaTime;

        // The curve is sampled at the value passed in and clamped to 0..1. The default rises over
        // 0–1, holds 1 until 3 and falls to 0 at 4, so 3.5 gives 0.5.
        float factor = fadeCurve.Evaluate(currentCurveSampleTime);
        // Only alpha comes from the curve, while RGB stays as configured; the serialized color
        // field itself is overwritten on each update.
        color.a = Mathf.Clamp(factor, 0f, 1);
        if (String.IsNullOrEmpty(colorPropName))
        {
            mat.color = color;
        }
        else
        {
            mat.SetColor(colorPropName, color);
        }
    }

    public override void StopEvent()
    {
        UndoEvent();
    }

    public override void UndoEvent()
    {
        if (!mat)
            return;
        if (String.IsNullOrEmpty(colorPropName))
        {
            mat.color = oldColor;
        }
        else
        {
            mat.SetColor(colorPropName, oldColor);
        }
    }
}
