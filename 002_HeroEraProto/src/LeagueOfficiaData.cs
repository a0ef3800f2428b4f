/*
 * Describes one league officer slot: office type, tips text ID, the number of cities the holder
 * may have, and the holder's role and skill percentages. Setting OfficiaType, directly or through
 * the int constructor, picks the tips ID and city cap. Their setters are private, so those two
 * values always follow the type. An empty slot uses -1 for both type and role.
 */
using UnityEngine;

public class LeagueOfficiaData  {

    private int _OfficiaType  = -1; //没有成员
    private int _HaveCityMaxNum = 1;  //拥有城池的数量
    private int _OfficiaTipsID = 39005;
    
    /// <summary>
    /// Field initializers run at construction, so Config.instance must be ready before any instance
    /// is created.
    /// </summary>
    private string _OfficiaName = Config.instance.GetTextById(5183);
    private int _RoleID = -1;//没有成员
    private string _RoleName = "------";
    //------------------------------------
    private int _Skill_StrongholValue;//人员驻守时长附加百分比
    private int _Skill_FireValue; //战火燎原回复百分比
    private int _Shill_ExpelValue; //击退技能降低时间百分比

    public LeagueOfficiaData() { }
    public LeagueOfficiaData(int _OffiID)
    {
        OfficiaType = _OffiID;
    }

    public int OfficiaType
    {
        set
        {
            _OfficiaType = value;
            // Type 1 may hold 2 cities and types 2 to 4 hold 1. Any other value, including -1,
            // falls to the member case with tips ID 39005, the same as the field defaults.
            switch (_OfficiaType)
            {
                case 1://盟主
                    OfficiaTipsID = 39001;
                    HaveCityMaxNum = 2;
                    break;
                case 2://副盟主
                    OfficiaTipsID = 39002;
                    HaveCityMaxNum = 1;
                    break;
                case 3://长老
                    OfficiaTipsID = 39003;
                    HaveCityMaxNum = 1;
                    break;
                case 4://新长老
                    OfficiaTipsID = 39004;
                    HaveCityMaxNum = 1;
                    break;
                default://成员
                    OfficiaTipsID = 39005;
                    HaveCityMaxNum = 1;
                    break;
            }
        }
        get { return _OfficiaType; }
    }

    public int HaveCityMaxNum
    {
        private set { _HaveCityMaxNum = value; }
        get { return _HaveCityMaxNum; }
    }


    public int OfficiaTipsID
    {
        private set	{ _OfficiaTipsID = value;}
        get { return _OfficiaTipsID;}
    }


    public string OfficiaName
    {
        set { _OfficiaName = value; }
        get { return _OfficiaName; }
    }

    public int RoleID
    {
        set { _RoleID = value; }
        get { return _RoleID; }
    }
   
    public string RoleName
    {
        set { _RoleName = value; }
        get { return _RoleName; }
    }
   
    public int Skill_StrongholValue
    {
        set { _Skill_StrongholValue = value; }
        get { return _Skill_StrongholValue; }
    }

    public int Skill_FireValue
    {
        set { _Skill_FireValue = value; }
        get { return _Skill_FireValue; }
    }

    public int Shill_ExpelValue
    {
        set { _Shill_ExpelValue = value; }
        get { return _Shill_ExpelValue; }
    }

}
