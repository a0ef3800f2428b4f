namespace Race {
	public enum SkillTrigerType
	{
		None,
		Always,
		IDGuanLian,
		Null
	}
}
