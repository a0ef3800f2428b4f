/*
 * Base component for tap handling; the default OnTab only logs, so subclasses override it.
 */
using UnityEngine;

public abstract class InteractListener : MonoBehaviour
{
    /// <summary>点按</summary>
    /// <param name="tapCount">点击次数</param>
    public virtual void OnTab(Vector2 fingerPos, int tapCount)
    {
        Logger.Log("do nothing on tab?, you should use an subclass component inhit from InteractListener!");
    }
}
