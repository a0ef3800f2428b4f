using com.zalvevex.conquer.model.helper;
/// <summary>
/// One day of the holiday sign-in (Holiday_Login table). IsGet: 0 claimable today, 1 not yet,
/// 2 claimed.
/// </summary>
public class Holiday
{
    private int m_Id;
    private int[] m_Reward = new int[0];
    private int[] m_RewardNum = new int[0];
    private int m_IsGet = 1;

    public Holiday(Property data)
    {
        m_Id = data.GetProperty<int>(PID.Id);
        m_Reward = data.GetProperty<int[]>(PID.ItemId) ?? new int[0];
        m_RewardNum = data.GetProperty<int[]>(PID.ItemNum) ?? new int[0];
    }

    public int Id
    {
        get { return m_Id; }
    }

    public int[] Reward
    {
        get { return m_Reward; }
    }

    public int[] RewardNum
    {
        get { return m_RewardNum; }
    }

    public int IsGet
    {
        get { return m_IsGet; }
        set { m_IsGet = value; }
    }
}
