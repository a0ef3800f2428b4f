namespace Race {
	// Token: 0x02000517 RID: 1303
	public enum BeBattleSkillType
	{
		// Token: 0x04001666 RID: 5734
		Surpport = 1,
		// Token: 0x04001667 RID: 5735
		LiGun,
		// Token: 0x04001668 RID: 5736
		FixFire,
		// Token: 0x04001669 RID: 5737
		Sunder,
		// Token: 0x0400166A RID: 5738
		Projectile,
		// Token: 0x0400166B RID: 5739
		Collide
	}
}
