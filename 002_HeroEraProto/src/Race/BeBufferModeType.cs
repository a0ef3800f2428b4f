namespace Race {
	// Token: 0x020002C9 RID: 713
	public enum BeBufferModeType
	{
		// Token: 0x040008F0 RID: 2288
		None,
		// Token: 0x040008F1 RID: 2289
		Add,
		// Token: 0x040008F2 RID: 2290
		Multi
	}
}
