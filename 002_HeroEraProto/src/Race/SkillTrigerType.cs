namespace Race {
	// Token: 0x02000525 RID: 1317
	public enum SkillTrigerType
	{
		// Token: 0x04001705 RID: 5893
		None,
		// Token: 0x04001706 RID: 5894
		Always,
		// Token: 0x04001707 RID: 5895
		IDGuanLian,
		Null
	}
}
