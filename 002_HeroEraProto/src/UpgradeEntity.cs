using com.zalvevex.conquer.model.helper;
/// <summary>
/// One system that a role level unlocks, shown by the level-up window (Upgrade_Prompt table row,
/// the level that unlocks it and whether the role has reached it).
/// </summary>
public class UpgradeEntity
{
    private string m_Title = string.Empty;
    private string m_Descr = string.Empty;
    private string m_Icon = string.Empty;
    private int m_Level;
    private bool m_IsUnlock;

    public UpgradeEntity(Property data, int level, bool isUnlock)
    {
        m_Title = data.GetProperty<string>(PID.Title, string.Empty);
        m_Descr = data.GetProperty<string>(PID.Description, string.Empty);
        m_Icon = data.GetProperty<string>(PID.Icon, string.Empty);
        m_Level = level;
        m_IsUnlock = isUnlock;
    }

    public string Title
    {
        get { return m_Title; }
    }

    public string Descr
    {
        get { return m_Descr; }
    }

    public string Icon
    {
        get { return m_Icon; }
    }

    public int Level
    {
        get { return m_Level; }
    }

    public bool IsUnlock
    {
        get { return m_IsUnlock; }
    }
}
