/*
 * Keeps a list and a dictionary of the same mail objects in step. Server replies go through
 * ToMail, then AddMail or RemoveMail, and then MailUpdated raises the panel and prompt events.
 * Init registers the four reply handlers. The TallServer_ methods only send requests and change
 * nothing locally, so local mail changes only when a reply arrives. The delete-after-taking choice
 * lives in PlayerPrefs, not in this object.
 */
using System;
using System.Collections.Generic;
using Sellelio.Unity.Net.Client;
using UnityEngine;

/// <summary>
/// The player's mail as the mail window shows it: the list from the server, new mail pushed in,
/// and the read, take-attachment and delete requests with their replies.
/// </summary>
public class JL_EmailDataManage : MonoSingleton<JL_EmailDataManage>
{
	/// <summary>
	/// PlayerPrefs key for the delete-after-taking choice. Renaming it makes every player's saved
	/// choice read back as 0.
	/// </summary>
	private const string GetAndDelKey = "MailGetAndDel";

	/// <summary>
	/// Mail in the order the server lists it.
	/// </summary>
	public List<JL_BaseMail> MailDataLsit = new List<JL_BaseMail>();

	/// <summary>
	/// The same mail keyed by id.
	/// </summary>
	public Dictionary<int, JL_BaseMail> MailDataDictionary = new Dictionary<int, JL_BaseMail>();

	/// <summary>
	/// 1 when a mail is deleted as soon as its attachments are taken, else 0; kept across runs.
	/// </summary>
	public int GetMailDataAndDel
	{
		get
		{
			// Falls back to 0, meaning keep the mail, when nothing was saved.
			return PlayerPrefs.GetInt(GetAndDelKey, 0);
		}
	}

	/// <summary>
	/// Runs the registrations once. A mail reply that arrives before this has no handler in this
	/// class.
	/// </summary>
	protected override void Init()
	{
		base.Init();
		ushort mail = (ushort)CmdMain.MAIL_SYSTEM;
		MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(mail, (ushort)cmd.CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER, new MsgHandle(this.MailListBack));
		MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(mail, (ushort)cmd.CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM, new MsgHandle(this.NewMailBack));
		MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(mail, (ushort)cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE, new MsgHandle(this.DelMailBack));
		MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(mail, (ushort)cmd.CmdMainType.ROOTFRIEND_CS_REQ_FRIEND, new MsgHandle(this.GetGoodsBack));
	}

	public void GetMailDataAndDelValue(int value)
	{
		// Any int is stored, but only 1 turns on deletion in GetGoodsBack, so saving 2 behaves
		// like saving 0.
		PlayerPrefs.SetInt(GetAndDelKey, value);
	}

	public void TallServer_GetMailData(int mailType)
	{
		HeroEraProto.MailRequestListCtoS ask = new HeroEraProto.MailRequestListCtoS();
		ask.mail_type = mailType;
		// Only the request goes out; the local list is replaced when MailListBack receives the
		// reply.
		MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.MailRequestListCtoS>(ask, (ushort)CmdMain.MAIL_SYSTEM, (ushort)MAIL_SYSTEM.REQUEST_LIST, null, (cmd.CmdMainType)0, false, false);
	}

	public void TallServer_ReadMail(int mailType, int mailID)
	{
		HeroEraProto.MailReadCtoS read = new HeroEraProto.MailReadCtoS();
		read.mail_type = mailType;
		// mail_id is a list, but each call sends exactly one id.
		read.mail_id.Add(mailID);
		MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.MailReadCtoS>(read, (ushort)CmdMain.MAIL_SYSTEM, (ushort)MAIL_SYSTEM.CTOS_READ, null, (cmd.CmdMainType)0, false, false);
	}

	public void TallServer_GetGoods(int mailID)
	{
		HeroEraProto.MailGetAttachCtoS take = new HeroEraProto.MailGetAttachCtoS();
		take.mail_id = mailID;
		// Attachments are cleared locally only when GetGoodsBack receives the reply for this id.
		MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.MailGetAttachCtoS>(take, (ushort)CmdMain.MAIL_SYSTEM, (ushort)MAIL_SYSTEM.TUISONG_ZHENGDONG, null, (cmd.CmdMainType)0, false, false);
	}

	public void TallServer_DelMail(int mailType, int mailID)
	{
		HeroEraProto.MailDeleteCtoS del = new HeroEraProto.MailDeleteCtoS();
		del.mail_type = mailType;
		del.mail_id.Add(mailID);
		// The mail stays in both collections until DelMailBack removes it.
		MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.MailDeleteCtoS>(del, (ushort)CmdMain.MAIL_SYSTEM, (ushort)MAIL_SYSTEM.DEL_MAIL_CTOS, null, (cmd.CmdMainType)0, false, false);
	}

