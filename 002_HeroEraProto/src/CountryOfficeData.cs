/*
 * Describes one official rank: the exploit and ranking it requires, its name and icon, the attack
 * and resource bonuses it grants, and two reward lists, all filled from a Property config row. The
 * parameterless constructor leaves strings and lists null and ints at zero, and callers fill that
 * object through the public setters. Id has a private setter, so the Property constructor is the
 * only place outside the field initializer where an Id is set.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 官职信息
/// </summary>
public class CountryOfficeData
{
    
    private int m_Id;   //官职ID
    private string m_Name;  //官职名
    private int m_Exploit;  //军功要求
    private int m_Rank;     //排名要求
    private string m_Icon;  //图标
    private int m_AddAttack;    //攻击
    private int m_AddResource;  //资源
    /// <summary>
    /// Each int[] in these lists is one reward entry; this class stores the lists as GetProperty
    /// returns them and never reads their contents.
    /// </summary>
    private List<int[]> m_RewardsData;  //奖励
    private List<int[]> m_CountryBattleWinReward;   //每月胜利奖励

    public CountryOfficeData(){}
    public CountryOfficeData(Property data)
    {
        // A null row is skipped silently, with no log as in CnTech, which leaves Id at 0 and Name,
        // Icon and both reward lists null, so callers must allow for null lists.
        if (data!=null)
        {
            this.Id = data.GetProperty<int>(PID.Id);
            this.Name = data.GetProperty<string>(PID.Name);
            // Exploit and Rank are read from the ConditionExploit and ConditionRank keys, so they
            // hold the thresholds for getting the office, not the player's own values.
            this.Exploit = data.GetProperty<int>(PID.ConditionExploit);
            this.Rank = data.GetProperty<int>(PID.ConditionRank);
            this.Icon = data.GetProperty<string>(PID.Icon);
            // AddAttack reads the AttackAdd key, and AddResource reads ResourceAdd, the same key
            // CnTech uses for its resource bonus.
            this.AddAttack = data.GetProperty<int>(PID.AttackAdd);
            this.AddResource = data.GetProperty<int>(PID.ResourceAdd);
            this.RewardsData = data.GetProperty<List<int[]>>(PID.Reward);
            this.CountryBattleWinReward = data.GetProperty<List<int[]>>(PID.CountryBattleWinReward);
        }
    }
    /// <summary>
    /// ID
    /// </summary>
    public int Id
    {
        get { return m_Id; }
        // Private, so code outside this class can read Id but can only get one set by building
        // from a Property.
        private set
        {
            m_Id = value;
        }
    }
    public string Name
    {
        get { return m_Name; }
        set {
            m_Name = value;
        }
    }
    public int Exploit
    {
        get { return m_Exploit; }
        set
        {
            m_Exploit = value;
        }
    }
    /// <summary>
    /// 所需排行
    /// </summary>
    public int Rank
    {
        get { return m_Rank; }
        set
        {
            m_Rank = value;
        }
    }
    public string Icon
    {
        get { return m_Icon; }
        set
        {
            m_Icon = value;
        }
    }
    /// <summary>
    /// 攻击力增益
    /// </summary>
    public int AddAttack
    {
        get { return m_AddAttack; }
        set
        {
            m_AddAttack = value;
        }
    }
    /// <summary>
    /// 资源增益
    /// </summary>
    public int AddResource
    {
        get { return m_AddResource; }
        set
        {
            m_AddResource = value;
        }
    }
    /// <summary>
    /// 军功奖励
    /// </summary>
    public List<int[]> RewardsData
    {
        get { return m_RewardsData; }
        set
        {
            m_RewardsData = value;
        }
    }
    public List<int[]> CountryBattleWinReward
    {
        get { return m_CountryBattleWinReward; }
        set
        {
            m_CountryBattleWinReward = value;
        }
    }

}
