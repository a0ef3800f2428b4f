namespace Race {
	public enum BeFightModel
	{
		TeamFight,
		HeroFight
	}
}
