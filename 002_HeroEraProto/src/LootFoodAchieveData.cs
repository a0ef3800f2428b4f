using System.Collections.Generic;

/// <summary>
/// One rob granary achievement row: the grain to reach, its rewards and description, and whether
/// it has been claimed (set by LootFoodDataManage from the claimed index).
/// </summary>
public class LootFoodAchieveData
{
    private int m_Id;
    private int m_FoodNum;
    private string m_FoodRewardDescription = string.Empty;
    private List<int[]> m_RewardsData = new List<int[]>();
    private bool m_IsGet;

    public LootFoodAchieveData(Property data)
    {
        m_Id = data.GetProperty<int>(PID.Id);
        m_FoodNum = data.GetProperty<int>(PID.Num);
        m_FoodRewardDescription = data.GetProperty<string>(PID.Description);
        List<int[]> rewards = data.GetProperty<List<int[]>>(PID.Reward);
        if (rewards != null)
            m_RewardsData = rewards;
    }

    public int Id { get { return m_Id; } }
    public int FoodNum { get { return m_FoodNum; } }
    public string FoodRewardDescription { get { return m_FoodRewardDescription; } }
    public List<int[]> RewardsData { get { return m_RewardsData; } }
    public bool IsGet { get { return m_IsGet; } set { m_IsGet = value; } }
}
