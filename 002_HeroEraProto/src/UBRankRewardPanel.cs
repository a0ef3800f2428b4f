/*
 * Shows rank brackets with their goods in a scrolling wrap list. OnInit finds the child objects,
 * sets both tab titles from text ids, and wires the close button and the two tabs. OnOpen shows
 * type 1 first, and each tab click reloads the list. The wrap content calls OnInitializeItem for
 * each visible row, and that method reads m_rewardList, so the list must be filled before the wrap
 * is initialised.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The alliance war's rank rewards, from the war bar's reward button: each rank bracket of the
/// UnionBattleReward rows and its goods, the alliance's (type 1) or, by the second tab, the
/// player's (type 2).
/// </summary>
public class UBRankRewardPanel : UIWin
{
    private ValvaniaWrapContent m_wrap;
    private Transform m_rewardItem;
    /// <summary>
    /// Starts empty, so a row callback that comes before any ShowRewards call finds nothing and
    /// returns.
    /// </summary>
    private List<LeagueRewardData> m_rewardList = new List<LeagueRewardData>();

    protected override void OnInit()
    {
        base.OnInit();
        // A template row that Utils.ShowGoods uses to build each goods entry.
        m_rewardItem = transform.Find("MainContainer/RewardItem");
        m_wrap = transform.Find("MainContainer/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        m_wrap.onInitializeItem = OnInitializeItem;
        transform.Find("MainContainer/BtnList/BtnUnion/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(5176);
        transform.Find("MainContainer/BtnList/BtnMy/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(5177);
        UIEventListener.Get(transform.Find("CloseBtn").gameObject).onClick = (GameObject obj) =>
        {
            UIManager.Instance().CloseWindow(WinID.UBRankRewardPanel, null);
        };
        UIEventListener.Get(transform.Find("MainContainer/BtnList/BtnUnion").gameObject).onClick = (GameObject obj) => { ShowRewards(1); };
        UIEventListener.Get(transform.Find("MainContainer/BtnList/BtnMy").gameObject).onClick = (GameObject obj) => { ShowRewards(2); };
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        ShowRewards(1);
    }

    private void ShowRewards(int type)
    {
        m_rewardList = MonoSingleton<LeagueFightDatamanage>.instance.GetALLGiftReward(type);
        // Sorts ascending by the bracket's lower rank, so the top ranks come first, for example 1,
        // 2-3, 4-10.
        m_rewardList.Sort((a, b) => { return a.Rewardleft.CompareTo(b.Rewardleft); });
        // Restarts the list at index 0 with one row per bracket, so switching tabs never keeps the
        // old scroll rows.
        m_wrap.Init(0, m_rewardList.Count);
    }

    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        // The wrap content can ask for indices outside the list; such rows are left as they are.
        if (realIndex < 0 || realIndex >= m_rewardList.Count) return;
        LeagueRewardData data = m_rewardList[realIndex];
        // A one-rank bracket shows a single number such as "3"; a wider bracket shows "4-10".
        go.transform.Find("Rank").GetComponent<UILabel>().text = data.Rewardleft == data.RewardRight ? data.Rewardleft.ToString() : data.Rewardleft + "-" + data.RewardRight;
        Utils.ShowGoods(go.transform.Find("RewardList"), m_rewardItem, data.RewardsData);
    }
}
