/*
 * Holds the player's per-battle league fight counters, owned strongholds and the fight's start and
 * end times. ClearData resets the counters and the stronghold list but keeps both fight times.
 * NowFightEndTime is recomputed from FightEndTime on every read.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 联盟战的基础数据
/// </summary>
public class MyLeagueFightData {

    public int OccupantNum;        //本场攻占据点的所有数量
    public int DriveNum;           //本场屯兵据点的所有数量
    public int SupportNum;         //本场支援据点的所有数量
    public int FiretNum;           //本场战火燎原据点的所有数量

    public int BuyOccupantNum;        //本场攻占据点的数量
    public int BuyDriveNum;           //本场屯兵据点的数量
    public int BuySupportNum;         //本场支援据点的数量
    public int BuyFiretNum;           //本场战火燎原据点的数量

    public int HaveCityNum;      //玩家拥有据点数量
    public List<int> HaveCityList = new List<int>();//玩家拥有据点列表

    public int FightBeginTime;///战斗开始时间
    public int FightEndTime;  ///战斗结束时间

    private int _NowFightEndTime;    //显示的当前结算剩余时间
    public int NowFightEndTime{
        private set
        {
            _NowFightEndTime = value;
        }
        get
        {
            // FightEndTime is seconds since ORIGINTIME; the result is the seconds until the end,
            // negative once passed, and the backing field is overwritten on each read.
            double a = CGameTimer.instance.DateTimeToSeconds(CGameTimer.ORIGINTIME.AddSeconds(FightEndTime).ToLocalTime());  //结算时间
            double b = CGameTimer.instance.ServerCurTime;//当前服务器时间时间戳
            return _NowFightEndTime = (int)(a - b);
        }
    }

    public void ClearData()
    {
        OccupantNum = 0;
        DriveNum = 0;
        SupportNum = 0;
        FiretNum = 0;

        BuyOccupantNum = 0;
        BuyDriveNum = 0;
        BuySupportNum = 0;
        BuyFiretNum = 0;

        HaveCityNum = 0;
        HaveCityList.Clear();
    }

}
