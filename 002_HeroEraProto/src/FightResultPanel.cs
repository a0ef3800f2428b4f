/*
 * Shows the end-of-fight result screen. OnOpen picks the victory, failure or finish layer from its
 * first argument, plays a sound and starts listening for result events that arrive after the panel
 * opens. Each event handler fills either the reward item row or the damage text label, then raises
 * ReceiveMsg. Statistics sent through SetFightStatiticesData are kept in two lists and shown in
 * another window when the player asks for them. Leaving is blocked for two seconds after opening;
 * leaving clears fight data and asks the main scene manager to update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FightResultPanel : UIWin
{
	private class Item
	{
		public int num;

		public int id;

		public string name;

		public string icon;
	}

	private Transform m_confirmBtn;

	private Transform m_StatiticsBtn;

	/// <summary>
	/// Filled only by SetFightStatiticesData, which clears and refills it on each call, and passed
	/// to the statistics window when its button is clicked.
	/// </summary>
	private List<Race.StatiticsData> m_akMyStatiticesDataList = new List<Race.StatiticsData>();

	private List<Race.StatiticsData> m_akEnemyStatiticesDataList = new List<Race.StatiticsData>();

	private Transform m_failureLayer;

	private Transform m_victoryLayer;

	private Transform m_OverLayer;

	private Action callback;

	private UILabel m_TextShow;

	private AudioSource m_SoundMyAudio;

	/// <summary>
	/// Result code from OnOpen's first argument: 1 victory, 0 failure, 2 finished. It also picks
	/// which layer's item list RefreshData fills and which ladder reward column is read.
	/// </summary>
	private int m_Win;

	/// <summary>
	/// Removes exactly the listeners OnOpen adds, with the same handlers, so after each open/close
	/// pair none of this panel's handlers stay registered.
	/// </summary>
	protected override void OnClose()
	{
		base.OnClose();
		// Hides the damage label so the next open starts without the previous fight's text.
		m_TextShow.gameObject.SetActive(false);
		CSystemEventManager.RemoveEventListener<List<Race.FightReward>>(ESystemEventType.WildMonsterResultShow, WildMonsterResultShow);
		CSystemEventManager.RemoveEventListener<List<Race.FightReward>>(ESystemEventType.LevelResultShow, LevelResultShow);
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.PvpResultShow, PvpResultShow);
		CSystemEventManager.RemoveEventListener<int>(ESystemEventType.LaddderResultShow, LaddderResultShow);
		CSystemEventManager.RemoveEventListener<int>(ESystemEventType.BossDamageShow, ShowBossDamage);
		CSystemEventManager.RemoveEventListener<HeroEraProto.RetAttFactionFBRezultMsg>(ESystemEventType.UnionLevelDamageShow, UnionLevelDamageShow);
		CSystemEventManager.RemoveEventListener<HeroEraProto.RezultRetMsg>(ESystemEventType.LootFoodValueShow, LootFoodValueShow);
		CSystemEventManager.RemoveEventListener<HeroEraProto.RetCrossBattleRezult>(ESystemEventType.CountryDataValueShow, CountryDataValueShow);
		CSystemEventManager.RemoveEventListener<Dictionary<int, Race.StatiticsData>, Dictionary<int, Race.StatiticsData>>(ESystemEventType.SetFightStatiticesData, SetFightStatiticesData);
	}

	protected override void OnInit()
	{
		base.transform.Find("UIPanel/FailureLayer/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48668);
		base.transform.Find("UIPanel/FinishLayer/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48668);
		m_failureLayer = base.transform.Find("UIPanel/FailureLayer");
		m_victoryLayer = base.transform.Find("UIPanel/VictoryLayer");
		m_confirmBtn = m_victoryLayer.Find("Layer/BtnConfirm");
		m_confirmBtn.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48545);
		m_StatiticsBtn = base.transform.Find("UIPanel/BtnFightDate");
		m_StatiticsBtn.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48664);
		m_OverLayer = base.transform.Find("UIPanel/FinishLayer");
		m_TextShow = base.transform.Find("UIPanel/Damage").GetComponent<UILabel>();
		m_TextShow.gameObject.SetActive(false);
		// A new child object under AddAudio carries the AudioSource used for the victory and
		// failure sounds.
		GameObject gameObject = new GameObject();
		gameObject.transform.SetParent(base.transform.Find("AddAudio"), false);
		gameObject.AddComponent<AudioSource>();
		m_SoundMyAudio = gameObject.GetComponent<AudioSource>();
		// All three exit routes do the same thing: raise CleanFightData, then ask the main scene
		// manager to update, passing callback.
		UIEventListener.Get(m_confirmBtn.gameObject).onClick = delegate
		{
			CSystemEventManager.Trigger(ESystemEventType.CleanFightData);
			MonoSingleton<JL_MainSceneDataManage>.instance.UpdateScene(false, 0, callback);
		};
		UIEventListener.Get(m_failureLayer.gameObject).onClick = delegate
		{
			CSystemEventManager.Trigger(ESystemEventType.CleanFightData);
			MonoSingleton<JL_MainSceneDataManage>.instance.UpdateScene(false, 0, callback);
		};
		UIEventListener.Get(m_OverLayer.gameObject).onClick = delegate
		{
			CSystemEventManager.Trigger(ESystemEventType.CleanFightData);
			MonoSingleton<JL_MainSceneDataManage>.instance.UpdateScene(false, 0, callback);
		};
		UIEventListener.Get(m_StatiticsBtn.gameObject).onClick = delegate
		{
			UIManager.Instance().OpenWindow(WinID.JL_FightDate, null, m_akMyStatiticesDataList, m_akEnemyStatiticesDataList);
		};
		base.OnInit();
	}

	private void OpenClick()
	{
		m_confirmBtn.gameObject.SetActive(true);
		m_failureLayer.GetComponent<BoxCollider>().enabled = true;
		m_OverLayer.GetComponent<BoxCollider>().enabled = true;
	}

	protected override void OnOpen(object[] args)
	{
		// The confirm button and the tap-to-close colliders stay off until OpenClick runs two
		// seconds later, so the player cannot leave the result screen at once.
		m_confirmBtn.gameObject.SetActive(false);
		m_StatiticsBtn.gameObject.SetActive(false);
		m_failureLayer.GetComponent<BoxCollider>().enabled = false;
		m_OverLayer.GetComponent<BoxCollider>().enabled = false;
		Invoke("OpenClick", 2f);
		// Empties the reward row. It runs before m_Win is read from args, so the row it picks
		// follows the previous m_Win; on the first open that is the failure layer's row, because
		// m_Win starts at 0.
		RefreshData(new List<Race.FightReward>());
		PlayMagic("ui_3061", "@", base.transform.Find("ParticlePanel"));
		CSystemEventManager.Trigger(ESystemEventType.MissLoad);
		// Results arrive as events after opening, and each handler below updates the screen and
		// then raises ReceiveMsg.
		CSystemEventManager.AddEventListener<List<Race.FightReward>>(ESystemEventType.WildMonsterResultShow, WildMonsterResultShow);
		CSystemEventManager.AddEventListener<List<Race.FightReward>>(ESystemEventType.LevelResultShow, LevelResultShow);
		CSystemEventManager.AddEventListener<int, int>(ESystemEventType.PvpResultShow, PvpResultShow);
		CSystemEventManager.AddEventListener<int>(ESystemEventType.LaddderResultShow, LaddderResultShow);
		CSystemEventManager.AddEventListener<int>(ESystemEventType.BossDamageShow, ShowBossDamage);
		CSystemEventManager.AddEventListener<HeroEraProto.RetAttFactionFBRezultMsg>(ESystemEventType.UnionLevelDamageShow, UnionLevelDamageShow);
		CSystemEventManager.AddEventListener<HeroEraProto.RezultRetMsg>(ESystemEventType.LootFoodValueShow, LootFoodValueShow);
		CSystemEventManager.AddEventListener<HeroEraProto.RetCrossBattleRezult>(ESystemEventType.CountryDataValueShow, CountryDataValueShow);
		CSystemEventManager.AddEventListener<Dictionary<int, Race.StatiticsData>, Dictionary<int, Race.StatiticsData>>(ESystemEventType.SetFightStatiticesData, SetFightStatiticesData);
		// With no arguments, m_Win and the layer visibility keep whatever the previous open set.
		if (args.Length >= 1)
		{
			m_Win = (int)args[0];
			if (m_Win == 1)
			{
				m_victoryLayer.gameObject.SetActive(true);
				m_failureLayer.gameObject.SetActive(false);
				m_OverLayer.gameObject.SetActive(false);
				if (m_SoundMyAudio != null)
				{
					Utils.PlayEffectSound(m_SoundMyAudio, Utils.SetSoundTypeID(106).GetProperty<string>(PID.Pack), Utils.SetSoundTypeID(106).GetProperty<string>(PID.SoundName), 1f);
				}
			}
			else if (m_Win == 0)
			{
				m_victoryLayer.gameObject.SetActive(false);
				m_failureLayer.gameObject.SetActive(true);
				m_OverLayer.gameObject.SetActive(false);
				bool flag = true;
				// The strengthen-help window is skipped only when the player opted out and the
				// saved day of month equals today's. For example, after opting out on the 5th it
				// is skipped again on the 5th of a later month.
				if (PlayerPrefs.GetInt("NoShowHelpStrength", 0) == 1 && DateTime.Now.Day == PlayerPrefs.GetInt("NoShowHelpStrengthDay", -1))
				{
					flag = false;
				}
				if (m_SoundMyAudio != null)
				{
					Utils.PlayEffectSound(m_SoundMyAudio, Utils.SetSoundTypeID(105).GetProperty<string>(PID.Pack), Utils.SetSoundTypeID(105).GetProperty<string>(PID.SoundName), 1f);
				}
				if (flag)
				{
					UIManager.Instance().OpenWindInMainScene(WinID.HelpStrengthenPanel);
				}
			}
			else if (m_Win == 2)
			{
				m_victoryLayer.gameObject.SetActive(false);
				m_failureLayer.gameObject.SetActive(false);
				m_OverLayer.gameObject.SetActive(true);
			}
		}
		base.OnOpen(args);
	}

	/// <summary>
	/// Turns rewards into ItemEntity objects, merges entries with the same id and lays them out as
	/// a row of prefab copies 160 units apart, centred on 0. An empty input only clears the row.
	/// </summary>
	private void RefreshData(List<Race.FightReward> rewardList)
	{
		List<ItemEntity> list = new List<ItemEntity>();
		for (int i = 0; i < rewardList.Count; i++)
		{
			Race.FightReward fightReward = rewardList[i];
			ItemEntity itemEntity = new ItemEntity(fightReward.id);
			itemEntity.Count = rewardList[i].iNum;
			list.Add(itemEntity);
		}
		// Sorting by id puts equal ids next to each other, so the merge loop only has to compare
		// neighbours.
		list.Sort((ItemEntity data_a, ItemEntity data_b) => data_a.Id.CompareTo(data_b.Id));
		for (int j = 0; j < list.Count; j++)
		{
			// After a merge j is decremented, so the same index is checked again and runs of three
			// or more collapse. For example, ids 3,5,5,5 with counts 1,2,2,2 become id 3 with
			// count 1 and id 5 with count 6.
			if (j + 1 < list.Count && list[j].Id == list[j + 1].Id)
			{
				list[j].Count += list[j + 1].Count;
				list.Remove(list[j + 1]);
				j--;
			}
		}
		// Victory and finish results use the victory layer's list; only m_Win 0 uses the failure
		// layer's list.
		Transform transform = m_victoryLayer.Find("Layer/ItemList");
		if (m_Win == 0)
		{
			transform = m_failureLayer.Find("Layer/ItemList");
		}
		if (transform.childCount > 0)
		{
			NGUITools.DestroyChildren(transform);
		}
		if (list.Count <= 0)
		{
			return;
		}
		GameObject original = Resources.Load("UI/ReWardItem") as GameObject;
		// Start x that centres the row on 0. For 4 items it is -320+80 = -240, giving -240, -80,
		// 80 and 240. For 3 items the odd branch gives -160, so the items sit at -160, 0 and 160.
		float num = 0f - (float)(list.Count / 2 * 160) + 80f;
		if (list.Count % 2 == 1)
		{
			num = 0f - (float)(list.Count / 2 * 160);
		}
		float y = 0f;
		for (int k = 0; k < list.Count; k++)
		{
			// data is declared inside the loop, so each click closure opens the detail window for
			// its own item id and count.
			ItemEntity data = list[k];
			GameObject gameObject = UnityEngine.Object.Instantiate(original) as GameObject;
			gameObject.transform.parent = transform.transform;
			gameObject.transform.localPosition = new Vector3(num + (float)k * 160f, y, 0f);
			gameObject.transform.localScale = Vector3.one;
			gameObject.gameObject.SetActive(true);
			gameObject.GetComponentInChildren<UILabel>().text = data.Count.ToString();
			gameObject.transform.Find("Sprite").gameObject.GetComponent<UISprite>().spriteName = data.Icon;
			// The frame sprite name is the item's border string followed by its quality.
			gameObject.GetComponent<UISprite>().spriteName = data.Border + data.Quality;
			UIEventListener.Get(gameObject.gameObject).onClick = delegate
			{
				UIManager.Instance().OpenWindow(WinID.Detail, null, data.Id, data.Count);
			};
		}
	}

	private void WildMonsterResultShow(List<Race.FightReward> rewardList)
	{
		RefreshData(rewardList);
		CSystemEventManager.Trigger(ESystemEventType.ReceiveMsg);
	}

	private void LevelResultShow(List<Race.FightReward> rewardList)
	{
		RefreshData(rewardList);
		CSystemEventManager.Trigger(ESystemEventType.ReceiveMsg);
	}

	private void PvpResultShow(int id, int num)
	{
		List<Race.FightReward> list = new List<Race.FightReward>();
		Race.FightReward item = default(Race.FightReward);
		item.id = id;
		item.iNum = num;
		list.Add(item);
		RefreshData(list);
		CSystemEventManager.Trigger(ESystemEventType.ReceiveMsg);
	}

	private void LaddderResultShow(int LadderScore)
	{
		// The reward comes from the Stair table row keyed by the ladder score. The int array holds
		// the item id at [0] and the count at [1], and losses read a separate column. With no row
		// the item list is left as it was, but ReceiveMsg is still raised.
		Property row = Config.Instance.GetRow(Config.Table.Stair, LadderScore);
		if (row != null)
		{
			List<Race.FightReward> list = new List<Race.FightReward>();
			Race.FightReward item = default(Race.FightReward);
			int[] array = row.GetProperty<int[]>(PID.Fight_reward);
			if (m_Win == 0)
			{
				array = row.GetProperty<int[]>(PID.Fight_reward_failure);
			}
			item.id = array[0];
			item.iNum = array[1];
			list.Add(item);
			RefreshData(list);
		}
		CSystemEventManager.Trigger(ESystemEventType.ReceiveMsg);
	}

	private void ShowBossDamage(int damage)
	{
		m_TextShow.gameObject.SetActive(true);
		m_TextShow.text = string.Format(Config.instance.GetTextById(4317), damage);
		CSystemEventManager.Trigger(ESystemEventType.ReceiveMsg);
	}

	private void UnionLevelDamageShow(HeroEraProto.RetAttFactionFBRezultMsg damage)
	{
		m_TextShow.gameObject.SetActive(true);
		UnionLevelRewardData unionLevelData = MonoSingleton<UnionDataManager>.instance.GetUnionLevelData(damage.fb_lev);
		// If no level data is found, the label is shown with whatever text it already had.
		if (unionLevelData != null)
		{
			// The reward amount shows 0 when is_show is 0; otherwise it is the second entry of
			// Join_Reward.
			int num = (damage.is_show == 0) ? 0 : unionLevelData.Join_Reward[1];
			m_TextShow.text = string.Format(Config.instance.GetTextById(4317), damage.att_hp);
			m_TextShow.text += string.Format(Config.instance.GetTextById(4320), num);
		}
		CSystemEventManager.Trigger(ESystemEventType.ReceiveMsg);
	}

	private void CountryDataValueShow(HeroEraProto.RetCrossBattleRezult data)
	{
		m_TextShow.gameObject.SetActive(true);
		// battle_type 0 shows four lines: damage, exploit, currency and aggression. Any other type
		// shows the aggression line alone.
		if (data.battle_type == 0)
		{
			m_TextShow.text = string.Format(Config.instance.GetTextById(4317), data.diamage);
			m_TextShow.text += string.Format(Config.instance.GetTextById(4374), data.exploit);
			m_TextShow.text += string.Format(Config.instance.GetTextById(4375), data.currency);
			m_TextShow.text += string.Format(Config.instance.GetTextById(4376), data.aggression);
		}
		else
		{
			m_TextShow.text = string.Format(Config.instance.GetTextById(4377), data.aggression);
		}
		CSystemEventManager.Trigger(ESystemEventType.ReceiveMsg);
	}

	private void LootFoodValueShow(HeroEraProto.RezultRetMsg data)
	{
		m_TextShow.gameObject.SetActive(true);
		m_TextShow.text = string.Format(Config.instance.GetTextById(4318), data.rob_num);
		m_TextShow.text += string.Format(Config.instance.GetTextById(4319), data.sys_num);
		CSystemEventManager.Trigger(ESystemEventType.ReceiveMsg);
	}

	/// <summary>
	/// Copies both dictionaries' values into the list fields in enumeration order, replacing their
	/// earlier contents, then reveals the statistics button.
	/// </summary>
	private void SetFightStatiticesData(Dictionary<int, Race.StatiticsData> myStatiticesData, Dictionary<int, Race.StatiticsData> EnemyStatiticesData)
	{
		m_akMyStatiticesDataList.Clear();
		m_akEnemyStatiticesDataList.Clear();
		using (Dictionary<int, Race.StatiticsData>.Enumerator enumerator = myStatiticesData.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<int, Race.StatiticsData> current = enumerator.Current;
				m_akMyStatiticesDataList.Add(current.Value);
			}
		}
		using (Dictionary<int, Race.StatiticsData>.Enumerator enumerator2 = EnemyStatiticesData.GetEnumerator())
		{
			while (enumerator2.MoveNext())
			{
				KeyValuePair<int, Race.StatiticsData> current2 = enumerator2.Current;
				m_akEnemyStatiticesDataList.Add(current2.Value);
			}
		}
		m_StatiticsBtn.gameObject.SetActive(true);
	}
}
