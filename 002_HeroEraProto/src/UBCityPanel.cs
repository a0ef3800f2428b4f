/*
 * Shows one league city's strongholds in a two-per-row scrolling list, with panels for city and
 * player info, and turns clicks on strongholds into requests on LeagueFightDatamanage. OnOpen
 * passes the city type to OpenWindow, which resets selection and paging and takes cached
 * strongholds or requests the first page of 8. Events from the data manager then refill the list
 * through UpdateLeagueStronghold or redraw the info panels through StrongholPanalRankData. Drawing
 * a row fills two cells through SetStrongholGridData, and drawing the last loaded cell asks for
 * the next page. Update ticks about once a second to advance stronghold timers, count down the
 * fight end time and count up the city's occupancy time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class UBCityPanel : UIWin
{
    /// <summary>
    /// Scrolling container whose data count is in rows, each row holding two stronghold cells.
    /// </summary>
    ValvaniaWrapContent WrapUBCityPanel;
    /// <summary>
    /// StrongholdID of the selected stronghold, 0 when none; it is also read as a 1-based index
    /// into StrongholDataList when the selection is cleared, so the code treats the ID as the
    /// stronghold's list position.
    /// </summary>
    int NowSelectID;
    Transform UnionCityPanel;
    GameObject BoxButton;
    UILabel EndTimeLabel;
    /// <summary>
    /// Seconds left until the fight ends, lowered by one on each Update tick.
    /// </summary>
    int EndTimeLabel_NowTime;
    UILabel GetCityTimeLabel;
    /// <summary>
    /// Seconds the city has been held, raised by one on each Update tick.
    /// </summary>
    int GetCityTimeLabel_NowTime;
    /// <summary>
    /// True when the city has an occupant; the occupancy timer is drawn only while it is set.
    /// </summary>
    bool IsShow;
    /// <summary>
    /// Strongholds loaded so far for the current city, replaced as a whole from the data manager
    /// rather than appended to.
    /// </summary>
    List<LeagueFightData> StrongholDataList = new List<LeagueFightData>();
    LeagueFightCity NowCityType = LeagueFightCity.LuoYang;
    /// <summary>
    /// 1-based number of the last page requested; OpenWindow sets it back to 1.
    /// </summary>
    int NowAskPag = 1;
    /// <summary>
    /// List count when the last page was requested, so redrawing the same end cell does not ask for
    /// that page again.
    /// </summary>
    int LastAskCount;
    /// <summary>
    /// Total strongholds in the city, taken from city data in OpenWindow; paging stops once the
    /// list reaches it.
    /// </summary>
    int NowStrongholNum = 8;
    /// <summary>
    /// Seconds left until the next one-second tick in Update.
    /// </summary>
    float Index = 1f;
    /// <summary>
    /// Finds fixed nodes, creates five row objects under the wrap container, and starts the wrap
    /// with zero rows because no strongholds are loaded yet.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        UnionCityPanel = transform.Find("MainContainer/UnionCityPanel");
        BoxButton = Resources.Load("UI/UBBoxButtom") as GameObject;
        WrapUBCityPanel = transform.Find("MainContainer/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        GameObject _Stronghol = Resources.Load("UI/CommonPrefab/Stronghold") as GameObject;
        if (_Stronghol != null)
        {
            // Five row objects are parented under the wrap container, and
            // OnInitializeItem_Stronghol fills them by row index.
            for (int i = 0; i < 5; i++)
            {
                GameObject _obj = GameObject.Instantiate(_Stronghol);
                _obj.transform.SetParent(WrapUBCityPanel.transform, false);
            }
        }

        WrapUBCityPanel.Init(0, StrongholDataList.Count);
        WrapUBCityPanel.onInitializeItem = OnInitializeItem_Stronghol;
        // LoadResours needs the prefab loaded into BoxButton just above; if it is missing, no box
        // button is created.
        LoadResours();
        InitUBCityPanel();
    }

    #region 开关面板
    /// <summary>
    /// args[0] must be a boxed int holding a LeagueFightCity value; with no arguments OpenWindow is
    /// skipped and the previous city's state stays.
    /// </summary>
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        if (args.Length >= 1)
        {
            OpenWindow((int)args[0]);
        }
        // The listeners added here are removed in OnClose; both the fight-main event and the rank
        // event go to the same handler.
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateLeagueStronghold, UpdateLeagueStronghold);
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateLeagueFightMain, UpdateLeagueFightMain);
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateHaveCityData, UpdateHaveCityData);		
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateLeagueRankData, UpdateLeagueFightMain);
    }
    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateLeagueStronghold, UpdateLeagueStronghold);
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateLeagueFightMain, UpdateLeagueFightMain);
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateHaveCityData, UpdateHaveCityData);
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateLeagueRankData, UpdateLeagueFightMain);
    }
    #endregion

    #region 加载资源
    /// <summary>
    /// Swaps the BoxButton field from the loaded prefab to its instance, so a second call would
    /// clone that instance rather than the prefab.
    /// </summary>
    void LoadResours()
    {
        if (BoxButton == null) return;
        BoxButton = GameObject.Instantiate(BoxButton);
        BoxButton.transform.parent = transform.Find("MainContainer");
        // Scale and position are set after parenting, so they are relative to MainContainer.
        BoxButton.transform.localScale = Vector3.one;
        BoxButton.transform.localPosition = new Vector3(0, -445, 0);
    }
    #endregion

    #region  更新界面数据相关
    /// <summary>
    /// Only the city and player info panels are redrawn; the stronghold list is untouched.
    /// </summary>
    void UpdateHaveCityData(object obj)
    {
        StrongholPanalRankData();
    }
    void UpdateLeagueFightMain(object obj)
    {
        StrongholPanalRankData();
    }
    /// <summary>
    /// Runs when stronghold data changes: refills the list and updates the occupancy timer from
    /// city data.
    /// </summary>
    void UpdateLeagueStronghold(object obj)
    {
        StrongholDataList = MonoSingleton<LeagueFightDatamanage>.instance.GetStrongholdData(NowCityType);
        // The wrap content is sized in rows of two, rounded up, so 9 strongholds give 5 rows and
        // the odd last entry has a row of its own. Below 10 entries the wrap is re-initialised from
        // the top; from 10 up only the count is changed, which keeps the scroll position while
        // further pages arrive.
        if (StrongholDataList.Count < 10) WrapUBCityPanel.Init(0, (StrongholDataList.Count + 1) / 2);
        else
        {
            WrapUBCityPanel.m_dataCount = (StrongholDataList.Count + 1) / 2;
            WrapUBCityPanel.RefreshChildData();
        }
        CityInfo _cityInfo = null;
        if (MonoSingleton<LeagueFightDatamanage>.instance.LeagueCityDataDic.TryGetValue(NowCityType, out _cityInfo))
        {
            // With no occupant the held time is set to 0 so the count restarts when the city is
            // taken.
            GetCityTimeLabel_NowTime = _cityInfo.CityOccupantTime;
            IsShow = _cityInfo.CityOccupantID > 0;
            if (!IsShow) GetCityTimeLabel_NowTime = 0;
        }
        EndTimeLabel = transform.Find("MainContainer/BoxInfo/BoxPlayerInfo/CountDown").GetComponent<UILabel>();
    }
    #endregion

    #region   界面中部分内容绘制
    /// <summary>
    /// Switches the panel to another city; the old selection is cleared against the old list before
    /// that list is replaced, because NowSelectID is an index into it.
    /// </summary>
    void OpenWindow(int CityType)
    {
        if (NowSelectID > 0)
        {
            StrongholDataList[NowSelectID - 1].IsSelect = false;
            NowSelectID = 0;
        }
        // Paging restarts from page 1 with no request recorded, so the end-of-list trigger can
        // fire again for the new city.
        NowAskPag = 1;
        LastAskCount = 0;
        NowCityType = (LeagueFightCity)CityType;
        CityInfo _cityInfo = MonoSingleton<LeagueFightDatamanage>.instance.GetCityData(NowCityType);
        NowStrongholNum = _cityInfo.StrongholdNum;
        // The info panel is drawn before the list is fetched, with values from the data manager's
        // city data.
        StrongholPanalRankData();
        MonoSingleton<LeagueFightDatamanage>.instance.NowSelectCityID = CityType;
        StrongholDataList = MonoSingleton<LeagueFightDatamanage>.instance.GetStrongholdData(NowCityType);
        // Only an empty cache sends the first request for 8 strongholds; a filled cache is shown
        // as it is.
        if (StrongholDataList.Count <= 0) MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_BATTLECITY_INFO(CityType, NowAskPag, 8);
        EndTimeLabel = transform.Find("MainContainer/BoxInfo/BoxPlayerInfo/CountDown").GetComponent<UILabel>();
        GetCityTimeLabel = transform.Find("MainContainer/BoxInfo/BoxCityInfo/TimeOwner").GetComponent<UILabel>();
        GetCityTimeLabel_NowTime = _cityInfo.CityOccupantTime;
        IsShow = _cityInfo.CityOccupantID > 0;
        // Rows are count halved and rounded up, e.g. 7 strongholds give 4 rows; an empty list
        // gives 0 rows until UpdateLeagueStronghold refills it.
        WrapUBCityPanel.Init(0, (StrongholDataList.Count + 1) / 2);
        EndTimeLabel_NowTime = MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.NowFightEndTime;
    }

    /// <summary>
    /// Adds the gold and diamond bar with title text 4097; its callback clears any selection,
    /// closes this window, opens the union battle panel and requests battle info.
    /// </summary>
    void InitUBCityPanel()
    {
        GameObject CurrencyLayer = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
        List<CurrencyData> _CurrencyData = new List<CurrencyData>();
        _CurrencyData.Add(new CurrencyData(CurrencyType.Gold));
        _CurrencyData.Add(new CurrencyData(CurrencyType.Diamond));
        GameObject _obj = GameObject.Instantiate(CurrencyLayer);
        _obj.transform.SetParent(UnionCityPanel, false);
        _obj.GetComponent<global::CurrencyLayer>().UpdateData(Config.instance.GetTextById(4097), _CurrencyData, () =>
        {
            ResetData();
            UIManager.Instance().CloseWindow(WinID.UBCityPanel);
            UIManager.Instance().OpenWindow(WinID.UnionBattlePanel);
            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQUEST_BATTLE_INFO();
        });
        // The bar's panel depth is one above UnionCityPanel's, so it draws above that panel.
        _obj.GetComponent<UIPanel>().depth = UnionCityPanel.GetComponent<UIPanel>().depth + 1;
    }
    #endregion

    #region 据点栏位信息
    /// <summary>
    /// Fills one row: row r shows entries 2r and 2r+1, at 1-based positions 2r+1 and 2r+2. With 5
    /// strongholds, row 2 gets entry 4 at position 5 and its second cell is hidden.
    /// </summary>
    void OnInitializeItem_Stronghol(GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < StrongholDataList.Count)
        {
            Transform T_Stronghol_1 = go.transform.Find("Stronghold_1");
            Transform T_Stronghol_2 = go.transform.Find("Stronghold_2");
            T_Stronghol_1.gameObject.SetActive(true);
            T_Stronghol_2.gameObject.SetActive(true);
            if ((realIndex * 2 + 1) < StrongholDataList.Count)
            {
                SetStrongholGridData(T_Stronghol_2, StrongholDataList[realIndex * 2 + 1], realIndex * 2 + 2);
                SetStrongholGridData(T_Stronghol_1, StrongholDataList[realIndex * 2], realIndex * 2 + 1);
            }
            else if ((realIndex * 2) < StrongholDataList.Count)
            {
                SetStrongholGridData(T_Stronghol_1, StrongholDataList[realIndex * 2], realIndex * 2 + 1);
                T_Stronghol_2.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Draws one cell and binds its click handler; Pos is the 1-based position sent to the server
    /// for this stronghold.
    /// </summary>
    void SetStrongholGridData(Transform T, LeagueFightData data, int Pos)
    {
        // Every state node is hidden first, because row objects are reused and may still show a
        // previous stronghold's state.
        T.transform.Find("Occupy/IsFighting").gameObject.SetActive(false);
        T.transform.Find("No").gameObject.SetActive(false);
        T.transform.Find("Protect").gameObject.SetActive(false);
        T.transform.Find("Occupy").gameObject.SetActive(false);
        // The skill buttons are visible only on the selected cell, so a RefreshChildData after
        // selecting shows or hides them.
        T.transform.Find("Occupy/BtnSkill").gameObject.SetActive(data.IsSelect);
        T.transform.Find("No/TipsLabel").GetComponent<UILabel>().text = Config.instance.GetTextById(48710);
        T.transform.Find("Protect/TipsLabel").GetComponent<UILabel>().text = Config.instance.GetTextById(48866);

        // State 0 shows the No node, 1 the Occupy node, 2 Occupy with the IsFighting marker, and 3
        // the Protect node; other values leave the cell with all state nodes hidden.
        switch (data.StrongholdState)
        {
            case 0:
                T.transform.Find("No").gameObject.SetActive(true);
                break;
            case 1:
                T.transform.Find("Occupy").gameObject.SetActive(true);
                SetGridValue(T.transform.Find("Occupy"), data);
                break;
            case 2:
                T.transform.Find("Occupy").gameObject.SetActive(true);
                T.transform.Find("Occupy/IsFighting").gameObject.SetActive(true);
                SetGridValue(T.transform.Find("Occupy"), data);
                break;
            case 3:
                T.transform.Find("Protect").gameObject.SetActive(true);
                T.transform.Find("Protect/UnionName").GetComponent<UILabel>().text = data.OccupyLeagueName;
                // The Protect/Time label is handed to the data object, whose UpdateTime is called
                // each second from Update.
                data.TimeLabel = T.transform.Find("Protect/Time").GetComponent<UILabel>();
                break;
        }

        // Paging trigger: when a cell is drawn whose 1-based position reaches the end of the
        // loaded list, and the city has more strongholds than are loaded, the next page of 8 is
        // requested. An empty list never triggers it; OpenWindow makes the first request.
        // Redrawing that same cell again before the page arrives asks nothing more.
        if (Pos >= StrongholDataList.Count && StrongholDataList.Count > 0 && StrongholDataList.Count < NowStrongholNum && StrongholDataList.Count != LastAskCount)
        {
            LastAskCount = StrongholDataList.Count;
            NowAskPag++;
            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_BATTLECITY_INFO((int)NowCityType, NowAskPag, 8);
        }

        // The handler is bound again on every draw, capturing this cell's data and Pos, so a
        // reused row acts on the stronghold it now shows.
        UIEventListener.Get(T.gameObject).onClick = (GameObject obj) =>
        {
            Transform T_Skill;
            switch (data.StrongholdState)
            {
                case 0:
                    // An unoccupied stronghold can be taken only with attempts left (OccupantNum)
                    // and while the player holds fewer cities than their cap; this case sends
                    // data.CityType rather than NowCityType.
                    if (MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.OccupantNum <= 0)
                    {
                        UITipManager.Instance().ShowPopupsById(38010);
                    }
                    else if (MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.HaveCityNum < MonoSingleton<LeagueFightDatamanage>.instance.MyOfficiaData.HaveCityMaxNum)
                        MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_GRAB_EMPTYCITY((int)data.CityType, Pos);
                    else
                        UITipManager.Instance().ShowPopupsById(38021);
                    break;
                case 1:
                    // Toggles selection: the old selected entry is cleared first, then clicking
                    // the same stronghold deselects it and clicking another selects it.
                    if (NowSelectID > 0)
                    {
                        StrongholDataList[NowSelectID - 1].IsSelect = false;
                    }
                    if (NowSelectID == data.StrongholdID)
                    {
                        data.IsSelect = false;
                        NowSelectID = 0;
                    }
                    else
                    {
                        data.IsSelect = true;
                        NowSelectID = data.StrongholdID;
                    }
                    // Redraws all rows so only the selected cell shows its skill buttons.
                    WrapUBCityPanel.RefreshChildData();
                    // The player's own stronghold shows only the retreat button, and any other
                    // shows occupy, support, expel and fire.
                    if (data.OccupyRoleID == MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id)
                    {
                        T_Skill = T.transform.Find("Occupy/BtnSkill/My");
                        T_Skill.gameObject.SetActive(true);
                        T.transform.Find("Occupy/BtnSkill/Enemy").gameObject.SetActive(false);
                        T_Skill.transform.Find("Skill_Retreat/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48786);
                        UIEventListener.Get(T_Skill.transform.Find("Skill_Retreat").gameObject).onClick = (GameObject _obj) =>
                        {
                            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_LEAVE_CITY((int)NowCityType, Pos);
                        };
                    }
                    else
                    {
                        T.transform.Find("Occupy/BtnSkill/My").gameObject.SetActive(false);
                        T_Skill = T.transform.Find("Occupy/BtnSkill/Enemy");
                        T_Skill.gameObject.SetActive(true);
                        T_Skill.transform.Find("Skill_Occupy/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48782);
                        UIEventListener.Get(T_Skill.transform.Find("Skill_Occupy").gameObject).onClick = (GameObject _obj) =>
                        {
                            // Occupy is refused for a stronghold held by the player's own league,
                            // then it needs attempts left and room under the city cap.
                            if (MonoSingleton<LeagueFightDatamanage>.instance.IsMyLeagueMember(data.OccupyLeagueID))
                            {
                                UITipManager.Instance().ShowPopupsById(38026);
                            }
                            else
                            {
                                if (MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.OccupantNum <= 0)
                                {
                                    UITipManager.Instance().ShowPopupsById(38010);
                                }
                                else if (MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.HaveCityNum < MonoSingleton<LeagueFightDatamanage>.instance.MyOfficiaData.HaveCityMaxNum)
                                {
                                    MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_GRAB_OTHERCITY((int)NowCityType, Pos);
                                    // After a grab request the selection flags are cleared so the
                                    // skill buttons close.
                                    ResetData();
                                }
                                else
                                    UITipManager.Instance().ShowPopupsById(38021);
                            }

                        };
                        T_Skill.transform.Find("Skill_Support/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48783);
                        UIEventListener.Get(T_Skill.transform.Find("Skill_Support").gameObject).onClick = (GameObject _obj) =>
                        {
                            // Support is only for strongholds held by the player's own league, and
                            // needs both the player's SupportNum and the stronghold's
                            // StrongholSkill_HelpNum above 0.
                            if (!MonoSingleton<LeagueFightDatamanage>.instance.IsMyLeagueMember(data.OccupyLeagueID))
                            {
                                UITipManager.Instance().ShowPopupsById(38024);
                            }
                            else
                            {
                                if (MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.SupportNum <= 0)
                                {
                                    UITipManager.Instance().ShowPopupsById(38010);
                                }
                                else if (data.StrongholSkill_HelpNum <= 0)
                                {
                                    UITipManager.Instance().ShowPopupsById(38027);
                                }
                                else
                                    MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_SUPPORT_FACTION_ELEM((int)NowCityType, Pos);
                            }

                        };
                        T_Skill.transform.Find("Skill_Expel/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48784);
                        UIEventListener.Get(T_Skill.transform.Find("Skill_Expel").gameObject).onClick = (GameObject _obj) =>
                        {
                            // Expel is only for strongholds of other leagues and checks only the
                            // player's DriveNum; there is no per-stronghold limit.
                            if (MonoSingleton<LeagueFightDatamanage>.instance.IsMyLeagueMember(data.OccupyLeagueID))
                            {
                                UITipManager.Instance().ShowPopupsById(38025);
                            }
                            else
                            {
                                if (MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.DriveNum <= 0)
                                {
                                    UITipManager.Instance().ShowPopupsById(38010);
                                }
                                else
                                {
                                    MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_DRIVE_OTHERCITY((int)NowCityType, Pos);
                                    ResetData();
                                }
                            }
                        };
                        T_Skill.transform.Find("Skill_Fire/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48785);
                        UIEventListener.Get(T_Skill.transform.Find("Skill_Fire").gameObject).onClick = (GameObject _obj) =>
                        {
                            // Fire is only for strongholds of other leagues and needs both the
                            // player's FiretNum and the stronghold's StrongholSkill_FireNum above
                            // 0.
                            if (MonoSingleton<LeagueFightDatamanage>.instance.IsMyLeagueMember(data.OccupyLeagueID))
                            {
                                UITipManager.Instance().ShowPopupsById(38023);
                            }
                            else
                            {
                                if (MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.FiretNum <= 0)
                                {
                                    UITipManager.Instance().ShowPopupsById(38010);
                                }
                                else if (data.StrongholSkill_FireNum <= 0)
                                {
                                    UITipManager.Instance().ShowPopupsById(38028);
                                }
                                else
                                    MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_FIRE_OTHERFACTION_ELEM((int)NowCityType, Pos);
                            }

                        };
                    }
                    break;
                // A stronghold in state 2 only shows tip 38029.
                case 2:
                    UITipManager.Instance().ShowPopupsById(38029);
                    break;
                case 3:
                    // A stronghold in state 3 can be taken, with the same checks as state 0, only
                    // when its league ID equals the player's league ID from LeagueDataManage;
                    // others get tip 38022.
                    if (data.OccupyLeagueID == MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueID)
                    {
                        if (MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.OccupantNum <= 0)
                        {
                            UITipManager.Instance().ShowPopupsById(38010);
                        }
                        else if (MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.HaveCityNum < MonoSingleton<LeagueFightDatamanage>.instance.MyOfficiaData.HaveCityMaxNum)
                            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_GRAB_EMPTYCITY((int)data.CityType, Pos);
                        else
                            UITipManager.Instance().ShowPopupsById(38021);
                    }
                    else
                        UITipManager.Instance().ShowPopupsById(38022);
                    break;
            }
        };
    }

    /// <summary>
    /// Clears IsSelect on every entry and redraws the wrap once per entry; with an empty list
    /// nothing is redrawn, and NowSelectID is left unchanged.
    /// </summary>
    void ResetData()
    {
        for (int i = 0; i < StrongholDataList.Count; i++)
        {
            StrongholDataList[i].IsSelect = false;
            WrapUBCityPanel.RefreshChildData();
        }
    }

    /// <summary>
    /// Fills an occupied cell; HP is a 0–100 percentage, so 75 sets the slider to 0.75 and the
    /// label to "75%".
    /// </summary>
    void SetGridValue(Transform T, LeagueFightData data)
    {
        T.transform.Find("FigATT").GetComponent<UILabel>().text = data.OccupyRoleFightAtt.ToString();
        T.transform.Find("Icon").GetComponent<UISprite>().spriteName = Config.instance.GetRoleIconInId(data.OccupyRoleIconID);
        T.transform.Find("HP").GetComponent<UISlider>().value = data.OccupyRoleHP / 100.0f;
        T.transform.Find("HP/Value").GetComponent<UILabel>().text = data.OccupyRoleHP + "%";
        T.transform.Find("HP/Value/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(48825);
        T.transform.Find("RoleName").GetComponent<UILabel>().text = data.OccupyRoleName;
        T.transform.Find("UnionName").GetComponent<UILabel>().text = data.OccupyLeagueName;
        UILabel _label = T.transform.Find("FireNum").GetComponent<UILabel>();
        // Shows 3 minus the stronghold's remaining fire count, e.g. StrongholSkill_FireNum 1 gives
        // "x2"; the label is hidden when the result is 0 or less.
        int _num = 3 - data.StrongholSkill_FireNum;
        _label.text = "x" + _num;
        _label.gameObject.SetActive(_num > 0);
        _label = T.transform.Find("SupportNum").GetComponent<UILabel>();
        // The support counter follows the same rule using StrongholSkill_HelpNum.
        _num = 3 - data.StrongholSkill_HelpNum;
        _label.text = "x" + _num;
        _label.gameObject.SetActive(_num > 0);
    }

    /// <summary>
    /// Draws the city info panel for NowCityType, then the player info panel.
    /// </summary>
    void StrongholPanalRankData()
    {
        Transform T = transform.Find("MainContainer/BoxInfo/BoxCityInfo");
        CityInfo data = MonoSingleton<LeagueFightDatamanage>.instance.GetCityData(NowCityType);

        T.transform.Find("City/CityName").GetComponent<UILabel>().text = data.CityName;
        T.transform.Find("OutPutCity").GetComponent<UILabel>().text = data.CityOccupyScore.ToString();
        T.transform.Find("OutPutCity/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48705);

        T.transform.Find("OutPutHold").GetComponent<UILabel>().text = data.MyOccupyScore.ToString();
        T.transform.Find("OutPutHold/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48706);

        // An empty or null occupant name falls back to text 48734.
        T.transform.Find("CityOwner").GetComponent<UILabel>().text = !string.IsNullOrEmpty(data.CityOccupantName) ? data.CityOccupantName : Config.instance.GetTextById(48734);
        T.transform.Find("CityOwner/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48707);

        // TimeOwner starts empty; Update fills it while the city has an occupant and the label was
        // found in OpenWindow.
        T.transform.Find("TimeOwner").GetComponent<UILabel>().text = string.Empty;
        T.transform.Find("TimeOwner/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48708);

        T = transform.Find("MainContainer/BoxInfo/BoxPlayerInfo");
        SetPanalValue(T);
    }

    /// <summary>
    /// Draws the player panel; CountDown is cleared here and rewritten by Update each second while
    /// time is left.
    /// </summary>
    void SetPanalValue(Transform T)
    {

        T.transform.Find("CountDown").GetComponent<UILabel>().text = string.Empty;
        T.transform.Find("CountDown/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48704);

        T.transform.Find("UnionMy").GetComponent<UILabel>().text = MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueName;
        T.transform.Find("UnionMy/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5158);

        T.transform.Find("JobMy").GetComponent<UILabel>().text = MonoSingleton<LeagueFightDatamanage>.instance.MyOfficiaData.OfficiaName;
        T.transform.Find("JobMy/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5159);

        string _cityNameStr = string.Empty;
        // Joins the names of the player's cities with "、", skipping city IDs missing from
        // LeagueCityDataDic; with no names found the label shows "---".
        for (int i = 0; i < MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.HaveCityList.Count; i++)
        {
            LeagueFightCity _city = (LeagueFightCity)MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.HaveCityList[i];
            if (MonoSingleton<LeagueFightDatamanage>.instance.LeagueCityDataDic.ContainsKey(_city))
                _cityNameStr += _cityNameStr != string.Empty ? "、" + MonoSingleton<LeagueFightDatamanage>.instance.LeagueCityDataDic[_city].CityName : MonoSingleton<LeagueFightDatamanage>.instance.LeagueCityDataDic[_city].CityName;
        }
        T.transform.Find("CityMy").GetComponent<UILabel>().text = _cityNameStr != string.Empty ? _cityNameStr : "---";
        T.transform.Find("CityMy/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5160);

        T.transform.Find("PointMy").GetComponent<UILabel>().text = MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankData_My.RankScore.ToString();
        T.transform.Find("PointMy/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5109);

        T.transform.Find("PointUnion").GetComponent<UILabel>().text = MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankData_All.RankScore.ToString();
        T.transform.Find("PointUnion/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5161);
    }
    #endregion
    /// <summary>
    /// Counts down Index by frame time and runs one tick when it reaches 0; Index is set back to 1
    /// rather than carrying the overshoot, so ticks fall slightly more than a second apart.
    /// </summary>
    void Update()
    {
        Index -= Time.deltaTime;
        if (Index <= 0f)
        {
            for (int i = 0; i < StrongholDataList.Count; i++)
            {
                // Each stronghold advances its own timer, with a callback that redraws the list.
                StrongholDataList[i].UpdateTime(() =>
                {
                    WrapUBCityPanel.RefreshChildData();
                });
            }
            EndTimeLabel_NowTime--;
            // The end time is drawn only while above 0, so after the last second the label keeps
            // its last value. 3725 seconds shows "01:02:05"; TimeSpan.Hours excludes days, so
            // 90000 seconds shows "01:00:00".
            if (EndTimeLabel != null && EndTimeLabel_NowTime > 0)
            {
                TimeSpan _EndTimeLabel_NowTime = new TimeSpan(0, 0, this.EndTimeLabel_NowTime);
                EndTimeLabel.text = string.Format("{0:00}:{1:00}:{2:00}", _EndTimeLabel_NowTime.Hours, _EndTimeLabel_NowTime.Minutes, _EndTimeLabel_NowTime.Seconds);
            }
            // The held time counts up every tick, but it is drawn only when the city has an
            // occupant and GetCityTimeLabel was found in OpenWindow.
            GetCityTimeLabel_NowTime++;
            if (IsShow && GetCityTimeLabel != null && GetCityTimeLabel_NowTime > 0)
            {
                TimeSpan _GetCityTimeLabel_NowTime = new TimeSpan(0, 0, this.GetCityTimeLabel_NowTime);
                GetCityTimeLabel.text = string.Format("{0:00}:{1:00}:{2:00}", _GetCityTimeLabel_NowTime.Hours, _GetCityTimeLabel_NowTime.Minutes, _GetCityTimeLabel_NowTime.Seconds);
            }
            Index = 1.0f;
        }
    }
}
