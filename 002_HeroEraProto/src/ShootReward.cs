/*
 * Holds one reward tier read from a Property row: its id, the shot count that reaches it, a
 * description and the reward entries as int arrays. RewardType starts at 1 and changes only
 * through its setter, which other code calls.
 */
using com.zalvevex.conquer.model.helper;
using System.Collections.Generic;

/// <summary>
/// One reward of the shooting activity (ShootingCount table), reached at ShootNum shots.
/// RewardType: 0 claimable, 1 not reached, 2 claimed.
/// </summary>
public class ShootReward
{
    private int m_RewardID;
    private int m_ShootNum;
    private string m_Description = string.Empty;
    private List<int[]> m_RewardData = new List<int[]>();
    private int m_RewardType = 1;

    public ShootReward(Property data)
    {
        m_RewardID = data.GetProperty<int>(PID.Id);
        m_ShootNum = data.GetProperty<int>(PID.Num);
        m_Description = data.GetProperty<string>(PID.Description, string.Empty);
        // A row with no reward list gets an empty list, so callers can loop over RewardData
        // without a null check.
        m_RewardData = data.GetProperty<List<int[]>>(PID.Reward) ?? new List<int[]>();
    }

    public int RewardID
    {
        get { return m_RewardID; }
    }

    public int ShootNum
    {
        get { return m_ShootNum; }
    }

    public string Description
    {
        get { return m_Description; }
    }

    public List<int[]> RewardData
    {
        get { return m_RewardData; }
    }

    public int RewardType
    {
        get { return m_RewardType; }
        set { m_RewardType = value; }
    }
}
