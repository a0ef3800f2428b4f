/********************************************************************
	created:	2014/12/12 12:05:17
	file base:	TopItem.cs
	
	purpose:	榜单条目
*********************************************************************/

using UnityEngine;

/// <summary>
/// A row in a ranking list that fills and colors labels found under its Objs child.
/// </summary>
public class TopItem : WinItem
{
    //Top条目
    private UILabel num;
    /// <summary>
    /// Num and Name are required, so these setters and ShowColor assume OnInit found them; the
    /// other four labels may be missing and are skipped.
    /// </summary>
    public string Num { set { num.text = value; } }

    private UILabel name;
    public string Name { set { name.text = value; } }

    private UILabel power;
    public string Power { set { if (power) power.text = value; } }

    private UILabel congress;
    public string Congress { set { if (congress) congress.text = value; } }

    private UILabel level;
    public string Level { set { if (level) level.text = value; } }

    private UILabel stage;
    public string Stage { set { if (stage) stage.text = value; } }

    public Color ShowColor
    {
        set
        {
            num.color = value;
            name.color = value;
            if (power) power.color = value;
            if (congress) congress.color = value;
            if (level) level.color = value;
            if (stage) stage.color = value;
        }
    }

    /// <summary>
    /// Must run before any setter, since the labels are looked up here; a missing Objs, Num or Name
    /// child causes a null reference.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        Transform objs = transform.FindChild("Objs");
        num = objs.FindChild("Num").GetComponent<UILabel>();
        name = objs.FindChild("Name").GetComponent<UILabel>();
        // Optional labels come through Utils.GetChild, and their setters check for null before
        // use.
        power = Utils.GetChild<UILabel>(objs, "Power");
        congress = Utils.GetChild<UILabel>(objs, "Congress");
        level = Utils.GetChild<UILabel>(objs, "Level");
        stage = Utils.GetChild<UILabel>(objs, "Stage");
    }
}
