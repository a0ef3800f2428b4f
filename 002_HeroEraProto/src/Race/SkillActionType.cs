namespace Race {
	// Token: 0x02000526 RID: 1318
	public enum SkillActionType
	{
		// Token: 0x0400170A RID: 5898
		None,
		// Token: 0x0400170B RID: 5899
		AddBufferForOwnTeam,
		// Token: 0x0400170C RID: 5900
		AddBufferForOwnUnit,
		// Token: 0x0400170D RID: 5901
		AddBufferForIDsGuanLian,
		// Token: 0x0400170E RID: 5902
		AddBufferForSelf,
		// Token: 0x0400170F RID: 5903
		AddBufferForEnemyTeam,
		// Token: 0x04001710 RID: 5904
		AddBufferForOwnMinHpTeam,
		// Token: 0x04001711 RID: 5905
		AddBufferFowOwnMiniPercentHp,
		Null
	}
}
