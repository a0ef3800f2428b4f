namespace Race {
	public enum EffectState
	{
		ES_NONE,
		ES_INIT,
		ES_STAND,
		ES_DEATH,
		ES_REMOVE
	}
}
