/*
 * Leaderboard window with up to six tabs, whose rank ids come from the RankUIConfig row selected
 * by args[0]. On open it requests server data for every configured tab, labels and wires each tab
 * button, and selects either the first tab or the rank id given in args[1]. Replies arrive through
 * the JL_UpdateRankPanal event, which UpdateData handles. UpdateData picks the list and the
 * player's rank for the selected m_AllRankType, then rebuilds the wrap list, whose item callback
 * fills each row. Rows can be selected to show challenge and add-friend buttons, and the league
 * ranking loads further pages as rows are drawn.
 */
using UnityEngine;
using System.Collections.Generic;
/// 通用排行榜 
public class CommonRankPanel : UIWin
{
    private UILabel MyRankData;
    /// <summary>
    /// Six tab slots, found as BG/BtnList/Btn1 to Btn6. Each active tab is renamed to its rank id
    /// so OnClick can match it by name.
    /// </summary>
    private  Transform[] TabBtnArr = new Transform[6];

    private ValvaniaWrapContent WrapContent;
    private UIRankType m_UIRankType = UIRankType.Max;

    private List<RankingListData> ShowDataList = new List<RankingListData>();
     private AllRankData  m_AllRankData=new AllRankData();

    private RankingListData LastPlayerData;
    /// <summary>
    /// League page to request. It is reset to 1 on each open and advanced by SetGridValue when the
    /// last loaded row is drawn.
    /// </summary>
    private int NowAskPag=1;
    /// <summary>
    /// Row count at the last page request, so a given list size triggers at most one further
    /// request.
    /// </summary>
    private int LastAskDataCount = 0;
    /// <summary>
    /// Stays Ranking_Max until a tab is clicked. UpdateData's switch has no case for it, so the
    /// list is left as it is.
    /// </summary>
    private AllRankType m_AllRankType = AllRankType.Ranking_Max;
   

    protected override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(transform.Find("Close_Button").gameObject).onClick = delegate (GameObject obj) {
            UIManager.Instance().CloseWindow(ID);
        };

        for (int i = 0; i < TabBtnArr.Length; i++)
        {
            TabBtnArr[i] = transform.Find("BG/BtnList/Btn" + (i + 1));
        }
        MyRankData = transform.Find("MyRankData").GetComponent<UILabel>();
        WrapContent = transform.Find("RankingList/ScrollView/Wrap").GetComponent<ValvaniaWrapContent>();
        WrapContent.onInitializeItem = OnInitializeItem;
    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        NowAskPag = 1;
        LastAskDataCount = 0;
        m_UIRankType = (UIRankType)((int)args[0]);
        MonoSingleton<PvpDataManager>.instance.m_UIRankType = m_UIRankType;
        Property ConfigRankData=Config.instance.GetRow(Config.Table.RankUIConfig, (int)m_UIRankType);
        if (ConfigRankData != null)
        {
            int[] RankArr = ConfigRankData.GetProperty<int[]>(PID.RankID);
            for (int i = 0; i < TabBtnArr.Length; i++)
            {
                // All tabs are hidden first, and only the first RankArr.Length slots are shown
                // again, so ids beyond the sixth are ignored.
                TabBtnArr[i].gameObject.SetActive(false);
                if (i < RankArr.Length)
                {
                    // Copied into a loop-local so each click handler captures its own id.
                    int RankID = RankArr[i];
                    AskServerData(RankID);
                    TabBtnArr[i].name = RankID.ToString();
                    TabBtnArr[i].gameObject.SetActive(true);
                    // m_AllRankData is set here only to read this tab's name; the SetRankData call
                    // after the loop restores it to the selected type.
                    m_AllRankData.SetRankData((AllRankType)RankID);
                    TabBtnArr[i].Find("TabName").GetComponent<UILabel>().text = m_AllRankData.RankName;

                    UIEventListener.Get(TabBtnArr[i].gameObject).onClick = delegate (GameObject obj)
                    {
                        OnClick(RankID);
                    };
                    // With one argument the first tab is selected; with two, args[1] is selected
                    // after the loop instead.
                    if ((i == 0) && (args.Length == 1))
                    {
                        OnClick(RankID);
                    }
                }
            }
            if (args.Length == 2)
            {
                OnClick((int)(args[1]));
            }
            m_AllRankData.SetRankData(m_AllRankType);
        }
        else
        {
            Debug.LogError("排行榜数据表:RankUIConfig加载错误");
        }

