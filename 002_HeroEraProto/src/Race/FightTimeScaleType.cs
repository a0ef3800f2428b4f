namespace Race {
	// Token: 0x02000534 RID: 1332
	public enum FightTimeScaleType
	{
		// Token: 0x04001740 RID: 5952
		Time_1 = 1,
		// Token: 0x04001741 RID: 5953
		Time_2,
		// Token: 0x04001742 RID: 5954
		Time_3
	}
}
