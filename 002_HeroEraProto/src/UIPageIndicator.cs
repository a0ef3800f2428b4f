/*
 * Shows a "page/total" label in which Current is zero-based and displayed one higher.
 */
using UnityEngine;

public class UIPageIndicator : WinItem
{
    private int count;
    /// <summary>
    /// Only stores the total; the label picks it up the next time Current is set.
    /// </summary>
    public int Count
    {
        set
        {
            if (count != value)
            {
                count = value;
            }
        }
    }
    private int current ;
    public int Current
    {
        get
        {
            return current;
        }
        set
        {
            // Negative values are ignored. Setting Current to 2 with a count of 5 shows "3/5".
            if (value < 0)
            {
                return;
            }
            current = value;
            // The label is null before OnInit, so early sets only store the value.
            if (cCount)
            {
                cCount.text = string.Format("{0}/{1}", current + 1, count);
            }
        }
    }

    private UILabel cCount;
    protected override void OnInit()
    {
        cCount = transform.FindChild("Count").GetComponent<UILabel>();
    }

}
