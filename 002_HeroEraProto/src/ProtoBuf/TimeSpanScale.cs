namespace ProtoBuf
{
	// Token: 0x0200017C RID: 380
	internal enum TimeSpanScale
	{
		// Token: 0x040006A8 RID: 1704
		Days,
		// Token: 0x040006A9 RID: 1705
		Hours,
		// Token: 0x040006AA RID: 1706
		Minutes,
		// Token: 0x040006AB RID: 1707
		Seconds,
		// Token: 0x040006AC RID: 1708
		Milliseconds,
		// Token: 0x040006AD RID: 1709
		Ticks,
		// Token: 0x040006AE RID: 1710
		MinMax = 15
	}
}
