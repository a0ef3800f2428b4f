/// <summary>
/// 与游戏事件有关的模块集合
/// </summary>
public enum GameTimeType 
{
	GameTime_Normal = 0,			//正常模式模式
	GameTime_CountryCombat,         //国战
	/// <summary>
	/// GameTime_Max (2) is the count of time modes.
	/// </summary>
	GameTime_Max
}
