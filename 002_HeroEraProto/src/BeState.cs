namespace Race
{
	/// <summary>
	/// The unit states the teams test by name: a running unit is one still free to act.
	/// </summary>
	public static class BeState
	{
		public const BeUnitState BeState_Running = BeUnitState.US_FREE;
	}
}
