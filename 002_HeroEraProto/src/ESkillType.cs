/// <summary>
/// Four skill kinds valued 0 to 3; Max is 4, their count.
/// </summary>
public enum ESkillType
{
	HeroSkill = 0,
	HeaderSkill = 1,
	FurySkill = 2,
	Chances = 3,
	Max = 4,
}
