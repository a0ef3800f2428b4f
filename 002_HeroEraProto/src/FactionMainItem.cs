/*
 * Displays one faction figure, with an icon, a quality frame, a class sprite, a quality number, a
 * name, a title and a level, and it exposes the worship button object for the owner to wire.
 * OnInit caches every widget by path, so it must run before any setter. The sprite setters hide
 * their sprite when given null or an empty string, and show it with the new sprite otherwise. The
 * text setters skip the write when the label reference is missing or destroyed.
 */
using UnityEngine;

public class FactionMainItem : WinItem
{
    private UISprite icon;
    private UISprite quality;
    private UISprite heroClass;
    private UILabel qualityNum;
    private UILabel name;
    private UILabel title;
    private GameObject worship;
    private UILabel level;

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
                // The icon alone is drawn through the parent window's DAtlas. The other sprites
                // only change spriteName on the atlas they already use.
                Parent.DAtlas.SetSprite(icon, value);
            }
        }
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

    public string QualityNum
    {
        // The Unity object truth test makes the setter a no-op when the label is missing or
        // destroyed.
        set { if (qualityNum) qualityNum.text = value; }
    }

    public string Name
    {
        set { if (name) name.text = value; }
    }

    public string Title
    {
        set { if (title) title.text = value; }
    }

    public GameObject Worship
    {
        get { return worship; }
    }

    public string Level
    {
        set { if (level) level.text = value; }
    }

    protected override void OnInit()
    {
        base.OnInit();
        icon = transform.Find("Icon/bg").GetComponent<UISprite>();
        quality = transform.Find("Icon/Quality").GetComponent<UISprite>();
        heroClass = transform.Find("Icon/Class").GetComponent<UISprite>();
        name = transform.Find("Name").GetComponent<UILabel>();
        title = transform.Find("Title").GetComponent<UILabel>();
        level = transform.Find("Level").GetComponent<UILabel>();
        qualityNum = transform.Find("Icon/QualityNum").GetComponent<UILabel>();
        // The object name "BntWorship" must match the prefab exactly.
        worship = transform.Find("BntWorship").gameObject;
    }
}
