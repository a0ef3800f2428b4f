using System.Collections.Generic;

public class TaskActive
{
    /// <summary>
    /// 宝箱ID
    /// </summary>
    private int ID = 1;
	/// <summary>
	/// 是否开启(是表示能领取)
	/// </summary>
	private int _IsOpen;
	/// <summary>
	/// 宝箱图标
	/// </summary>
    private string _GiftIcon = string.Empty;
	/// <summary>
	/// 需要活跃度
	/// </summary>
	public int Vitality = 100;
	/// <summary>
	/// 领取后的奖励
	/// </summary>
	public List<int[]> RewadsData = new List<int[]>();

	public TaskActive() {
		
	}
    
    /// <summary>
    /// 实例化基础数据Id
    /// </summary>
    /// <param name="_ID"></param>
    public TaskActive(int _ID)
    {
        ID = _ID;
    }

    #region 重写属性


    /// <summary>
    /// 宝箱图标
    /// </summary>
    public string GiftIcon
    {
        get
        {
            // States 0 and 1 show the "_1" icon; any other state shows "_2". For example, chest 3
            // in state 2 gives "RenWu_Icon_BaoXiang3_2".
            if (IsOpen == 0 || IsOpen == 1)
            {
                // Reading GiftIcon also overwrites the stored name, so a value set through the
                // private setter never survives a read.
                return _GiftIcon = "RenWu_Icon_BaoXiang" + ID + "_1";

            }

            return _GiftIcon = "RenWu_Icon_BaoXiang" + ID + "_2";
        }

        private set
        {
            _GiftIcon = value;
        }
    }

    public int IsOpen
    {
        get
        {
            return _IsOpen;
        }
        set
        {
            _IsOpen = value;
        }
    }

    #endregion

}
