// Stand-in for NGUI's layout and scrolling: UIGrid lays out its children in cells on Reposition;
// UIScrollView moves its panel's content (the clip offset follows); UIWrapContent re-uses its few
// children for a long list as the content scrolls (rows between minIndex and maxIndex when they differ); UICenterOnChild and SpringPanel bring a child
// to the panel's centre; UIDragDropItem drags an item and drops it on a container.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Lays out its children in cells: when asked, and again each time it is enabled.</summary>
public class UIGrid : MonoBehaviour
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    public enum Sorting
    {
        None,
        Alphabetic,
        Horizontal,
        Vertical,
        Custom,
    }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = true;
    public bool repositionNow;
    public Comparison<Transform> onCustomSort;

    void OnEnable()
    {
        repositionNow = true;
    }

    void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    /// <summary>The children to lay out, sorted as asked.</summary>
    public List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        foreach (Transform t in transform)
        {
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        }
        switch (sorting)
        {
            case Sorting.Alphabetic:
                list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
                break;
            case Sorting.Horizontal:
                list.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
                break;
            case Sorting.Vertical:
                list.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
                break;
            case Sorting.Custom:
                if (onCustomSort != null) list.Sort(onCustomSort);
                break;
        }
        return list;
    }

    /// <summary>Puts each child in its cell: rows (or columns) of maxPerLine, from the top left.</summary>
    public void Reposition()
    {
        repositionNow = false;
        var list = GetChildList();
        for (int i = 0; i < list.Count; i++)
        {
            int line = maxPerLine > 0 ? i / maxPerLine : 0;
            int place = maxPerLine > 0 ? i % maxPerLine : i;
            var pos = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * place, -cellHeight * line, 0f)
                : new Vector3(cellWidth * line, -cellHeight * place, 0f);
            pos.z = list[i].localPosition.z;
            list[i].localPosition = pos;
        }
    }
}

[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
        Unrestricted,
    }

    public Movement movement = Movement.Horizontal;

    UIPanel mPanel;
    bool mHasStart;
    Vector3 mStartPosition;
    Vector2 mStartOffset;

    public UIPanel panel
    {
        get
        {
            if (mPanel == null)
            {
                mPanel = GetComponent<UIPanel>();
                mStartPosition = transform.localPosition;
                mStartOffset = mPanel.clipOffset;
                mHasStart = true;
            }
            return mPanel;
        }
    }

    void Awake()
    {
        var p = panel;
    }

    /// <summary>Moves the content by the given amount: the view keeps its place, so the clip offset moves back.</summary>
    public void MoveRelative(Vector3 relative)
    {
        var p = panel;
        if (movement == Movement.Horizontal) relative.y = 0f;
        else if (movement == Movement.Vertical) relative.x = 0f;
        relative.z = 0f;
        transform.localPosition += relative;
        p.clipOffset = p.clipOffset - new Vector2(relative.x, relative.y);
    }

    /// <summary>Takes the content back to where it started.</summary>
    public void ResetPosition()
    {
        var p = panel;
        if (!mHasStart) return;
        var back = mStartPosition - transform.localPosition;
        MoveRelative(back);
        p.clipOffset = mStartOffset;
    }

    void OnDrag(Vector2 delta)
    {
        MoveRelative(new Vector3(delta.x, delta.y, 0f));
    }
}

/// <summary>Spring-moves a panel's content to a target place over the frames, then runs onFinished.</summary>
public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    UIScrollView mScroll;

    void Update()
    {
        var now = transform.localPosition;
        var next = Vector3.Lerp(now, target, 1f - Mathf.Exp(-strength * Time.unscaledDeltaTime));
        if ((next - target).sqrMagnitude < 0.01f) next = target;
        MoveTo(next);
        if (next == target) Finish();
    }

    void MoveTo(Vector3 pos)
    {
        if (mScroll == null) mScroll = GetComponent<UIScrollView>();
        mScroll.MoveRelative(pos - transform.localPosition);
    }

    void Finish()
    {
        enabled = false;
        if (onFinished != null) onFinished();
    }

    /// <summary>Lands on the target at once, so the object brought to the centre shows now.</summary>
    public void ShowObj()
    {
        if (!enabled) return;
        MoveTo(target);
        Finish();
    }

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        var sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        if (go.GetComponent<UIScrollView>() == null) go.AddComponent<UIScrollView>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }
}

