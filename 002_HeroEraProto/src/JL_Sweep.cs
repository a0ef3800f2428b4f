/*
 * A window that shows sweep results. OnOpen receives a level entity, a server sweep reply and
 * optionally a target item. It clears the rows from the previous sweep and starts a coroutine that
 * adds one row per sweep run every half second. After the last run it builds a grid of reward
 * totals sorted by item id. The sweep buttons send new requests through LevelDataManager. When the
 * reply event arrives, the window runs OnClose and then OnOpen with the new reply, which restarts
 * the replay. rewardDic is the state shared between AddGridItem and CountReward.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using HeroEraProto;
using UnityEngine;

/// <summary>
/// The Transform fields are looked up once in OnInit by fixed child paths, so renaming a node in
/// the prefab breaks that lookup.
/// </summary>
public class JL_Sweep : UIWin
{
    /// <summary>
    /// Label showing remaining attempts. ShowAttNum fills it from levelEntity, and the
    /// Level_RemainChallengeTimes event fills it from the event value.
    /// </summary>
    private Transform m_reamainTimes;
    private Transform rewardGrid;
    private Transform totalGrid;
    private Transform rewardScrollView;
    private Transform totalScrollView;
    private Transform closeBtn;
    private Transform sweepEnd;
    private Transform sweepIng;
    private GameObject itemPrefab;
    private GameObject rewardItemPrefab;
    private UILabel levelName;
    private Transform sweepOne;
    private Transform sweepMore;
    private Transform tagetItem;
    private int Num;
    /// <summary>
    /// Server reply whose sweep_reward list the SweepIng coroutine replays. It is replaced on every
    /// OnOpen.
    /// </summary>
    private UseCDFBBattleReturn msg;
    /// <summary>
    /// Handle of the running replay, kept so that a reopen can stop it before starting a new one.
    /// </summary>
    private Coroutine sweepCoroutine;

    /// <summary>
    /// Maps item id to the count summed over all runs of the current sweep. AddGridItem fills it
    /// and CountReward reads it.
    /// </summary>
    private Dictionary<int, int> rewardDic = new Dictionary<int, int>();
    /// <summary>
    /// Replaced by args[0] in OnOpen. Its attempt and purchase counters drive every button check.
    /// </summary>
    private LevelEntity levelEntity = new LevelEntity();
    /// <summary>
    /// Separator placed between the item name and the owned count when the target count is zero.
    /// </summary>
    private readonly string X = "x";
    /// <summary>
    /// Optional target item from args[0..2]. It is passed on again when the reply event reopens the
    /// window.
    /// </summary>
    private ItemEntity itemEntity;

    /// <summary>
    /// Caches the panel nodes, sets fixed texts from the config table, wires the click handlers and
    /// creates the currency bar once for the window's lifetime.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();

        m_reamainTimes = transform.Find("Panel/RemainsTimes/Label");
        rewardGrid = transform.Find("Panel/TopPanel/ScrollView/Grid");
        totalGrid = transform.Find("Panel/BottomPanel/ScrollView/Grid");
        rewardScrollView = transform.Find("Panel/TopPanel/ScrollView");
        totalScrollView = transform.Find("Panel/BottomPanel/ScrollView");
        closeBtn = transform.Find("Panel/CloseBtn");
        levelName = transform.Find("Panel/LevelName").GetComponent<UILabel>();
        sweepEnd = transform.Find("Panel/SweepEnd");
        sweepIng = transform.Find("Panel/SweepIng");

        transform.Find("Panel/BottomPanel/Sprite/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48594);

        sweepOne = transform.Find("Panel/SweepOne");
        sweepOne.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48595);
        sweepMore = transform.Find("Panel/SweepMore");
        tagetItem = transform.Find("Panel/TargetItem");
        sweepMore.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48619);

        UIEventListener.Get(sweepOne.gameObject).onClick = SweepOneTimes;
        UIEventListener.Get(sweepMore.gameObject).onClick = SweepMoreTimes;

        itemPrefab = Resources.Load("UI/CommonPrefab/Prop") as GameObject;
        rewardItemPrefab = Resources.Load("UI/CommonPrefab/RewardItem") as GameObject;
        // Sorting by sibling index keeps reward rows in the order they were appended, which is run
        // order, rather than name order.
        rewardGrid.GetComponent<UIGrid>().sorting = UIGrid.Sorting.Custom;
        rewardGrid.GetComponent<UIGrid>().onCustomSort = (Transform a, Transform b) => { return a.GetSiblingIndex().CompareTo(b.GetSiblingIndex()); };
        UIEventListener.Get(closeBtn.gameObject).onClick = CloseBtn;

        // Currency bar instantiated under this window, showing gold, diamond and energy.
        GameObject prefab = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
        List<CurrencyData> currencyList = new List<CurrencyData>();
        currencyList.Add(new CurrencyData(CurrencyType.Gold));
        currencyList.Add(new CurrencyData(CurrencyType.Diamond));
        currencyList.Add(new CurrencyData(CurrencyType.Energy));
        GameObject obj = Instantiate(prefab);
        obj.transform.SetParent(transform, false);
        obj.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48519), currencyList, null);

        // Opens the buy panel when the VIP chapter purchase limit exceeds purchases already made,
        // for example ChapterTimes 5 and BuyTimes 2 lets 3 more be bought. Otherwise it offers to
        // open the VIP privilege window. ShopBtn repeats the same logic.
        UIEventListener.Get(transform.Find("Panel/ShopBtn").gameObject).onClick = delegate (GameObject go)
        {
            //现在策划改为只能购买vip特权里配置过的次数
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.ChapterTimes > levelEntity.BuyTimes)
            {
                UIManager.Instance().OpenWindow(WinID.BuyPanal2, null, 1, MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.ChapterTimes - levelEntity.BuyTimes, levelEntity);
            }
            else
            {
                System.Action onConfirm = () =>
                {
                    UIManager.Instance().OpenWindow(WinID.JL_VIPTeQuan);
                };
                System.Action onCancel = null;
                UITipManager.Instance().ShowTipByID(37169, onCancel, onConfirm, Config.instance.GetTextById(48546), Config.instance.GetTextById(48769), MonoSingleton<VipManager>.instance.GetSweepVipLevel());
            }
        };
    }

    /// <summary>
    /// Listeners are added on every open and removed in OnClose. The reply handler calls OnClose
    /// before OnOpen, so subscriptions do not stack on a reopen.
    /// </summary>
    protected override void OnOpen(object[] args)
    {
        CSystemEventManager.AddEventListener<int>(ESystemEventType.Level_RemainChallengeTimes, Level_RemainChallengeTimes);
        CSystemEventManager.AddEventListener<UseCDFBBattleReturn>(ESystemEventType.ROOTFB_SC_USE_CD_FB_BATTLE_RETURN, ROOTFB_SC_USE_CD_FB_BATTLE_RETURN);
        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_Level, Player_Level);

        // Two arguments mean a level and a reply, and three add the target item. Any other count
        // closes the window and logs an error.
        if (args.Length == 2)
        {
            levelEntity = args[0] as LevelEntity;
            msg = args[1] as UseCDFBBattleReturn;
        }
        else if (args.Length == 3)
        {
            levelEntity = args[0] as LevelEntity;
            msg = args[1] as UseCDFBBattleReturn;
            itemEntity = args[2] as ItemEntity;
        }
        else
        {
            UIManager.Instance().CloseWindow(ID);
            Logger.LogError("扫荡界面打开时没有传入数据");
        }
        levelName.text = levelEntity.Name;
        // Removes rows and totals from the previous sweep before the new replay adds its own.
        RefreshState();
        if (itemEntity != null)
        {
            tagetItem.gameObject.SetActive(true);
            tagetItem.GetComponent<UISprite>().spriteName = itemEntity.Icon;
            tagetItem.Find("Sprite").GetComponent<UISprite>().spriteName = itemEntity.Border + itemEntity.Quality;
            
            // A target count of 0 shows name, "x" and the owned count. Otherwise it shows name
            // with (owned/needed), for example owned 3 and needed 5 gives "(3/5)", whether or not
            // the goal is met.
            if (MonoSingleton<BagDataManager>.instance.GetPropNum(itemEntity.Id) >= itemEntity.Count)
            {
                if (itemEntity.Count == 0)
                {
                    tagetItem.Find("Label").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(itemEntity.Quality, itemEntity.Name) + X + MonoSingleton<BagDataManager>.instance.GetPropNum(itemEntity.Id);
                }
                else
                {
                    tagetItem.Find("Label").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(itemEntity.Quality, itemEntity.Name) + "(" + MonoSingleton<BagDataManager>.instance.GetPropNum(itemEntity.Id) + "/" + itemEntity.Count + ")";
                }
            }
            else
            {
                tagetItem.Find("Label").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(itemEntity.Quality, itemEntity.Name) + "(" + MonoSingleton<BagDataManager>.instance.GetPropNum(itemEntity.Id) + "/" + itemEntity.Count + ")";
            }
            
        }
        else
        {
            tagetItem.gameObject.SetActive(false);
        }

        base.OnOpen(args);
        // A replay still in progress after a reopen is stopped before the new one starts.
        if (sweepCoroutine != null)
        {
            StopCoroutine(sweepCoroutine);
        }
        sweepCoroutine = StartCoroutine(SweepIng());
        // Shows the remaining attempts held in levelEntity at the time of opening.
        ShowAttNum();
    }

    /// <summary>
    /// Removes exactly the three listeners OnOpen added, with the same handlers, so none stay
    /// attached after closing.
    /// </summary>
    protected override void OnClose()
    {
        CSystemEventManager.RemoveEventListener<int>(ESystemEventType.Level_RemainChallengeTimes, Level_RemainChallengeTimes);
        CSystemEventManager.RemoveEventListener<UseCDFBBattleReturn>(ESystemEventType.ROOTFB_SC_USE_CD_FB_BATTLE_RETURN, ROOTFB_SC_USE_CD_FB_BATTLE_RETURN);
        CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_Level, Player_Level);
        base.OnClose();
    }

    /// <summary>
    /// Appends one row for a single sweep run, numbered by index starting at 1. It adds that run's
    /// rewards to rewardDic and gives each reward icon a click that opens item details.
    /// </summary>
    private void AddGridItem(FBSweepRewardInfo fBSweepRewardInfo, int index)
    {
        //排序
        fBSweepRewardInfo.fb_sweep_reward.Sort((data_a,data_b)=> 
        {
            return data_a.item_id.CompareTo(data_b.item_id);
        });

        // The grid is disabled while the row is positioned by hand. For example, last child at y
        // -100 with cellHeight 120 puts the new row at -220, and the first row goes at
        // +cellHeight.
        rewardGrid.GetComponent<UIGrid>().enabled = false;
        var height = rewardGrid.GetComponent<UIGrid>().cellHeight;
        var itemGo = Instantiate(rewardItemPrefab);
        if (rewardGrid.transform.childCount > 0)
        {
            var nowLoc = rewardGrid.transform.GetChild(rewardGrid.transform.childCount - 1).localPosition;
            itemGo.transform.SetParent(rewardGrid, false);
            itemGo.transform.SetAsLastSibling();
            itemGo.transform.localPosition = nowLoc - new Vector3(0, height, 0);
            
            rewardGrid.GetComponent<UIGrid>().repositionNow = true;
        }
        else
        {
            itemGo.transform.SetParent(rewardGrid, false);
            itemGo.transform.SetAsLastSibling();
            itemGo.transform.localPosition = new Vector3(0, height, 0);
        }

        itemGo.transform.Find("TimesLabel").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4175), index);
        var gridTrans = itemGo.transform.Find("Grid");
        gridTrans.GetComponent<UIGrid>().enabled = false;
        for (int i = 0; i < fBSweepRewardInfo.fb_sweep_reward.Count; i++)
        {
            PokerItem pokerItem = fBSweepRewardInfo.fb_sweep_reward[i];
            Property property = Config.Instance.GetTabelInID(pokerItem.item_id);
            // A reward missing from the config table keeps an empty icon and quality 0 and logs an
            // error, but its row is still built and counted.
            var icon = string.Empty;
            int quality = 0;
            if (property != null)
            {
                icon = property.GetProperty<string>(PID.Icon);
                quality = property.GetProperty<int>(PID.Quality);
            }
            else
            {
                Logger.LogError("配置表错误");
            }

            // Each run's rewards are added into rewardDic for the totals. rewardDic is cleared in
            // RefreshState on each open, so totals cover only the current sweep.
            if (rewardDic.ContainsKey(pokerItem.item_id))
            {
                rewardDic[pokerItem.item_id] += pokerItem.num;
            }
            else
            {
                rewardDic.Add(pokerItem.item_id, pokerItem.num);
            }

            var prop = Instantiate(itemPrefab);
            prop.transform.SetParent(gridTrans, false);
            prop.transform.localPosition = Vector3.zero;
            prop.GetComponent<UISprite>().spriteName = icon;
            // The border sprite name is built from quality, for example quality 3 gives
            // "DK_WuPin_3".
            prop.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "DK_WuPin_" + quality;
            prop.transform.Find("Label").GetComponent<UILabel>().text = pokerItem.num.ToString();

            // The handler captures this iteration's pokerItem, so each icon opens the details of
            // its own item and amount.
            UIEventListener.Get(prop).onClick = delegate (GameObject go)
            {
                UIManager.Instance().OpenWindow(WinID.Detail, null, pokerItem.item_id, pokerItem.num);
            };
        }
        gridTrans.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// Player level event: forwards both values to the role upgrade window.
    /// </summary>
    void Player_Level(int arg1, int arg2)
    {
        UIManager.Instance().OpenWindow(WinID.RoleUpgrade, null, arg1, arg2);
    }

    private void CloseBtn(GameObject go)
    {
        UIManager.Instance().CloseWindow(WinID.JL_Sweep);
    }

    /// <summary>
    /// Builds the remaining-attempts text as config text 4150 followed by the count held in
    /// levelEntity.
    /// </summary>
    private void ShowAttNum()
    {
        m_reamainTimes.GetComponent<UILabel>().text = Config.instance.GetTextById(4150) + levelEntity.RemainChanllengeTimes;
    }
    
    //统计获取到的所有物品
    private void CountReward()
    {
        // Replaces rewardDic with a copy built in ascending item-id order, and the total icons are
        // then created in the order the dictionary is enumerated.
        rewardDic = rewardDic.OrderBy(r => r.Key).ToDictionary(r => r.Key, r => r.Value);
        
        foreach (var item in rewardDic)
        {
            // Copy captured by the click handler so that each total icon opens the details of its
            // own id and amount.
            var message = item;
            var property = Config.Instance.GetTabelInID(item.Key);
            var icon = string.Empty;
            int quality = 0;
            // Unlike AddGridItem, a missing config entry here logs nothing and just leaves an
            // empty icon with quality 0.
            if (property != null)
            {
                icon = property.GetProperty<string>(PID.Icon);
                quality = property.GetProperty<int>(PID.Quality);
            }
            var itemGo = Instantiate(itemPrefab);
            itemGo.transform.SetParent(totalGrid, false);
            itemGo.transform.localPosition = Vector3.zero;
            itemGo.GetComponent<UISprite>().spriteName = icon;
            itemGo.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "DK_WuPin_" + quality;
            itemGo.transform.Find("Label").GetComponent<UILabel>().text = item.Value.ToString();
            totalGrid.GetComponent<UIGrid>().repositionNow = true;

            UIEventListener.Get(itemGo).onClick = (GameObject obj) => { UIManager.Instance().OpenWindow(WinID.Detail, null, message.Key, message.Value); };
        }
    }

    /// <summary>
    /// Object.Destroy takes effect at the end of the frame, so childCount stays constant during
    /// these loops and every old child is removed. The status markers are hidden and the totals are
    /// cleared.
    /// </summary>
    private void RefreshState()
    {
        for (int i = 0; i < rewardGrid.childCount; i++)
        {
            Destroy(rewardGrid.GetChild(i).gameObject);
        }
        for (int i = 0; i < totalGrid.childCount; i++)
        {
            Destroy(totalGrid.GetChild(i).gameObject);
        }
        sweepEnd.gameObject.SetActive(false);
        sweepIng.gameObject.SetActive(false);
        rewardDic.Clear();
    }

    /// <summary>
    /// true shows the in-progress marker and runs its tween, and false shows the finished marker
    /// instead.
    /// </summary>
    private void SweepSate(bool state)
    {
        sweepEnd.gameObject.SetActive(!state);
        sweepIng.gameObject.SetActive(state);
        sweepIng.Find("Sprite").GetComponent<TweenPosition>().enabled = state;
    }

    /// <summary>
    /// Greys the single-sweep button and waits until the end of the frame, then adds one row every
    /// 0.5 s. For example, 10 runs take about 5 s before the totals appear. A null reply or reward
    /// list builds nothing and just restores the button.
    /// </summary>
    private IEnumerator SweepIng()
    {
        BtnSweepManage(true);
        yield return new WaitForEndOfFrame();
        if (msg != null && msg.sweep_reward != null)
        {
            for (int i = 0; i < msg.sweep_reward.Count; i++)
            {
                yield return new WaitForSeconds(0.5f);
                AddGridItem(msg.sweep_reward[i], i + 1);
            }
            CountReward();
        }
        BtnSweepManage(false);
    }

    /// <summary>
    /// Affects only sweepOne: when grey it shows text 48891, otherwise it shows the normal label
    /// 48595.
    /// </summary>
    private void BtnSweepManage(bool isGrey)
    {
        Utils.GreyObject(sweepOne, isGrey, !isGrey, true, true);

        sweepOne.Find("Label").GetComponent<UILabel>().text = isGrey ? Config.instance.GetTextById(48891) : Config.instance.GetTextById(48595);
    }

    /// <summary>
    /// Reply to a sweep request. Running OnClose then OnOpen with the same level and target item
    /// removes and re-adds the listeners, clears the old rows and restarts the replay with the new
    /// rewards.
    /// </summary>
    private void ROOTFB_SC_USE_CD_FB_BATTLE_RETURN(UseCDFBBattleReturn arg)
    {
        OnClose();
        object[] parms;
        if (itemEntity != null)
        {
            parms = new object[]
            {
              levelEntity , arg , itemEntity
            };
        }
        else
        {
            parms = new object[]
            {
              levelEntity , arg
            };
        }
        OnOpen(parms);
    }

    /// <summary>
    /// Needs at least one attempt and enough energy for EnergyCost. The button is greyed right away
    /// and is restored when the reply's replay ends. With no attempts left it goes to the purchase
    /// flow instead.
    /// </summary>
    private void SweepOneTimes(GameObject go)
    {
        if (levelEntity.RemainChanllengeTimes >= 1)
        {
            //扫荡1次需要精力
            if (Utils.CheckCostCondition(CurrencyType.Energy, levelEntity.EnergyCost))
            {
                BtnSweepManage(true);
                // Sweeps here are always sent as the common level type.
                FBType type = FBType.fb_type_Common;//列表数据中通知 普通0 困难 1
                FBSweepType times = FBSweepType.fb_sweep_type_one;
                MonoSingleton<LevelDataManager>.instance.ROOTFB_CS_USE_CD_FB_BATTLE_REQUEST(type, levelEntity.ChapterId, levelEntity.LevelId, times);
            }
        }
        else
        {
            ShopBtn(null);
        }
    }

    /// <summary>
    /// Multi-sweep requires the VIP CanSweep flag, otherwise it offers the VIP window. Energy below
    /// 10 shows a popup and stops.
    /// </summary>
    private void SweepMoreTimes(GameObject go)
    {
        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.CanSweep)
        {
            if (levelEntity.RemainChanllengeTimes > 0)
            {
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Energy < 10)
                {
                    UITipManager.Instance().ShowPopupsById(UI_PopupTips.ID_37160);
                    return;
                }

                int times = 0;

                // The run count is the smaller of Energy/10 and the remaining attempts. For
                // example, energy 45 with 3 attempts gives 4 > 3, so 3 runs, while energy 25 with
                // 5 attempts gives 2.
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Energy / 10 > levelEntity.RemainChanllengeTimes)
                {
                    times = levelEntity.RemainChanllengeTimes;
                }
                else
                {
                    times = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Energy / 10;
                }
                // The confirm dialog shows the total energy, EnergyCost times the run count, and
                // the run count. Only confirming sends the fb_sweep_type_ten request.
                if (Utils.CheckCostCondition(CurrencyType.Energy, levelEntity.EnergyCost * times))
                {
                    System.Action onConfirm = () =>
                    {
                        FBType type = FBType.fb_type_Common;//列表数据中通知 普通0 困难 1
                        FBSweepType times1 = FBSweepType.fb_sweep_type_ten;
                        MonoSingleton<LevelDataManager>.instance.ROOTFB_CS_USE_CD_FB_BATTLE_REQUEST(type, levelEntity.ChapterId, levelEntity.LevelId, times1);
                    };
                    System.Action onCancel = null;
                    UITipManager.Instance().ShowTipByID(UI_PopupTips.ID_40090, onCancel, onConfirm, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), levelEntity.EnergyCost * times, times);
                }
            }
            else
            {
                ShopBtn(null);
            }
        }
        else
        {
            System.Action onConfirm = () =>
            {
                UIManager.Instance().OpenWindow(WinID.JL_VIPTeQuan);
            };

            System.Action onCancel = null;
            UITipManager.Instance().ShowTipByID(37170, onCancel, onConfirm, Config.instance.GetTextById(48546), Config.instance.GetTextById(48769), MonoSingleton<VipManager>.instance.GetSweepVipLevel());
        }
    }

    /// <summary>
    /// Called with null from the sweep buttons when no attempts remain. It offers the remaining VIP
    /// purchases (ChapterTimes − BuyTimes) or the VIP privilege prompt.
    /// </summary>
    private void ShopBtn(GameObject go)
    {
        //现在策划改为只能购买vip特权里配置过的次数
        var cost = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(171, levelEntity.BuyTimes);
        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.ChapterTimes > levelEntity.BuyTimes)
        {
            UIManager.Instance().OpenWindow(WinID.BuyPanal2, null, 1, MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.ChapterTimes - levelEntity.BuyTimes, levelEntity);
        }
        else
        {
            System.Action onConfirm = () =>
            {
                UIManager.Instance().OpenWindow(WinID.JL_VIPTeQuan);
            };
            System.Action onCancel = null;
            UITipManager.Instance().ShowTipByID(37169, onCancel, onConfirm, Config.instance.GetTextById(48546), Config.instance.GetTextById(48769), MonoSingleton<VipManager>.instance.GetSweepVipLevel());
        }
    }

    /// <summary>
    /// Updates the attempts label from the event value rather than from levelEntity, so the two can
    /// show different numbers until the next ShowAttNum.
    /// </summary>
    private void Level_RemainChallengeTimes(int arg)
    {
        m_reamainTimes.GetComponent<UILabel>().text = Config.instance.GetTextById(4150) + arg;
    }
}
