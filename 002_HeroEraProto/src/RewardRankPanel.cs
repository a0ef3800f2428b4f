/*
 * Shows a two-tab leaderboard window: one tab lists ranked players, and the other lists reward
 * tiers by rank range. OnOpen takes a single integer type that picks which pair of
 * ActivityDataManage lists is shown. It then selects the ranking tab through OnClick, which
 * switches the visible panels and calls ReshActivityShow to reload the lists and restart the wrap
 * list of the visible tab. The wrap lists call InitializeRank or InitializeReward for each visible
 * row, and both row fillers resize the row's AwardList grid from a pool of spare reward icons. The
 * same reload also runs whenever the ReshActivityShow system event fires while the window is open.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


//盗宝排行榜
public class RewardRankPanel : UIWin
{
    /// <summary>
    /// The two tab buttons. OnInit renames them "1" and "2" so OnClick can match a button to a
    /// Win_Type value by its object name.
    /// </summary>
    private Transform[] TabBtnArr = new Transform[2];
    /// <summary>
    /// Holds a Win_Type value (1 or 2), not a zero-based index into TabBtnArr.
    /// </summary>
    private int SelectTabIndex = (int)Win_Type.RankingList;

    private Transform RankingList;
    private Transform RewardRankList;

    /// <summary>
    /// Spare reward icons taken out of ranking rows. SetDataValue_RankData draws from here before
    /// cloning and returns surplus icons here.
    /// </summary>
    private List<GameObject> TempGameObjectList = new List<GameObject>();
    /// <summary>
    /// Plays the same pool role as TempGameObjectList, but only SetDataValue_RewardData uses it, so
    /// icons never move between the two lists.
    /// </summary>
    private List<GameObject> TempRewardObjectList = new List<GameObject>();

    /// <summary>
    /// Both lists are assigned in ReshActivityShow according to m_Type, and the wrap callbacks
    /// index into them.
    /// </summary>
    private List<WaBaoRankData> m_RankDataList;
    private List<WaBaoRankReward> m_RankRewardList;

    private ValvaniaWrapContent rankWarp;
    private ValvaniaWrapContent rewardWarp;

    /// <summary>
    /// Set from the single OnOpen argument. ReshActivityShow handles the values 0 and 1 as two
    /// separate data sets.
    /// </summary>
    private int m_Type;

    protected override void OnInit()
    {
        RankingList = transform.Find("RankingList");
        RewardRankList = transform.Find("RewardRankList");

        for (int i = 0; i < TabBtnArr.Length; i++)
        {
            // After the rename, each button's name equals its tab's Win_Type value, so Btn1
            // becomes "1".
            TabBtnArr[i] = transform.Find("BG/BtnList/Btn" + (i + 1));
            TabBtnArr[i].name = (i + 1).ToString();
        }

        // Only the second tab's caption is fixed here. The first tab's caption depends on m_Type
        // and is set in ReshActivityShow.
        TabBtnArr[1].Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48836);
        transform.Find("Title/Rank/Title_0").GetComponent<UILabel>().text = Config.instance.GetTextById(48573);
        transform.Find("Title/Rank/Title_1").GetComponent<UILabel>().text = Config.instance.GetTextById(48835);
        transform.Find("Title/Rank/Title_3").GetComponent<UILabel>().text = Config.instance.GetTextById(48461);

        transform.Find("Title/Reward/Title_0").GetComponent<UILabel>().text = Config.instance.GetTextById(48573);
        transform.Find("Title/Reward/Title_1").GetComponent<UILabel>().text = Config.instance.GetTextById(48837);

        // The onInitializeItem callbacks must be hooked before ReshActivityShow calls Init,
        // because the wrap uses them to fill every row it shows.
        rankWarp = transform.Find("RankingList/ScrollView/Wrap").GetComponent<ValvaniaWrapContent>();
        rankWarp.onInitializeItem = InitializeRank;
        rewardWarp = transform.Find("RewardRankList/ScrollView/Wrap").GetComponent<ValvaniaWrapContent>();
        rewardWarp.onInitializeItem = InitializeReward;

        for (int i = 0; i < TabBtnArr.Length; i++)
        {
            // Copied into a local so each lambda keeps its own tab value; capturing i would make
            // both buttons read the loop's final value.
            int tempIndex = i + 1;
            UIEventListener.Get(TabBtnArr[i].gameObject).onClick = (GameObject obj) =>
            {
                SelectTabIndex = tempIndex;
                OnClick(SelectTabIndex);
            };
        }

        UIEventListener.Get(transform.Find("Close_Button").gameObject).onClick = (GameObjectParam) =>
        {
            UIManager.Instance().CloseWindow(ID);
        };
    }

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);

        // Exactly one argument is expected, and it is unboxed with an int cast. Any other argument
        // count closes the window instead.
        if (args.Length == 1)
        {
            m_Type = (int)args[0];

            // Opening always starts on the ranking tab, whatever tab was selected before.
            SelectTabIndex = (int)Win_Type.RankingList;
            OnClick(SelectTabIndex);
        }
        else
        {
            UIManager.Instance().CloseWindow(WinID.RewardRankPanel);
        }

        // Added on every open and removed in OnClose. The two calls must stay paired so the
        // handler is not registered twice.
        CSystemEventManager.AddEventListener(ESystemEventType.ReshActivityShow, ReshActivityShow);
    }

    protected override void OnClose()
    {
        base.OnClose();

        CSystemEventManager.RemoveEventListener(ESystemEventType.ReshActivityShow, ReshActivityShow);
    }

    private void ReshActivityShow()
    {
        // Only types 0 and 1 are handled. Any other value leaves the lists and the two captions as
        // they were.
        switch (m_Type)
        {

            case 0:
                m_RankDataList = MonoSingleton<ActivityDataManage>.instance.WaBaoRankList;
                m_RankRewardList = MonoSingleton<ActivityDataManage>.instance.WaBaoRankRewardList;
                TabBtnArr[0].Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48848);
                transform.Find("Title/Rank/Title_2").GetComponent<UILabel>().text = Config.instance.GetTextById(48851);
                break;
            case 1:
                m_RankRewardList = MonoSingleton<ActivityDataManage>.instance.ShootRankRewardList;
                m_RankDataList = MonoSingleton<ActivityDataManage>.instance.ShootRankList;
                TabBtnArr[0].Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48849);
                transform.Find("Title/Rank/Title_2").GetComponent<UILabel>().text = Config.instance.GetTextById(48850);
                break;
        }

        // Searches the ranking list for the local player's Id and shows the list position plus
        // one, so position 0 is shown as rank 1. When the Id is not in the list, index -1 falls
        // through to the fallback text.
        int Rankindex = m_RankDataList.FindIndex(dataA => dataA.ActorID == MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id);
        if (Rankindex >= 0)
        {
            transform.Find("MyRankData").GetComponent<UILabel>().text = $"{Config.instance.GetTextById(48575)} {Rankindex + 1}";
        }
        else
        {
            transform.Find("MyRankData").GetComponent<UILabel>().text = Config.instance.GetTextById(4023);
        }

        // Only the visible tab's wrap list is restarted here. The other tab's list is rebuilt when
        // it is selected, because OnClick calls this method again.
        switch (SelectTabIndex)
        {
            case (int)Win_Type.RankingList:
                rankWarp.Init(0, m_RankDataList.Count);
                break;
            case (int)Win_Type.RewardRankList:
                rewardWarp.Init(0, m_RankRewardList.Count);
                break;
        }
    }

    private void InitializeRank(GameObject Obj, int Index, int DataIndex)
    {
        // Rows whose data index falls outside the loaded list are left untouched.
        if (DataIndex < 0 || DataIndex >= m_RankDataList.Count)
            return;

        SetDataValue_RankData(Obj.transform, m_RankDataList[DataIndex], DataIndex);
    }

    private void InitializeReward(GameObject Obj, int Index, int DataIndex)
    {
        if (DataIndex < 0 || DataIndex >= m_RankRewardList.Count)
            return;

        SetDataValue_RewardData(Obj.transform, m_RankRewardList[DataIndex], DataIndex);
    }

    private void SetDataValue_RankData(Transform T, WaBaoRankData Data, int DataIndex)
    {
        // DataIndex is zero-based, while the shown rank is one-based.
        int Rankindex = DataIndex + 1;

        // Ranks 1 to 3 use a medal sprite named by the rank, so rank 2 uses Ranking_icon_nub2.
        // Rank 4 and up show the number as text, and the two SetActive calls below hide whichever
        // widget is unused in a recycled row.
        if (Rankindex < 4)
        {
            T.Find("RankManage/Rank_Sprite").GetComponent<UISprite>().spriteName = $"Ranking_icon_nub{Rankindex}";
        }
        else
        {
            T.Find("RankManage/Rank_Label").GetComponent<UILabel>().text = Rankindex.ToString();
        }
        T.Find("RankManage/Rank_Sprite").gameObject.SetActive(Rankindex < 4);
        T.Find("RankManage/Rank_Label").gameObject.SetActive(Rankindex >= 4);

        T.Find("Name").GetComponent<UILabel>().text = Data.ActorName;
        T.Find("PrestigeValue").GetComponent<UILabel>().text = Data.ActorScore.ToString();

        // Takes the first reward tier whose inclusive range Rewardleft..Rewardright contains this
        // rank, fills AwardList from it, and stops. If no tier matches, AwardList is left as it
        // was.
        for (int i = 0; i < m_RankRewardList.Count; i++)
        {
            var temp = m_RankRewardList[i];
            if (Rankindex < temp.Rewardleft || Rankindex > temp.Rewardright)
                continue;

            Transform tempTF = T.Find("AwardList");

            int GridChildCount = tempTF.childCount;
            // The grid grows only when it already has a child to clone. For example, a tier with 3
            // rewards and a grid with 2 children gets 1 more icon, taken from TempGameObjectList
            // if that list has any, otherwise cloned from child 0.
            if (tempTF.childCount > 0 && temp.RewardList.Count > GridChildCount)
            {
                for (int j = 0; j < temp.RewardList.Count - GridChildCount; j++)
                {
                    GameObject tempGO = null;
                    // This loop runs at most once: it takes the pool's first entry, if there is
                    // one, and removes it from the pool.
                    for (int k = 0; k < TempGameObjectList.Count; k++)
                    {
                        tempGO = TempGameObjectList[k];
                        TempGameObjectList.Remove(TempGameObjectList[k]);
                        break;
                    }
                    tempGO = tempGO != null ? tempGO : UnityEngine.Object.Instantiate(tempTF.GetChild(0).gameObject);
                    tempGO.gameObject.SetActive(false);
                    tempGO.transform.SetParent(tempTF, false);
                    tempGO.transform.localScale = Vector3.one;
                }
            }

            // Hides every child first, so only the first RewardList.Count children end up visible.
            for (int j = 0; j < tempTF.childCount; j++)
                tempTF.GetChild(j).gameObject.SetActive(false);

            for (int j = 0; j < tempTF.childCount; j++)
            {
                Transform item = tempTF.GetChild(j);

                if (j < temp.RewardList.Count)
                {
                    item.gameObject.SetActive(true);

                    // Each RewardList entry is a pair: index 0 is the item ID and index 1 is the
                    // amount.
                    BaseItem _Base = MonoSingleton<ShopDataManager>.instance.GetItemData(temp.RewardList[j][0]);
                    if (_Base != null)
                    {
                        item.GetComponent<UISprite>().spriteName = _Base.ItemIcon;
                        item.Find("Border").GetComponent<UISprite>().spriteName = _Base.ItemBottom + _Base.ItemQuality;
                        item.Find("Num").GetComponent<UILabel>().text = temp.RewardList[j][1].ToString();

                        // Copied into locals so the click handler keeps this slot's ID and amount
                        // rather than reading j later.
                        int ID = temp.RewardList[j][0];
                        int Num = temp.RewardList[j][1];

                        UIEventListener.Get(item.gameObject).onClick = (GameObjectParam) => UIManager.Instance().OpenWindow(WinID.Detail, null, ID , Num);
                    }

                    continue;
                }

                // Children beyond the reward count are hidden and returned to the pool.
                item.gameObject.SetActive(false);
                TempGameObjectList.Add(item.gameObject);
            }

            // Moves every pooled icon, including ones left by other rows, to AwardList's parent.
            // This takes them out of the grid, so later childCount checks and Reposition ignore
            // them.
            for (int j = 0; j < TempGameObjectList.Count; j++)
            {
                TempGameObjectList[j].transform.SetParent(tempTF.parent, false);
            }

            // Lays out the grid again after its set of active children changed.
            tempTF.GetComponent<UIGrid>().Reposition();
            break;
        }
    }

    private void SetDataValue_RewardData(Transform T, WaBaoRankReward Data, int DataIndex)
    {
        int Rankindex = DataIndex + 1;

        // A tier that covers one rank shows a single number, such as 1. A wider tier shows both
        // ends, such as 4-10.
        if (Data.Rewardleft == Data.Rewardright)
        {
            T.Find("RankNum").GetComponent<UILabel>().text = Data.Rewardleft.ToString();
        }
        else
        {
            T.Find("RankNum").GetComponent<UILabel>().text = Data.Rewardleft + "-" + Data.Rewardright;
        }


        Transform AwardTF = T.Find("AwardList");

        int GridChildCount = AwardTF.childCount;
        // Uses the same grow logic as SetDataValue_RankData, but draws on TempRewardObjectList. A
        // row with 4 rewards and 2 grid children gains 2 icons.
        if (AwardTF.childCount > 0 && Data.RewardList.Count > GridChildCount)
        {
            for (int i = 0; i < Data.RewardList.Count - GridChildCount; i++)
            {
                GameObject tempGO = null;
                // Runs at most once, taking and removing the pool's first entry.
                for (int j = 0; j < TempRewardObjectList.Count; j++)
                {
                    tempGO = TempRewardObjectList[j];
                    TempRewardObjectList.Remove(TempRewardObjectList[j]);
                    break;
                }
                tempGO = tempGO != null ? tempGO : UnityEngine.Object.Instantiate(AwardTF.GetChild(0).gameObject);
                tempGO.gameObject.SetActive(false);
                tempGO.transform.SetParent(AwardTF, false);
                tempGO.transform.localScale = Vector3.one;
            }
        }

        for (int i = 0; i < AwardTF.childCount; i++)
            AwardTF.GetChild(i).gameObject.SetActive(false);

        for (int i = 0; i < AwardTF.childCount; i++)
        {
            Transform item = AwardTF.GetChild(i);

            if (i < Data.RewardList.Count)
            {
                item.gameObject.SetActive(true);

                // Index 0 of each RewardList pair is the item ID, and index 1 is the amount.
                BaseItem _Base = MonoSingleton<ShopDataManager>.instance.GetItemData(Data.RewardList[i][0]);
                if (_Base != null)
                {
                    item.GetComponent<UISprite>().spriteName = _Base.ItemIcon;
                    item.Find("Border").GetComponent<UISprite>().spriteName = _Base.ItemBottom + _Base.ItemQuality;
                    item.Find("Num").GetComponent<UILabel>().text = Data.RewardList[i][1].ToString();

                    int ID = Data.RewardList[i][0];
                    int Num = Data.RewardList[i][1];

                    UIEventListener.Get(item.gameObject).onClick = (GameObjectParam) => UIManager.Instance().OpenWindow(WinID.Detail, null, ID, Num);
                }

                continue;
            }

            // Slots beyond the reward count go back to this list's own pool.
            item.gameObject.SetActive(false);
            TempRewardObjectList.Add(item.gameObject);
        }

        // Re-parenting pooled icons above AwardList takes them out of the grid's child count and
        // layout.
        for (int i = 0; i < TempRewardObjectList.Count; i++)
        {
            TempRewardObjectList[i].transform.SetParent(AwardTF.parent, false);
        }

        AwardTF.GetComponent<UIGrid>().Reposition();
    }

    private void OnClick(int index)
    {
        // A tab's "selected" marker is shown only when its object name, set to "1" or "2" in
        // OnInit, equals the requested index.
        for (int i = 0; i < TabBtnArr.Length; i++)
            TabBtnArr[i].Find("selected").gameObject.SetActive(TabBtnArr[i].name == index.ToString());

        transform.Find("Title/Rank").gameObject.SetActive(index == (int)Win_Type.RankingList);
        transform.Find("Title/Reward").gameObject.SetActive(index == (int)Win_Type.RewardRankList);

        RankingList.gameObject.SetActive(index == (int)Win_Type.RankingList);
        RewardRankList.gameObject.SetActive(index == (int)Win_Type.RewardRankList);

        // Runs after the panels are switched, so the wrap list it restarts is the one now visible.
        ReshActivityShow();
    }

    /// <summary>
    /// The values start at 1 to match the tab object names "1" and "2" and the Btn1/Btn2 lookups,
    /// and they are compared as ints throughout.
    /// </summary>
    enum Win_Type
    {
        RankingList = 1,
        RewardRankList = 2
    }

}
