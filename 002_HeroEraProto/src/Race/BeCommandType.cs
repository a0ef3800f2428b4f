namespace Race {
	public enum BeCommandType
	{
		None,
		CelveSkill,
		BattileSkill
	}
}
