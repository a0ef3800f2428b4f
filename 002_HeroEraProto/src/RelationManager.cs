/// <summary>
/// Holds the player's own relation data; G_Mydatainfo.G_CREATECHARACTERTIMER is the
/// "serverId_createTime" mark of the player's character, set when the character enters the game.
/// </summary>
public class RelationManager
{
    private static RelationManager m_Instance;

    public static RelationManager Instance()
    {
        if (m_Instance == null)
            m_Instance = new RelationManager();
        return m_Instance;
    }

    public MyDataInfo G_Mydatainfo = new MyDataInfo();

    public class MyDataInfo
    {
        public string G_CREATECHARACTERTIMER = string.Empty;
    }
}
