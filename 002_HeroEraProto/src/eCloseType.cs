/// <summary>
/// How a new window closes earlier ones. ClosePrev1 through ClosePrev6 equal one through six, so
/// the value is also the count of windows closed.
/// </summary>
public enum eCloseType
{
	CloseNothing = 0,       //什么都不关 先开后关
	ClosePrev1,         //关闭上一个 先关后开
	ClosePrev2,         //关闭上二个  先关后开
	ClosePrev3,         //关闭上三个  先关后开
	ClosePrev4,         //关闭上四个  先关后开
	ClosePrev5,         //关闭上五个  先关后开
	ClosePrev6,         //关闭上六个  先关后开
	CloseOthers,        //关别的 先开后关
	Max,
}
