/*
 * Holds one row of a country battle ranking, copied from a CrossRankUnit. Assigning CountryType or
 * OfficeID also fills the matching display name through CountryBattleManage. The manager therefore
 * has to be available whenever the constructor runs. Before those setters run, the names keep the
 * dash placeholder.
 */
using UnityEngine;
using HeroEraProto;

public class RankData
{
    //角色胜场
    int m_RoleWinNum = 1;
    //角色战力
    int m_RoleFightAtt = 1;
    //角色等级
    int m_RankLv = 1;
    //角色排行数值
    int m_RankValue = 1;
    //角色国家类型
    int m_CountryType = 1;
    //国家名称
    string m_CountryName = "---";
    //角色名称
    string m_RoleName = "---";
    //角色官职ID
    int m_OfficeID = 1;
    //官职
    string m_OfficeName = "---";

    public RankData() { }

    /// <summary>
    /// RoleFightAtt comes from n_power, RankLv from n_lev and RankValue from n_value, and there is
    /// no null check on data.
    /// </summary>
    public RankData(CrossRankUnit data)
    {
        RoleFightAtt = data.n_power;
        RankLv = data.n_lev;
        RankValue = data.n_value;
        CountryType = data.country;
        RoleName = Utils.SetRoleName(data.s_name, data.server_id);
        OfficeID = data.office;
        RoleWinNum = data.win_num;
    }

    public int RoleWinNum
    {
        get { return m_RoleWinNum; }
        set { m_RoleWinNum = value; }
    }

    public int RoleFightAtt
    {
        get { return m_RoleFightAtt; }
        set { m_RoleFightAtt = value; }
    }

    public int RankLv
    {
        get { return m_RankLv; }
        set { m_RankLv = value; }
    }

    public int RankValue
    {
        get { return m_RankValue; }
        set { m_RankValue = value; }
    }

    public int CountryType
    {
        get { return m_CountryType; }
        set
        {
            m_CountryType = value;
            // CountryName has a private setter, so this is its only writer.
            CountryName = MonoSingleton<CountryBattleManage>.instance.GetCountryName(m_CountryType);
        }
    }

    public string CountryName
    {
        get { return m_CountryName; }
        private set { m_CountryName = value; }
    }

    public string RoleName
    {
        get { return m_RoleName; }
        set { m_RoleName = value; }
    }

    public int OfficeID
    {
        get { return m_OfficeID; }
        set
        {
            m_OfficeID = value;
            // When no office row is found, OfficeName keeps its earlier value. A fresh entry then
            // shows the placeholder.
            CountryOfficeData mCountryOfficeData = MonoSingleton<CountryBattleManage>.instance.GetCountryOfficeData(m_OfficeID);
            if (mCountryOfficeData != null)
            {
                OfficeName = mCountryOfficeData.Name;
            }
        }
    }

    /// <summary>
    /// Unlike CountryName, this property has a public setter, so a caller can replace the looked-up
    /// office name.
    /// </summary>
    public string OfficeName
    {
        get { return m_OfficeName; }
        set { m_OfficeName = value; }
    }
}
