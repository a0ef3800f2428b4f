/// <summary>
/// Holds one opponent's fight result and profile (win flag, role, icon, model, looted food, fight
/// power, level, name, server), each in a field that a plain get/set property reads and writes with
/// no checks.
/// </summary>
public class LootFoodFightData{
	#region 数据
	/// <summary>
	/// Stays false until set, so a new instance reports the opponent as not having won.
	/// </summary>
	private bool isWin = false;//对方是否赢了
	private int  roleID = 100001;//对方的角色ID
	private int roleIcon =1;
	private int modelID = 100001;//对方的模型ID
	private int lootFoodNum = 99999;//对方的夺粮数
	private int fightAtt = 100001;//对方的战力
	private int lv = 1;//对方等级
	private string name = "大牛B";//对方的名字
	/// <summary>
	/// Starts empty rather than with a placeholder like the other fields.
	/// </summary>
	private string serverId = string.Empty;
	#endregion
	
	
	#region get set
	public bool IsWin
	{
		get { return isWin;}
		set { isWin = value;}	
			
		
	}
	
	public int RoleID
	{
		get { return roleID;}
		set { roleID = value;}	
			
		
	}
	public int RoleIcon
	{
		get { return roleIcon;}
		set { roleIcon = value;}	
			
		
	}
	public int ModelID
	{
		get { return modelID;}
		set { modelID = value;}	
			
		
	}
	
	public int LootFoodNum
	{
		get { return lootFoodNum;}
		set { lootFoodNum = value;}	
			
		
	}
	
	public int FightAtt
	{
		get { return fightAtt;}
		set { fightAtt = value;}	
			
		
	}
	
	public int Lv
	{
		get { return lv;}
		set { lv = value;}	
		
	}
	
	public string Name
	{
		get { return name;}
		set { name = value;}	
		
	}
	
	
	public string ServerId
	{
		// The setter takes any string, including null.
		get { return serverId;}
		set { serverId = value;}	
		
	}
	#endregion
	
}
