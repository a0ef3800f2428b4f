/*
 * Drives the country battle window. OnInit looks up the sub-panels, sets localized labels and
 * wires the buttons; OnOpen subscribes to system events and refreshes the displayed sections;
 * OnClose unsubscribes and clears the battle flags. Almost all shown data is read from the
 * CountryBattleManage singleton. The Tech, Office, AffichePanel and UnionManagePanel children are
 * sub-panels shown and hidden with SetActive. Notice editing keeps its text and length state in
 * two fields, shared between the input's change handler and the confirm button.
 */
using UnityEngine;
using System.Collections.Generic;

public class CountryBattlePanel : UIWin
{  
    /// <summary>
    /// Player info box; UpdateCountryInfoPanal fills it, or hides it when there is no player data.
    /// </summary>
    private Transform m_CountryInfo;
    private Transform m_CountryTechPanal;
    private Transform m_OfficePanal;
    private Transform m_CountryLabel;
    private ValvaniaWrapContent WrapContent;
    /// <summary>
    /// Pool of award cells taken out of the office reward grid; OfficeReward parks them under the
    /// grid's parent and reuses them before cloning new ones.
    /// </summary>
    private List<GameObject> TempGameObjectList = new List<GameObject>();
    /// <summary>
    /// Latest text from the notice input, written by the onChange handler in InitNotice and sent by
    /// the confirm button.
    /// </summary>
    private string LeagueNotice = string.Empty;
    /// <summary>
    /// True while the notice is at most 80 characters; it starts false, so confirming before any
    /// edit takes the rejection branch.
    /// </summary>
    private bool IsCanSendNotice;

