using System.Collections.Generic;

/// <summary>
/// The role's own values (level, currencies, VIP, power...): filled from the login reply's
/// LeagueBasicInfo and then kept by CPlayerDataManger's update handler. VipPower is the VIP
/// table row of the current VIP level. A change of a value is told to its listeners.
/// </summary>
public class PlayerAttributeEntity
{
    private VipEntity m_VipPower;
    private int m_VipPowerLevel = -1;
    private List<int> m_PowerList = new List<int>();
    private List<int> m_SkillList = new List<int>();
    private bool m_Filling;

    public PlayerAttributeEntity()
    {
    }

    public PlayerAttributeEntity(HeroEraProto.LeagueBasicInfo info)
    {
        if (info == null)
        {
            return;
        }
        m_Filling = true;
        Name = info.league_name;
        Id = info.league_id;
        Level = info.league_level;
        MapId = info.map_id;
        PlayerExp = info.prestige;
        Gold = info.gold;
        Energy = info.pve_energy;
        GeneralCurrency = info.general_soul;
        StarCurrency = info.star_soul;
        GeneralExp = info.wujiang_exp;
        SoldierExp = info.army_exp;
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
        Power = info.power;
        PowerList.Add(Power);
        KillMonsterNum = info.kill_monster_num;
        CountryBattleCross = info.cross_money;
        m_SkillList.AddRange(info.skill_list);
        NowMap = MapId;
        m_Filling = false;
    }

    /// <summary>
    /// Sets one of the role's values and tells its listeners (Player_Gold and the like) the old
    /// and the new value when it changes; the values the login reply fills are not told.
    /// </summary>
    private void Change(ref int field, int value, ESystemEventType type)
    {
        int old = field;
        field = value;
        if (!m_Filling && old != value)
        {
            CSystemEventManager.Trigger<int, int>(type, old, value);
        }
    }

    public int Id { get; set; }
    public string Name { get; set; }
    private int m_Level;
    public int Level
    {
        get { return m_Level; }
        set { Change(ref m_Level, value, ESystemEventType.Player_Level); }
    }
    public int MapId { get; set; }
    public int NowMap { get; set; }
    private int m_PlayerExp;
    public int PlayerExp
    {
        get { return m_PlayerExp; }
        set { Change(ref m_PlayerExp, value, ESystemEventType.Player_PlayerExp); }
    }
    private int m_Gold;
    public int Gold
    {
        get { return m_Gold; }
        set { Change(ref m_Gold, value, ESystemEventType.Player_Gold); }
    }
    private int m_Diamond;
    public int Diamond
    {
        get { return m_Diamond; }
        set { Change(ref m_Diamond, value, ESystemEventType.Player_Diamond); }
    }
    public int CumulativeDiamond { get; set; }
    private int m_Energy;
    public int Energy
    {
        get { return m_Energy; }
        set { Change(ref m_Energy, value, ESystemEventType.Player_Energy); }
    }
    public int GeneralCurrency { get; set; }
    public int StarCurrency { get; set; }
    private int m_GeneralExp;
    public int GeneralExp
    {
        get { return m_GeneralExp; }
        set { Change(ref m_GeneralExp, value, ESystemEventType.Player_GeneralExp); }
    }
    private int m_SoldierExp;
    public int SoldierExp
    {
        get { return m_SoldierExp; }
        set { Change(ref m_SoldierExp, value, ESystemEventType.Player_SoldierExp); }
    }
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
    private int m_Power;
    public int Power
    {
        get { return m_Power; }
        set { Change(ref m_Power, value, ESystemEventType.Player_Power); }
    }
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
}
