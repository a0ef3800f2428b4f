/// <summary>
/// One stairs grade and its rewards: two daily and two season items, and whether today's and this
/// season's reward are the ones the server flags as due.
/// </summary>
public class RewardEntity
{
    public int id;
    public string icon = string.Empty;
    public string name = string.Empty;
    public ItemEntity daliy_1;
    public ItemEntity daliy_2;
    public ItemEntity season_1;
    public ItemEntity season_2;
    public bool dailyReward;
    public bool seasonReward;
}
