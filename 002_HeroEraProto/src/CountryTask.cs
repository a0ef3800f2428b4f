/*
 * Holds one country task from a Property config row: its type, description, city values, required
 * count, rewards and the country of a siege. IsGet is a claim state kept on the object itself: no
 * constructor reads it from the row, and it starts at 3.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 国家任务
/// </summary>
public class CountryTask
{

    private int m_Id;       //主键id
    private int m_Type;         //任务类型
    private int[] m_City;       //城市
    private int m_Times;         //次数
    private List<int[]> m_Reward;    //奖励
    private int m_Country;   //攻城战国家
    /// <summary>
    /// Starts as an empty string, so a task built with the parameterless constructor has a non-null
    /// Description.
    /// </summary>
    private string m_Description = string.Empty;
    /// <summary>
    /// Defaults to 3, which the IsGet comment lists as not claimed and not completed; neither
    /// constructor sets it, so each new task starts in that state until a caller changes it.
    /// </summary>
    private int m_IsGet = 3;

    public CountryTask(){}
    public CountryTask(Property data)
    {
        // Unlike the other config classes, there is no null check here, so a null data throws on
        // this first call.
        this.Id = data.GetProperty<int>(PID.Id);
        this.Type = data.GetProperty<int>(PID.Type);
        // Overwrites the empty default with whatever GetProperty returns for Description.
        this.Description = data.GetProperty<string>(PID.Description);
        this.City = data.GetProperty<int[]>(PID.City);
        this.Times = data.GetProperty<int>(PID.Times);
        this.Reward = data.GetProperty<List<int[]>>(PID.Reward);
        this.Country = data.GetProperty<int>(PID.Country);
    }

    public int Id
    {
        get { return m_Id; }
        set
        {
            m_Id = value;
        }
    }
    public int Type
    {
        get { return m_Type; }
        set
        {
            m_Type = value;
        }
    }
    public string Description
    {
        get { return m_Description; }
        set
        {
            m_Description = value;
        }
    }
    public int[] City
    {
        get { return m_City; }
        set
        {
            m_City = value;
        }
    }
    public int Times
    {
        get { return m_Times; }
        set
        {
            m_Times = value;
        }
    }
    public List<int[]> Reward
    {
        get { return m_Reward; }
        set
        {
            m_Reward = value;
        }
    }
    /// <summary>
    /// 攻城战国家
    /// </summary>
    public int Country
    {
        get { return m_Country; }
        set
        {
            m_Country = value;
        }
    }
    /// <summary>
    /// 是否已领取
    /// (1,未领取-已完成,2,已领取,3,未领取-未完成)
    /// </summary>
    public int IsGet
    {
        get { return m_IsGet; }
        set
        {
            m_IsGet = value;
        }
    }
}
