/*
 * Holds one tech entry's bonuses, read from a Property config row by PID keys: an id, damage
 * amplification, damage reduction, an NPC HP value and a resource bonus, each exposed through a
 * plain get/set property.
 */
using UnityEngine;

/// <summary>
/// 科技-数据
/// </summary>
public class CnTech
{
    /// <summary>
    /// Starts at 1 and stays 1 when the constructor gets null, because only the non-null branch
    /// assigns Id.
    /// </summary>
    private int m_Id = 1;
    private float m_Amplify_Damage;
    private float m_Damage_Reduction;
    private float m_NpcHp;
    private int m_ResourceAdd;

    public CnTech(Property data)
    {
        // On a null row the error is logged and the object is still built, with every field except
        // m_Id left at zero.
        if (data != null)
        {
            Id = data.GetProperty<int>(PID.Id);
            Amplify_Damage = data.GetProperty<float>(PID.Amplify_Damage);
            Damage_Reduction = data.GetProperty<float>(PID.Damage_Reduction);
            // The NPCHp key feeds NpcHp, and the ResourceAdd key feeds ResourceAdd as an int.
            NpcHp = data.GetProperty<float>(PID.NPCHp);
            ResourceAdd = data.GetProperty<int>(PID.ResourceAdd);
        }
        else
        {
            Logger.LogError("科技配置表错误");
        }
    }

    public int Id
    {
        get { return m_Id; }
        set
        {
            m_Id = value;
        }
    }
    /// <summary>
    /// 伤害加成
    /// </summary>
    public float Amplify_Damage
    {
        get { return m_Amplify_Damage; }
        set
        {
            m_Amplify_Damage = value;
        }
    }
    /// <summary>
    /// 伤害减免
    /// </summary>
    public float Damage_Reduction
    {
        get { return m_Damage_Reduction; }
        set
        {
            m_Damage_Reduction = value;
        }
    }
    /// <summary>
    /// NPC血量降低
    /// </summary>
    public float NpcHp
    {
        get { return m_NpcHp; }
        set
        {
            m_NpcHp = value;
        }
    }
    /// <summary>
    /// 资源产量追加
    /// </summary>
    public int ResourceAdd
    {
        get { return m_ResourceAdd; }
        set
        {
            m_ResourceAdd = value;
        }
    }
  
}
