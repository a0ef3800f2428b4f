/*
 * Collects chat from server message handlers and local game events into per-channel lists, raises
 * UI events when they change, and keeps private messages on disk. Server pushes arrive through the
 * handlers registered in Init and flow into AddChatInfo, which drops blacklisted senders, files
 * each message by channel and trims the lists to fixed caps. Private messages are appended as
 * seven-line records to a per-player .bak file by AddSecretChat and read back by InitData, which
 * reads the player's Id and the blacklist dictionary and so needs both in place. The reward-record
 * methods build system lines from random dialogue templates, and ChangeText and AddSystemMessage
 * turn bracket markup into HTML-like tags for display.
 */
using cmd;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using Sellelio.Unity.Net.Client;

public class ChatDataManager : MonoSingleton<ChatDataManager>
{
    /// <summary>
    /// Position and length of one [name] token that ChangeText finds in the already escaped string.
    /// </summary>
    private struct ImagePos
	{
		
		public int pos;

		
		public int len;
	}

	
	/// <summary>
	/// Unread flag for the league channel; set it through IsAddleagueChat so the tip events fire.
	/// </summary>
	private bool m_IsAddleagueChat;

	
	private bool m_IsAddSecretChat;

	
	private bool m_IsAddMyCountryChat;

	
	private bool m_IsAddAllCountryChat;

	
	/// <summary>
	/// Gate for world-channel sends: each world send clears it, and ScendWordMsg reopens it five
	/// seconds later.
	/// </summary>
	private bool IsScendWordMsg;

	
	/// <summary>
	/// Sprite atlas whose name prefixes emoticon image paths in ChangeText; while it is null, every
	/// token is treated as plain text.
	/// </summary>
	private UIAtlas face;


	/// <summary>
	/// Each of these four setters stores the flag, recomputes the combined tips in ShowChatTips,
	/// then fires its own channel event with the new value, so setting false also refreshes the
	/// indicators.
	/// </summary>
	public bool IsAddleagueChat
	{
		get
		{
			return this.m_IsAddleagueChat;
		}
		set
		{
			this.m_IsAddleagueChat = value;
			this.ShowChatTips();
			CSystemEventManager.Trigger<bool>(ESystemEventType.JL_leagueChatTips, value);
		}
	}

	public bool IsAddSecretChat
	{
		get
		{
			return this.m_IsAddSecretChat;
		}
		set
		{
			this.m_IsAddSecretChat = value;
			this.ShowChatTips();
			CSystemEventManager.Trigger<bool>(ESystemEventType.JL_SecretChatTips, value);
		}
	}

	public bool IsAddMyCountryChat
	{
		get
		{
			return this.m_IsAddMyCountryChat;
		}
		set
		{
			this.m_IsAddMyCountryChat = value;
			this.ShowChatTips();
			CSystemEventManager.Trigger<bool>(ESystemEventType.JL_MyCountryChatTips, value);
		}
	}

	public bool IsAddAllCountryChat
	{
		get
		{
			return this.m_IsAddAllCountryChat;
		}
		set
		{
			this.m_IsAddAllCountryChat = value;
			this.ShowChatTips();
			CSystemEventManager.Trigger<bool>(ESystemEventType.JL_AllCountryChatTips, value);
		}
	}

	/// <summary>
	/// Private messages grouped by the other party's RoleName, in the order they were added.
	/// </summary>
	public Dictionary<string, List<SecretChatData>> SecretChatDic = new Dictionary<string, List<SecretChatData>>();

	/// <summary>
	/// One entry per RoleName holding that party's most recent private message; AddSecretChatData
	/// replaces it in place.
	/// </summary>
	public List<SecretChatData> RoleSecretChatList = new List<SecretChatData>();

	/// <summary>
	/// AddChatInfo keeps this list and the league list at no more than 20 entries, dropping the
	/// oldest first.
	/// </summary>
	public List<JL_ChatData> ChatDataList_World = new List<JL_ChatData>();

	public List<JL_ChatData> ChatDataList_League = new List<JL_ChatData>();

	/// <summary>
	/// Shared by server channel-3 messages and the locally built reward records; the reward methods
	/// drop the oldest entry once the count reaches 60, which leaves at most 59.
	/// </summary>
	public List<JL_ChatData> ChatDataList_Broadcast = new List<JL_ChatData>();

	/// <summary>
	/// Latest message for each non-zero sender id other than the local player.
	/// </summary>
	public Dictionary<long, JL_ChatData> PlayerChatInfoDictionary = new Dictionary<long, JL_ChatData>();
	/// <summary>
	/// Lists fed by AddSystemMessage and NewChatDataCallBack and capped at MaxCount by LimitNum.
	/// </summary>
	public List<ChatData> worldChats = new List<ChatData>();
	public List<ChatData> factionChats = new List<ChatData>();
	public readonly int MaxCount = 40;
	/// <summary>
	/// Reused buffer for ChangeText, cleared at the start of every call.
	/// </summary>
	StringBuilder strResult = new StringBuilder();

	