    protected override void OnInit()
    {
        base.OnInit();
        // UpdateCameraPos is raised with true here and with false in OnClose, so the two calls
        // pair up over the window's life.
        CSystemEventManager.Trigger(ESystemEventType.addCreateCountryMap);
        CSystemEventManager.Trigger(ESystemEventType.UpdateCameraPos, true);

        m_CountryInfo = base.transform.Find("BoxPlayerInfo");
        m_CountryTechPanal = base.transform.Find("Tech");
        // Both sub-panels start hidden and are filled just before their buttons show them.
        m_CountryTechPanal.gameObject.SetActive(false);
        m_OfficePanal = base.transform.Find("Office");
        m_OfficePanal.Find("MainContainer/OfficeMy/BtnGet/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
        m_OfficePanal.Find("MainContainer/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(5092);
        m_OfficePanal.gameObject.SetActive(false);
        m_CountryLabel = base.transform.Find("AffichePanel/Label");

        // Starts the tip at the full 80-character allowance, using the same text pattern that
        // InitNotice uses for the remaining count.
        base.transform.Find("UnionManagePanel/MainContainer/BoxRight/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5131) + "80" + Config.instance.GetTextById(5132);
        base.transform.Find("UnionManagePanel/MainContainer/BoxRight/BtnConfirm/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48657);
        base.transform.Find("BoxBtn/BtnRank/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(5066);
        base.transform.Find("BoxBtn/BtnRecord/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48606);
        base.transform.Find("BoxBtn/BtnOffice/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(5092);
        base.transform.Find("BoxBtn/BtnShop/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(11068);
        base.transform.Find("BoxBtn/BtnTask/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48461);
        base.transform.Find("AffichePanel/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48607);//战机军情
        base.transform.Find("AffichePanel/AmendBtn/AmendName").GetComponent<UILabel>().text = Config.instance.GetTextById(48470);//修改
        base.transform.Find("AffichePanel/BtnBack/AmendName").GetComponent<UILabel>().text = Config.instance.GetTextById(48608);//前往

        // The window closes only inside the confirm callback passed to tip 3200, not on the click
        // itself.
        UIEventListener.Get(base.transform.Find("BtnBack").gameObject).onClick = (delegate(GameObject obj)
        {
            UITipManager.Instance().ShowTipByID(3200, null, delegate()
            {
                UIManager.Instance().CloseWindow(WinID.CountryBattlePanel, null);
            }, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545));
        });

        UIEventListener.Get(base.transform.Find("BtnHelp").gameObject).onClick = (delegate(GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, 39264);
        });

        UIEventListener.Get(base.transform.Find("BtnChat").gameObject).onClick = (delegate(GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.Talk_Button, null, 5, 2);
        });

        UIEventListener.Get(base.transform.Find("BoxBtn/BtnOffice").gameObject).onClick = (delegate(GameObject obj)
        {
            UpdateOfficePanal();
            m_OfficePanal.gameObject.SetActive(true);
        });

        // Closing the office panel also re-runs CheckPrompt to refresh the task and office badges.
        UIEventListener.Get(m_OfficePanal.Find("CloseBtn").gameObject).onClick = (delegate(GameObject obj)
        {
            m_OfficePanal.gameObject.SetActive(false);
            CheckPrompt();
        });

        UIEventListener.Get(base.transform.Find("BoxBtn/BtnRank").gameObject).onClick = (delegate(GameObject obj)
        {
            // The rank list is requested with the same arguments, 1 and 0, that are passed to the
            // rank window.
            MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_REQCROSSRANKLIST(1, 0);
            UIManager.Instance().OpenWindow(WinID.CountryRankPanel, null, 1, 0);
        });

        UIEventListener.Get(base.transform.Find("BoxBtn/BtnRecord").gameObject).onClick = (delegate(GameObject obj)
        {
            UpdateTechPanal();
            m_CountryTechPanal.gameObject.SetActive(true);
        });

        UIEventListener.Get(m_CountryTechPanal.Find("CloseBtn").gameObject).onClick = (delegate(GameObject obj)
        {
            m_CountryTechPanal.gameObject.SetActive(false);
        });

        UIEventListener.Get(base.transform.Find("BoxBtn/BtnShop").gameObject).onClick = (delegate(GameObject obj)
        {
            MonoSingleton<ShopUIManage>.instance.OpenShopWindow(WinID.UIShop_5);
        });

        UIEventListener.Get(base.transform.Find("BtnShrink").gameObject).onClick = (delegate(GameObject obj)
        {
            CSystemEventManager.Trigger(ESystemEventType.JL_ChangeScale);
        });

        UIEventListener.Get(base.transform.Find("BoxBtn/BtnTask").gameObject).onClick = (delegate(GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.TaskPanel);
        });

        UIEventListener.Get(base.transform.Find("NoticeBtn").gameObject).onClick = (delegate(GameObject obj)
        {
            base.transform.Find("AffichePanel").gameObject.SetActive(true);
        });

        UIEventListener.Get(base.transform.Find("UnionManagePanel/BtnClose").gameObject).onClick = (delegate(GameObject obj)
        {
            base.transform.Find("UnionManagePanel").gameObject.SetActive(false);
        });

        UIEventListener.Get(base.transform.Find("AffichePanel/BtnBack").gameObject).onClick = (delegate(GameObject obj)
        {
            base.transform.Find("AffichePanel").gameObject.SetActive(false);
        });

        base.transform.Find("UnionManagePanel/MainContainer/BoxRight/InputContent").GetComponent<UILabel>().text = Config.instance.GetTextById(48918);
        // Overwrites the AmendName text set earlier in OnInit; this later assignment is the one
        // shown.
        base.transform.Find("AffichePanel/AmendBtn/AmendName").GetComponent<UILabel>().text = Config.instance.GetTextById(48920);
        UIEventListener.Get(base.transform.Find("AffichePanel/AmendBtn").gameObject).onClick = (delegate(GameObject obj)
        {
            // Only a player whose server ID equals GuideSever and whose player ID equals
            // GuidePlayer may edit the notice; anyone else gets tip 40168 and the edit panel stays
            // closed.
            if (MonoSingleton<CountryBattleManage>.instance.MyData.MyServerID != MonoSingleton<CountryBattleManage>.instance.MyData.GuideSever
                || MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id != MonoSingleton<CountryBattleManage>.instance.MyData.GuidePlayer)
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40168), 3f, 0);//你不是司令！
                return;
            }

            UIInput input = base.transform.Find("UnionManagePanel/MainContainer/BoxRight/InputContent").GetComponent<UIInput>();
            // Pre-fills the editor with the notice currently held by the manager.
            input.value = MonoSingleton<CountryBattleManage>.instance.NoticeContent;
            base.transform.Find("UnionManagePanel").gameObject.SetActive(true);
        });

        //显示系统公告
        if (MonoSingleton<CountryBattleManage>.instance.IsShowNotice)
            base.transform.Find("AffichePanel").gameObject.SetActive(true);
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // OnClose removes each listener with a new delegate over the same method; C# delegates
        // with the same target and method compare equal, so the removal matches.
        CSystemEventManager.AddEventListener<int>(ESystemEventType.JL_ClickCountryCity, new CSystemEventManager.EventCallBack<int>(this.OnClickCity));
        CSystemEventManager.AddEventListener(ESystemEventType.UpdateCountryMainpanel, new CSystemEventManager.EventCallBack(InitOfficeReward));
        CSystemEventManager.AddEventListener<bool>(ESystemEventType.CountryChatTips, new CSystemEventManager.EventCallBack<bool>(CountryChatTips));
        CSystemEventManager.AddEventListener(ESystemEventType.CountryNotice, new CSystemEventManager.EventCallBack(CountryAffiche));
        CSystemEventManager.AddEventListener(ESystemEventType.CountryPrompt, new CSystemEventManager.EventCallBack(CheckPrompt));

        // Set true while the window is open; OnClose resets it to false.
        MonoSingleton<CountryBattleManage>.instance.IsEntBattle = true;
        MonoSingleton<ChatDataManager>.instance.ShowChatTips();
        MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_REQ_TASK_LIST();
        // Refreshes the office reward, info box, notice text, notice editor and prompt badges once
        // on open; later refreshes come from the events registered above.
        InitOfficeReward();
        CountryAffiche();
        InitNotice();
        CheckPrompt();
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Both battle flags are cleared on close. IsShowNotice is reset below so that the notice
        // panel is not opened automatically the next time OnInit checks it.
        MonoSingleton<CountryBattleManage>.instance.IsOpenCountryBattle = false;
        MonoSingleton<CountryBattleManage>.instance.IsEntBattle = false;
        CSystemEventManager.Trigger(ESystemEventType.UpdateCameraPos, false);
        CSystemEventManager.RemoveEventListener<int>(ESystemEventType.JL_ClickCountryCity, new CSystemEventManager.EventCallBack<int>(this.OnClickCity));
        CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.CountryChatTips, new CSystemEventManager.EventCallBack<bool>(CountryChatTips));
        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateCountryMainpanel, new CSystemEventManager.EventCallBack(InitOfficeReward));
        CSystemEventManager.RemoveEventListener(ESystemEventType.CountryNotice, new CSystemEventManager.EventCallBack(CountryAffiche));
        CSystemEventManager.RemoveEventListener(ESystemEventType.CountryPrompt, new CSystemEventManager.EventCallBack(CheckPrompt));
        
        MonoSingleton<CountryBattleManage>.instance.IsShowNotice = false;
    }

    private void OnClickCity(int CityID)
    {
        // A city clicked on the map only triggers a request for that city's info; nothing is drawn
        // here.
        MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_REQCITYINFO(CityID, 0);
    }

    private void CountryChatTips(bool IsShow)
    {
        base.transform.Find("BtnChat/Prompt").gameObject.SetActive(IsShow);
    }

    /// <summary>
    /// 更新战国荣耀界面
    /// </summary>
    private void UpdateTechPanal()
    {
        // These defaults show zero bonuses, and they stay in place when CnTechDictionary has no
        // entry for the current city count.
        string Damage = string.Format(Config.instance.GetTextById(5114), 0);//造成伤害提高0%
        string Reduction = string.Format(Config.instance.GetTextById(5115), 0);//减免伤害0%
        string NpcHp = string.Format(Config.instance.GetTextById(5116), 0);//战机战力提高0%
        string ResourceAdd = string.Format(Config.instance.GetTextById(5117), 0);//每日资源产量提高0

        // The owned-city count is the dictionary key, so each count maps to one row of bonuses.
        int MyCityNum = MonoSingleton<CountryBattleManage>.instance.GetMyCityNum(0);
        CnTech TechTemp = null;
        if (MonoSingleton<CountryBattleManage>.instance.CnTechDictionary.TryGetValue(MyCityNum, out TechTemp))
        {
            // Ratios are scaled to percentages: an Amplify_Damage of 0.05 is shown as 5.
            // ResourceAdd is shown unscaled.
            Damage = string.Format(Config.instance.GetTextById(5114), TechTemp.Amplify_Damage * 100);
            Reduction = string.Format(Config.instance.GetTextById(5115), TechTemp.Damage_Reduction * 100);
            NpcHp = string.Format(Config.instance.GetTextById(5116), TechTemp.NpcHp * 100);
            ResourceAdd = string.Format(Config.instance.GetTextById(5117), TechTemp.ResourceAdd);
        }

        m_CountryTechPanal.Find("MainContainer/DESC").GetComponent<UILabel>().text = Config.instance.GetTextById(5086);//每占领1个城池会得到以下奖励
        m_CountryTechPanal.Find("MainContainer/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48609);//战国荣耀
        m_CountryTechPanal.Find("AddValue/CityNum").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(5118), MyCityNum);//已占领城池
        m_CountryTechPanal.Find("AddValue/CityAdd_0").GetComponent<UILabel>().text = Damage;
        m_CountryTechPanal.Find("AddValue/CityAdd_1").GetComponent<UILabel>().text = Reduction;
        m_CountryTechPanal.Find("AddValue/CityAdd_2").GetComponent<UILabel>().text = NpcHp;
        m_CountryTechPanal.Find("AddValue/CityAdd_3").GetComponent<UILabel>().text = ResourceAdd;
    }

    #region 官员界面
    /// <summary>
    /// 更新官员界面
    /// </summary>
    private void UpdateOfficePanal()
    {
        m_OfficePanal.Find("PointMy").GetComponent<UILabel>().text = MonoSingleton<CountryBattleManage>.instance.MyData.Score.ToString();
        m_OfficePanal.Find("PointMy/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5087);//我的积分   

        // Index starts one above the office count and is decremented before use, so rows run from
        // the last office down: with 3 offices, rows 0, 1 and 2 show offices 3, 2 and 1.
        int Index = MonoSingleton<CountryBattleManage>.instance.OfficeList.Count + 1;
        Transform m_OfficeList = m_OfficePanal.Find("ScrollView/OfficeList");
        for (int i = 0; i < MonoSingleton<CountryBattleManage>.instance.OfficeList.Count; i++)
        {
            Index -= 1;
            CountryOfficeData m_Data = MonoSingleton<CountryBattleManage>.instance.GetCountryOfficeData(Index);
            // Offices without data are skipped, and so are rows or progress bars that are missing
            // from the grid.
            if (m_Data != null)
            {
                Transform TempObject = m_OfficeList.Find("Grid/OfficeDESC_" + i);
                if (TempObject != null)
                {
                    TempObject.Find("Condition/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(5089);//继承条件
                    TempObject.Find("Condition/Condition1").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4350), m_Data.Exploit);
                    TempObject.Find("Condition/Condition2").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4351), m_Data.Rank);
                    TempObject.Find("OfficeAdd/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(5090);//睿智范围
                    TempObject.Find("OfficeAdd/Condition1").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4352), m_Data.AddResource) + "%";
                    TempObject.Find("OfficeAdd/Condition2").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4353), m_Data.AddAttack);
                    TempObject.Find("Icon").GetComponent<UISprite>().spriteName = m_Data.Icon;                    
                    TempObject.Find("Point").GetComponent<UILabel>().text = m_Data.Exploit.ToString();
                    TempObject.Find("Name/Title").GetComponent<UILabel>().text = m_Data.Name;
                }

                Transform TempGetObject = m_OfficeList.Find("ProgressList/Progress_" + i);
                if (TempGetObject != null)
                {
                    UISlider Progress = TempGetObject.gameObject.GetComponent<UISlider>();
                    int OfficePoint = MonoSingleton<CountryBattleManage>.instance.GetCountryOfficeData(Index).Exploit;
                    // A score at or below this office's exploit shows an empty bar.
                    if (MonoSingleton<CountryBattleManage>.instance.MyData.Score <= OfficePoint)
                    {
                        Progress.value = 0;
                    }
                    else
                    {
                        // Otherwise the bar shows how much of the gap to the next office (Index -
                        // 1) is covered: an exploit of 100 here, 300 for the next office and a
                        // score of 200 give (200-100)/(300-100) = 0.5.
                        int MyRat = MonoSingleton<CountryBattleManage>.instance.MyData.Score - OfficePoint;
                        int OfficeRat = MonoSingleton<CountryBattleManage>.instance.GetCountryOfficeData(Index - 1).Exploit - OfficePoint;
                        Progress.value = (float)MyRat / (float)OfficeRat;
                    }                      
                }
            }
        }
    }
    #endregion

    #region 官员奖励
    private void InitOfficeReward()
    {
        // The claim button is greyed according to whether IsGetOfficeReward equals 1, and then the
        // reward list and the info box are redrawn, so the UpdateCountryMainpanel event refreshes
        // all three.
        Utils.GreyObject(base.transform.Find("Office/MainContainer/OfficeMy/BtnGet"), MonoSingleton<CountryBattleManage>.instance.MyData.IsGetOfficeReward == 1,
            MonoSingleton<CountryBattleManage>.instance.MyData.IsGetOfficeReward != 1, true, true);
        OfficeReward();
        UpdateCountryInfoPanal();
    }

    /// <summary>
    /// 设置官位奖励
    /// </summary>
    private void OfficeReward()
    {
        // Nothing is drawn when the player's OfficeId has no office data; the previous reward
        // cells and button handler stay as they were.
        CountryOfficeData Temp = MonoSingleton<CountryBattleManage>.instance.GetCountryOfficeData(MonoSingleton<CountryBattleManage>.instance.MyData.OfficeId);
        if (Temp == null)
            return;

        Transform OfficeReward = base.transform.Find("Office/MainContainer/OfficeMy");
        Transform AwardList = OfficeReward.Find("AwardList");
        (OfficeReward.Find("OfficeMy/Name")).GetComponent<UILabel>().text = Temp.Name;
        (OfficeReward.Find("OfficeMy/Icon")).GetComponent<UISprite>().spriteName = Temp.Icon;
        (OfficeReward.Find("OfficeMy/Tips")).GetComponent<UILabel>().text = Config.instance.GetTextById(5088);//每周可领取一次官员奖励
        // Cells are added only when the grid already has a template child and there are more
        // rewards than cells.
        int item_Tower_Count = AwardList.childCount;
        if (item_Tower_Count > 0 && Temp.RewardsData.Count > item_Tower_Count)
        {
            // Adds the shortfall, taking pooled cells first and cloning child 0 otherwise: 2
            // cells, 5 rewards and 1 pooled cell give 1 reused cell and 2 clones.
            for (int i = 0; i < Temp.RewardsData.Count - item_Tower_Count; i++)
            {
                GameObject item_fab = null;
                // Takes the first pooled cell and removes it from the pool; the break stops the
                // loop after one pass.
                for (int j = 0; j < TempGameObjectList.Count; j++)
                {
                    item_fab = TempGameObjectList[j];
                    TempGameObjectList.Remove(TempGameObjectList[j]);
                    break;
                }
                item_fab = item_fab != null ? item_fab : Instantiate(AwardList.GetChild(0).gameObject);
                item_fab.gameObject.SetActive(false);
                item_fab.transform.SetParent(AwardList, false);
                item_fab.transform.localScale = Vector3.one;
            }
        }
        // All cells are hidden first, then the first RewardsData.Count cells are shown and filled.
        for (int i = 0; i < AwardList.childCount; i++)
        {
            AwardList.GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < AwardList.childCount; i++)
        {
            Transform item_TowerReward = AwardList.GetChild(i);
            if (i < Temp.RewardsData.Count)
            {
                item_TowerReward.gameObject.SetActive(true);
                // Each reward entry is a pair of item ID and count.
                int ID = Temp.RewardsData[i][0];
                int Num = Temp.RewardsData[i][1];
                BaseItem UserItem = MonoSingleton<ShopDataManager>.instance.GetItemData(ID);
                // When the item ID is unknown, the cell stays visible but keeps the icon, count
                // and click handler it had before.
                if (UserItem != null)
                {
                    item_TowerReward.GetComponent<UISprite>().spriteName = UserItem.ItemIcon;
                    // The border sprite name is ItemBottom followed by ItemQuality.
                    item_TowerReward.Find("Border").GetComponent<UISprite>().spriteName = UserItem.ItemBottom + UserItem.ItemQuality;
                    item_TowerReward.Find("Num").GetComponent<UILabel>().text = Num.ToString();
                    // ID and Num are declared inside the loop, so each cell's click opens the
                    // details for its own reward.
                    UIEventListener.Get(item_TowerReward.gameObject).onClick = (delegate(GameObject go)
                    {
                        UIManager.Instance().OpenWindow(WinID.Detail, null, ID, Num);
                    });
                }
            }
            else
            {
                item_TowerReward.gameObject.SetActive(false);
                // Surplus cells go into the pool.
                TempGameObjectList.Add(item_TowerReward.gameObject);
            }
        }
        // Pooled cells are moved under the grid's parent, so the UIGrid.Reposition call below lays
        // out only reward cells.
        for (int i = 0; i < TempGameObjectList.Count; i++)
        {
            TempGameObjectList[i].transform.SetParent(AwardList.parent, false);
        }

        // Assigning onClick replaces the previous handler, so repeated refreshes do not stack
        // requests.
        UIEventListener.Get(OfficeReward.Find("BtnGet").gameObject).onClick = (delegate(GameObject obj)
        {
            MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_GETCROSSAWARD(1);
        });

        AwardList.GetComponent<UIGrid>().Reposition();
    }
    #endregion

    #region 信息界面
    /// <summary>
    /// 更新信息界面
    /// </summary>
    private void UpdateCountryInfoPanal()
    {
        if (MonoSingleton<CountryBattleManage>.instance.MyData != null)
        {
            // The office name falls back to text 5126 when OfficeId has no office data.
            CountryOfficeData Temp = MonoSingleton<CountryBattleManage>.instance.GetCountryOfficeData(MonoSingleton<CountryBattleManage>.instance.MyData.OfficeId);
            m_CountryInfo.Find("JobMy").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(5123),
                Temp != null ? Temp.Name : Config.instance.GetTextById(5126));//我的官职
            // The country icon is loaded with Resources.Load from the path that GetCountryIcon
            // returns.
            m_CountryInfo.Find("CityName").GetComponent<UITexture>().mainTexture =
                Resources.Load<Texture>(MonoSingleton<CountryBattleManage>.instance.GetCountryIcon(MonoSingleton<CountryBattleManage>.instance.MyData.MyCountryType));
            m_CountryInfo.Find("PointMy").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(5124), MonoSingleton<CountryBattleManage>.instance.MyData.Score.ToString());//我的积分
            // Only the first two RobValueList entries are shown; Point1 and Point2 are hidden when
            // the list has fewer entries.
            for (int i = 0; i < 2; i++)
            {                
                Transform Point = m_CountryInfo.Find("Point" + (i + 1));
                Point.gameObject.SetActive(MonoSingleton<CountryBattleManage>.instance.MyData.RobValueList.Count > i);                
                if (MonoSingleton<CountryBattleManage>.instance.MyData.RobValueList.Count > i)
                {
                    Point.GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(5125), 
                        MonoSingleton<CountryBattleManage>.instance.GetCountryName(MonoSingleton<CountryBattleManage>.instance.MyData.RobValueList[i].country),
                        MonoSingleton<CountryBattleManage>.instance.MyData.RobValueList[i].value);//从名族 掠夺了X积分
                }
            }
        }
        else
        {
            // With no player data, the whole info box is hidden instead of filled.
            m_CountryInfo.gameObject.SetActive(false);
        }
    }
    #endregion

    #region 军情公告

    /// <summary>
    /// Runs on open and on each CountryNotice event, copying the manager's notice text and
    /// commander name into the notice panel.
    /// </summary>
    private void CountryAffiche()
    {
        Transform Affiche = base.transform.Find("AffichePanel");
        m_CountryLabel.GetComponent<UILabel>().text = MonoSingleton<CountryBattleManage>.instance.NoticeContent;
        Affiche.Find("Command").GetComponent<UILabel>().text = MonoSingleton<CountryBattleManage>.instance.MyData.GuideName;
        Affiche.Find("Command/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5085);//最新司令
    }

    private void InitNotice()
    {
        UIInput input = base.transform.Find("UnionManagePanel/MainContainer/BoxRight/InputContent").GetComponent<UIInput>();
        UILabel TipsLabel = base.transform.Find("UnionManagePanel/MainContainer/BoxRight/Tips").GetComponent<UILabel>();

        // EventDelegate.Set replaces earlier onChange handlers, so calling InitNotice on each open
        // keeps a single handler.
        EventDelegate.Set(input.onChange, delegate()
        {
            LeagueNotice = input.value;
            int StringLength = LeagueNotice.Length;
            // Below 80 characters the tip shows the remaining count, so 30 typed characters show
            // 50; at 80 or more, text 5130 is shown instead.
            TipsLabel.text = StringLength < 80 ?
                Config.instance.GetTextById(5131) + (80 - StringLength) + Config.instance.GetTextById(5132) :
                Config.instance.GetTextById(5130);
            // Exactly 80 characters can still be sent, even though the tip has already switched to
            // text 5130.
            IsCanSendNotice = StringLength <= 80 ? true : false;
        });

        UIEventListener.Get(base.transform.Find("UnionManagePanel/MainContainer/BoxRight/BtnConfirm").gameObject).onClick = (delegate(GameObject obj)
        {
            if (IsCanSendNotice)
            {
                // Blank or all-space notices are rejected with tip 40265 before anything is sent.
                if (Config.instance.ContainAllSpace(LeagueNotice) || LeagueNotice == string.Empty || LeagueNotice == null)
                {
                    UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40265), 3f, 0);
                    return;
                }

                // The text is passed by ref, so illegal substrings are replaced in LeagueNotice
                // itself before it is sent.
                Config.instance.ContainAndReplaceIllegalString(ref LeagueNotice);
                MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_CHANGE_NOTICE(LeagueNotice);                
                // The editor closes right after the request is sent, without waiting for a reply.
                base.transform.Find("UnionManagePanel").gameObject.SetActive(false);
            }
            else
            {
                // Input that is over-long or was never edited lands here: empty text gets tip
                // 40265, and anything else gets tip 40169.
                if (LeagueNotice == string.Empty || LeagueNotice == null)
                {
                    UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40265), 3f, 0);
                    return;
                }

                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40169), 3f, 0);
            }
        });        
    }

    private void CheckPrompt()
    {
        // The first task with IsGet equal to 1 shows the task badge and returns, so the office
        // badge is refreshed only when no task has IsGet equal to 1. An empty task list leaves the
        // task badge unchanged.
        for (int i = 0; i < MonoSingleton<CountryBattleManage>.instance.CountryTaskList.Count; i++)
        {
            if (MonoSingleton<CountryBattleManage>.instance.CountryTaskList[i].IsGet == 1)
            {
                base.transform.Find("BoxBtn/BtnTask/Prompt").gameObject.SetActive(true);
                return;
            }
            else
            {
                base.transform.Find("BoxBtn/BtnTask/Prompt").gameObject.SetActive(false);
            }
        }
        base.transform.Find("BoxBtn/BtnOffice/Prompt").gameObject.SetActive(MonoSingleton<PromptManager>.instance.CheckCountryOfficePrompt());
    }
    #endregion
}
