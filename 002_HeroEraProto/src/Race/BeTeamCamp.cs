namespace Race {
	// Token: 0x0200047B RID: 1147
	public enum BeTeamCamp
	{
		// Token: 0x0400142E RID: 5166
		TeamCamp_None,
		// Token: 0x0400142F RID: 5167
		TeamCamp_My,
		// Token: 0x04001430 RID: 5168
		TeamCamp_Enemy
	}
}
