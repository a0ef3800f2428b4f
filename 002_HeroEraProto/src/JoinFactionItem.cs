/*
 * Caches an entry's icon sprite and four labels in OnInit, and exposes write-only setters that the
 * list owner uses to fill the entry. The label setters skip a missing or destroyed widget. Icon
 * hides the sprite for null or empty input and otherwise sets it through Parent.DAtlas.
 */
using UnityEngine;


/// <summary>
/// 申请加入公会List子项
/// </summary>
public class JoinFactionItem : WinItem
{
    UISprite icon;
    /// <summary>
    /// Inside this class, name means this label, which hides the name inherited from Component.
    /// </summary>
    UILabel name;
    UILabel level;
    UILabel memberNum;
    UILabel state;		//加入
    [HideInInspector]
    public long onlyID=-1;
    public UISprite GetIcon
    {
        get { return icon; }
    }
    public string Icon
    {
        set
        {
            if (string.IsNullOrEmpty(value))
                icon.enabled = false;
            else
            {
                icon.enabled = true;
                Parent.DAtlas.SetSprite(icon, value);
            }
        }
    }

    public string Name
    {
        set
        {
            if (name) name.text = value;
        }
    }

    public string Level
    {
        set
        {
            if (level) level.text = value;
        }
    }

    public string MemberNum
    {
        set
        {
            if (memberNum) memberNum.text = value;
        }
    }

    public string State
    {
        set
        {
            if (state) state.text = value;
        }
    }

    public Color StateColor
    {
        set
        {
            if (state) state.color = value;
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        icon = transform.Find("Icon/bg").GetComponent<UISprite>();
        name = transform.Find("Name").GetComponent<UILabel>();
        memberNum = transform.Find("MemberNum").GetComponent<UILabel>();
        level = transform.Find("Level").GetComponent<UILabel>();
        state = transform.Find("State/label").GetComponent<UILabel>();
    }
}
