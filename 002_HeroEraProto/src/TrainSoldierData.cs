/// <summary>
/// Holds training model settings (price, time, efficiency, currency display, open condition) and,
/// in TrainSoldier, one soldier's training entry.
/// </summary>
public struct TrainModelData
{
	public int Price;
	public int ModelID;
	public int Time;
	public int Efficiency;
	public string MoneyIcon;
	public string MoneyName;
	public int Open_condition;
	public bool IsOpen;
}


public struct TrainSoldier
{
	public int TrainTime;
	public int TrainValue;
	public int SoldierID;
	public string Name;
}
