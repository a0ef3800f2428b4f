namespace Race {
	public enum BeTeamCamp
	{
		TeamCamp_None,
		TeamCamp_My,
		TeamCamp_Enemy
	}
}
