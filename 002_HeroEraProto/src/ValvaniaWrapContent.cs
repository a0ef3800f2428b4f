using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The endless list: a few child items stand for the rows of a long list. Init lays the children
/// out row after row from a start row; as the scroll view moves, a child that leaves one end of the
/// view moves to the other end and onInitializeItem fills it with its new row. Rows outside the list
/// hide their child, unless the list is endless (its rows then go round: after the last comes row 0).
/// While disabled it does not move its children as the view scrolls.
/// </summary>
public class ValvaniaWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    public int m_itemSize = 100;
    public bool m_isEndless;
    public int m_dataCount;
    public OnInitializeItem onInitializeItem;

    /// <summary>Each child and the row it shows.</summary>
    public Dictionary<Transform, int> m_childDic = new Dictionary<Transform, int>();

    private List<Transform> m_childList;
    private UIScrollView m_scrollView;
    private UIPanel m_panel;
    private bool m_horizontal;
    private int m_startIndex;

    /// <summary>
    /// Shows the rows from startIndex up to dataCount - 1: the view goes back to its start and the
    /// children take the rows from startIndex on.
    /// </summary>
    public void Init(int startIndex, int dataCount)
    {
        CacheChildren();
        m_startIndex = startIndex;
        m_dataCount = dataCount;
        DefinedPosition();
    }

    /// <summary>Takes the view back to its start and lays the children out from the start row.</summary>
    public void DefinedPosition()
    {
        CacheChildren();
        if (m_scrollView != null) m_scrollView.ResetPosition();
        for (int i = 0; i < m_childList.Count; i++)
        {
            m_childList[i].localPosition = RowPosition(m_startIndex + i);
        }
        RefreshChildData(true);
    }

    /// <summary>
    /// After rows were removed (m_dataCount set lower): when the children show rows past the end,
    /// the view and the children move back so that the last row ends the list.
    /// </summary>
    public void DelDataRefresh()
    {
        CacheChildren();
        if (m_isEndless || m_childList.Count == 0) return;
        int first = RowOf(m_childList[0]);
        int last = first;
        foreach (Transform child in m_childList)
        {
            first = Mathf.Min(first, RowOf(child));
            last = Mathf.Max(last, RowOf(child));
        }
        int back = Mathf.Min(last - (m_dataCount - 1), first - m_startIndex);
        if (back <= 0) return;
        foreach (Transform child in m_childList)
        {
            child.localPosition = RowPosition(RowOf(child) - back);
        }
        if (m_scrollView != null)
        {
            Vector3 step = RowPosition(back) - RowPosition(0);
            m_scrollView.MoveRelative(step);
        }
    }

    public void RefreshChildData()
    {
        RefreshChildData(false);
    }

    /// <summary>
    /// Fills the children again with their rows. With resetActive, each child is first shown or
    /// hidden by whether its row is in the list (after the row count changed); otherwise only the
    /// shown children are filled.
    /// </summary>
    public void RefreshChildData(bool resetActive)
    {
        CacheChildren();
        for (int i = 0; i < m_childList.Count; i++)
        {
            Transform child = m_childList[i];
            if (resetActive)
            {
                child.gameObject.SetActive(m_isEndless ? m_dataCount > 0 : InList(RowOf(child)));
            }
            if (child.gameObject.activeSelf)
            {
                UpdateItem(child, i);
            }
        }
    }

    private void CacheChildren()
    {
        if (m_childList != null) return;
        m_childList = new List<Transform>();
        foreach (Transform child in transform)
        {
            m_childList.Add(child);
        }
        m_scrollView = GetComponentInParent<UIScrollView>();
        if (m_scrollView == null && transform.parent != null)
        {
            m_scrollView = transform.parent.GetComponent<UIScrollView>();
        }
        if (m_scrollView != null)
        {
            m_horizontal = m_scrollView.movement == UIScrollView.Movement.Horizontal;
            m_panel = m_scrollView.panel;
            m_panel.onClipMove += OnMove;
        }
        // the art lays the children out one row after another
        for (int i = 0; i < m_childList.Count; i++)
        {
            m_childList[i].localPosition = RowPosition(i);
        }
    }

    private void OnDestroy()
    {
        if (m_panel != null) m_panel.onClipMove -= OnMove;
    }

    private void OnMove(UIPanel panel)
    {
        if (enabled)
        {
            WrapContent();
        }
    }

    /// <summary>Moves each child that left the view by the length of all the children, to show its new row.</summary>
    private void WrapContent()
    {
        if (m_panel == null || m_childList.Count == 0) return;
        float extents = m_itemSize * m_childList.Count * 0.5f;
        Vector4 range = m_panel.clipRange;
        Vector3 center = transform.InverseTransformPoint(m_panel.transform.TransformPoint(new Vector3(range.x, range.y, 0f)));
        for (int i = 0; i < m_childList.Count; i++)
        {
            Transform child = m_childList[i];
            Vector3 pos = child.localPosition;
            float distance = m_horizontal ? pos.x - center.x : pos.y - center.y;
            int rows = 0;
            if (distance < -extents) rows = m_horizontal ? m_childList.Count : -m_childList.Count;
            else if (distance > extents) rows = m_horizontal ? -m_childList.Count : m_childList.Count;
            if (rows == 0) continue;
            int row = RowOf(child) + rows;
            if (!m_isEndless && !InList(row)) continue;
            child.localPosition = RowPosition(row);
            child.gameObject.SetActive(m_isEndless ? m_dataCount > 0 : true);
            UpdateItem(child, i);
        }
    }

    private bool InList(int row)
    {
        return row >= m_startIndex && row < m_dataCount;
    }

    private Vector3 RowPosition(int row)
    {
        return m_horizontal ? new Vector3(row * m_itemSize, 0f, 0f) : new Vector3(0f, -row * m_itemSize, 0f);
    }

    private int RowOf(Transform child)
    {
        return m_horizontal ? Mathf.RoundToInt(child.localPosition.x / m_itemSize) : Mathf.RoundToInt(-child.localPosition.y / m_itemSize);
    }

    private void UpdateItem(Transform child, int wrapIndex)
    {
        int row = RowOf(child);
        int realIndex = m_isEndless && m_dataCount > 0 ? ((row % m_dataCount) + m_dataCount) % m_dataCount : row;
        m_childDic[child] = realIndex;
        if (onInitializeItem != null)
        {
            onInitializeItem(child.gameObject, wrapIndex, realIndex);
        }
    }
}
