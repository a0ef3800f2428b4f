/*
 * Builds a static lookup of enemy attributes from the Enemy config table and serves them by ID.
 * Init copies each row's hatred, name, quality and gold-rate fields into a CEnemyAttribute and
 * then asks Config to clear the raw table, so Init has to run before GetEnemyAttribute.
 */
using System.Collections.Generic;

public class EnemyConfig : ISingleton<EnemyConfig>
{
	private static Dictionary<int, CEnemyAttribute> enemyTable;
	public static void Init()
	{
		// 配置文件初始化，游戏每次启动后只需初始化一次
		Dictionary<int, Property> dic = Config.instance.GetTable(Config.Table.Enemy);
		// A missing table logs an error and returns before enemyTable is assigned.
		if (dic == null)
		{
			Logger.LogError("table: Enemy is not exist!");
			return;
		}

		enemyTable = new Dictionary<int, CEnemyAttribute>();
		foreach (var kvp in dic)
		{
			CEnemyAttribute attribute = new CEnemyAttribute();
			attribute.ID = kvp.Key;
			attribute.iHatred_ = kvp.Value.GetProperty<int>(PID.HatredValue);
			attribute.name = kvp.Value.GetProperty<int>(PID.Name);
			attribute.iQuality_ = kvp.Value.GetProperty<int>(PID.Quality);
			attribute.iHatredGoldRate_ = kvp.Value.GetProperty<int>(PID.GoldValue);
			enemyTable[kvp.Key] = attribute;
		}
		Config.Instance.ClearTable(Config.Table.Enemy);
	}

	public CEnemyAttribute GetEnemyAttribute(int enemyID)
	{
		if (enemyTable.ContainsKey(enemyID))
		{
			return enemyTable[enemyID];
		}
		// IDs not in the table give null instead of throwing.
		return null;
	}
}
