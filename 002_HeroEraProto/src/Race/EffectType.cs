namespace Race {
	public enum EffectType
	{
		ET_NONE,
		ET_TIME_DELE,
		TT_FLLOWTARGET,
		TT_MOVE_TARGET
	}
}
