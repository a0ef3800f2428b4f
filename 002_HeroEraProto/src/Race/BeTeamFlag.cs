namespace Race {
	public enum BeTeamFlag
	{
		TeamFlag_1,
		TeamFlag_2,
		TeamFlag_3,
		TeamFlag_None,
		TeamFlag_All
	}
}
