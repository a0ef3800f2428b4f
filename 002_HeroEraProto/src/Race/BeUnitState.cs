namespace Race {
	// Token: 0x0200048B RID: 1163
	public enum BeUnitState
	{
		// Token: 0x0400147D RID: 5245
		US_NORMAL,
		// Token: 0x0400147E RID: 5246
		US_DEATH,
		// Token: 0x0400147F RID: 5247
		US_REMOVE,
		// Token: 0x04001480 RID: 5248
		US_CHANGEMODEL,
		US_FREE
	}
}
