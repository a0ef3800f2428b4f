namespace Race {
	public enum BeSkillUseType
	{
		Random = 1,
		Priority
	}
}
