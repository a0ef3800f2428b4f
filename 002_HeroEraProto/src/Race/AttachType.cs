namespace Race {
	public enum AttachType
	{
		AT_ALWAYS,
		AT_TIME
	}
}
