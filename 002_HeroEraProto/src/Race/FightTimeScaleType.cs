namespace Race {
	public enum FightTimeScaleType
	{
		Time_1 = 1,
		Time_2,
		Time_3
	}
}
