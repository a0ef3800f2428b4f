/*
 * Shows a league score ranking as a scrolling list, plus one row for the player's own entry, and
 * switches between two ranking views with tab buttons. OnInit caches the transforms, sets the
 * header texts and binds the wrap list's item callback. OnOpen wires the buttons and subscribes to
 * the rank-data update event, and OnClose unsubscribes. Each refresh goes through SetRankData,
 * which reads the selected RankType's data from the LeagueFightDatamanage singleton, fills the
 * own-rank row and re-inits the wrap list, which then pulls each visible row through
 * OnInitializeItem_Rank.
 */
using System.Collections.Generic;
using UnityEngine;

public class UBRankPanel : UIWin {
    ValvaniaWrapContent WrapUBRankPanel;
    Transform MyRank;
    Transform RankTitle;
	List<LeagueRankInfo> RankDataList = new List<LeagueRankInfo>();

    /// <summary>
    /// Selected view. OnOpen does not reset it, so a reopened panel keeps the last tab chosen.
    /// </summary>
    RankType NowRankTypee = RankType.LeagueRank;

    protected override void OnInit() {
        base.OnInit();
        MyRank = transform.Find("MainContainer/ScoreRank/MyRank");
        RankTitle = transform.Find("MainContainer/ScoreRank/Title");
        WrapUBRankPanel = transform.Find("MainContainer/ScoreRank/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        RankTitle.Find("Name").GetComponent<UILabel>().text = Config.instance.GetTextById(4092);
        RankTitle.Find("Rank").GetComponent<UILabel>().text = Config.instance.GetTextById(4091);
        RankTitle.Find("Score").GetComponent<UILabel>().text = Config.instance.GetTextById(4396);
        transform.Find("MainContainer/BtnList/BtnAll/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(4051);
        transform.Find("MainContainer/BtnList/BtnUnion/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48453);

        // RankDataList is still empty here, so the list starts with zero rows until SetRankData
        // runs.
        WrapUBRankPanel.Init(0, RankDataList.Count);
        WrapUBRankPanel.onInitializeItem = OnInitializeItem_Rank;
    }

	protected override void OnOpen(object[] args) {
		base.OnOpen (args);
        InitUBRankPanel();
        // OnOpen itself never calls SetRankData, so rows appear only after this event fires or a
        // tab is clicked.
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateLeagueRankData, UpdateLeagueRankData);
	}

	protected override void OnClose() {
		base.OnClose ();
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateLeagueRankData, UpdateLeagueRankData);
    }

    private void UpdateLeagueRankData(object obj)
    {
        SetRankData();
    }
    void InitUBRankPanel()
    {
        UIEventListener.Get(transform.Find("CloseBtn").gameObject).onClick = (GameObject obj) =>
        {
            UIManager.Instance().CloseWindow(WinID.UBRankPanel, null);
        };

        Transform BtnList = transform.Find("MainContainer/BtnList");
		UILabel _TipsLabel = transform.Find ("MainContainer/ScoreRank/Title/Name").GetComponent<UILabel> ();
        UIEventListener.Get(BtnList.Find("BtnAll").gameObject).onClick = (GameObject obj) =>
        {
            _TipsLabel.text = Config.instance.GetTextById (4092);
            NowRankTypee = RankType.LeagueRank;
            SetRankData();
        };

        UIEventListener.Get(BtnList.Find("BtnUnion").gameObject).onClick = (GameObject obj) =>
        {
            _TipsLabel.text = Config.instance.GetTextById (4093);
            NowRankTypee = RankType.MyLeagueRank;
            SetRankData();
        };
    }

    void SetRankData()
    {
        switch (NowRankTypee)
        {
            case RankType.LeagueRank:
                SetRankGridData(MyRank, MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankData_All);
                break;
            case RankType.MyLeagueRank:
                SetRankGridData(MyRank, MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankData_My);
                break;
        }

        // With no entry for the selected type, the list is shown with zero rows, but RankDataList
        // keeps its previous contents.
        if(MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankDataDic.ContainsKey(NowRankTypee))
        {
            RankDataList = MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankDataDic[NowRankTypee];//获取排名数据
            WrapUBRankPanel.Init(0, RankDataList.Count);
        }
        else
        {
            WrapUBRankPanel.Init(0, 0);
        }
    }

    void OnInitializeItem_Rank(GameObject go, int wrapIndex, int realIndex)
    {
        // Skips indexes outside the current data; with 5 entries, realIndex 5 or -1 is left
        // untouched.
        if (realIndex >= 0 && realIndex < RankDataList.Count)
        {
            SetRankGridData(go.transform, RankDataList[realIndex]);
        }
    }

    void SetRankGridData(Transform T, LeagueRankInfo data)
    {
        UILabel Label_Rank = T.Find("Rank_Label").GetComponent<UILabel>();
        UISprite Sprite_Rank = T.Find("Rank_Sprite").GetComponent<UISprite>();
        // Rows are reused by the wrap list, so both rank widgets are hidden first to clear the
        // previous row's state.
        Label_Rank.gameObject.SetActive(false);
        Sprite_Rank.gameObject.SetActive(false);

        // A RankLv of 1 to 3 shows a sprite, e.g. 2 gives "LianMengZhan_JiFenBang_Icon2". Above 3
        // shows the number, and 0 or below shows text 4023.
        if (data.RankLv >= 1 && data.RankLv <= 3)
        {
            Sprite_Rank.gameObject.SetActive(true);
            Sprite_Rank.spriteName = "LianMengZhan_JiFenBang_Icon" + data.RankLv.ToString();
        }
        else if (data.RankLv > 3)
        {
            Label_Rank.gameObject.SetActive(true);
            Label_Rank.text = data.RankLv.ToString();
        }
        else
        {
            Label_Rank.gameObject.SetActive(true);
            Label_Rank.text = Config.instance.GetTextById(4023);
        }
        
        T.Find("Name").GetComponent<UILabel>().text =data.RankName;
        T.Find("Point").GetComponent<UILabel>().text = data.RankScore.ToString();
    }
}
