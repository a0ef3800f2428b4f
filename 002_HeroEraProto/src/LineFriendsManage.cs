/*
 * Settings window for LINE friend features. It sets localized labels, lets the player edit and
 * submit a sign text, opens the invite window behind a one-time confirmation, and toggles whether
 * LINE avatars are shown. The toggle state lives in LineManage.IsShowLineIcon, which LineAskFriend
 * reads when drawing rows; it is also sent to the server as 0 or 1.
 */
using UnityEngine;

public class LineFriendsManage : UIWin
{
	private UISprite spShow;

	private UIInput m_Input;

	protected override void OnInit()
	{
		base.OnInit();
		UIEventListener.Get(base.transform.Find("Layer/BtnBack").gameObject).onClick = delegate(GameObject obj)
		{
			UIManager.Instance().CloseWindow(WinID.LineFriendsManage, null);
		};
		base.transform.Find("Layer/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48882);
		base.transform.Find("Layer/TalkToFriend/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48874);
		base.transform.Find("Layer/FindFriend/BtnFind/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48884);
		base.transform.Find("Layer/HeadShow/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48875);
		base.transform.Find("Layer/LineFriend/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48876);
		base.transform.Find("Layer/ElfFriend/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48526);
		this.m_Input = base.transform.Find("Layer/FindFriend/Input/FindLabel").GetComponent<UIInput>();
		UIEventListener.Get(base.transform.Find("Layer/FindFriend/BtnFind").gameObject).onClick = delegate(GameObject obj)
		{
			// A request is sent only when the text differs from the stored sign. MySignInfo is not
			// updated here, so it changes only if other code refreshes it.
			if (this.m_Input.value != MonoSingleton<LineManage>.instance.MySignInfo)
			{
				MonoSingleton<LoginDataManager>.instance.ROOTLEAGUE_CS_MAIN_SET_FRIENDSIGN(this.m_Input.value);
			}
			Debug.LogError(this.m_Input.value);
		};
		UIEventListener.Get(base.transform.Find("Layer/LineFriend").gameObject).onClick = delegate(GameObject obj)
		{
			// The PlayerPrefs key persists across sessions and is set only when the tip is
			// confirmed. Cancelling leaves it unset, so the tip appears again next time.
			if (!PlayerPrefs.HasKey("LineAsk"))
			{
				UITipManager.Instance().ShowTipByID(40259, delegate
				{
				}, delegate
				{
					PlayerPrefs.SetString("LineAsk", "Succeed");
					UIManager.Instance().OpenWindow(WinID.LineAskFriend, null, new object[0]);
				}, string.Empty, string.Empty, new object[0]);
			}
			else
			{
				UIManager.Instance().OpenWindow(WinID.LineAskFriend, null, new object[0]);
			}
		};
		this.spShow = base.transform.Find("Layer/HeadShow/Slider").GetComponent<UISprite>();
		UIEventListener.Get(base.transform.Find("Layer/HeadShow/Slider").gameObject).onClick = delegate(GameObject obj)
		{
			// The local flag is flipped first; the server gets the new state as 1 for on and 0 for
			// off, and the switch sprite is redrawn from the flag.
			MonoSingleton<LineManage>.instance.IsShowLineIcon = !MonoSingleton<LineManage>.instance.IsShowLineIcon;
			MonoSingleton<LoginDataManager>.instance.ROOTLEAGUE_CS_MAIN_SHOWLINKHEAD((!MonoSingleton<LineManage>.instance.IsShowLineIcon) ? 0 : 1);
			this.LineIconShow();
		};
	}

	protected override void OnOpen(object[] args)
	{
		base.OnOpen(args);
		// Reset on every open, so text typed earlier but never submitted is discarded.
		this.m_Input.value = MonoSingleton<LineManage>.instance.MySignInfo;
		this.LineIconShow();
	}

	protected override void OnClose()
	{
		base.OnClose();
	}

	private void LineIconShow()
	{
		string spriteName = (!MonoSingleton<LineManage>.instance.IsShowLineIcon) ? "Userinfo_setting_buttonOFF2" : "Userinfo_setting_buttonON2";
		this.spShow.spriteName = spriteName;
	}
}