	/// <summary>
	/// Unix seconds as local date and time, e.g. "2024-03-05 14:07".
	/// </summary>
	public string TimeConversion(int time)
	{
		return this.TimeConversion(MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(time));
	}

	public string TimeConversion(DateTime time)
	{
		return time.ToString("yyyy-MM-dd HH:mm");
	}

	private JL_BaseMail ToMail(HeroEraProto.MailSystem data)
	{
		JL_BaseMail mail = new JL_BaseMail();
		mail.Mail_ID = data.mail_id;
		mail.Mail_Title = data.title;
		mail.Mail_Content = data.content;
		mail.Mail_CreateTime = this.TimeConversion(data.create_time);
		mail.Mail_IsRead = data.is_read;
		for (int i = 0; i < data.mail_attach.Count; i++)
		{
			Mail_ContentAttach attach = new Mail_ContentAttach();
			attach.Goods_ID = data.mail_attach[i].goods_id;
			attach.Goods_Num = data.mail_attach[i].goods_num;
			attach.Goods_Prama = string.Empty;
			mail.Mail_AttachList.Add(attach);
		}
		return mail;
	}

	private void AddMail(JL_BaseMail mail)
	{
		JL_BaseMail old;
		// If the id is already known, the old object leaves the list first, so the list never
		// holds an id twice and a re-sent mail moves to the end. For example, with ids [3, 5, 7],
		// re-adding 5 gives [3, 7, 5].
		if (this.MailDataDictionary.TryGetValue(mail.Mail_ID, out old))
		{
			this.MailDataLsit.Remove(old);
		}
		// The indexer overwrites rather than adds, so a duplicate id does not throw.
		this.MailDataDictionary[mail.Mail_ID] = mail;
		this.MailDataLsit.Add(mail);
	}

	private void RemoveMail(int mailID)
	{
		JL_BaseMail mail;
		// An unknown id does nothing, so a repeated delete reply leaves both collections as they
		// were.
		if (this.MailDataDictionary.TryGetValue(mailID, out mail))
		{
			this.MailDataDictionary.Remove(mailID);
			this.MailDataLsit.Remove(mail);
		}
	}

	private void MailUpdated()
	{
		// Both the mail panel and the main screen prompt refresh after every change to the
		// collections.
		CSystemEventManager.Trigger(ESystemEventType.JL_UpdateMailPanal);
		CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
	}

	private void MailListBack(ProtobufCommand com)
	{
		HeroEraProto.MailListStoC list = (HeroEraProto.MailListStoC)com.Object;
		// The reply is the whole list, so both collections are emptied first; mail missing from
		// the reply disappears locally.
		this.MailDataLsit.Clear();
		this.MailDataDictionary.Clear();
		for (int i = 0; i < list.mail_system.Count; i++)
		{
			this.AddMail(this.ToMail(list.mail_system[i]));
		}
		this.MailUpdated();
	}

	private void NewMailBack(ProtobufCommand com)
	{
		HeroEraProto.MailOneStoC one = (HeroEraProto.MailOneStoC)com.Object;
		// Pushed mail is merged into the current list; a pushed mail with a known id replaces the
		// old one and moves to the end.
		for (int i = 0; i < one.mail_system.Count; i++)
		{
			this.AddMail(this.ToMail(one.mail_system[i]));
		}
		this.MailUpdated();
	}

	private void DelMailBack(ProtobufCommand com)
	{
		HeroEraProto.MailDeleteStoC del = (HeroEraProto.MailDeleteStoC)com.Object;
		// Each id in the reply is removed in turn, and the events fire once after all of them.
		for (int i = 0; i < del.mail_id.Count; i++)
		{
			this.RemoveMail(del.mail_id[i]);
		}
		this.MailUpdated();
	}

	/// <summary>
	/// The attachments are taken: the mail keeps no more goods, and goes when the player chose to
	/// delete mail once taken.
	/// </summary>
	private void GetGoodsBack(ProtobufCommand com)
	{
		HeroEraProto.MailGetAttachCtoS take = (HeroEraProto.MailGetAttachCtoS)com.Object;
		JL_BaseMail mail;
		// A reply for a mail no longer held is dropped with no popup and no events.
		if (!this.MailDataDictionary.TryGetValue(take.mail_id, out mail))
		{
			return;
		}
		// Only the attachment list is emptied; the mail itself stays until a delete reply arrives.
		mail.Mail_AttachList.Clear();
		UITipManager.Instance().ShowPopupsById(22002);
		if (this.GetMailDataAndDel == 1)
		{
			// Sends a delete with mail type 1 for the same id. The mail leaves the collections
			// only when DelMailBack gets that reply.
			this.TallServer_DelMail(1, take.mail_id);
		}
		// The event carries the mail id, unlike the list-wide JL_UpdateMailPanal event.
		CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateMailAttach, take.mail_id);
		CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
	}
}