/// <summary>Brings a child of its object to the centre of the scroll view's panel.</summary>
public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public float springStrength = 8f;
    public OnCenterCallback onCenter;

    GameObject mCenteredObject;

    public GameObject centeredObject
    {
        get { return mCenteredObject; }
    }

    void Start()
    {
        Recenter();
    }

    /// <summary>Centres on the child nearest the panel's centre.</summary>
    public void Recenter()
    {
        var scroll = ScrollView();
        if (scroll == null) return;
        var center = PanelCenter(scroll.panel);
        Transform closest = null;
        float best = float.MaxValue;
        foreach (Transform t in transform)
        {
            if (!t.gameObject.activeSelf) continue;
            float d = (t.position - center).sqrMagnitude;
            if (d < best)
            {
                best = d;
                closest = t;
            }
        }
        if (closest != null) CenterOn(closest);
    }

    public void CenterOn(Transform target)
    {
        var scroll = ScrollView();
        if (target == null || scroll == null) return;
        var panelTrans = scroll.panel.transform;
        var offset = panelTrans.InverseTransformPoint(target.position) - panelTrans.InverseTransformPoint(PanelCenter(scroll.panel));
        if (scroll.movement == UIScrollView.Movement.Horizontal) offset.y = 0f;
        else if (scroll.movement == UIScrollView.Movement.Vertical) offset.x = 0f;
        offset.z = 0f;
        mCenteredObject = target.gameObject;
        SpringPanel.Begin(scroll.gameObject, panelTrans.localPosition - offset, springStrength);
        if (onCenter != null) onCenter(mCenteredObject);
    }

    /// <summary>The scroll view above (the parent, in NGUI's layout).</summary>
    UIScrollView ScrollView()
    {
        var scroll = GetComponentInParent<UIScrollView>();
        if (scroll == null && transform.parent != null) scroll = transform.parent.GetComponent<UIScrollView>();
        return scroll;
    }

    static Vector3 PanelCenter(UIPanel panel)
    {
        var range = panel.clipRange;
        return panel.transform.TransformPoint(new Vector3(range.x, range.y, 0f));
    }
}

