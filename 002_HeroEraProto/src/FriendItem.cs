/*
 * Drives one friend-list row. OnInit finds child widgets under an "Objs" child and caches them in
 * fields. Write-only properties then push display data into those widgets. Sprite setters hide the
 * sprite on a null or empty name and show it with that name otherwise, while label setters go
 * through Utils.SetLabel. OnInit must run before any setter or getter, because every field stays
 * null until it is assigned there.
 */
using UnityEngine;

public class FriendItem : DragItem
{
	/// <summary>
	/// The Icon, Quality, Profession and Name setters use their widget without a null check. So the
	/// Icon/BG, Icon/Class, Icon/Quality and Name children, which OnInit finds directly, must
	/// exist.
	/// </summary>
	private UISprite icon;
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
				icon.spriteName = value;
			}
		}
	}
	
	private UISprite quality;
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
	
	private UISprite profession;
	public string Profession
	{
		set
		{
			if (string.IsNullOrEmpty(value))
			{
				profession.enabled = false;
			}
			else
			{
				profession.enabled = true;
				profession.spriteName = value;
			}
		}
	}
	
	private UILabel name;
	public string Name
	{
		set
		{
			name.text = value;
		}
	}

	private UILabel leagueID;
	public string LeagueID
	{
		set
		{	// 军团序号
			Utils.SetLabel(leagueID, value);
		}
	}

	private UILabel loginTime;
	public string LoginTime
	{
		set
		{	// 上次登录时间
			Utils.SetLabel(loginTime, value);
		}
	}

	private UISprite vitality;
	public bool Vitality
	{
		set
		{
			// Unity's Object bool conversion makes this do nothing when no Vitality child was
			// found. Otherwise true shows the sprite and false hides it.
			if (vitality) vitality.enabled = value;
		}
	}

	private UISprite nobility;
	public string Nobility
	{
		set
		{
			// The optional nobility sprite is checked first, so a row without a nobilityIcon child
			// ignores the value.
			if (nobility)
			{
				if (string.IsNullOrEmpty(value))
				{
					nobility.enabled = false;
				}
				else
				{
					nobility.enabled = true;
					nobility.spriteName = value;
				}
			}
		}
	}

	private UILabel desc;
	public string Desc
	{
		set
		{
			Utils.SetLabel(desc, value);
		}
	}

	/// <summary>
	/// Unlike the Desc setter, this writes the label directly and also sets its colour. It does
	/// nothing when no Desc child exists.
	/// </summary>
	public void SetDesc(string text, Color color)
	{
		if (desc)
		{
			desc.text = text;
			desc.color = color;
		}
	}

	private UILabel level;
	public string Level
	{
		set
		{
			Utils.SetLabel(level, value);
		}
	}

	private UILabel qualitylevel;
	public string Qualitylevel
	{
		set
		{
			Utils.SetLabel(qualitylevel, value);
		}
	}

	private UILabel relation;
	public  string Relation
	{
		set
		{	// 亲密度 | 关系值
			Utils.SetLabel(relation, value);
		}
	}

	private UILabel friendShip;
	public string FriendShip
	{
		set
		{
			Utils.SetLabel(friendShip, value);
		}
	}

	private UILabel favour;
	public string Favour
	{
		set
		{
			Utils.SetLabel(favour, value);
		}
	}
	/// 左子按钮
	private GameObject buttonL;
	private UILabel lblBtnL;
	public string ButtonL
	{
		set
		{
			// lblBtnL stays null when BtnL is absent, so the text is dropped in that case.
			if (lblBtnL)
			{
				lblBtnL.text = value;
			}
		}
	}

	public GameObject GetButtonL()
	{
		return buttonL;
	}

	/// 右子按钮
	private GameObject buttonR;
	private UILabel lblBtnR;
	public string ButtonR
	{
		set
		{
			if (lblBtnR)
			{
				lblBtnR.text = value;
			}
		}
	}

	public GameObject GetButtonR()
	{
		return buttonR;
	}

	private GameObject btnLook;
	
	public GameObject GetBtnLook()
	{
		return btnLook;
	} 
	
	private GameObject btnDel;

	public GameObject GetBtnDel()
	{
		return btnDel;
	}

	private UISprite leagueIcon;
	public string LeagueIcon
	{
		set
		{
			if(leagueIcon==null)
			{
				return;
			}
			// Any value, including an empty string, is assigned as the sprite name. This sprite is
			// never disabled, unlike in the other sprite setters.
			leagueIcon.spriteName=value;
		}
	}

	protected override void OnInit()
	{
		base.OnInit();

		// The row root, the icon and each button that is found are all passed to the inherited
		// RegDraggableButton.
		RegDraggableButton(gameObject);

		Transform objs = transform.Find("Objs");
		GameObject eventReceiver = objs.Find("Icon").gameObject;
		RegDraggableButton(eventReceiver);
		icon = objs.Find("Icon/BG").GetComponent<UISprite>();
		profession = objs.Find("Icon/Class").GetComponent<UISprite>();
		quality = objs.Find("Icon/Quality").GetComponent<UISprite>();
		name = objs.Find("Name").GetComponent<UILabel>();
		leagueID = Utils.GetChild<UILabel>(objs, "ID");
		loginTime = Utils.GetChild<UILabel>(objs, "LoginTime");
		vitality = Utils.GetChild<UISprite>(objs, "Vitality");
		nobility = Utils.GetChild<UISprite>(objs, "nobilityIcon");
		desc = Utils.GetChild<UILabel>(objs, "Desc");
		level = Utils.GetChild<UILabel>(objs, "Level");
		qualitylevel = Utils.GetChild<UILabel>(objs, "QLevel");
		favour = Utils.GetChild<UILabel>(objs, "Favour");
		relation = Utils.GetChild<UILabel>(objs, "Relation");
		friendShip = Utils.GetChild<UILabel>(objs, "FriendShip");
		leagueIcon = Utils.GetChild<UISprite>(objs, "LeagueIcon");

		// Buttons are optional. Each is registered only when the object exists, and BtnL and BtnR
		// also cache their first child label then; otherwise the fields stay null.
		buttonL = Utils.GetChildObj(objs, "BtnL");
		if (buttonL)
		{
			lblBtnL = buttonL.GetComponentInChildren<UILabel>();
			RegDraggableButton(buttonL);
		}

		buttonR = Utils.GetChildObj(objs, "BtnR");
		if (buttonR)
		{
			lblBtnR = buttonR.GetComponentInChildren<UILabel>();
			RegDraggableButton(buttonR);
		}

		btnLook = Utils.GetChildObj(objs, "BtnLook");
		if (btnLook)
		{
			RegDraggableButton(btnLook);
		}

		btnDel = Utils.GetChildObj(objs, "BtnDel");
		if (btnDel)
		{
			RegDraggableButton(btnDel);
		}
	}
}
