/*
 * Holds the display state of one contested city in the league fight: its type, name, occupy
 * scores, occupant and occupation time. Setting CityType also picks the stronghold count, so set
 * the type before reading StrongholdNum. Setting StrongholdNum afterwards overrides that count.
 * CityOccupantTime stores a raw time and converts it through the shared game timer on each read,
 * and Clear resets only the occupant fields.
 */
using UnityEngine;

public class CityInfo  {

    private LeagueFightCity _CityType;
    private string _CitydName = string.Empty;
    private int _CityOccupyScore;
    private int _MyOccupyScore;
    private int _CityOccupyNum;
    private int _CityOccupantID;
    private string _CityOccupantName = string.Empty;
    private int _CityOccupantTime;
    /// <summary>
    /// Default used until CityType is set; it equals the count the four ordinary city cases pick.
    /// </summary>
    private int _StrongholdNum = 8;

    public LeagueFightCity CityType
    {
        set{
            _CityType = value;
            // DiBaoCheng gets 72 strongholds and the other listed cities get 8; a type outside
            // these cases leaves the current count unchanged.
            switch (_CityType)
            {
                case LeagueFightCity.LuoYang:
                    StrongholdNum = 8;
                    break;
                case LeagueFightCity.XuChang:
                    StrongholdNum = 8;
                    break;
                case LeagueFightCity.JianYe:
                    StrongholdNum = 8;
                    break;
                case LeagueFightCity.ChengDu:
                    StrongholdNum = 8;
                    break;
                case LeagueFightCity.DiBaoCheng:
                    StrongholdNum = 72;
                    break;
            }
           }
        get{return _CityType;}
    }

    public int StrongholdNum
    {
        set { _StrongholdNum = value; }
        get { return _StrongholdNum; }
    }

    public string CityName
    {
        set { _CitydName = value; }
        get { return _CitydName; }
    }

    public int CityOccupyScore
    {
        set { _CityOccupyScore = value; }
        get { return _CityOccupyScore; }
    }

    public int MyOccupyScore
    {
        set { _MyOccupyScore = value; }
        get { return _MyOccupyScore; }
    }

    public int CityOccupyNum
    {
        set { _CityOccupyNum = value; }
        get { return _CityOccupyNum; }
    }

    public int CityOccupantID
    {
        set { _CityOccupantID = value; }
        get { return _CityOccupantID; }
    }

    public int CityOccupantTime
    {
        set { _CityOccupantTime = value; }
        get 
        {
            // Zero means no occupation and is returned as is; any other value goes to
            // GetTimeInterval on the normal game clock, so repeated reads can differ.
            return _CityOccupantTime == 0 ? 0 : 
            C_GameTimer.instance.GetTimeInterval(_CityOccupantTime, GameTimeType.GameTime_Normal); 
        }
    }

    public string CityOccupantName
    {
        set { _CityOccupantName = value; }
        get { return _CityOccupantName; }
    }


    public void Clear()
    {
        // Scores and occupation time are left as they were; only the occupant name, ID and occupy
        // count reset.
        _CityOccupantName = "无人占领";
        _CityOccupantID = 0;
        _CityOccupyNum = 0;
    }
}
