/// <summary>
/// 七日活动数据
/// </summary>
public class SevenDayActiveData
{
    #region 重写

    /// <summary>
    /// 是否选中
    /// </summary>
    private bool isSelect = false;

    //是不是第一次弹出窗口
    private bool m_IsFirstSeventDayPrompt = true;

    /// <summary>
    /// 奖励状态
    /// </summary>
    private int taskIsFinish = 1;//是否已经领取奖励

    /// <summary>
    /// ID
    /// </summary>
    private int iD = 0;

    /// <summary>
    /// 任务完成数量
    /// </summary>
    private int taskFinishValue = 0;

    /// <summary>
    /// 领取剩余次数
    /// </summary>
    private int residueNum = 0;

    /// <summary>
    /// 活动数据
    /// </summary>
    private Property activeData = new Property();//奖励物品

    #endregion


    /// <summary>
    /// ActiveData keeps the empty Property from its field initializer, and TaskIsFinish stays at
    /// its initial 1.
    /// </summary>
    public SevenDayActiveData()
    {
        ID = 0;
    }

    /// <summary>
    /// The ID is taken from the caller rather than from the data, and the reward state is reset to
    /// 1.
    /// </summary>
    public SevenDayActiveData(int id,Property _Data)
    {
        ID = id;
        ActiveData = _Data;
        TaskIsFinish = 1;

    }

    public SevenDayActiveData(Property _Data)
    {
        // The ID is read out of the property bag under PID.Id, so it always matches the data it
        // wraps.
        ID = _Data.GetProperty<int>(PID.Id);
        ActiveData = _Data;
        TaskIsFinish = 1;

    }

    public bool IsSelect
    {
        get { return isSelect; }
        set { isSelect = value; }
    }

    public bool IsFirstSeventDayPrompt
    {
        get { return m_IsFirstSeventDayPrompt; }
        set { m_IsFirstSeventDayPrompt = value; }
    }

    public int ID { get { return iD; } set { iD = value; } }

    public int TaskFinishValue { get { return taskFinishValue; } set { taskFinishValue = value; } }

    public int ResidueNum { get { return residueNum; } set { residueNum = value; } }

    public int TaskIsFinish { get { return taskIsFinish; } set { taskIsFinish = value; } }

    /// <summary>
    /// The setter is private, so only the constructors can replace the wrapped Property.
    /// </summary>
    public Property ActiveData { get { return activeData; } private set { activeData = value; } }

}
