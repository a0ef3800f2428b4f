namespace Race {
	// Token: 0x0200047E RID: 1150
	public enum AttackType
	{
		// Token: 0x04001437 RID: 5175
		None,
		// Token: 0x04001438 RID: 5176
		SingleUpdate,
		// Token: 0x04001439 RID: 5177
		FindTarget,
		// Token: 0x0400143A RID: 5178
		FixedUpdate,
		// Token: 0x0400143B RID: 5179
		AlongFindTarget
	}
}
