/*
 * Award row read from a config Property: the constructor copies the Id, Daily_victory and Reward
 * columns into their properties, and otherwise keeps the field defaults.
 */
using UnityEngine;

public class AreItemEntityAward {

    private int m_id = 1;
    private int m_Daily_victory = 4;
    private int[] m_Reward;

    public AreItemEntityAward(Property data)
    {
        // On null data the defaults remain: Id 1, Daily_victory 4 and a null Reward array.
        if (data != null)
        {

            this.Id = data.GetProperty<int>(PID.Id);
            this.Daily_victory = data.GetProperty<int>(PID.Daily_victory);
            this.Reward = data.GetProperty<int[]>(PID.Reward);
            
        }
    } 
    public int Id
    {
        set { m_id = value; }
        get { return m_id; }
    }
    public int Daily_victory
    {
        set { m_Daily_victory = value; }
        get { return m_Daily_victory; }
    }
    public int[] Reward
    {
        set { m_Reward = value; }
        get { return m_Reward; }
    }
}
