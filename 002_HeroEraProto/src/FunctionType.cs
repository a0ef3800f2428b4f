/// <summary>
/// 功能类型
/// </summary>
public enum FunctionType
{
	/// <summary>
	/// ShengJi is 0 and the default.
	/// </summary>
	ShengJi,
	QiangHua,
	WeiShi,
	JiBan,
	ShangZheng,
	XunLuo,
}
