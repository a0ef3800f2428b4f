using Race;

/// <summary>
/// The running fight's shared values: the wild monster or event being fought, whether the fight
/// was won, and the unit counts of each camp's infantry (B), bowmen (G) and cavalry (Q) teams
/// that the fight windows' bars start from.
/// </summary>
public class FightDataManage : MonoSingleton<FightDataManage>
{
    public bool IsWin;
    public int _EventID;
    public int _EventType;
    public int _monsterUID;

    public int My_MaxNum_B { get { return GetUnitNum(BeTeamCamp.TeamCamp_My, 0); } }
    public int My_MaxNum_G { get { return GetUnitNum(BeTeamCamp.TeamCamp_My, 1); } }
    public int My_MaxNum_Q { get { return GetUnitNum(BeTeamCamp.TeamCamp_My, 2); } }
    public int Enemy_MaxNum_B { get { return GetUnitNum(BeTeamCamp.TeamCamp_Enemy, 0); } }
    public int Enemy_MaxNum_G { get { return GetUnitNum(BeTeamCamp.TeamCamp_Enemy, 1); } }
    public int Enemy_MaxNum_Q { get { return GetUnitNum(BeTeamCamp.TeamCamp_Enemy, 2); } }

    /// <summary>
    /// Units of the fight scene's team, 0 while no battle has its teams.
    /// </summary>
    private int GetUnitNum(BeTeamCamp camp, int index)
    {
        GeMain main = JL_FightScene.instance.GetGeMain;
        BeTeam[] teams = main == null ? null : (camp == BeTeamCamp.TeamCamp_My ? main.m_akCampMy : main.m_akCampEnemy);
        if (teams == null || teams[index] == null)
        {
            return 0;
        }
        return teams[index].m_akUnitList.Count + teams[index].m_akWujiangList.Count;
    }
}
