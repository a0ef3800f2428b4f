using com.zalvevex.conquer.model.helper;
/// <summary>
/// One item of the wishing pool (XuYuanChi table): Limit is the item id, Num how many a wish gives.
/// </summary>
public class WillWishData
{
    private int m_Id;
    private int m_Limit;
    private int m_Num;

    public WillWishData()
    {
    }

    public WillWishData(Property data)
    {
        m_Id = data.GetProperty<int>(PID.Id);
        m_Limit = data.GetProperty<int>(PID.ItemId);
        m_Num = data.GetProperty<int>(PID.Num);
    }

    public int Id
    {
        get { return m_Id; }
        set { m_Id = value; }
    }

    public int Limit
    {
        get { return m_Limit; }
    }

    public int Num
    {
        get { return m_Num; }
    }
}