/// <summary>
/// Re-uses its children for a long list: as the content scrolls, a child that leaves one end of the
/// panel moves to the other end and onInitializeItem fills it for its new place in the list.
/// </summary>
public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    public int itemSize = 100;
    public int minIndex;
    public int maxIndex;
    public OnInitializeItem onInitializeItem;

    readonly List<Transform> mChildren = new List<Transform>();
    UIPanel mPanel;
    UIScrollView mScroll;
    bool mHorizontal;

    void Start()
    {
        SortBasedOnScrollMovement();
        WrapContent();
        if (mPanel != null) mPanel.onClipMove += OnMove;
    }

    void OnMove(UIPanel panel)
    {
        if (enabled) WrapContent();
    }

    /// <summary>The scroll view above (the parent, in NGUI's layout) and its panel.</summary>
    bool CacheScrollView()
    {
        mScroll = GetComponentInParent<UIScrollView>();
        if (mScroll == null && transform.parent != null) mScroll = transform.parent.GetComponent<UIScrollView>();
        if (mScroll == null) return false;
        mPanel = mScroll.panel;
        mHorizontal = mScroll.movement == UIScrollView.Movement.Horizontal;
        return true;
    }

    public void SortBasedOnScrollMovement()
    {
        if (!CacheScrollView()) return;
        Collect();
        if (mHorizontal) mChildren.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else mChildren.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        ResetChildPositions();
    }

    public void SortAlphabetically()
    {
        if (!CacheScrollView()) return;
        Collect();
        mChildren.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        ResetChildPositions();
    }

    void Collect()
    {
        mChildren.Clear();
        foreach (Transform t in transform) mChildren.Add(t);
    }

    void ResetChildPositions()
    {
        for (int i = 0; i < mChildren.Count; i++)
        {
            mChildren[i].localPosition = mHorizontal ? new Vector3(i * itemSize, 0f, 0f) : new Vector3(0f, -i * itemSize, 0f);
            UpdateItem(mChildren[i], i);
        }
    }

    /// <summary>Moves the children that left the panel's view to the other end and fills them again.</summary>
    public void WrapContent()
    {
        if (mPanel == null || mChildren.Count == 0) return;
        float extents = itemSize * mChildren.Count * 0.5f;
        var range = mPanel.clipRange;
        var center = transform.InverseTransformPoint(mPanel.transform.TransformPoint(new Vector3(range.x, range.y, 0f)));
        bool bounded = minIndex != maxIndex;
        for (int i = 0; i < mChildren.Count; i++)
        {
            var t = mChildren[i];
            var pos = t.localPosition;
            float distance = mHorizontal ? pos.x - center.x : pos.y - center.y;
            float shift = 0f;
            if (distance < -extents) shift = extents * 2f;
            else if (distance > extents) shift = -extents * 2f;
            if (shift != 0f)
            {
                if (mHorizontal) pos.x += shift;
                else pos.y += shift;
                int realIndex = RealIndex(pos);
                if (!bounded || (minIndex <= realIndex && realIndex <= maxIndex))
                {
                    t.localPosition = pos;
                    UpdateItem(t, i);
                }
            }
        }
    }

    /// <summary>The row of a place: 0, 1, 2... rightwards, or 0, -1, -2... downwards.</summary>
    int RealIndex(Vector3 pos)
    {
        return mHorizontal ? Mathf.RoundToInt(pos.x / itemSize) : Mathf.RoundToInt(pos.y / itemSize);
    }

    void UpdateItem(Transform item, int index)
    {
        if (onInitializeItem != null) onInitializeItem(item.gameObject, index, RealIndex(item.localPosition));
    }
}

/// <summary>Where a dragged item may be dropped: the item becomes its child (or its reparentTarget's).</summary>
public class UIDragDropContainer : MonoBehaviour
{
    public Transform reparentTarget;
}

public class UIDragDropItem : MonoBehaviour
{
    protected Transform mTrans;
    protected Transform mParent;
    protected bool mDragging;

    protected virtual void Awake()
    {
        mTrans = transform;
    }

    void OnDragStart()
    {
        if (!enabled) return;
        mDragging = true;
        OnDragDropStart();
    }

    void OnDrag(Vector2 delta)
    {
        if (!mDragging) return;
        OnDragDropMove(delta);
    }

    void OnDragEnd()
    {
        if (!mDragging) return;
        mDragging = false;
        OnDragDropRelease(UICamera.hoveredObject);
    }

    protected virtual void OnDragDropStart()
    {
        mParent = mTrans.parent;
    }

    protected virtual void OnDragDropMove(Vector2 delta)
    {
        mTrans.localPosition += new Vector3(delta.x, delta.y, 0f);
    }

    /// <summary>Drops on the surface's container, or goes back to where the drag started.</summary>
    protected virtual void OnDragDropRelease(GameObject surface)
    {
        var container = surface != null ? surface.GetComponentInParent<UIDragDropContainer>() : null;
        var parent = container != null ? (container.reparentTarget != null ? container.reparentTarget : container.transform) : mParent;
        mTrans.parent = parent;
        mTrans.localPosition = Vector3.zero;
    }
}