    /// <summary>
    /// Routes three server message ids to their handlers and opens the world-send gate.
    /// </summary>
    protected override void Init()
	{
		MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(4, 2, new MsgHandle(this.AddChatData_World));
		MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(4, 3, new MsgHandle(this.AddChatHistoryData));
		MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(4, 1, new MsgHandle(this.CHAT_BROADCAST_MSG));
		this.IsScendWordMsg = true;
	}

	public void ShowChatTips()
	{
		bool arg = true;
		// == binds tighter than ||, and comparing with true leaves each flag unchanged, so the
		// first tip is true when any of league, secret or own-country is set; the second tip
		// covers own-country or all-country.
		CSystemEventManager.Trigger<bool>(ESystemEventType.MainChatTips, this.IsAddleagueChat || this.IsAddSecretChat || this.IsAddMyCountryChat == arg);
		CSystemEventManager.Trigger<bool>(ESystemEventType.CountryChatTips, this.IsAddMyCountryChat || this.IsAddAllCountryChat == arg);
	}

	/// <summary>
	/// Rebuilds private-chat state from the player's .bak file, where each message is seven
	/// consecutive lines in the order AddSecretChat writes them.
	/// </summary>
	public void InitData()
	{
		int fieldCount = 7;
		ArrayList arrayList = this.LoadFile(string.Empty, MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id + ".bak");
		int start = 0;
		int end = 0;
		List<SecretChatData> list = new List<SecretChatData>();
		while (start < arrayList.Count)
		{
			List<object> fields = new List<object>();
			end += fieldCount;
			// Gathers up to seven lines for the next record; a trailing partial record yields
			// fewer fields and is skipped below.
			for (int i = start; i < end; i++)
			{
				if (i < arrayList.Count)
				{
					fields.Add(arrayList[i]);
				}
				else
				{
					break;
				}
			}
			if (fields.Count == fieldCount)
			{
				// int.Parse throws on a non-numeric line, and nothing here catches it. Senders on
				// the blacklist are left out.
				int roleId = int.Parse(fields[0].ToString());
				if (!MonoSingleton<JL_FriendDatamanage>.instance.BlackFriendsListDictionary.ContainsKey(roleId))
				{
					SecretChatData item = new SecretChatData(roleId, int.Parse(fields[1].ToString()), int.Parse(fields[2].ToString()), int.Parse(fields[3].ToString()), fields[4].ToString(), fields[5].ToString(), fields[6].ToString());
					list.Add(item);
				}
			}
			start += fieldCount;
		}
		// Sorts oldest first by SortTimeData, so the AddSecretChatData calls below leave each
		// role's newest message in RoleSecretChatList.
		list.Sort((SecretChatData dataA, SecretChatData dataB) => dataA.SortTimeData.CompareTo(dataB.SortTimeData));
		// Above 80 records the file is deleted and rewritten with only the newest 30 (indexes
		// Count-30 to Count-1), while every loaded record still goes into memory below. Example:
		// with 95 records the file keeps records 65 to 94.
		if (list.Count > 80)
		{
			this.DeleteFile(string.Empty, MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id + ".bak");
			for (int i = list.Count - 30; i < list.Count; i++)
			{
				this.AddSecretChat(list[i].ChatInfo, list[i].RoleID, list[i].RoleIcon, list[i].VipLv, list[i].ChatTime, list[i].RoleName, list[i].ShowRoleName, MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id + ".bak", string.Empty);
			}
		}
		for (int i = 0; i < list.Count; i++)
		{
			this.AddSecretChatData(list[i]);
		}
	}

	/// <summary>
	/// Shows the pushed text in the broadcast tip UI.
	/// </summary>
	private void CHAT_BROADCAST_MSG(ProtobufCommand com)
	{
		HeroEraProto.BroadMsgStoC broadMsgStoC = (HeroEraProto.BroadMsgStoC)com.Object;
		UITipManager.Instance().PlayBroadcast(broadMsgStoC.szContent, string.Empty, 0, 3);
	}

	/// <summary>
	/// Sends each history message through the same path as live messages.
	/// </summary>
	private void AddChatHistoryData(ProtobufCommand com)
	{
		HeroEraProto.SendHistoryMsgStoC sendHistoryMsgStoC = (HeroEraProto.SendHistoryMsgStoC)com.Object;
		for (int i = 0; i < sendHistoryMsgStoC.msg_stoc.Count; i++)
		{
			this.AddChatInfo(sendHistoryMsgStoC.msg_stoc[i], false);
		}
	}

	private void AddChatData_World(ProtobufCommand com)
	{
		HeroEraProto.ChatMsgStoC cData = (HeroEraProto.ChatMsgStoC)com.Object;
		this.AddChatInfo(cData, false);
	}

	private void ScendWordMsg()
	{
		this.IsScendWordMsg = true;
	}

