using System.Collections.Generic;

/// <summary>
/// One cookbook recipe: the materials it takes (item id and count pairs) and its gold and gem
/// cost.
/// </summary>
public class JL_CreatFood
{
    private List<int[]> m_FoodCreatMaterial = new List<int[]>();
    private int m_FoodCreatGold;
    private int m_FoodCreatGem;

    public JL_CreatFood(Property data)
    {
        List<int[]> material = data.GetProperty<List<int[]>>(PID.Material);
        if (material != null)
            m_FoodCreatMaterial = material;
        m_FoodCreatGold = data.GetProperty<int>(PID.NeedGold);
        m_FoodCreatGem = data.GetProperty<int>(PID.Diamond);
    }

    public List<int[]> FoodCreatMaterial { get { return m_FoodCreatMaterial; } }
    public int FoodCreatGold { get { return m_FoodCreatGold; } }
    public int FoodCreatGem { get { return m_FoodCreatGem; } }
}
