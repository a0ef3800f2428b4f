namespace Race {
	public enum AttackType
	{
		None,
		SingleUpdate,
		FindTarget,
		FixedUpdate,
		AlongFindTarget
	}
}
