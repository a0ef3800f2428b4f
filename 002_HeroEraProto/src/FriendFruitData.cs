/*
 * Holds one friend's mystery-tree fruit state for a friend list. The constructor copies each field
 * of a MysteryFriendMsg once, and GetActive turns three of the resulting flags into icon-name
 * strings for display. IsSelect is a plain public field that tracks list selection. Only
 * FruitIsWorm and FruitIsCanPick have public setters, so those are the two flags callers can
 * change after construction to alter what GetActive returns.
 */
using System.Collections.Generic;

/// <summary>
/// 好友果实数据
/// </summary>
public class FriendFruitData
{
    #region 成员变量

    /// <summary>列表是否选中</summary>
    public bool IsSelect = false;

    /// <summary>好友ID</summary>
    private int friend_ID = 0;

    /// <summary>好友名字</summary>
    private string friend_Name = "大牛B";

    /// <summary>是否存在虫虫</summary>
    private bool fruitIsWorm = false;

    /// <summary>是否添加虫虫</summary>
    private bool fruitIsAddWorm = false;

    /// <summary>是否催熟过</summary>
    private bool fruitIsCatalytic = false;

    /// <summary>是否施肥过</summary>
    private bool fruitIsFertilization = false;

    /// <summary>是否能升品</summary>
    private bool fruitIsUpQuality = true;

    /// <summary>好友是否开启果实</summary>
    private bool is_open = false;

    /// <summary>好友果实是否能被采集</summary>
    private bool fruitIsCanPick = false;

    #endregion

    #region 代码

    /// <summary>
    /// Leaves the field defaults in place: ID 0, the placeholder name, FruitIsUpQuality true and
    /// every other flag false. GetActive on such an object therefore returns one entry.
    /// </summary>
    public FriendFruitData() { }

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="data"></param>
    public FriendFruitData(HeroEraProto.MysteryFriendMsg data)
    {
        Friend_ID= data.league_id;
        Friend_Name= data.league_name;
        FruitIsWorm = data.nworm_id;
        // FruitIsWorm is taken from nworm_id, while FruitIsAddWorm is taken from is_worm, so the
        // two worm flags come from different message fields.
        FruitIsAddWorm = data.is_worm;
        FruitIsCatalytic = data.is_catalytic;
        FruitIsFertilization = data.is_fertilization;
        FruitIsUpQuality = data.is_upquality;
        FruitIsCanPick = data.is_pick;
        Is_open = data.is_open;
    }

    #region 属性

    /// <summary>
    /// 好友ID
    /// </summary>
    public int Friend_ID
    {
        get { return friend_ID; }
        private set { friend_ID = value; }
    }

    /// <summary>
    /// 好友名字
    /// </summary>
    public string Friend_Name
    {
        get { return friend_Name; }
        private set { friend_Name = value; }
    }

    /// <summary>
    /// 果实是否有虫虫
    /// </summary>
    public bool FruitIsWorm
    {
        get { return fruitIsWorm; }
        set { fruitIsWorm = value; }
    }

    /// <summary>
    /// 是否添加虫虫
    /// </summary>
    public bool FruitIsAddWorm
    {
        get { return fruitIsAddWorm; }
        private set{ fruitIsAddWorm = value; }
    }

    /// <summary>
    /// 果实是否被催熟过
    /// </summary>
    public bool FruitIsCatalytic
    {
        get { return fruitIsCatalytic; }
        private set { fruitIsCatalytic = value; }
    }

    /// <summary>
    /// 果实是否被施肥过
    /// </summary>
    public bool FruitIsFertilization
    {
        get { return fruitIsFertilization; }
        private set { fruitIsFertilization = value; }
    }

    /// <summary>
    /// 果实是否可以升品
    /// </summary>
    public bool FruitIsUpQuality
    {
        get { return fruitIsUpQuality; }
        private set { fruitIsUpQuality = value; }
    }

    /// <summary>
    /// 好友是否开启果实
    /// </summary>
    public bool Is_open
    {
        get { return is_open; }
        private set { is_open = value; }
    }

    /// <summary>
    /// 果实是否可以采集
    /// </summary>
    public bool FruitIsCanPick
    {
        get { return fruitIsCanPick; }
        set { fruitIsCanPick = value; }
    }

    #endregion

    /// <summary>
    /// 图片行为ID
    /// </summary>
    /// <returns></returns>
    public List<string> GetActive()
    {
        // Each call builds a new list and appends entries in a fixed order: upgrade, worm, pick.
        // For example, FruitIsUpQuality true, FruitIsWorm false and FruitIsCanPick true give two
        // entries, the first and third names. All three false give an empty list, never null.
        List<string> activeId = new List<string>();
        
        if (FruitIsUpQuality)
        {
            activeId.Add("ShenMiShu_Icom_GuoShiTS");
        }
        if (FruitIsWorm)
        {
            activeId.Add("ShenMiShu_Icom_GuoShiFC");
        }
        if (FruitIsCanPick)
        {
            activeId.Add("ShenMiShu_Icom_GuoShiTZ");
        }
        return activeId;
    }

    #endregion
}
