namespace Race {
	// Token: 0x02000483 RID: 1155
	public enum FightType
	{
		// Token: 0x0400143F RID: 5183
		FT_None,
		// Token: 0x04001440 RID: 5184
		FT_Near_Normal_Attack,
		// Token: 0x04001441 RID: 5185
		FT_Far_Attack,
		// Token: 0x04001442 RID: 5186
		FT_Passive_DeAttack
	}
}
