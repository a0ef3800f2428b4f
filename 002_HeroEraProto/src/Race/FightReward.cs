namespace Race {
	// Token: 0x0200061D RID: 1565
	public struct FightReward {
		// Token: 0x04001CF0 RID: 7408
		public int id;

		// Token: 0x04001CF1 RID: 7409
		public int iNum;
	}
}
