/// <summary>
/// One activity of the activity hall, read from its WorldBossConfig row. IsActiveStart is kept by
/// ActivityDataManage while the activity's time period runs.
/// </summary>
public class ActivityData
{
    private int m_ActivityID;
    private string m_ActivityIcon = string.Empty;
    private string m_ActivityNameIcon = string.Empty;
    private string m_Description = string.Empty;
    private string m_TimeDescription = string.Empty;
    private int m_HelpID;
    private int m_Level;
    private int m_RewardShow;
    private int m_Priority;
    /// <summary>
    /// The panel names start as the text "null" rather than a null reference, and the constructor
    /// passes the same text as the fallback when it reads the row.
    /// </summary>
    private string m_ActivePanal = "null";
    private string m_RewardPanal = "null";
    /// <summary>
    /// Starts as an empty array, so TimeArr is never null, even when no row is found.
    /// </summary>
    private int[] m_TimeArr = new int[0];
    private bool m_IsActiveStart;

    public ActivityData(int id)
    {
        m_ActivityID = id;
        // With no row for this id, every field keeps its initial value: empty texts, zero numbers,
        // "null" panel names and an empty time array, while ActivityID still holds the id.
        Property data = Config.instance.GetRow(Config.Table.WorldBossConfig, id);
        if (data != null)
        {
            m_ActivityIcon = data.GetProperty<string>(PID.Icon);
            m_ActivityNameIcon = data.GetProperty<string>(PID.NameIcon);
            m_Description = data.GetProperty<string>(PID.Description);
            m_TimeDescription = data.GetProperty<string>(PID.Desc);
            m_HelpID = data.GetProperty<int>(PID.HelpID);
            m_Level = data.GetProperty<int>(PID.Level);
            m_RewardShow = data.GetProperty<int>(PID.RewardShow);
            m_Priority = data.GetProperty<int>(PID.Priority);
            m_ActivePanal = data.GetProperty<string>(PID.UI_Main, "null");
            m_RewardPanal = data.GetProperty<string>(PID.UI_Reward, "null");
            // The time array is replaced only by a non-null array from the row; otherwise the
            // empty one stays.
            int[] time = data.GetProperty<int[]>(PID.Time);
            if (time != null)
                m_TimeArr = time;
        }
    }

    /// <summary>
    /// These properties are read-only and fixed once the constructor has run; only IsActiveStart
    /// changes afterwards.
    /// </summary>
    public int ActivityID { get { return m_ActivityID; } }
    public string ActivityIcon { get { return m_ActivityIcon; } }
    public string ActivityNameIcon { get { return m_ActivityNameIcon; } }
    public string Description { get { return m_Description; } }
    public string TimeDescription { get { return m_TimeDescription; } }
    public int HelpID { get { return m_HelpID; } }
    public int Level { get { return m_Level; } }
    public int RewardShow { get { return m_RewardShow; } }
    public int Priority { get { return m_Priority; } }
    public string ActivePanal { get { return m_ActivePanal; } }
    public string RewardPanal { get { return m_RewardPanal; } }
    public int[] TimeArr { get { return m_TimeArr; } }

    public bool IsActiveStart
    {
        get { return m_IsActiveStart; }
        set { m_IsActiveStart = value; }
    }
}
