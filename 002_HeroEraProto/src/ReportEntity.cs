/// <summary>
/// One arena or stairs battle report: the opponent, whether the player won and when.
/// </summary>
public class ReportEntity
{
    public RoleEntity roleEntity = new RoleEntity();
    public bool isWin;
    public string time = string.Empty;

    /// <summary>
    /// Both report kinds carry the same fields and share Init, so they build identical entities.
    /// </summary>
    public ReportEntity(HeroEraProto.WarReport data)
    {
        Init(data.win, data.ntime, data.league_id, data.league_name, data.lev, data.icon, data.power);
    }

    public ReportEntity(HeroEraProto.WeekWarReport data)
    {
        Init(data.win, data.ntime, data.league_id, data.league_name, data.lev, data.icon, data.power);
    }

    private void Init(int win, int ntime, int id, string name, int lev, int icon, int power)
    {
        // Only 1 counts as a win; any other value is a loss.
        isWin = win == 1;
        // The UTC time is kept only as local, minute-precision display text, so the raw timestamp
        // is not kept for sorting.
        time = MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(ntime).ToString("yyyy-MM-dd HH:mm");
        roleEntity.id = id;
        roleEntity.name = name;
        roleEntity.level = lev;
        roleEntity.icon = Config.instance.GetRoleIconInId(icon);
        roleEntity.power = power;
    }
}
