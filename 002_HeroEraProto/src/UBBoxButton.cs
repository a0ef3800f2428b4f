/*
 * Runs the bottom panel of a league battle screen. On Start it labels and wires four menu buttons
 * and a chat button, then fills the battle-log line and four counters from the
 * LeagueFightDatamanage singleton. Two system events, added in Start and removed in OnDestroy,
 * re-run that fill so the labels follow new data. Each counter's add button works out a diamond
 * price when clicked and shows a confirm tip. A buy request carrying that counter's index, 1 to 4,
 * is sent only on confirm and only if the diamond check passes.
 */
using UnityEngine;

public class UBBoxButton : UIWin
{
    private void Start()
    {
        // The panel is built and filled directly before the listeners are added, so the first fill
        // does not wait for either event.
        this.InitBoxBottomPanal();
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateLeagueFightSkill, new CSystemEventManager.EventCallBack<object>(UpdateLeagueFightSkill));
        CSystemEventManager.AddEventListener<object>(ESystemEventType.JL_UpdateMyLeagueReportData, new CSystemEventManager.EventCallBack<object>(UpdateMyLeagueReportData));
    }

    /// <summary>
    /// Removes both listeners so the event manager stops calling into this object once it is
    /// destroyed.
    /// </summary>
    private void OnDestroy()
    {
        Destory();
    }

    private void Destory()
    {
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateLeagueFightSkill, new CSystemEventManager.EventCallBack<object>(UpdateLeagueFightSkill));
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.JL_UpdateMyLeagueReportData, new CSystemEventManager.EventCallBack<object>(UpdateMyLeagueReportData));
    }

    /// <summary>
    /// The event payload is ignored; every skill update re-reads all four counters and the log line
    /// from the singleton.
    /// </summary>
    private void UpdateLeagueFightSkill(object obj)
    {
        SheSkillValue();
    }

    /// <summary>
    /// SheSkillValue also calls this with null, so the body must never use obj.
    /// </summary>
    private void UpdateMyLeagueReportData(object obj)
    {
        UILabel label = transform.Find("UnionBattleLog/Content").GetComponent<UILabel>();
        label.text = MonoSingleton<LeagueFightDatamanage>.instance.MyReportData.ReportContent;
        // Re-lays out the label so the newly set text takes effect.
        label.ProcessText();
    }

    private void InitBoxBottomPanal()
    {
        //积分排行
        transform.Find("BoxBtn/BtnRank/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(5066);
        // onClick is assigned with =, so wiring a button again replaces its handler rather than
        // adding a second one.
        UIEventListener.Get(transform.Find("BoxBtn/BtnRank").gameObject).onClick = delegate(GameObject obj)
        {
            // The request goes to the data manager before the window opens.
            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_BATTLE_SCORERANK();
            UIManager.Instance().OpenWindow(WinID.UBRankPanel);
        };
        //战报
        transform.Find("BoxBtn/BtnRecord/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48711);
        UIEventListener.Get(transform.Find("BoxBtn/BtnRecord").gameObject).onClick = delegate(GameObject obj)
        {
            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_BATTLE_RECORD(1, 1, 15);
            UIManager.Instance().OpenWindow(WinID.UnionRecordPanel);
        };
        //奖励
        transform.Find("BoxBtn/BtnReward/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48461);
        UIEventListener.Get(transform.Find("BoxBtn/BtnReward").gameObject).onClick = delegate(GameObject obj)
        {
            MonoSingleton<LeagueFightDatamanage>.instance.GetALLGiftReward(1);
            UIManager.Instance().OpenWindow(WinID.UBRankRewardPanel);
        };
        //规则
        transform.Find("BoxBtn/BtnRule/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48452);
        UIEventListener.Get(transform.Find("BoxBtn/BtnRule").gameObject).onClick = delegate(GameObject obj)
        {
            // The rule window takes its content through a one-element parameter array.
            UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, new object[]{38424});
        };
        //聊天室
        UIEventListener.Get(transform.Find("BtnChat").gameObject).onClick = delegate(GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.Talk_Button, null, new object[] { 3, 1});
        };
        // Fills the counters and log line for the first time.
        SheSkillValue();
    }

    /// <summary>
    /// Refreshes the log line, the office description and four counters, and rewires each add
    /// button. Because the handlers are set with =, repeated refreshes leave exactly one handler
    /// per button.
    /// </summary>
    private void SheSkillValue()
    {
        UpdateMyLeagueReportData(null);
        // The format text receives the office name, and the office's own tip text is appended
        // after it.
        transform.Find("BattleSkill/DESC").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(39000), MonoSingleton<LeagueFightDatamanage>.instance.MyOfficiaData.OfficiaName) + Config.instance.GetTextById(MonoSingleton<LeagueFightDatamanage>.instance.MyOfficiaData.OfficiaTipsID);
        Transform skill = transform.Find("BattleSkill/SkillList");
        //发起进攻次数
        skill.Find("Skill1").GetComponent<UILabel>().text =MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.OccupantNum.ToString();
        skill.Find("Skill1/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48747);
        // Button presses read the current counts at click time, so prices follow earlier purchases
        // even without a refresh.
        UIEventListener.Get(skill.Find("Skill1/BtnAdd").gameObject).onClick = delegate(GameObject obj)
        {
            // The price is looked up from the number of attack purchases already made, so it can
            // change with each buy.
            int BuyNum = MonoSingleton<ShopUIManage>.instance.GetBuyPrice((int)EShopID.League_Occupant, MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.BuyOccupantNum);
            // The last two arguments are the price and 999 minus the count already bought. For
            // example, 4 purchases give 995.
            UITipManager.Instance().ShowTipByID(39100, null,
            delegate()
            {
                // Runs only when the tip is confirmed; the request is sent only if the diamond
                // check passes.
                if (Utils.CheckCostCondition(CurrencyType.Diamond, BuyNum))
                {
                    MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_BUY_LIMITNUM(1);
                }
            }, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), BuyNum, 999 - MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.BuyOccupantNum);
        };
        //领军次数
        skill.Find("Skill2").GetComponent<UILabel>().text = MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.DriveNum.ToString();
        skill.Find("Skill2/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48748);
        UIEventListener.Get(skill.Find("Skill2/BtnAdd").gameObject).onClick = delegate(GameObject obj)
        {
            // The row is keyed by the player's league position and may be null, in which case the
            // shop price is used unchanged.
            Property appointProperty = Config.instance.GetRow(Config.Table.Appoint, MonoSingleton<LeagueDataManage>.instance.MyPos);
            int BuyNum = MonoSingleton<ShopUIManage>.instance.GetBuyPrice((int)EShopID.League_Drive, MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.BuyDriveNum);
            if (appointProperty != null)
            {
                // Scales the price by the row's percentage. For example, a value of 80 with a
                // price of 50 gives 80/100f*50 = 40.0, which the cast makes 40. Fractions are
                // truncated, so 75 with a price of 3 gives 2.
                BuyNum = (int)(appointProperty.GetProperty<int>(PID.Expel) / 100f * BuyNum);
            }
            UITipManager.Instance().ShowTipByID(39101, null,
            delegate()
            {
                if (Utils.CheckCostCondition(CurrencyType.Diamond, BuyNum))
                {
                    MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_BUY_LIMITNUM(2);
                }
            }, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), BuyNum, 999 - MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.BuyDriveNum);
        };
    
        // Third counter, wired the same way with its own shop entry, purchase count and request
        // index 3.
        skill.Find("Skill3").GetComponent<UILabel>().text = MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.SupportNum.ToString();
        skill.Find("Skill3/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48749);
        UIEventListener.Get(skill.Find("Skill3/BtnAdd").gameObject).onClick = delegate(GameObject obj)
        {
            int BuyNum = MonoSingleton<ShopUIManage>.instance.GetBuyPrice((int)EShopID.League_SenAssist, MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.BuySupportNum);
            UITipManager.Instance().ShowTipByID(39103, null,
            delegate()
            {
                if (Utils.CheckCostCondition(CurrencyType.Diamond, BuyNum))
                {
                    MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_BUY_LIMITNUM(3);
                }
            }, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), BuyNum, 999 - MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.BuySupportNum);
        };
        // Fourth counter, again the same pattern, sending request index 4.
        skill.Find("Skill4").GetComponent<UILabel>().text = MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.FiretNum.ToString();
        skill.Find("Skill4/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48750);
        UIEventListener.Get(skill.Find("Skill4/BtnAdd").gameObject).onClick = delegate(GameObject obj)
        {
            int BuyNum = MonoSingleton<ShopUIManage>.instance.GetBuyPrice((int)EShopID.League_Device, MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.BuyFiretNum);
            UITipManager.Instance().ShowTipByID(39102, null,
            delegate()
            {
                if (Utils.CheckCostCondition(CurrencyType.Diamond, BuyNum))
                {
                    MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_BUY_LIMITNUM(4);
                }
            }, Config.instance.GetTextById(48546), Config.instance.GetTextById(48545), BuyNum, 999 - MonoSingleton<LeagueFightDatamanage>.instance.MyFightData.BuyFiretNum);
        };

      
    }
}
