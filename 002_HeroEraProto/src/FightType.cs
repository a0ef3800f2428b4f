/// <summary>
/// arenaType is 0 and the default.
/// </summary>
public enum FightType
{
	arenaType, //竞技场

	stairType, //天梯

	lootFoodType //夺粮
}
