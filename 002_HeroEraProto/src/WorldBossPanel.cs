/*
 * Drives the world boss screen. It reads boss, ranking, attack and inspire state from the
 * WordBoosDataManage singleton and sends player actions back through its WORLD_BOSS_CS_ request
 * methods. OnInit finds the fixed child transforms, sets the static labels and wires the buttons
 * through ButEvent. OnOpen fills the changing parts and subscribes to three events, and OnClose
 * removes those subscriptions. While the panel is open it hands its CD and time labels to the data
 * manager, and the data and CD events redraw the ranking, boss block and attack button in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WorldBossPanel : UIWin
{
    private Transform T_BoxLeft;
    private Transform T_BoxRight;
    private Transform T_BossRewardsPanel;
    /// <summary>
    /// Recycling list for the damage ranking; WrapContentItem fills each visible row by its index.
    /// </summary>
    private ValvaniaWrapContent WrapContent;
    private Transform QuestionPanel;
    /// <summary>
    /// Child BtnReward of BoxRight; CheckWorldBossPrompt toggles its Prompt child.
    /// </summary>
    private Transform m_rewardBtn;
    /// <summary>
    /// ATTCD block with the cooldown value and the diamond price to clear it; it is visible only
    /// while IsAttBoss is false.
    /// </summary>
    private Transform T_CdTime;


    protected override void OnInit()
    {
        base.OnInit();

        Transform BG = transform.Find("BG");

        BG.Find("TitleSprite").GetComponent<UILabel>().text = Config.instance.GetTextById(5075);

        // The close button asks the data manager to leave the boss map; this handler does not
        // close the window itself.
        UIEventListener.Get(BG.Find("ColseButton").gameObject).onClick = (obj) =>
        {
            MonoSingleton<WordBoosDataManage>.instance.WORLD_BOSS_CS_OUT_MAP();
        };

        UIEventListener.Get(BG.Find("QuestionButton").gameObject).onClick = (obj) =>
        {
            UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, 39212);
        };


        T_BoxLeft = transform.Find("BoxLeft");
        T_BoxLeft.Find("Damage_ranking/TitleSprite/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(5065);
        T_BoxLeft.Find("Damage_ranking/rank_title/Ranking").GetComponent<UILabel>().text = Config.instance.GetTextById(5066);
        T_BoxLeft.Find("Damage_ranking/rank_title/Name").GetComponent<UILabel>().text = Config.instance.GetTextById(5067);
        T_BoxLeft.Find("Damage_ranking/rank_title/Number").GetComponent<UILabel>().text = Config.instance.GetTextById(4105);
        T_BoxLeft.Find("Damage_ranking/Empty").GetComponent<UILabel>().text = Config.instance.GetTextById(4106);

        // Found before T_BoxRight is assigned, so it uses the full path from the panel root.
        m_rewardBtn = transform.Find("BoxRight/BtnReward");
        WrapContent = T_BoxLeft.Find("Damage_ranking/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        // Must be set before WrapContent.Init runs in UpdateDamageRank, which calls back once for
        // each visible row.
        WrapContent.onInitializeItem = WrapContentItem;

        T_BoxRight = transform.Find("BoxRight");
        T_CdTime = T_BoxRight.Find("ATTCD");
        T_CdTime.Find("CD/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48682);
        // When IsAttBoss is true the label shows 0; otherwise it shows AttBoss_CDTime.
        T_CdTime.Find("CD").GetComponent<UILabel>().text = (MonoSingleton<WordBoosDataManage>.instance.IsAttBoss ? 0 : MonoSingleton<WordBoosDataManage>.instance.AttBoss_CDTime).ToString();

        T_CdTime.gameObject.SetActive(!MonoSingleton<WordBoosDataManage>.instance.IsAttBoss);

        //清除CD价格
        var item = Config.Instance.GetRow(Config.Table.Price, 226);

        // Price row 226 only fills the label here; the clear-CD click reads the row again. If the
        // row is missing, the label keeps its authored text and an error is logged.
        if (item != null)
        {
            T_CdTime.Find("Diamond").GetComponent<UILabel>().text = item.GetProperty<int>(PID.Price).ToString();
        }
        else
        {
            Logger.LogError("清除CD冷却时间价格表读取错误。");
        }

        // ButEvent depends on T_BoxRight and T_CdTime, which are set above.
        ButEvent();
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);

        // Rank and boss data are drawn from whatever the data manager holds at the moment the
        // panel opens.
        UpdateDamageRank();

        UpdateBossAttribute();

        CheckWorldBossPrompt();

        // The data manager keeps this label reference and can write to it directly.
        MonoSingleton<WordBoosDataManage>.instance.CdTimeLabel = T_CdTime.Find("CD").GetComponent<UILabel>();

        // Text 48676 is used when IsAttBoss is false, the same case that shows the cooldown block,
        // and 4380 otherwise; UpdateWorldBossCdTime repeats this choice.
        T_BoxRight.Find("ATTButton/Sprite").GetComponent<UILabel>().text = !MonoSingleton<WordBoosDataManage>.instance.IsAttBoss ? Config.instance.GetTextById(48676) : Config.instance.GetTextById(4380);
        T_BoxRight.Find("BossInformation/Time/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5072);
        MonoSingleton<WordBoosDataManage>.instance.TimeLabel = T_BoxRight.Find("BossInformation/Time").GetComponent<UILabel>();


        // This subscription uses AddEventListener with a parameterless handler, and the next two
        // use AddListener with an object argument. Each one must be undone by the matching Remove
        // call in OnClose, or the handlers stay subscribed after the panel closes.
        CSystemEventManager.AddEventListener(ESystemEventType.UpdateWorldBossPrompt, CheckWorldBossPrompt);
        CSystemEventManager.AddListener(ESystemEventType.UpdateWorldBossData, UpdateWorldBossData);
        CSystemEventManager.AddListener(ESystemEventType.AttWorldBossCdTime, UpdateWorldBossCdTime);
    }

    protected override void OnClose()
    {
        base.OnClose();

        // Refreshes the prompt dot from current data once more before its listener is removed.
        CheckWorldBossPrompt();

        CSystemEventManager.RemoveListener(ESystemEventType.UpdateWorldBossData, UpdateWorldBossData);
        CSystemEventManager.RemoveListener(ESystemEventType.AttWorldBossCdTime, UpdateWorldBossCdTime);
        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateWorldBossPrompt, CheckWorldBossPrompt);
    }

    /// <summary>
    /// Handler for UpdateWorldBossData; the event payload is not used.
    /// </summary>
    void UpdateWorldBossData(object obj)
    {
        UpdateBossAttribute();

        UpdateDamageRank();
    }

    /// <summary>
    /// Only the button text and the visibility of the cooldown block change here; the cooldown
    /// number label is left as it is.
    /// </summary>
    void UpdateWorldBossCdTime(object obj)
    {
        T_BoxRight.Find("ATTButton/Sprite").GetComponent<UILabel>().text = !MonoSingleton<WordBoosDataManage>.instance.IsAttBoss ? Config.instance.GetTextById(48676) : Config.instance.GetTextById(4380);
        T_CdTime.gameObject.SetActive(!MonoSingleton<WordBoosDataManage>.instance.IsAttBoss);
    }


    /// <summary>
    /// Wires the reward, inspire, attack and buy-attempts buttons. Each paid action asks for
    /// confirmation first, then checks diamonds, and only then sends its request.
    /// </summary>
    private void ButEvent()
    {
        T_BoxRight.Find("BtnReward/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48461);
        UIEventListener.Get(T_BoxRight.Find("BtnReward").gameObject).onClick = (GameObject obj) =>
        {
            UIManager.Instance().OpenWindow(WinID.WorldBossRewardPanel, null, 1);
        };

        UIEventListener.Get(T_BoxRight.Find("BtnInspire").gameObject).onClick = (GameObject obj) =>
        {
            // Inspire stops at Add_InspireDataMaxNum. The price comes from shop entry 191 looked
            // up by the current Add_Lev, so each level can cost a different amount.
            if (MonoSingleton<WordBoosDataManage>.instance.Add_Lev >= MonoSingleton<WordBoosDataManage>.instance.Add_InspireDataMaxNum)
            {
                UITipManager.Instance().ShowPopupsById(3133);
                return;
            }
            var price = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(191, MonoSingleton<WordBoosDataManage>.instance.Add_Lev);
            // The diamond check runs inside the confirm callback, so no request is sent if the tip
            // is dismissed or the player cannot pay.
            UITipManager.Instance().ShowTipByID(3132, null, delegate ()
            {
                if (Utils.CheckCostCondition(CurrencyType.Diamond, price))
                {
                    MonoSingleton<WordBoosDataManage>.instance.WORLD_BOSS_CS_ADD_BOSS_DAMAGE();
                }
            }, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), price);
        };
        // Starts the attack button in its ungreyed state, using the same flags that SetBtnGary
        // uses to restore it.
        Utils.GreyObject(T_BoxRight.Find("ATTButton"), false, true, true);
        UIEventListener.Get(T_BoxRight.Find("ATTButton").gameObject).onClick = (GameObject obj) =>
        {
            // When IsAttBoss is true, a battle starts if attempts remain; otherwise the click
            // offers to clear the cooldown for diamonds.
            if (MonoSingleton<WordBoosDataManage>.instance.IsAttBoss)
            {
                if (MonoSingleton<WordBoosDataManage>.instance.Att_Num <= 0)
                {
                    UITipManager.Instance().ShowPopupsById(3138);
                    return;
                }
                // Greys the button and has SetBtnGary restore it 3 seconds later, around the
                // battle request.
                Utils.GreyObject(obj.transform, true, false, true, true);
                StartCoroutine(SetBtnGary(obj));
                MonoSingleton<WordBoosDataManage>.instance.WORLD_BOSS_CS_START_BATTLE();
            }
            else
            {
                // Re-reads price row 226 on every click; if the row is missing, diamondNum stays 0
                // and the cost check runs against 0.
                var item = Config.Instance.GetRow(Config.Table.Price, 226);
                int diamondNum = 0;
                if (item != null)
                {
                    diamondNum = item.GetProperty<int>(PID.Price);
                }

                Action callFun = delegate () {
                    if (Utils.CheckCostCondition(CurrencyType.Diamond, diamondNum))
                    {
                        MonoSingleton<WordBoosDataManage>.instance.WORLD_BOSS_CS_REQ_CLEAR_CD();
                    }
                };

                // When IsNoMoreShow returns true, a confirmation popup tied to the
                // NoShowHelpWorldBoss key is shown; otherwise callFun runs at once with no prompt.
                if (UITipManager.Instance().IsNoMoreShow("NoShowHelpWorldBoss"))
                {
                    UITipManager.Instance().ShowPopupsConfirmByID(40256, null, callFun, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), "NoShowHelpWorldBoss", diamondNum);
                }
                else
                {
                    callFun();
                }
            }
        };
        UIEventListener.Get(T_BoxRight.Find("ATTTimes").gameObject).onClick = (GameObject obj) =>
        {
            // Buying attempts stops at BuyAtt_MaxNum; the price comes from shop entry 192 looked
            // up by BuyAtt_Num.
            if (MonoSingleton<WordBoosDataManage>.instance.BuyAtt_Num >= MonoSingleton<WordBoosDataManage>.instance.BuyAtt_MaxNum)
            {
                UITipManager.Instance().ShowPopupsById(3134);
                return;
            }
            var price = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(192, MonoSingleton<WordBoosDataManage>.instance.BuyAtt_Num);
            UITipManager.Instance().ShowTipByID(3131, null, delegate ()
            {
                if (Utils.CheckCostCondition(CurrencyType.Diamond, price))
                {
                    MonoSingleton<WordBoosDataManage>.instance.WORLD_BOSS_CS_BUY_BOSS_ATTNUM();
                }
            }, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), price);
        };
    }

    /// <summary>
    /// Ungreys the attack button after 3 seconds; the coroutine stops if the panel's GameObject is
    /// deactivated first.
    /// </summary>
    IEnumerator SetBtnGary(GameObject obj)
    {
        yield return new WaitForSeconds(3);
        Utils.GreyObject(obj.transform, false, true, true, true);
    }

    /// <summary>
    /// Fills the player's own row first, then resets the list to RankList.Count rows starting at
    /// index 0. The Empty label appears only when RankList has no entries.
    /// </summary>
    void UpdateDamageRank()
    {
        SetGridValue(T_BoxLeft.Find("Damage_ranking/rank_Me"), MonoSingleton<WordBoosDataManage>.instance.MyRankData, MonoSingleton<WordBoosDataManage>.instance.MyRankDataLv);

        WrapContent.Init(0, MonoSingleton<WordBoosDataManage>.instance.RankList.Count);

        T_BoxLeft.Find("Damage_ranking/Empty").gameObject.SetActive((MonoSingleton<WordBoosDataManage>.instance.RankList.Count <= 0));
    }


    void UpdateBossAttribute()
    {
        Transform Bossinformation = T_BoxRight.Find("BossInformation");
        int Hp = MonoSingleton<WordBoosDataManage>.instance.Boss_Hp;
        int MaxHp = MonoSingleton<WordBoosDataManage>.instance.Boss_MaxHp;
        Bossinformation.Find("Hp/EXP").GetComponent<UILabel>().text = Hp + "/" + MaxHp;
        // The slider shows the HP fraction; for example, 250 of 1000 gives 0.25.
        Bossinformation.Find("Hp").GetComponent<UISlider>().value = (float)Hp / (float)MaxHp;

        Bossinformation.Find("Name").GetComponent<UILabel>().text = MonoSingleton<WordBoosDataManage>.instance.Boss_Name;
        Bossinformation.Find("Name/Lv").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4038), MonoSingleton<WordBoosDataManage>.instance.Boss_Lev);
        //boss图片
        Bossinformation.Find("BossPicture").GetComponent<UITexture>().mainTexture = Resources.Load<Texture>("UIIcon/" + MonoSingleton<WordBoosDataManage>.instance.Boss_Icon);

        T_BoxRight.Find("Times").GetComponent<UILabel>().text = MonoSingleton<WordBoosDataManage>.instance.Att_Num.ToString();

        T_BoxRight.Find("Times/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5074);
        // The bonus percent is Add_Lev × Add_InspireData × 100; for example, level 3 at 0.05 per
        // level shows roughly 15%.
        T_BoxRight.Find("InspireTips/Add").GetComponent<UILabel>().text = MonoSingleton<WordBoosDataManage>.instance.Add_Lev * MonoSingleton<WordBoosDataManage>.instance.Add_InspireData * 100f + "%";

        T_BoxRight.Find("InspireTips/Add/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(5071);
        T_BoxRight.Find("InspireTips/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(5073);
        // Shows the price of the next inspire, using the same shop lookup as the BtnInspire click.
        T_BoxRight.Find("InspireTips/Diamond").GetComponent<UILabel>().text = (MonoSingleton<ShopUIManage>.instance.GetBuyPrice(191, MonoSingleton<WordBoosDataManage>.instance.Add_Lev)).ToString();
    }

    /// <summary>
    /// Callback from the wrap content. The shown rank is realIndex + 1, and any realIndex outside
    /// RankList leaves that row untouched.
    /// </summary>
    void WrapContentItem(GameObject Obj, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < MonoSingleton<WordBoosDataManage>.instance.RankList.Count)
        {
            SetGridValue(Obj.transform, MonoSingleton<WordBoosDataManage>.instance.RankList[realIndex], realIndex + 1);
        }
    }

    /// <summary>
    /// Both medal children are hidden first, so a reused row never shows both. Ranks 1 to 3 get a
    /// sprite named with the rank number, higher ranks get a text label, and a rank of 0 or less
    /// shows "50+".
    /// </summary>
    private void SetGridValue(Transform T, HeroEraProto.WorldBossRankUnit data, int RankLv)
    {
        T.Find("Name").GetComponent<UILabel>().text = data.s_name;
        T.Find("Number").GetComponent<UILabel>().text = data.nvalue.ToString();
        var medal1Sprite = T.Find("Medal1").GetComponent<UISprite>();
        medal1Sprite.gameObject.SetActive(false);
        var medal2Label = T.Find("Medal2").GetComponent<UILabel>();
        medal2Label.gameObject.SetActive(false);

        if (RankLv >= 1 && RankLv <= 3)
        {
            medal1Sprite.spriteName = "LianMengZhan_JiFenBang_Icon" + RankLv;
            medal1Sprite.gameObject.SetActive(true);
        }
        else
        {
            medal2Label.text = RankLv <= 0 ? (50 + "+").ToString() : RankLv.ToString();
            medal2Label.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// The prompt shows when Award_Index + 1 &lt; Boss_Lev, the same test the reward window uses to
    /// allow claiming. For example, Award_Index 2 and Boss_Lev 5 give 3 &lt; 5, so the prompt
    /// shows.
    /// </summary>
    private void CheckWorldBossPrompt()
    {
        m_rewardBtn.Find("Prompt").gameObject.SetActive(MonoSingleton<WordBoosDataManage>.instance.Award_Index + 1 < MonoSingleton<WordBoosDataManage>.instance.Boss_Lev);
    }
}
