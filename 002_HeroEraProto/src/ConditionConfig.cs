/*
 * Loads the condition table on first access and keeps it for later calls. GetLevelByID looks
 * through a condition's ConditionValue entries and returns the value paired with code 1, or 0 if
 * there is none.
 */
using System.Collections.Generic;

public class ConditionConfig : ISingleton<ConditionConfig>
{
    /// <summary>
    /// 条件表的配置信息
    /// </summary>
    private Dictionary<int, Property> conditionConfig_;
    public Dictionary<int, Property> conditionConfig
    {
        get
        {
            if (conditionConfig_ == null)
            {
                conditionConfig_ = Config.Instance.GetTable(Config.Table.Conditions);
            }
            return conditionConfig_;
        }
    }


    /// <summary>
    /// Each entry is read as a [code, value] pair, and the first entry with code 1 wins, so
    /// {{2,7},{1,30}} returns 30. An unknown conditionID throws from the dictionary indexer before
    /// the list is read.
    /// </summary>
    public int GetLevelByID(int conditionID)
    {
        List<int[]> list = conditionConfig[conditionID].GetProperty<List<int[]>>(PID.ConditionValue);
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i][0] == 1)
                {
                    return list[i][1];
                }
            }
        }
        return 0;
    }

}
