using com.zalvevex.conquer.model.helper;
using System.Collections.Generic;

/// <summary>
/// One row of the recruiting hall (Recruit table): the hero offered and what recruiting costs.
/// </summary>
public class HeroRecruit
{
    private int m_Id;
    private int m_HeroId;
    private int m_Bottom;
    private int m_Top;
    private List<int[]> m_Cost = new List<int[]>();

    public HeroRecruit(Property data)
    {
        m_Id = data.GetProperty<int>(PID.Id);
        m_HeroId = data.GetProperty<int>(PID.HeroId);
        int[] favor = data.GetProperty<int[]>(PID.FavorValue);
        if (favor != null && favor.Length >= 2)
        {
            m_Bottom = favor[0];
            m_Top = favor[1];
        }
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

    /// <summary>
    /// Favor up to which the hero only talks.
    /// </summary>
    public int Bottom
    {
        get { return m_Bottom; }
    }

    /// <summary>
    /// Favor the hero needs to join; the progress bar is favor over Top.
    /// </summary>
    public int Top
    {
        get { return m_Top; }
    }

    public List<int[]> Cost
    {
        get { return m_Cost; }
    }
}