        // Added on every open and removed in OnClose, so the window only reacts to updates while
        // it is open.
        CSystemEventManager.AddEventListener<AllRankType>(ESystemEventType.JL_UpdateRankPanal, UpdateData);
    }
    protected override void OnClose()
    {
        base.OnClose();
        MonoSingleton<LeagueDataManage>.instance.ClearAllLeagueData();
        CSystemEventManager.RemoveEventListener<AllRankType>(ESystemEventType.JL_UpdateRankPanal, UpdateData);
    }
    /// <summary>
    /// type is the ranking whose data just arrived. The default Ranking_Max, used by OnClick,
    /// forces a refresh of the current tab.
    /// </summary>
    private void UpdateData(AllRankType type = AllRankType.Ranking_Max)
    {
        int RankNum = 0;
        switch (m_AllRankType)
        {
            case AllRankType.Ranking_LV:
                {
                    ShowDataList = MonoSingleton<PvpDataManager>.instance.RankList_LV;
                    RankNum = MonoSingleton<PvpDataManager>.instance.NowPlayerRank_LV;
                }
                break;
            case AllRankType.Ranking_FightATT:
                {
                    ShowDataList = MonoSingleton<PvpDataManager>.instance.RankList_FightATT;
                    RankNum = MonoSingleton<PvpDataManager>.instance.NowPlayerRank_FightATT;
                }
                break;
            case AllRankType.Ranking_League:
                {
                    RankNum = MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.NowRank;
                    ShowDataList = MonoSingleton<PvpDataManager>.instance.RankList_League;
                    // League data arrives page by page. When the list has 10 rows or fewer, it is
                    // rebuilt and the player's rank is shown. Larger lists only raise the data
                    // count and refresh the existing rows. Either way, it returns before the
                    // general refresh.
                    if (type != AllRankType.Ranking_Max)
                    {
                        if (ShowDataList.Count <= 10)
                        {
                            WrapContent.Init(0, ShowDataList.Count);
                            // A rank of 0 is shown as a configured text instead of a number.
                            MyRankData.text = string.Format("{0}:{1}", m_AllRankData.RankDescription, RankNum != 0 ? RankNum.ToString() : Config.instance.GetTextById(4023));
                        }
                        else
                        {
                            WrapContent.m_dataCount = ShowDataList.Count;
                            WrapContent.RefreshChildData(false);
                        }
                        return;
                    }
                }
                break;
            case AllRankType.Ranking_TianTi:
                {
                    RankNum = MonoSingleton<PvpDataManager>.instance.NowPlayerRank_TianTi;
                    ShowDataList = MonoSingleton<PvpDataManager>.instance.RankList_TianTi;
                }
                break;
            case AllRankType.Ranking_YanWu:
                {
                    RankNum = MonoSingleton<PvpDataManager>.instance.NowPlayerRank_YanWu;
                    ShowDataList = MonoSingleton<PvpDataManager>.instance.RankList_YanWu;
                }
                break;
            case AllRankType.Ranking_Exploit:
                {
                    RankNum = MonoSingleton<LootFoodDataManage>.instance.FightFactionData.NowRank;
                    ShowDataList = MonoSingleton<PvpDataManager>.instance.RankList_LootFood;
                }
                break;
            case AllRankType.Ranking_LastTianTi:
                RankNum = MonoSingleton<PvpDataManager>.instance.PlayerRank_LastTianTi;
                ShowDataList = MonoSingleton<PvpDataManager>.instance.RankList_LastTianTi;
                break;
        }

        // Other events refresh the list only when they match the selected tab, so a reply for a
        // hidden tab does not replace the visible list.
        if ((type == AllRankType.Ranking_Max)||(m_AllRankType == type))
        {
            MyRankData.text = string.Format("{0}:{1}", m_AllRankData.RankDescription, RankNum != 0 ? RankNum.ToString() : Config.instance.GetTextById(4023));
            WrapContent.Init(0, ShowDataList.Count);

        } 
    }
    ///向服务器申请数据
    private void AskServerData(int id)
    {
        // Ids not covered by the switch send no request.
        switch ((AllRankType)id)
        {
            case AllRankType.Ranking_LV:
                MonoSingleton<PvpDataManager>.instance.AskServerRankData_LV();
                break;
            case AllRankType.Ranking_FightATT:
                MonoSingleton<PvpDataManager>.instance.AskServerRankData_FightATT();
                break;
            case AllRankType.Ranking_League:
                // The league ranking is paged, and NowAskPag selects the page.
                MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FACTION_LIST(NowAskPag);
                break;
            case AllRankType.Ranking_TianTi:
                MonoSingleton<PvpDataManager>.instance.AskServerRankData_TianTi();
                break;
            case AllRankType.Ranking_YanWu:
                MonoSingleton<PvpDataManager>.instance.AskServerRankData_YanWu();
                break;
            case AllRankType.Ranking_Exploit:
                MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_ROBGRAINRANK();
                break;
            case AllRankType.Ranking_LastTianTi:
                MonoSingleton<PvpDataManager>.instance.ROOTRANK_CS_LEAGUEWEEKARENA_OLDREQ();
                break;
        }
    }
    private void OnClick(int id)
    {
        // Selecting a tab highlights the button whose name equals the id, sets the three column
        // titles, then refreshes the list.
        m_AllRankType = (AllRankType)id;
        m_AllRankData.SetRankData(m_AllRankType);
        for (int i = 0; i < TabBtnArr.Length; i++)
        {
            TabBtnArr[i].Find("selected").gameObject.SetActive(TabBtnArr[i].name == id.ToString());
        }
        // RankTitleArr needs at least three entries, for Title_0 to Title_2.
        for (int i = 0; i < 3; i++)
        {
             transform.Find("Title/Title_"+i).GetComponent<UILabel>().text= m_AllRankData.RankTitleArr[i];
        }
        UpdateData();
    }
    void OnInitializeItem(GameObject Obj, int wrapIndex, int realIndex)
    {
        // Wrap items outside the loaded data keep their previous content.
        if (realIndex >= 0 && realIndex < ShowDataList.Count)
            SetGridValue(Obj.transform, ShowDataList[realIndex], realIndex + 1);
    }
    /// <summary>
    /// RankIndex is 1-based (realIndex + 1).
    /// </summary>
    void SetGridValue(Transform Tsf, RankingListData data, int RankIndex)
    {
        Tsf.Find("Icon").GetComponent<UISprite>().spriteName = data.Ranking_IconString;
        Tsf.Find("Icon/IconBg/VIP_Lv").GetComponent<UILabel>().text = "V" + data.Ranking_VipLv;
        Tsf.Find("Name").GetComponent<UILabel>().text = data.Ranking_Name;
        Tsf.Find("LeagueName").GetComponent<UILabel>().text = data.Ranking_NameTwo;
        Tsf.Find("PrestigeValue").GetComponent<UILabel>().text = data.Ranking_Value.ToString();
        Tsf.Find("PrestigeValue/PrestigeName").GetComponent<UILabel>().text = data.Ranking_ValueTips;
        ///用于各种显示匹配
        bool IsShowUserIcon = true;
        bool IsShowPrestige = false;
        switch (data.m_RankType)
        {
            case AllRankType.Ranking_LV:
                break;
            case AllRankType.Ranking_FightATT:
                break;
            case AllRankType.Ranking_League:
                IsShowPrestige = true;
                {
                    IsShowUserIcon = false;
                    // Requests the next league page when the last loaded row is drawn, the list is
                    // still below RankingDataCount, and it has grown since the last request. For
                    // example, with 10 of 35 rows loaded, drawing row 10 asks for page 2 and sets
                    // LastAskDataCount to 10.
                    if ((RankIndex >= ShowDataList.Count) && (ShowDataList.Count > 0)&&(ShowDataList.Count< MonoSingleton<LeagueDataManage>.instance.RankingDataCount)&&(ShowDataList.Count > LastAskDataCount))
                    { 
                        LastAskDataCount = ShowDataList.Count;
                        NowAskPag++;
                        AskServerData(103);
                    }
                }
                break;
            case AllRankType.Ranking_TianTi:
                break;
            case AllRankType.Ranking_YanWu:
                IsShowPrestige=true;
                break;
            case AllRankType.Ranking_Exploit:
                break;
            case AllRankType.Ranking_LastTianTi:
                break;
        }
        Tsf.Find("PrestigeValue/PrestigeName").gameObject.SetActive(IsShowPrestige);
        Tsf.Find("Icon/IconBg").gameObject.SetActive(IsShowUserIcon);
        //等级杀戮标示
        Transform Tsf_Sp = Tsf.Find("RankManage");
        // Hides every rank marker, then shows one: a text for 0 or less, a medal sprite for 1 to 3
        // (Ranking_icon_nub2 for second place), or the number itself for 4 and above.
        for (int j = 0; j < Tsf_Sp.childCount; j++)
        {
            Tsf_Sp.GetChild(j).gameObject.SetActive(false);
        }
        if (RankIndex <= 0)
        {
            UILabel TempLabel = Tsf_Sp.Find("Rank_No").GetComponent<UILabel>();
            TempLabel.gameObject.SetActive(true);
            TempLabel.text = Config.instance.GetTextById(4023);
        }
        else if ((RankIndex <= 3) && (RankIndex >= 1))
        {
            UISprite TempSprite = Tsf_Sp.Find("Rank_Sprite").GetComponent<UISprite>();
            TempSprite.gameObject.SetActive(true);
            TempSprite.spriteName = "Ranking_icon_nub" + RankIndex;
        }
        else if (RankIndex > 3)
        {
            UILabel TempLabel = Tsf_Sp.Find("Rank_Label").GetComponent<UILabel>();
            TempLabel.gameObject.SetActive(true);
            TempLabel.text = RankIndex.ToString();
        }

        // Selection is stored on the data object rather than the row, so it follows the entry when
        // wrap rows are recycled.
        Tsf.Find("BtnBox").gameObject.SetActive(data.IsSelect);
        UIEventListener.Get(Tsf.gameObject).onClick = delegate (GameObject obj)
        {
            // Rows only react when the current rank type allows fighting.
            if(!m_AllRankData.IsFight)
            {
                return;
            }
            // An empty name, or the player's own row, shows a tip instead of the buttons.
            if (data.RoleName == string.Empty || data.RoleName == MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name)
            {
                //	主角自己不能与自己切磋
                UITipManager.Instance().ShowText (Config.Instance.GetTipsTextById (3145), 3f, 0);
                return;
            }

            // The button handlers are reassigned on each click and capture this row's current
            // data, since recycled rows may hold different entries over time.
            Tsf.Find("BtnBox/BtnKickOut/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48774);
            UIEventListener.Get(Tsf.Find("BtnBox/BtnKickOut").gameObject).onClick = delegate (GameObject o)
            {
                MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_RANKPVPCHALLENGE_REQ(data.RoleName, (int)m_AllRankType);
            };

            Tsf.Find("BtnBox/BtnAddFriend/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48778);
            UIEventListener.Get(Tsf.Find("BtnBox/BtnAddFriend").gameObject).onClick = delegate (GameObject o)
            {
                MonoSingleton<JL_FriendDatamanage>.instance.AskAddFriends(0, data.RoleName);
            };

            // Clicking the same row again toggles its selection. Clicking another row deselects
            // the previous one. The refresh then redraws BtnBox for the visible rows.
            if (LastPlayerData != null)
            {
                if (LastPlayerData == data)
                {
                    data.IsSelect = !data.IsSelect;
                }
                else
                {
                    LastPlayerData.IsSelect = false;
                    data.IsSelect = true;
                }
            }
            else
            {
                data.IsSelect = true;
            }
            LastPlayerData = data;
            WrapContent.RefreshChildData(false);
        };
    }
}
