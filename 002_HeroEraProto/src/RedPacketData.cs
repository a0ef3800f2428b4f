/// <summary>
/// Plain record for one red packet: ID, name, icon ID and OnlyRedID, each a property over a private
/// field with no checks. The ints default to 0 and Name to null until set.
/// </summary>
public class RedPacketData
{
    private int m_Id;
    private string m_Name;
    private int m_IconId;
    private int m_OnlyRedID;

    public int Id
    {
        get { return m_Id; }
        set { m_Id = value; }
    }
    public string Name
    {
        get { return m_Name; }
        set { m_Name = value; }
    }
    public int IconId
    {
        get { return m_IconId; }
        set { m_IconId = value; }
    }
    /// <summary>
    /// 唯一ID 每天唯一ID一样
    /// </summary>
    public int OnlyRedID
    {
        get { return m_OnlyRedID; }
        set { m_OnlyRedID = value; }
    }
}
