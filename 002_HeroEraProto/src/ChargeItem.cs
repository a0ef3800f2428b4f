/*
 * A single recharge entry in a window. OnInit looks up the child widgets under the "Objs" node
 * once and caches them, and the write-only properties then push text and sprite names straight
 * into those cached widgets. Every setter depends on OnInit having run first, because the widget
 * fields start out null.
 */
using UnityEngine;


// 充值项
public class ChargeItem : WinItem
{
    // UI
    private UISprite bg;
    private UISprite icon;
    private UISprite mark;
    private UILabel name;
    private UILabel desc;
    private UILabel price;
    private UILabel diamond;
    private UILabel present;
    private UILabel add;
    private GameObject btn;


    public UISprite BG
    {
        get { return bg; }
    }

    public string Icon
    {
        set { icon.spriteName = value; }
    }

    public string Mark
    {
        // An empty or null sprite name hides the mark instead of drawing a blank sprite, so the
        // same item can be shown with or without a badge.
        set
        {
            mark.enabled = !string.IsNullOrEmpty(value);
            mark.spriteName = value;
        }
    }

    public string Name
    {
        set { name.text = value; }
    }

    public string Desc
    {
        set { desc.text = value; }
    }

    public string Price
    {
        set { price.text = value; }
    }

    public string Diamond
    {
        set { diamond.text = value; }
    }


    public int Present
    {
        // The whole parent node of the label is toggled, so a bonus of 0 or less hides the bonus
        // group, while 50 shows it with the text "50".
        set
        {
            present.transform.parent.gameObject.SetActive(value > 0);
            present.text = value.ToString();
        }
    }
    public string Add
    {
        set { add.text = value; }
    }


    public GameObject Btn
    {
        get { return btn; }
    }
    protected override void OnInit()
    {
        base.OnInit();

        Transform objs = transform.FindChild("Objs");
        bg = objs.FindChild("BG").GetComponent<UISprite>();
        btn = objs.FindChild("Btn").gameObject;
        icon = objs.FindChild("Icon").GetComponent<UISprite>();
        mark = objs.FindChild("Mark").GetComponent<UISprite>();
        name = objs.FindChild("Name").GetComponent<UILabel>();
        desc = objs.FindChild("Desc").GetComponent<UILabel>();
        // Price, Diamond and Present labels sit one level deeper, under a group node of the same
        // name; Present and Add share the "Present" group, which the Present setter hides as a
        // whole.
        price = objs.FindChild("Price/Price").GetComponent<UILabel>();
        diamond = objs.FindChild("Diamond/Diamond").GetComponent<UILabel>();
        present = objs.FindChild("Present/Present").GetComponent<UILabel>();
        add = objs.FindChild("Present/Add").GetComponent<UILabel>();
    }
}
