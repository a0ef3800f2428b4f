using com.zalvevex.conquer.model.helper;
using System.Collections.Generic;

/// <summary>
/// One tier of the daily recharge activity (DailyCharge table); Id is the tier's 1-based number.
/// </summary>
public class RechargeData
{
    private int m_Id;
    private List<int[]> m_Reward = new List<int[]>();
    private int m_Charge;
    private int[] m_HeroFavor = new int[2];
    private bool m_IsSelect;

    public RechargeData(Property data)
    {
        m_Id = data.GetProperty<int>(PID.Id);
        m_Reward = data.GetProperty<List<int[]>>(PID.Reward) ?? new List<int[]>();
        m_Charge = data.GetProperty<int>(PID.Charge);
        int[] favor = data.GetProperty<int[]>(PID.HeroFavor);
        if (favor != null && favor.Length >= 2)
        {
            m_HeroFavor = favor;
        }
    }

    public int Id
    {
        get { return m_Id; }
    }

    public List<int[]> Reward
    {
        get { return m_Reward; }
    }

    /// <summary>
    /// The recharge money this tier needs.
    /// </summary>
    public int Charge
    {
        get { return m_Charge; }
    }

    /// <summary>
    /// {hero id, favor the tier gives that hero}.
    /// </summary>
    public int[] HeroFavor
    {
        get { return m_HeroFavor; }
    }

    public bool IsSelect
    {
        get { return m_IsSelect; }
        set { m_IsSelect = value; }
    }
}
