/// <summary>Utils' check of a table row's limits against the player (as the shop checks its goods).</summary>
public partial class Utils
{
    /// <summary>
    /// Checks the limits of a row (the row of id, or of id and subId when subId is set) against the
    /// player: result tells whether all are met; desc is the text of the first one not met, or of the
    /// first one set when all are. A limit of 0 is not set.
    /// </summary>
    public static void CheckCondition(int id, Config.Table table, out bool result, out string desc, int subId, PID[] limits)
    {
        result = true;
        desc = string.Empty;
        Property row = subId == 0 ? Config.instance.GetRow(table, id) : Config.instance.GetRow(table, id, subId);
        if (row == null)
        {
            return;
        }
        PlayerAttributeEntity player = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
        foreach (PID limit in limits)
        {
            int value = row.GetProperty<int>(limit, 0);
            if (value == 0)
            {
                continue;
            }
            int held;
            int textId;
            object shown = value;
            switch (limit)
            {
                case PID.Fame_limit: held = player.ArenaPrestige; textId = 4105; break;
                case PID.Level_Limit: held = player.Level; textId = 4101; break;
                case PID.VipLevel_limit: held = player.VipLevel; textId = 4102; break;
                case PID.Chapter_map_limit: held = MonoSingleton<LevelDataManager>.instance.CurrentMaxLevelId; textId = 4103; break;
                case PID.Pay_limit: held = player.CumulativeDiamond; textId = 4206; break;
                case PID.Wild_map_limit:
                    held = player.MapId;
                    textId = 4104;
                    shown = Config.instance.GetColumn<string>(Config.Table.wildmap, value, PID.Name, value.ToString());
                    break;
                default: continue;
            }
            bool met = held >= value;
            if (desc.Length == 0 || (result && !met))
            {
                desc = string.Format(Config.instance.GetTextById(textId), shown);
            }
            result = result && met;
        }
    }
}
