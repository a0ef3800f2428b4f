using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The arena's rank rewards, from the arena window's reward button: the role's place on the arena
/// board and the reward of that place, taken once by its button while the award is untaken, and
/// below it each place's reward by the Pvp_rank rows.
/// </summary>
public class ArenaRulePanel : UIWin
{
    private Transform m_layer;
    private Transform m_rewardItem;
    private ValvaniaWrapContent m_wrapContent;
    private List<WaBaoRankReward> m_rewardList = new List<WaBaoRankReward>();

    protected override void OnInit()
    {
        base.OnInit();
        m_layer = transform.Find("Layer");
        m_rewardItem = m_layer.Find("RewardItem");
        m_layer.Find("Title/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48461);
        m_layer.Find("MyReward/BtnGet/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
        m_wrapContent = m_layer.Find("ScrollView/WrapContent").GetComponent<ValvaniaWrapContent>();
        m_wrapContent.onInitializeItem = OnInitializeItem;
        UIEventListener.Get(m_layer.Find("CloseBtn").gameObject).onClick = (go) => { UIManager.Instance().CloseWindow(ID); };
        UIEventListener.Get(m_layer.Find("MyReward/BtnGet").gameObject).onClick = (go) =>
        {
            MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_GETARENAAWARD_REQ(HeroEraProto.YesterdayType.yesterday_type_1);
            // Hidden at once, so a second click sends no second request before the reply.
            go.SetActive(false);
        };
        foreach (Property row in Config.instance.GetTable(Config.Table.Pvp_rank).Values)
        {
            m_rewardList.Add(new WaBaoRankReward(row));
        }
        m_rewardList.Sort((a, b) => { return a.Rewardleft.CompareTo(b.Rewardleft); });
    }

    protected override void OnOpen(params object[] args)
    {
        // The reply to the take redraws the role's reward while the panel shows.
        CSystemEventManager.AddEventListener(ESystemEventType.PVP_ArenaDailyReward, RefreshMyReward);
        base.OnOpen(args);
        RefreshMyReward();
        m_wrapContent.Init(0, m_rewardList.Count);
    }

    protected override void OnClose()
    {
        CSystemEventManager.RemoveEventListener(ESystemEventType.PVP_ArenaDailyReward, RefreshMyReward);
        base.OnClose();
        // The arena window's reward button drops its red mark once the reward is taken.
        CSystemEventManager.Trigger(ESystemEventType.UpdateArenaPrompt);
    }

    /// <summary>The role's place and its reward; the take button while AwardFlag is 0, else the taken mark.</summary>
    private void RefreshMyReward()
    {
        int rank = MonoSingleton<PvpDataManager>.instance.AwardRank;
        WaBaoRankReward reward = m_rewardList.Find(x => { return rank >= x.Rewardleft && rank <= x.Rewardright; });
        m_layer.Find("MyReward/Rank").GetComponent<UILabel>().text = rank > 0 ? string.Format(Config.instance.GetTextById(5164), rank) : Config.instance.GetTextById(4023);
        Utils.ShowGoods(m_layer.Find("MyReward/RewardList"), m_rewardItem, reward == null ? new List<int[]>() : reward.RewardList);
        bool canTake = reward != null && MonoSingleton<PvpDataManager>.instance.AwardFlag == 0;
        m_layer.Find("MyReward/BtnGet").gameObject.SetActive(canTake);
        m_layer.Find("MyReward/Finish").gameObject.SetActive(reward != null && !canTake);
    }

    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < m_rewardList.Count)
        {
            WaBaoRankReward data = m_rewardList[realIndex];
            go.transform.Find("Rank").GetComponent<UILabel>().text = data.Rewardleft == data.Rewardright ? data.Rewardleft.ToString() : data.Rewardleft + "-" + data.Rewardright;
            Utils.ShowGoods(go.transform.Find("RewardList"), m_rewardItem, data.RewardList);
        }
    }
}
