/*
 * Plain data holders for a union's activity: UnionActivityInfo keeps the kits and blessing states
 * as int flags, UnionBlessInfo a blessing task's progress and goods id, and UnionKitsInfo one kits
 * reward item and its count. Each property only reads or writes its backing field, with no checks,
 * so nothing limits the flags to the 0 and 1 values the field comments name.
 */
using HeroEraProto;
using UnityEngine;

/// <summary>
/// 联盟活动数据信息
/// </summary>
public class UnionActivityInfo
{
    /// <summary>
    /// Like every field here, this starts at 0, so a new object reads as kits claimable and not yet
    /// blessed until values are set.
    /// </summary>
    private int _Iskits;                        //能否领取锦囊奖励，0为可以领取，1为不可领取

    private int _Isbless;                       //祈福状态，0为未祈福，1为已祈福

    private int _Bless_Factionid;               //祈福工会ID

    private int _Isbless_reward1;               //第一个祈福奖励的领取状况，0为未领取，1为已领取

    private int _Isbless_reward2;               //第二个祈福奖励的领取状况，0为未领取，1为已领取

    private int _Isbless_reward3;               //第三个祈福奖励的领取状况，0为未领取，1为已领取

    private int _Isbless_reward4;               //第四个祈福奖励的领取状况，0为未领取，1为已领取


    public int Iskits
    {
        get { return _Iskits; }
        set { _Iskits = value; }
    }
    public int Isbless
    {
        get { return _Isbless; }
        set { _Isbless = value; }
    }
    public int Bless_Factionid
    {
        get { return _Bless_Factionid; }
        set { _Bless_Factionid = value; }
    }
    public int Isbless_reward1
    {
        get { return _Isbless_reward1; }
        set { _Isbless_reward1 = value; }
    }
    public int Isbless_reward2
    {
        get { return _Isbless_reward2; }
        set { _Isbless_reward2 = value; }
    }
    public int Isbless_reward3
    {
        get { return _Isbless_reward3; }
        set { _Isbless_reward3 = value; }
    }
    public int Isbless_reward4
    {
        get { return _Isbless_reward4; }
        set { _Isbless_reward4 = value; }
    }
}
/// <summary>
/// 联盟祈福任务的数据信息
/// </summary>
public class UnionBlessInfo
{
    private int _Pross;
    private int _GoodsId;

    public int Pross
    {
        get { return _Pross; }
        set { _Pross = value; }
    }
    public int GoodsId
    {
        get { return _GoodsId; }
        set { _GoodsId = value; }
    }
}
/// <summary>
/// 联盟活动的锦囊奖励信息
/// </summary>
public class UnionKitsInfo
{
    private int _KitsItem_id;
    private int _Item_Num;
    /// <summary>
    /// Item_id reads and writes _KitsItem_id; the property's name differs from its field's.
    /// </summary>
    public int Item_id
    {
        get { return _KitsItem_id; }
        set { _KitsItem_id = value; }
    }
    public int Item_Num
    {
        get { return _Item_Num; }
        set { _Item_Num = value; }
    }
}
