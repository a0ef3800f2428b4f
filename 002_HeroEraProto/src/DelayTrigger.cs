/*
 * After StartRun, fires onTrigger once per delay in triggers, passing 1, 2, 3 in firing order;
 * Awake sorts the delays so numbering follows ascending delay, and callback exceptions are logged.
 */
using System;
using UnityEngine;

public class DelayTrigger : MonoBehaviour
{
    private int triggerIndex;

    public float[] triggers;

    public Action<int> onTrigger;

    private void Awake()
    {
        Array.Sort(this.triggers);
    }

    public void StartRun()
    {
        this.triggerIndex = 0;
        foreach (float num in this.triggers)
        {
            this.Invoke("OnTrigger", num);
        }
    }

    public void OnTrigger()
    {
        try
        {
            if (this.onTrigger != null)
            {
                this.onTrigger(++this.triggerIndex);
            }
        }
        catch (Exception exception)
        {
            Debug.LogException(exception);
        }
    }
}