	/// <summary>
	/// Returns false without sending when a world message comes within five seconds of the previous
	/// one, after showing popup 40082; other channels are not throttled.
	/// </summary>
	public bool TallServerSendChatData(HeroEraProto.ChatChannel channel, string content, string Name = "")
	{
		if (channel == HeroEraProto.ChatChannel.CHAT_CHANNEL_WORLD)
		{
			if (!this.IsScendWordMsg)
			{
				UITipManager.Instance().ShowPopupsById(40082);
				return false;
			}
			this.IsScendWordMsg = false;
			// Invoke looks the method up by name, so renaming ScendWordMsg would leave the gate
			// closed with no compile error.
			base.Invoke("ScendWordMsg", 5f);
		}
		HeroEraProto.ChatMsgCtoS chatMsgCtoS = new HeroEraProto.ChatMsgCtoS();
		chatMsgCtoS.nChannel = (int)channel;
		chatMsgCtoS.szContent = content;
		// An empty Name puts the local player's own name in the receiver field.
		chatMsgCtoS.szReceiver = ((!(Name == string.Empty)) ? Name : MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Name);
		MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.ChatMsgCtoS>(chatMsgCtoS, 4, 2, null, CmdMainType.NormalCmd, false, false);
		Main.instance.PlaySound(SoundManager.SoundEnum.sound_btn_2);
		return true;
	}

	/// <summary>
	/// Uses a PlayerPrefs entry keyed by the id string. An existing key is set to 0 when
	/// IsBlacklist is 0 and is deleted otherwise; a missing key is created with the given value.
	/// </summary>
	public void SetDelFriendData(long ID, int IsBlacklist)
	{
		string key = ID.ToString();
		if (PlayerPrefs.HasKey(key))
		{
			if (IsBlacklist == 0)
			{
				PlayerPrefs.SetInt(key, IsBlacklist);
			}
			else
			{
				PlayerPrefs.DeleteKey(key);
			}
		}
		else
		{
			PlayerPrefs.SetInt(key, IsBlacklist);
		}
	}

	/// <summary>
	/// Reads the in-memory blacklist, not the PlayerPrefs entries that SetDelFriendData writes; the
	/// id is cast to int for the lookup.
	/// </summary>
	public bool GetDelFriendData(long ID)
	{
		return MonoSingleton<JL_FriendDatamanage>.instance.BlackFriendsListDictionary.ContainsKey((int)ID);
	}

	public void UpdateChatData()
	{
		int i = 0;
		// The index advances only when nothing was removed, because Remove shifts the next entry
		// into slot i.
		while (i < this.ChatDataList_World.Count)
		{
			if (MonoSingleton<JL_FriendDatamanage>.instance.BlackFriendsListDictionary.ContainsKey((int)this.ChatDataList_World[i].SendMailID))
			{
				this.ChatDataList_World.Remove(this.ChatDataList_World[i]);
			}
			else
			{
				i++;
			}
		}
		CSystemEventManager.Trigger(ESystemEventType.JL_AddChat);
		CSystemEventManager.Trigger<string>(ESystemEventType.JL_UpdateEventTips, this.GetWorldChatData());
	}

	/// <summary>
	/// Builds a system line from a random dialogue template for the building id; nothing is added
	/// when BuildID has no template list.
	/// </summary>
	public void UpdateMainUIRewardsRecord_InBuild(int BuildID, string SystemName, string WuJiangName, List<RewardsRecord> GoodsData)
	{
		try
		{
			string nowChatTime = string.Format("{0:00}:{1:00}", DateTime.Now.Hour, DateTime.Now.Minute);
			JL_ChatData jL_ChatData = new JL_ChatData();
			jL_ChatData.NowChatType = ChatType.System_Chat;
			jL_ChatData.NowChatTime = nowChatTime;
			jL_ChatData.NowChatName = SystemName;
			Dictionary<int, List<string>> dialogueDataDictionary = MonoSingleton<JL_MainSceneDataManage>.instance.DialogueDataDictionary;
			List<string> list = null;
			if (dialogueDataDictionary.TryGetValue(BuildID, out list))
			{
				// The int overload of Random.Range excludes the upper bound, so the index is
				// already in range; with an empty list the modulo divides by zero and the catch
				// below swallows it.
				int index = UnityEngine.Random.Range(0, list.Count) % list.Count;
				nowChatTime = list[index];
				string goodsText = string.Empty;
				for (int i = 0; i < GoodsData.Count; i++)
				{
					// Joins items as name, "x" and count with 、 between them, e.g. two items give
					// "Ax2、Bx5"; here the first item has no leading space.
					goodsText = string.Concat(new object[]
					{
						(!(goodsText == string.Empty)) ? (goodsText + "、") : string.Empty,
						Config.instance.GetTabelInID(GoodsData[i].itemID).GetProperty<string>(PID.Name, "金币"),
						"x",
						GoodsData[i].itemCount
					});
				}
				// Template slots: {0} is the time (empty here, HH:mm on the next line), {1} the
				// hero name and {2} the goods text.
				jL_ChatData.NowChatContent = string.Format(nowChatTime, string.Empty, WuJiangName, goodsText);
				jL_ChatData.NowChatContentAndTime = string.Format(nowChatTime, jL_ChatData.NowChatTime, WuJiangName, goodsText);
				this.ChatDataList_Broadcast.Add(jL_ChatData);
				// After each add this keeps the list at no more than 59 entries.
				if (this.ChatDataList_Broadcast.Count >= 60)
				{
					this.ChatDataList_Broadcast.Remove(this.ChatDataList_Broadcast[0]);
				}
				CSystemEventManager.Trigger(ESystemEventType.JL_AddChat);
			}
		}
		catch
		{
		}
	}

