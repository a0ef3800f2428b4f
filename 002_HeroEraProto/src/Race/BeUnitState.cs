namespace Race {
	public enum BeUnitState
	{
		US_NORMAL,
		US_DEATH,
		US_REMOVE,
		US_CHANGEMODEL,
		US_FREE
	}
}
