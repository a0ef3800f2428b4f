namespace Race {
	// Token: 0x02000531 RID: 1329
	public enum EffectType
	{
		// Token: 0x0400172E RID: 5934
		ET_NONE,
		// Token: 0x0400172F RID: 5935
		ET_TIME_DELE,
		// Token: 0x04001730 RID: 5936
		TT_FLLOWTARGET,
		// Token: 0x04001731 RID: 5937
		TT_MOVE_TARGET
	}
}
