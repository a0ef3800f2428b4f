/*
 * Displays one faction member row, with its icon, quality and class sprites and its name, title,
 * last online time and quality number. The row has an "Info" group and an "Action" group, and
 * IsSel switches between them, so a selected row shows its actions in place of its info. OnInit
 * caches each widget by path and must run before any property is used. The sprite setters hide
 * their sprite on null or an empty string. The text and group setters do nothing when their
 * reference is missing, but IsSel has no such check.
 */
using System;
using UnityEngine;

public class FactionMemberItem : WinItem
{
    private UISprite icon;
    private UILabel name;
    private UILabel title;
    private UILabel lastOnlineTime;
    private UILabel qualityNum;
    private UISprite quality;
    private UISprite heroClass;
    private GameObject actionGroup;
    private GameObject infoGroup;
    public UISprite GetIcon      
    {
        get { return icon; }
    }

    public string Icon
    {
        set
        {
            if (string.IsNullOrEmpty(value))
            {
                icon.enabled = false;
            }
            else
            {
                icon.enabled = true;
                // Unlike Quality and HeroClass, the icon sprite is set through the parent window's
                // DAtlas rather than by assigning spriteName.
                Parent.DAtlas.SetSprite(icon, value);
            }
        }
    }
    public string Name
    {
        set { if (name) name.text = value; }
    }

    public string Title
    {
        set { if (title) title.text = value; }
    }

    public string LastOnlineTime
    {
        set { if (lastOnlineTime) lastOnlineTime.text = value; }
    }

    public string QualityNum
    {
        set { if (qualityNum) qualityNum.text = value; }
    }

    public string Quality
    {
        set
        {
            if (string.IsNullOrEmpty(value))
            {
                quality.enabled = false;
            }
            else
            {
                quality.enabled = true;
                quality.spriteName = value;
            }
        }
    }

    public string HeroClass
    {
        set
        {
            if (string.IsNullOrEmpty(value))
            {
                heroClass.enabled = false;
            }
            else
            {
                heroClass.enabled = true;
                heroClass.spriteName = value;
            }
        }
    }

    public bool ActionGroup
    {
	    // Setting this group alone does not change infoGroup, so both groups can end up visible or
	    // both hidden. IsSel keeps them opposite.
	    set { if (actionGroup) actionGroup.SetActive(value); }
    }
    
    public GameObject GoActionGroup
    {
        get { return actionGroup; }
    }
    
    public bool InfonGroup
    {
	    set { if (infoGroup) infoGroup.SetActive(value);}
    }
    
    public GameObject GoInfonGroup
    {
        get { return infoGroup; }
    }

    public bool IsSel
    {
        get {
	        // The selected state is read back from whether actionGroup is active, so ActionGroup
	        // and IsSel share that same state.
	        return actionGroup.activeSelf;
        }
        set {
            bool sel = value;
            // Setting true shows actions and hides info, and false does the reverse, so exactly
            // one group stays active.
            actionGroup.SetActive(sel);
            infoGroup.SetActive(!sel);
        }
    }
	
    protected override void OnInit()
    {
        base.OnInit();
        // The icon widgets sit under "Info" and hide with that group, while Name and Title sit at
        // the root and stay visible in both states.
        icon = transform.Find("Info/Icon/bg").GetComponent<UISprite>();
        name = transform.Find("Name").GetComponent<UILabel>();
        title = transform.Find("Title").GetComponent<UILabel>();
        lastOnlineTime = transform.Find("Info/LastOnlineTime").GetComponent<UILabel>();
        actionGroup = transform.Find("Action").gameObject;
        infoGroup = transform.Find ("Info").gameObject;
        qualityNum = transform.Find ("Info/Icon/QualityNum").GetComponent<UILabel>();
        quality = transform.Find("Info/Icon/Quality").GetComponent<UISprite>();
        heroClass = transform.Find("Info/Icon/Class").GetComponent<UISprite>();
	}
}
