/*
 * Runs the league browsing window. It has a search panel that lists leagues and a create panel for
 * founding one, and the create and close buttons switch between them. All data lives in the
 * LeagueDataManage singleton: this class sends requests through its ROOTSYSTEM_CS_ methods and
 * reacts to the JL_ events it subscribes to in OnOpen and drops in OnClose. The search list shows
 * either the paged full list or the results of a find, chosen by IsOpenFind, and asks for the next
 * page when its last loaded row is drawn. The create panel checks the name, the cost and the input
 * rules before sending, using the flag marked selected in the flag list.
 */
using System;
using UnityEngine;

public class SearchUnionPanel : UIWin
{
    private Transform FindBackLeagueBtn;
    /// <summary>
    /// Numeric search text; 0 means the search is by name in FindName instead.
    /// </summary>
    private int FindID;
    private string FindName = string.Empty;

    private Transform CreatLeagueBtn;
    private Transform SearchLeagueBtn;
    /// <summary>
    /// True while the search list shows find results instead of the full list; the list callback
    /// and InitData both branch on it.
    /// </summary>
    private bool IsOpenFind;
    /// <summary>
    /// Flag id sent when creating; it starts at 1 and is overwritten whenever a selected flag row
    /// is drawn.
    /// </summary>
    private int LeagueID = 1;
    private string LeagueName = string.Empty;
    private Transform CreatLeague;
    private ValvaniaWrapContent CreatLeagueWrapContent;
    private Transform SearchLeague;

    private ValvaniaWrapContent SearchLeagueWrapContent;

    private UILabel TipsLabel;
    /// <summary>
    /// Last verdict of Utils.CheckInputStr on the typed name; it starts true, so only typing that
    /// fails the check blocks creation.
    /// </summary>
    private bool IsCreat = true;

    protected override void OnInit()
    {
        base.OnInit();
        SearchLeague = base.transform.Find("BG/UnionSearchPanel");
        SearchLeagueWrapContent =
            SearchLeague.Find("MainContainer/UnionList/ScrollView/WrapUnion").GetComponent<ValvaniaWrapContent>();
        // Rows of the search list are filled through this callback in both full-list and find
        // mode.
        SearchLeagueWrapContent.onInitializeItem = OnInitializeItem_SearchLeague;

        CreatLeague = base.transform.Find("BG/UnionCreatePanel");
        CreatLeague
            .Find("MainContainer/InputContent")
            .GetComponent<UILabel>()
            .text = Config.instance.GetTextById(48694);
        CreatLeague
            .Find("MainContainer/BtnCreate/BtnName")
            .GetComponent<UILabel>()
            .text = Config.instance.GetTextById(48692);
        CreatLeague
            .Find("MainContainer/InputContent/InputBg/Tips2")
            .GetComponent<UILabel>()
            .text = Config.instance.GetTextById(48695);
        CreatLeagueWrapContent =
            CreatLeague
                .Find("MainContainer/FlagList/ScrollView/WrapUnion")
                .GetComponent<ValvaniaWrapContent>();
        CreatLeagueWrapContent.onInitializeItem = OnInitializeItem_CreatLeague;

        SearchLeague
            .Find("MainContainer/BtnList/SearchContent")
            .GetComponent<UILabel>()
            .text = Config.instance.GetTextById(4043);
        CreatLeagueBtn = SearchLeague.Find("MainContainer/BtnList/BtnCreat");
        CreatLeagueBtn
            .Find("BtnName")
            .GetComponent<UILabel>()
            .text = Config.instance.GetTextById(48692);
        SearchLeagueBtn = SearchLeague.Find("MainContainer/BtnList/BtnSearch");
        SearchLeagueBtn
            .Find("BtnName")
            .GetComponent<UILabel>()
            .text = Config.instance.GetTextById(48691);

        FindBackLeagueBtn = SearchLeague.Find("MainContainer/BtnList/BackBtn");
        // Hidden until a find result arrives; UpdateFindFaction shows it and the back button's own
        // click hides it again.
        FindBackLeagueBtn.gameObject.SetActive(false);

        UIEventListener
            .Get(CreatLeagueBtn.gameObject)
            .onClick = (GameObject obj) =>
            {
                // The flag list is sized each time the create panel is shown, so it follows the
                // manager's current flag list.
                CreatLeagueWrapContent.Init(0, MonoSingleton<LeagueDataManage>
                    .instance
                    .LeagueFlagList
                    .Count);
                SearchLeague.gameObject.SetActive(false);
                CreatLeague.gameObject.SetActive(true);
            };

        UIEventListener
            .Get(CreatLeague.Find("BtnClose").gameObject)
            .onClick = (GameObject obj) =>
            {
                SearchLeague.gameObject.SetActive(true);
                CreatLeague.gameObject.SetActive(false);
            };

        // The league detail layer starts hidden; FindLeagueInfo shows it when details arrive.
        SearchLeague.Find("MainContainer/UnionInfoLayer").gameObject.SetActive(false);
        UIEventListener
            .Get(SearchLeague
                .Find("MainContainer/UnionInfoLayer/MainLayer/BackBtn")
                .gameObject)
            .onClick = (GameObject obj) => { SearchLeague.Find("MainContainer/UnionInfoLayer").gameObject.SetActive(false); };

        UIEventListener
            .Get(base.transform.Find("CloseBtn").gameObject)
            .onClick = (GameObject obj) => { UIManager.Instance().CloseWindow(WinID.SearchUnionPanel); };
    }

