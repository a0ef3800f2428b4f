/*
 * Drives a holiday event window with two tabs: a sign-in list backed by HolidayList and an
 * exchange list backed by HolidayConvertList, both held by ActivityDataManage. NowSelectType picks
 * the tab, and the tab clicks, the two system events and OnOpen set or read it before the wrap
 * content is filled. InitializeItemTabBtn then routes each row to SetDataValue_TabBtn or
 * SetDataValueHoliday. Each refresh registers a countdown on the shared game timer for the tab's
 * time value, and once both countdown callbacks have fired, a later refresh shows a tip and closes
 * the window. Reward slots a row does not need are parked in TempGameObjectList and reused by
 * later rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HolidayPanel : UIWin
{
	private ConvertType NowSelectType = ConvertType.HolidayRegister;
	/// <summary>
	/// Cleared only by the countdown callbacks in SetHolidayData. Once both are false, the next
	/// SetHolidayData call closes the window.
	/// </summary>
	private bool IsOpenRegister = true;
	private bool IsOpenConvert = true;
	
	private Transform LoginBtn;
	private Transform ConvertBtn;
		
	private UILabel TimeTips;
    private ValvaniaWrapContent HolidayWrapContent;

	/// <summary>
	/// Pool of award slots taken out of rows. Pooled objects sit under the AwardList's parent, so
	/// they drop out of the grid layout and its childCount. Both row kinds share this pool.
	/// </summary>
	private List<GameObject> TempGameObjectList = new List<GameObject>();

	/// <summary>
	/// Time values from rows 1 and 2 of the HolidayTime table, passed to TimeControl and
	/// CountdownData.
	/// </summary>
	private int LoginTimes;
	private int ConvertTimes;
	private string LoginText;
	private string ConvertText;

	private int MyPiecesNums;
	/// <summary>
	/// Set by a tab click so the next SetHolidayData restarts the list from the top. Event-driven
	/// calls leave it false and refresh in place.
	/// </summary>
	private bool isOnClick = false;
	
	//初始化脚本
	protected override void OnInit() 
	{
		base.OnInit();

        LoginBtn = transform.Find("MainContainer/LoginBtn");
        LoginBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48551);

        ConvertBtn = transform.Find("MainContainer/ConvertBtn");
        ConvertBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48550);

		HolidayWrapContent = transform.Find("MainContainer/BoxRight/GameObject/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();

        TimeTips = transform.Find("MainContainer/Time/Label").GetComponent<UILabel>();
        TimeTips.text = Config.instance.GetTextById(4028);

		// Row 1 feeds the sign-in tab and row 2 the exchange tab.
		Property Holiday1 = Config.instance.GetRow(Config.Table.HolidayTime, 1);
        LoginTimes = Holiday1.GetProperty<int>(PID.Time);
        LoginText = Holiday1.GetProperty<string>(PID.Description);

        Property Holiday2 = Config.instance.GetRow(Config.Table.HolidayTime, 2);
        ConvertTimes = Holiday2.GetProperty<int>(PID.Time);
        ConvertText = Holiday2.GetProperty<string>(PID.Description);

		UIEventListener.Get(transform.Find("MainContainer/BtnClose").gameObject).onClick = (GameObject obj) =>
        {
            UIManager.Instance().CloseWindow(WinID.HolidayPanel);
        };
		
		UIEventListener.Get(LoginBtn.gameObject).onClick = (GameObject obj) =>
        {
			NowSelectType = ConvertType.HolidayRegister;
			isOnClick = true;
			SetHolidayData();
        };
		
		UIEventListener.Get(ConvertBtn.gameObject).onClick = (GameObject obj) =>
        {
			NowSelectType = ConvertType.HolidayConvert;
			isOnClick = true;
			SetHolidayData();
        };

		// Runs here with the default sign-in type, before OnOpen has chosen the tab.
		SetHolidayData();
	}
	
	//打开窗口调用
	protected override void OnOpen(object[] args) 
	{
		base.OnOpen(args);

		// Added on every open and removed in OnClose, so each open is paired with one close.
		CSystemEventManager.AddEventListener(ESystemEventType.SetHolidayData, SetHolidayData);
		CSystemEventManager.AddEventListener(ESystemEventType.UpdateHolidayData, UpdateHolidayData);

		LoginBtn.gameObject.SetActive(true);
		ConvertBtn.gameObject.SetActive(true);

		NowSelectType = ConvertType.HolidayRegister;

        LoginBtn.Find("Icon").gameObject.SetActive(true);
        ConvertBtn.Find("Icon").gameObject.SetActive(false);
		
		// Element 0 of TimeControl is read as a bool. False hides the sign-in button, switches to
		// the exchange tab and moves the exchange button into the freed place.
		if((bool)MonoSingleton<C_GameTimer>.instance.TimeControl(LoginTimes)[0] == false)
        {
			NowSelectType = ConvertType.HolidayConvert;
            LoginBtn.gameObject.SetActive(false);
			ConvertBtn.localPosition = new Vector3(-500, 400, 0);
            LoginBtn.Find("Icon").gameObject.SetActive(false);
            ConvertBtn.Find("Icon").gameObject.SetActive(false);
        }

		// Checked after the sign-in test, so when both times report false the type ends as sign-in
		// with both buttons hidden.
		if((bool)MonoSingleton<C_GameTimer>.instance.TimeControl(ConvertTimes)[0] == false)
        {
			NowSelectType = ConvertType.HolidayRegister;
            ConvertBtn.gameObject.SetActive(false);
            LoginBtn.Find("Icon").gameObject.SetActive(false);
            ConvertBtn.Find("Icon").gameObject.SetActive(false);
        }

		HolidayWrapContent.onInitializeItem = InitializeItemTabBtn;
        // The count must come from the list that matches NowSelectType, because
        // InitializeItemTabBtn indexes that same list.
        HolidayWrapContent.Init(0, NowSelectType == ConvertType.HolidayConvert ? MonoSingleton<ActivityDataManage>.instance.HolidayConvertList.Count : MonoSingleton<ActivityDataManage>.instance.HolidayList.Count);
        transform.Find("MainContainer/Name").GetComponent<UILabel>().text = NowSelectType == ConvertType.HolidayConvert ? ConvertText : LoginText;
	}

	protected override void OnClose()
	{
		base.OnClose();

		CSystemEventManager.RemoveEventListener(ESystemEventType.SetHolidayData, SetHolidayData);
		CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateHolidayData, UpdateHolidayData);
	}

	private void SetHolidayData()
	{
		// Each call adds a new countdown for the current tab's time, writing to the Time label.
		// Both blocks test the same field, so at most one of them runs.
		if( NowSelectType == ConvertType.HolidayRegister)
		{
			CountdownData HolidayData = new CountdownData(LoginTimes, transform.Find("MainContainer/Time").GetComponent<UILabel>(), GameTimeType.GameTime_Normal, () => { 
				IsOpenRegister = false;
			});
        	MonoSingleton<C_GameTimer>.instance.AddCountdownData(HolidayData);

			// A tab click reinitializes from index 0 so the new list starts at the top. Otherwise
			// only the data count is updated and the visible rows are redrawn without moving the
			// scroll.
			if(isOnClick == true)
			{
				HolidayWrapContent.Init(0, MonoSingleton<ActivityDataManage>.instance.HolidayList.Count);
				isOnClick = false;
			}
			else
			{
				HolidayWrapContent.m_dataCount = MonoSingleton<ActivityDataManage>.instance.HolidayList.Count;
				HolidayWrapContent.DelDataRefresh();

				HolidayWrapContent.RefreshChildData(false);
			}
			
            transform.Find("MainContainer/Name").GetComponent<UILabel>().text = LoginText;
            LoginBtn.Find("Icon").gameObject.SetActive(true);
            ConvertBtn.Find("Icon").gameObject.SetActive(false);
		}
		
		if( NowSelectType == ConvertType.HolidayConvert)
		{
			CountdownData HolidayData2 = new CountdownData(ConvertTimes, transform.Find("MainContainer/Time").GetComponent<UILabel>() ,GameTimeType.GameTime_Normal, () => { 
				IsOpenConvert = false;
			});
        	MonoSingleton<C_GameTimer>.instance.AddCountdownData(HolidayData2);

			if(isOnClick == true)
			{
				HolidayWrapContent.Init(0, MonoSingleton<ActivityDataManage>.instance.HolidayConvertList.Count);
				isOnClick = false;
			}
			else
			{
				HolidayWrapContent.m_dataCount = MonoSingleton<ActivityDataManage>.instance.HolidayConvertList.Count;
				HolidayWrapContent.DelDataRefresh();

				HolidayWrapContent.RefreshChildData(false);
			}

            transform.Find("MainContainer/Name").GetComponent<UILabel>().text = ConvertText;
            LoginBtn.Find("Icon").gameObject.SetActive(false);
            ConvertBtn.Find("Icon").gameObject.SetActive(true);
		}

		// Both flags are cleared only from countdown callbacks, so the window closes here only
		// after both countdowns have ended and a later refresh reaches this line.
		if(IsOpenConvert == false && IsOpenRegister == false)
		{
			UITipManager.Instance().ShowTipByID(1719, ()=>{ 
				UIManager.Instance().CloseWindow(ID);
			});
		}
	}

	private void UpdateHolidayData()
	{
		if( NowSelectType == ConvertType.HolidayRegister)
		{
			// Works like SetHolidayData, except the countdown callback shows the tip and closes
			// the window directly. The data count is not updated, so only the contents of the
			// current rows are redrawn.
			CountdownData HolidayData = new CountdownData(LoginTimes, transform.Find("MainContainer/Time").GetComponent<UILabel>(), GameTimeType.GameTime_Normal, () => { 
			UITipManager.Instance().ShowTipByID(1719, ()=>{ 
				UIManager.Instance().CloseWindow(ID);
			});
			});
        	MonoSingleton<C_GameTimer>.instance.AddCountdownData(HolidayData);

			HolidayWrapContent.RefreshChildData(false);

            transform.Find("MainContainer/Name").GetComponent<UILabel>().text = LoginText;
            LoginBtn.Find("Icon").gameObject.SetActive(true);
            ConvertBtn.Find("Icon").gameObject.SetActive(false);
		}
		
		if( NowSelectType ==ConvertType.HolidayConvert)
		{
			CountdownData HolidayData2 = new CountdownData(ConvertTimes, transform.Find("MainContainer/Time").GetComponent<UILabel>() ,GameTimeType.GameTime_Normal, () => { 
			UITipManager.Instance().ShowTipByID(1719, ()=>{ 
				UIManager.Instance().CloseWindow(ID);
			});
			});
        	MonoSingleton<C_GameTimer>.instance.AddCountdownData(HolidayData2);

			HolidayWrapContent.RefreshChildData(false);

            transform.Find("MainContainer/Name").GetComponent<UILabel>().text = ConvertText;
            LoginBtn.Find("Icon").gameObject.SetActive(false);
            ConvertBtn.Find("Icon").gameObject.SetActive(true);
		}
	}

    private void InitializeItemTabBtn(GameObject Obj, int Index, int DataIndex)
    {
		if(NowSelectType == ConvertType.HolidayRegister)
		{
	        // The bounds check skips any index the wrap content asks for beyond the list.
	        if (DataIndex >= 0 && DataIndex < MonoSingleton<ActivityDataManage>.instance.HolidayList.Count)
        	{
            	SetDataValue_TabBtn(Obj.transform, MonoSingleton<ActivityDataManage>.instance.HolidayList[DataIndex]);
        	}
		}
		else
		{
			if (DataIndex >= 0 && DataIndex < MonoSingleton<ActivityDataManage>.instance.HolidayConvertList.Count)
        	{
            	SetDataValueHoliday(Obj.transform, MonoSingleton<ActivityDataManage>.instance.HolidayConvertList[DataIndex]);
        	}
		}
    }

    /// <summary>
    /// Fills an exchange row with the item to receive, the progress text, an exchange button and
    /// the required pieces. PiecesId and PiecesNumber are read at the same index.
    /// </summary>
    private void SetDataValueHoliday(Transform T, HolidayConvert data)
    {
		T.Find("Item").gameObject.SetActive(true);
		T.Find("QuestName").gameObject.SetActive(false);
		T.Find("Progress").gameObject.SetActive(true);
		T.Find("Progress").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4027), data.ConvertNum, data.Count);

        BaseItem temp = MonoSingleton<ShopDataManager>.instance.GetItemData(data.ItemId);

		T.Find("Item").GetComponent<UISprite>().spriteName = temp.ItemIcon;
        T.Find("Item/Num").GetComponent<UILabel>().text = data.ItemNumber.ToString();
		T.Find("Item/Border").GetComponent<UISprite>().spriteName = temp.ItemBottom + temp.ItemQuality;

		T.Find("Finish").gameObject.SetActive(false);
		T.Find("Btn").gameObject.SetActive(true);
		T.Find("Btn").GetComponent<UISprite>().spriteName = "BUT_01";

        int cId = data.ItemId;
        int cNum = data.ItemNumber;
        T.Find("Bg").gameObject.SetActive(false);

        UIEventListener.Get(T.Find("Item").gameObject).onClick = (GameObject go) =>
        {
            UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { cId, cNum });
        };

        T.Find("Btn/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48552);

        UIEventListener.Get(T.Find("Btn").gameObject).onClick = (GameObject obj) =>
        {
			// With ConvertNum at 0, a popup is shown and no exchange request is sent. The value is
			// read when the button is clicked, not when the row is bound.
			if(data.ConvertNum == 0)
			{
				UITipManager.Instance().ShowPopupsById(40067);
				return;
			}
			MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_REQ_FESTIVAL_EXCHANGE(data.Id);
		};

		Transform AwardList = T.Find("AwardList");
        int NowCount = AwardList.childCount;
        //如果UI中给出的Item数量小于表中数量,则复制补齐
        if (AwardList.childCount > 0 && data.PiecesId.Length > NowCount)
        {
            // Adds the missing slots, taking the first pooled object if there is one and cloning
            // child 0 otherwise. This needs at least one slot in the row, which is why childCount
            // is tested first. Example: 2 slots and 4 pieces adds 2 slots.
            for (int i = 0; i < data.PiecesId.Length - NowCount; i++)
            {
                GameObject go = null;
	            for (int j = 0; j < TempGameObjectList.Count; j++)
                {
                    go = TempGameObjectList[j];
                    TempGameObjectList.Remove(TempGameObjectList[j]);
	                break;
                }
                
                if (go == null)
                    go = UnityEngine.Object.Instantiate(AwardList.GetChild(0).gameObject) as GameObject;
                go.gameObject.SetActive(false);
                go.transform.SetParent(AwardList, false);
                go.transform.localScale = Vector3.one;
            }
        }


        //上面补齐的Item就不引用了,根据needfeature中Itemlist的统一预设,先了藏掉，然后根据数据来刷新是否显示.
        for (int i = 0; i < AwardList.childCount; i++)
        {
            AwardList.GetChild(i).gameObject.SetActive(false);
        }

		// Counts the pieces the bag holds enough of. A slot whose item lookup returns null is
		// still shown but keeps its previous contents and is not counted.
		int haveHaveChip = 0;
        for (int i = 0; i < AwardList.childCount; i++)
        {
            Transform Trans = AwardList.GetChild(i);
            if (i < data.PiecesId.Length)
            {
                Trans.gameObject.SetActive(true);
                BaseItem temp2 = MonoSingleton<ShopDataManager>.instance.GetItemData(data.PiecesId[i]);
				if(temp2 != null)
				{
					temp2.ItemNum = MonoSingleton<BagDataManager>.instance.GetPropNum(temp2.ItemID);

					Trans.GetComponent<UISprite>().spriteName = temp2.ItemIcon;
					Trans.Find("Border").GetComponent<UISprite>().spriteName = temp2.ItemBottom + temp2.ItemQuality;
					// Shows owned/required, prefixed with an NGUI color tag when the bag holds too
					// few. Example: 3 owned and 5 required gives [FF0005]3/5.
					Trans.Find("Num").GetComponent<UILabel>().text = (data.PiecesNumber[i] <= temp2.ItemNum)? temp2.ItemNum + "/" + data.PiecesNumber[i] : "[FF0005]" +  temp2.ItemNum + "/" +  data.PiecesNumber[i];
					// Copied to locals so each slot's click closure keeps its own id and amount.
					int ID = data.PiecesId[i];
					int Num = data.PiecesNumber[i];

					if(temp2.ItemNum >= data.PiecesNumber[i])
					{
						haveHaveChip++;
					}

					UIEventListener.Get(Trans.gameObject).onClick = (GameObject go) =>
					{
						UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { ID, Num});
					};
				}
                
            }
            else
            {
                Trans.gameObject.SetActive(false);//先将owner设置为不显示
                TempGameObjectList.Add(Trans.gameObject);//然后将owner加入表池
            }
        }

		// The button is greyed unless every piece is satisfied and ConvertNum is above 0. Example:
		// with 2 of 3 pieces met, it stays grey.
		Utils.GreyObject(T.Find("Btn"), ((haveHaveChip < data.PiecesId.Length) || (!(data.ConvertNum > 0))), true, true, false);

        //遍历表池,统一Reparent()
        for (int i = 0; i < TempGameObjectList.Count; i++)
        {
            TempGameObjectList[i].transform.SetParent(AwardList.parent, false);
        }
		
		// Lays out only the slots still under AwardList, after pooled slots have been moved out.
		AwardList.GetComponent<UIGrid>().Reposition();
	}

	/// <summary>
	/// Fills a sign-in row with a title from data.Id, rewards with fixed amounts and a sign button
	/// driven by IsGet. A value of 2 shows Finish and hides the button, 0 uses BUT_01, and any
	/// other value uses BUT_02.
	/// </summary>
	private void SetDataValue_TabBtn(Transform T, Holiday data)
    {
		T.Find("Item").gameObject.SetActive(false);
		T.Find("QuestName").gameObject.SetActive(true);
		T.Find("Progress").gameObject.SetActive(false);
        T.Find("QuestName").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4024), data.Id);
		T.Find("Finish").gameObject.SetActive(data.IsGet == 2);
		T.Find("Btn").gameObject.SetActive(data.IsGet != 2);
		T.Find("Btn").GetComponent<UISprite>().spriteName = "BUT_02";

		T.Find("Btn/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
        T.Find("Bg").gameObject.SetActive(true);
		// Clears any grey that SetDataValueHoliday may have left on a recycled item.
		Utils.GreyObject(T.Find("Btn"), false, true, true, false);

		if(data.IsGet == 0)
			T.Find("Btn").GetComponent<UISprite>().spriteName = "BUT_01";

        UIEventListener.Get(T.Find("Btn").gameObject).onClick = (GameObject obj) =>
        {
				// Only one row can send the sign request: the player must not have signed yet
				// (IsSign not 1), and data.Id must equal SignNum + 1. Example: with SignNum 2,
				// only the row with Id 3 sends the request; any other click shows a popup.
				if(MonoSingleton<ActivityDataManage>.instance.IsSign == 1 || data.Id-1 != MonoSingleton<ActivityDataManage>.instance.SignNum)
				{
					UITipManager.Instance().ShowPopupsById(3115);
					return;
				}
				MonoSingleton<ActivityDataManage>.instance.ROOTSYSTEM_CS_REQ_FESTIVAL_SIGN();
        };

		Transform AwardList = T.Find("AwardList");
        int NowCount = AwardList.childCount;

        // Pads and pools reward slots the same way as SetDataValueHoliday, using the shared
        // TempGameObjectList.
        if (AwardList.childCount > 0 && data.Reward.Length > NowCount)
        {
            for (int i = 0; i < data.Reward.Length - NowCount; i++)
            {
                GameObject go = null;
	            for (int j = 0; j < TempGameObjectList.Count; j++)
                {
                    go = TempGameObjectList[j];
                    TempGameObjectList.Remove(TempGameObjectList[j]);
	                break;
                }
                
                if (go == null)
                    go = UnityEngine.Object.Instantiate(AwardList.GetChild(0).gameObject) as GameObject;
                go.gameObject.SetActive(false);
                go.transform.SetParent(AwardList, false);
                go.transform.localScale = Vector3.one;
            }
        }

        for (int i = 0; i < AwardList.childCount; i++)
        {
            AwardList.GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < AwardList.childCount; i++)
        {
            Transform Trans = AwardList.GetChild(i);
            if (i < data.Reward.Length)
            {
                Trans.gameObject.SetActive(true);
                BaseItem temp2 = MonoSingleton<ShopDataManager>.instance.GetItemData(data.Reward[i]);
				if(temp2 != null)
				{
					Trans.GetComponent<UISprite>().spriteName = temp2.ItemIcon;
					Trans.Find("Border").GetComponent<UISprite>().spriteName = temp2.ItemBottom + temp2.ItemQuality;
					// Reward amounts are shown as plain numbers, with no check against the bag.
					Trans.Find("Num").GetComponent<UILabel>().text = data.RewardNum[i].ToString();
					int ID = data.Reward[i];
					int Num = data.RewardNum[i];
					UIEventListener.Get(Trans.gameObject).onClick = (GameObject go) =>
					{
						UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { ID, Num});
					};
				}
            }
            else
            {
                Trans.gameObject.SetActive(false);//先将owner设置为不显示
                TempGameObjectList.Add(Trans.gameObject);//然后将owner加入表池
            }
        }

        for (int i = 0; i < TempGameObjectList.Count; i++)
        {
            TempGameObjectList[i].transform.SetParent(AwardList.parent, false);
        }
		AwardList.GetComponent<UIGrid>().Reposition();
	}
}
