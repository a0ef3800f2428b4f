/*
 * Runs the arena window. On init it caches child widgets by path, fills fixed texts, and wires
 * button and rival clicks to PvpDataManager requests, price lookups and tip dialogs. On open it
 * registers event listeners and then either requests the challenge list or, if one is already
 * held, draws the whole view through RefreshState and starts the countdown label. Later changes
 * arrive as system events whose handlers redraw only the part they affect, and close removes the
 * listeners. The shared state lives in the PvpDataManager and CPlayerDataManger singletons, which
 * the refresh methods read directly instead of copying into fields.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class ArenaPanel : UIWin
{
    UIScrollView m_challengeRecordScrollView;
    ValvaniaWrapContent m_challengeRecordWrapContent;
    UILabel m_challengeTimes;
    Transform m_dailyReward;
    Transform m_easyChest;
    Transform m_nextOfficePost;
    Transform m_nowOfficePost;
    Transform m_purchaseBtn;
    UILabel m_purchaseCost;
    UILabel m_BuyNum;
    Transform m_recordBtn;
    Transform m_rankBtn;
    Transform m_rankLabel;
    Transform m_refreshBtn;
    Transform m_refreshCost;
    Transform m_freeExchange;
    Transform m_refreshTime;
    UISlider m_reputation;
    /// <summary>
    /// Eight rival slots, found as Rival_1 to Rival_8 in OnInit; slot i shows entry i of
    /// ArenaChallengeList.
    /// </summary>
    Transform[] m_rivals;
    Transform m_ruleBtn;
    Transform m_shopBtn;
    UILabel m_winTimes;
    readonly int LENGTH = 3;

    /// <summary>
    /// Set only from the PlayMagic callback in OnInit, so it is null until that callback has run.
    /// </summary>
    GameObject particle_1;
    GameObject particle_2;

    /// <summary>
    /// Listeners are removed before base.OnClose. Afterwards UpdateMainPlanePrompt is raised so
    /// that listeners elsewhere can redo their prompts once this window is gone.
    /// </summary>
    protected override void OnClose()
    {
        CSystemEventManager.RemoveEventListener(ESystemEventType.ChallengeTimesRefresh, ChallengeTimesRefresh);
        CSystemEventManager.RemoveEventListener(ESystemEventType.PVP_ArenaBuyTimes, PVP_ArenaBuyTimes);
        CSystemEventManager.RemoveEventListener(ESystemEventType.PVP_ArenaChellengeListRefresh, PVP_ArenaChellengeListRefresh);
        CSystemEventManager.RemoveEventListener(ESystemEventType.PVP_ArenaData, PVP_ArenaData);
        CSystemEventManager.RemoveEventListener(ESystemEventType.PVP_NewWarReport, PVP_NewWarReport);
        CSystemEventManager.RemoveEventListener(ESystemEventType.PVP_GetReward, PVP_GetReward);
        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateArenaPrompt, PromptArena);
        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdatePrestige, RefreshFame);
        base.OnClose();
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }

    /// <summary>
    /// Runs once, before OnOpen. Every Find path here must match the prefab, because a missing
    /// child makes the chained GetComponent or Find calls throw.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_reputation = transform.Find("TopLayer/Reputation").GetComponent<UISlider>();
        m_nowOfficePost = transform.Find("TopLayer/NowOfficePostLabel");
        m_nextOfficePost = transform.Find("TopLayer/NextOfficePostLabel");
        m_refreshTime = transform.Find("TopLayer/RefreshTime");
        m_refreshTime.Find("RefreshTips").GetComponent<UILabel>().text = Config.instance.GetTextById(4146);
        m_challengeTimes = transform.Find("MiddleLeftLayer/ChallengeTimes").GetComponent<UILabel>();
        transform.Find("MiddleLeftLayer/ChallengeTimes/ChallengeTimesTips").GetComponent<UILabel>().text = Config.instance.GetTextById(4150);
        m_easyChest = transform.Find("MiddleLeftLayer/FourReward");
        m_winTimes = transform.Find("MiddleLeftLayer/Wins").GetComponent<UILabel>();
        transform.Find("MiddleLeftLayer/Wins/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4148);
        m_purchaseBtn = transform.Find("BottomLayer/BtnPurchase/BtnPurchase");
        m_purchaseBtn.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48411);
        m_purchaseCost = transform.Find("BottomLayer/BtnPurchase/CostPurchase").GetComponent<UILabel>();
        m_BuyNum = transform.Find("BottomLayer/BtnPurchase/BuyNum").GetComponent<UILabel>();
        m_rankBtn = transform.Find("BottomLayer/BtnRank");
        m_rankBtn.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(5066);
        m_refreshBtn = transform.Find("BottomLayer/BtnExchange/BtnExchange");
        m_refreshBtn.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48408);
        m_refreshCost = transform.Find("BottomLayer/BtnExchange/CostExchange");
        m_freeExchange = transform.Find("BottomLayer/BtnExchange/FreeExchange");
        m_freeExchange.GetComponent<UILabel>().text = Config.instance.GetTextById(48404);
        m_ruleBtn = transform.Find("BottomLayer/BtnRule");
        m_ruleBtn.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48461);
        m_shopBtn = transform.Find("BottomLayer/BtnShop");
        m_shopBtn.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(11068);
        m_recordBtn = transform.Find("BottomLayer/BtnRecord");
        m_recordBtn.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48410);
        transform.Find("MiddleLeftLayer/Num/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4147);
        // The array size fixes how many rivals can ever be shown; RefreshChallenge skips list
        // entries past this count.
        m_rivals = new Transform[8];
        for(int i=0; i<m_rivals.Length; ++i)
        {
            m_rivals[i] = transform.Find("MiddleRightLayer/Challenge/Rival_" + (i + 1));
        }
        // The easy chest shows the reward from row 1 of Pvp_victory, read as an item id at [0] and
        // a count at [1]. RefreshReward later overwrites the count label.
        Property rwd = Config.Instance.GetRow(Config.Table.Pvp_victory, 1);
        int[] item = rwd.GetProperty<int[]>(PID.Reward);
        ItemEntity itemdata = new ItemEntity(item[0], item[1]);
        m_easyChest.GetComponent<UISprite>().spriteName = itemdata.Icon;
        m_easyChest.Find("Border").GetComponent<UISprite>().spriteName = itemdata.Border + itemdata.Quality;
        m_easyChest.Find("Num").GetComponent<UILabel>().text = itemdata.Count.ToString();
        // The effect only shows when the win count has reached the threshold from GetWinNum for
        // the current easy-reward level. RefreshReward updates it again after later changes.
        PlayMagic("ui_3003", "@", m_easyChest, (go) =>
            {
                particle_1 = go;
                go.SetActive(MonoSingleton<PvpDataManager>.instance.ArenaWinTimes >= GetWinNum(MonoSingleton<PvpDataManager>.instance.ArenaEasyReward));
            });
        UIEventListener.Get(m_rankBtn.gameObject).onClick = (go) =>
        {
            UIManager.Instance().OpenWindow(WinID.CommonRankPanel, null, UIRankType.AllRank, AllRankType.Ranking_YanWu);
        };
        UIEventListener.Get(m_ruleBtn.gameObject).onClick = (go) =>
        {
            UIManager.Instance().OpenWindow(WinID.ArenaRulePanel, null);
        };
        UIEventListener.Get(m_shopBtn.gameObject).onClick = (go) =>
        {
            UIManager.Instance().OpenWindow(WinID.ArenaShopPanel, null);
        };
        UIEventListener.Get(m_recordBtn.gameObject).onClick = (go) =>
        {
            UIManager.Instance().OpenWindow(WinID.ArenaRecordPanel, null);
        };
        // A purchase is allowed while the VIP allowance (VipPower.ArenaTimes) is above the number
        // already bought. For example, an allowance of 5 with 2 bought leaves room; with 5 bought
        // the VIP tip opens instead.
        UIEventListener.Get(m_purchaseBtn.gameObject).onClick = (go) =>
        {
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.ArenaTimes >
                MonoSingleton<PvpDataManager>.instance.ArenaBuyTimes)
            {
                // The price depends on how many have already been bought, so it is looked up at
                // click time with key 172 rather than cached.
                int _num = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(172, MonoSingleton<PvpDataManager>.instance.ArenaBuyTimes);
                if (Utils.CheckCostCondition(CurrencyType.Diamond, _num))
                {
                    MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_BUYARENACOUNT_REQ();
                    // Stopping the named coroutine first restarts the 1.5 s grey period on
                    // repeated clicks instead of stacking runs. This only works because both calls
                    // use the string form.
                    StopCoroutine("BtnDelayGary");
                    StartCoroutine("BtnDelayGary", m_purchaseBtn);
                }
            }
            else
            {
                System.Action callBackB = () =>
                {
                    UIManager.Instance().OpenWindow(WinID.JL_VIPTeQuan, null);
                }; System.Action callBackA = null; 
                UITipManager.Instance().ShowTipByID(37169, callBackA, callBackB, Config.instance.GetTextById(48546), Config.instance.GetTextById(48769));
            }
        };
        // A free refresh sends the plain list request. A paid refresh looks up its price with key
        // 132 from RefreshTimes and sends the diamond request only after the currency check
        // passes.
        UIEventListener.Get(m_refreshBtn.gameObject).onClick = (go) =>
        {
            if (MonoSingleton<PvpDataManager>.instance.CanRefreshFree)
            {
                MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_ARENACHALLENGELIST_REQ();
            }
            else
            {
                int Price = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(132, MonoSingleton<PvpDataManager>.instance.RefreshTimes);
                System.Action  ok = () => { if (Utils.CheckCostCondition(CurrencyType.Diamond, Price)) MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_ARENACHALLENGE_REQ_DIAMOND(); };
                // The confirmation popup is used only when IsNoMoreShow returns true for the
                // "NoShowHelpArena" key and the price is positive. Otherwise ok runs at once, so a
                // zero price never shows the popup.
                if (UITipManager.Instance().IsNoMoreShow("NoShowHelpArena") && Price > 0)
                    UITipManager.Instance().ShowPopupsConfirmByID(40255, null, ok, string.Empty, string.Empty, "NoShowHelpArena", Price);
                else
                    ok();
            }
        };
        for (int i = 0; i < m_rivals.Length; ++i)
        {
            // C# for-loops share one loop variable, so each click handler needs its own copy.
            // Without it, every rival would see the final value of i, which is 8, and fail the
            // bounds check.
            int index = i;
            UIEventListener.Get(m_rivals[i].gameObject).onClick = (go) =>
            {
                // The list can hold fewer than eight entries. Slots beyond its count do nothing
                // when clicked.
                if (index >= 0 && index < MonoSingleton<PvpDataManager>.instance.ArenaChallengeList.Count)
                {
                    PlayerInfoPanel panel = UIManager.Instance().OpenWindow(WinID.PlayerInfoPanel, null, FightType.arenaType, 0) as PlayerInfoPanel;
                    RoleEntity TempData = MonoSingleton<PvpDataManager>.instance.ArenaChallengeList[index];
                    // PlayerInfoPanel receives the rival's data and a callback that it later calls
                    // with the clicked challenge object; the decision below runs only then.
                    panel.InitEnemyData(TempData.icon, TempData.name, TempData.power, TempData.level, TempData.arenaWar, (rivalObj) =>
                        {
                            if (TempData.arenaIsPass)
                                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40165));
                            else
                            {
                                // With no challenges left, the player is offered a purchase if the
                                // VIP allowance still permits one. The tip gets the price and the
                                // remaining buys, for example 5 − 2 = 3. Otherwise the VIP window
                                // is offered.
                                if (MonoSingleton<PvpDataManager>.instance.ArenaChallengeTimes <= 0)
                                {
                                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.ArenaTimes >
                                      MonoSingleton<PvpDataManager>.instance.ArenaBuyTimes)
                                    {
                                        int _num = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(172, MonoSingleton<PvpDataManager>.instance.ArenaBuyTimes);
                                        System.Action callBackB = () =>
                                        {
                                            if (Utils.CheckCostCondition(CurrencyType.Diamond, _num))
                                            {
                                                MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_BUYARENACOUNT_REQ();
                                            }
                                            // Both tip callbacks set this panel's game object
                                            // active again, whichever button closes the tip.
                                            base.gameObject.SetActive(true);
                                        }; System.Action callBackA = () => { base.gameObject.SetActive(true); };
                                        UITipManager.Instance().ShowTipByID(37188, callBackA, callBackB, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), _num, MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.ArenaTimes - MonoSingleton<PvpDataManager>.instance.ArenaBuyTimes);
                                    }
                                    else
                                    {
                                        System.Action callBackB = () =>
                                        {
                                            UIManager.Instance().OpenWindow(WinID.JL_VIPTeQuan, null);
                                            base.gameObject.SetActive(true);
                                        }; System.Action callBackA = () => { base.gameObject.SetActive(true); };
                                        UITipManager.Instance().ShowTipByID(37169, callBackA, callBackB, Config.instance.GetTextById(48546), Config.instance.GetTextById(48769));
                                    }
                                }
                                else
                                {

                                    //挑战灰掉
                                    Utils.GreyObject(rivalObj.transform, true, false, true, true);
                                    // The challenge object is greyed at once and restored three
                                    // seconds later by SetBtnGary, whatever the request's outcome.
                                    StartCoroutine(SetBtnGary(rivalObj));
                                    // The rival id is stored on the data manager before the
                                    // challenge request is sent with that same id.
                                    MonoSingleton<PvpDataManager>.instance.CurrentLeagueId = TempData.id;
                                    MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_ARENACHALLENGE_REQ(TempData.id);
                                }
                            }
                        }, TempData.stairsRank, TempData.id, TempData.officerName);
                }
            };
        }

        // 添加通用货币界面
        GameObject curInfo = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;

        List<CurrencyData> listCurrency = new List<CurrencyData>();
        listCurrency.Add(new CurrencyData(CurrencyType.Gold));
        listCurrency.Add(new CurrencyData(CurrencyType.Diamond));
        listCurrency.Add(new CurrencyData(CurrencyType.GeneralCurrency));

        GameObject go_curInfo = GameObject.Instantiate(curInfo) as GameObject;
        // Passing false keeps the prefab's local position and scale under this panel instead of
        // preserving its world placement.
        go_curInfo.transform.SetParent(transform, false);
        // The currency layer gets a title, the three currencies to display and a back action that
        // closes this window by its ID.
        go_curInfo.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48405), listCurrency,
                                                            () => UIManager.Instance().CloseWindow(ID, null));
    }

    /// <summary>
    /// Calls GreyObject with the opposite flag pair after three seconds, reversing the call made
    /// just before the coroutine starts.
    /// </summary>
    IEnumerator SetBtnGary(GameObject obj)
    {
        yield return new WaitForSeconds(3);
        Utils.GreyObject(obj.transform, false, true, true, true);
    }

    /// <summary>
    /// Same pattern as SetBtnGary with a 1.5 s delay. Started by name so that
    /// StopCoroutine("BtnDelayGary") can cancel a run in progress.
    /// </summary>
    IEnumerator BtnDelayGary(Transform Tsf)
    {
        Utils.GreyObject(Tsf, true, false, true, true);
        yield return new WaitForSeconds(1.5f);
        Utils.GreyObject(Tsf, false, true, true, true);
    }

    protected override void OnOpen(params object[] args)
    {

        CSystemEventManager.AddEventListener(ESystemEventType.ChallengeTimesRefresh, ChallengeTimesRefresh);
        CSystemEventManager.AddEventListener(ESystemEventType.PVP_ArenaChellengeListRefresh, PVP_ArenaChellengeListRefresh);
        CSystemEventManager.AddEventListener(ESystemEventType.PVP_ArenaData, PVP_ArenaData);
        CSystemEventManager.AddEventListener(ESystemEventType.PVP_NewWarReport, PVP_NewWarReport);
        CSystemEventManager.AddEventListener(ESystemEventType.PVP_GetReward, PVP_GetReward);
        CSystemEventManager.AddEventListener(ESystemEventType.PVP_ArenaBuyTimes, PVP_ArenaBuyTimes);
        CSystemEventManager.AddEventListener(ESystemEventType.UpdateArenaPrompt, PromptArena);
        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdatePrestige, RefreshFame);
        // Without a cached list, base.OnOpen is not called here. PVP_ArenaData later performs the
        // same drawing steps followed by base.OnOpen.
        if (MonoSingleton<PvpDataManager>.instance.ArenaChallengeList == null
            || MonoSingleton<PvpDataManager>.instance.ArenaChallengeList.Count <= 0)
        {
            MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_ARENACHALLENGELIST_REQ();
        }
        else
        {
            RefreshState();
            // Binds the countdown label to the data manager's scheduler entry, so CGameTimer
            // updates the text rather than this panel.
            MonoSingleton<CGameTimer>.instance.AddSchedulerLabel(m_refreshTime, MonoSingleton<PvpDataManager>.instance.SchedulerID);
            base.OnOpen(args);
        }
        // Runs on both branches, so the prompt marks are set even while the list request is still
        // pending.
        PromptArena();
    }

    void ChallengeTimesRefresh()
    {
        RefreshChallengeTimes();
    }

    void PVP_ArenaChellengeListRefresh()
    {
        RefreshBtn();
    }

    void PVP_ArenaData()
    {
        // Same steps as the cached branch of OnOpen. The view and timer label are filled
        // before base.OnOpen runs; the red marks then follow the answer's award flag.
        RefreshState();
        MonoSingleton<CGameTimer>.instance.AddSchedulerLabel(m_refreshTime, MonoSingleton<PvpDataManager>.instance.SchedulerID);
        base.OnOpen(null);
        PromptArena();
    }

    void PVP_GetReward()
    {
        RefreshReward();
    }

    void PVP_NewWarReport()
    {
        RefreshState();
    }

    void PVP_ArenaBuyTimes()
    {
        RefreshBuyTimes();
    }

    /// <summary>
    /// Shows either the diamond cost or the free label. When CanRefreshFree is true, only the cost
    /// label is hidden and the free label is not changed here.
    /// </summary>
    void RefreshBtn()
    {
        m_refreshCost.gameObject.SetActive(!MonoSingleton<PvpDataManager>.instance.CanRefreshFree);

        if (!MonoSingleton<PvpDataManager>.instance.CanRefreshFree)
        {
            m_freeExchange.gameObject.SetActive(false);
            // A paid refresh whose looked-up price is 0 is still presented as free. The cost text
            // is written below in either case.
            if (MonoSingleton<ShopUIManage>.instance.GetBuyPrice(132, MonoSingleton<PvpDataManager>.instance.RefreshTimes) == 0)
            {
                m_refreshCost.gameObject.SetActive(false);
                m_freeExchange.gameObject.SetActive(true);
            }
            m_refreshCost.GetComponent<UILabel>().text = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(132, MonoSingleton<PvpDataManager>.instance.RefreshTimes).ToString();
        }
    }

    /// <summary>
    /// Redraws the rival slots and counts how many listed rivals are already beaten. IsAllWin is
    /// reset and recounted on each call, so it reflects only the current list.
    /// </summary>
    void RefreshChallenge()
    {
        MonoSingleton<PvpDataManager>.instance.IsAllWin = 0;
        for (int i = 0; i < MonoSingleton<PvpDataManager>.instance.ArenaChallengeList.Count; ++i)
        {
            // The index is bounded by m_rivals.Length, so entries past the eighth are ignored.
            // Slots beyond the list's count keep whatever they last showed.
            if (i >= 0 && i < m_rivals.Length)
            {
                RoleEntity TempData = MonoSingleton<PvpDataManager>.instance.ArenaChallengeList[i];
                m_rivals[i].Find("Info/LV").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4038), TempData.level);
                m_rivals[i].Find("Info/Name").GetComponent<UILabel>().text = TempData.name;
                m_rivals[i].Find("Info/FigATT").GetComponent<UILabel>().text = TempData.power.ToString();
                m_rivals[i].Find("Icon").GetComponent<UISprite>().spriteName = TempData.icon;
                // A beaten rival shows its IsWin marker and has its collider's isTrigger set to
                // false; the others have it set to true and hide the marker.
                if (TempData.arenaIsPass)
                {
                    m_rivals[i].GetComponent<Collider>().isTrigger = false;
                    m_rivals[i].Find("IsWin").gameObject.SetActive(true);
                    MonoSingleton<PvpDataManager>.instance.IsAllWin += 1;
                }
                else
                {
                    m_rivals[i].GetComponent<Collider>().isTrigger = true;
                    m_rivals[i].Find("IsWin").gameObject.SetActive(false);
                }
            }

        }
    }

    void RefreshChallengeTimes()
    {
        m_challengeTimes.text = MonoSingleton<PvpDataManager>.instance.ArenaChallengeTimes.ToString();
    }

    /// <summary>
    /// The remaining buys are the VIP allowance minus the number bought, for example 5 − 2 = 3. The
    /// cost shown is the price of the next purchase.
    /// </summary>
    void RefreshBuyTimes()
    {
        m_purchaseCost.text = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(172, MonoSingleton<PvpDataManager>.instance.ArenaBuyTimes).ToString();
        m_BuyNum.text = string.Format(Config.instance.GetTextById(48384), MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.ArenaTimes - MonoSingleton<PvpDataManager>.instance.ArenaBuyTimes);
    }

    /// <summary>
    /// Fills the current and next post from the prestige value. The slider shows progress between
    /// the two thresholds: with thresholds of 1000 and 3000 and prestige of 1500, the value is 500
    /// / 2000 = 0.25.
    /// </summary>
    void RefreshFame()
    {
        Property NowPost;
        Property NextPost;
        Utils.GetPostByFame(MonoSingleton<CPlayerDataManger>.Instance().AttributeData.ArenaPrestige, out NowPost, out NextPost);
        // GetPostByFame can return a null post on either side, and then no labels are changed and
        // only the tip text is shown.
        if (NowPost != null && NextPost != null)
        {
            int NowFame = NowPost.GetProperty<int>(PID.Fame);
            int NextFame = NextPost.GetProperty<int>(PID.Fame);
            int DValue = NextFame - NowFame;
            int Value = MonoSingleton<CPlayerDataManger>.Instance().AttributeData.ArenaPrestige - NowFame;
            m_nowOfficePost.GetComponent<UILabel>().text = NowPost.GetProperty<string>(PID.Officer);
            m_nextOfficePost.GetComponent<UILabel>().text = NextPost.GetProperty<string>(PID.Officer);
            m_nowOfficePost.Find("Label").GetComponent<UILabel>().text = NowFame.ToString();
            m_nextOfficePost.Find("Label").GetComponent<UILabel>().text = NextFame.ToString();
            m_reputation.value = (float)Value / (float)DValue;
            m_reputation.transform.Find("Thumb/Label").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4145), MonoSingleton<CPlayerDataManger>.Instance().AttributeData.ArenaPrestige);
        }
        else
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40166));
        }
    }

    /// <summary>
    /// Gives the win count needed for reward level n as 2n² − 2n plus Daily_victory. Levels 1, 2
    /// and 3 need Daily_victory + 0, + 4 and + 12 respectively.
    /// </summary>
    int GetWinNum(int Num)
    {
        return 2 * Num * Num - Num * 2 + MonoSingleton<PvpDataManager>.instance.areItemEntityAward.Daily_victory;
    }

    void RefreshReward()
    {
        int WinNum = GetWinNum(MonoSingleton<PvpDataManager>.instance.ArenaEasyReward);
        // At level 1 the count is Reward[1] as it is. At higher levels it is (level − 1) ×
        // Reward[1]: with Reward[1] = 10, level 2 gives 10 and level 3 gives 20.
        int EasyNum = (MonoSingleton<PvpDataManager>.instance.ArenaEasyReward != 1) ? (MonoSingleton<PvpDataManager>.instance.ArenaEasyReward - 1) * MonoSingleton<PvpDataManager>.instance.areItemEntityAward.Reward[1] : MonoSingleton<PvpDataManager>.instance.areItemEntityAward.Reward[1];
        transform.Find("MiddleLeftLayer/Num").GetComponent<UILabel>().text = WinNum.ToString();
        m_easyChest.Find("Num").GetComponent<UILabel>().text = EasyNum.ToString();
        // The chest is greyed while the win count is below the threshold and not greyed once it is
        // reached.
        Utils.GreyObject(m_easyChest, MonoSingleton<PvpDataManager>.instance.ArenaWinTimes < GetWinNum(MonoSingleton<PvpDataManager>.instance.ArenaEasyReward), true, true, false);
        if (particle_1 != null)
        {
            particle_1.SetActive(MonoSingleton<PvpDataManager>.instance.ArenaWinTimes >= GetWinNum(MonoSingleton<PvpDataManager>.instance.ArenaEasyReward));
        }
        // The handler is replaced on each refresh and captures this refresh's WinNum. The claim
        // request is sent only when the current win count meets that captured threshold.
        UIEventListener.Get(m_easyChest.gameObject).onClick = (go) =>
        {
            if (MonoSingleton<PvpDataManager>.instance.ArenaWinTimes >= WinNum)
            {
                MonoSingleton<PvpDataManager>.instance.ROOTPVP_CS_ARENA_GET_REWARD(1);
            }
        };
    }

    /// <summary>
    /// Redraws every section from the data managers in a fixed order and then the win-count label.
    /// It is called when the window opens with a cached list, when PVP_ArenaData arrives and when a
    /// new war report arrives.
    /// </summary>
    void RefreshState()
    {
        RefreshChallenge();
        RefreshFame();
        RefreshChallengeTimes();
        RefreshBtn();
        RefreshReward();
        RefreshBuyTimes();

        m_winTimes.text = string.Format(Config.instance.GetTextById(4149), MonoSingleton<PvpDataManager>.instance.ArenaWinTimes);
    }

    /// <summary>
    /// Recomputes both red marks from PromptManager. It is called on open, after PVP_ArenaData and
    /// on UpdateArenaPrompt.
    /// </summary>
    void PromptArena()
    {
        PromptShengWang();
        PromptAreanaReward();
    }

    void PromptShengWang()
    {
        // The shop button's Prompt child follows CheckArenaZhanJiShengWang and is shown or hidden
        // on each call.
        if (MonoSingleton<PromptManager>.Instance().CheckArenaZhanJiShengWang())
        {
            m_shopBtn.Find("Prompt").gameObject.SetActive(true);
        }
        else
        {
            m_shopBtn.Find("Prompt").gameObject.SetActive(false);
        }
    }

    void PromptAreanaReward()
    {
        // The rule button's Prompt child follows CheckArenaReward, so the reward mark appears on
        // the rule button rather than on the chest.
        if (MonoSingleton<PromptManager>.Instance().CheckArenaReward())
        {
            m_ruleBtn.Find("Prompt").gameObject.SetActive(true);
        }
        else
        {
            m_ruleBtn.Find("Prompt").gameObject.SetActive(false);
        }
    }
}
