/*
 * Keeps the player's attributes and handles three kinds of server push: attribute updates, coded
 * tips and chat broadcasts. Init registers the three handlers with NetworkManager and loads the
 * loading-screen rows from config. The attribute handler writes each received field into one
 * shared PlayerAttributeEntity. For currency-like fields it first reports the gain or loss to
 * Main, working out the amount from the old stored value. The tips handler looks up a Prompt table
 * row and can fill that row's text with server parameters before showing it through the UI tip or
 * window managers. ProduceRate and the other small properties hold client-side state that other
 * callers set.
 */
using System.Collections.Generic;
using Sellelio.Unity.Net.Client;
using cmd;
using retcode;
using System;

/// <summary>
/// 玩家数据接口
/// </summary>
public class CPlayerDataManger : MonoSingleton<CPlayerDataManger>
{
    /// <summary>
    /// 玩家生产速率，例如训练经验时间到期后，经验要打问号（经验有少量扣除）
    /// (值的范围是0~1,1表示为正常产生，其他数值代表正在扣除值)
    /// </summary>
    private float produceRate = 1f;
    /// <summary>
    /// 玩家属性(目前所有的属性放在一起)
    /// </summary>
    private PlayerAttributeEntity attributeData = new PlayerAttributeEntity();
    /// <summary>
    /// Only read and written through NewCreateRole; nothing in this class sets it.
    /// </summary>
    private bool m_bNewCreateRole = false;
    /// <summary>
    /// Backing value for RandomIndex; this class only stores it for outside callers.
    /// </summary>
    private int m_RandomIndex = 0;
    public int m_Index = 0;

    /// <summary>
    /// Rebuilt by InitData with one NewLoading per row of the newLoading table, in the order the
    /// table dictionary enumerates.
    /// </summary>
    public System.Collections.Generic.List<NewLoading> NewLoadData = new System.Collections.Generic.List<NewLoading>();


    /// <summary>
    /// 玩家属性(目前所有的属性放在一起)
    /// </summary>
    public PlayerAttributeEntity AttributeData
    {
        get
        {
            return attributeData;
        }
        // Replacing the entity drops every field applied by earlier update messages. Later updates
        // write into whichever instance is held when they arrive.
        set
        {
            attributeData = value;
        }            
    }

    /// <summary>
    /// 获取最大等级数
    /// </summary>
    /// <returns></returns>
    public static int GetMaxLeagueLevel()
    {
        // The maximum level is the row count of the LeaguePrestige table, not a value read from
        // any row. A table with 80 rows yields 80.
        var dictProperty = Config.instance.GetTable(Config.Table.LeaguePrestige);
        if (null == dictProperty)
        {
            Logger.LogError("Can't load the LeaguePrestige table.");
            // Fallback cap used when the table can't be loaded. The error is logged so callers
            // still get a usable number.
            return 50;
        }
        return dictProperty.Count;
    }

    /// <summary>
    /// 新创建角色
    /// </summary>
    public bool NewCreateRole
    {
        get { return m_bNewCreateRole; }
        set { m_bNewCreateRole = value; }
    }

    public void InitData()
    {
        // Clearing first means a second call replaces the list instead of appending a duplicate
        // set of rows.
        NewLoadData.Clear();

        // Row keys are ignored; each NewLoading takes its id from the row's own Id column.
        Dictionary<int, Property> dictionary = Config.Instance.GetTable(Config.Table.newLoading);
        foreach (KeyValuePair<int,Property> load in dictionary)
        {
             NewLoadData.Add(new NewLoading(load.Value));
        }
        
    }

    public int RandomIndex
    {
        get { return m_RandomIndex; }
        set { m_RandomIndex = value; }
    }

    /// <summary>
    /// 当广播消息
    /// </summary>
    /// <param name="comm"></param>
    public void CHAT_BROADCAST_MSG(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        // This is a hard cast, so only a missing payload reaches the null return below; a payload
        // of another type throws instead.
        HeroEraProto.BroadMsgStoC msg = (HeroEraProto.BroadMsgStoC)comm.Object;
        if (null == msg)
            return;

        // Channel numbers map to display styles: channel 1 shows style 2, channel 2 shows style 3,
        // channel 3 shows style 1. Any other channel shows nothing.
        if (msg.nChannel == 1)
        {
            UITipBroadcast.Instance().ShowBoardcast(msg.szContent, 2);
        }
        else if (msg.nChannel == 2)
        {
            UITipBroadcast.Instance().ShowBoardcast(msg.szContent, 3);
        }
        else if (msg.nChannel == 3)
        {
            UITipBroadcast.Instance().ShowBoardcast(msg.szContent, 1);
        }
    }


