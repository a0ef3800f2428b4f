namespace Race {
	// Token: 0x02000533 RID: 1331
	public enum AttachType
	{
		// Token: 0x0400173E RID: 5950
		AT_ALWAYS,
		// Token: 0x0400173F RID: 5951
		AT_TIME
	}
}
