using com.zalvevex.conquer.model.helper;
using System.Collections.Generic;

/// <summary>
/// One row of the recruiting hall (Recruit table): the hero offered and what recruiting costs.
/// </summary>
public class HeroRecruit
{
    private int m_Id;
    private int m_HeroId;
    private List<int[]> m_Cost = new List<int[]>();

    public HeroRecruit(Property data)
    {
        m_Id = data.GetProperty<int>(PID.Id);
        m_HeroId = data.GetProperty<int>(PID.HeroId);
        m_Cost = data.GetProperty<List<int[]>>(PID.Reward) ?? new List<int[]>();
    }

    public int Id
    {
        get { return m_Id; }
    }

    public int HeroId
    {
        get { return m_HeroId; }
    }

    public List<int[]> Cost
    {
        get { return m_Cost; }
    }
}
