/// <summary>
/// The three teams of the king battle; ETeam_Max counts them.
/// </summary>
public enum ETeamIndex
{
    ETeam_A,
    ETeam_B,
    ETeam_C,
    ETeam_Max
}
