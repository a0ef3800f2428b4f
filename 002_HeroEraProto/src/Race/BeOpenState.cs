namespace Race {
	// Token: 0x0200048C RID: 1164
	public enum BeOpenState
	{
		// Token: 0x04001482 RID: 5250
		None,
		// Token: 0x04001483 RID: 5251
		Close,
		// Token: 0x04001484 RID: 5252
		Open
	}
}
