using System.Collections.Generic;

/// <summary>
/// The role's own values (level, currencies, VIP, power...): filled from the login reply's
/// LeagueBasicInfo and then kept by CPlayerDataManger's update handler. VipPower is the VIP
/// table row of the current VIP level.
/// </summary>
public class PlayerAttributeEntity
{
    private VipEntity m_VipPower;
    private int m_VipPowerLevel = -1;
    private List<int> m_PowerList = new List<int>();
    private List<int> m_SkillList = new List<int>();
    private int m_Level, m_PlayerExp, m_Energy, m_GeneralExp, m_SoldierExp, m_Power;

    public PlayerAttributeEntity()
    {
    }

    public PlayerAttributeEntity(HeroEraProto.LeagueBasicInfo info)
    {
        if (info == null)
        {
            return;
        }
        Name = info.league_name;
        Id = info.league_id;
        m_Level = info.league_level;
        MapId = info.map_id;
        m_PlayerExp = info.prestige;
        Gold = info.gold;
        m_Energy = info.pve_energy;
        GeneralCurrency = info.general_soul;
        StarCurrency = info.star_soul;
        m_GeneralExp = info.wujiang_exp;
        m_SoldierExp = info.army_exp;
        FirstStrike = info.first_strike;
        Faction_id = info.faction_id;
        VipLevel = info.vip_level;
        VipLevelEXP = info.vip_exp;
        CumulativeDiamond = info.pay_diamond;
        Diamond = info.diamond;
        MaximumGeneral = info.max_hero_number;
        MaximumContacts = info.max_friend_number;
        MaximumEnemy = info.max_enemy_number;
        ArenaPrestige = info.title_level;
        Icon = info.league_icon;
        MonthVipEnd = info.mouthvip_endtime;
        EverVipEnd = info.evervip_endtime;
        StairsCurrency = info.pvp_money;
        MineralCurrency = info.stone_essence;
        FoodCurrency = info.medicine_essence;
        EquipCurrency = info.equip_rune;
        m_Power = info.power;
        PowerList.Add(Power);
        KillMonsterNum = info.kill_monster_num;
        CountryBattleCross = info.cross_money;
        m_SkillList.AddRange(info.skill_list);
        NowMap = MapId;
    }

    public int Id { get; set; }
    public string Name { get; set; }
    public int Level { get { return m_Level; } set { Changed(ESystemEventType.Player_Level, ref m_Level, value); } }
    public int MapId { get; set; }
    public int NowMap { get; set; }
    public int PlayerExp { get { return m_PlayerExp; } set { Changed(ESystemEventType.Player_PlayerExp, ref m_PlayerExp, value); } }
    public int Gold { get; set; }
    public int Diamond { get; set; }
    public int CumulativeDiamond { get; set; }
    public int Energy { get { return m_Energy; } set { Changed(ESystemEventType.Player_Energy, ref m_Energy, value); } }
    public int GeneralCurrency { get; set; }
    public int StarCurrency { get; set; }
    public int GeneralExp { get { return m_GeneralExp; } set { Changed(ESystemEventType.Player_GeneralExp, ref m_GeneralExp, value); } }
    public int SoldierExp { get { return m_SoldierExp; } set { Changed(ESystemEventType.Player_SoldierExp, ref m_SoldierExp, value); } }
    public int FirstStrike { get; set; }
    public int Faction_id { get; set; }
    public int FactionActive { get; set; }
    public int VipLevel { get; set; }
    public int VipLevelEXP { get; set; }
    public int MonthVipEnd { get; set; }
    public int EverVipEnd { get; set; }
    public bool IsGetMonthVipGift { get; set; }
    public int MaximumGeneral { get; set; }
    public int MaximumContacts { get; set; }
    public int MaximumEnemy { get; set; }
    public int ArenaPrestige { get; set; }
    public int Icon { get; set; }
    public int StairsScore { get; set; }
    public int StairsCurrency { get; set; }
    public int MineralCurrency { get; set; }
    public int FoodCurrency { get; set; }
    public int EquipCurrency { get; set; }
    public int Power { get { return m_Power; } set { Changed(ESystemEventType.Player_Power, ref m_Power, value); } }
    public int KillMonsterNum { get; set; }
    public int CountryBattleCross { get; set; }

    /// <summary>
    /// Every power the role has had since login, the latest last.
    /// </summary>
    public List<int> PowerList
    {
        get { return m_PowerList; }
    }

    /// <summary>
    /// The state of each of the role's battle skills, in the login's order; a battle changes them.
    /// </summary>
    public List<int> SkillList
    {
        get { return m_SkillList; }
    }

    /// <summary>
    /// Sprite name of the role's head icon.
    /// </summary>
    public string IconString
    {
        get { return Config.instance.GetRoleIconInId(Icon); }
    }

    /// <summary>
    /// Privileges and daily limits of the current VIP level, read again when the level changes.
    /// </summary>
    public VipEntity VipPower
    {
        get
        {
            if (m_VipPower == null || m_VipPowerLevel != VipLevel)
            {
                Property row = Config.Instance.GetRow(Config.Table.VIP, VipLevel);
                m_VipPower = row != null ? new VipEntity(row) : new VipEntity();
                m_VipPowerLevel = VipLevel;
            }
            return m_VipPower;
        }
    }

    /// <summary>
    /// Sets a value and tells its listeners the last and the new one when it changed (the login's
    /// values are set without telling).
    /// </summary>
    private void Changed(ESystemEventType type, ref int field, int value)
    {
        int last = field;
        field = value;
        if (last != value)
        {
            CSystemEventManager.Trigger(type, last, value);
        }
    }
}
