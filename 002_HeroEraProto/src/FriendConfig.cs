/*
 * Builds a static lookup of friend attributes from the Friend config table and serves them by ID.
 * Init copies each row's favour limit, name, quality and friend value into a CFriendAttribute and
 * then asks Config to clear the raw table, so Init has to run before GetFriendAttribute.
 */
using System.Collections.Generic;

public class FriendConfig : MonoSingleton<FriendConfig>
{
	static Dictionary<int, CFriendAttribute> friendTable;
	public static void Init()
	{
		// 配置文件初始化，游戏每次启动后只需初始化一次
		Dictionary<int, Property> dic = Config.instance.GetTable(Config.Table.Friend);
		// A missing table logs an error and returns before friendTable is assigned.
		if (dic == null)
		{
			Logger.LogError("table: Friend is not exist!");
			return;
		}

		friendTable = new Dictionary<int, CFriendAttribute>();
		foreach (var kvp in dic)
		{
			CFriendAttribute attribute = new CFriendAttribute();
			attribute.ID = kvp.Key;
			attribute.iFavourMinLimit_ = kvp.Value.GetProperty<int>(PID.FavorValue);
			attribute.name = kvp.Value.GetProperty<int>(PID.Name);
			attribute.iQuality_ = kvp.Value.GetProperty<int>(PID.Quality);
			attribute.battleFriendShipPonit_ = kvp.Value.GetProperty<int>(PID.FriendValue);
			friendTable[kvp.Key] = attribute;
		}
		Config.Instance.ClearTable(Config.Table.Friend);
	}

	public CFriendAttribute GetFriendAttribute(int friendID)
	{
		if (friendTable.ContainsKey(friendID))
		{
			return friendTable[friendID];
		}
		// IDs not in the table give null instead of throwing.
		return null;
	}
}
