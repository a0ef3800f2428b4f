/// <summary>
/// Close conditions valued 0 to 2, with GWCC_NONE as the default 0.
/// </summary>
public enum GuideWindowCloseCondition : int
{
	GWCC_NONE = 0,
	GWCC_CLOSE_PREFAB,//关闭预设关闭预设关闭预设
	GWCC_FINISHE_GUIDE
	
}
