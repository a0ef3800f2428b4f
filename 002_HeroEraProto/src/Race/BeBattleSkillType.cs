namespace Race {
	public enum BeBattleSkillType
	{
		Surpport = 1,
		LiGun,
		FixFire,
		Sunder,
		Projectile,
		Collide
	}
}
