/*
 * Shows the ladder reward panel. It has a top block with the player's current daily and season
 * reward tier, and a scrolling list of every tier in PvpDataManager.StairsRewardList. OnInit
 * caches the node transforms, wires the list's item callback and fills the top block once from the
 * player's StairsScore and PvP Rank. OnOpen subscribes to PVP_StairsRewardGet and sizes the list
 * to the reward count. The top block takes its tier from the rows matching DayRankId and
 * WeekRankId, or else from score and rank buckets, and its claim buttons send the claim requests.
 * List rows are drawn on demand by InitRewardItem and redrawn when a claim event arrives.
 */
using UnityEngine;
using System.Collections.Generic;

public class StairsRewardPanel : UIWin
{
    private Transform m_closeBtn;
    private Transform m_scrollView;
    private Transform m_wrapContent;
    private Transform m_layer;

    /// <summary>
    /// Replaced in OnInit by the component found on the WrapContent node, and every later call in
    /// this class goes to that component.
    /// </summary>
    private ValvaniaWrapContent valvaniaWrapContent = new ValvaniaWrapContent();
    private bool m_isDailyDraw = false;
    private bool m_isSeasonDraw = false;
    /// <summary>
    /// Score threshold for the fallback tier. Below 90 the tier comes from the score alone; at 90
    /// or more it comes from the PvP rank bucket.
    /// </summary>
    private readonly int STAIRSLIMIT = 90;
    private readonly string ISKING_1 = "tianti_Icon_wangzhe";

