namespace Race {
	// Token: 0x020004E5 RID: 1253
	public enum BeCommandType
	{
		// Token: 0x040015A7 RID: 5543
		None,
		// Token: 0x040015A8 RID: 5544
		CelveSkill,
		// Token: 0x040015A9 RID: 5545
		BattileSkill
	}
}
