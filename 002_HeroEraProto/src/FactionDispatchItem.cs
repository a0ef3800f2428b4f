/*
 * Holds the widgets of one dispatch list row, found once in OnInit, and exposes write-only
 * properties that set them, plus getters for the icon and the dispatch button. Each text setter
 * skips its label when that label is missing.
 */
using System;
using UnityEngine;

public class FactionDispatchItem : WinItem
{
    private UISprite icon;
    private UILabel name;
    private UILabel title;
    private UILabel lastOnlineTime;
    private GameObject goDispach;

    public UISprite GetIcon { get { return this.icon; } }
    public String Icon
    {
        // A null or empty value hides the icon. Otherwise the sprite is set through the parent's
        // DAtlas, so Parent must be set before this is assigned.
        set
        {
            if (String.IsNullOrEmpty(value))
            {
                icon.enabled = false;
            }
            else
            {
                icon.enabled = true;
                Parent.DAtlas.SetSprite(this.icon, value);
            }
        }
    }

    public String Name
    {
        set { if (this.name) this.name.text = value; }
    }

    public String Title
    {
        set { if (this.title) this.title.text = value; }
    }

    public String LastOnlineTime
    {
        set { if (this.lastOnlineTime) this.lastOnlineTime.text = value; }
    }

    public GameObject GoDispatch { get { return this.goDispach; } }

    protected override void OnInit()
    {
        base.OnInit();
        icon = transform.Find("Info/Icon/bg").GetComponent<UISprite>();
        name = transform.Find("Name").GetComponent<UILabel>();
        title = transform.Find("Title").GetComponent<UILabel>();
        lastOnlineTime = transform.Find("Info/LastOnlineTime").GetComponent<UILabel>();
        goDispach = transform.Find("Info/BntDispatch").gameObject;
    }
}
