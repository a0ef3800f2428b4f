namespace Race {
	// Token: 0x020004D1 RID: 1233
	public enum BeTargetType
	{
		// Token: 0x04001548 RID: 5448
		None,
		// Token: 0x04001549 RID: 5449
		Bu,
		// Token: 0x0400154A RID: 5450
		YuanShe,
		// Token: 0x0400154B RID: 5451
		QiBing,
		// Token: 0x0400154C RID: 5452
		Close
	}
}
