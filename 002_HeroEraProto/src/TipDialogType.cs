/// <summary>
/// 对话框种类
/// </summary>
public enum TipDialogType
{
	/// <summary>
	/// Starts at four, so zero through three are not dialog types; Max ends the range.
	/// </summary>
	OneBtnDialog = 4,
	TwoBtnDialog,
	Max,
}
