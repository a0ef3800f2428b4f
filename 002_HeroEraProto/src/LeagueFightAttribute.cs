using UnityEngine;

/// <summary>
/// 联盟战斗属性数据
/// </summary>
public class LeagueFightAttribute{
    public LeagueFightAttribute()
    {

    }
}
