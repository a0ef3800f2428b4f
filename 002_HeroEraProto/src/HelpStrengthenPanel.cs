/*
 * Shows a list of shortcut entries built from the Fc_Skip table, keeping only rows whose level the
 * player has reached, and opens another window when an entry is clicked. OnInit caches the
 * controls, sets the fixed texts and wires the handlers once. OnOpen rebuilds DataList and
 * restarts the wrap content, which then calls OnInitializeItem for each visible row so InitItem
 * can fill it. A toggle stores a "do not show" flag and the day of the month in PlayerPrefs.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class HelpStrengthenPanel : UIWin
{
	private Transform ConfirmBtn;
	private UIScrollView scrollView;
	private ValvaniaWrapContent wrapContent;
	private Transform IsSelectNoShow;
	private Transform SelectSprite;

	/// <summary>
	/// Rebuilt on every OnOpen. Its order follows the table dictionary's enumeration order, and the
	/// wrap content's realIndex indexes into it.
	/// </summary>
	private List< HelpStrengthenData > DataList = new List< HelpStrengthenData >();

	protected override void OnClose()
	{
		base.OnClose();
	}

	protected override void OnInit()
	{
		ConfirmBtn = transform.Find("MainContainer/BtnConfirm");

		ConfirmBtn.Find("BtnName").GetComponent< UILabel >().text = Config.instance.GetTextById(48545);

		transform.Find("MainContainer/StaticObject/BG/DESC").GetComponent< UILabel >().text = Config.instance.GetTextById(48696);

		UIEventListener.Get(ConfirmBtn.gameObject).onClick = OnConfirm;

		scrollView = transform.Find("MainContainer/ScrollView").GetComponent< UIScrollView >();
		wrapContent = transform.Find("MainContainer/ScrollView/ItemList").GetComponent< ValvaniaWrapContent >();
		wrapContent.onInitializeItem = OnInitializeItem;

		IsSelectNoShow = transform.Find("MainContainer/SelectNoMore");

		IsSelectNoShow.Find("Tips").GetComponent< UILabel >().text = Config.instance.GetTextById(48806);

		SelectSprite = IsSelectNoShow.Find("Select");

		UIEventListener.Get(IsSelectNoShow.gameObject).onClick = OnClickIsSelectNoShow;

		base.OnInit();
	}

	protected override void OnOpen(object[] args)
	{
		int PlayerLevel = MonoSingleton< CPlayerDataManger >.instance.AttributeData.Level;

		DataList.Clear();

		Dictionary< int, Property >.Enumerator enm = Config.Instance.GetTable(Config.Table.Fc_Skip).GetEnumerator();

		while(enm.MoveNext())
		{
			var tRowIter = enm.Current;
			var tRow = tRowIter.Value;

			if(tRow == null) continue;
			
			int lv = tRow.GetProperty< int >(PID.Level, 0);

			// A row is kept when the player's level is at least the row's level. A missing level
			// reads as 0, so such rows always show. Example: at player level 10, rows with levels
			// 0 to 10 are kept.
			if(PlayerLevel >= lv)
			{
				HelpStrengthenData hsd = new HelpStrengthenData();
				hsd.id = tRow.GetProperty< int >(PID.Id, 0);
				hsd.icon = tRow.GetProperty< string >(PID.Icon, string.Empty);
				hsd.descrip = tRow.GetProperty< string >(PID.Description, string.Empty);
				hsd.level = lv;

				DataList.Add(hsd);
			}
		}
		
		// Restarts the wrap content from index 0 with the new count. With an empty list, no item
		// is initialized.
		wrapContent.Init(0, DataList.Count);

		SelectSprite.gameObject.SetActive(false);

		base.OnOpen(args);
	}

	private class HelpStrengthenData
	{
		public int id;
		public string descrip = string.Empty;
		public string icon = string.Empty;
		public int level;
	}


	private void OnConfirm(GameObject go)
	{
		UIManager.Instance().CloseWindow(WinID.HelpStrengthenPanel);
	}

	private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
	{
		// The wrap content can ask for indices outside the data; those items are left as they are.
		if(realIndex >= 0 && realIndex < DataList.Count)
		{
			InitItem(go.transform, DataList[realIndex]);
		}
	}

	private void InitItem(Transform item, HelpStrengthenData itemEntity)
	{
		// The click closure captures this id. The handler is replaced each time a recycled item is
		// bound to another row.
		int id = itemEntity.id;

		item.GetComponent< UISprite >().spriteName = itemEntity.icon;
		item.Find("Tips").GetComponent< UILabel >().text =  itemEntity.descrip;
		UIEventListener.Get(item.gameObject).onClick = (GameObject go) => {
			OnStrengthenItem(id);
		};		
		
	}

	/// <summary>
	/// Ids 1 to 7 each open a window, some with two arguments; any other id does nothing.
	/// </summary>
	private void OnStrengthenItem(int id)
	{
		if(id == 1){//开启将领竞技
			UIManager.Instance().OpenWindow(WinID.JL_GeneralsArena);
		}else if(id == 2){//开启装备系统
			UIManager.Instance().OpenWindow(WinID.EquipPanel);
		}else if(id == 3){//开启兵团锻造
			UIManager.Instance().OpenWindow(WinID.JL_SoldierControl, null, new object[]{1, 1});
		}else if(id == 4){//开启将领科技
			UIManager.Instance().OpenWindow(WinID.JL_HeroControl, null, new object[]{0, 1});
		}else if(id == 5){//开启技能升级
			UIManager.Instance().OpenWindow(WinID.JL_HeroControl, null, new object[]{0, 0});
		}else if(id == 6){//开启将领培养
			UIManager.Instance().OpenWindow(WinID.JL_HeroControl, null, new object[]{0, 2});
		}else if(id == 7){//开启兵团功能
			UIManager.Instance().OpenWindow(WinID.JL_SoldierControl, null, new object[]{1, 0});
		}
	}

	private void OnClickIsSelectNoShow(GameObject _Obj)
	{
		// Toggles the flag between 0 and 1. When turning it on, it also saves the current day of
		// the month (1 to 31), and Save writes both values.
		if(PlayerPrefs.GetInt("NoShowHelpStrength", 0) == 0)
		{
			SelectSprite.gameObject.SetActive(true);
			PlayerPrefs.SetInt("NoShowHelpStrength", 1);
			DateTime dateTime = DateTime.Now;
			int day = dateTime.Day;
			PlayerPrefs.SetInt("NoShowHelpStrengthDay", day);
		}
		else
		{
			SelectSprite.gameObject.SetActive(false);
			PlayerPrefs.SetInt("NoShowHelpStrength", 0);
		}
		PlayerPrefs.Save();
	}
}
