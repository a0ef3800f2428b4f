namespace ProtoBuf {
	// Token: 0x0200017B RID: 379
	public enum PrefixStyle
	{
		// Token: 0x040006A2 RID: 1698
		None,
		// Token: 0x040006A3 RID: 1699
		Base128,
		// Token: 0x040006A4 RID: 1700
		Fixed32,
		// Token: 0x040006A5 RID: 1701
		Fixed32BigEndian
	}
}
