/*
 * Shows LootFoodDataManage's ranking reward table together with the player's own reward row and
 * its daily claim button. On open, the own row is filled for the player's current rank and the
 * button state is set from cached data. A reward info request is then sent, and a listener is
 * added so UpdateRobRankRewardData events refresh the button; OnClose removes that listener. The
 * scrolling list fills rows lazily through the wrap content callback. Every row is drawn by
 * SetRewardGridValue, which grows or shrinks that row's reward slots using one pool of spare slot
 * objects shared by all rows.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// 抢粮排名面板
/// </summary>
public class RobRankPanel : UIWin
{
    private ValvaniaWrapContent RankRewardWarp;
    private Transform m_DailyBtn;
    private Transform m_Finish;
    private Transform Prompt;
    protected override void OnInit()
    {
        base.OnInit();
        m_DailyBtn = this.transform.Find("RankingAward/MyReward/DailyBtn");
        m_DailyBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
        m_Finish = this.transform.Find("RankingAward/MyReward/Finish");
        // 关闭面板
        UIEventListener.Get(this.transform.Find("BG/Close_Button").gameObject).onClick = delegate(GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.RobRankPanel);
        };
        RankRewardWarp = this.transform.Find("RankingAward/ScrollView/WrapContent").GetComponent<ValvaniaWrapContent>();
        RankRewardWarp.onInitializeItem = this.NitializeItem_RankReward;
        // The item count is read from RankRewardData here, and this is the only Init call, so the
        // list is sized by the data present at init time.
        RankRewardWarp.Init(0, MonoSingleton<LootFoodDataManage>.instance.RankRewardData.Count); 
        Prompt = this.transform.Find("BG/AwardBtn/Prompt");
    }

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        SetRewardGridValue(this.transform.Find("RankingAward/MyReward"), MonoSingleton<LootFoodDataManage>.instance.GetRewardDataInRank(MonoSingleton<LootFoodDataManage>.instance.FightFactionData.NowRank), true);
        // Called directly with null so the buttons reflect cached data at once; later refreshes
        // come through the UpdateRobRankRewardData event registered below.
        UpdateRobRankRewardData(null);
        MonoSingleton <LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_ROBGRAINAWARDINFO();
        CSystemEventManager.AddListener(ESystemEventType.UpdateRobRankRewardData, UpdateRobRankRewardData);
    }
    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveListener(ESystemEventType.UpdateRobRankRewardData, UpdateRobRankRewardData);
    }
    /// <summary>
    /// 刷新自己的奖励信息
    /// </summary>
    /// <param name="obj"></param>
    private void UpdateRobRankRewardData(object obj)
    {
        // Outside the active period the claim button shows only when IsGetRankReward is true, and
        // Finish shows otherwise; while active, both are hidden. A zero Max_FoodNum hides Finish
        // in either case, so inactive with IsGetRankReward false and Max_FoodNum 0 leaves both
        // hidden.
        if (!MonoSingleton<LootFoodDataManage>.instance.IsOpenActive)
        {
            m_DailyBtn.gameObject.SetActive(MonoSingleton<LootFoodDataManage>.instance.IsGetRankReward);
            m_Finish.gameObject.SetActive(!m_DailyBtn.gameObject.activeSelf);
        }
        else if (MonoSingleton<LootFoodDataManage>.instance.IsOpenActive)
        {
            m_DailyBtn.gameObject.SetActive(false);
            m_Finish.gameObject.SetActive(false);
        }
        if (MonoSingleton<LootFoodDataManage>.instance.FightFactionData.Max_FoodNum == 0) 
        {
            m_Finish.gameObject.SetActive(false);
        }
    }
    // 刷新排名列表
    private void NitializeItem_RankReward(GameObject Obj, int index, int realIndex)
    {
        // Rows whose realIndex falls outside RankRewardData are left as they are.
        if (realIndex >= 0 && realIndex < MonoSingleton<LootFoodDataManage>.instance.RankRewardData.Count)
        {
            SetRewardGridValue(Obj.transform, MonoSingleton<LootFoodDataManage>.instance.RankRewardData[realIndex]);
        }
    }

    /// <summary>
    /// Fills one reward row. T must contain a Grand label, a Rewrads grid whose children are slot
    /// templates and, when IsMy is set, DailyBtn. Each RewardsData entry is read as an [itemID,
    /// count] pair.
    /// </summary>
    private void SetRewardGridValue(Transform T, LeagueRewardData data, bool IsMy = false)
    {
        // 每日奖励的回调函数（只有自己的时候注册）
        if (IsMy)
            UIEventListener.Get(T.Find("DailyBtn").gameObject).onClick = delegate(GameObject obj)
            {
                MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_ROBGRAINAWARD(2);
            };
        T.Find("Grand").GetComponent<UILabel>().text = data.RewardsDescription;
        Transform T2 = T.Find("Rewrads");
        //=========优化
        int cCount = T2.childCount;
        // Grows the grid when it has fewer slots than rewards, taking spare slots from
        // TempGameObjectList before cloning child 0; for example, 3 slots and 5 rewards adds 2. A
        // grid with no children gets no new slots, since there is nothing to clone.
        if (T2.childCount > 0 && data.RewardsData.Count > cCount)
        {
            for (int i = 0; i < data.RewardsData.Count - cCount; i++)
            {
                GameObject MaskTemp = null;
                foreach (var go in TempGameObjectList)
                {
                    MaskTemp = go;
                    TempGameObjectList.Remove(go);
                    break;
                }
                MaskTemp = MaskTemp ?? GameObject.Instantiate(T2.GetChild(0).gameObject) as GameObject;
                MaskTemp.gameObject.SetActive(false);
                MaskTemp.transform.SetParent(T2, false);
                MaskTemp.transform.localScale = Vector3.one;
            }
        }
        // childCount here already includes any slots added above.
        for (int i = 0; i < T2.childCount; i++)
        {
            T2.GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < T2.childCount; i++)
        {
            Transform TempT = T2.GetChild(i);
            if (i < data.RewardsData.Count)
            {
                TempT.gameObject.SetActive(true);
                int ID = data.RewardsData[i][0];
                int Num = data.RewardsData[i][1];
                BaseItem TempData = MonoSingleton<ShopDataManager>.instance.GetItemData(ID);
                // For an unknown item the slot stays active and keeps whatever it showed before.
                if (TempData != null)
                {
                    TempT.GetComponent<UISprite>().spriteName = TempData.ItemBottom + TempData.ItemQuality;
                    TempT.Find("Icon").GetComponent<UISprite>().spriteName = TempData.ItemIcon;
                    TempT.Find("Num").GetComponent<UILabel>().text = Num.ToString();
                    // ID and Num are loop locals, so each slot's handler opens the detail window
                    // for its own item.
                    UIEventListener.Get(TempT.gameObject).onClick = delegate(GameObject go)
                    {
                        UIManager.Instance().OpenWindow(WinID.Detail, null, ID, Num);
                    };
                }
            }
            else
            {
                // Surplus slots stay children until the loop ends, so child indices do not shift
                // mid-loop, and then go to the shared pool; for example, 5 slots and 2 rewards
                // pools slots 2 to 4.
                TempT.gameObject.SetActive(false);
                TempGameObjectList.Add(TempT.gameObject);
            }
        }
        // Every pooled object, including ones parked by other rows, is moved beside this grid, so
        // Reposition lays out only the slots left inside it.
        for (int i = 0; i < TempGameObjectList.Count; i++)
        {
            TempGameObjectList[i].transform.SetParent(T2.parent, false);
        }
        T2.GetComponent<UIGrid>().Reposition();
    }
    /// <summary>
    /// Spare reward slots shared by every row of this panel: shrinking rows add to it and growing
    /// rows take from it.
    /// </summary>
    List<GameObject> TempGameObjectList = new List<GameObject>();
}
