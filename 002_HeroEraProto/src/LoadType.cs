/// <summary>
/// The values start at 1, so 0 is no load type.
/// </summary>
public enum LoadType 
{
	LoadScene = 1, //非战斗场景资源载入
	LoadFightScene = 2, //战斗场景资源载入
	LoadConfig = 3, //载入配置表
	LoadFightData = 4 //载入战斗资源
}
