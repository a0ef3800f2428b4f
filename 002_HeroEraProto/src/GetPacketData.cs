/// <summary>
/// 获取红包数据类
/// </summary>
public class GetPacketData
{
    /// <summary>
    /// Backing fields for the properties below. The setters store whatever they get, so Name may be
    /// null and both ints may hold any value.
    /// </summary>
    private string m_Name;
    private int m_IconString;

    private int m_DiamondNum;

    public string Name
    {
        get { return m_Name; }
        set { m_Name = value; }
    }

    public int IconString
    {
        get { return m_IconString; }
        set { m_IconString = value; }
    }

    public int DiamondNum
    {
        get { return m_DiamondNum; }
        set { m_DiamondNum = value; }
    }
}
