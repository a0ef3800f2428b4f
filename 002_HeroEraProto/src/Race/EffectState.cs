namespace Race {
	// Token: 0x02000532 RID: 1330
	public enum EffectState
	{
		// Token: 0x04001734 RID: 5940
		ES_NONE,
		// Token: 0x04001735 RID: 5941
		ES_INIT,
		// Token: 0x04001736 RID: 5942
		ES_STAND,
		// Token: 0x04001737 RID: 5943
		ES_DEATH,
		// Token: 0x04001738 RID: 5944
		ES_REMOVE
	}
}
