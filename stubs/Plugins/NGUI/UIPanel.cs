// Stand-in for NGUI's UIPanel: keeps its depth and alpha and its clipping region; moving the
// clip offset (as a scroll view does when dragged) tells the listeners (onClipMove).
using UnityEngine;

public class UIPanel : UIRect
{
    public delegate void OnClippingMoved(UIPanel panel);

    public enum Clipping
    {
        None,
        TextureMask,
        SoftClip,
        ConstrainButDontClip,
    }

    Vector2 mClipOffset;

    public int depth;
    public Clipping clipping = Clipping.None;
    public Vector4 baseClipRegion = new Vector4(0f, 0f, 300f, 200f);
    public OnClippingMoved onClipMove;

    public override float alpha { get; set; } = 1f;

    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set
        {
            if (mClipOffset == value) return;
            mClipOffset = value;
            if (onClipMove != null) onClipMove(this);
        }
    }

    /// <summary>The clipped area: its centre (x, y, offset included) and its size (z, w).</summary>
    public Vector4 clipRange
    {
        get { return new Vector4(baseClipRegion.x + mClipOffset.x, baseClipRegion.y + mClipOffset.y, baseClipRegion.z, baseClipRegion.w); }
        set { baseClipRegion = new Vector4(value.x - mClipOffset.x, value.y - mClipOffset.y, value.z, value.w); }
    }

    public float width
    {
        get { return GetViewSize().x; }
    }

    public float height
    {
        get { return GetViewSize().y; }
    }

    public Vector2 GetViewSize()
    {
        return clipping == Clipping.None ? new Vector2(Screen.width, Screen.height) : new Vector2(baseClipRegion.z, baseClipRegion.w);
    }

    /// <summary>Whether a world point falls inside the clipped area.</summary>
    public bool IsVisible(Vector3 worldPos)
    {
        if (clipping == Clipping.None) return true;
        var local = transform.InverseTransformPoint(worldPos);
        var range = clipRange;
        return Mathf.Abs(local.x - range.x) <= range.z * 0.5f && Mathf.Abs(local.y - range.y) <= range.w * 0.5f;
    }

    public bool IsVisible(UIWidget w)
    {
        return w != null && IsVisible(w.transform.position);
    }

    /// <summary>The panel that draws a given object: the nearest one up its hierarchy.</summary>
    public static UIPanel Find(Transform trans)
    {
        return trans != null ? trans.GetComponentInParent<UIPanel>() : null;
    }
}
