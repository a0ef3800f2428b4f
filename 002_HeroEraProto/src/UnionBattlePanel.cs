/*
 * Drives the siege battle main panel: a five-city map, a league score ranking list, the player's
 * info box and a countdown to the battle's end. OnInit places a box button prefab, wires the leave
 * button and sets static labels. OnOpen can open a city panel, then draws everything through
 * InitMainPanel and subscribes to the battle events. Two seconds later it calls updatePeanl to
 * request battle info and rankings that have not come back yet. InitMainPanel fills each city from
 * LeagueFightDatamanage, redraws the rank list and info box, and either starts a countdown or
 * rebinds the running one to this panel's label. Most state, including the countdown id, lives on
 * that singleton.
 */
using HeroEraProto;
using System;
using System.Collections.Generic;
using UnityEngine;



public class UnionBattlePanel : UIWin
{
    //主界面面板
    private Transform MainPanel;
    //玩家信息数据
    private Transform m_BoxPlayerInfo;
    //城池排行奖励界面
    private Transform UBRankRewardPanel;
    //提示
    private Transform UnionBattlePrompt;
    //宝箱按钮
    private GameObject BoxButton;
    //结束时间
    private UILabel EndTimeLabel;
    /// <summary>
    /// Copy of NowFightEndTime, passed to a new countdown as its duration and set to 0 when that
    /// countdown ends.
    /// </summary>
    private int EndTimeLabel_NowTime;
    //当前城池类型
    private LeagueFightCity NowCityType = LeagueFightCity.LuoYang;
    //城池数据
    private List<LeagueFightData> StrongholDataList = new List<LeagueFightData>();
    protected override void OnInit()
    {
        base.OnInit();
        // Resources.Load returns the prefab asset or null, and LoadResours then replaces this
        // field with an instance of it.
        BoxButton = (GameObject)UnityEngine.Resources.Load("UI/UBBoxButtom");
        LoadResours();
        transform.Find("BtnBack").gameObject.gameObject.SetActive(true);
        UIEventListener.Get(transform.Find("BtnBack").gameObject).onClick = delegate
        {
            //退出
            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_LEAVE_FACTION_MAP();
        };
        MainPanel = transform.Find("MainContainer/MainPanel");
        m_BoxPlayerInfo = MainPanel.Find("BoxPlayerInfo");
        // The cities are children City1 to City5, matching the LeagueFightCity values 1 to 5 that
        // InitMainPanel casts to.
        for (int i = 1; i <= 5; i++)
        {
            Transform CityBG =  MainPanel.Find("MainMap/City" + i);
            CityBG.Find("PlayerCount/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4059);             
        }
    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // A first argument is passed to UBCityPanel as the city to open before this panel draws.
        if (args.Length >= 1)
        {
            UIManager.Instance().OpenWindow(WinID.UBCityPanel, null, args[0]);
        }
        InitMainPanel();
        MainPanel.gameObject.SetActive(true);
        CheckUnionBattlePrompt();
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateLeagueFightMain, UpdateLeagueFightMain);
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateHaveCityData, UpdateHaveCityData);
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_AskOutLeagueFight, AskOutLeagueFight);
        CSystemEventManager.AddEventListener(ESystemEventType.UpdateUnionBattlePrompt, CheckUnionBattlePrompt);
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateLeagueRankData, UpdataLeagueRankMain);
        // MonoBehaviour.Invoke finds the method by its string name and runs updatePeanl after 2
        // seconds, so renaming that method silently stops the call.
        base.Invoke("updatePeanl",2);
    }
    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateLeagueFightMain, UpdateLeagueFightMain);
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateHaveCityData, UpdateHaveCityData);
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_AskOutLeagueFight, AskOutLeagueFight);
        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateUnionBattlePrompt, CheckUnionBattlePrompt);
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateLeagueRankData, UpdataLeagueRankMain);
        // Triggered after all handlers are removed, so this panel does not react to its own prompt
        // event.
        CSystemEventManager.Trigger(ESystemEventType.JL_UnionBattlePrompt);
        CheckUnionBattlePrompt();
    }
    private void LoadResours()
    {
        // If the prefab failed to load, no button is created.
        if (BoxButton == null)
        {
            return;
        }
        // Scale and position are set after parenting, so they are in MainContainer's local space,
        // centered horizontally and 445 units down.
        BoxButton = GameObject.Instantiate(BoxButton) as GameObject;
        BoxButton.transform.parent = transform.Find("MainContainer");
        BoxButton.transform.localScale = Vector3.one;
        BoxButton.transform.localPosition = new Vector3(0, -445, 0);
    }
  
    /// <summary>
    /// 当玩家获取城池时触发
    /// </summary>
    /// <param name="obj"></param>
    void UpdateHaveCityData(object obj)
    {
        InitMainPanel();
    }
    /// <summary>
    ///攻城战面板信息更新
    /// </summary>
    /// <param name="obj"></param>
    void UpdateLeagueFightMain(object obj)
    {
        InitMainPanel();
    }
    void UpdataLeagueRankMain(object obj)
    {
        MainPanalRankData();
    }

    void AskOutLeagueFight(object obj)
    {
        UIManager.Instance().CloseWindow(WinID.UnionBattlePanel);
    }
    void updatePeanl()
    {
        // Battle info is requested only while isInfoBack is false. Rankings are requested only
        // when the rank dictionary exists but is empty.
        if (!MonoSingleton<LeagueFightDatamanage>.instance.isInfoBack)
        {
            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQUEST_BATTLE_INFO();
        }
        if (MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankDataDic != null && MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankDataDic.Count == 0)
        {
            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_BATTLE_SCORERANK();
        }
    }
    //初始化创建
    void InitMainPanel()
    {
        for (int i = 1; i <= 5; i++)
        {
            // Type is a per-iteration copy, so each city's click opens its own city number.
            int Type = i;
            Transform CityBG = MainPanel.Find("MainMap/City" + i);
            CityInfo TempCity = MonoSingleton<LeagueFightDatamanage>.instance.GetCityData((LeagueFightCity)i);
            
            // Shows occupied over total strongholds; 2 of 4 gives "2/4".
            CityBG.Find("PlayerCount").GetComponent<UILabel>().text = TempCity.CityOccupyNum + "/" + TempCity.StrongholdNum;
            CityBG.Find("Name").GetComponent<UILabel>().text = TempCity.CityName;
            // An occupant id of 0 shows the fighting marker; any other id shows the occupant label
            // instead.
            CityBG.Find("Occupant").gameObject.SetActive(TempCity.CityOccupantID != 0);
            CityBG.Find("OnFighting").gameObject.SetActive(TempCity.CityOccupantID == 0);
            CityBG.Find("Me").gameObject.SetActive(false);
            // The Me marker shows when this city number appears anywhere in the player's
            // HaveCityList.
            for(int j=0;j< MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.HaveCityList.Count; j++)
            {
                if(MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.HaveCityList[j] == i)
                {
                    CityBG.Find("Me").gameObject.SetActive(true);
                }
            }
            CityBG.Find("Occupant").GetComponent<UILabel>().text = TempCity.CityOccupantName;

            // Clicking a city opens its panel and closes this one. Each redraw assigns a new
            // delegate that replaces the old one.
            UIEventListener.Get(CityBG.gameObject).onClick = delegate (GameObject obj)
            {
                UIManager.Instance().OpenWindow(WinID.UBCityPanel,null,Type);
                UIManager.Instance().CloseWindow(WinID.UnionBattlePanel);
            };
            
        }
        // Through SetPanalValue this resets CountDown to "00:00:00", before the countdown code
        // below takes over the same label.
        MainPanalRankData();
        MainPanel.Find("BtnFormation/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48500);
        UIEventListener.Get(MainPanel.Find("BtnFormation").gameObject).onClick = delegate
        {
            UIManager.Instance().OpenWindow(WinID.JL_Formation);
        };
        EndTimeLabel = MainPanel.Find("BoxPlayerInfo/CountDown").GetComponent<UILabel>();
        EndTimeLabel_NowTime = MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.NowFightEndTime;
        // The countdown id lives on the data manager, so it survives this panel closing; a new
        // countdown starts only when none is running, once the battle info has brought the war's end.
        if (MonoSingleton<LeagueFightDatamanage>.instance.EndTimeId <= 0 && MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.FightEndTime > 0)
        {
            // The countdown gets 0 and a duration of NowFightEndTime. Its callback clears the id
            // so a later InitMainPanel can start a new one, then requests battle info and enters
            // the faction map.
            var info = new CountdownData(0, EndTimeLabel_NowTime, EndTimeLabel, delegate
            {
                EndTimeLabel_NowTime = 0;
                //倒计时结束 刷新攻城战主界面
                MonoSingleton<LeagueFightDatamanage>.instance.EndTimeId = 0;
                MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQUEST_BATTLE_INFO();
                MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_ENTER_FACTION_MAP();
            });
            // Storing TimeOnlyID sends every later InitMainPanel to the else branch while the id
            // stays above 0.
            MonoSingleton<LeagueFightDatamanage>.instance.EndTimeId = info.TimeOnlyID;
            MonoSingleton<C_GameTimer>.instance.AddCountdownData(info);
        }
        else
        {
            // Rebinds the running countdown to this panel's new label with a callback that clears
            // the id and enters the map but requests no battle info. This branch also runs when
            // FightEndTime is not above 0, and it then passes the current id.
            MonoSingleton<C_GameTimer>.instance.UpdateCountdownData(MonoSingleton<LeagueFightDatamanage>.instance.EndTimeId, EndTimeLabel, delegate
            {
                MonoSingleton<LeagueFightDatamanage>.instance.EndTimeId = 0;
                MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_ENTER_FACTION_MAP();
            });
        }

    }

    void MainPanalRankData()
    {
        List<LeagueRankInfo> RankData = new List<LeagueRankInfo>();
        //人员排行开始数据
        Transform ListBox1 = MainPanel.Find("BoxRank/RankList");
        MainPanel.Find("BoxRank/StaticObject/Title/TitleName1").GetComponent<UILabel>().text = Config.instance.GetTextById(4091);
        MainPanel.Find("BoxRank/StaticObject/Title/TitleName2").GetComponent<UILabel>().text = Config.instance.GetTextById(48709);
        MainPanel.Find("BoxRank/StaticObject/Title/TitleName3").GetComponent<UILabel>().text = Config.instance.GetTextById(5161);
        // Without a LeagueRank entry, RankData stays empty and every row shows "---".
        if (MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankDataDic.ContainsKey(RankType.LeagueRank))
            RankData = MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankDataDic[RankType.LeagueRank];
        // Rows are the existing children of RankList, so entries past the row count are not drawn:
        // 10 rows and 15 entries show the first 10.
        for (int i = 0; i < ListBox1.childCount; i++)
        {
            Transform TempTransform = ListBox1.GetChild(i);
            
                if (i < RankData.Count)
                {
                    UILabel TempName = TempTransform.Find("Name").GetComponent<UILabel>();
                    TempName.text = RankData[i].RankName;
                    UILabel TempLevel = TempTransform.Find("Point").GetComponent<UILabel>();
                    TempLevel.text = RankData[i].RankScore.ToString();
                }
                else
                {

                    UILabel TempName = TempTransform.Find("Name").GetComponent<UILabel>();
                    TempName.text = "---";

                    UILabel TempLevel = TempTransform.Find("Point").GetComponent<UILabel>();
                    TempLevel.text = "---";
                }
            
        }
        //人员排行结束数据
        SetPanalValue(m_BoxPlayerInfo);
    }

    /// <summary>
    /// Fills the info box T with its tip texts and with the player's league name, office, owned
    /// cities, personal score and league score.
    /// </summary>
    void SetPanalValue(Transform T)
    {
        
        //剩余时间
        T.Find("CountDown").GetComponent<UILabel>().text = "00:00:00";
        T.Find("CountDown/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48704);
        T.Find("UnionMy").GetComponent<UILabel>().text = MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.LeagueName;
        T.Find("UnionMy/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5158);
        //我的职位
        T.Find("JobMy").GetComponent<UILabel>().text = MonoSingleton<LeagueFightDatamanage>.instance.MyOfficiaData.OfficiaName;
        T.Find("JobMy/Tips").GetComponent<UILabel>().text =  Config.instance.GetTextById(5159);        

        //我占领的城池
        string Citystring = string.Empty;
        // Owned city names are joined with "、", so two cities give "first、second". Cities missing
        // from LeagueCityDataDic are skipped, and if none remain the label shows "---".
        for (int i = 0; i < MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.HaveCityList.Count; i++)
        {
            LeagueFightCity cityPoint = (LeagueFightCity)MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.HaveCityList[i];
            if (MonoSingleton<LeagueFightDatamanage>.instance.LeagueCityDataDic.ContainsKey(cityPoint))
            {
                Citystring += Citystring == string.Empty ? MonoSingleton<LeagueFightDatamanage>.instance.LeagueCityDataDic[cityPoint].CityName : "、" + MonoSingleton<LeagueFightDatamanage>.instance.LeagueCityDataDic[cityPoint].CityName;
            }
        }
        T.Find("CityMy").GetComponent<UILabel>().text = Citystring != string.Empty ? Citystring : "---";
        T.Find("CityMy/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5160);
        //我的积分
        T.Find("PointMy").GetComponent<UILabel>().text = MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankData_My.RankScore.ToString();
        T.Find("PointMy/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5109);
        //联盟积分
        T.Find("PointUnion").GetComponent<UILabel>().text = MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankData_All.RankScore.ToString();
        T.Find("PointUnion/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5161);
    }

    void CheckUnionBattlePrompt()
    {
    }

}