    /// <summary>
    /// Last page requested from the server; pages start at 1 and only grow while the window is
    /// open.
    /// </summary>
    private int NowAskPag = 1;
    /// <summary>
    /// True until the first list response after opening, which does a full Init instead of only
    /// growing the count.
    /// </summary>
    private bool IsResha = true;
    /// <summary>
    /// List count at the last page request; it stops the same page from being requested again while
    /// the reply is still pending.
    /// </summary>
    private int LastAskCount;

    protected override void OnOpen(params object[] _param)
    {
        base.OnOpen(_param);
        // Reset before InitData so the list starts in full-list mode with the back button hidden.
        IsOpenFind = false;
        FindBackLeagueBtn.gameObject.SetActive(false);
        InitData();
        NowAskPag = 1;
        IsResha = true;
        LastAskCount = 0;
        // Page 1 is requested here and the list events are subscribed after; OnClose removes each
        // of these handlers, so every open must be paired with a close.
        MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FACTION_LIST(NowAskPag);
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateFactionList, UpdateFactionListData);
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_FindLeagueInfo, FindLeagueInfo);
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateFindFaction, UpdateFindFaction);
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateCreateFaction, UpdateCreateFactionData);
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateAddFaction, UpdateAddFactionData);
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Asks the manager to clear its league data before the listeners are removed.
        MonoSingleton<LeagueDataManage>.instance.ClearAllLeagueData();
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateFactionList, UpdateFactionListData);
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateCreateFaction,
            UpdateCreateFactionData);
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateAddFaction, UpdateAddFactionData);
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_FindLeagueInfo, FindLeagueInfo);
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateFindFaction, UpdateFindFaction);
    }

    private void InitData()
    {
        // Runs on every open and every create response; the create, search, input and back
        // handlers are reassigned rather than stacked, because onClick is assigned and
        // EventDelegate.Set replaces.
        InitCreatLeague();
        SearchLeague.gameObject.SetActive(true);
        if (IsOpenFind)
        {
            SearchLeagueWrapContent.Init(0, MonoSingleton<LeagueDataManage>
                .instance
                .FindLeagueDataList
                .Count);
        }
        else
        {
            SearchLeagueWrapContent.Init(0, MonoSingleton<LeagueDataManage>
                .instance
                .AllLeagueList
                .Count);
        }
    }

    private void UpdateAddFactionData(object obj)
    {
        // Only redraws the rows in view, for example so an apply button label follows the new
        // IsApply state; the row count stays as it was.
        SearchLeagueWrapContent.RefreshChildData();
    }

    private void UpdateCreateFactionData(object obj)
    {
        // A create response rebuilds the search panel from the manager's current lists.
        InitData();
    }

    private void UpdateFindFaction(object obj)
    {
        // Find mode is set before Init so OnInitializeItem_SearchLeague reads from
        // FindLeagueDataList.
        IsOpenFind = true;
        SearchLeagueWrapContent.Init(0, MonoSingleton<LeagueDataManage>
            .instance
            .FindLeagueDataList
            .Count);
        SearchLeagueWrapContent.RefreshChildData(true);
        FindBackLeagueBtn.gameObject.SetActive(true);
    }

    private void UpdateFactionListData(object obj)
    {
        // Setting m_dataCount grows the list for a newly loaded page without calling Init; only
        // the first response after opening does a full Init.
        SearchLeagueWrapContent.m_dataCount = MonoSingleton<LeagueDataManage>
            .instance
            .AllLeagueList
            .Count;
        if (IsResha)
        {
            SearchLeagueWrapContent.Init(0, MonoSingleton<LeagueDataManage>
                .instance
                .AllLeagueList
                .Count);
            IsResha = false;
        }
        SearchLeagueWrapContent.RefreshChildData();
    }

    private void FindLeagueInfo(object obj)
    {
        Transform MainLayer = SearchLeague.Find("MainContainer/UnionInfoLayer");
        MainLayer.gameObject.SetActive(true);
        // The event payload is expected to be a LeagueInfo.
        var data = (LeagueInfo) obj;
        Transform FlagBox = MainLayer.Find("MainLayer/FlagBox");
        FlagBox
            .Find("Flag")
            .GetComponent<UISprite>()
            .spriteName = data.LeagueIcon;
        FlagBox
            .Find("Name")
            .GetComponent<UILabel>()
            .text = data.LeagueName;
        // Rank is the 1-based position of the league in the loaded full list, so index 2 gives
        // rank 3; a league not among the loaded pages shows 0.
        int mRank = 0;
        for (int i = 0; i < MonoSingleton<LeagueDataManage>
            .instance
            .AllLeagueList
            .Count; i++)
        {
            if (MonoSingleton<LeagueDataManage>.instance.AllLeagueList[i].LeagueID == data.LeagueID)
            {
                mRank = i + 1;
                break;
            }
        }
        FlagBox
            .Find("Rank")
            .GetComponent<UILabel>()
            .text = mRank.ToString();
        FlagBox
            .Find("Rank/Tips")
            .GetComponent<UILabel>()
            .text = Config.instance.GetTextById(4044);

        Transform InfoBox = MainLayer.Find("MainLayer/InfoBox");
        InfoBox
            .Find("LV")
            .GetComponent<UILabel>()
            .text = data.LeagueLv.ToString();
        InfoBox
            .Find("LV/Tips")
            .GetComponent<UILabel>()
            .text = Config.instance.GetTextById(4048);
        InfoBox
            .Find("Leader")
            .GetComponent<UILabel>()
            .text = data.LeagueLeaderName;
        InfoBox
            .Find("Leader/Tips2")
            .GetComponent<UILabel>()
            .text = Config.instance.GetTextById(4045);
        // Member count is shown as current, then " /", then maximum.
        InfoBox
            .Find("AllMember/Count")
            .GetComponent<UILabel>()
            .text = data.LeagueNowNum + " /" + data.LeagueMaxNum;
        InfoBox
            .Find("AllMember")
            .GetComponent<UILabel>()
            .text = Config.instance.GetTextById(4046);
        InfoBox
            .Find("AllLiveness/Count")
            .GetComponent<UILabel>()
            .text = data.LeagueaAllAtive.ToString();
        InfoBox
            .Find("AllLiveness")
            .GetComponent<UILabel>()
            .text = Config.instance.GetTextById(4047);
        InfoBox
            .Find("Notice")
            .GetComponent<UILabel>()
            .text = data.LeagueNotice;
    }

    private void OnInitializeItem_SearchLeague(GameObject go, int wrapIndex, int realIndex)
    {
        // Each branch bound-checks realIndex against the list its mode reads, so callbacks for
        // indexes beyond that list are ignored.
        if (IsOpenFind)
        {
            if (realIndex >= 0 && realIndex < MonoSingleton<LeagueDataManage>
                .instance
                .FindLeagueDataList
                .Count)
            {
                SetSearchLeagueGridData(go.transform,
                    MonoSingleton<LeagueDataManage>.instance.FindLeagueDataList[realIndex]);
            }
        }
        else
        {
            if (realIndex >= 0 && realIndex < MonoSingleton<LeagueDataManage>
                .instance
                .AllLeagueList
                .Count)
            {
                SetSearchLeagueGridData(go.transform,
                    MonoSingleton<LeagueDataManage>.instance.AllLeagueList[realIndex]);
                // Paging asks for the next page only when the last loaded row is drawn, the list
                // is non-empty, fewer than AllLeagueNum leagues are loaded and the count differs
                // from the last request. For 20 of 45 loaded, drawing row 19 sets LastAskCount to
                // 20 and requests page 2; drawing row 19 again before the reply does nothing,
                // since the count is still 20.
                if (realIndex + 1 >= MonoSingleton<LeagueDataManage>
                        .instance
                        .AllLeagueList
                        .Count &&
                    MonoSingleton<LeagueDataManage>.instance.AllLeagueList.Count > 0 && 
                    MonoSingleton<LeagueDataManage>.instance.AllLeagueList.Count < MonoSingleton<LeagueDataManage>.instance.AllLeagueNum &&
                    MonoSingleton<LeagueDataManage>.instance.AllLeagueList.Count != LastAskCount)
                {
                    LastAskCount = MonoSingleton<LeagueDataManage>.instance.AllLeagueList.Count;
                    NowAskPag += 1;
                    MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FACTION_LIST(NowAskPag);
                }
            }
        }
    }

    private void SetSearchLeagueGridData(Transform T, LeagueInfo data)
    {
        Transform UnionInfo = T.Find("UnionInfo");
        UnionInfo
            .Find("Name")
            .GetComponent<UILabel>()
            .text = data.LeagueName;
        UnionInfo
            .Find("AllMember")
            .GetComponent<UILabel>()
            .text = "(" + data.LeagueNowNum + " /" + data.LeagueMaxNum + ")";
        UnionInfo
            .Find("AllMember/Tips")
            .GetComponent<UILabel>()
            .text = Config.instance.GetTextById(4049);
        UnionInfo
            .Find("LV")
            .GetComponent<UILabel>()
            .text = data.LeagueLv.ToString();
        UnionInfo
            .Find("LV/Tips")
            .GetComponent<UILabel>()
            .text = Config.instance.GetTextById(4048);
        UnionInfo
            .Find("AllLiveness")
            .GetComponent<UILabel>()
            .text = data.LeagueaAllAtive.ToString();
        UnionInfo
            .Find("AllLiveness/Tips")
            .GetComponent<UILabel>()
            .text = Config.instance.GetTextById(4042);
        UnionInfo
            .Find("UnionFlag")
            .GetComponent<UISprite>()
            .spriteName = data.LeagueIcon;

        // The button text follows IsApply, with one text before applying and another after.
        T
            .Find("BtnApply/BtnName")
            .GetComponent<UILabel>()
            .text = !data.IsApply ? Config.instance.GetTextById(48529) : Config.instance.GetTextById(48703);
        // Handlers are reassigned each time a recycled row is drawn, so the closures use the
        // LeagueInfo now shown; an applied league sends a remove request and any other sends a
        // join.
        UIEventListener
            .Get(T
                .Find("BtnApply")
                .gameObject)
            .onClick = (GameObject obj) =>
            {
                if (data.IsApply)
                {
                    MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FACTION_REMOVE_REQ(data.LeagueID);
                }
                else
                {
                    MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_JOIN_FACTION(data.LeagueID);
                }
            };

        UIEventListener
            .Get(T.gameObject)
            .onClick = (GameObject obj) =>
            {
                // Details come back through the JL_FindLeagueInfo event, which FindLeagueInfo
                // handles.
                MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_LOOK_FACTION_INFO(data.LeagueID);
            };
    }


    /// <summary>
    /// Wires the search input and the search and back buttons; it is called from InitCreatLeague on
    /// every InitData.
    /// </summary>
    private void FindLeague()
    {
        UIInput FindInput = SearchLeague.Find("MainContainer/BtnList/SearchContent").GetComponent<UIInput>();
        EventDelegate.Set(FindInput.onChange, () =>
        {
            int ID = 0;
            // Text that parses as an int searches by id, anything else by name: "123" gives FindID
            // 123 and an empty name, and "abc" gives FindID 0 and name "abc".
            if (int.TryParse(FindInput.value, out ID))
            {
                FindID = ID;
                FindName = string.Empty;
            }
            else
            {
                FindID = 0;
                FindName = FindInput.value;
            }
        });
        UIEventListener
            .Get(SearchLeagueBtn.gameObject)
            .onClick
            = (GameObject obj) =>
            {
                // Empty text, or text that parses to 0, leaves both fields unset, so a tip shows
                // and no request is sent.
                if (FindID == 0 && FindName == string.Empty)
                {
                    UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40211), 3, 0);
                    return;
                }
                MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_FIND_FACTION(FindID, FindName);
            };
        UIEventListener
            .Get(FindBackLeagueBtn.gameObject)
            .onClick
            = (GameObject obj) =>
            {
                // Back leaves find mode, rebuilds the list from the already loaded full list and
                // then hides itself.
                IsOpenFind = false;
                SearchLeagueWrapContent.Init(0, MonoSingleton<LeagueDataManage>
                    .instance
                    .AllLeagueList
                    .Count);
                SearchLeagueWrapContent.RefreshChildData(true);
                FindBackLeagueBtn.gameObject.SetActive(false);
            };
    }

    private void InitCreatLeague()
    {
        UIEventListener
            .Get(CreatLeague.Find("MainContainer/BtnCreate").gameObject)
            .onClick = (GameObject obj) =>
            {
                // The checks run in order: a non-empty name, enough diamonds for the cost in Union
                // row 1, the last CheckInputStr verdict, then no space in the name. The first
                // failure shows its tip and nothing is sent.
                if (LeagueName == string.Empty)
                {
                    UITipManager.Instance().ShowPopupsById(37195);
                    return;
                }
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Diamond < Config.instance.GetRow(Config.Table.Union, 1).GetProperty<int>(PID.EstablishDiamonds))
                {
                    UITipManager.Instance().ShowPopupsById(37197);
                    return;
                }
                if (IsCreat)
                {
                    // IsSpace is true when the name contains no space character; only then is the
                    // request sent with the selected flag id.
                    bool IsSpace = LeagueName.IndexOf(" ") == -1;
                    if (IsSpace)
                    {
                        MonoSingleton<LeagueDataManage>.instance.ROOTSYSTEM_CS_CREATE_FACTION(LeagueID, LeagueName);
                    }
                    else
                    {
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40212), 3f, 0);
                    }
                }
                else
                {
                    UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40213), 3, 0);
                }
            };

        UIInput CreatLeagueInput = CreatLeague.Find("MainContainer/InputContent").GetComponent<UIInput>();
        TipsLabel = CreatLeague.Find("MainContainer/InputContent/InputBg/Tips2").GetComponent<UILabel>();
        EventDelegate.Set(CreatLeagueInput.onChange, () =>
        {
            LeagueName = CreatLeagueInput.value;
            // TipsLabel is passed to the check along with the name, and IsCreat keeps the result
            // for the create button.
            IsCreat = Utils.CheckInputStr(LeagueName, TipsLabel);
        });

        // Shows the creation cost from the same Union row the create button checks against.
        CreatLeague
            .Find("MainContainer/Diamond")
            .GetComponent<UILabel>()
            .text = Config.instance.GetRow(Config.Table.Union, 1).GetProperty<int>(PID.EstablishDiamonds).ToString();
        FindLeague();
    }

    private void OnInitializeItem_CreatLeague(GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < MonoSingleton<LeagueDataManage>.instance.LeagueFlagList.Count)
        {
            SetCreatLeagueGridData(go.transform, MonoSingleton<LeagueDataManage>.instance.LeagueFlagList[realIndex]);
        }
    }

    private void SetCreatLeagueGridData(Transform T, LeagueFlagInfo data)
    {
        T.GetComponent<UISprite>().spriteName = data.LeagueIcon;

        // The selected marker mirrors IsSelect, and drawing a selected row copies its flag id into
        // LeagueID; until such a row is drawn, LeagueID keeps its previous value, 1 at start.
        T.Find("selected").gameObject.SetActive(data.IsSelect);
        if (data.IsSelect)
        {
            LeagueID = data.LeagueFlagID;
        }
        UIEventListener
            .Get(T.gameObject)
            .onClick = (GameObject obj) =>
            {
                // Marks only the clicked flag as selected and clears all the others, then redraws
                // so the marker and LeagueID follow the new choice.
                for (int i = 0; i < MonoSingleton<LeagueDataManage>.instance.LeagueFlagList.Count; i++)
                {
                    LeagueFlagInfo temp = MonoSingleton<LeagueDataManage>.instance.LeagueFlagList[i];
                    if (data.LeagueFlagID == temp.LeagueFlagID)
                    {
                        temp.IsSelect = true;
                    }
                    else
                    {
                        temp.IsSelect = false;
                    }
                }
                CreatLeagueWrapContent.RefreshChildData();
            };
    }
}
