using System.Collections.Generic;

/// <summary>
/// An opponent as the fight and the rival lists show it: who it is, its level, power and icon, its
/// equipment and skills for the battle, and its arena or stairs standing.
/// </summary>
public class RoleEntity
{
    public int id;
    public string name = string.Empty;
    public int level;
    public string icon = string.Empty;
    public int power;
    public string officerName = string.Empty;
    public List<EquipEntity> equipList = new List<EquipEntity>();
    public List<int> skillList = new List<int>();

    public int arenaWar;            //演武排名
    public bool arenaIsPass;        //本轮已挑战胜利
    public int stairsScore;         //天梯积分
    public int stairsRank;          //天梯排名
    public int stairsModelId;       //天梯展示模型
    public bool stairsIsPass;       //本轮已挑战胜利

    public RoleEntity()
    {
    }

    /// <summary>
    /// An arena rival; state 1 means already beaten this round.
    /// </summary>
    public RoleEntity(HeroEraProto.AraneRankProp data)
    {
        id = data.league_id;
        name = data.league_name;
        level = data.lev;
        icon = Config.instance.GetRoleIconInId(data.icon);
        power = data.power;
        arenaWar = data.rank;
        stairsRank = data.stair_rank;
        officerName = data.officer_name;
        arenaIsPass = data.state == 1;
    }

    /// <summary>
    /// A stairs rival; state 1 means already beaten this round.
    /// </summary>
    public RoleEntity(HeroEraProto.AraneWeekRankProp data)
    {
        id = data.league_id;
        name = data.league_name;
        level = data.lev;
        icon = Config.instance.GetRoleIconInId(data.icon);
        power = data.power;
        stairsScore = data.score;
        stairsRank = data.rank;
        stairsModelId = data.model_id;
        stairsIsPass = data.state == 1;
    }
}
