/// <summary>
/// Kinds of LINE timeline tasks, as the TimeLine table's Type column numbers them.
/// </summary>
public enum LineTeskType
{
	LevelTesk = 1,
	FriendTesk = 2,
	DimondTesk = 3,
	LineBattleTesk = 4,
	MapTesk = 5,
	HeroTesk = 6,
	PowerTesk = 7,
	HeroNumTesk = 8,
}
