/*
 * Drives the hotel window. It shows a scrolling list of rooms from
 * HeroDataManager.HeroHotelDataList, a recruit list laid out two heroes per row from
 * HeroHotelIDList, a task sub-panel for the guest of a chosen room, and a reward sub-panel. OnInit
 * finds the sub-panels, sets their fixed labels and wires their buttons. OnOpen registers the two
 * event listeners, sorts the room data and rebuilds the room list. OnClose removes the listeners
 * and calls UpdateHeroHotelAsk. NowHeroHotelData is the shared state: clicking an occupied room
 * sets it, and HotelTask redraws the task panel from it on open and when a task-finish event
 * arrives.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class HotelPanel : UIWin {

    /// <summary>
    /// 房间的容器
    /// </summary>
    Transform RoomContainer;
    /// <summary>
    /// Recycled room list with one item per HeroHotelDataList entry, filled by
    /// OnInitializeItem_Room.
    /// </summary>
    ValvaniaWrapContent WrapContent_Room;

    /// <summary>
    /// 侠客任务面板
    /// </summary>
    Transform TaskPanal;

    /// <summary>
    /// 侠客预约面板
    /// </summary>
    Transform HotelGeneralPanal;
    /// <summary>
    /// Recycled recruit list; each row item holds a TopItem and a BottomItem slot, so one row shows
    /// two hero IDs.
    /// </summary>
    ValvaniaWrapContent WrapContent_HotelGeneral;

    /// <summary>
    /// 侠客任务奖励面板
    /// </summary>
    Transform RewardsPanal;

    /// <summary>
    /// Stops OnOpen from registering the same listeners twice. OnClose removes them and clears the
    /// flag, so the next OnOpen registers them again.
    /// </summary>
    bool IsAddEvent = false;


    /// <summary>
    /// Room whose task panel was last opened. It is null until an occupied room with a task is
    /// clicked, and HotelTask does nothing while it is null.
    /// </summary>
    HeroHotelData NowHeroHotelData;


    

    protected override void OnInit() {
        base.OnInit();

        // Starts with no room selected, so the task panel is not filled by the first OnOpen.
        NowHeroHotelData = null;
		GameObject Currency_Layer = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
		List<CurrencyData> CurrencyData = new List<CurrencyData>();
		CurrencyData.Add(new CurrencyData(CurrencyType.Gold));
		CurrencyData.Add(new CurrencyData(CurrencyType.Diamond));
        CurrencyData.Add(new CurrencyData(CurrencyType.GeneralCurrency));

        // SetParent with worldPositionStays false keeps the bar's prefab-local layout under this
        // window; the bar's callback closes the whole window.
        GameObject bar = GameObject.Instantiate(Currency_Layer) as GameObject;
		bar.transform.SetParent(this.transform, false);
		bar.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48486), CurrencyData,
			            delegate() {
				            UIManager.Instance().CloseWindow(WinID.HotelPanel);
			            });

        RoomContainer = this.transform.Find("RoomContainer");
        RoomContainer.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5057);
        RoomContainer.Find("RecruitBtn/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48494);
        WrapContent_Room = RoomContainer.Find("ScrollView/WrapUnion").GetComponent<ValvaniaWrapContent>();
        WrapContent_Room.onInitializeItem = OnInitializeItem_Room;
        // The recruit rows are refreshed before the panel is shown, so they reflect the current
        // hero data rather than the state at init.
        UIEventListener.Get(RoomContainer.Find("RecruitBtn").gameObject).onClick = delegate(GameObject obj) {
            WrapContent_HotelGeneral.RefreshChildData();
            HotelGeneralPanal.gameObject.SetActive(true);
        };
        UIEventListener.Get(RoomContainer.Find("HelpBtn").gameObject).onClick = delegate(GameObject obj) {
            UIManager.Instance().OpenWindow(WinID.QuestionPanel,null,39204);
        };

        TaskPanal = this.transform.Find("TaskPanal");
        TaskPanal.gameObject.SetActive(false);
        TaskPanal.Find("TaskDESC/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48489);
        TaskPanal.Find("TaskReward/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48491);
        TaskPanal.Find("TaskProgress/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48490);
        TaskPanal.Find("TaskProgress/BtnComplete/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48492);
        TaskPanal.Find("TaskContent/BtnSubmit/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48493);
        TaskPanal.Find("GeneralInfoBtn/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48495);
        UIEventListener.Get(TaskPanal.Find("CloseBtn").gameObject).onClick = delegate(GameObject obj) {
            TaskPanal.gameObject.SetActive(false);
        };

        HotelGeneralPanal = this.transform.Find("HotelGeneralPanal");
        HotelGeneralPanal.gameObject.SetActive(false);
        HotelGeneralPanal.Find("Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48494);
        UIEventListener.Get(HotelGeneralPanal.Find("CloseBtn").gameObject).onClick = delegate(GameObject obj) {
            HotelGeneralPanal.gameObject.SetActive(false);
        };
        WrapContent_HotelGeneral = HotelGeneralPanal.Find("ScrollView/WrapContent").GetComponent<ValvaniaWrapContent>();
        WrapContent_HotelGeneral.onInitializeItem = OnInitializeItem_HotelGeneral;
        int Num_HeroHotel = MonoSingleton<HeroDataManager>.instance.HeroHotelIDList.Count;
        // Row count is the hero count divided by two, rounded up: 5 IDs give 5/2 + 5%2 = 2 + 1 = 3
        // rows, and 4 IDs give 2 rows. In this file the count is set only here.
        WrapContent_HotelGeneral.Init(0, Num_HeroHotel / 2 + Num_HeroHotel % 2);

        // The reward panel is a direct child of the window, not of TaskPanal, so it stays visible
        // when the task panel is hidden.
        RewardsPanal = this.transform.Find("TaskReward");
        RewardsPanal.gameObject.SetActive(false);
        // Receiving hides the panel and destroys the reward clones made by UpdateFinishHeroTask,
        // so the next reward display starts empty. Unity's Destroy is deferred to the end of the
        // frame, so childCount does not shrink while the loop runs.
        UIEventListener.Get(RewardsPanal.Find("BG/ReceiveButton").gameObject).onClick = delegate(GameObject obj) {
            RewardsPanal.gameObject.SetActive(false);
            Transform Rewards = RewardsPanal.Find("BG/Rewards");
            for (int Type_temp = 0; Type_temp < Rewards.childCount; Type_temp++) {
                Destroy(Rewards.GetChild(Type_temp).gameObject);
            }
        };
    }

    protected override void OnOpen(object[] args) {
        base.OnOpen(args);
        if (!IsAddEvent) {
            CSystemEventManager.AddEventListener(ESystemEventType.JL_UpdateHeroHotel, UpdateHeroHotel);
            CSystemEventManager.AddEventListener(ESystemEventType.JL_UpdateOneTaskFinish, UpdateOneTaskFinish);

            IsAddEvent = true;
        }
        // One-shot request flag: when it is set, the recruit panel opens straight away and the
        // flag is cleared, so later opens show the room list alone.
        if (MonoSingleton<HeroDataManager>.instance.IsOpenHotel) {
            WrapContent_HotelGeneral.RefreshChildData();
            HotelGeneralPanal.gameObject.SetActive(true);
            MonoSingleton<HeroDataManager>.instance.IsOpenHotel = false;
        }
        // Sorting happens before Init, so each realIndex passed to OnInitializeItem_Room indexes
        // the sorted order.
        MonoSingleton<HeroDataManager>.instance.HeroHotelDataList.Sort();
        WrapContent_Room.Init(0, MonoSingleton<HeroDataManager>.instance.HeroHotelDataList.Count);
        // Redraws the task panel for the last selected room. On the first open NowHeroHotelData is
        // null and this returns at once.
        HotelTask(NowHeroHotelData);
    }

    #region 刷新函数
    protected override void OnClose() {
        base.OnClose();
        IsAddEvent = false;
        // Listeners are removed on every close, matching the single registration guarded by
        // IsAddEvent.
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_UpdateHeroHotel, UpdateHeroHotel);
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_UpdateOneTaskFinish, UpdateOneTaskFinish);
        MonoSingleton<HeroDataManager>.instance.UpdateHeroHotelAsk();
    }

    void UpdateHeroHotel() {
        // Both lists are redrawn from the current manager data through their item callbacks.
        WrapContent_Room.RefreshChildData(false);
        WrapContent_HotelGeneral.RefreshChildData(false);
    }

    void UpdateOneTaskFinish() {
        // Redraws the task panel from the stored room, so progress and counts reflect the data
        // after the event.
        HotelTask(NowHeroHotelData);
    }

    /// <summary>
    /// Hides the task panel and shows the reward panel, formatting its text with FinishHeroName and
    /// FinishHeroLove. For each ItemEntity in obj it clones the hidden ItemGrid template under the
    /// Rewards grid, then repositions the grid. The clones live until the receive button destroys
    /// them.
    /// </summary>
    void UpdateFinishHeroTask(object obj) {
        WrapContent_Room.RefreshChildData(false);
        WrapContent_HotelGeneral.RefreshChildData(false);
        RewardsPanal.gameObject.SetActive(true);
        TaskPanal.gameObject.SetActive(false);

        GameObject ItemGridObj = RewardsPanal.Find("BG/ItemGrid").gameObject;
        UIGrid ItemGrid = RewardsPanal.Find("BG/Rewards").GetComponent<UIGrid>();

        // A null argument stays null and only the text is shown. A non-null argument of another
        // type makes the cast throw.
        List<ItemEntity> Datalist = (List<ItemEntity>)obj;
        RewardsPanal.Find("BG/Content").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(38427), MonoSingleton<HeroDataManager>.instance.FinishHeroName, MonoSingleton<HeroDataManager>.instance.FinishHeroLove);
        if (Datalist != null) {
            for (int i = 0; i < Datalist.Count; i++) {
                Transform ItemTransform = CreateGrid(ItemGridObj, ItemGrid.transform);
                ItemTransform.GetComponent<UISprite>().spriteName = Datalist[i].Icon;
                // The frame sprite name is a fixed prefix plus the quality number, so quality 3
                // gives "DK_WuPin_3".
                ItemTransform.Find("Bottom").GetComponent<UISprite>().spriteName = "DK_WuPin_" + Datalist[i].Quality;
                ItemTransform.Find("Num").GetComponent<UILabel>().text = Datalist[i].Count.ToString();
            }
            ItemGrid.Reposition();
        }
    }

    /// <summary>
    /// Returns null when the template is missing. The clone is activated because the template can
    /// sit inactive. Setting transform.parent keeps world position and may alter scale, so
    /// localScale is reset to one afterwards.
    /// </summary>
    Transform CreateGrid(GameObject Obj, Transform Parent) {
        if (Obj != null) {
            GameObject GridObj = GameObject.Instantiate(Obj);
            GridObj.SetActive(true);
            GridObj.transform.parent = Parent;
            GridObj.transform.localScale = Vector3.one;
            return GridObj.transform;
        } else {
            return null;
        }
    }
    #endregion

    #region 房间侠客更新
    void OnInitializeItem_Room(GameObject go, int wrapIndex, int realIndex) {
        // Indexes outside the room list leave the recycled item unchanged. The item is disabled
        // and re-enabled around the fill.
        if (realIndex >= 0 && realIndex < MonoSingleton<HeroDataManager>.instance.HeroHotelDataList.Count) {
            go.gameObject.SetActive(false);
            SetRoomGridData(go.transform, MonoSingleton<HeroDataManager>.instance.HeroHotelDataList[realIndex]);
            go.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Hides all five parts first, then shows the one state for NowRoomType: 0 shows the lock, 1
    /// shows the empty tip, and 2 shows the guest with the promote and leave buttons. Any other
    /// value logs an error and leaves everything hidden. Each handler is assigned with '=', so a
    /// recycled item drops the handlers bound to its previous data.
    /// </summary>
    void SetRoomGridData(Transform T, HeroHotelData TempData) {

        Transform AR_Lock       = T.Find("Lock");
        Transform Tips_Empty    = T.Find("empty");
        Transform AR_Visitor    = T.Find("Visitor");
        Transform Btn_Promote   = T.Find("PromoteBtn");
        Transform Btn_Leave     = T.Find("LeaveBtn");

        AR_Lock.gameObject.SetActive(false);
        Tips_Empty.gameObject.SetActive(false);
        AR_Visitor.gameObject.SetActive(false);
        Btn_Promote.gameObject.SetActive(false);
        Btn_Leave.gameObject.SetActive(false);

        Tips_Empty.GetComponent<UILabel>().text  = Config.instance.GetTextById(5058);

        switch (TempData.NowRoomType) {
            case 0:
                AR_Lock.gameObject.SetActive(true);
                break;
            case 1:
                Tips_Empty.gameObject.SetActive(true);
                break;
            case 2:
                Btn_Promote.gameObject.SetActive(true);
                Btn_Leave.gameObject.SetActive(true);

                Btn_Leave.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48488);

                AR_Visitor.gameObject.SetActive(true);
                AR_Visitor.Find("RoomName").GetComponent<UILabel>().text = TempData.RoomName;
                AR_Visitor.Find("Name").GetComponent<UILabel>().text = TempData.GetGeneralName();
                AR_Visitor.Find("General").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/" + TempData.GetGeneralIcon()) as Texture;
                // The Completed marker appears when the task ID is zero or below. That is the same
                // case in which clicking the room shows a popup instead of the task panel.
                AR_Visitor.Find("Completed").gameObject.SetActive(TempData.GeneralTaskID <= 0);
                // Qualities below 4 use one button caption, and 4 or above use another.
                Btn_Promote.Find("BtnName").GetComponent<UILabel>().text = (TempData.GeneralQuality < 4 ? Config.instance.GetTextById(48487) : Config.instance.GetTextById(48568));
                int EndTime = TempData.GeneralHotelEndTime;
                // The time label is handed to the room data object; this file does not write the
                // time text itself.
                TempData.TimeLabel = AR_Visitor.Find("Time").GetComponent<UILabel>();
                AR_Visitor.Find("Time/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5061);

                // Maps GeneralQuality 1 to 4 to an item ID and a Price-table row; for example,
                // quality 2 gives item 3108 and row 188. Any other quality leaves both at 0.
                // Quality 4 and above is gated by CanChangeHeroHotel, and lower qualities by
                // IsHaveNextQuality. Both paths send the same upgrade request when the dialog is
                // confirmed.
                UIEventListener.Get(Btn_Promote.gameObject).onClick = delegate(GameObject obj) {
                    int ItemID = 0;
                    int NumGold = 0;
                    switch(TempData.GeneralQuality) {
                        case 1 :
							ItemID = 3107;
                            NumGold = Config.Instance.GetRow(Config.Table.Price, 187, 0).GetProperty<int>(PID.Price);
                            break;
                        case 2 :
                            ItemID = 3108;
                            NumGold = Config.Instance.GetRow(Config.Table.Price, 188, 0).GetProperty<int>(PID.Price);
                            break;
                        case 3 :
                            ItemID = 3109;
                            NumGold = Config.Instance.GetRow(Config.Table.Price, 189, 0).GetProperty<int>(PID.Price);
                            break;
                        case 4 :
							ItemID = 3142;
                            NumGold = Config.Instance.GetRow(Config.Table.Price, 217, 0).GetProperty<int>(PID.Price);
                            break;
                    }

                    if (TempData.GeneralQuality >= 4) {
                        if (MonoSingleton<HeroDataManager>.instance.CanChangeHeroHotel(TempData)) {
                            UITipManager.Instance().ShowTipByID(ItemID, null, () => {
                                MonoSingleton<HeroDataManager>.instance.ROOTDDHERO_CS_UP_HERO_QUALITY(TempData.GeneralID);
                            },
                            Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), NumGold);
                        } else {
                            UITipManager.Instance().ShowPopupsById(40079);
                        }
                    } else {
                        if (MonoSingleton<HeroDataManager>.instance.IsHaveNextQuality(TempData)) {
                            UITipManager.Instance().ShowTipByID(ItemID, null, () => {
                                MonoSingleton<HeroDataManager>.instance.ROOTDDHERO_CS_UP_HERO_QUALITY(TempData.GeneralID);
                            },
                            Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), NumGold);
                        } else {
                            UITipManager.Instance().ShowPopupsById(40078);
                        }
                    }
                };
                // Remaining leaves are the VIP allowance minus the count already used; with an
                // allowance of 3 and 1 used, 2 remain. The price comes from row 190 at the used
                // count. The limit is checked only inside the confirm callback, so the dialog
                // still opens when none remain.
                UIEventListener.Get(Btn_Leave.gameObject).onClick = delegate(GameObject obj) {
                    UITipManager.Instance().ShowTipByID(3106, null, () => {
                        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.HotelLeaveNum - MonoSingleton<HeroDataManager>.instance.HotelLeaveNum <= 0) {
                            UITipManager.Instance().ShowPopupsById(3143);
                        } else {
                            MonoSingleton<HeroDataManager>.instance.ROOTDDHERO_CS_DRIVE_HERO(TempData.GeneralID);
                        }                      
                    }, 
                    Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), 
                    MonoSingleton<ShopUIManage>.instance.GetBuyPrice(190, MonoSingleton<HeroDataManager>.instance.HotelLeaveNum),
                    MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.HotelLeaveNum - MonoSingleton<HeroDataManager>.instance.HotelLeaveNum);
                };
                break;
            default :
                Logger.LogError("房间类型出错！");
                break;
        }
        // Only occupied rooms react to a click. A room with a task becomes NowHeroHotelData and
        // opens the task panel, and one without a task shows a popup.
        UIEventListener.Get(T.gameObject).onClick = delegate(GameObject obj) {
            if (TempData.NowRoomType == 2) {
                if (TempData.GeneralTaskID > 0) {
                    NowHeroHotelData = TempData;
                    HotelTask(TempData);
                    TaskPanal.gameObject.SetActive(true);
                } else { 
                    UITipManager.Instance().ShowPopupsById(3113);
                }
            }
        };
    }
    #endregion

    #region 驿站侠客更新

    /// <summary>
    /// realIndex is a row number, and row r holds list entries 2r and 2r+1. Both slots are
    /// re-enabled first, so a recycled row whose bottom slot was hidden gets it back. With 5 IDs,
    /// row 2 fails 5 &lt; 5 and passes 4 &lt; 5, so only the top slot is filled.
    /// </summary>
    void OnInitializeItem_HotelGeneral(GameObject go, int wrapIndex, int realIndex) {
        if (realIndex >= 0 && realIndex < MonoSingleton<HeroDataManager>.instance.HeroHotelIDList.Count) {
            Transform TopItem = go.transform.Find("TopItem");
            Transform BottomItem = go.transform.Find("BottomItem");
            TopItem.gameObject.SetActive(true);
            BottomItem.gameObject.SetActive(true);

            if (realIndex * 2 + 1 < MonoSingleton<HeroDataManager>.instance.HeroHotelIDList.Count) {
                SetHotelGeneralGridData(BottomItem, MonoSingleton<HeroDataManager>.instance.HeroHotelIDList[realIndex * 2 + 1]);
                SetHotelGeneralGridData(TopItem, MonoSingleton<HeroDataManager>.instance.HeroHotelIDList[realIndex * 2]);
            } else if (realIndex * 2 < MonoSingleton<HeroDataManager>.instance.HeroHotelIDList.Count){
                SetHotelGeneralGridData(TopItem, MonoSingleton<HeroDataManager>.instance.HeroHotelIDList[realIndex * 2]);
                BottomItem.gameObject.SetActive(false);
            }
        }
    }

    void SetHotelGeneralGridData(Transform T, int ID) {
        // If the hero or its hotel property is missing, nothing in the slot is updated and it
        // keeps its previous contents.
        JL_Hero HeroData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(ID);
        if (HeroData != null) {
            Property HotelHeroData = HeroData.GetGeneralHotelData();
            if (HotelHeroData != null) {

                T.Find("Name").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(HeroData.Hero_Quality, HeroData.Hero_Name);
                int MaxFavor = HotelHeroData.GetProperty<int>(PID.Favor_Max, 100);
                // The shown favor is capped at the maximum, which defaults to 100: favor 120 with
                // a maximum of 100 reads 100/100.
                T.Find("Condition").GetComponent<UILabel>().text = Config.instance.GetTextById(5059) + (HeroData.HeroHotelData_Favor <= MaxFavor ? HeroData.HeroHotelData_Favor : MaxFavor) + "/" + MaxFavor;
                T.Find("ItemIcon").GetComponent<UISprite>().spriteName = HeroData.Hero_Icon;
                UIEventListener.Get(T.Find("ItemIcon").gameObject).onClick = delegate(GameObject obj) {
                    UIManager.Instance().OpenWindow(WinID.WuJiangInfo, null, ID);
                };
                T.Find("ItemIcon/BG").GetComponent<UISprite>().spriteName = HeroData.Hero_Bottom+HeroData.Hero_Quality;

                // The cost type is an ID looked up as a config row to get the currency icon; the
                // price itself comes from the hero's hotel data.
                Property HotelProperty = Config.instance.GetTabelInID(HotelHeroData.GetProperty<int>(PID.CostType));
                if (HotelProperty != null) { 
                    T.Find("BtnRecruit/Icon").GetComponent<UISprite>().spriteName = HotelProperty.GetProperty<string>(PID.Icon);
                    T.Find("BtnRecruit/Label").GetComponent<UILabel>().text = HotelHeroData.GetProperty<int>(PID.Price).ToString();
                } else {
                    Logger.LogError("驿站兑换，货币图标获取失败。ID:" +  HotelHeroData.GetProperty<int>(PID.CostType));
                }

                // Finds the first HeroGeberakList entry with this ID. When the player's MapId is
                // at or below that entry's Wildmap, the slot is greyed and the recruit button
                // hidden, and a label names the required map. Otherwise the slot shows HasGet or
                // the recruit button, depending on Hero_IsGet. With no matching entry these
                // children keep their previous state.
                for (int i = 0; i < MonoSingleton<HeroDataManager>.instance.HeroGeberakList.Count; i++) {
                    if (MonoSingleton<HeroDataManager>.instance.HeroGeberakList[i].Id == ID) {
                        Utils.GreyObject(T, MonoSingleton<CPlayerDataManger>.Instance().AttributeData.MapId <= MonoSingleton<HeroDataManager>.instance.HeroGeberakList[i].Wildmap,true,true,false);
                        if (MonoSingleton<CPlayerDataManger>.Instance().AttributeData.MapId > MonoSingleton<HeroDataManager>.instance.HeroGeberakList[i].Wildmap) {
                            T.Find("HasGet").gameObject.SetActive(HeroData.Hero_IsGet == 1);
                            T.Find("BtnRecruit").gameObject.SetActive(HeroData.Hero_IsGet != 1);
                            T.Find("Label").gameObject.SetActive(false);
                        } else {
                            T.Find("HasGet").gameObject.SetActive(false);
                            T.Find("BtnRecruit").gameObject.SetActive(false);
                            T.Find("Label").gameObject.SetActive(true);

                            Property MapProperty = Config.Instance.GetRow(Config.Table.wildmap,MonoSingleton<HeroDataManager>.instance.HeroGeberakList[i].Wildmap);
                            string mapName = null;
                            if (MapProperty != null) {
                                mapName = MapProperty.GetProperty<string>(PID.Name);
                            }
                            // English inserts a space between the two text pieces. The joined text
                            // is used as a format with the map name as its argument, and a null
                            // name formats as empty.
                            T.Find("Label").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(5214) + (Main.instance.Language_Type != LanguageType.英文 ? string.Empty : " ") + Config.instance.GetTextById(4203), mapName);
                        }
                        break;
                    }
                }

                // Recruiting requires favor at or above the MaxFavor read in this refresh; below
                // it, a tip is shown for 3 seconds.
                UIEventListener.Get(T.Find("BtnRecruit").gameObject).onClick = delegate(GameObject obj) {
                    if (HeroData.HeroHotelData_Favor >= MaxFavor) {
                        MonoSingleton<HeroDataManager>.instance.ROOTDDHERO_CS_CHANGE_HERO(ID);
                    } else {
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40179), 3);
                    }
                };
            }
        }
    }
    #endregion

    #region 侠客任务

    /// <summary>
    /// Fills the task panel for a room's guest. It returns without change for a null room, a
    /// non-positive GeneralID or an unknown hero. It hides the panel when there is no task or no
    /// hotel property. Handlers on the panel's buttons are replaced on each call, so they always
    /// act on the last room drawn.
    /// </summary>
    void HotelTask(HeroHotelData TempData) {
        if (TempData == null || TempData.GeneralID <= 0) {
            return;
        }
        JL_Hero HeroData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(TempData.GeneralID);
        if (HeroData != null) {

            if (TempData.GeneralTask == null || TempData.GeneralTaskID <= 0) {
                TaskPanal.gameObject.SetActive(false);
                return;
            }

            TaskPanal.Find("HeroInfo/Name").GetComponent<UILabel>().text = TempData.GetGeneralName();

            Property HotelHeroData = HeroData.GetGeneralHotelData();
            TaskPanal.Find("HeroInfo/Hero").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/" + TempData.GetGeneralIcon()) as Texture;
            TaskPanal.Find("TaskDESC/DESC").GetComponent<UILabel>().text = TempData.GeneralTask.TaskDescription;

            if (HotelHeroData != null) {

                // The favor line shows GeneralLove uncapped, over Favor_Max with a default of 100.
                // The progress line shows GeneralTaskNum over Task_Num with a default of 5.
                TaskPanal.Find("HeroInfo/Favor").GetComponent<UILabel>().text = TempData.GeneralLove + "/" + HotelHeroData.GetProperty<int>(PID.Favor_Max, 100);
                TaskPanal.Find("TaskProgress/Progress").GetComponent<UILabel>().text = TempData.GeneralTaskNum + "/" + HotelHeroData.GetProperty<int>(PID.Task_Num, 5);
                TaskPanal.Find("TaskProgress/Progress/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5060);

                Transform Type1 = TaskPanal.Find("TaskContent/Type1");
                Transform Type2 = TaskPanal.Find("TaskContent/Type2");
                Transform Type3 = TaskPanal.Find("TaskContent/Type3");
                Type1.gameObject.SetActive(false);
                Type2.gameObject.SetActive(false);
                Type2.Find("Num/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48764);
                Type3.gameObject.SetActive(false);
                Type3.Find("Num/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48765);

                // Each product is truncated on its own before the sum. TaskTimes 5, quality 3 at
                // coefficient 0.5 (1.5 becomes 1), and level 20 at 0.25 (5) give 11.
                int Max_Num = TempData.GeneralTask.TaskTimes + (int)(HeroData.Hero_Quality * TempData.GeneralTask.TaskQualityCoefficient) + (int)(MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level * TempData.GeneralTask.TaskLvCoefficient);
                int A_Content = 0;
                // Type 1 counts the required item in the bag, and types 2 and 3 use
                // GeneralTaskCondition. The submit handler captures A_Content as computed here, so
                // it holds the value from the last redraw.
                switch (TempData.GeneralTask.TaskType) {
                    case 1:
                        A_Content = MonoSingleton<BagDataManager>.instance.GetPropNum(TempData.GeneralTask.TaskItemID);
                        Type1.Find("Progress").GetComponent<UILabel>().text = A_Content + "/" + Max_Num;
                        Property ItemProperty = Config.instance.GetTabelInID(TempData.GeneralTask.TaskItemID);
                        if (ItemProperty != null) {
                            Type1.Find("Item").GetComponent<UISprite>().spriteName = ItemProperty.GetProperty<string>(PID.Icon);
                            Type1.Find("Item/Border").GetComponent<UISprite>().spriteName = ItemProperty.GetProperty<string>(PID.Bottom) + ItemProperty.GetProperty<int>(PID.Quality);
                            UIEventListener.Get(Type1.Find("Item").gameObject).onClick = delegate(GameObject go) {
                                UIManager.Instance().OpenWindow(WinID.Detail, null, TempData.GeneralTask.TaskItemID, new ItemEntity(TempData.GeneralTask.TaskItemID), Max_Num);                                       
                            };
                        } else {
                            Logger.LogError("获取道具数据出错,ID:"+ TempData.GeneralTask.TaskItemID);
                        }
                        Type1.gameObject.SetActive(true);
                        break;
                    case 2:
                        A_Content = TempData.GeneralTaskCondition;
                        Type2.Find("Progress").GetComponent<UILabel>().text = A_Content + "/" + Max_Num;
                        Type2.Find("Num").GetComponent<UILabel>().text = Max_Num.ToString();
                        Type2.gameObject.SetActive(true); 
                        break;
                    case 3:
                        A_Content = TempData.GeneralTaskCondition;
                        Type3.Find("Progress").GetComponent<UILabel>().text = A_Content + "/" + Max_Num;
                        Type3.Find("Num").GetComponent<UILabel>().text = Max_Num.ToString();
                        Type3.gameObject.SetActive(true);
                        break;
                    default:
                        Logger.LogError("任务类型出错，不支持当前任务类型：" + TempData.GeneralTask.TaskType);
                        break;
                }

                TaskPanal.Find("TaskContent/Completed").gameObject.SetActive(false);

                Transform Rewards_T =  TaskPanal.Find("TaskReward");
                Rewards_T.Find("Favor/Num").GetComponent<UILabel>().text = TempData.GeneralTaskLove.ToString();
                Transform Itemobj;
                Property PropertyData;
                // There are four fixed slots, Item0 to Item3. Slots past the reward count are
                // hidden, and rewards past the fourth are not shown.
                for (int i = 0; i < 4; i ++) {
                    Itemobj = Rewards_T.Find("Item" + i);
                    if (i < TempData.GeneralTask.TaskReward.Count) {
                        Itemobj.gameObject.SetActive(true);
                        PropertyData = Config.instance.GetTabelInID(TempData.GeneralTask.TaskReward[i][0]);
                        if (PropertyData != null) {
                            Itemobj.GetComponent<UISprite>().spriteName = PropertyData.GetProperty<string>(PID.Icon);
                            Itemobj.Find("Border").GetComponent<UISprite>().spriteName = PropertyData.GetProperty<string>(PID.Bottom) + PropertyData.GetProperty<int>(PID.Quality);
                            int ID = TempData.GeneralTask.TaskReward[i][0];
                            // The amount is the base plus the coefficient times the player level,
                            // truncated: base 100, coefficient 2.5 and level 10 give 125. ID and
                            // Nun are declared per iteration, so each slot's click opens its own
                            // values.
                            int Nun = (int)(TempData.GeneralTask.TaskReward[i][1] + TempData.GeneralTask.TaskRewardCoef[i] * MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level);
                            Itemobj.Find("Num").GetComponent<UILabel>().text = Nun.ToString();
                            UIEventListener.Get(Itemobj.gameObject).onClick = delegate(GameObject go) {
                                UIManager.Instance().OpenWindow(WinID.Detail, null, ID, Nun);
                            };
                        } else {
                            Logger.LogError("获取道具数据出错,ID:" + TempData.GeneralTask.TaskReward[i][0]);
                        }
                    } else {
                        Itemobj.gameObject.SetActive(false);
                    }
                }

                // The instant-complete price comes from Price rows 183 to 186 by GeneralQuality;
                // other qualities price it at 0. Confirming sends the complete request for this
                // guest.
                UIEventListener.Get(TaskPanal.Find("TaskProgress/BtnComplete").gameObject).onClick = delegate(GameObject obj) {

                    int NumGold = 0;
                    switch(TempData.GeneralQuality) {
                        case 1 :
                            NumGold = Config.Instance.GetRow(Config.Table.Price, 183, 0).GetProperty<int>(PID.Price);
                            break;
                        case 2 :
                            NumGold = Config.Instance.GetRow(Config.Table.Price, 184, 0).GetProperty<int>(PID.Price);
                            break;
                        case 3 :
                            NumGold = Config.Instance.GetRow(Config.Table.Price, 185, 0).GetProperty<int>(PID.Price);
                            break;
                        case 4 :
                            NumGold = Config.Instance.GetRow(Config.Table.Price, 186, 0).GetProperty<int>(PID.Price);
                            break;
                    }

                    UITipManager.Instance().ShowTipByID(3110, null, () => {
                        MonoSingleton<HeroDataManager>.instance.ROOTDDHERO_CS_COMP_HERO_TASK(TempData.GeneralID);
                    },
                    Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), NumGold);
                };

                UIEventListener.Get(TaskPanal.Find("TaskContent/BtnSubmit").gameObject).onClick = delegate(GameObject obj) {
                    // Submitting is allowed only once the progress reaches Max_Num, both as
                    // computed at the last redraw; otherwise a popup is shown.
                    if (A_Content >= Max_Num) { 
                        MonoSingleton<HeroDataManager>.instance.ROOTDDHERO_CS_SUBMIT_HERO_TASK(TempData.GeneralID,TempData.GeneralTaskID);
                    } else {
                        UITipManager.Instance().ShowPopupsById(3115);
                    }
                };

                UIEventListener.Get(TaskPanal.Find("GeneralInfoBtn").gameObject).onClick = delegate(GameObject obj) {                    
                    UIManager.Instance().OpenWindow(WinID.WuJiangInfo, null, TempData.GeneralID);
                };

            } else {
                TaskPanal.gameObject.SetActive(false);
            }
        }
    }
    #endregion
}
