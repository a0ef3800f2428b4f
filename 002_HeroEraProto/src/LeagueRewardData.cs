/*
 * Holds one league reward tier read from a config row: the reward list, its description and two
 * bounds named left and right. The bounds have private setters, so only the Property constructor
 * fills them. The parameterless constructor leaves an empty list and zero bounds.
 */
using System.Collections.Generic;

public class LeagueRewardData
{
    /// <summary>
    /// Each array is one reward entry as stored under PID.Reward; the Property constructor replaces
    /// this list with the row's own list.
    /// </summary>
    private List<int[]> _RewardsData = new List<int[]>();
    private string _RewardsDescription = string.Empty;

    private int rewardleft;
    private int rewardRight;

    public LeagueRewardData() { }

    public LeagueRewardData(Property data)
    {
        RewardsData = data.GetProperty<List<int[]>>(PID.Reward);
        RewardsDescription = data.GetProperty<string>(PID.Description);
        Rewardleft = data.GetProperty<int>(PID.Rewardleft);
        RewardRight = data.GetProperty<int>(PID.RewardRight);
    }

    public int Rewardleft
    {
        get
        {
            return rewardleft;
        }
        private set
        {
            rewardleft = value;
        }
    }

    public int RewardRight
    {
        get
        {
            return rewardRight;
        }
        private set
        {
            rewardRight = value;
        }
    }

    public List<int[]> RewardsData
    {
        get
        {
            return _RewardsData;
        }
        set
        {
            _RewardsData = value;
        }
    }

    public string RewardsDescription
    {
        get
        {
            return _RewardsDescription;
        }
        set
        {
            _RewardsDescription = value;
        }
    }
}
