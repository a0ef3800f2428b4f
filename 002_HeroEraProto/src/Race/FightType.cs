namespace Race {
	public enum FightType
	{
		FT_None,
		FT_Near_Normal_Attack,
		FT_Far_Attack,
		FT_Passive_DeAttack
	}
}
