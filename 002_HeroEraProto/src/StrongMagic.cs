/*
 * Moves target transforms under the effect's control points while it plays, and restores each
 * one's original parent and local transform when it is detached or disabled. Attach records each
 * target's state in a static dictionary that all instances share, keyed by transform, and then
 * moves it. Dettach reads that record back and removes it. OnDisable detaches all current targets
 * and then runs the callback given to Attach.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Property = System.Collections.Generic.Dictionary<int, object>;
public class StrongMagic : Magic
{
    public const int kDefaultControlPoints = 9;

    public Transform[] ControlPoints = new Transform[kDefaultControlPoints];

    [Tooltip("光效伴随目标出现")]
    public bool MagicByTarget = true;

    /// <summary>
    /// Uses the number of DelayTrigger triggers as the combo count, never less than 1; with no
    /// DelayTrigger or no trigger array, the count is 1.
    /// </summary>
    public int GetComboCount()
    {
        DelayTrigger dt = this.GetComponent<DelayTrigger>();
        if (null != dt && null != dt.triggers)
            return Mathf.Max(dt.triggers.Length, 1);

        return 1;
    }

    public  void Attach(Transform[] targets, System.Action onDisable = null)
    {
        // Restores the previous targets first, so none of them stay parented under this effect.
        Dettach();
        respons = targets;

        this.onDisable = onDisable;

        // Target i goes under ControlPoints[i], so targets must not outnumber the control points.
        for (int i = 0, count = targets.Length; i < count; i++)
        {
            Transform target = targets[i];
            if (!target)
                continue;

            // Undoes any record another effect holds for this target, because the static
            // dictionary keeps one entry per transform.
            Dettach(target);
            Info info = new Info();
            info.parent = target.parent;
            info.pos = target.localPosition;
            info.localEulerAngles = target.localEulerAngles;
            info.scale = target.localScale;
            responInfos[target] = info;
            target.parent = ControlPoints[i];

            if (MagicByTarget)
            {
                this.ControlPoints[i].gameObject.SetActive(target != null);
            }
            else
            {
                this.ControlPoints[i].gameObject.SetActive(true);
            }
        }
    }

    public void Dettach()
    {
        if (null == respons)
            return;

        for (int i = 0; i < respons.Length; ++i)
        {
            Transform respon = respons[i];
            Dettach(respon);
        }
    }

    public void Dettach(Transform child)
    {
        Info info;
        if (child && responInfos.TryGetValue(child, out info))
        {
            child.parent = info.parent;
            child.localPosition = info.pos;
            child.localEulerAngles = info.localEulerAngles;
            child.localScale = info.scale;
            responInfos.Remove(child);
        }
    }
    void OnDisable()
    {
        Dettach();
        if (null != onDisable)
            onDisable();
    }
    public struct Info
    {
        public Transform parent;
        public Vector3 pos;
        public Vector3 localEulerAngles;
        public Vector3 scale;
    }
    /// <summary>
    /// Static, so all StrongMagic instances share it; the capacity of 9 is only the starting size.
    /// </summary>
    static readonly Dictionary<Transform, Info> responInfos = new Dictionary<Transform, Info>(kDefaultControlPoints);

    private System.Action onDisable;

    private Transform[] respons = null;
}
