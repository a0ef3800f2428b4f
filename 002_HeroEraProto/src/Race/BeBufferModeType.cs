namespace Race {
	public enum BeBufferModeType
	{
		None,
		Add,
		Multi
	}
}
