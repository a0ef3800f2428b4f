/*
 * Holds the player's role values as properties. Most numeric setters go through Change, which
 * stores the value and raises the matching ESystemEventType with the old and new numbers. The
 * constructor that takes LeagueBasicInfo sets m_Filling, so copying the login values raises
 * nothing. PowerList and SkillList are filled once from the same reply and handed out by
 * reference, so callers edit the stored lists. VipPower reads the VIP config row only when it is
 * first asked for and caches it against the level it was read for.
 */
using System.Collections.Generic;

/// <summary>
/// The role's own values (level, currencies, VIP, power...): filled from the login reply's
/// LeagueBasicInfo and then kept by CPlayerDataManger's update handler. VipPower is the VIP
/// table row of the current VIP level. A change of a value is told to its listeners.
/// </summary>
public class PlayerAttributeEntity
{
    /// <summary>
    /// Cached VIP row. m_VipPowerLevel records the level it was built for, so a stale cache is
    /// found by comparing levels rather than by clearing it on every VipLevel change.
    /// </summary>
    private VipEntity m_VipPower;
    /// <summary>
    /// Starts at -1; together with the null check, this makes the first VipPower read load a row.
    /// </summary>
    private int m_VipPowerLevel = -1;
    private List<int> m_PowerList = new List<int>();
    private List<int> m_SkillList = new List<int>();
    /// <summary>
    /// True only while the LeagueBasicInfo constructor copies values, so Change stores them without
    /// raising events; listeners learn the initial values by reading the entity, not from Player_*
    /// events.
    /// </summary>
    private bool m_Filling;

    public PlayerAttributeEntity()
    {
    }

    public PlayerAttributeEntity(HeroEraProto.LeagueBasicInfo info)
    {
        // A null reply leaves every value at its default and m_Filling false, so later setters
        // raise events from zero; for example, Gold set to 500 raises Player_Gold(0, 500).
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
        // The login power becomes the first PowerList entry; this line must follow the Power
        // assignment above, since it reads the property.
        PowerList.Add(Power);
        KillMonsterNum = info.kill_monster_num;
        CountryBattleCross = info.cross_money;
        // AddRange appends to the field's list, so the skills are stored in the order the reply
        // lists them.
        m_SkillList.AddRange(info.skill_list);
        // NowMap is a plain property that starts equal to MapId; later MapId changes do not update
        // it.
        NowMap = MapId;
        // Cleared last, so every assignment above, including NowMap, happens silently; any setter
        // called after this point raises its event.
        m_Filling = false;
    }

    /// <summary>
    /// Sets one of the role's values and tells its listeners (Player_Gold and the like) the old
    /// and the new value when it changes; the values the login reply fills are not told.
    /// </summary>
    private void Change(ref int field, int value, ESystemEventType type)
    {
        // The old value is kept before the store so the event can carry both; the field is written
        // even when nothing is raised.
        int old = field;
        field = value;
        // Equal values raise nothing: Gold at 150 set to 150 is silent, while setting it to 200
        // triggers Player_Gold with (150, 200).
        if (!m_Filling && old != value)
        {
            CSystemEventManager.Trigger<int, int>(type, old, value);
        }
    }

    /// <summary>
    /// Id, Name and the other auto-properties below bypass Change, so setting them never raises an
    /// event.
    /// </summary>
    public int Id { get; set; }
    public string Name { get; set; }
    private int m_Level;
    public int Level
    {
        get { return m_Level; }
        set { Change(ref m_Level, value, ESystemEventType.Player_Level); }
    }
    private int m_MapId;
    public int MapId
    {
        get { return m_MapId; }
        set { Change(ref m_MapId, value, ESystemEventType.Player_MapID); }
    }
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
    private int m_GeneralCurrency;
    public int GeneralCurrency
    {
        get { return m_GeneralCurrency; }
        set { Change(ref m_GeneralCurrency, value, ESystemEventType.Player_GeneralCurrency); }
    }
    private int m_StarCurrency;
    public int StarCurrency
    {
        get { return m_StarCurrency; }
        set { Change(ref m_StarCurrency, value, ESystemEventType.Player_StarCurrency); }
    }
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
    private int m_FactionActive;
    public int FactionActive
    {
        get { return m_FactionActive; }
        set { Change(ref m_FactionActive, value, ESystemEventType.Player_FactionActive); }
    }
    private int m_VipLevel;
    public int VipLevel
    {
        get { return m_VipLevel; }
        set { Change(ref m_VipLevel, value, ESystemEventType.Player_VipLevel); }
    }
    public int VipLevelEXP { get; set; }
    public int MonthVipEnd { get; set; }
    public int EverVipEnd { get; set; }
    public bool IsGetMonthVipGift { get; set; }
    public int MaximumGeneral { get; set; }
    public int MaximumContacts { get; set; }
    public int MaximumEnemy { get; set; }
    private int m_ArenaPrestige;
    public int ArenaPrestige
    {
        get { return m_ArenaPrestige; }
        set { Change(ref m_ArenaPrestige, value, ESystemEventType.Player_ArenaPrestige); }
    }
    public int Icon { get; set; }
    private int m_StairsScore;
    public int StairsScore
    {
        get { return m_StairsScore; }
        set { Change(ref m_StairsScore, value, ESystemEventType.Player_StairsScore); }
    }
    private int m_StairsCurrency;
    public int StairsCurrency
    {
        get { return m_StairsCurrency; }
        set { Change(ref m_StairsCurrency, value, ESystemEventType.Player_StairsCurrency); }
    }
    private int m_MineralCurrency;
    public int MineralCurrency
    {
        get { return m_MineralCurrency; }
        set { Change(ref m_MineralCurrency, value, ESystemEventType.Player_MineralCurrency); }
    }
    private int m_FoodCurrency;
    public int FoodCurrency
    {
        get { return m_FoodCurrency; }
        set { Change(ref m_FoodCurrency, value, ESystemEventType.Player_FoodCurrency); }
    }
    private int m_EquipCurrency;
    public int EquipCurrency
    {
        get { return m_EquipCurrency; }
        set { Change(ref m_EquipCurrency, value, ESystemEventType.Player_EquipCurrency); }
    }
    private int m_Power;
    public int Power
    {
        get { return m_Power; }
        set { Change(ref m_Power, value, ESystemEventType.Player_Power); }
    }
    public int KillMonsterNum { get; set; }
    private int m_CountryBattleCross;
    public int CountryBattleCross
    {
        get { return m_CountryBattleCross; }
        set { Change(ref m_CountryBattleCross, value, ESystemEventType.Player_CrossMoney); }
    }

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
            // The row is rebuilt when the level differs from the cached one; VipLevel going from 3
            // to 4 makes the next read load row 4, and reads at an unchanged level reuse the same
            // VipEntity instance.
            if (m_VipPower == null || m_VipPowerLevel != VipLevel)
            {
                Property row = Config.Instance.GetRow(Config.Table.VIP, VipLevel);
                // A level with no VIP row gives a default VipEntity, which is cached like a real
                // row until the level changes.
                m_VipPower = row != null ? new VipEntity(row) : new VipEntity();
                m_VipPowerLevel = VipLevel;
            }
            return m_VipPower;
        }
    }
}
