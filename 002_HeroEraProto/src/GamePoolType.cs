/// <summary>
/// Game pool type.
/// </summary>
public enum GamePoolType
{
	/// <summary>
	/// Building is -1, so it cannot index an array sized by Max.
	/// </summary>
	Building = -1,
	MyTeam = 0,
	Common = 1,
	UIMagic = 2,
	Battle = 3, //游戏里战斗部分用的缓冲池
	ShowModel = 4,
	Temp = 5, //临时游戏缓冲池，预载用
	Unreuseable = 6, //不可回收缓冲池
	/// <summary>
	/// Numbering resumes implicitly after 6: JL_PlayerModel = 7, JL_FightEffect = 8, FightUnit = 9,
	/// FightAttach = 10.
	/// </summary>
	JL_PlayerModel,
	JL_FightEffect,
	FightUnit, //战斗cache缓冲池
	FightAttach, //战斗
	/// <summary>
	/// Max is 11, the count of the non-negative pools 0..10. It excludes Building.
	/// </summary>
	Max
}
