/*
 * Shows a reward window in one of two modes, chosen by the first open argument. Type 0 reads
 * RewardData from JL_MainSceneDataManage, and Type 1 reads the siege bubble count and
 * SiegeRewardData. OnOpen fills the title and content text, clones a hidden item template under
 * the rewards grid for each reward, and passes the same items to ChatDataManager as a reward
 * record. The receive button runs the stored callback and then closes the window. OnClose uses the
 * Type kept from OnOpen to update a flag in a different data manager for each mode.
 */
using HeroEraProto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class JL_GetRewardsPanel : UIWin
{
	private Transform Rewards;
	/// <summary>
	/// The receive button runs this before closing, and the null check lets the button simply close
	/// the window when no callback was set.
	/// </summary>
	private Action confirmCallBack;
	/// <summary>
	/// 0 挂机  1 围剿
	/// </summary>
	private int Type;

	#region UIWindow

	public JL_GetRewardsPanel()
		:base()
	{
	}

	protected override void OnInit()
	{
		base.OnInit();
		// The handler is wired once in OnInit, so it reads confirmCallBack at click time rather
		// than keeping a value from a particular open.
		UIEventListener.Get(transform.Find("BG/ReceiveButton").gameObject).onClick = (obj) =>
		{
			if (confirmCallBack != null)
			{
				confirmCallBack();
			}

			UIManager.Instance().CloseWindow(WinID.JL_GetRewardsPanel);
		};

		transform.Find("BG/ReceiveButton/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48545);
	}

	protected override void OnOpen(params object[] args)
	{
		base.OnOpen(args);
		// args[0] must be a boxed int, or the cast throws. The value stays in Type for OnClose.
		Type = (int)args[0];
		UILabel Title = transform.Find("BG/Title").GetComponent<UILabel>();
		UILabel Content = transform.Find("BG/Content").GetComponent<UILabel>();
		UIGrid Grid = transform.Find("BG/Rewards").GetComponent<UIGrid>();

		Transform RewardsGrid = transform.Find("BG/Rewards");
		GameObject Obj = transform.Find("BG/ItemGrid").gameObject;
		if (Type == 0)
		{
			Title.text = Config.instance.GetTextById(48393);

			Request_HangUp_Reward_Ret HangUpReward = MonoSingleton<JL_MainSceneDataManage>.instance.RewardData;
			if (HangUpReward == null)
			{
				UIManager.Instance().CloseWindow(WinID.JL_GetRewardsPanel);
				return;
			}
			// Integer division truncates, so a continue_time of 59 gives 0 and the window closes
			// at once. A value of 90000 gives 1500, which the format below caps at 1440.
			int HangUpTime = HangUpReward.continue_time/60;
			if (HangUpTime == 0)
			{
				UIManager.Instance().CloseWindow(WinID.JL_GetRewardsPanel);
				return;
			}

			Content.text = string.Format(Config.instance.GetTextById(38401), HangUpTime < 1440 ? HangUpTime : 1440);

			List<RewardsRecord> listHangUp = new List<RewardsRecord>();

			for (int i = 0; i < HangUpReward.item_list.Count; i++)
			{
				Transform Reward = CreateGrid(Obj, RewardsGrid);
				Property prop = Config.instance.GetRow(Config.Table.item, HangUpReward.item_list[i].item_id);
				// The first unknown item id closes the window and stops the loop, so no record is
				// sent for any item.
				if (prop == null)
				{
					UIManager.Instance().CloseWindow(WinID.JL_GetRewardsPanel);
					Logger.LogError("不存在道具ID:" + HangUpReward.item_list[i].item_id);
					return;
				}
				if (Reward != null)
				{
					Reward.GetComponent<UISprite>().spriteName = prop.GetProperty<string>(PID.Icon, string.Empty);
					Reward.Find("Bottom").GetComponent<UISprite>().spriteName = "DK_WuPin_" + prop.GetProperty<int>(PID.Quality, 1);
					Reward.Find("Num").GetComponent<UILabel>().text = HangUpReward.item_list[i].item_num.ToString();
				}
				// A record is added even when CreateGrid returned null, so the record lists every
				// item whether or not it got a grid entry.
				RewardsRecord recoder = new RewardsRecord();

				recoder.itemID = HangUpReward.item_list[i].item_id;
				recoder.itemCount = HangUpReward.item_list[i].item_num;
				listHangUp.Add(recoder);
			}

			MonoSingleton<ChatDataManager>.instance.UpdateMainUIRewardsRecord_GuaJi(Config.instance.GetTextById(48393), listHangUp, HangUpReward.continue_time,
				rewardrecordType.OfflineBenefits);
		}
		else if (Type == 1)
		{
			Title.text = Config.instance.GetTextById(48400);

			int Bubble = MonoSingleton<SiegeDataManage>.instance.SiegeBubbleNum;
			int textID = 0;
			// The content text depends on the bubble count: 100 or more, 80 to 99, or below 80.
			// For example, 85 selects 38421, and the count is also formatted into the text.
			if (Bubble >= 100)
			{
				textID = 38422;
			}
			else if (Bubble >= 80)
			{
				textID = 38421;
			}
			else
			{
				textID = 38420;
			}
			Content.text = string.Format(Config.instance.GetTextById(textID), Bubble);

			List<RewardsRecord> listGather = new List<RewardsRecord>();

			for (int i = 0; i < MonoSingleton<JL_MainSceneDataManage>.instance.SiegeRewardData.Count; i++)
			{


				Transform Reward = CreateGrid(Obj, RewardsGrid);
				Property prop = Config.instance.GetRow(Config.Table.item, MonoSingleton<JL_MainSceneDataManage>.instance.SiegeRewardData[i].item_id);
				if (prop == null)
				{
					UIManager.Instance().CloseWindow(WinID.JL_GetRewardsPanel);
					Logger.LogError("不存在道具ID:" + MonoSingleton<JL_MainSceneDataManage>.instance.SiegeRewardData[i].item_id);
					return;
				}
				if (Reward != null)
				{
					Reward.GetComponent<UISprite>().spriteName = prop.GetProperty<string>(PID.Icon, string.Empty);
					Reward.Find("Bottom").GetComponent<UISprite>().spriteName = "DK_WuPin_" + prop.GetProperty<int>(PID.Quality, 1);
					Reward.Find("Num").GetComponent<UILabel>().text = MonoSingleton<JL_MainSceneDataManage>.instance.SiegeRewardData[i].item_num.ToString();
				}

				RewardsRecord recoder = new RewardsRecord();

				recoder.itemID = MonoSingleton<JL_MainSceneDataManage>.instance.SiegeRewardData[i].item_id;
				recoder.itemCount = MonoSingleton<JL_MainSceneDataManage>.instance.SiegeRewardData[i].item_num;
				listGather.Add(recoder);
			}

			// Here the bubble count fills the place that continue_time takes in the Type 0 call.
			MonoSingleton<ChatDataManager>.instance.UpdateMainUIRewardsRecord_GuaJi(Config.instance.GetTextById(48400), listGather, Bubble, rewardrecordType.Siege);
		}
		else
		{
			UIManager.Instance().CloseWindow(WinID.JL_GetRewardsPanel);
		}
		Grid.Reposition();
	}

	protected override void OnClose()
	{
		base.OnClose();
		// Only Type 0 and Type 1 change a flag; any other value leaves both managers untouched.
		if (Type == 0)
		{
			MonoSingleton<JL_SignInDataManage>.instance.IsOpenRewardsPanal = true;
		}
		if (Type == 1)
		{
			MonoSingleton<JL_MainSceneDataManage>.instance.IsSiegeRewards = false;
		}
	}

	Transform CreateGrid(GameObject Obj, Transform Parent)
	{
		if (Obj != null)
		{
			GameObject obj = GameObject.Instantiate(Obj);
			obj.SetActive(true);
			// Setting parent keeps the world scale, so the local scale is reset to one afterwards
			// to give the clone a unit scale inside the grid.
			obj.transform.parent = Parent;
			obj.transform.localScale = Vector3.one;

			return obj.transform;
		}
		// Returns null for a missing template, and callers then skip setting the icon, quality
		// frame and count.
		return null;
	}

	#endregion
}
