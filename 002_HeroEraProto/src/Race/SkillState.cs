namespace Race {
	// Token: 0x02000535 RID: 1333
	public enum SkillState
	{
		// Token: 0x04001746 RID: 5958
		SS_Normal,
		// Token: 0x04001747 RID: 5959
		SS_USE,
		// Token: 0x04001748 RID: 5960
		SS_HERO_DIE,
		Idle,
		Free
	}
}
