namespace Race {
	public enum BeTargetType
	{
		None,
		Bu,
		YuanShe,
		QiBing,
		Close
	}
}
