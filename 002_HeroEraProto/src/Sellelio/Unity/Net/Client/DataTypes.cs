namespace Sellelio.Unity.Net.Client {
	// Token: 0x02000430 RID: 1072
	public enum DataTypes : byte {
		// Token: 0x040012FF RID: 4863
		BYTE,
		// Token: 0x04001300 RID: 4864
		BOOL,
		// Token: 0x04001301 RID: 4865
		SHORT,
		// Token: 0x04001302 RID: 4866
		INT,
		// Token: 0x04001303 RID: 4867
		LONG,
		// Token: 0x04001304 RID: 4868
		FLOAT,
		// Token: 0x04001305 RID: 4869
		DOUBLE,
		// Token: 0x04001306 RID: 4870
		STRING
	}
}
