/// <summary>
/// One raid on the player's granary: who robbed it, how much grain was lost and when. Id is the
/// record a revenge is started on, RivalId the robber's role id.
/// </summary>
public class HayEntity
{
    private int m_Id;
    private int m_RivalId;
    private string m_Name = string.Empty;
    private int m_Level;
    private string m_Icon = string.Empty;
    private int m_Power;
    private int m_LootStraw;
    private string m_Time = string.Empty;

    public HayEntity(HeroEraProto.GrainRecordUnitMsg data)
    {
        Init(data.record_id, data.object_id, data.object_name, data.object_lev, data.object_icon, data.object_power, data.num, data.ntime);
    }

    public HayEntity(HeroEraProto.AddGrainRecordMsg data)
    {
        Init(data.record_id, data.object_id, data.object_name, data.object_lev, data.object_icon, data.object_power, data.num, data.ntime);
    }

    private void Init(int id, int rivalId, string name, int level, int icon, int power, int num, int ntime)
    {
        m_Id = id;
        m_RivalId = rivalId;
        m_Name = name;
        m_Level = level;
        m_Icon = Config.instance.GetRoleIconInId(icon);
        m_Power = power;
        m_LootStraw = num;
        m_Time = MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(ntime).ToString("yyyy-MM-dd HH:mm");
    }

    public int Id { get { return m_Id; } }
    public int RivalId { get { return m_RivalId; } }
    public string Name { get { return m_Name; } }
    public int Level { get { return m_Level; } }
    public string Icon { get { return m_Icon; } }
    public int Power { get { return m_Power; } }
    public int LootStraw { get { return m_LootStraw; } }
    public string Time { get { return m_Time; } }
}
