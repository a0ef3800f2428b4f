namespace Race {
	public enum BeOpenState
	{
		None,
		Close,
		Open
	}
}