    /// <summary>
    /// 玩家基本数据更新
    /// </summary>
    /// <param name="protobufCommand"></param>
    public void ROOTLEAGUE_SC_MAIN_CHANGE_INFO(ProtobufCommand protobufCommand)
    {
        // The as cast sends both a missing payload and a payload of the wrong type to the warning
        // branch at the end.
        HeroEraProto.UpdateLeagueData info = protobufCommand.Object as HeroEraProto.UpdateLeagueData;
        if (null != info)
        {
            HeroEraProto.UpdateLeagueInfo uInfo = null;
            // Entries are applied in the order received. If one message carries the same type
            // twice, the later value wins for overwritten fields, and both values are added for
            // the additive LMGX field.
            for (int i = 0; i < info.update_info.Count; i++)
            {
                uInfo = info.update_info[i];
                switch (uInfo.type_id)
                {
                    //玩家基本信息
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_LeagueName:
                        {
                            // This type is accepted but discarded, as are several others below
                            // (PVP energy, title, contribution, cooldowns, blacklist size, free
                            // VIP, GM level). Their values never reach attributeData.
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_LeagueID:
                        {
                            // The field is assigned before UpdateUserInfo runs, so the call sends
                            // the new id together with the current name, level, VIP level and last
                            // server name.
                            attributeData.Id = uInfo.value;
                            Main.instance.UpdateUserInfo(attributeData.Name, "1", AttributeData.Level, attributeData.VipLevel.ToString(), attributeData.Id.ToString(), MonoSingleton<ServerManager>.instance.LastServer.name);
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_LeagueLevel:
                        {
                            // A level change sends the same user-info call, then
                            // LansanoSetRoleInfo. It also fires MainTaskLINE straight away, on top
                            // of the MainTask event fired once after the loop.
                            attributeData.Level = uInfo.value;
                            Main.instance.UpdateUserInfo(attributeData.Name, "1", AttributeData.Level, attributeData.VipLevel.ToString(), attributeData.Id.ToString(), MonoSingleton<ServerManager>.instance.LastServer.name);
                            // 属性变化指引事件
                            Main.instance.LansanoSetRoleInfo();
                            CSystemEventManager.Trigger(ESystemEventType.MainTaskLINE);
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_MapID:
                        {
                            // The map id is stored and MainTaskLINE fires; no gain or loss is
                            // reported for this field.
                            attributeData.MapId = uInfo.value;


                            CSystemEventManager.Trigger(ESystemEventType.MainTaskLINE);
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_Prestige:
                        {
                            attributeData.PlayerExp = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_Gold:
                        {
                            // Delta pattern: the new value is compared with the stored one before
                            // the stored one is overwritten. A gain goes to getItem and anything
                            // else goes to consumptionItem as old minus new. For example, stored
                            // gold 500 and new 700 reports a gain of 200, while new 320 reports a
                            // loss of 180. An unchanged value reports a loss of 0.
                            if (uInfo.value > attributeData.Gold)
                            {
                                
                                Main.instance.getItem("金币", uInfo.value - attributeData.Gold, "金币增加");
                            }
                            else
                            {
             
                                Main.instance.consumptionItem("金币", -(uInfo.value - attributeData.Gold), "金币减少");
                            }
                            // The overwrite must come after the report, because both the branch
                            // choice and the amount read the old stored value.
                            attributeData.Gold = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_PVEEnergy:
                        {
                            // Energy uses the same compare, report, then overwrite order as gold.
                            // The same holds for the general soul, star soul, soldier exp, arena
                            // prestige and every other reported currency below.
                            if (uInfo.value > attributeData.Energy)
                            {
                                Main.instance.getItem("体力", uInfo.value - attributeData.Energy, "体力增加");
                            }
                            else
                            {
                                Main.instance.consumptionItem("体力", -(uInfo.value - attributeData.Energy), "体力减少");
                            }
                            attributeData.Energy = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_PVPEnergy:
                        {
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_GeneralSoul:
                        {
                            if (uInfo.value > attributeData.GeneralCurrency)
                            {
                                Main.instance.getItem("将魂", uInfo.value - attributeData.GeneralCurrency, "将魂增加");
                            }
                            else {
                                Main.instance.consumptionItem("将魂", -(uInfo.value - attributeData.GeneralCurrency), "将魂减少");
                            }
                            attributeData.GeneralCurrency = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_StarSoul:
                        {
                            if (uInfo.value > attributeData.StarCurrency)
                            {
                                Main.instance.getItem("星魂", uInfo.value - attributeData.StarCurrency, "星魂增加");
                            }
                            else {
                                Main.instance.consumptionItem("星魂", -(uInfo.value - attributeData.StarCurrency), "星魂减少");
                            }

                            attributeData.StarCurrency = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_WujiangExp:
                        {
                            // General exp is overwritten silently with no gain or loss report,
                            // unlike soldier exp just below.
                            attributeData.GeneralExp = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_ArmyExp:
                        {
                            if (uInfo.value > attributeData.SoldierExp)
                            {
                                Main.instance.getItem("士兵经验", uInfo.value - attributeData.SoldierExp, "士兵经验增加");
                            }
                            else
                            {
                                Main.instance.consumptionItem("士兵经验", -(uInfo.value - attributeData.SoldierExp), "士兵经验减少");
                            }

                            attributeData.SoldierExp = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_FirstStrike:
                        {
                            attributeData.FirstStrike = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_Title:
                        {
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_FactionID:
                        {
                            attributeData.Faction_id = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_Contribution:
                        {
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_VIPLevel:
                        {
                            // A VIP level change re-sends the user info with the new VIP level,
                            // built in the same way as the id and level cases.
                            attributeData.VipLevel = uInfo.value;
                            Main.instance.UpdateUserInfo(attributeData.Name, "1", AttributeData.Level, attributeData.VipLevel.ToString(), attributeData.Id.ToString(), MonoSingleton<ServerManager>.instance.LastServer.name);
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_VIPExp:
                        {
                            attributeData.VipLevelEXP = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_PayDiamond:
                        {
                            // The accumulated paid total is overwritten and MainTaskLINE fires; no
                            // delta is reported for it.
                            attributeData.CumulativeDiamond = uInfo.value;
                            CSystemEventManager.Trigger(ESystemEventType.MainTaskLINE);
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_Diamond:
                        {
                            // Diamond gains are reported through diamondGet with a fixed source
                            // label instead of getItem. For example, stored 100 and new 160
                            // reports 60. Losses use consumptionItem like the other currencies.
                            if (uInfo.value > attributeData.Diamond)
                            {
                                Main.instance.diamondGet("任务或充值", uInfo.value - attributeData.Diamond);
                            }
                            else
                            {
                                Main.instance.consumptionItem("钻石", -(uInfo.value - attributeData.Diamond), "钻石减少");
                            }
                            attributeData.Diamond = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_PVECDTime:
                        {
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_PVPCDTime:
                        {
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_MaxHeroNumber:
                        {
                            attributeData.MaximumGeneral = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_MaxFriendNumber:
                        {
                            attributeData.MaximumContacts = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_MaxEnemyNumber:
                        {
                            attributeData.MaximumEnemy = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_MaxBlackListNumber:
                        {
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_TitleLevel:
                        {
                            // The TitleLevel value is stored in ArenaPrestige and goes through the
                            // full gain/loss report.
                            if (uInfo.value > attributeData.ArenaPrestige)
                            {
                                Main.instance.getItem("竞技场声望", uInfo.value - attributeData.ArenaPrestige, "竞技场声望增加");
                            }
                            else {
                                Main.instance.consumptionItem("竞技场声望", -(uInfo.value - attributeData.ArenaPrestige), "竞技场声望减少");
                            }
                            
                            attributeData.ArenaPrestige = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_LeagueIcon:
                        {
                            attributeData.Icon = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_FreeVipEnd:
                        {
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_FreeVipLev:
                        {
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_MonthVipEnd:
                        {
                            attributeData.MonthVipEnd = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_EverVipEnd:
                        {
                            attributeData.EverVipEnd = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_GmLevel:
                        {
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_WeekArenaScore:
                        {
                            attributeData.StairsScore = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_Pvp_Money:
                        {
                            if (uInfo.value > attributeData.StairsCurrency)
                            {
                                Main.instance.getItem("天梯货币", uInfo.value - attributeData.StairsCurrency, "天梯货币增加");
                            }
                            else {
                                Main.instance.consumptionItem("天梯货币", -(uInfo.value - attributeData.StairsCurrency), "天梯货币减少");
                            }

                            attributeData.StairsCurrency = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_Stone_Essence:
                        {
                            if (uInfo.value > attributeData.MineralCurrency)
                            {
                                Main.instance.getItem("矿石精华", uInfo.value - attributeData.MineralCurrency, "矿石精华增加");
                            }
                            else {
                                Main.instance.consumptionItem("矿石精华", -(uInfo.value - attributeData.MineralCurrency), "矿石精华减少");
                            }
                            attributeData.MineralCurrency = uInfo.value;
                            break;
                        }

                    case HeroEraProto.LeagueInfoType.league_basic_info_type_Medicine_Essence:
                        {
                            if (uInfo.value > attributeData.FoodCurrency)
                            {
                                Main.instance.getItem("草药精华", uInfo.value - attributeData.FoodCurrency, "草药精华增加");
                            }
                            else {
                                Main.instance.consumptionItem("草药精华", -(uInfo.value - attributeData.FoodCurrency), "草药精华减少");
                            }
                            attributeData.FoodCurrency = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_Equip_Rune:
                        {
                            if (uInfo.value > attributeData.EquipCurrency)
                            {
                                Main.instance.getItem("兵甲符文", uInfo.value - attributeData.EquipCurrency, "兵甲符文增加");
                            }
                            else {
                                Main.instance.consumptionItem("兵甲符文", -(uInfo.value - attributeData.EquipCurrency), "兵甲符文减少");
                            }

                            attributeData.EquipCurrency = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_Power:
                        {
                            attributeData.Power = uInfo.value;
                            // Each power update appends to PowerList, including repeats of the
                            // same value. The list therefore grows by one entry per power update
                            // received.
                            attributeData.PowerList.Add(attributeData.Power);
                            // The power-change event fires before MainTaskLINE, so its listeners
                            // see the new Power and list first.
                            CSystemEventManager.Trigger(ESystemEventType.EN_POWER_ATTRIBUTE_CHANGE);
 
                            CSystemEventManager.Trigger(ESystemEventType.MainTaskLINE);

                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_LMGX:
                        {
                            // This field is additive: the received value is added rather than
                            // assigned. Two updates of 30 and 20 raise FactionActive by 50, so the
                            // value is treated as an increment.
                            attributeData.FactionActive += uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_Max:
                        {
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_KillMonsterNum:
                        {
                            attributeData.KillMonsterNum = uInfo.value;
                            break;
                        }
                    case HeroEraProto.LeagueInfoType.league_basic_info_type_CrossMoney:
                        {
                            if (uInfo.value > attributeData.CountryBattleCross)
                            {
                                Main.instance.getItem("国战币", uInfo.value - attributeData.CountryBattleCross, "国战币增加");
                            }
                            else {
                                Main.instance.consumptionItem("国战币", -(uInfo.value - attributeData.CountryBattleCross), "国战币减少");
                            }

                            attributeData.CountryBattleCross = uInfo.value;
                            break;
                        }
                }
            }
            // These three events fire once per message after all entries are applied. They fire
            // even when the list was empty or every entry was an ignored type.
            CSystemEventManager.Trigger(ESystemEventType.EN_LEAGUE_ATTRIBUTE_CHANGE);
            CSystemEventManager.Trigger(ESystemEventType.EN_LEAGUE_FINISH_UPGRADE);
            CSystemEventManager.Trigger(ESystemEventType.MainTask);
        }
        else
            Logger.LogWarning("下发的玩家基本数据为空");
    }

    /// <summary>
    /// 错误提示
    /// </summary>
    private void ROOTTIPS_SC_MAIN_ERRORINFO(Sellelio.Unity.Net.Client.ProtobufCommand protobufCommand)
    {
        // The whole handler is wrapped so that a failed config lookup, a bad parameter position or
        // a format error is logged instead of escaping this handler.
        try
        {
            #region 提示
            retcode.TipsData info = protobufCommand.Object as retcode.TipsData;
            if (null == info)
            {
                return;
            }
            string content = string.Empty;
            int type = 0;
            string times = string.Empty;
            int intWeight = 9;
            // 若增加的类型非普通提示时 必须传参数
            retcode.RetCodeType retCodeType = (retcode.RetCodeType)info.tips_id;
            if (retCodeType != retcode.RetCodeType.RET_SC_MAIN_PRARM_TIPS)
            {
                //简单的错误提示，没有参数传入
                content = Config.Instance.GetColumn<string>(Config.Table.Prompt, info.tips_id, PID.Text, string.Empty);
                type = Config.Instance.GetColumn<int>(Config.Table.Prompt, info.tips_id, PID.Type, 0);
                intWeight = Config.Instance.GetColumn<int>(Config.Table.Prompt, info.tips_id, PID.Weight, 0);

                // Types 3 and 4 are broadcasts passing that same type and an empty times string.
                // Type 2 opens the popup window with the text. Type 1 shows floating text for 3
                // seconds. Any other type shows the generic message.
                if (type == 3)
                {
                    UITipManager.Instance().PlayBroadcast(content, times, intWeight, 3);
                }
                else if (type == 4)
                {
                    UITipManager.Instance().PlayBroadcast(content, times, intWeight, 4);
                }
                else if (type == 2)
                {
                    UIManager.Instance().OpenWindow(WinID.PopupsPanel, null, new object[] { content });
                }
                else if (type == 1)
                {
                    UITipManager.Instance().ShowText(content, 3f, 0);
                }
                else
                {
                    // The generic message puts the raw tips id between two tip texts. Id 1234
                    // becomes tip 40114, then "1234", then tip 40115.
                    UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40114) + info.tips_id + Config.instance.GetTipsTextById(40115), 3f, 0);
                }
            }
            else
            {
                //先获取参数部分
                retcode.TipsParamReturn param = info.tips_param;
                // One slot is allocated per parameter, and the server's pos is 1-based, so pos 1
                // fills index 0. A pos of 0 or past the count throws and is caught above. Slots
                // left unfilled stay null, which string.Format renders as empty.
                int count = param.param_int_arr.Count + param.param_string_arr.Count;
                string[] param_list = new string[count];
                //初始化参数
                for (int i = 0; i < param.param_int_arr.Count; i++)
                {
                    retcode.ParamInt p = param.param_int_arr[i];
                    if (p == null)
                        continue;
                    // The server's type code picks how the integer becomes text. The enum values
                    // at the bottom of this class have to match those codes.
                    switch ((ParamterType)p.type)
                    {
                        case ParamterType.Ignore:
                            // The raw number is inserted as plain text.
                            param_list[p.pos - 1] = p.param.ToString();
                            break;
                        case ParamterType.TranslateToItem:
                            // The item row is found by id alone, and its name is wrapped in the
                            // colour for its quality. A missing row gives an empty slot.
                            Property itemData = Config.instance.GetTabelInID(p.param);
                            if (itemData != null)
                                param_list[p.pos - 1] = Utils.ChangeColorByQuality(itemData.GetProperty<int>(PID.Quality),
                                    itemData.GetProperty<string>(PID.Name));
                            else
                                param_list[p.pos - 1] = string.Empty;
                            break;
                        case ParamterType.TranslateToLanaguage:
                            param_list[p.pos - 1] = Config.instance.GetTextById(p.param);
                            break;
                        // Types 3 to 6 fill nothing, so their placeholders format as empty text.
                        case ParamterType.TranslateToNorHeroQualityColor:
                            break;
                        case ParamterType.TranslateToHeroQualityColor:
                            break;
                        case ParamterType.TranslateToSkillName:
                            break;
                        case ParamterType.TranslateToZoneDunName:
                            break;
                        case ParamterType.TranslateToOfficialName:
                            // The official name comes from the Officer table row. If the row is
                            // missing, the slot stays null.
                            Property officerProperty = Config.instance.GetRow(Config.Table.Officer, p.param);
                            if (officerProperty != null)
                            {
                                param_list[p.pos - 1] = officerProperty.GetProperty<string>(PID.Officer);
                            }
                            break;
                        case ParamterType.TranslateMonsterName:
                            // The monster name comes from the monster table row. If the row is
                            // missing, the slot stays null, as with officers.
                            var monsterProperty = Config.instance.GetRow(Config.Table.monster, p.param);
                            if (monsterProperty != null)
                            {
                                param_list[p.pos - 1] = monsterProperty.GetProperty<string>(PID.Name);
                            }
                            break;
                        default:
                            Logger.LogError("服务器下发的提示类型错误，此类型不在约定的类型中。");
                            break;
                    }
                }
                // String parameters are copied as given. They are written after the integer ones,
                // so a string sharing a position with an integer replaces it.
                for (int i = 0; i < param.param_string_arr.Count; i++)
                {
                    retcode.ParamString p = param.param_string_arr[i];
                    if (param == null)
                        continue;
                    param_list[p.pos - 1] = p.param;

                }
                // In this branch the Prompt row comes from param.index, not from tips_id.
                type = Config.Instance.GetColumn<int>(Config.Table.Prompt, param.index, PID.Type, 0);
                // Broadcast types need the template. An empty template logs and returns before
                // anything is shown or added to chat.
                if (type == 3 || type == 4)
                {
                    content = Config.Instance.GetColumn<string>(Config.Table.Prompt, param.index, PID.Text, string.Empty);
                    if (string.IsNullOrEmpty(content))
                    {
                        Logger.LogError(String.Format("Can't find the id from prompt"));
                        return;
                    }
                    // The slot array is passed as the format arguments. Template "{0} got {1}"
                    // with slots ["A", "B"] gives "A got B". A placeholder beyond the array length
                    // throws and is caught.
                    content = string.Format(content, param_list);

                    //聊天系统情况
                    MonoSingleton<ChatDataManager>.Instance().AddSystemMessage(content);

                    // The Seq and Weight columns of the same row set the broadcast's times string
                    // and weight.
                    times = Config.Instance.GetColumn<string>(Config.Table.Prompt, param.index, PID.Seq, string.Empty);
                    intWeight = Config.Instance.GetColumn<int>(Config.Table.Prompt, param.index, PID.Weight, 0);
                    if (type == 3)
                    {
                        UITipManager.Instance().PlayBroadcast(content, times, intWeight, 3);
                    }
                    else
                    {
                        UITipManager.Instance().PlayBroadcast(content, times, intWeight, 4);
                    }
                }
                else if (type == 2)
                {
                    // Types 2 and 1 skip the empty-template check; an empty template simply
                    // formats to empty text. Types other than 1 to 4 show nothing in this branch.
                    content = Config.Instance.GetColumn<string>(Config.Table.Prompt, param.index, PID.Text, string.Empty);
                    content = string.Format(content, param_list);
                    UIManager.Instance().OpenWindow(WinID.PopupsPanel, null, new object[] { content });
                }
                else if (type == 1)
                {
                    content = Config.Instance.GetColumn<string>(Config.Table.Prompt, param.index, PID.Text, string.Empty);
                    content = string.Format(content, param_list);
                    // Unlike the unparameterised path, which passes 0, this call passes the Prompt
                    // index as the last argument.
                    UITipManager.Instance().ShowText(content, 3f, param.index);
                }
            }
            #endregion
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
    }

    /// <summary>
    /// 判断玩家是否等级满足条件 返回TRUE表示满足 FALSE表示玩家等级低于需求等级
    /// </summary>
    /// <param name="level">要求等级</param>
    /// <returns></returns>
    public bool CheckLevel(int level)
    {
        // Equal levels pass. Required 30 with player level 29 shows a tip that includes 30 and
        // returns false; level 30 returns true.
        if (AttributeData.Level < level)
        {
            UITipManager.Instance().ShowTipByID(11103, null, Config.instance.GetTextById(48657), string.Empty, level);
            return false;
        }
        return true;
    }

    public void ReqRename(string name,Action<bool> cb)
    {
        // The request carries only the requested name; the reply decides the name that gets
        // stored.
        HeroEraProto.ChangeName t_hp =new HeroEraProto.ChangeName();
        t_hp.league_name = name;
        // The request is sent through the cooldown-aware send. The lambda runs on the reply, which
        // is matched by the same main command type given again after it.
        MonoSingleton<NetworkManager>.Instance().SendMessageWithCD<HeroEraProto.ChangeName>(t_hp,
            cmd.CmdRootType.CMD_ROOT_MAINSYSTEM, cmd.CmdMainType.ROOTFRIEND_CS_BATTLE,2,
            ret =>
            {
                HeroEraProto.ChangeName_ret r = (HeroEraProto.ChangeName_ret)ret.Object;
                if (r.retcode == 0)
                {
                    // On retcode 0 the stored name comes from the reply, not from the requested
                    // string. The popup shows, then the callback receives true, and only then does
                    // the attribute-change event fire.
                    AttributeData.Name = r.league_name;
                    UITipManager.Instance().ShowPopupsById(37184);
                    if (cb != null) cb(true);
                    CSystemEventManager.Trigger(ESystemEventType.EN_LEAGUE_ATTRIBUTE_CHANGE);
                }
                else
                {
                    // Any non-zero retcode only reports false to the optional callback; the stored
                    // name is left unchanged.
                    if(cb!=null)cb(false);
                }
            }, cmd.CmdMainType.ROOTFRIEND_CS_BATTLE, true, false);
    }

    protected override void Init()
    {
        // Registration happens when the singleton initialises: player data updates, then coded
        // tips, then chat broadcasts, each under its numeric message ids. InitData then runs, so
        // the config tables must already be readable at that point.
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(3,
            3, ROOTLEAGUE_SC_MAIN_CHANGE_INFO);

        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(2,
           1, ROOTTIPS_SC_MAIN_ERRORINFO);

        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(
            4, 1, this.CHAT_BROADCAST_MSG);
        InitData();
    }

    /// <summary>
    /// 玩家生产速率，例如训练经验时间到期后，经验要打问号（经验有少量扣除）
    /// (值的范围是0~1,1表示为正常产生，其他数值代表正在扣除值)
    /// </summary>
    public float ProduceRate
    {
        get
        {
            // Reading clamps a stored value above 1 down to 1 and writes the clamp back. Values
            // below 0 are returned as stored.
            if (produceRate > 1)
            {
                produceRate = 1;
            }
            return produceRate;
        }
        set
        {
            // The setter clamps the old stored value, not the incoming one. Setting 1.5 stores
            // 1.5, and the next read returns 1 and stores 1.
            if (produceRate > 1)
            {
                produceRate = 1;
            }
            // The value is replaced and the change logged only when it differs from the stored
            // one. Setting the same value again does nothing.
            if (produceRate != value)
            {
                Logger.Log("Test:(有数据发生异动)pre:" + produceRate + ",now:" + value);
                produceRate = value;
            }
        }
    }


    /// <summary>
    /// These values are the integer parameter types in ParamInt.type. A code not listed here
    /// reaches the default case and logs an error.
    /// </summary>
    private enum ParamterType
    {
        Ignore = 0,
        TranslateToItem = 1,
        TranslateToLanaguage = 2,
        TranslateToNorHeroQualityColor = 3,
        TranslateToHeroQualityColor = 4,
        TranslateToSkillName = 5,
        TranslateToZoneDunName = 6,
        TranslateToOfficialName = 7,
        TranslateMonsterName = 8, // 转换怪物名字
    }
}

/// <summary>
/// Holds one row of the newLoading config table. It is filled field by field from that row, and a
/// null row leaves ids and levels at 0 and Pic empty.
/// </summary>
public class NewLoading
{
    private int m_Id;
    private int m_Type;
    private int m_Lv;
    private string m_Pic = string.Empty;

    /// <summary>
    /// Lets callers create an empty entry and fill it through the setters instead of from a config
    /// row.
    /// </summary>
    public NewLoading() { }

    public NewLoading(Property property)
    {
        if (null != property)
        {
            // Each column is read by its PID key, so the row must carry Id, Pic, Type and Lv for
            // the entry to be fully set.
            m_Id = property.GetProperty<int>(PID.Id);
            m_Pic = property.GetProperty<string>(PID.Pic);
            m_Type = property.GetProperty<int>(PID.Type);
            m_Lv = property.GetProperty<int>(PID.Lv);
        }
    }

    public int Id { get { return m_Id; } set {  m_Id = value; }}
    
    public string Pic { get { return m_Pic; } set { m_Pic = value; } }

    public int Type { get { return m_Type; } set { m_Type = value; } }

    public int Lv { get { return m_Lv; } set { m_Lv = value; } }



}
