namespace Race {
	// Token: 0x0200047D RID: 1149
	public enum BeSkillUseType
	{
		// Token: 0x04001434 RID: 5172
		Random = 1,
		// Token: 0x04001435 RID: 5173
		Priority
	}
}
