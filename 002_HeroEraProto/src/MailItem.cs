/*
 * Builds one mail row of a window list by caching its child widgets once in OnInit, then letting
 * callers fill or read them through the properties. Time, Content and BtnChargeName are write-only
 * and go straight into label text. Mark reads and writes the visibility of the read-marker sprite
 * rather than keeping its own flag. Every cached reference stays null until OnInit runs, so the
 * properties must not be used before it.
 */
using UnityEngine;

/// <summary>
/// 邮箱道具
/// </summary>
public class MailItem : WinItem
{
    /// <summary>
    /// 时间
    /// </summary>
    private UILabel time;
    
    /// <summary>
    /// 内容
    /// </summary>
    private UILabel content;

    /// <summary>
    /// Charge按钮
    /// </summary>
    private GameObject btnCharge;
	
	/// <summary>
	/// Charge按钮name
	/// </summary>
	private UILabel btnChargeName;

    /// <summary>
    /// 多选框置灰
    /// </summary>
    private GameObject check;

    /// <summary>
    /// 已读标记
    /// </summary>
    private UISprite mark;

    /// <summary>
    /// 邮件类型
    /// </summary>
    [HideInInspector]
    public MailUnitType type = MailUnitType.EN_MAIL_UNIT_NONE;

    #region public
    /// <summary>
    /// 时间
    /// </summary>
    public string Time
    {
        set
        {
            time.text = value;
        }
    }

    /// <summary>
    /// 内容
    /// </summary>
    public string Content
    {
        set
        {
            content.text = value;
        }
    }
    
    /// <summary>
    /// 获取Charge按钮
    /// </summary>
    public GameObject BtnCharge
    {
        get
        {
            return btnCharge;
        }
    }
	
	/// <summary>
	/// Charge按钮name
	/// </summary>
	public string BtnChargeName
    {
        set
        {
			btnChargeName.text = value;
        }
    }

    /// <summary>
    /// 多选框的置灰
    /// </summary>
    public GameObject Check
    {
        get
        {
            return check;
        }
    }

    /// <summary>
    /// 已读标记
    /// </summary>
    public bool Mark
    {
        get
        {
            // The read state is the sprite's enabled flag, so hiding the sprite elsewhere also
            // changes this value.
            return mark.enabled;
        }
        set
        {
            mark.enabled = value;
        }
    }
    #endregion
    #region Overrides
    protected override void OnInit()
    {
        base.OnInit();
        // All lookups are relative to the "Objs" child, and a missing child makes the chained
        // calls throw.
        Transform objs = transform.FindChild("Objs") as Transform;
        time = objs.FindChild("Time").GetComponent<UILabel>() as UILabel;
        content = objs.FindChild("Content").GetComponent<UILabel>() as UILabel;
        btnCharge = objs.FindChild("BtnCharge").gameObject as GameObject;
		// The button caption is found by a nested path under the button.
		btnChargeName = objs.FindChild("BtnCharge/Label").GetComponent<UILabel>() as UILabel;
        check = objs.FindChild("Check").gameObject as GameObject;
        // The mark sprite sits under the Check object.
        mark = objs.FindChild("Check/Mark").GetComponent<UISprite>() as UISprite;
    }
    #endregion
}
