using com.zalvevex.conquer.model.helper;

/// <summary>
/// One reward row of a listed activity (accumulated pay, diamond use, seven-day login, level, growth
/// fund...). JudgeValue is the threshold to reach and the value a claim names; IsGet is set from
/// the server's claimed list; SevenActive is the seven-day state (0 claimed, 1 claimable, 2 locked).
/// </summary>
public class Activity
{
    private ActiveType m_Type;
    private int m_ID;
    private string m_Description = string.Empty;
    private int m_JudgeValue;
    private int[] m_RewardID = new int[0];
    private int[] m_RewardNum = new int[0];
    private bool m_IsGet;
    private int m_SevenActive = 2;

    public Activity(ActiveType type, Property data)
    {
        m_Type = type;
        m_ID = data.GetProperty<int>(PID.Id);
        m_Description = data.GetProperty<string>(PID.Description, string.Empty);
        m_JudgeValue = data.GetProperty<int>(PID.Condition);
        m_RewardID = data.GetProperty<int[]>(PID.ItemId) ?? new int[0];
        m_RewardNum = data.GetProperty<int[]>(PID.ItemNum) ?? new int[0];
    }

    public ActiveType Type
    {
        get { return m_Type; }
    }

    public int ID
    {
        get { return m_ID; }
    }

    public string Description
    {
        get { return m_Description; }
    }

    public int JudgeValue
    {
        get { return m_JudgeValue; }
    }

    /// <summary>
    /// The reward items, matched by index with RewardNum.
    /// </summary>
    public int[] RewardID
    {
        get { return m_RewardID; }
    }

    public int[] RewardNum
    {
        get { return m_RewardNum; }
    }

    public bool IsGet
    {
        get { return m_IsGet; }
        set { m_IsGet = value; }
    }

    public int SevenActive
    {
        get { return m_SevenActive; }
        set { m_SevenActive = value; }
    }
}
