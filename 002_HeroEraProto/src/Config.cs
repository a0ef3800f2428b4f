using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using com.zalvevex.conquer.model.helper;

/// <summary>
/// The game's config tables (on the Main object). Each table is tab-separated text named after its
/// Table member: a line whose first cell is not a number names the columns (by PID) of the rows
/// below it; each other line is a row, keyed by its first column. Rows that belong to a pair of
/// ids (type and level) also carry the columns Id1 and Id2, which GetRow(table, id1, id2) looks up. A table is read on its first use: from the config
/// that the resource update downloaded (CacheBundle.ConfigDir), else from the shipped
/// CGlobleConfig.strGameConfigPath_ folder; a table found in neither reads as empty.
/// </summary>
public partial class Config : MonoBehaviour
{
    public enum Table
    {
        Accrued_sign,
        Achieve_Task,
        Activity_AccuPay,
        Activity_DiamondUse,
        Activity_FirstCharge,
        Activity_Gift,
        Activity_GrowthFund,
        Activity_SevenDays,
        Activity_SevenDaysIndex,
        Activity_SevenDaysTask,
        Activity_VIPExp,
        Appoint,
        Buffer,
        ChatConfig,
        ChatLabel,
        Collect,
        Conditions,
        CountryBattleCity,
        CountryBattleConfig,
        CountryBattleNpc,
        CountryBattleOffice,
        CountryBattleTech,
        Country_Task,
        DailyCharge,
        DailyGift,
        DailyTask_Reward,
        Daily_Task,
        Enbu,
        Enemy,
        Equip_Break,
        EventTrace,
        Fc_Skip,
        Fight_Guide,
        Fragment,
        Friend,
        FriendValue,
        FruitList,
        HolidayTime,
        Holiday_Login,
        Hotel_General,
        Hotel_Task,
        InstanceAchieve,
        InstanceBox,
        InviteFriends,
        InviteReward,
        Language,
        LaternReward,
        LeaguePrestige,
        LevelAdd,
        LoadPrefab,
        LuckyLaBa,
        LuckyZhuanPan,
        LuckyZhuanPanCount,
        MapStoryList,
        Money_Tree,
        MysteryTree,
        MysteryTreeConfig,
        MysteryTreeStage,
        NewActivity,
        Newly_Fight,
        NoticeWord,
        Novice_Guide,
        Officer,
        Patrol_path,
        PieceChange,
        Price,
        Prompt,
        Pvp_rank,
        Pvp_victory,
        Rank,
        RankUIConfig,
        Recharge,
        Recruit,
        Relationship,
        RobAchieve,
        RobReward,
        Role_Parameter,
        Roll_General_Show,
        Scene,
        SceneResource,
        SevenDays_Login,
        ShootReward,
        ShootingCount,
        ShootingRank,
        ShopBaseConfig,
        ShopGoods,
        ShopUIConfig,
        Skip,
        SoundTable,
        Stair,
        SystemLev,
        TheKing,
        Time,
        TimeLine,
        Title,
        Union,
        UnionBattleReward,
        UnionActivityConfig,
        UnionInstance,
        UnionSkill,
        Union_Donate,
        Union_Icon,
        Union_Level,
        Union_Permission,
        Union_shop,
        Upgrade_Prompt,
        Upgrade_Prompt_Index,
        UserAgreement,
        VIP,
        VIPPackage,
        VIP_gifts,
        VipExp,
        VipPrivileges,
        Vitality,
        WaBaoRank,
        WorldBoss,
        WorldBossConfig,
        XuYuanChi,
        announcement,
        building,
        chapter_map,
        divide,
        equip,
        equip_breed,
        equip_random_attr,
        equip_str,
        exchange,
        fighting_capacity,
        general,
        general_str_Archers,
        general_str_cavalry,
        general_str_infantry,
        general_upgrade_blue,
        general_upgrade_green,
        general_upgrade_orange,
        general_upgrade_purple,
        heroPosPRM,
        item,
        mail,
        monster,
        monster_attr,
        mystery_shop,
        newLoading,
        npc_chat,
        research,
        reward,
        robot,
        robot1,
        scene_chat,
        scene_num,
        set,
        shop,
        sign,
        skill,
        skill_array,
        soldier,
        soldier_evolve,
        soldier_upgrade,
        stair_shop,
        system_open,
        training,
        training_model,
        wild_reward_add,
        wildevent,
        wildmap,
        Question,
        QuestionOpen
    }

    public enum QualityDefine
    {
        EQUALITY_WHITE = 0,
        EQUALITY_GREEN,
        EQUALITY_BLUE,
        EQUALITY_PURPLE,
        EQUALITY_GOLD,
        EQUALITY_GOLD_PLUS_1,
        EQUALITY_GOLD_PLUS_2,
        EQUALITY_RED,
    }

    private static Config s_Instance;

    private Dictionary<Table, Dictionary<int, Property>> m_Tables = new Dictionary<Table, Dictionary<int, Property>>();
    private Dictionary<Table, Dictionary<long, Property>> m_PairRows = new Dictionary<Table, Dictionary<long, Property>>();

