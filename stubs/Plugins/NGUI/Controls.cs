// Stand-in for NGUI's controls: UIButton, UIToggle, UIInput, UISlider (UIProgressBar) and
// UIScrollBar. Each keeps its value and runs its EventDelegate lists when a click, a change or a
// submit reaches it.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    void OnClick()
    {
        if (enabled) EventDelegate.Execute(onClick);
    }
}

/// <summary>A check box or a tab: a click flips it; toggles of one group (not 0) leave one on.</summary>
public class UIToggle : MonoBehaviour
{
    public static readonly List<UIToggle> list = new List<UIToggle>();
    public static UIToggle current;

    public int group;
    public bool startsActive;
    public bool optionCanBeNone;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    bool mIsActive;
    bool mStarted;

    /// <summary>Setting it runs onChange when the state changes (a group's last one stays on).</summary>
    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (group == 0 || value || optionCanBeNone) Set(value);
        }
    }

    void OnEnable()
    {
        list.Add(this);
    }

    void OnDisable()
    {
        list.Remove(this);
    }

    void Start()
    {
        if (mStarted) return;
        mStarted = true;
        mIsActive = !startsActive;
        Set(startsActive, false);
    }

    void OnClick()
    {
        if (enabled) value = !value;
    }

    public void Set(bool state)
    {
        Set(state, true);
    }

    /// <summary>Sets the state; others of the group go off; onChange runs when asked and changed.</summary>
    public void Set(bool state, bool notify)
    {
        if (!mStarted)
        {
            mStarted = true;
            mIsActive = startsActive;
        }
        if (mIsActive == state) return;
        if (state && group != 0)
        {
            foreach (var t in list.ToArray())
            {
                if (t != this && t.group == group) t.Set(false, notify);
            }
        }
        mIsActive = state;
        if (!notify) return;
        var previous = current;
        current = this;
        try
        {
            EventDelegate.Execute(onChange);
        }
        finally
        {
            current = previous;
        }
    }
}

/// <summary>A text field: keeps its value, shows it on its label and runs onChange and onSubmit.</summary>
public class UIInput : MonoBehaviour
{
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();

    UILabel mLabel;
    string mValue = string.Empty;

    public UILabel label
    {
        get
        {
            if (mLabel == null) mLabel = GetComponentInChildren<UILabel>() ?? GetComponent<UILabel>();
            return mLabel;
        }
        set { mLabel = value; }
    }

    public string value
    {
        get { return mValue; }
        set
        {
            value = value ?? string.Empty;
            if (mValue == value) return;
            mValue = value;
            if (label != null) label.text = value;
            EventDelegate.Execute(onChange);
        }
    }

    public string text
    {
        get { return value; }
        set { this.value = value; }
    }

    void OnSubmit()
    {
        EventDelegate.Execute(onSubmit);
    }
}

/// <summary>A progress bar: a value from 0 to 1; a change runs onChange.</summary>
public class UIProgressBar : MonoBehaviour
{
    public List<EventDelegate> onChange = new List<EventDelegate>();

    float mValue = 1f;

    public float value
    {
        get { return mValue; }
        set
        {
            float before = mValue;
            mValue = Mathf.Clamp01(value);
            if (before != mValue) EventDelegate.Execute(onChange);
        }
    }

    /// <summary>The alpha of the bar's widgets.</summary>
    public float alpha
    {
        get
        {
            var w = GetComponent<UIWidget>();
            return w != null ? w.alpha : 1f;
        }
        set
        {
            foreach (var w in GetComponentsInChildren<UIWidget>()) w.alpha = value;
        }
    }
}

public class UISlider : UIProgressBar
{
    public float sliderValue
    {
        get { return value; }
        set { this.value = value; }
    }
}

public class UIScrollBar : UIProgressBar
{
}
