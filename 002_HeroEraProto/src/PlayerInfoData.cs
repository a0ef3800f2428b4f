/*
 * Holds one player's country battle entry, built from a server CrossActorInfo or left at
 * placeholder defaults by the parameterless constructor. The display name is composed from the
 * actor name and server id by Utils.SetRoleName. Every other value is a stored copy.
 */
using UnityEngine;
using HeroEraProto;

public class PlayerInfoData 
{
    //死亡时间戳
    int m_DieTime;
    //服务器Id
    int m_server_id = 1001;
    //角色ID
    int m_RoleId = 2005;
    //角色名称
    string m_RoleName = "张三";
    //角色HP
    int m_RoleHP = 1000;
    //防守值
    int m_DefenseHP = 1000;
    //攻击值
    int m_AttHP = 1000;
    //角色国家类型
    public int m_CountryType = 2;
    //是否在线
    bool m_IsOnline;
    //是否是镜像
    bool m_IsMirror = false;

    public PlayerInfoData() { }

    /// <summary>
    /// There is no null check on infoData. DefenseHP takes life_num and AttHP takes att_num.
    /// IsMirror is not set here and stays false unless assigned later.
    /// </summary>
    public PlayerInfoData(CrossActorInfo infoData)
    {
        DieTime = infoData.die_time;
        Server_id = infoData.server_id;
        RoleId = infoData.actor_id;
        RoleName = Utils.SetRoleName(infoData.actor_name, infoData.server_id);
        RoleHP = infoData.hp;
        DefenseHP = infoData.life_num;
        AttHP = infoData.att_num;
        CountryType = infoData.country;
        // Only the exact value 1 counts as online. Zero or any other value gives false.
        IsOnline = infoData.online == 1 ? true : false;
    }

    /// <summary>
    /// Unlike MyBattleData.DieTime, storing the death time here does not compute a countdown.
    /// </summary>
    public int DieTime
    {
        set 
        {
            m_DieTime = value;
        }
        get { return m_DieTime; }
    }

    public int Server_id
    {
        set { m_server_id = value; }
        get { return m_server_id; }
    }

    public int RoleId
    {
        get { return m_RoleId; }
        set { m_RoleId = value; }
    }

    public string RoleName
    {
        get { return m_RoleName; }
        set { m_RoleName = value; }
    }

    public int RoleHP
    {
        set { m_RoleHP = value; }
        get { return m_RoleHP; }
    }

    public int DefenseHP
    {
        set { m_DefenseHP = value; }
        get { return m_DefenseHP; }
    }

    public int AttHP
    {
        set { m_AttHP = value; }
        get { return m_AttHP; }
    }

    /// <summary>
    /// Shares storage with the public m_CountryType field.
    /// </summary>
    public int CountryType
    {
        get { return m_CountryType; }
        set { m_CountryType = value;}
    }

    public bool IsOnline
    {
        set { m_IsOnline = value; }
        get { return m_IsOnline; }
    }

    public bool IsMirror
    {
        set { m_IsMirror = value; }
        get { return m_IsMirror; }
    }
}
