// Stand-in for the FingerGestures input plug-in: no gestures are recognised; the one instance keeps
// the input validators that the game adds (to send touches to the UI while it is locked).
using System.Collections.Generic;
using UnityEngine;

public class FingerGestures : MonoBehaviour
{
    public enum InputType
    {
        Gesture,
        UI,
    }

    /// <summary>What a validator is asked about (a touch).</summary>
    public class InputContext
    {
    }

    public delegate InputType InputValidator(InputContext context);

    static FingerGestures s_Instance;

    readonly List<InputValidator> mValidators = new List<InputValidator>();

    public static FingerGestures Instance
    {
        get
        {
            if (s_Instance == null) s_Instance = new GameObject("FingerGestures").AddComponent<FingerGestures>();
            return s_Instance;
        }
    }

    public void AddInputValidator(InputValidator validator)
    {
        if (!mValidators.Contains(validator)) mValidators.Add(validator);
    }

    public void RemoveInputValidator(InputValidator validator)
    {
        mValidators.Remove(validator);
    }
}
