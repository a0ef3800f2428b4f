/// <summary>
/// Story steps listed in order and numbered implicitly from zero, so inserting a value shifts every
/// later number.
/// </summary>
public enum StoryType
{
	None,
	TextShow,
	AddUnit,
	UnitWait,
	OwnUnitRun,
	Dialogue_Cacao,
	Dialogue_Zhangjiao,
	PrepareFireRing,
	FirRing,
	RingMove,
	ShiBingDeath,
	GeneralApart,
	PreFight,
	Fightbegin,
	FightProcess,
	FightEnd1,
	WaiteEnd1,
	FightEnd2,
	WaiteEnd2,
	StoryEnd,
}