    protected override void OnInit()
    {
        base.OnInit();
        transform.Find("Layer/Title/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48674);
        m_scrollView = transform.Find("Layer/ScrollView");
        m_wrapContent = transform.Find("Layer/ScrollView/WrapContent");
        m_closeBtn = transform.Find("Layer/CloseBtn");
        m_layer = transform.Find("Layer");
        m_layer.Find("PerReward/DayReward/DailyBtn/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
        m_layer.Find("PerReward/WeelReward/SeasonBtn/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48553);
        // The item callback is set before any Init call in this class, so every row the list draws
        // is filled through OnInitializeItem.
        valvaniaWrapContent = m_wrapContent.GetComponent<ValvaniaWrapContent>();
        valvaniaWrapContent.onInitializeItem = OnInitializeItem;
        UIEventListener.Get(m_closeBtn.gameObject).onClick = (go) => { UIManager.Instance().CloseWindow(ID); };
        // The top block is filled here from the score and rank read at this moment. OnOpen does
        // not refill it; it only resizes the list.
        PrizeStairsRewardItem(MonoSingleton<CPlayerDataManger>.instance.AttributeData.StairsScore, MonoSingleton<PvpDataManager>.instance.Rank);
    }

    protected override void OnOpen(object[] args)
    {
        // Subscribed here and removed in OnClose, so claim events only refresh the list while the
        // panel is open.
        CSystemEventManager.AddEventListener(ESystemEventType.PVP_StairsRewardGet, PVP_StairsRewardGet);
        base.OnOpen(args);
        // Starts the list at index 0 with one row per entry in StairsRewardList.
        valvaniaWrapContent.Init(0, MonoSingleton<PvpDataManager>.instance.StairsRewardList.Count);
    }

    protected override void OnClose()
    {
        CSystemEventManager.RemoveEventListener(ESystemEventType.PVP_StairsRewardGet, PVP_StairsRewardGet);
        base.OnClose();
        // Raised on every close, after this panel's own listener has been removed.
        CSystemEventManager.Trigger(ESystemEventType.UpdateStairPrompt);
    }

    // 每日、赛季奖励
    private void PrizeStairsRewardItem(int score,int rank)
    {
        try
        {
            // Both blocks follow the same steps. Each takes the row whose id equals the
            // server-given rank id, or else picks a row by score or rank. A block is filled only
            // if a row was found.
            RewardEntity stairsRewardData = null;
            RewardEntity weekRewardData = null;
            List<RewardEntity> rewardMasterData = MonoSingleton<PvpDataManager>.instance.StairsRewardList;

            // There is no break, so if several rows share DayRankId the last one wins.
            for (int i = 0; i < rewardMasterData.Count; i++)
            {
                if (rewardMasterData[i].id == MonoSingleton<PvpDataManager>.instance.DayRankId)
                {
                    stairsRewardData = rewardMasterData[i];
                }
            }
            if (stairsRewardData == null)
            {
                // Fallback by score. GetStairByScore yields a tier row whose Id is used as a
                // position in rewardMasterData, not matched against the entries' id field; for
                // example, an Id of 3 picks the fourth entry.
                if (score < STAIRSLIMIT)
                {
                    Utils.GetStairByScore(score, out Property property, out Property property1);
                    stairsRewardData = rewardMasterData[property.GetProperty<int>(PID.Id)];
                }
                else
                {
                    // Rank buckets: 31 to 50 keep 王者排名前50, 11 to 30 give 王者排名前30, 4 to 10 give
                    // 王者排名前10, and ranks 1, 2 and 3 each get their own value. Any other rank, such
                    // as 0 or 75, keeps the 王者排名前50 default. For example, rank 7 gives 王者排名前10.
                    Daname daname = Daname.王者排名前50;
                    if ((rank <= 50) && (rank > 30)) { daname = Daname.王者排名前50; }
                    if ((rank <= 30) && (rank > 10)) { daname = Daname.王者排名前30; }
                    if ((rank <= 10) && (rank > 3)) { daname = Daname.王者排名前10; }
                    if (rank == 3) { daname = Daname.王者第3名; }
                    if (rank == 2) { daname = Daname.王者第2名; }
                    if (rank == 1) { daname = Daname.王者第1名; }
                    // GetStairByRank receives both the score and the bucket, and its row's Id
                    // again indexes rewardMasterData by position.
                    Utils.GetStairByRank(score, daname, out Property property);
                    stairsRewardData = rewardMasterData[property.GetProperty<int>(PID.Id)];
                }

            }
            // Same lookup for the season block, keyed by WeekRankId; again the last matching row
            // wins.
            for (int i = 0; i < rewardMasterData.Count; i++)
            {
                if (rewardMasterData[i].id == MonoSingleton<PvpDataManager>.instance.WeekRankId)
                {
                    weekRewardData = rewardMasterData[i];
                }
            }
            // Same fallback as the daily block, so when there is no WeekRankId match both blocks
            // show the tier picked from score or rank.
            if (weekRewardData == null)
            {
                if (score < STAIRSLIMIT)
                {
                    Utils.GetStairByScore(score, out Property property, out Property property1);
                    weekRewardData = rewardMasterData[property.GetProperty<int>(PID.Id)];
                }
                else
                {
                    Daname daname = Daname.王者排名前50;
                    if ((rank <= 50) && (rank > 30)) { daname = Daname.王者排名前50; }
                    if ((rank <= 30) && (rank > 10)) { daname = Daname.王者排名前30; }
                    if ((rank <= 10) && (rank > 3)) { daname = Daname.王者排名前10; }
                    if (rank == 3) { daname = Daname.王者第3名; }
                    if (rank == 2) { daname = Daname.王者第2名; }
                    if (rank == 1) { daname = Daname.王者第1名; }
                    Utils.GetStairByRank(score, daname, out Property property);
                    weekRewardData = rewardMasterData[property.GetProperty<int>(PID.Id)];

                }

            }

            if (stairsRewardData != null)
            {
                // Fills the daily half of the top block: the tier name and icon, then the two
                // daily items.
                m_layer.Find("PerReward/DayReward/Grand").GetComponent<UILabel>().text = stairsRewardData.name;
                m_layer.Find("PerReward/DayReward/Icon").GetComponent<UISprite>().spriteName = stairsRewardData.icon;
                // The frame sprite name is the item's Border string followed by its Quality,
                // joined as text.
                m_layer.Find("PerReward/DayReward/Day/Daily_1").GetComponent<UISprite>().spriteName = stairsRewardData.daliy_1.Border +
                    stairsRewardData.daliy_1.Quality;
                m_layer.Find("PerReward/DayReward/Day/Daily_1/Icon").GetComponent<UISprite>().spriteName = stairsRewardData.daliy_1.Icon;

                m_layer.Find("PerReward/DayReward/Day/Daily_1/Label").GetComponent<UILabel>().text = "x" + stairsRewardData.daliy_1.Count.ToString();
                m_layer.Find("PerReward/DayReward/Day/Daily_2").GetComponent<UISprite>().spriteName = stairsRewardData.daliy_2.Border +
                    stairsRewardData.daliy_2.Quality;
                m_layer.Find("PerReward/DayReward/Day/Daily_2/Icon").GetComponent<UISprite>().spriteName = stairsRewardData.daliy_2.Icon;
                m_layer.Find("PerReward/DayReward/Day/Daily_2/Label").GetComponent<UILabel>().text = "x" + stairsRewardData.daliy_2.Count.ToString();
                // The handlers capture stairsRewardData, so a click opens the Detail window with
                // the id and count of the item shown in that slot.
                UIEventListener.Get(m_layer.Find("PerReward/DayReward/Day/Daily_1").gameObject).onClick = (go) =>
                {
                    UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { stairsRewardData.daliy_1.Id, stairsRewardData.daliy_1.Count });
                };
                UIEventListener.Get(m_layer.Find("PerReward/DayReward/Day/Daily_2").gameObject).onClick = (go) =>
                {
                    UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { stairsRewardData.daliy_2.Id, stairsRewardData.daliy_2.Count });
                };
                // The daily claim button is set up only when a daily row was found; otherwise
                // DailyBtn keeps its current active state.
                CheckStairBtn();


            }
            if (weekRewardData != null)
            {
                // The season half mirrors the daily half, using the season_1 and season_2 items
                // and the Grand1 and Icon1 nodes.
                m_layer.Find("PerReward/WeelReward/Grand1").GetComponent<UILabel>().text = weekRewardData.name;
                m_layer.Find("PerReward/WeelReward/Icon1").GetComponent<UISprite>().spriteName = weekRewardData.icon;
                m_layer.Find("PerReward/WeelReward/Week/Season_1").GetComponent<UISprite>().spriteName = weekRewardData.season_1.Border +
                    weekRewardData.season_1.Quality;
                m_layer.Find("PerReward/WeelReward/Week/Season_1/Icon").GetComponent<UISprite>().spriteName = weekRewardData.season_1.Icon;

                m_layer.Find("PerReward/WeelReward/Week/Season_1/Label").GetComponent<UILabel>().text = "x" + weekRewardData.season_1.Count.ToString();
                m_layer.Find("PerReward/WeelReward/Week/Season_2").GetComponent<UISprite>().spriteName = weekRewardData.season_2.Border +
                    weekRewardData.season_2.Quality;
                m_layer.Find("PerReward/WeelReward/Week/Season_2/Icon").GetComponent<UISprite>().spriteName = weekRewardData.season_2.Icon;
                m_layer.Find("PerReward/WeelReward/Week/Season_2/Label").GetComponent<UILabel>().text = "x" + weekRewardData.season_2.Count.ToString();
                UIEventListener.Get(m_layer.Find("PerReward/WeelReward/Week/Season_1").gameObject).onClick = (go) =>
                {
                    UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { weekRewardData.season_1.Id, weekRewardData.season_1.Count });
                };
                UIEventListener.Get(m_layer.Find("PerReward/WeelReward/Week/Season_2").gameObject).onClick = (go) =>
                {
                    UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { weekRewardData.season_2.Id, weekRewardData.season_2.Count });
                };
                // The season claim button is likewise set up only when a season row exists.
                CheckStairBtn1();

            }
        }
        catch (System.Exception)
        {
            // Rethrows with the original stack, so any failure while filling the blocks still
            // reaches the caller.
            throw;
        }
    }

    //奖励领取
    void CheckStairBtn()
    {
        // Shows DailyBtn when any list row has dailyReward set. A click sends
        // ROOTPVP_CS_GETWEEKARENAAWARD_REQ with yesterday_type_1 and hides the button at once,
        // without waiting for a reply.
        if (CheckStairDailyBtn() == true)
        {
            m_layer.Find("PerReward/DayReward/DailyBtn").gameObject.SetActive(true);
            UIEventListener.Get(m_layer.Find("PerReward/DayReward/DailyBtn").gameObject).onClick = (go) =>
            {
                MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_GETWEEKARENAAWARD_REQ(HeroEraProto.YesterdayType.yesterday_type_1);
                // Hidden on click so the button cannot send a second request. Nothing in this
                // class shows it again until CheckStairBtn runs.
                m_layer.Find("PerReward/DayReward/DailyBtn").gameObject.SetActive(false);
            };
        }
        else
        {
            m_layer.Find("PerReward/DayReward/DailyBtn").gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Returns true if any row in StairsRewardList has dailyReward set, whatever tier the top block
    /// shows. An empty list gives false.
    /// </summary>
    public bool CheckStairDailyBtn()
    {

        List<RewardEntity> rewardMasterData = MonoSingleton<PvpDataManager>.instance.StairsRewardList;
        for (int i = 0; i < rewardMasterData.Count; i++)
        {
            RewardEntity stairsRewardData = rewardMasterData[i];

            if (stairsRewardData.dailyReward == true)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Season counterpart of CheckStairBtn: it is gated by CheckStairSeasonBtn and sends
    /// ROOTPVP_CS_GETWEEKARENAWEEKAWARD_REQ on click.
    /// </summary>
    void CheckStairBtn1()
    {
        if (CheckStairSeasonBtn() == true)
        {
            m_layer.Find("PerReward/WeelReward/SeasonBtn").gameObject.SetActive(true);
            UIEventListener.Get(m_layer.Find("PerReward/WeelReward/SeasonBtn").gameObject).onClick = (go) =>
            {
                MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_GETWEEKARENAWEEKAWARD_REQ(HeroEraProto.YesterdayType.yesterday_type_1);
                m_layer.Find("PerReward/WeelReward/SeasonBtn").gameObject.SetActive(false);
            };
        }
        else
        {
            m_layer.Find("PerReward/WeelReward/SeasonBtn").gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Returns true as soon as any row has seasonReward set, and false for an empty list.
    /// </summary>
    public bool CheckStairSeasonBtn()
    {
        List<RewardEntity> rewardMasterData = MonoSingleton<PvpDataManager>.instance.StairsRewardList;
        for (int i = 0; i < rewardMasterData.Count; i++)
        {
            RewardEntity stairsRewardData = rewardMasterData[i];

            if (stairsRewardData.seasonReward == true)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Fills one recycled list row from a reward row: the tier icon and name, then the two daily
    /// and two season items, each with frame, icon and count. Each item also gets a click that
    /// opens the Detail window for it.
    /// </summary>
    private void InitRewardItem(Transform item, RewardEntity stairsRewardData)
    {
        try
        {

            item.Find("Icon").GetComponent<UISprite>().spriteName = stairsRewardData.icon;
            item.Find("Grand").GetComponent<UILabel>().text = stairsRewardData.name;
            //每日奖励
            item.Find("Daily_1").GetComponent<UISprite>().spriteName = stairsRewardData.daliy_1.Border +
                stairsRewardData.daliy_1.Quality;
            item.Find("Daily_1/Icon").GetComponent<UISprite>().spriteName = stairsRewardData.daliy_1.Icon;

            item.Find("Daily_1/Label").GetComponent<UILabel>().text = "x" + stairsRewardData.daliy_1.Count.ToString();
            item.Find("Daily_2").GetComponent<UISprite>().spriteName = stairsRewardData.daliy_2.Border +
                stairsRewardData.daliy_2.Quality;
            item.Find("Daily_2/Icon").GetComponent<UISprite>().spriteName = stairsRewardData.daliy_2.Icon;
            item.Find("Daily_2/Label").GetComponent<UILabel>().text = "x" + stairsRewardData.daliy_2.Count.ToString();
            //赛季奖励
            item.Find("Season_1").GetComponent<UISprite>().spriteName = stairsRewardData.season_1.Border +
                stairsRewardData.season_1.Quality;
            item.Find("Season_1/Icon").GetComponent<UISprite>().spriteName = stairsRewardData.season_1.Icon;

            item.Find("Season_1/Label").GetComponent<UILabel>().text = "x" + stairsRewardData.season_1.Count.ToString();
            item.Find("Season_2").GetComponent<UISprite>().spriteName = stairsRewardData.season_2.Border +
                stairsRewardData.season_2.Quality;
            item.Find("Season_2/Icon").GetComponent<UISprite>().spriteName = stairsRewardData.season_2.Icon;
            item.Find("Season_2/Label").GetComponent<UILabel>().text = "x" + stairsRewardData.season_2.Count.ToString();
            // Handlers are reassigned on every fill, so a recycled row always opens details for
            // the reward row it now shows.
            UIEventListener.Get(item.Find("Daily_1").gameObject).onClick = (go) =>
            {
                UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { stairsRewardData.daliy_1.Id, stairsRewardData.daliy_1.Count });
            };
            UIEventListener.Get(item.Find("Daily_2").gameObject).onClick = (go) =>
            {
                UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { stairsRewardData.daliy_2.Id, stairsRewardData.daliy_2.Count });
            };
            UIEventListener.Get(item.Find("Season_1").gameObject).onClick = (go) =>
            {
                UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { stairsRewardData.season_1.Id, stairsRewardData.season_1.Count });
            };
            UIEventListener.Get(item.Find("Season_2").gameObject).onClick = (go) =>
            {
                UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { stairsRewardData.season_2.Id, stairsRewardData.season_2.Count });
            };

        }
        catch (System.Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Called by the wrap content with the row object and the data index. Indices outside
    /// StairsRewardList leave the row as it is.
    /// </summary>
    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < MonoSingleton<PvpDataManager>.instance.StairsRewardList.Count)
        {
            InitRewardItem(go.transform, MonoSingleton<PvpDataManager>.instance.StairsRewardList[realIndex]);
        }
    }
    //天梯奖励的领取
    private void PVP_StairsRewardGet()
    {
        // Redraws the rows in view from StairsRewardList after a claim event. The top block and
        // the claim buttons are not touched.
        valvaniaWrapContent.RefreshChildData(false);
    }
}
