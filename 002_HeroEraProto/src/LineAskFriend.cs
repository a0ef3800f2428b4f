/*
 * Window that lists LINE friends not yet in the game and lets the player send each of them an
 * invite share. OnInit fills the reward panel from the InviteFriends table and sets up the
 * scrolling list. OnOpen then filters the shared NoGameFriendList held by LineManage, draws it and
 * asks for fresh data, which arrives through the ShowNoGameFriendLINE event. Each row gets its
 * name, invite reward and share button, plus an avatar that is either cached or downloaded through
 * DownLoadDataManage. OnClose removes the listeners and frees surplus avatar textures.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public class LineAskFriend : UIWin
{
	private string AskReward = string.Empty;

	private string AskRewardIcon = string.Empty;

	private Transform NoDataTips;

	private UISlider slider;

	private float MaxNum = 50f;

	private ValvaniaWrapContent AllFriendWrapContent;

	private DownLoadData texTure;

	protected override void OnInit()
	{
		base.OnInit();
		UIEventListener.Get(base.transform.Find("BG/ColseButton").gameObject).onClick = delegate(GameObject obj)
		{
			UIManager.Instance().CloseWindow(WinID.LineAskFriend, null);
		};
		this.NoDataTips = base.transform.Find("NoDataTips");
		this.NoDataTips.gameObject.SetActive(false);
		this.NoDataTips.GetComponent<UILabel>().text = Config.instance.GetTextById(48872);
		base.transform.Find("BG/TitleSprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48877);
		base.transform.Find("BoxRight/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48881);
		base.transform.Find("BoxRight/BossInformation/Name").GetComponent<UILabel>().text = Config.instance.GetTextById(48879);
		base.transform.Find("BoxRight/BossInformation/Hp/tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5182);
		this.slider = base.transform.Find("BoxRight/BossInformation/Hp").GetComponent<UISlider>();
		Dictionary<int, Property> table = Config.instance.GetTable(Config.Table.InviteFriends);
		UILabel component = base.transform.Find("BoxRight/BossInformation/Hp/num").GetComponent<UILabel>();
		Dictionary<int, Property>.KeyCollection.Enumerator enumerator = table.Keys.GetEnumerator();
		try
		{
			// Each table key names a child under BoxRight/grid. Rows whose first Reward value has
			// no shop item are skipped entirely, labels included.
			while (enumerator.MoveNext())
			{
				int key = enumerator.Current;
				Property property = table[key];
				int[] property2 = property.GetProperty<int[]>(PID.Reward);
				BaseItem itemData = MonoSingleton<ShopDataManager>.instance.GetItemData(property2[0]);
				if (itemData != null)
				{
					Transform transform = base.transform.Find("BoxRight/grid");
					transform.Find(key.ToString() + "/Sprite (1)").GetComponent<UILabel>().text = property.GetProperty<string>(PID.Description);
					transform.Find(key.ToString() + "/Sprite (2)").GetComponent<UILabel>().text = string.Format("{0}*{1}", itemData.ItemName(true), property2[1]);
					transform.Find(key.ToString() + "/item").GetComponent<UISprite>().spriteName = itemData.ItemIcon;
					transform.Find(key.ToString() + "/item/Border").GetComponent<UISprite>().spriteName = itemData.ItemBottom + itemData.ItemQuality;
					// Overwritten on every row with a valid item, so the slider maximum comes from
					// the last such row in key order. It stays 50 if no row qualifies.
					this.MaxNum = (float)property.GetProperty<int>(PID.Num);
				}
			}
		}
		finally
		{
			((IDisposable)enumerator).Dispose();
		}
		component.text = this.MaxNum.ToString();
		// The reward label and icon come from row 248 of the Price table: its Price column gives
		// the amount shown as "+N", and its Type column gives the item whose icon is used.
		this.AskReward = "+" + Config.instance.GetColumn<int>(Config.Table.Price, 248, 0, PID.Price, 0);
		BaseItem itemData2 = MonoSingleton<ShopDataManager>.instance.GetItemData(Config.instance.GetColumn<int>(Config.Table.Price, 248, 0, PID.Type, 0));
		if (itemData2 != null)
		{
			this.AskRewardIcon = itemData2.ItemIcon;
		}
		this.AllFriendWrapContent = base.transform.Find("BoxLeft/AddList/ScrollView/WrapContent").GetComponent<ValvaniaWrapContent>();
		this.AllFriendWrapContent.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(this.OnInitializeItem_MyFriends);
		this.AllFriendWrapContent.Init(0, MonoSingleton<LineManage>.instance.NoGameFriendList.Count);
		MonoSingleton<LoginDataManager>.instance.ROOTSYSTEM_CS_MAIN_GETSHARECOUNT();
	}

	protected override void OnOpen(object[] args)
	{
		base.OnOpen(args);
		// Filters before drawing, so rows and the empty-state tip reflect only friends that can
		// still be asked.
		this.UpdateData();
		this.SetSlider();
		this.NoDataTips.gameObject.SetActive(MonoSingleton<LineManage>.instance.NoGameFriendList.Count <= 0);
		this.AllFriendWrapContent.Init(0, MonoSingleton<LineManage>.instance.NoGameFriendList.Count);
		CSystemEventManager.AddEventListener(ESystemEventType.ShowNoGameFriendLINE, new CSystemEventManager.EventCallBack(this.ReshData));
		CSystemEventManager.AddEventListener(ESystemEventType.UpdateLineShareNum, new CSystemEventManager.EventCallBack(this.UpdateLineShareNum));
		// The reply is expected through ShowNoGameFriendLINE, which redraws the list in ReshData.
		// The listener is added just above so that reply is not missed.
		MonoSingleton<LineManage>.instance.GetNonGameFriends();
	}

	protected override void OnClose()
	{
		base.OnClose();
		CSystemEventManager.RemoveEventListener(ESystemEventType.ShowNoGameFriendLINE, new CSystemEventManager.EventCallBack(this.ReshData));
		CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateLineShareNum, new CSystemEventManager.EventCallBack(this.UpdateLineShareNum));
		// Trims cached avatar textures so only up to 30 stay loaded after the window closes.
		MonoSingleton<DownLoadDataManage>.instance.DeleteData();
	}

	private void UpdateLineShareNum()
	{
		this.SetSlider();
	}

	private void UpdateData()
	{
		int num = 0;
		// Removes items in place from the list shared through LineManage, and advances the index
		// only when an item is kept. For [A, B, C] with B disallowed: A is kept (index 1), B is
		// removed, and C moves into index 1 and is checked next.
		while (num < MonoSingleton<LineManage>.instance.NoGameFriendList.Count)
		{
			if (!MonoSingleton<LineRecordManage>.instance.CanAskFriend(MonoSingleton<LineManage>.instance.NoGameFriendList[num].LinePlayerMD5))
			{
				MonoSingleton<LineManage>.instance.NoGameFriendList.RemoveAt(num);
			}
			else
			{
				num++;
			}
		}
	}

	public void ReshData()
	{
		this.UpdateData();
		this.AllFriendWrapContent.Init(0, MonoSingleton<LineManage>.instance.NoGameFriendList.Count);
		this.NoDataTips.gameObject.SetActive(MonoSingleton<LineManage>.instance.NoGameFriendList.Count <= 0);
	}

	private void SetSlider()
	{
		base.transform.Find("BoxRight/BossInformation/Hp/EXP").GetComponent<UILabel>().text = MonoSingleton<LineManage>.instance.NowAskNum.ToString();
		// Fill ratio of the current ask count over MaxNum; for example, 10 asks with MaxNum 50
		// gives 0.2.
		this.slider.value = (float)MonoSingleton<LineManage>.instance.NowAskNum / this.MaxNum;
	}

	/// <summary>
	/// Called by the wrap content whenever a pooled row is bound to a list position. Row
	/// GameObjects are reused, so every visible field is rewritten here. A realIndex outside the
	/// list leaves the row as it was.
	/// </summary>
	private void OnInitializeItem_MyFriends(GameObject go, int wrapIndex, int realIndex)
	{
		if (go.GetComponent<FriendImage>() == null)
		{
			go.AddComponent<FriendImage>();
		}
		if (realIndex >= 0)
		{
			if (realIndex < MonoSingleton<LineManage>.instance.NoGameFriendList.Count)
			{
				LineFriendData kData = MonoSingleton<LineManage>.instance.NoGameFriendList[realIndex];
				// The downloaded avatar (Player_B) is shown only when icon display is on and a
				// texture is cached; otherwise the role icon (Player_A) is shown.
				bool flag = MonoSingleton<LineManage>.instance.IsShowLineIcon && kData.LinePlayerImage != null;
				go.transform.Find("Player_A").gameObject.SetActive(!flag);
				go.transform.Find("Player_B").gameObject.SetActive(flag);
				go.transform.Find("Player_A").GetComponent<UISprite>().spriteName = Config.instance.GetRoleIconInId(MonoSingleton<LineManage>.instance.NoGameFriendList[realIndex].LineIconID);
				go.transform.Find("Player_A").GetComponent<UISprite>().spriteName = Config.instance.GetRoleIconInId(MonoSingleton<LineManage>.instance.NoGameFriendList[realIndex].LineIconID);
				string Name = MonoSingleton<LineManage>.instance.NoGameFriendList[realIndex].LinePlayerName;
				go.transform.Find("Info/Name").GetComponent<UILabel>().text = this.GetName(Name);
				go.transform.Find("Reward").GetComponent<UISprite>().spriteName = this.AskRewardIcon;
				go.transform.Find("Reward/BtnName").GetComponent<UILabel>().text = this.AskReward;
				go.transform.Find("BtnAdd/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48878);
				// Replaces rather than adds the handler, so a recycled row never keeps a click for
				// its previous friend. The share uses the friend captured for this row, so it
				// targets the same friend even if the list changed in the meantime.
				UIEventListener.Get(go.transform.Find("BtnAdd").gameObject).onClick = delegate(GameObject obj)
				{
					// Ispermission takes two callbacks. The first shows tip 40253, whose confirm
					// starts account linking. The second shows tip 40262 with the friend's name,
					// whose confirm sends the share to that friend.
					MonoSingleton<LineManage>.instance.Ispermission(delegate
					{
						UITipManager.Instance().ShowTipByID(40253, delegate
						{
						}, delegate
						{
							MonoSingleton<LineManage>.instance.LianDongAccount();
						}, string.Empty, string.Empty, new object[0]);
					}, delegate
					{
						// Each UTF-16 surrogate code unit is replaced with a visible placeholder
						// before the name goes into the tip text.
						string name3 = Regex.Replace(Name, "\\p{Cs}", "口");
						UITipManager.Instance().ShowTipByID(40262, delegate
						{
						}, delegate
						{
							MonoSingleton<LineManage>.instance.ShareMessage(kData.LinePlayerID, kData.LinePlayerMD5);
						}, string.Empty, string.Empty, new object[]
						{
							name3
						});
					});
				};
				// Recording the row's player ID lets DownLoadDataManage drop a late callback if
				// this row has since been reused for another friend.
				FriendImage component = go.GetComponent<FriendImage>();
				component.PlayerID = kData.LinePlayerID;
				if (MonoSingleton<LineManage>.instance.IsShowLineIcon)
				{
					UITexture componentImage = go.transform.Find("Player_B").GetComponent<UITexture>();
					if (kData.LinePlayerImage != null)
					{
						Debug.Log("image has exist!!!!");
						go.transform.Find("Player_A").gameObject.SetActive(false);
						go.transform.Find("Player_B").gameObject.SetActive(true);
						componentImage.mainTexture = kData.LinePlayerImage;
					}
					else
					{
						Debug.Log("image not exist!!!!");
						go.transform.Find("Player_A").gameObject.SetActive(true);
						go.transform.Find("Player_B").gameObject.SetActive(false);
						// The role icon stays visible until the download finishes. The callback
						// then switches this row to the texture, but only if the row still belongs
						// to this friend.
						MonoSingleton<DownLoadDataManage>.instance.DownLoadPlayerImage(kData, component, delegate(Texture2D value)
						{
							go.transform.Find("Player_A").gameObject.SetActive(false);
							go.transform.Find("Player_B").gameObject.SetActive(true);
							componentImage.mainTexture = value;
						});
					}
				}
			}
		}
	}

	/// <summary>
	/// Shortens a display name by weight. ASCII digits and letters count 1 and any other character
	/// counts 2, after surrogates are replaced. Once the running weight reaches 16, the characters
	/// taken so far plus "..." are returned. A 20-letter Latin name becomes its first 16 letters
	/// plus "...". A name whose total weight stays below 16 is returned unchanged.
	/// </summary>
	private string GetName(string name)
	{
		name = Regex.Replace(name, "\\p{Cs}", "口");
		int num = 0;
		char[] array = name.ToCharArray();
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = 0; i < array.Length; i++)
		{
			stringBuilder.Append(array[i]);
			if (array[i] >= '0' && array[i] <= '9')
			{
				num++;
			}
			else if ((array[i] >= 'A' && array[i] <= 'Z') || (array[i] >= 'a' && array[i] <= 'z'))
			{
				num++;
			}
			else
			{
				num += 2;
			}
			if (num >= 16)
			{
				return stringBuilder.ToString() + "...";
			}
		}
		return name;
	}
}
