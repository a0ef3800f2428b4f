namespace Race
{
	/// <summary>
	/// The skill states the fight window tests by name: an active skill is one still free to use.
	/// </summary>
	public static class BeSkillState
	{
		public const SkillState Active = SkillState.Free;
	}
}
