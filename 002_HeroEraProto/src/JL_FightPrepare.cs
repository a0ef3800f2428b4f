/*
 * Runs the pre-battle window for one level: it shows enemy icons, the rewards, the energy cost and
 * the remaining challenges, and it starts battles or sweeps. OnInit runs first. It looks up child
 * transforms, fills the static labels, binds the click handlers and adds a currency bar. OnOpen
 * then takes a LevelEntity, plus an optional item and close flag, registers two system events and
 * calls RefreshState to build the view from the monster tables. The battle and sweep buttons check
 * energy and remaining challenges before sending requests through LevelDataManager. A shortage
 * leads to the buy panel or to VIP prompts. The sweep-return event opens the sweep window for the
 * same level.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System;
using HeroEraProto;

/// <summary>
/// Most fields are only filled in OnInit, so every handler and RefreshState needs OnInit to have
/// run first.
/// </summary>
public class JL_FightPrepare : UIWin
{
    private Transform cleanMoreBtn;
    private Transform cleanOneBtn;
    private Transform closeBtn;
    private Transform confirmBtn;
    private Transform generalBtn;
    public Transform m_levelName;
    private Transform m_powerCost;
    private Transform m_reamainTimes;
    private Transform shopBtn;
    private Transform soldierBtn;
    private Transform m_LevelDesBtn;
    private Transform FormationBtn;              // 编队按钮
    private Transform m_TipsDes;
    private UIScrollView scrollView;
    private ValvaniaWrapContent wrapContent;
    private Transform normalLevel;
    private Transform bossLevel;
    private ItemEntity itemEntity;
    /// <summary>
    /// Each slot array holds exactly three transforms, found by the 1-based child names in OnInit;
    /// RefreshState never shows more icons than this.
    /// </summary>
    private Transform[] generalList = new Transform[3];
    private Transform[] soldierList = new Transform[3];
    private Transform[] bossList = new Transform[3];

    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveEventListener<UseCDFBBattleReturn>(
            ESystemEventType.ROOTFB_SC_USE_CD_FB_BATTLE_RETURN,
            new CSystemEventManager.EventCallBack<UseCDFBBattleReturn>(
                ROOTFB_SC_USE_CD_FB_BATTLE_RETURN));
        CSystemEventManager.RemoveEventListener<int>(ESystemEventType.Level_RemainChallengeTimes,
            Level_RemainChallengeTimes);
    }

    protected override void OnInit()
    {
        base.OnInit();
        closeBtn = transform.Find("Panel/CloseBtn");
        confirmBtn = transform.Find("Panel/ConfirmBtn");
        cleanOneBtn = transform.Find("Panel/CleanOneBtn");
        cleanMoreBtn = transform.Find("Panel/CleanMoreBtn");
        shopBtn = transform.Find("Panel/ShopBtn");
        generalBtn = transform.Find("GeneralBtn");
        // The text ids here and below are only lookups into the localized text table; the window
        // keeps no text of its own.
        generalBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48521);
        soldierBtn = transform.Find("SoldierBtn");
        soldierBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48522);
        m_levelName = transform.Find("Panel/LevelName");
        m_reamainTimes = transform.Find("Panel/RemainsTimes/Label");
        m_powerCost = transform.Find("Panel/Power/Label");
        transform.Find("Panel/Power/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4173);
        cleanMoreBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48619);
        cleanOneBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48595);
        m_TipsDes = transform.Find("Panel/TipsDes");
        normalLevel = transform.Find("Panel/TopPanel/NormalLevel");
        transform.Find("Panel/TopPanel/Sprite/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48593);
        bossLevel = transform.Find("Panel/TopPanel/BossLevel");
        m_LevelDesBtn = transform.Find("Panel/TollTipsBtn");
        FormationBtn = transform.Find("BtnFormation");
        FormationBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48500);
        scrollView = transform.Find("Panel/BottomPanel/ScrollView").GetComponent<UIScrollView>();
        transform.Find("Panel/BottomPanel/Sprite/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48594);
        wrapContent = transform.Find("Panel/BottomPanel/ScrollView/WrapContent").GetComponent<ValvaniaWrapContent>();
        wrapContent.onInitializeItem = OnInitializeItem;
        // The soldier slots point at the inner "Sprite" child, while the general and boss slots
        // point at the slot node itself, so the sprite name is set on different levels of the
        // hierarchy.
        for (int i = 0; i < soldierList.Length; i++)
        {
            soldierList[i] = normalLevel.Find("SoldierBg/Soldier_" + (i + 1) + "/Sprite");
        }
        for (int i = 0; i < generalList.Length; i++)
        {
            generalList[i] = normalLevel.Find("GeneralBg/General_" + (i + 1));
        }
        for (int i = 0; i < bossList.Length; i++)
        {
            bossList[i] = bossLevel.Find("Hero_" + (i + 1));
        }
        UIEventListener.Get(closeBtn.gameObject).onClick = CloseBtn;
        UIEventListener.Get(confirmBtn.gameObject).onClick = ConfirmBtn;
        UIEventListener.Get(cleanOneBtn.gameObject).onClick = SweepOneTimes;
        UIEventListener.Get(cleanMoreBtn.gameObject).onClick = SweepMoreTimes;
        UIEventListener.Get(generalBtn.gameObject).onClick = GeneralBtn;
        UIEventListener.Get(soldierBtn.gameObject).onClick = SoldierBtn;
        UIEventListener.Get(shopBtn.gameObject).onClick = ShopBtn;
        UIEventListener.Get(FormationBtn.gameObject).onClick = OnClickFormation;

        // The shared currency bar is created once per window, with gold, diamond and energy.
        // SetParent with false keeps the prefab's local position and scale under this window.
        var currencyLayerGo = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
        List<CurrencyData> currencyList = new List<CurrencyData>()
        {           
            new CurrencyData(CurrencyType.Gold),
            new CurrencyData(CurrencyType.Diamond),
            new CurrencyData(CurrencyType.Energy)
        };
        GameObject currencyObj = Instantiate(currencyLayerGo);
        currencyObj.transform.SetParent(transform, false);
        currencyObj.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48519), currencyList, null);
    }

    /// <summary>
    /// This is the wrap-content callback. realIndex can fall outside the reward list while the
    /// scroll view recycles items, so only indices from 0 to RewardShow.Count - 1 are drawn.
    /// </summary>
    private void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < levelEntity.RewardShow.Count)
        {
            InitItem(go.transform, levelEntity.RewardShow[realIndex], realIndex);
        }
    }

    /// <summary>
    /// The icon sprite comes straight from the item. The frame sprite name joins the border and
    /// quality, for example a border "b_" with quality 3 gives "b_3".
    /// </summary>
    private void InitItem(Transform item, ItemEntity itemEntity, int realIndex)
    {
        item.GetComponent<UISprite>().spriteName = itemEntity.Icon;
        item.Find("Sprite").GetComponent<UISprite>().spriteName = itemEntity.Border + itemEntity.Quality;
        
        // The drop markers are based on the player's current highest chapter and level from
        // LevelDataManager, not on the level this window was opened with.
        var chapterindex = MonoSingleton<LevelDataManager>.instance.ChapterDataList.FindIndex(
            x => x.ChartetId == MonoSingleton<LevelDataManager>.instance.CurrentMaxChapterId);
        var levelindex =
            MonoSingleton<LevelDataManager>.instance.ChapterDataList[chapterindex].LevelDataList.FindIndex(
                x => x.LevelId == MonoSingleton<LevelDataManager>.instance.CurrentMaxLevelId);
        LevelEntity data = MonoSingleton<LevelDataManager>.instance.ChapterDataList[chapterindex].LevelDataList[levelindex];
        if (data.WillFallReward != null)
        {
            for (int i = 0; i < data.WillFallReward.Count; i++)
            {
                // The marker applies only when the reward id matches the first element of a
                // WillFallReward entry and that level's State is 0. Even then, IsWillFall decides
                // whether it shows.
                if ((itemEntity.Id == data.WillFallReward[i][0]) && data.State == 0)
                {
                    item.Find("RewardLabel").gameObject.SetActive(itemEntity.IsWillFall);
                    item.Find("RewardLabel").GetComponent<UILabel>().text = Config.instance.GetTextById(5180);
                }
                else
                {
                    item.Find("RewardLabel").gameObject.SetActive(false);
                }
            }
        }
        // Clicking a reward opens the detail window with the item's id and count. The closure
        // keeps this itemEntity parameter, not the field of the same name.
        UIEventListener.Get(item.gameObject).onClick = (go) =>
        {
            UIManager.Instance().OpenWindow(WinID.Detail, null, itemEntity.Id, itemEntity.Count);
        };
    }

    /// <summary>
    /// The confirm button is reset here, because ConfirmBtn greys it and only the coroutine
    /// reverses that.
    /// </summary>
    protected override void OnOpen(params object[] args)
    {
        Utils.GreyObject(confirmBtn.transform, false, true, true, true);
        // These listeners are paired with the removals in OnClose. Each open adds them again, so
        // OnClose must run between opens.
        CSystemEventManager.AddEventListener<UseCDFBBattleReturn>(
            ESystemEventType.ROOTFB_SC_USE_CD_FB_BATTLE_RETURN,
            new CSystemEventManager.EventCallBack<UseCDFBBattleReturn>(
                ROOTFB_SC_USE_CD_FB_BATTLE_RETURN));
        CSystemEventManager.AddEventListener<int>(ESystemEventType.Level_RemainChallengeTimes,
            Level_RemainChallengeTimes);
        // Only 1, 2 or 3 arguments are handled. Any other count leaves the old levelEntity in
        // place and skips base.OnOpen.
        if (args.Length == 1)
        {
            levelEntity = args[0] as LevelEntity;
            RefreshState();
            m_reamainTimes.GetComponent<UILabel>().text = Config.instance.GetTextById(4167) + levelEntity.RemainChanllengeTimes;
            m_powerCost.GetComponent<UILabel>().text = levelEntity.EnergyCost.ToString();
            m_levelName.GetComponent<UILabel>().text = levelEntity.Name;
            base.OnOpen(args);
        }
        else if (args.Length == 2)
        {
            levelEntity = args[0] as LevelEntity;
            // itemEntity is set only when two or more arguments are given, and nothing here clears
            // it. The sweep-return handler uses its presence to decide which sweep window overload
            // to open.
            itemEntity = args[1] as ItemEntity;
            RefreshState();
            m_reamainTimes.GetComponent<UILabel>().text = Config.instance.GetTextById(4167) + levelEntity.RemainChanllengeTimes;
            m_powerCost.GetComponent<UILabel>().text = levelEntity.EnergyCost.ToString();
            m_levelName.GetComponent<UILabel>().text = levelEntity.Name;
            base.OnOpen(args);
        }
        else if (args.Length == 3)
        {
            levelEntity = args[0] as LevelEntity;
            itemEntity = args[1] as ItemEntity;
            RefreshState();
            m_reamainTimes.GetComponent<UILabel>().text = Config.instance.GetTextById(4167) + levelEntity.RemainChanllengeTimes;
            m_powerCost.GetComponent<UILabel>().text = levelEntity.EnergyCost.ToString();
            m_levelName.GetComponent<UILabel>().text = levelEntity.Name;
            base.OnOpen(args);

            // The close flag is read only on the three-argument path. Otherwise it keeps its
            // initial true, or the value left by an earlier open of the same instance.
            m_bCloseOpenPrepare = (bool) args[2];
        }
    }

    /// <summary>
    /// When true, closing returns to the level-choose window for this level's chapter; when false,
    /// the window just closes.
    /// </summary>
    bool m_bCloseOpenPrepare = true;

    private void CloseBtn(GameObject go)
    {
        if (m_bCloseOpenPrepare)
        {
            UIManager.Instance().OpenWindow(WinID.JL_LevelChoose, null, levelEntity.ChapterId);
            UIManager.Instance().CloseWindow(WinID.JL_FightPrepare);
        }
        else
        {
            UIManager.Instance().CloseWindow(WinID.JL_FightPrepare);
        }
    }

    private void ConfirmBtn(GameObject go)
    {      
        // The battle request is sent only if the energy check passes and at least one challenge
        // remains. With zero challenges left, the player gets a popup instead of the buy panel.
        if (Utils.CheckCostCondition(CurrencyType.Energy, levelEntity.EnergyCost, true))
        {
            if (levelEntity.RemainChanllengeTimes>0)
            {
                var fbType = FBType.fb_type_Common;
                // The button is greyed as soon as the request is sent and restored by SetBtnGary
                // after three seconds. This blocks repeated taps while the request is in flight.
                Utils.GreyObject(go.transform, true, false, true, true);
                StartCoroutine(SetBtnGary(go));
                MonoSingleton<LevelDataManager>.instance.ROOTFB_CS_FB_BATTLE(fbType, levelEntity.ChapterId,
                    levelEntity.LevelId);
            }
            else
            {
                UITipManager.Instance().ShowPopupsById(1104);
            }
            
        }
    }

    IEnumerator SetBtnGary(GameObject obj)
    {
        yield return new WaitForSeconds(3f);
        // It uses the same flag pair OnOpen uses for confirmBtn, so the button looks as it did
        // when the window opened.
        Utils.GreyObject(obj.transform, false, true, true, true);
    }

    private void GeneralBtn(GameObject go)
    {
        UIManager.Instance().OpenWindow(WinID.JL_HeroControl, null, 0, 0);
    }

    /// <summary>
    /// A fresh entity is created so handlers that run before OnOpen do not meet a null reference.
    /// </summary>
    private LevelEntity levelEntity = new LevelEntity();

    /// <summary>
    ///     多级别界面切换
    /// </summary>
    private void RefreshState()
    {
        // A missing row or property in the monster tables throws and lands in the catch, which
        // closes the window instead of showing it half-filled.
        try
        {
            var monstProperty = Config.Instance.GetRow(Config.Table.monster, levelEntity.MonsterId);

            var hereList = new List<string>();

            int[] heroids = monstProperty.GetProperty<int[]>(PID.General_Icon);

            string desName = monstProperty.GetProperty<string>(PID.Description);

            // The description is compared with the text "null", so a row whose description holds
            // that word hides the level description button.
            if (desName=="null")
            {
                m_LevelDesBtn.gameObject.SetActive(false);
            }
            else {
                m_LevelDesBtn.gameObject.SetActive(true);
                // The handlers are bound again on every refresh, and the assignment replaces the
                // previous delegate. The description is read again as an int when the question
                // panel opens.
                UIEventListener.Get(m_LevelDesBtn.gameObject).onClick = obj =>
                {
                    UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, monstProperty.GetProperty<int>(PID.Description));
                };
                UIEventListener.Get(m_TipsDes.Find("Mask").gameObject).onClick = obj =>
                {
                    m_TipsDes.gameObject.SetActive(false);
                };
            }

            // Hero ids with no monster_attr row are skipped, so the icon list can be shorter than
            // the id array. The slots left over are hidden below.
            for (int i = 0; i < heroids.Length; i++)
            {
                var property = Config.Instance.GetRow(Config.Table.monster_attr, heroids[i]);
                if (property != null)
                {
                    hereList.Add(property.GetProperty<string>(PID.Icon));
                }
            }

            // This local list of icon names hides the soldierList field, which holds the three
            // slot transforms. That is why the loop below uses this.soldierList for the slots.
            var soldierList = new List<string>();
            var soldierids = new[] {PID.Soldier_Infantry, PID.Soldier_Archer, PID.Soldier_Cavalry};
            for (int i = 0; i < soldierids.Length; i++)
            {
                // A missing soldier property falls back to 0 and is looked up like any other id.
                // If that lookup returns null, the soldier type is left out.
                var property = Config.Instance.GetRow(Config.Table.monster_attr,
                    monstProperty.GetProperty<int>(soldierids[i], 0));

                if (property != null)
                {
                    soldierList.Add(property.GetProperty<string>(PID.Icon));
                }
            }
            // Only one of the two layouts is visible at a time: boss levels fill bossList from the
            // hero icons, and normal levels fill the soldier and general slots.
            bossLevel.gameObject.SetActive(levelEntity.IsBoss);
            normalLevel.gameObject.SetActive(!levelEntity.IsBoss);
            if (levelEntity.IsBoss)
            {
                for (int i = 0; i < bossList.Length; i++)
                {
                    if (i < hereList.Count)
                    {
                        bossList[i].GetComponent<UISprite>().spriteName = hereList[i];
                        bossList[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        // Slots beyond the list are hidden here and shown again when a later
                        // level fills them.
                        bossList[i].gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                for (int i = 0; i < this.soldierList.Length; i++)
                {
                    if (i < soldierList.Count)
                    {
                        this.soldierList[i].GetComponent<UISprite>().spriteName = soldierList[i];
                        this.soldierList[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        this.soldierList[i].gameObject.SetActive(false);
                    }
                }

                for (int i = 0; i < generalList.Length; i++)
                {
                    if (i < hereList.Count)
                    {
                        generalList[i].GetComponent<UISprite>().spriteName = hereList[i];
                        generalList[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        generalList[i].gameObject.SetActive(false);
                    }
                }
            }
            // The wrap content starts from index 0 with one entry per reward, and it calls
            // OnInitializeItem for each visible item.
            wrapContent.Init(0, levelEntity.RewardShow.Count);
            // Both sweep buttons get one flag pair when State is 1 and the reversed pair for any
            // other state.
            Utils.GreyObject(cleanOneBtn, !(levelEntity.State == 1), (levelEntity.State == 1), true, true);
            Utils.GreyObject(cleanMoreBtn, !(levelEntity.State == 1), (levelEntity.State == 1), true, true);
        }
        catch
        {
            UIManager.Instance().CloseWindow(WinID.JL_FightPrepare);
            Logger.LogError("表：monster_attr，数据读取错误~！");
        }
    }

    private void OnClickFormation(GameObject go)
    {
        UIManager.Instance().OpenWindow(WinID.JL_Formation);
    }

    private void ShopBtn(GameObject go)
    {
        // Buying is offered while the VIP chapter allowance is greater than the purchases already
        // made. For example, an allowance of 3 with 1 bought opens the buy panel offering 2.
        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.ChapterTimes > levelEntity.BuyTimes)
        {
            UIManager.Instance().OpenWindow(WinID.BuyPanal2, null, 1,
                MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.ChapterTimes - levelEntity.BuyTimes,
                levelEntity);
        }
        else
        {
            // With the allowance used up, the tip offers only a confirm action, which opens the
            // VIP window. It also shows the VIP level that sweeping needs.
            Action cancle = null;
            Action confirm = () =>
            {
                UIManager.Instance().OpenWindow(WinID.JL_VIPTeQuan);
            };
            String title = Config.instance.GetTextById(48546);
            String content = Config.instance.GetTextById(48769);
            UITipManager.Instance().ShowTipByID(37169, cancle, confirm, title, content, 
                MonoSingleton<VipManager>.instance.GetSweepVipLevel());
        }
    }

    private void SoldierBtn(GameObject go)
    {
        UIManager.Instance().OpenWindow(WinID.JL_SoldierControl, null, 1, 0);
    }

    /// <summary>
    /// This is a multi-sweep. Without sweep permission it goes straight to the VIP prompt, and with
    /// no challenges left it goes to ShopBtn.
    /// </summary>
    private void SweepMoreTimes(GameObject go)
    {
        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.CanSweep)
        {
            if (levelEntity.RemainChanllengeTimes > 0)
            {
                int chaosChallengeTimes;
                // The sweep count is the smaller of the remaining challenges and the player's
                // energy divided by 10, using integer division. For example, 35 energy with 5
                // remaining gives 3, and 120 energy with 5 remaining gives 5.
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Energy/10 > levelEntity.RemainChanllengeTimes)
                {
                    chaosChallengeTimes = levelEntity.RemainChanllengeTimes;
                }
                else
                {
                    chaosChallengeTimes = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Energy/10;
                }
                // Energy below 10 makes the count 0. That shows popup 37160 and sends no request.
                if (chaosChallengeTimes != 0)
                {
                    if (Utils.CheckCostCondition(CurrencyType.Energy, levelEntity.EnergyCost * chaosChallengeTimes, true))
                    {
                        // The ten-sweep request is sent only after the player confirms a tip
                        // showing the total energy and the count. For example, a cost of 6 over 3
                        // sweeps shows 18 and 3.
                        Action confirm = () =>
                        {
                            FBType type = FBType.fb_type_Common;
                            MonoSingleton<LevelDataManager>.instance.ROOTFB_CS_USE_CD_FB_BATTLE_REQUEST(type,
                                levelEntity.ChapterId, levelEntity.LevelId, FBSweepType.fb_sweep_type_ten);
                        };
                        Action cancle = null;
                        UITipManager.Instance().ShowTipByID(40090, cancle, confirm, 
                            Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), levelEntity.EnergyCost*chaosChallengeTimes, chaosChallengeTimes);
                    }
                }
                else
                {
                    UITipManager.Instance().ShowPopupsById(37160);
                }
            }
            else
            {
                ShopBtn(null);
            }
        }
        else
        {
            Action cancle = null;
            Action confirm = () =>
            {
                UIManager.Instance().OpenWindow(WinID.JL_VIPTeQuan);
            };
            String title = Config.instance.GetTextById(48546);
            UITipManager.Instance().ShowTipByID(37170, cancle, confirm, title,"提升VIP", MonoSingleton<VipManager>.instance.GetSweepVipLevel());
        }
    }

    /// <summary>
    /// This is a one-time sweep. It needs at least one challenge and enough energy for a single
    /// run, and with no challenges left it goes to ShopBtn.
    /// </summary>
    private void SweepOneTimes(GameObject go)
    {
        if (levelEntity.RemainChanllengeTimes >= 1)
        {
            if (Utils.CheckCostCondition(CurrencyType.Energy, levelEntity.EnergyCost, true))
            {
                // Permission comes from the wildmap row for the player's current map, not from the
                // level. If Clean_Out is missing or 0, the sweep is refused with a popup.
                var property = Config.instance.GetRow(Config.Table.wildmap,
                    MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId);

                var cleanOut = property.GetProperty<int>(PID.Clean_Out, 0);

                if (cleanOut != 0)
                {
                    FBType type = FBType.fb_type_Common;
                    MonoSingleton<LevelDataManager>.instance.ROOTFB_CS_USE_CD_FB_BATTLE_REQUEST(type,
                        levelEntity.ChapterId, levelEntity.LevelId, FBSweepType.fb_sweep_type_one);
                }
                else
                {
                    UITipManager.Instance().ShowPopupsById(40091);
                }
            }
        }
        else
        {
            ShopBtn(null);
        }
    }

    /// <summary>
    /// Only the label is updated from the event value; levelEntity.RemainChanllengeTimes, which the
    /// button checks read, is not changed here.
    /// </summary>
    private void Level_RemainChallengeTimes(int arg)
    {
        m_reamainTimes.GetComponent<UILabel>().text = Config.instance.GetTextById(4167) + arg;
    }

    /// <summary>
    /// This runs for both one-time and multi sweeps. It hands the server result and the current
    /// level to the sweep window, and adds the item when one was passed to OnOpen.
    /// </summary>
    private void ROOTFB_SC_USE_CD_FB_BATTLE_RETURN(UseCDFBBattleReturn arg)
    {
        if (itemEntity != null)
        {
            UIManager.Instance().OpenWindow(WinID.JL_Sweep, null, levelEntity, arg, itemEntity);
        }
        else
        {
            UIManager.Instance().OpenWindow(WinID.JL_Sweep, null, levelEntity, arg);
        }
    }
}
