/*
 * Shows country-battle leaderboards in one scrolling list under up to three tabs. The mode comes
 * from args[0] on open, and args[1] is the city id sent with tab-click requests. UpdateData first
 * regroups CountryBattleManage data into per-tab lists: Main splits ExploitRankList by country
 * type 1 to 3, BigCity splits ScoreRankList into attacking and defending sides, and SmallCity
 * reads the manager's AttRankList and DefRankList directly. SetRankValue then picks the list for
 * the current tab, sets column titles and resets the wrap content, whose item callback fills each
 * visible row. Redraws happen on open, whenever JL_ShowRank fires, and on tab clicks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CountryRankPanel : UIWin {
    /// <summary>
    /// Mode for the whole window, set from args[0] on each open; it selects the regrouping, the
    /// column titles, the tab count and which fields fill each row.
    /// </summary>
    private CountFightRankType m_CountRankType = CountFightRankType.RankType_Main;

    #region Tag
    private Transform m_RankTitle;
    private ValvaniaWrapContent m_RankWrapContent;
    private Transform[] m_RankBtn;
    private int m_CityID;
    #endregion

    /// <summary>
    /// The list the wrap content currently shows; SetRankValue repoints it, and RankWrapContentItem
    /// indexes it by row.
    /// </summary>
    private List<RankData> RankWrapList = new List<RankData>();
    //分别为大陆1军备、2财富、3威望排行榜数据
    private List<RankData> RankWrapList1 = new List<RankData>();
    private List<RankData> RankWrapList2 = new List<RankData>();
    private List<RankData> RankWrapList3 = new List<RankData>();
    //分别为献城和守城积分排行榜数据
    private List<RankData> RankWrapList4 = new List<RankData>();
    private List<RankData> RankWrapList5 = new List<RankData>();
    /// <summary>
    /// Tab number 1 to 3, equal to the button index plus one.
    /// </summary>
    private int SelectTab = 1;
    /// <summary>
    /// True from OnOpen until the first UpdateData or OnClick, and OnClick skips its server request
    /// while it is set; since OnOpen calls UpdateData at once, every later tab click sends a
    /// request.
    /// </summary>
    private bool IsFrist = true;
    /// <summary>
    /// Side used by SmallCity and BigCity: tab 1 sets it true, and tabs 2 and 3 set it false.
    /// </summary>
    private bool IsAtt = true;

    public CountryRankPanel()
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        Transform tran1 = transform.Find("MainContainer/ScoreRank/Title");

        tran1.Find("Rank").GetComponent<UILabel>().text = Config.instance.GetTextById(5066);
        tran1.Find("Name").GetComponent<UILabel>().text = Config.instance.GetTextById(5067);
        tran1.Find("Country").GetComponent<UILabel>().text = Config.instance.GetTextById(5091);
        tran1.Find("Lv").GetComponent<UILabel>().text = Config.instance.GetTextById(5127);

        Transform tran2 = transform.Find("MainContainer/BtnList");

        m_RankWrapContent = transform.Find("MainContainer/ScoreRank/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        m_RankWrapContent.onInitializeItem = RankWrapContentItem;

        // Exactly three tab buttons, found as Btn1 to Btn3; the third one stays visible only in
        // Main mode.
        m_RankBtn = new Transform[3];
        for (int i = 0; i < m_RankBtn.Length; i++)
        {
            m_RankBtn[i] = tran2.Find("Btn" + (i + 1));
        }
        UIEventListener.Get(m_RankBtn[0].gameObject).onClick = (go) =>
        {
            OnClick(1, true);
        };
        UIEventListener.Get(m_RankBtn[1].gameObject).onClick = (go) =>
        {
            OnClick(2, false);
        };
        UIEventListener.Get(m_RankBtn[2].gameObject).onClick = (go) =>
        {
            OnClick(3, false);
        };

        UIEventListener.Get(transform.Find("CloseBtn").gameObject).onClick = (go) =>
        {
            UIManager.Instance().CloseWindow(WinID.CountryRankPanel);
        };
        m_RankTitle = transform.Find("MainContainer/ScoreRank/Title");
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);

        //设置模式
        m_CountRankType = (CountFightRankType)(int)args[0];
        // args must hold two boxed ints, the rank type and the city id; the rank button in
        // CountryPrepar passes Main and 0.
        m_CityID = (int)args[1];
        // Reset on every open so a reopened window starts on tab 1, attacking side.
        IsFrist = true;
        IsAtt = true;
        SelectTab = 1;
        // Draws at once from whatever the manager already holds, before the delayed request below
        // is sent.
        UpdateData();
        //延迟0.5秒请求一次数据
        StartCoroutine(_1s(((int)args[0]), ((int)args[1])));
        //添加推送
        CSystemEventManager.AddEventListener(ESystemEventType.JL_ShowRank, UpdateData);
    }

    IEnumerator _1s(int a , int b)
    {
        yield return new WaitForSeconds(0.5f);
        // Only this opening request passes true as the third argument; tab clicks call without it.
        MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_REQCROSSRANKLIST(a, b, true);
    }

    protected override void OnClose()
    {
        base.OnClose();
        //删除推送
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_ShowRank, UpdateData);
    }

    private void UpdateData()
    {
        // Only Main and BigCity regroup here; SmallCity has no case because SetRankValue uses the
        // manager's lists as they are.
        switch (m_CountRankType)
        {
            case CountFightRankType.RankType_Main:
                //数据重组
                SetRankValue1();
                break;
            case CountFightRankType.RankType_BigCity:
                //数据重组
                SetRankValue3();
                break;
        }
        IsFrist = false;
        // The third tab is hidden first and shown again only for Main, so both city modes get two
        // tabs.
        m_RankBtn[2].gameObject.SetActive(false);
        switch (m_CountRankType)
        {
            case CountFightRankType.RankType_Main:
                // Main ignores the side flag and always passes true.
                SetRankValue(SelectTab, true);
                m_RankBtn[2].gameObject.SetActive(true);
                break;
            case CountFightRankType.RankType_SmallCity:
                SetRankValue(SelectTab, IsAtt);
                break;
            case CountFightRankType.RankType_BigCity:
                SetRankValue(SelectTab, IsAtt);
                break;
        }
        //设置左侧选中
        for (int i = 0; i < m_RankBtn.Length; i++)
        {
            // Lights only the button whose number equals SelectTab; for example, SelectTab 2
            // lights Btn2 and darkens Btn1 and Btn3.
            m_RankBtn[i].Find("selected").gameObject.SetActive((i + 1) == SelectTab);
        }
    }

    /// <summary>
    /// Builds three new lists on each call, so repeated updates never duplicate entries; order
    /// inside each list follows ExploitRankList, and entries whose country type is not 1, 2 or 3
    /// are dropped.
    /// </summary>
    private void SetRankValue1()
    {
        RankData tempR = null;
        RankWrapList1 = new List<RankData>();
        RankWrapList2 = new List<RankData>();
        RankWrapList3 = new List<RankData>();
        for (int i = 0; i < MonoSingleton<CountryBattleManage>.instance.ExploitRankList.Count; i++)
        {
            tempR = MonoSingleton<CountryBattleManage>.instance.ExploitRankList[i];
            if (tempR.CountryType == 1)
            {
                RankWrapList1.Add(tempR);
            }
            else if (tempR.CountryType == 2)
            {
                RankWrapList2.Add(tempR);
            }
            else if (tempR.CountryType == 3)
            {
                RankWrapList3.Add(tempR);
            }
        }
        // More than 30 entries for one country is only logged, with the full source count; for
        // example, 95 records with 40 of type 1 logs 95 and still shows all 40.
        if (RankWrapList1.Count > 30 || RankWrapList2.Count > 30 || RankWrapList3.Count > 30)
        {
            Debug.LogError("页面数据大于30，可能出现重复，总数据长度为：" + MonoSingleton<CountryBattleManage>.instance.ExploitRankList.Count);
        }

    }

    /// <summary>
    /// Splits ScoreRankList by the country of the first attacking and first defending actor of the
    /// city NowOpenCityID. If that city is not found, or a side has no actors, the matching tab
    /// stays empty. An entry matching neither side is dropped, and when both sides share a country
    /// type every match goes to the attack list.
    /// </summary>
    private void SetRankValue3()
    {
        RankWrapList4 = new List<RankData>();
        RankWrapList5 = new List<RankData>();
        for (int i = 0; i < MonoSingleton<CountryBattleManage>.instance.ScoreRankList.Count; i++)
        {
            CityData TempCity = MonoSingleton<CountryBattleManage>.instance.GetCity(MonoSingleton<CountryBattleManage>.instance.NowOpenCityID);
            if (TempCity != null)
            {
                if (TempCity.AttCountryActor.Count > 0 && MonoSingleton<CountryBattleManage>.instance.ScoreRankList[i].CountryType == TempCity.AttCountryActor[0].CountryType)
                {
                    RankWrapList4.Add(MonoSingleton<CountryBattleManage>.instance.ScoreRankList[i]);
                }
                else if (TempCity.DefCountryActor.Count > 0 && MonoSingleton<CountryBattleManage>.instance.ScoreRankList[i].CountryType == TempCity.DefCountryActor[0].CountryType)
                {
                    RankWrapList5.Add(MonoSingleton<CountryBattleManage>.instance.ScoreRankList[i]);
                }
            }
        }
    }

    /// <summary>
    /// Records the tab and side, asks the server for this mode's ranks unless IsFrist is set, then
    /// redraws at once from the lists held now; newer data appears only when UpdateData runs again.
    /// </summary>
    private void OnClick(int type, bool isAtt)
    {
        IsAtt = isAtt;
        SelectTab = type;
        m_RankBtn[2].gameObject.SetActive(false);
        switch (m_CountRankType)
        {
            case CountFightRankType.RankType_Main:
                if (!IsFrist)
                {
                    MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_REQCROSSRANKLIST((int)CountFightRankType.RankType_Main, m_CityID);
                }
                SetRankValue(type);
                m_RankBtn[2].gameObject.SetActive(true);
                break;
            case CountFightRankType.RankType_SmallCity:
                if (!IsFrist)
                {
                    // SmallCity is the only mode that asks for a different rank type per side:
                    // AttSmallRank on tab 1, DefSmallRank on the others.
                    MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_REQCROSSRANKLIST((int)(isAtt ? CountFightRankType.AttSmallRank : CountFightRankType.DefSmallRank), m_CityID);
                }
                SetRankValue(type, isAtt);
                break;
            case CountFightRankType.RankType_BigCity:
                if (!IsFrist)
                {
                    MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_REQCROSSRANKLIST((int)CountFightRankType.RankType_BigCity, m_CityID);
                }
                SetRankValue(type, isAtt);
                break;
        }
        IsFrist = false;
        //设置左侧选中
        for (int i = 0; i < m_RankBtn.Length; i++)
        {
            m_RankBtn[i].Find("selected").gameObject.SetActive((i + 1) == type);
        }
    }

    /// <summary>
    /// CountryID is the tab number, and the IsAtt parameter hides the field of the same name. In
    /// Main, tabs 1 to 3 pick the three country lists, and any other number leaves an empty list;
    /// the city modes choose attack or defence by IsAtt alone. An unknown mode closes the window
    /// and returns before any title or row is touched.
    /// </summary>
    private void SetRankValue(int CountryID = 1, bool IsAtt = true)
    {
        RankWrapList = new List<RankData>();
        int StrID1 = 0;
        int StrID2 = 0;
        int StrID3 = 0;
        //设置title
        switch (m_CountRankType)
        {
            case CountFightRankType.RankType_Main:
                StrID1 = 4390;
                StrID2 = 4391;
                StrID3 = 4392;
                m_RankBtn[0].Find("TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(4383);
                m_RankBtn[1].Find("TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(4384);
                m_RankBtn[2].Find("TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(4385);
                switch (CountryID)
                {
                    case 1:
                        RankWrapList = RankWrapList1;
                        break;
                    case 2:
                        RankWrapList = RankWrapList2;
                        break;
                    case 3:
                        RankWrapList = RankWrapList3;
                        break;
                    default:
                        break;
                }
                break;
            case CountFightRankType.RankType_SmallCity:
                StrID1 = 4390;
                StrID2 = 4391;
                StrID3 = IsAtt ? 4393 : 4394;
                m_RankBtn[0].Find("TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(4386);
                m_RankBtn[1].Find("TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(4387);
                if (IsAtt)
                {
                    // Refers to the manager's own list object rather than a copy made here.
                    RankWrapList = MonoSingleton<CountryBattleManage>.instance.AttRankList;
                }
                else
                {
                    RankWrapList = MonoSingleton<CountryBattleManage>.instance.DefRankList;
                }
                break;
            case CountFightRankType.RankType_BigCity:
                StrID1 = 4391;
                StrID2 = 4395;
                StrID3 = 4396;
                m_RankBtn[0].Find("TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(4388);
                m_RankBtn[1].Find("TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(4389);
                if (IsAtt)
                {
                    RankWrapList = RankWrapList4;
                }
                else
                {
                    RankWrapList = RankWrapList5;
                }
                break;
            default:
                UIManager.Instance().CloseWindow(WinID.CountryRankPanel);
                return;
        }
        m_RankTitle.Find("Fighting").GetComponent<UILabel>().text = Config.instance.GetTextById(StrID1);
        m_RankTitle.Find("Official").GetComponent<UILabel>().text = Config.instance.GetTextById(StrID2);
        m_RankTitle.Find("Score").GetComponent<UILabel>().text = Config.instance.GetTextById(StrID3);
        // Hands the row count to the wrap content, whose onInitializeItem callback was set to
        // RankWrapContentItem in OnInit.
        m_RankWrapContent.Init(0, RankWrapList.Count);
    }

    private void RankWrapContentItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Indices outside the current list are ignored; the displayed rank is the zero-based index
        // plus one, so realIndex 0 shows rank 1.
        if (realIndex >= 0 && realIndex < RankWrapList.Count)
        {
            SetRankWrapValue(go.transform, RankWrapList[realIndex], realIndex + 1);
        }
    }

    private void SetRankWrapValue(Transform T, RankData data, int Rank)
    {
        // BigCity swaps the Fighting and Official columns: OfficeName goes under Fighting and
        // RoleWinNum under Official. This matches its titles, where text 4391 heads Fighting,
        // while in Main it heads Official above OfficeName.
        switch (m_CountRankType)
        {
            case CountFightRankType.RankType_Main:
                T.Find("Fighting").GetComponent<UILabel>().text = data.RoleFightAtt.ToString();
                T.Find("Official").GetComponent<UILabel>().text = data.OfficeName;
                T.Find("Score").GetComponent<UILabel>().text = data.RankValue.ToString();
                break;
            case CountFightRankType.RankType_SmallCity:
                T.Find("Fighting").GetComponent<UILabel>().text = data.RoleFightAtt.ToString();
                T.Find("Official").GetComponent<UILabel>().text = data.OfficeName;
                T.Find("Score").GetComponent<UILabel>().text = data.RankValue.ToString();
                break;
            case CountFightRankType.RankType_BigCity:
                T.Find("Official").GetComponent<UILabel>().text = data.RoleWinNum.ToString();
                T.Find("Fighting").GetComponent<UILabel>().text = data.OfficeName;
                T.Find("Score").GetComponent<UILabel>().text = data.RankValue.ToString();
                break;
        }
        T.Find("Lv").GetComponent<UILabel>().text = data.RankLv.ToString();
        T.Find("Country").GetComponent<UILabel>().text = data.CountryName;
        T.Find("Rank_Label").GetComponent<UILabel>().text = Rank.ToString();
        T.Find("Name").GetComponent<UILabel>().text = data.RoleName;
        // Ranks 1 to 3 use medal sprites; rows are reused, so a sprite hidden for rank above 3 is
        // shown again here when the row later shows a top-three rank.
        if (Rank == 1)
        {
            T.Find("Rank_Sprite").GetComponent<UISprite>().spriteName = "LianMengZhan_JiFenBang_Icon1";
        }
        if (Rank == 2)
        {
            T.Find("Rank_Sprite").GetComponent<UISprite>().spriteName = "LianMengZhan_JiFenBang_Icon2";
        }
        if (Rank == 3)
        {
            T.Find("Rank_Sprite").GetComponent<UISprite>().spriteName = "LianMengZhan_JiFenBang_Icon3";
        }
        // Rank is realIndex plus 1 with realIndex at least 0, so this branch and the three above
        // cover every rank that can occur.
        if (Rank > 3)
        {
            T.Find("Rank_Sprite").gameObject.SetActive(false);
        }
        else
        {
            T.Find("Rank_Sprite").gameObject.SetActive(true);
        }
    }
}
