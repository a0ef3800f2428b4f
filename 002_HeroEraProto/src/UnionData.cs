/*
 * Holds entries built from a configuration row (Property). UnionData keeps one reward's id,
 * amount, completion and weight. UnionActivityData keeps an activity's id, icon names,
 * description, tips and clear level. Each constructor copies fields from the row by PID key. When
 * the row is null, no exception is thrown: every field keeps its default (0 or null) and a tip
 * text is shown for three seconds.
 */
using UnityEngine;

public class UnionData
{
    #region Member
    private int m_Reward_ID;

    private int m_Num;

    private int m_Completion;

    private int m_Weight;

    #endregion
    #region Property
    public UnionData(Property data)
    {
        if (data != null)
        {
            Reward_ID = data.GetProperty<int>(PID.Reward);
            Num = data.GetProperty<int>(PID.Num);
            Completion = data.GetProperty<int>(PID.Completion);
            Weight = data.GetProperty<int>(PID.Weight);
        }
        else
        {
            // The object is still created, so callers receive zeros rather than an exception and
            // must not rely on a null check.
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40233), 3.0f, 0);
        }
    }
    public int Reward_ID { get { return m_Reward_ID; } set { m_Reward_ID = value; } }
    /// <summary>
    /// Every UnionData property has a public setter, so values can be changed after construction.
    /// </summary>
    public int Num { get { return m_Num; } set { m_Num = value; } }
    public int Completion { get { return m_Completion; }  set { m_Completion = value;  } }
    public int Weight { get { return m_Weight; } set { m_Weight = value; }  }
    #endregion
}

public class UnionActivityData
{
    #region Member
    private int m_UnionActivityId;

    private string m_UnionActivityIcon;

    private string m_UnionActivityNameIcon;

    private string m_UnionActivityDescription;

    private int m_UnionActivityclearLevel;

    private string m_UnionActivityTips;

    #endregion
    #region Property
    public UnionActivityData(Property data)
    {
        if (data != null)
        {
            UnionActivityId = data.GetProperty<int>(PID.Id);
            UnionActivityTips = data.GetProperty<string>(PID.Tips);
            UnionActivityIcon = data.GetProperty<string>(PID.Icon);
            UnionActivityNameIcon = data.GetProperty<string>(PID.NameIcon);
            UnionActivityDescription = data.GetProperty<string>(PID.Description);
            UnionActivityclearLevel = data.GetProperty<int>(PID.Level);
        }
        else
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40234), 3.0f, 0);
        }
    }
    /// <summary>
    /// The setters here are private except UnionActivityTips, so only the tips text can change
    /// after construction.
    /// </summary>
    public int UnionActivityId { get { return m_UnionActivityId; } private set { m_UnionActivityId = value; } }
    public string UnionActivityIcon { get { return m_UnionActivityIcon; } private set { m_UnionActivityIcon = value; } }
    public string UnionActivityNameIcon { get { return m_UnionActivityNameIcon; } private set { m_UnionActivityNameIcon = value; } }
    public string UnionActivityDescription { get { return m_UnionActivityDescription; }  private set { m_UnionActivityDescription = value;   } }
    public int UnionActivityclearLevel { get { return m_UnionActivityclearLevel; } private set { m_UnionActivityclearLevel = value;   } }
    public string UnionActivityTips { get { return m_UnionActivityTips; } set { m_UnionActivityTips = value; } }
    #endregion
}
