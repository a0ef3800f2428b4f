/*
 * Shows the union battle rank reward window: the union's rank and the player's own rank, the items
 * each rank earns, and a claim button or a finished mark for each of the two rewards. All of this
 * is read from LeagueFightDatamanage. On open the view is built and a listener for
 * JL_UpdateGetGiftData is added, so each time that event fires the whole view is rebuilt from the
 * manager's current state. The claim buttons only send a request with a reward type, and the view
 * changes only when that update event runs InitUBRewardPanel again. Closing removes the listener
 * and triggers two other system events.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnionBattleRewardPanel : UIWin
{
    static UIEventListener.VoidDelegate back;
    static UIEventListener.VoidDelegate map;
    static UIEventListener.VoidDelegate btnHelp;
    protected override void OnInit()
    {
        base.OnInit();
        // The close button closes this window through UIManager by its WinID.
        UIEventListener.Get(transform.Find("CloseBtn").gameObject).onClick = delegate
        {
            UIManager.Instance().CloseWindow(WinID.UnionBattleRewardPanel);
        };

        // These titles do not depend on reward state, so they are set once at init and not on
        // every refresh.
        transform.Find("MainContainer/BtnAll/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48455);
        transform.Find("MainContainer/GetGift/UnionReward/IsGift/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(5165);
        transform.Find("MainContainer/GetGift/PerReward/IsGift/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(5166);


    }
    protected override void OnOpen(params object[] args)
    {
        InitUBRewardPanel();
        // The add here and the remove in OnClose must stay paired, otherwise the handler could
        // stay registered after the window closes or be registered twice on the next open.
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateGetGiftData, UpdateGetGiftData);
        // The union section's claim button requests rank award type 2.
        UIEventListener.Get(transform.Find("MainContainer/GetGift/UnionReward/IsGift/BtnGet").gameObject).onClick = delegate(GameObject obj)
        {
            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_GET_RANKAWARD(2);
        };
        // The personal section's claim button requests rank award type 1.
        UIEventListener.Get(transform.Find("MainContainer/GetGift/PerReward/IsGift/BtnGet").gameObject).onClick = delegate(GameObject obj)
        {
            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_GET_RANKAWARD(1);
        };
    
    }
    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateGetGiftData, UpdateGetGiftData);
        // The listener is removed first, then other UI is told to update the union battle prompt
        // and show its panel, each with a null payload.
        CSystemEventManager.Trigger<object>(ESystemEventType.UpdateUnionBattlePrompt, null);
        CSystemEventManager.Trigger<object>(ESystemEventType.ShowPanel, null);
    }

    /// <summary>
    /// The payload is ignored, and the whole view is rebuilt from the manager's fields.
    /// </summary>
    private void UpdateGetGiftData(object obj)
    {
        InitUBRewardPanel();
    }
    /// <summary>
    /// Both reward sections follow the same pattern: the claim button shows while the claimed flag
    /// is at most 0, and the finish mark shows when it is at least 1. The item list replaces the
    /// StaticObject text only when ShowGiftGoods returns true.
    /// </summary>
    private void InitUBRewardPanel()
    {
        Transform Panel = transform.Find("MainContainer/GetGift");
        Panel.Find("UnionReward/StaticObject").GetComponent<UILabel>().text = Config.instance.GetTextById(5176);
        Panel.Find("PerReward/StaticObject").GetComponent<UILabel>().text = Config.instance.GetTextById(5177);
        Panel.Find("UnionRank").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(5163), MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankData_All.RankLv);
        Panel.Find("MyRank").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(5164), MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankData_My.RankLv);
        // Example: IsGetLeagueReward 0 shows the button and hides Finish, and 1 hides the button
        // and shows Finish.
        Panel.Find("UnionReward/IsGift/BtnGet").gameObject.SetActive(
         MonoSingleton<LeagueFightDatamanage>.instance.IsGetLeagueReward <= 0);
        Panel.Find("UnionReward/IsGift/BtnGet/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
        Panel.Find("UnionReward/IsGift/Finish").gameObject.SetActive(MonoSingleton<LeagueFightDatamanage>.instance.IsGetLeagueReward >= 1);

        // The union list is filled with type 1 and the union's rank level. On false, the IsGift
        // block is hidden and the static text at 5176 is shown instead.
        bool isShow = ShowGiftGoods(Panel.Find("UnionReward/IsGift/RewardList"), 1, MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankData_All.RankLv);
        Panel.Find("UnionReward/IsGift").gameObject.SetActive(isShow);
        Panel.Find("UnionReward/StaticObject").gameObject.SetActive(!isShow);

        Panel.Find("PerReward/IsGift/BtnGet").gameObject.SetActive(
             MonoSingleton<LeagueFightDatamanage>.instance.IsGetMyReward <= 0);
        Panel.Find("PerReward/IsGift/BtnGet/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
        Panel.Find("PerReward/IsGift/Finish").gameObject.SetActive(MonoSingleton<LeagueFightDatamanage>.instance.IsGetMyReward >= 1);

        // The personal list is filled with type 2 and the player's own rank level.
        isShow = ShowGiftGoods(Panel.Find("PerReward/IsGift/RewardList"), 2, MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankData_My.RankLv);
        Panel.Find("PerReward/IsGift").gameObject.SetActive(isShow);
        Panel.Find("PerReward/StaticObject").gameObject.SetActive(!isShow);

        // GetGift shows only when IsGetReward is true, and Tips shows only when it is false, so
        // exactly one of the two is visible.
        Panel.gameObject.SetActive(MonoSingleton<LeagueFightDatamanage>.instance.IsGetReward);

        Panel = transform.Find("MainContainer/Tips");
        Panel.GetComponent<UILabel>().text = Config.instance.GetTextById(4094);
        Panel.gameObject.SetActive(!MonoSingleton<LeagueFightDatamanage>.instance.IsGetReward);

        // This runs at the end of every rebuild, so base.OnOpen is called on open and again on
        // each update event.
        base.OnOpen(base.UIWinArgs);
    }

    /// <summary>
    /// Returns true only when the player's own rank level is above 0, IsGetReward is true, and
    /// GetGiftReward yields at least one entry. The personal rank is checked for both sections.
    /// Children of RewardsParent are reused by index, and the RewardItem template is cloned only
    /// when there are too few of them.
    /// </summary>
    private bool ShowGiftGoods(Transform RewardsParent, int Type, int Lv)
    {
        if (MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankData_My.RankLv <= 0) return false;
        Transform MapRewardItem = this.transform.Find("MainContainer/RewardItem");

        if (MonoSingleton<LeagueFightDatamanage>.instance.IsGetReward)
        {
            List<int[]> RewardGiftsData = MonoSingleton<LeagueFightDatamanage>.instance.GetGiftReward(Type, Lv);
            if (RewardGiftsData.Count <= 0) return false;
            for (int i = 0; i < RewardGiftsData.Count; i++)
            {
                GameObject CopyReward = null;
                // Example: with 2 existing children and 3 rewards, indices 0 and 1 are reused and
                // index 2 is cloned.
                if (RewardsParent.childCount <= i)
                {
                    CopyReward = GameObject.Instantiate(MapRewardItem.gameObject) as GameObject;
                    // With worldPositionStays false, the clone keeps its local position and scale
                    // under the new parent.
                    CopyReward.transform.SetParent(RewardsParent, false);
                }
                else
                {
                    CopyReward = RewardsParent.GetChild(i).gameObject;
                }
                // Each reward entry is read as [itemId, count]. An id not found in the table is
                // only logged, and its slot keeps its previous look.
                Property aPro = Config.instance.GetTabelInID(RewardGiftsData[i][0]);
                if (aPro != null)
                {
                    CopyReward.gameObject.SetActive(true);
                    CopyReward.GetComponent<UISprite>().spriteName = aPro.GetProperty<string>(PID.Icon);
                    // The border sprite name is built from the quality number, e.g. quality 3
                    // gives "DK_WuPin_3".
                    CopyReward.transform.Find("Border").GetComponent<UISprite>().spriteName = "DK_WuPin_" + aPro.GetProperty<int>(PID.Quality);
                    CopyReward.transform.Find("Num").GetComponent<UILabel>().text = "x" + RewardGiftsData[i][1];

                    // The values are copied into locals so that each click delegate keeps its own
                    // id and count. Capturing the shared loop variable i would leave every
                    // delegate reading the final index.
                    int ID = RewardGiftsData[i][0];
                    int Num = RewardGiftsData[i][1];
                    UIEventListener.Get(CopyReward).onClick = delegate(GameObject obj)
                    {

                        UIManager.Instance().OpenWindow(WinID.Detail, null, ID, Num);
                    };
                }
                else
                {
                    Logger.LogError("联盟战奖励道具获取错误==>ID:" + RewardGiftsData[i][0]);
                }

            }
            // The grid is laid out again after children are added or updated.
            RewardsParent.GetComponent<UIGrid>().Reposition();
            return true;
        }
        else
        {
            return false;
        }

    }
}
