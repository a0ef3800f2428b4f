namespace ProtoBuf {
	// Token: 0x0200017A RID: 378
	public enum ImplicitFields
	{
		// Token: 0x0400069E RID: 1694
		None,
		// Token: 0x0400069F RID: 1695
		AllPublic,
		// Token: 0x040006A0 RID: 1696
		AllFields
	}
}
