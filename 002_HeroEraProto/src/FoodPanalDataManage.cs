using System.Collections.Generic;

/// <summary>
/// The cookbook of the kitchen: each food of the item table that has materials is a recipe, by the
/// food's id.
/// </summary>
public class FoodPanalDataManage : MonoSingleton<FoodPanalDataManage>
{
    private Dictionary<int, JL_CreatFood> m_Cookbook = new Dictionary<int, JL_CreatFood>();

    public Dictionary<int, JL_CreatFood> CookbookDataDictionary
    {
        get { return m_Cookbook; }
    }

    protected override void Init()
    {
        m_Cookbook.Clear();
        foreach (var row in Config.instance.GetTable(Config.Table.item))
        {
            if (row.Value.GetProperty<List<int[]>>(PID.Material).Count > 0)
            {
                m_Cookbook[row.Key] = new JL_CreatFood(row.Value);
            }
        }
    }
}
