/*
 * Drives the mail window: a scrolling list of mails from the shared JL_EmailDataManage singleton,
 * a detail pane for the selected mail, and one button that either claims its attachments or
 * deletes it. OnInit wires the NGUI parts once, and OnOpen/OnClose add and remove two system-event
 * listeners that rebuild the list or refresh the open mail after server updates. The UIWrapContent
 * calls UpdateItemData for each visible row, and SetMailGridValue fills that row and moves the
 * single shared selection marker onto it. Selection lives in each mail's IsSelect flag plus
 * LastMailSelectID, and callBack re-renders the last opened row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JL_UIMail : UIWin
{
	private Transform Close_Button;

	private UILabel MailNumLabel;

	private UILabel MailTipsLabel;

	private Transform IsSelectDelMail;

	private Transform SelectSprite;

	private UIScrollView _ScrollView;

	private UIWrapContent _UIWrapContent;

	private int LastMailSelectID;

	private Transform MailSelect;

	private Transform MaillNummTips;

	private Transform MailContent;

	private UILabel ContentTitle;

	private UILabel Content;

	private Transform ContentGoods;

	private Transform GetGoods_Buttom;

	private Action callBack;

	private bool IsSetDefault = true;

	/// <summary>
	/// Cooldown gate for the claim/delete button; cleared on click and set back by GetGoodsTime 0.6
	/// s later.
	/// </summary>
	private bool IsCanClilk = true;

	protected override void OnInit()
	{
		base.OnInit();
		this.Close_Button = base.transform.Find("BG/Close_Button");
		this.MailNumLabel = base.transform.Find("BG/MailNum").GetComponent<UILabel>();
		this.MailTipsLabel = base.transform.Find("BG/MailTips").GetComponent<UILabel>();
		this._ScrollView = base.transform.Find("BG/ScrollView").GetComponent<UIScrollView>();
		this._UIWrapContent = base.transform.Find("BG/ScrollView/WrapContent").GetComponent<UIWrapContent>();
		// One selection marker is shared by all rows; it is reparented under whichever row shows
		// the selected mail.
		this.MailSelect = this._UIWrapContent.transform.Find("MailGrid_1/Select");
		this.MaillNummTips = this._ScrollView.transform.Find("NullTips");
		this.MaillNummTips.GetComponent<UILabel>().text = Config.instance.GetTextById(48579);
		this.MailContent = base.transform.Find("BG/MailContent");
		this.ContentTitle = this.MailContent.Find("ContentTitle").GetComponent<UILabel>();
		this.Content = this.MailContent.Find("Content").GetComponent<UILabel>();
		this.ContentGoods = this.MailContent.Find("Goods");
		this.IsSelectDelMail = this.MailContent.Find("SelectDelMail");
		this.IsSelectDelMail.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48578);
		this.SelectSprite = this.IsSelectDelMail.Find("Select");
		this.GetGoods_Buttom = this.MailContent.Find("GetGoods_Button");
		// The wrap content calls UpdateItemData whenever it assigns a data index to a recycled
		// row.
		this._UIWrapContent.onInitializeItem = new UIWrapContent.OnInitializeItem(this.UpdateItemData);
		UIEventListener.Get(this.Close_Button.gameObject).onClick = delegate(GameObject obj)
		{
			UIManager.Instance().CloseWindow(WinID.Email_Button, null);
		};
		UIEventListener.Get(this.IsSelectDelMail.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnClick_GetGoodsAndDelete);
		this.MailTipsLabel.text = Config.instance.GetTextById(48577);
		this.MaillNummTips.gameObject.SetActive(false);
	}

	protected override void OnOpen(params object[] args)
	{
		base.OnOpen(args);
		this.AddListenerEvent();
		this.IsSetDefault = true;
		this.IsCanClilk = true;
		// Puts the scroll view's panel one depth above the window panel so the list draws on top
		// of the window.
		int depth = base.transform.GetComponent<UIPanel>().depth;
		this._ScrollView.GetComponent<UIPanel>().depth = depth + 1;
		this.UpdatePanal();
		this.MailNumLabel.text = string.Format(Config.instance.GetTextById(48580), MonoSingleton<JL_EmailDataManage>.instance.MailDataLsit.Count);
	}

	protected override void OnClose()
	{
		base.OnClose();
		// Hides the marker and clears the last mail's IsSelect so a reopened window does not start
		// with a stale selection.
		this.MailSelect.gameObject.SetActive(false);
		this.ResetGridSelectData();
		this.DelListenerEvent();
		CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
	}

	private void AddListenerEvent()
	{
		CSystemEventManager.AddEventListener(ESystemEventType.JL_UpdateMailPanal, new CSystemEventManager.EventCallBack(this.EventListener));
		CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateMailAttach, new CSystemEventManager.EventCallBack<object>(this.EventListenerAttach));
	}

	private void DelListenerEvent()
	{
		// Fresh delegates for the same method and target compare equal in C#, which lets them
		// stand for the ones added in AddListenerEvent.
		CSystemEventManager.RemoveEventListener(ESystemEventType.JL_UpdateMailPanal, new CSystemEventManager.EventCallBack(this.EventListener));
		CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateMailAttach, new CSystemEventManager.EventCallBack<object>(this.EventListenerAttach));
	}

	private void EventListener()
	{
		this.ResetGridSelectData();
		// Shows the count against a fixed 20, unlike the format text used in OnOpen; IsSetDefault
		// makes the first rendered row the selected mail again.
		this.MailNumLabel.text = Config.instance.GetTextById(48736) + MonoSingleton<JL_EmailDataManage>.instance.MailDataLsit.Count + "/20";
		this.IsSetDefault = true;
		this.UpdatePanal();
	}

	private void EventListenerAttach(object Arg)
	{
		this.MailNumLabel.text = Config.instance.GetTextById(48736) + MonoSingleton<JL_EmailDataManage>.instance.MailDataLsit.Count + "/20";
		// The event argument must be a boxed int mail ID, or the cast throws. The pane is redrawn
		// with the delete action, and callBack redraws the row that opened it.
		int index = (int)Arg;
		this.IsSetDefault = true;
		this.SetMailContentValue(index, false);
		if (this.callBack != null)
		{
			this.callBack();
		}
	}

	private void UpdatePanal()
	{
		// The tick shows the stored preference that OnClick_GetGoodsAndDelete toggles.
		this.SelectSprite.gameObject.SetActive(MonoSingleton<JL_EmailDataManage>.instance.GetMailDataAndDel != 0);
		int count = MonoSingleton<JL_EmailDataManage>.instance.MailDataLsit.Count;
		// Rows take indices 0 down to minIndex, so 7 mails give minIndex -6; an empty list gives 0
		// rather than 1.
		this._UIWrapContent.minIndex = -(((count != 0) ? count : 1) - 1);
		// With four mails or fewer, recycling is switched off and only the first count rows stay
		// active; the coroutine applies the same pattern again one frame later.
		if (count <= 4)
		{
			base.StartCoroutine(this.SetMailGeidActive(count));
			for (int i = 0; i < this._UIWrapContent.transform.childCount; i++)
			{
				if (i < count)
				{
					this._UIWrapContent.transform.GetChild(i).gameObject.SetActive(true);
				}
				else
				{
					this._UIWrapContent.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			this._UIWrapContent.enabled = false;
		}
		else
		{
			for (int j = 0; j < this._UIWrapContent.transform.childCount; j++)
			{
				this._UIWrapContent.transform.GetChild(j).gameObject.SetActive(true);
			}
			this._UIWrapContent.enabled = true;
		}
		if (count > 0)
		{
			// Reorders the rows by name and repositions them; ResetPosition then scrolls back to
			// the start of the list.
			this._UIWrapContent.SortAlphabetically();
			this._ScrollView.GetComponent<UIScrollView>().ResetPosition();
			this.SetCompentActive(true);
		}
		else
		{
			this.SetCompentActive(false);
		}
	}

	private IEnumerator SetMailGeidActive(int _DataCount)
	{
		yield return null;
		for (int i = 0; i < this._UIWrapContent.transform.childCount; i++)
		{
			if (i < _DataCount)
			{
				this._UIWrapContent.transform.GetChild(i).gameObject.SetActive(true);
			}
			else
			{
				this._UIWrapContent.transform.GetChild(i).gameObject.SetActive(false);
			}
		}
		yield break;
	}

	private void UpdateItemData(GameObject Obj, int wrapIndex, int ListIndex)
	{
		// Turns the wrap index into a list position: 0 stays 0 and -3 becomes 3. Indices past the
		// end of the list leave the row untouched.
		int num = (ListIndex >= 1) ? ListIndex : (ListIndex * -1);
		if (num > MonoSingleton<JL_EmailDataManage>.instance.MailDataLsit.Count - 1)
		{
			return;
		}
		this.SetMailGridValue(Obj, num);
	}

	private void OnClick_GetGoodsAndDelete(GameObject _Obj)
	{
		GameObject gameObject = this.SelectSprite.gameObject;
		if (gameObject.activeSelf)
		{
			gameObject.SetActive(false);
		}
		else
		{
			gameObject.SetActive(true);
		}
		// Stores 1 when the tick is now shown and 0 when hidden.
		MonoSingleton<JL_EmailDataManage>.instance.GetMailDataAndDelValue((!gameObject.activeSelf) ? 0 : 1);
	}

	private void SetMailContentValue(int MailID, bool ButtonIsActive)
	{
		// The caller passes whether the mail has attachments: true makes the button claim them,
		// false makes it delete the mail. The handler replaces any earlier one.
		if (ButtonIsActive)
		{
			this.GetGoods_Buttom.Find("Sprite").GetComponent<UILabel>().text = Config.Instance.GetTextById(48553);
			UIEventListener.Get(this.GetGoods_Buttom.gameObject).onClick = delegate(GameObject obj)
			{
				if (this.IsCanClilk)
				{
					MonoSingleton<JL_EmailDataManage>.instance.TallServer_GetGoods(MailID);
					this.IsCanClilk = false;
					// Clicks within 0.6 s of a request only show a tip.
					base.Invoke("GetGoodsTime", 0.6f);
				}
				else
				{
					UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40200), 3f, 0);
				}
			};
		}
		else
		{
			this.GetGoods_Buttom.Find("Sprite").GetComponent<UILabel>().text = Config.Instance.GetTextById(48735);
			UIEventListener.Get(this.GetGoods_Buttom.gameObject).onClick = delegate(GameObject obj)
			{
				if (this.IsCanClilk)
				{
					MonoSingleton<JL_EmailDataManage>.instance.TallServer_DelMail(1, MailID);
					this.IsCanClilk = false;
					base.Invoke("GetGoodsTime", 0.6f);
				}
				else
				{
					UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40200), 3f, 0);
				}
			};
		}
		JL_BaseMail jl_BaseMail;
		if (MonoSingleton<JL_EmailDataManage>.instance.MailDataDictionary.TryGetValue(MailID, out jl_BaseMail))
		{
			this.ContentTitle.text = jl_BaseMail.Mail_Title;
			// Marks an unread mail read on the server and locally, so the row icon shows it as
			// opened when redrawn.
			if (jl_BaseMail.Mail_IsRead == 0)
			{
				MonoSingleton<JL_EmailDataManage>.instance.TallServer_ReadMail(1, MailID);
				jl_BaseMail.Mail_IsRead = 1;
			}
			this.MailContentHandle(jl_BaseMail);
			int count = jl_BaseMail.Mail_AttachList.Count;
			// Fills one goods slot per attachment and hides the spare slots; attachments beyond
			// the slot count are not shown.
			for (int i = 0; i < this.ContentGoods.childCount; i++)
			{
				if (i < count)
				{
					Transform child = this.ContentGoods.GetChild(i);
					Property tabelInID = Config.instance.GetTabelInID(jl_BaseMail.Mail_AttachList[i].Goods_ID);
					if (tabelInID == null)
					{
						child.gameObject.SetActive(false);
					}
					else
					{
						// The frame sprite name ends with the item's quality, defaulting to 1; an
						// item with no table entry hides its slot.
						child.GetComponent<UISprite>().spriteName = "DK_WuPin_" + tabelInID.GetProperty<int>(PID.Quality, 1);
						child.Find("Icon").GetComponent<UISprite>().spriteName = tabelInID.GetProperty<string>(PID.Icon, string.Empty);
						child.Find("Num").GetComponent<UILabel>().text = jl_BaseMail.Mail_AttachList[i].Goods_Num + string.Empty;
						child.gameObject.SetActive(true);
						// Copied into locals inside the loop so each slot's click handler opens
						// the detail window for its own item.
						int ID = jl_BaseMail.Mail_AttachList[i].Goods_ID;
						int Num = jl_BaseMail.Mail_AttachList[i].Goods_Num;
						UIEventListener.Get(child.gameObject).onClick = delegate(GameObject obj)
						{
							UIManager.Instance().OpenWindow(WinID.Detail, null, new object[]
							{
								ID,
								Num
							});
						};
					}
				}
				else
				{
					this.ContentGoods.GetChild(i).gameObject.SetActive(false);
				}
			}
		}
		else
		{
			// The tip ends with the ID of the mail that could not be found.
			UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40201) + MailID, 3f, 0);
		}
	}

	private void SetMailGridValue(GameObject Obj, int _Index)
	{
		JL_BaseMail jl_BaseMail = MonoSingleton<JL_EmailDataManage>.instance.MailDataLsit[_Index];
		Transform transform = Obj.transform;
		transform.Find("SendMailName").GetComponent<UILabel>().text = Config.instance.GetTextById(48738) + Config.instance.GetTextById(48737);
		transform.Find("MailTitle").GetComponent<UILabel>().text = jl_BaseMail.Mail_Title;
		transform.Find("MailTime").GetComponent<UILabel>().text = jl_BaseMail.Mail_CreateTime;
		UISprite component = transform.Find("IsReadIcon").GetComponent<UISprite>();
		if (jl_BaseMail.Mail_IsRead == 0)
		{
			component.spriteName = "ZiYL_Icon_mail";
		}
		else
		{
			component.spriteName = "email_icon_XinFengDK";
		}
		UISprite _SpAttachIcon = transform.Find("AttachIcon").GetComponent<UISprite>();
		if (jl_BaseMail.Mail_AttachList.Count > 0)
		{
			_SpAttachIcon.gameObject.SetActive(true);
		}
		else
		{
			_SpAttachIcon.gameObject.SetActive(false);
		}
		// A recycled row that shows the selected mail takes the marker. If the marker is instead
		// parented under this row for another mail, it is hidden.
		if (jl_BaseMail.IsSelect)
		{
			this.MailSelect.gameObject.SetActive(true);
			this.MailSelect.parent = Obj.transform;
			this.MailSelect.localPosition = new Vector3(8f, 0f, 0f);
			this.MailSelect.localScale = Vector3.one;
		}
		else
		{
			Transform transform2 = Obj.transform.Find("Select");
			if (transform2 != null)
			{
				this.MailSelect.gameObject.SetActive(false);
			}
		}
		int MailGrid_ID = jl_BaseMail.Mail_ID;
		UIEventListener.Get(Obj).onClick = delegate(GameObject obj)
		{
			this.SetMailContentValue(MailGrid_ID, _SpAttachIcon.gameObject.activeSelf);
			// The new mail is flagged before ResetGridSelectData clears the previous one by
			// LastMailSelectID, so the ID is updated only after that.
			jl_BaseMail.IsSelect = true;
			this.MailSelect.gameObject.SetActive(true);
			this.MailSelect.parent = Obj.transform;
			this.MailSelect.localPosition = new Vector3(8f, 0f, 0f);
			this.MailSelect.localScale = Vector3.one;
			this.ResetGridSelectData();
			this.LastMailSelectID = MailGrid_ID;
			UISprite component2 = obj.transform.Find("IsReadIcon").GetComponent<UISprite>();
			if (jl_BaseMail.Mail_IsRead == 0)
			{
				component2.spriteName = "ZiYL_Icon_mail";
			}
			else
			{
				component2.spriteName = "email_icon_XinFengDK";
			}
			// Stored so EventListenerAttach can redraw this row after its attachments are claimed.
			this.callBack = delegate
			{
				this.SetMailGridValue(obj, _Index);
			};
		};
		// After an open or refresh, the first row rendered is selected and shown in the pane. Its
		// icon is set to opened because SetMailContentValue marks it read.
		if (this.IsSetDefault)
		{
			jl_BaseMail.IsSelect = true;
			this.MailSelect.gameObject.SetActive(true);
			this.MailSelect.parent = Obj.transform;
			this.MailSelect.localPosition = new Vector3(8f, 0f, 0f);
			this.MailSelect.localScale = Vector3.one;
			this.SetMailContentValue(MailGrid_ID, _SpAttachIcon.gameObject.activeSelf);
			this.LastMailSelectID = MailGrid_ID;
			this.IsSetDefault = false;
			component.spriteName = "email_icon_XinFengDK";
			this.callBack = delegate
			{
				this.SetMailGridValue(Obj, _Index);
			};
		}
	}

	private void ResetGridSelectData()
	{
		JL_BaseMail jl_BaseMail;
		if (MonoSingleton<JL_EmailDataManage>.instance.MailDataDictionary.TryGetValue(this.LastMailSelectID, out jl_BaseMail))
		{
			jl_BaseMail.IsSelect = false;
		}
	}

	private void SetCompentActive(bool IsActive)
	{
		this.MailContent.gameObject.SetActive(IsActive);
		this.MaillNummTips.gameObject.SetActive(!IsActive);
	}

	private void GetGoodsTime()
	{
		this.IsCanClilk = true;
	}

	private void MailContentHandle(JL_BaseMail data)
	{
		// Empty content clears the pane and logs an error.
		if (data.Mail_Content.Length <= 0)
		{
			this.Content.text = string.Empty;
			Debug.LogError("邮件内容为空");
		}
		else if (data.Mail_Content[0].ToString() == "#")
		{
			string text = data.Mail_Content.Remove(0, 1);
			// A bare "#" leaves the pane showing the previous mail's text.
			if (text.Length > 0)
			{
				string mailKind = text[0].ToString();
				string mailText = string.Empty;
				// Kind "2" uses the first attachment and kind "4" the first two. Any other kind
				// yields empty text under the header.
				switch (mailKind)
				{
				case "2":
				{
					int goods_ID = data.Mail_AttachList[0].Goods_ID;
					BaseItem itemData = MonoSingleton<ShopDataManager>.instance.GetItemData(goods_ID);
					mailText = string.Format(text.Remove(0, 1), itemData.ItemName(false), data.Mail_AttachList[0].Goods_Num);
					break;
				}
				case "4":
				{
					int goods_ID2 = data.Mail_AttachList[0].Goods_ID;
					int goods_ID3 = data.Mail_AttachList[1].Goods_ID;
					BaseItem itemData2 = MonoSingleton<ShopDataManager>.instance.GetItemData(goods_ID2);
					BaseItem itemData3 = MonoSingleton<ShopDataManager>.instance.GetItemData(goods_ID3);
					mailText = string.Format(text.Remove(0, 1), new object[]
					{
						itemData2.ItemName(false),
						data.Mail_AttachList[0].Goods_Num,
						itemData3.ItemName(false),
						data.Mail_AttachList[1].Goods_Num
					});
					break;
				}
				}
				// Literal backslash-n sequences in the stored text become real line breaks. The
				// body is shown after a header text, a colon and an indented new line.
				this.Content.text = string.Format("{0}：\n    {1}", Config.instance.GetTextById(48737), mailText.Replace("\\n", "\n"));
			}
		}
		else
		{
			this.Content.text = string.Format("{0}：\n    {1}", Config.instance.GetTextById(48737), data.Mail_Content.Replace("\\n", "\n"));
		}
	}
}
