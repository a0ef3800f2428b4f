namespace Race {
	public enum SkillState
	{
		SS_Normal,
		SS_USE,
		SS_HERO_DIE,
		Idle,
		Free
	}
}
