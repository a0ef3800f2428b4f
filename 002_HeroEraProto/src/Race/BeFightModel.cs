namespace Race {
	// Token: 0x0200052E RID: 1326
	public enum BeFightModel
	{
		// Token: 0x04001734 RID: 5940
		TeamFight,
		// Token: 0x04001735 RID: 5941
		HeroFight
	}
}
