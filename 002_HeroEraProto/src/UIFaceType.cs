/// <summary>
/// 界面类型
/// </summary>
public enum UIFaceType
{
	/// <summary>
	/// Max is a count sentinel after the two real types.
	/// </summary>
	Icons =0,
	Words,
	Max,
}
