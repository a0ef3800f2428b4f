/// <summary>
/// Branch filter of the hero and soldier lists: all, or infantry, bowmen, cavalry (1 to 3, as
/// the windows' tab indices).
/// </summary>
public enum ArmsType
{
    ALL = 0,
    Arms_B = 1,
    Arms_G = 2,
    Arms_Q = 3
}
