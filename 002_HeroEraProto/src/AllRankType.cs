/// <summary>
/// Ranking tabs; each value is the Id of its row in the Rank table. Ranking_Max marks no tab.
/// </summary>
public enum AllRankType
{
    Ranking_LV = 1,             //等级排行
    Ranking_FightATT = 2,       //战力排行
    Ranking_League = 3,         //联盟排行
    Ranking_TianTi = 4,         //天梯排行
    Ranking_YanWu = 5,          //演武排行
    Ranking_Exploit = 6,        //军功排行
    Ranking_LastTianTi = 7,     //上周天梯排行
    Ranking_Max = 8,
}