    public static Config instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = FindObjectOfType<Config>();
            }
            return s_Instance;
        }
    }

    public static Config Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        s_Instance = this;
    }

    /// <summary>Every row of the table by its id.</summary>
    public Dictionary<int, Property> GetTable(Table table)
    {
        Dictionary<int, Property> rows;
        if (!m_Tables.TryGetValue(table, out rows))
        {
            rows = Load(table);
        }
        return rows;
    }

    /// <summary>Drops the table; the next use reads it again.</summary>
    public void ClearTable(Table table)
    {
        m_Tables.Remove(table);
        m_PairRows.Remove(table);
    }

    public Property GetRow(Table table, int id)
    {
        Property row;
        GetTable(table).TryGetValue(id, out row);
        return row;
    }

    /// <summary>The row whose Id1 and Id2 columns hold these two ids.</summary>
    public Property GetRow(Table table, int id1, int id2)
    {
        GetTable(table);
        Property row;
        m_PairRows[table].TryGetValue(PairKey(id1, id2), out row);
        return row;
    }

    /// <summary>The value of the row's first column after its id.</summary>
    public T GetColumn<T>(Table table, int id)
    {
        Property row = GetRow(table, id);
        PID first;
        if (row == null || !m_FirstValue.TryGetValue(PairKey((int)table, id), out first))
        {
            return default(T);
        }
        return row.GetProperty<T>(first);
    }

    public T GetColumn<T>(Table table, int id, PID column, T defaultValue = default(T))
    {
        Property row = GetRow(table, id);
        return row == null ? defaultValue : row.GetProperty<T>(column, defaultValue);
    }

    public T GetColumn<T>(Table table, int id1, int id2, PID column, T defaultValue = default(T))
    {
        Property row = GetRow(table, id1, id2);
        return row == null ? defaultValue : row.GetProperty<T>(column, defaultValue);
    }

    /// <summary>Adds to result each row whose column holds value.</summary>
    public void Select(Table table, PID column, int value, List<Property> result)
    {
        foreach (Property row in GetTable(table).Values)
        {
            if (row.HasProperty(column) && row.GetProperty<int>(column) == value)
            {
                result.Add(row);
            }
        }
    }

    /// <summary>A text of the Language table.</summary>
    public string GetTextById(int id)
    {
        return GetColumn<string>(Table.Language, id, PID.Value, string.Empty);
    }

    /// <summary>A tip text of the Prompt table.</summary>
    public string GetTipsTextById(int id)
    {
        return GetColumn<string>(Table.Prompt, id, PID.Text, string.Empty);
    }

    /// <summary>The row of an item id, whichever kind it is: item, equipment, general or soldier.</summary>
    public Property GetTabelInID(int id)
    {
        foreach (Table table in new[] { Table.item, Table.equip, Table.general, Table.soldier })
        {
            Property row = GetRow(table, id);
            if (row != null)
            {
                return row;
            }
        }
        return null;
    }

    public Property GetTabelRowValueInID(int id)
    {
        // an item of any kind, or an attribute (a food's Attr_Id names its attribute by id)
        return GetTabelInID(id) ?? GetRow(Table.fighting_capacity, id);
    }

    /// <summary>A text of the Language table formatted with args.</summary>
    public static string GetLanguageWithArgs(int id, params object[] args)
    {
        return string.Format(instance.GetTextById(id), args);
    }

    /// <summary>The sprite of a role's head icon (Role_Parameter's Icon).</summary>
    public string GetRoleIconInId(int id)
    {
        return GetColumn<string>(Table.Role_Parameter, id, PID.Icon, string.Empty);
    }

    /// <summary>The texture of a role's portrait (Role_Parameter's Texture).</summary>
    public string GetRoleTextureId(int id)
    {
        return GetColumn<string>(Table.Role_Parameter, id, PID.Texture, string.Empty);
    }

    /// <summary>The sprite of a league's flag.</summary>
    public string GetLeagueIconInId(int id)
    {
        return GetColumn<string>(Table.Union_Icon, id, PID.Union_Icon, string.Empty);
    }

    /// <summary>A month's English name, short ("Jan") or full.</summary>
    public string GetEnglishMonth(int month, bool shortName)
    {
        var names = System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat;
        return shortName ? names.GetAbbreviatedMonthName(month) : names.GetMonthName(month);
    }

    /// <summary>An ordinal in English: 1st, 2nd, 3rd, 4th...</summary>
    public string GetSeasonStr(int number)
    {
        int lastTwo = number % 100;
        string suffix = "th";
        if (lastTwo < 11 || lastTwo > 13)
        {
            switch (number % 10)
            {
                case 1: suffix = "st"; break;
                case 2: suffix = "nd"; break;
                case 3: suffix = "rd"; break;
            }
        }
        return number + suffix;
    }

    /// <summary>A name made of a random family name and a random given name (the RandomName list).</summary>
    public string GetRandomName()
    {
        var family = new List<string>();
        var given = new List<string>();
        foreach (string line in ReadList("RandomName"))
        {
            string[] cells = line.Split('\t');
            if (cells[0].Length > 0)
            {
                family.Add(cells[0]);
            }
            if (cells.Length > 1 && cells[1].Length > 0)
            {
                given.Add(cells[1]);
            }
        }
        if (family.Count == 0 || given.Count == 0)
        {
            return string.Empty;
        }
        return family[UnityEngine.Random.Range(0, family.Count)] + given[UnityEngine.Random.Range(0, given.Count)];
    }

    /// <summary>Whether text holds a word of the IllegalWords list (case ignored).</summary>
    public bool ContainIllegalString(string text)
    {
        foreach (string word in IllegalWords)
        {
            if (text.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>Masks each word of the IllegalWords list in the text by '*' (and answers it).</summary>
    public string ContainAndReplaceIllegalString(ref string text)
    {
        foreach (string word in IllegalWords)
        {
            int at;
            while ((at = text.IndexOf(word, StringComparison.OrdinalIgnoreCase)) >= 0)
            {
                text = text.Substring(0, at) + new string('*', word.Length) + text.Substring(at + word.Length);
            }
        }
        return text;
    }

    /// <summary>Whether the text is empty or only white space.</summary>
    public bool ContainAllSpace(string text)
    {
        return string.IsNullOrEmpty(text) || text.Trim().Length == 0;
    }

    private List<string> m_IllegalWords;

    List<string> IllegalWords
    {
        get
        {
            if (m_IllegalWords == null)
            {
                m_IllegalWords = new List<string>();
                foreach (string line in ReadList("IllegalWords"))
                {
                    if (line.Trim().Length > 0)
                    {
                        m_IllegalWords.Add(line.Trim());
                    }
                }
            }
            return m_IllegalWords;
        }
    }

    /// <summary>The text of a table that the resource update downloaded, if there is one.</summary>
    static partial void ReadDownloaded(string name, ref string text);

    /// <summary>The lines of a word list shipped beside the tables.</summary>
    static string[] ReadList(string name)
    {
        string text = ReadTable(name);
        return string.IsNullOrEmpty(text) ? new string[0] : text.Replace("\r\n", "\n").Split('\n');
    }

    /// <summary>Each row's first column after its id, by PairKey(table, id).</summary>
    private Dictionary<long, PID> m_FirstValue = new Dictionary<long, PID>();

    static long PairKey(int id1, int id2)
    {
        return ((long)id1 << 32) | (uint)id2;
    }

    Dictionary<int, Property> Load(Table table)
    {
        var rows = new Dictionary<int, Property>();
        var pairs = new Dictionary<long, Property>();
        m_Tables[table] = rows;
        m_PairRows[table] = pairs;
        string text = ReadTable(table.ToString());
        if (string.IsNullOrEmpty(text))
        {
            return rows;
        }
        string[] lines = text.Replace("\r\n", "\n").Split('\n');
        PID?[] columns = null;
        foreach (string line in lines)
        {
            if (line.Trim().Length == 0)
            {
                continue;
            }
            string[] cells = line.Split('\t');
            int key;
            if (!int.TryParse(cells[0].Trim(), out key))
            {
                // a line not starting with an id names the columns of the rows below it
                columns = new PID?[cells.Length];
                for (int i = 0; i < cells.Length; i++)
                {
                    PID id;
                    if (Enum.TryParse(cells[i].Trim(), false, out id) && Enum.IsDefined(typeof(PID), id))
                    {
                        columns[i] = id;
                    }
                    else if (i > 0)
                    {
                        Logger.LogError("Config {0}: column {1} is no PID", table, cells[i]);
                    }
                }
                continue;
            }
            if (columns == null)
            {
                Logger.LogError("Config {0}: row {1} comes before the column names", table, key);
                continue;
            }
            var values = new Dictionary<PID, string>();
            for (int i = 0; i < cells.Length && i < columns.Length; i++)
            {
                if (columns[i].HasValue)
                {
                    values[columns[i].Value] = cells[i];
                }
            }
            var row = new Property(values);
            rows[key] = row;
            if (columns.Length > 1 && columns[1].HasValue)
            {
                m_FirstValue[PairKey((int)table, key)] = columns[1].Value;
            }
            if (row.HasProperty(PID.Id1) && row.HasProperty(PID.Id2))
            {
                pairs[PairKey(row.GetProperty<int>(PID.Id1), row.GetProperty<int>(PID.Id2))] = row;
            }
        }
        return rows;
    }

    /// <summary>The table's text: the downloaded config first, else the shipped one.</summary>
    static string ReadTable(string name)
    {
        string downloaded = null;
        ReadDownloaded(name, ref downloaded);
        if (downloaded != null)
        {
            return downloaded;
        }
        TextAsset asset = Resources.Load(CGlobleConfig.strGameConfigPath_ + "/" + name, typeof(TextAsset)) as TextAsset;
        return asset == null ? null : asset.text;
    }
}
