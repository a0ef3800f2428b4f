namespace Race {
	// Token: 0x020004D2 RID: 1234
	public enum BeAttackPriority
	{
		// Token: 0x0400154E RID: 5454
		Attack_None,
		// Token: 0x0400154F RID: 5455
		Attack_YuanShe,
		// Token: 0x04001550 RID: 5456
		Attack_BuZhan,
		// Token: 0x04001551 RID: 5457
		Attack_Qi
	}
}
