/*
 * Builds one VipEntity per row of the VIP config table at init and answers which list position
 * first allows sweeping.
 */
using System.Collections.Generic;

public class VipManager : MonoSingleton<VipManager>
{
	public List<VipEntity> vipEntityList = new List<VipEntity>();

    private Dictionary<int, Property> vipConfig = new Dictionary<int, Property>();

    #region 初始化相关
    protected override void Init()
    {
        base.Init();
        InitData();
    }
    #endregion
    /// <summary>
    /// 获取可以扫荡的vip等级
    /// </summary>
    /// <returns></returns>
    public int GetSweepVipLevel()
    {
        int _level = 0;
        for (int i = 0; i < vipEntityList.Count; i++)
        {
            if (vipEntityList[i].CanSweep)
            {
                // Returns the list index, not a config key; 0 covers both index 0 and no sweepable
                // entry.
                _level = i;
                break;
            }
        }
        return _level;
    }

    /// <summary>
    /// 初始化VIP数据列表
    /// </summary>
    public void InitData() 
	{
		Dictionary<int, Property> _dic = Config.Instance.GetTable (Config.Table.VIP);
		// Appends without clearing, so each call adds a full duplicate set.
		foreach (KeyValuePair<int, Property> data in _dic)
		{
            vipEntityList.Add(new VipEntity(data.Value));
		}
	}
}
