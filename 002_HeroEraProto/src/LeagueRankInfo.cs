/*
 * Holds one row of a league ranking: score, level, league ID, name and the rank list it belongs
 * to.
 */
using UnityEngine;

public class LeagueRankInfo  {

    private RankType _RankType;     //面板用那个子RankType
    private int _RankScore;
    private int _RankLv;
    private int _RankLeagueID;
    private string _RankdName = "null";

    public LeagueRankInfo()
    {

    }

    public LeagueRankInfo(RankType _Type)
    {
        _RankType = _Type;
    }

    public RankType NowRankType
    {
        set{_RankType = value;}
        get{return _RankType;}
    }

    public string RankName
    {
        set
        {
            _RankdName = value;
        }
        get {
            // The string "null" marks an unset name. A LeagueRank row falls back to the player's
            // own league name, a MyLeagueRank row to the player's name, and any other type returns
            // "null" itself.
            if (_RankdName == "null")
            {
                switch(NowRankType)
                {
                    case RankType.LeagueRank:
                        return LeagueDataManage.instance.MySelfLeagueData.LeagueName;
                    case RankType.MyLeagueRank:
                        return CPlayerDataManger.instance.AttributeData.Name;
                }
            }
            return _RankdName;
        }
    }

    public int RankScore
    {
        set{_RankScore = value;}
        get{return _RankScore;}
    }

    public int RankLv
    {
        set {
            _RankLv = value;
        }
        get { return _RankLv; }
    }

    public int RankLeagueID
    {
        set{_RankLeagueID = value;}
        get{return _RankLeagueID;}
    }
}
