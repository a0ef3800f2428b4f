namespace Race {
	// Token: 0x0200047A RID: 1146
	public enum BeTeamFlag
	{
		// Token: 0x0400142B RID: 5163
		TeamFlag_1,
		// Token: 0x0400142C RID: 5164
		TeamFlag_2,
		// Token: 0x0400142D RID: 5165
		TeamFlag_3,
		TeamFlag_None,
		TeamFlag_All
	}
}
