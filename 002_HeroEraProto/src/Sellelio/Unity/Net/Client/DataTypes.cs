namespace Sellelio.Unity.Net.Client {
	public enum DataTypes : byte {
		BYTE,
		BOOL,
		SHORT,
		INT,
		LONG,
		FLOAT,
		DOUBLE,
		STRING
	}
}
