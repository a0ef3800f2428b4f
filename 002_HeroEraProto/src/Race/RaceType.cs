namespace Race {
	public enum RaceType
	{
		None,
		FiledType,
		MaterialEventsType,
		AnimalsType,
		LevelType,
		ArenaType,
		LadderType,
		NewGuideType,
		FriendLearn,
		FriendLearn_Hero,
		AllianceExpulsion,
		AllianceOccupy,
		WordBoss,
		LootFood,
		UnionLevel,
		CountryFight,
		TeacherFight
	}
}