	public void UpdateMainUIRewardsRecord_AtkMonster(DataManage.MonterEventType MonsterType, string SystemName, string WuJiangName, string MonsterName, List<RewardsRecord> GoodsData)
	{
		try
		{
			string nowChatTime = string.Format("{0:00}:{1:00}", DateTime.Now.Hour, DateTime.Now.Minute);
			JL_ChatData jL_ChatData = new JL_ChatData();
			jL_ChatData.NowChatType = ChatType.System_Chat;
			jL_ChatData.NowChatTime = nowChatTime;
			jL_ChatData.NowChatName = SystemName;
			Dictionary<int, List<string>> dialogueDataDictionary = MonoSingleton<JL_MainSceneDataManage>.instance.DialogueDataDictionary;
			List<string> list = null;
			// Uses template key 4 for EventType_1 monsters and 5 for all others; the slots are {0}
			// time, {1} hero, {2} monster, {3} goods.
			int key = (MonsterType != DataManage.MonterEventType.EventType_1) ? 5 : 4;
			if (dialogueDataDictionary.TryGetValue(key, out list))
			{
				int index = UnityEngine.Random.Range(0, list.Count) % list.Count;
				nowChatTime = list[index];
				string goodsText = string.Empty;
				for (int i = 0; i < GoodsData.Count; i++)
				{
					// Unlike the building record, the first item gets a leading space, e.g. "
					// Ax2、Bx5".
					goodsText = string.Concat(new object[]
					{
						(!(goodsText == string.Empty)) ? (goodsText + "、") : " ",
						Config.instance.GetTabelInID(GoodsData[i].itemID).GetProperty<string>(PID.Name, "金币"),
						"x",
						GoodsData[i].itemCount
					});
				}
				jL_ChatData.NowChatContent = string.Format(nowChatTime, new object[]
				{
					string.Empty,
					WuJiangName,
					MonsterName,
					goodsText
				});
				jL_ChatData.NowChatContentAndTime = string.Format(nowChatTime, new object[]
				{
					jL_ChatData.NowChatTime,
					WuJiangName,
					MonsterName,
					goodsText
				});
				this.ChatDataList_Broadcast.Add(jL_ChatData);
				if (this.ChatDataList_Broadcast.Count >= 60)
				{
					this.ChatDataList_Broadcast.Remove(this.ChatDataList_Broadcast[0]);
				}
				CSystemEventManager.Trigger(ESystemEventType.JL_AddChat);
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Builds the idle-reward line; Type picks the template list and defaults to 6. Unlike the two
	/// methods above there is no try/catch, so exceptions from template lookup or formatting reach
	/// the caller.
	/// </summary>
	public void UpdateMainUIRewardsRecord_GuaJi(string SystemName, List<RewardsRecord> GoodsData, double NowTime, int Type = 6, bool IsChange = false)
	{
		string nowChatTime = string.Format("{0:00}:{1:00}", DateTime.Now.Hour, DateTime.Now.Minute);
		JL_ChatData jL_ChatData = new JL_ChatData();
		jL_ChatData.NowChatType = ChatType.System_Chat;
		jL_ChatData.NowChatTime = nowChatTime;
		jL_ChatData.NowChatName = SystemName;
		MonoSingleton<JL_MainSceneDataManage>.instance.SceneChatData();
		Dictionary<int, List<string>> dialogueDataDictionary = MonoSingleton<JL_MainSceneDataManage>.instance.DialogueDataDictionary;
		List<string> list = null;
		if (dialogueDataDictionary.TryGetValue(Type, out list))
		{
			int index = UnityEngine.Random.Range(0, list.Count) % list.Count;
			nowChatTime = list[index];
			string goodsText = string.Empty;
			for (int i = 0; i < GoodsData.Count; i++)
			{
				goodsText = string.Concat(new object[]
				{
					(!(goodsText == string.Empty)) ? (goodsText + "、") : " ",
					Config.instance.GetTabelInID(GoodsData[i].itemID).GetProperty<string>(PID.Name, "金币"),
					"x",
					GoodsData[i].itemCount
				});
			}
			// For type 6, NowTime becomes whole minutes capped at 1440, one day. Without IsChange
			// it is a count of seconds, e.g. 7260 becomes 121; with IsChange it is a timestamp,
			// and the minutes from it to the server's current time are used, e.g. 90000 seconds
			// elapsed gives 1500, clamped to 1440.
			if (Type == 6)
			{
				if (!IsChange)
				{
					NowTime = (int)(NowTime / 60.0);
				}
				else
				{
					NowTime = (int)(MonoSingleton<CGameTimer>.instance.ServerCurTime - MonoSingleton<CGameTimer>.instance.DateTimeToSeconds(MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(NowTime))) / 60;
				}
				NowTime = ((NowTime >= 1440.0) ? 1440.0 : NowTime);
			}
			// Slots: {0} time, {1} the minutes (or the raw NowTime for other types), {2} goods.
			jL_ChatData.NowChatContent = string.Format(nowChatTime, string.Empty, NowTime, goodsText);
			jL_ChatData.NowChatContentAndTime = string.Format(nowChatTime, jL_ChatData.NowChatTime, NowTime, goodsText);
			this.ChatDataList_Broadcast.Add(jL_ChatData);
			if (this.ChatDataList_Broadcast.Count >= 60)
			{
				this.ChatDataList_Broadcast.Remove(this.ChatDataList_Broadcast[0]);
			}
			CSystemEventManager.Trigger(ESystemEventType.JL_AddChat);
		}
	}

	/// <summary>
	/// Files one server message by channel after dropping blacklisted senders; IsShowMyName only
	/// matters for private messages.
	/// </summary>
	public void AddChatInfo(HeroEraProto.ChatMsgStoC _Data, bool IsShowMyName = false)
	{
		if (this.GetDelFriendData(_Data.uidSender))
		{
			return;
		}
		JL_ChatData jL_ChatData = new JL_ChatData();
		jL_ChatData.SendMailID = _Data.uidSender;
		jL_ChatData.NowChatName = _Data.szSender;
		jL_ChatData.NowChatContent = _Data.szContent;
		jL_ChatData.SendMailVIP = _Data.sender_vip;
		jL_ChatData.NowChatTime_S = _Data.ntime;
		jL_ChatData.SendChatLV = _Data.sender_lev;
		jL_ChatData.SendChatFightAtt = _Data.sender_power;
		jL_ChatData.SendMailPlayerType = _Data.sender_icon;
		// The sender id picks the type: the own id gives My_Chat, 0 gives System_Chat, and any
		// other id gives Friend_Chat and is recorded as that sender's latest message.
		if (_Data.uidSender == MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id)
		{
			jL_ChatData.NowChatType = ChatType.My_Chat;
		}
		else if (_Data.uidSender != 0L)
		{
			jL_ChatData.NowChatType = ChatType.Friend_Chat;
			if (this.PlayerChatInfoDictionary.ContainsKey(jL_ChatData.SendMailID))
			{
				this.PlayerChatInfoDictionary[jL_ChatData.SendMailID] = jL_ChatData;
			}
			else
			{
				this.PlayerChatInfoDictionary.Add(jL_ChatData.SendMailID, jL_ChatData);
			}
		}
		else
		{
			jL_ChatData.NowChatType = ChatType.System_Chat;
		}
		// Channels 1 and 2 hold at most 20 entries; channel 3 drops one oldest entry when above
		// 20. Other channel numbers are not stored but still fire JL_AddChat.
		if (_Data.nChannel == 1)
		{
			this.ChatDataList_World.Add(jL_ChatData);
			if (this.ChatDataList_World.Count > 20)
			{
				this.ChatDataList_World.Remove(this.ChatDataList_World[0]);
			}
			// Refreshes the four-line world ticker text.
			CSystemEventManager.Trigger<string>(ESystemEventType.JL_UpdateEventTips, this.GetWorldChatData());
		}
		else if (_Data.nChannel == 2)
		{
			this.ChatDataList_League.Add(jL_ChatData);
			if (this.ChatDataList_League.Count > 20)
			{
				this.ChatDataList_League.Remove(this.ChatDataList_League[0]);
			}
			this.IsAddleagueChat = true;
		}
		else if (_Data.nChannel == 3)
		{
			this.ChatDataList_Broadcast.Add(jL_ChatData);
			if (this.ChatDataList_Broadcast.Count > 20)
			{
				this.ChatDataList_Broadcast.Remove(this.ChatDataList_Broadcast[0]);
			}
		}
		else if (_Data.nChannel == 6)
		{
			string text = jL_ChatData.NowChatName;
			// When IsShowMyName is true, the local player's name is shown and the unread flag is
			// left alone; otherwise the secret-chat tip is raised.
			if (IsShowMyName)
			{
				text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name;
			}
			else
			{
				this.IsAddSecretChat = true;
			}
			SecretChatData data = new SecretChatData((int)jL_ChatData.SendMailID, jL_ChatData.SendMailPlayerType, jL_ChatData.SendMailVIP, jL_ChatData.NowChatTime_S, jL_ChatData.NowChatContent, jL_ChatData.NowChatName, text);
			this.AddSecretChatData(data);
			CSystemEventManager.Trigger(ESystemEventType.JL_AddPrivateChat);
			// Appends the message to the .bak file that InitData reads, so disk and memory stay in
			// step.
			this.AddSecretChat(jL_ChatData.NowChatContent, (int)jL_ChatData.SendMailID, jL_ChatData.SendMailPlayerType, jL_ChatData.SendMailVIP, jL_ChatData.NowChatTime_S, jL_ChatData.NowChatName, text, MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id + ".bak", string.Empty);
		}
		// Private messages fire JL_AddPrivateChat above instead.
		if (_Data.nChannel != 6)
		{
			CSystemEventManager.Trigger(ESystemEventType.JL_AddChat);
		}
	}

	/// <summary>
	/// Adds to the per-name history and updates the latest-per-name entry; matching is by RoleName,
	/// not RoleID.
	/// </summary>
	public void AddSecretChatData(SecretChatData data)
	{
		if (this.SecretChatDic.ContainsKey(data.RoleName))
		{
			this.SecretChatDic[data.RoleName].Add(data);
		}
		else
		{
			List<SecretChatData> list = new List<SecretChatData>();
			list.Add(data);
			this.SecretChatDic.Add(data.RoleName, list);
		}
		bool flag = false;
		// Replacing in place keeps that role's position in the list; only new names are appended
		// at the end.
		for (int i = this.RoleSecretChatList.Count - 1; i >= 0; i--)
		{
			if (this.RoleSecretChatList[i].RoleName == data.RoleName)
			{
				this.RoleSecretChatList[i] = data;
				flag = true;
				break;
			}
		}
		if (!flag)
		{
			this.RoleSecretChatList.Add(data);
		}
	}

	public void UpdateRoleChat()
	{
	}

	public void DelSecretChatData(SecretChatData data)
	{
	}

	/// <summary>
	/// Returns up to the four newest world messages, oldest first, joined by newlines in NGUI color
	/// markup: the name, then "V" plus the VIP level when it is non-zero, then the content.
	/// Example: six messages m1 to m6 give m3 to m6.
	/// </summary>
	public string GetWorldChatData()
	{
		string text = string.Empty;
		int num = 0;
		for (int i = this.ChatDataList_World.Count - 1; i >= 0; i--)
		{
			// num counts 0 to 3 before the break, so at most four entries are added.
			if (num > 3)
			{
				break;
			}
			num++;
			// Each older message is prepended, and the newline goes only between entries.
			text = string.Format("[32dcca]{0}[-][ffbe22]{1}[-]:{2}", this.ChatDataList_World[i].NowChatName, (this.ChatDataList_World[i].SendMailVIP != 0) ? ("V" + this.ChatDataList_World[i].SendMailVIP) : string.Empty, this.ChatDataList_World[i].NowChatContent) + ((!(text == string.Empty)) ? "\n" : string.Empty) + text;
		}
		return text;
	}

	/// <summary>
	/// Appends one seven-line record: id, icon, VIP level, time, then content, sender name and
	/// shown name with line breaks flattened, so every record stays seven lines for InitData. An
	/// empty filePath means Application.persistentDataPath.
	/// </summary>
	public void AddSecretChat(string ChatInfo, int RoleID, int RoleIcon, int RoleVipLv, int ChatTime, string RoleName, string showRoleName, string fileName = "SecretChatInfo.bak", string filePath = "")
	{
		if (filePath == string.Empty)
		{
			filePath = Application.persistentDataPath;
		}
		FileInfo fileInfo = new FileInfo(filePath + "//" + fileName);
		StreamWriter streamWriter;
		if (!fileInfo.Exists)
		{
			streamWriter = fileInfo.CreateText();
		}
		else
		{
			streamWriter = fileInfo.AppendText();
		}
		streamWriter.WriteLine(RoleID);
		streamWriter.WriteLine(RoleIcon);
		streamWriter.WriteLine(RoleVipLv);
		streamWriter.WriteLine(ChatTime);
		streamWriter.WriteLine(ChatDataManager.OneLine(ChatInfo));
		streamWriter.WriteLine(ChatDataManager.OneLine(RoleName));
		streamWriter.WriteLine(ChatDataManager.OneLine(showRoleName));
		streamWriter.Close();
		streamWriter.Dispose();
	}

	/// <summary>
	/// Replaces CR and LF with spaces; null passes through, and WriteLine then writes an empty
	/// line.
	/// </summary>
	private static string OneLine(string value)
	{
		return (value == null) ? value : value.Replace('\r', ' ').Replace('\n', ' ');
	}

	/// <summary>
	/// Reads every line into an ArrayList; any failure to open, such as a missing file, returns an
	/// empty list instead of throwing.
	/// </summary>
	public ArrayList LoadFile(string path = "", string name = "SecretChatInfo.bak")
	{
		if (path == string.Empty)
		{
			path = Application.persistentDataPath;
		}
		StreamReader streamReader = null;
		try
		{
			streamReader = File.OpenText(path + "//" + name);
		}
		catch
		{
			return new ArrayList();
		}
		string text;
		ArrayList arrayList = new ArrayList();
		while ((text = streamReader.ReadLine()) != null)
		{
			arrayList.Add(text);
		}
		streamReader.Close();
		streamReader.Dispose();
		return arrayList;
	}

	/// <summary>
	/// File.Delete does not throw when the file is absent.
	/// </summary>
	private void DeleteFile(string path = "", string name = "SecretChatInfo.bak")
	{
		if (path == string.Empty)
		{
			path = Application.persistentDataPath;
		}
		File.Delete(path + "//" + name);
	}

	/// <summary>
	/// Converts NGUI color markup to font tags and posts the result as a world system message.
	/// Example: "[ff0000]Hi[-] all" becomes "&lt;font color=#ff0000&gt;Hi&lt;/font&gt; all" before
	/// wrapping.
	/// </summary>
	public void AddSystemMessage(string _content)
	{
		StringBuilder stringBuilder = new StringBuilder(string.Empty);
		List<int> list = new List<int>(10);

        _content = _content.Replace("[-]", "</font>");
        for (int i = 0; i < _content.Length; i++)
		{
			// A tag is a '[' with ']' seven characters later; scanning stops entirely at the first
			// '[' that is too close to the end.
			if (_content[i] == '[')
			{
				if (i + 7 >= _content.Length)
				{
					break;
				}
				if (_content[i + 7] == ']')
				{
					list.Add(i);
				}
			}
		}
		if (list.Count > 0)
		{
			// Text before the first tag is copied as it is.
			stringBuilder.Append(_content.Substring(0, list[0]));
		}
		else
		{
			stringBuilder.Append(_content);
		}
		for (int j = 0; j < list.Count; j++)
		{
			int tagStart = list[j];
			for (int k = tagStart + 1; k < tagStart + 7; k++)
			{
				// Any non-hex character among the six returns from the method, so the message is
				// not posted.
				if (!char.IsDigit(_content[k]) && ('a' > _content[k] || _content[k] > 'f') && ('A' > _content[k] || _content[k] > 'F'))
				{
					return;
				}
			}
			stringBuilder.AppendFormat("<font color=#{0}>", _content.Substring(tagStart + 1, 6));
			if (j == list.Count - 1)
			{
				stringBuilder.Append(_content.Substring(tagStart + 8));
			}
			else
			{
				// Copies the text between this tag's ']' and the next tag.
				stringBuilder.Append(_content.Substring(tagStart + 8, list[j + 1] - (tagStart + 8)));
			}
		}
		ChatData item = new ChatData
		{
			senderID = 0L,
			senderName = string.Empty,
			content = string.Empty
		};
		// Inserts the converted text into language entry 38363, then wraps it in a fixed HTML
		// block that ends with a separator image.
		item.content = Config.GetLanguageWithArgs(38363, new object[]
		{
			stringBuilder
		});
        item.content = string.Format(@"
                <p align=left><font face=Arial size=24 color=red></font></p>
                <p align=left><font size=10 >&nbsp;</p>
                <br/><br/>
                <p align=left>
                    <font size=24 >
                        <font color=red>{0}</font>
                    </font>
                </p>
                <br/><br/>
                <img src='ui_face_atlas/separator'>", item.content);
        this.worldChats.Add(item);
		this.LimitNum(this.worldChats);
		CSystemEventManager.Invoke(ESystemEventType.NewMessage, HeroEraProto.ChatChannel.CHAT_CHANNEL_WORLD);
	}

	/// <summary>
	/// Drops world messages from blacklisted senders; guild messages are not checked. Exceptions
	/// are logged, not rethrown.
	/// </summary>
	private void NewChatDataCallBack(ProtobufCommand com)
	{
		try
		{
			HeroEraProto.ChatMsgStoC chatMsgStoC = (HeroEraProto.ChatMsgStoC)com.Object;
			if (chatMsgStoC.nChannel == 1)
			{
				if (MonoSingleton<FriendDataManager>.Instance().GetBlackInfo((int)chatMsgStoC.uidSender) != null)
				{
					return;
				}
				ChatData item = new ChatData
				{
					senderID = chatMsgStoC.uidSender,
					senderName = chatMsgStoC.szSender,
					content = chatMsgStoC.szContent
				};
				this.worldChats.Add(item);
				this.LimitNum(this.worldChats);
				CSystemEventManager.Invoke(ESystemEventType.NewMessage, HeroEraProto.ChatChannel.CHAT_CHANNEL_WORLD);
			}
			else if (chatMsgStoC.nChannel == 2)
			{
				ChatData item2 = new ChatData
				{
					senderID = chatMsgStoC.uidSender,
					senderName = chatMsgStoC.szSender,
					content = chatMsgStoC.szContent
				};
				this.factionChats.Add(item2);
				this.LimitNum(this.factionChats);
				CSystemEventManager.Invoke(ESystemEventType.NewMessage, HeroEraProto.ChatChannel.CHAT_CHANNEL_GUILD);
			}
		}
		catch (Exception exception)
		{
			Logger.LogException(exception);
		}
	}

	/// <summary>
	/// Unlike TallServerSendChatData, this has no throttle, sends with sub-id 4 and always puts the
	/// local name in the receiver field.
	/// </summary>
	public void SendChatDataToServer(HeroEraProto.ChatChannel channel, string content)
	{
		HeroEraProto.ChatMsgCtoS chatMsgCtoS = new HeroEraProto.ChatMsgCtoS();
		chatMsgCtoS.nChannel = (int)channel;
		chatMsgCtoS.szContent = content;
		chatMsgCtoS.szReceiver = MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Name;
		MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.ChatMsgCtoS>(chatMsgCtoS, 4, 4, null, CmdMainType.NormalCmd, true, false);
	}

	/// <summary>
	/// Removes only one oldest entry, so the list stays at MaxCount only when this runs after every
	/// add.
	/// </summary>
	private void LimitNum(List<ChatData> list)
	{
		if (list.Count > this.MaxCount)
		{
			list.RemoveAt(0);
		}
	}

	/// <summary>
	/// Escapes the text, then replaces each [word] token with an image tag from the face atlas when
	/// a sprite of that name exists, or with the bare word otherwise. Example: "hi [smile]!" gives
	/// "hi&amp;nbsp;&lt;img src='{atlas name}/smile'&gt;!" when the sprite exists.
	/// </summary>
	public string ChangeText(string inputString)
	{
		List<ChatDataManager.ImagePos> list = new List<ChatDataManager.ImagePos>();
		inputString = this.SpecialText(inputString);
		// \w+ cannot match & or ;, so the entities added by SpecialText never form tokens.
		Regex regex = new Regex("\\[\\w+\\]");
		MatchCollection matchCollection = regex.Matches(inputString);
		foreach (Match match in matchCollection)
		{
			ChatDataManager.ImagePos imagePos;
			imagePos.pos = match.Index;
			imagePos.len = match.Value.Length;
			list.Add(imagePos);
		}
		this.strResult.Remove(0, this.strResult.Length);
		int textStart = 0;
		if (list.Count == 0)
		{
			// With no tokens, the whole escaped string is copied.
			int textEnd = inputString.Length - 1;
			this.strResult.AppendFormat("{0}", inputString.Substring(textStart, textEnd - textStart + 1));
		}
		else
		{
			for (int i = 0; i < list.Count; i++)
			{
				int textEnd = list[i].pos - 1;
				// Adjacent tokens leave no text between them; the pos > textStart check then skips
				// the copy.
				if (textEnd < textStart)
				{
					textEnd = textStart;
				}
				int nameStart = list[i].pos + 1;
				// Strips the brackets: for a match at pos with length len, the name spans pos+1 to
				// pos+len-2.
				int nameEnd = list[i].pos + list[i].len - 1 - 1;
				if (list[i].pos > textStart)
				{
					this.strResult.AppendFormat("{0}", inputString.Substring(textStart, textEnd - textStart + 1));
				}
				string text = inputString.Substring(nameStart, nameEnd - nameStart + 1);
				if (this.IsImage(text))
				{
					this.strResult.AppendFormat("<img src='{0}/{1}'>", this.face.name, text);
				}
				else
				{
					this.strResult.AppendFormat("{0}", text);
				}
				textStart = list[i].pos + list[i].len;
				// Text after the last token is copied once.
				if (i == list.Count - 1 && textStart < inputString.Length)
				{
					textEnd = inputString.Length - 1;
					this.strResult.AppendFormat("{0}", inputString.Substring(textStart, textEnd - textStart + 1));
				}
			}
		}
		return this.strResult.ToString();
	}

	/// <summary>
	/// Spaces become &amp;nbsp;, and angle brackets are escaped so that user text is shown
	/// literally instead of being read as tags.
	/// </summary>
	private string SpecialText(string text)
	{
		text = text.Replace(" ", "&nbsp;");
		text = text.Replace("<", "&lt;");
		text = text.Replace(">", "&gt;");
		return text;
	}

	/// <summary>
	/// Returns false when no atlas is set or the atlas has no sprite with this name.
	/// </summary>
	private bool IsImage(string imageName)
	{
		if (this.face == null)
		{
			return false;
		}
		UISpriteData sprite = this.face.GetSprite(imageName);
		return sprite != null;
	}
}
