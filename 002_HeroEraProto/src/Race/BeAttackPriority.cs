namespace Race {
	public enum BeAttackPriority
	{
		Attack_None,
		Attack_YuanShe,
		Attack_BuZhan,
		Attack_Qi
	}
}
