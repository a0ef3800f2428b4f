/*
 * Builds a static lookup of friend value parameters from the FriendValue config table and serves
 * them by ID. Init copies each row's numeric value, unit string and instruction text into a
 * CFriendValueAttribute and then calls ClearTable, so Init has to run before
 * GetFriendValueAttribute.
 */
using System.Collections.Generic;

public class FriendValueConfig : MonoSingleton<FriendValueConfig>
{
	static Dictionary<int, CFriendValueAttribute> friendValueTable;
	public static void Init()
	{
		// 配置文件初始化，游戏每次启动后只需初始化一次
		Dictionary<int, Property> dic = Config.instance.GetTable(Config.Table.FriendValue);
		// A missing table logs an error and returns before friendValueTable is assigned.
		if (dic == null)
		{
			Logger.LogError("table: FriendValue is not exist!");
			return;
		}

		friendValueTable = new Dictionary<int, CFriendValueAttribute>();
		foreach (var kvp in dic)
		{
			CFriendValueAttribute attribute = new CFriendValueAttribute();
			attribute.ID = kvp.Key;
			attribute.iParamValue_ = kvp.Value.GetProperty<int>(PID.Value);
			attribute.strParamUnit_ = kvp.Value.GetProperty<string>(PID.Unit);
			attribute.strDetail_ = kvp.Value.GetProperty<string>(PID.Instruction);
			friendValueTable[kvp.Key] = attribute;
		}
		Config.Instance.ClearTable(Config.Table.Friend);
	}

	public CFriendValueAttribute GetFriendValueAttribute(int friendValueID)
	{
		if (friendValueTable.ContainsKey(friendValueID))
		{
			return friendValueTable[friendValueID];
		}
		// IDs not in the table give null instead of throwing.
		return null;
	}
}
