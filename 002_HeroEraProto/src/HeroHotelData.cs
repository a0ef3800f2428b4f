/*
 * Tracks one room slot and the hero placed in it. NowRoomType becomes 2 when GeneralHotelEndTime
 * receives a positive end time. ClearData sets it back to 1, and a slot with no hero gets 0 if it
 * was built as a fake room. NowTime holds the remaining seconds, computed from the end time
 * against CGameTimer.ServerCurTime and counted down by UpdateTime, which clears the slot at zero.
 * Setting GeneralTaskID builds a HeroHotelTask and toggles a marker on the hero's scene unit.
 */
using System;
using UnityEngine;

public class HeroHotelData : IComparable
{
    private string roomName;
    /// <summary>
    /// Read only by the GeneralID setter. The two-argument constructor sets it before GeneralID so
    /// that setter sees it.
    /// </summary>
    private bool IsFakeRoom;
    private int nowRoomType;
    public long Genera_uID;
    private int generalID;
    private int generalTaskID;
    private int generalTaskCondition;
    private int generalTaskNum;
    private int generalTaskLove;
    private int generalLove;
    private int generalHotelEndTime;
    private int generalQuality;
    private HeroHotelTask generalTask;
    public UILabel TimeLabel;
    /// <summary>
    /// Remaining seconds of the current stay. It is refreshed whenever GeneralHotelEndTime is read
    /// or set, and UpdateTime decrements it.
    /// </summary>
    private int NowTime;

    public int NowRoomType
    {
        get
        {
            return this.nowRoomType;
        }
        set
        {
            this.nowRoomType = value;
        }
    }
    public int GeneralID
    {
        get
        {
            return this.generalID;
        }
        set
        {
            this.generalID = value;
            // Clearing the hero also resets the room type: 0 for a fake room, 1 otherwise. A
            // positive ID leaves the type untouched.
            if (this.generalID <= 0)
            {
                this.NowRoomType = ((!this.IsFakeRoom) ? 1 : 0);
            }
        }
    }
    public int GeneralTaskID
    {
        get
        {
            return this.generalTaskID;
        }
        set
        {
            this.generalTaskID = value;
            // A positive ID loads the task row into a new HeroHotelTask; zero or less drops the
            // task. Either way, ReshData then updates the scene marker.
            if (this.generalTaskID <= 0)
            {
                this.GeneralTask = null;
            }
            else
            {
                this.GeneralTask = new HeroHotelTask(this.generalTaskID);
            }
            this.ReshData();
        }
    }
    public int GeneralTaskCondition
    {
        get
        {
            return this.generalTaskCondition;
        }
        set
        {
            this.generalTaskCondition = value;
        }
    }
    public int GeneralTaskNum
    {
        get
        {
            return this.generalTaskNum;
        }
        set
        {
            this.generalTaskNum = value;
        }
    }
    public int GeneralTaskLove
    {
        get
        {
            return this.generalTaskLove;
        }
        set
        {
            this.generalTaskLove = value;
        }
    }
    public int GeneralLove
    {
        get
        {
            return this.generalLove;
        }
        set
        {
            this.generalLove = value;
        }
    }
    public int GeneralHotelEndTime
    {
        get
        {
            // The stored value counts seconds from CGameTimer.ORIGINTIME. It is converted to local
            // time and back to seconds, and server time is subtracted; for example, an end 600
            // seconds past the server's current time gives 600. Once the stay has run out, reading
            // this property clears the slot.
            double a = CGameTimer.instance.DateTimeToSeconds(CGameTimer.ORIGINTIME.AddSeconds(this.generalHotelEndTime).ToLocalTime());
            double b = CGameTimer.instance.ServerCurTime;
            this.NowTime = (int)(a - b);
            if (this.NowTime <= 0)
            {
                this.ClearData();
                return 0;
            }
            return this.NowTime;
        }
        set
        {
            this.generalHotelEndTime = value;
            if (this.generalHotelEndTime <= 0)
            {
                this.ClearData();
            }
            else
            {
                double a = CGameTimer.instance.DateTimeToSeconds(CGameTimer.ORIGINTIME.AddSeconds(this.generalHotelEndTime).ToLocalTime());
                double b = CGameTimer.instance.ServerCurTime;
                this.NowTime = (int)(a - b);
                // Quality comes from the hero data for the current generalID, so GeneralID must be
                // set before the end time. If the hero is not found, the previous quality and room
                // name stay.
                JL_Hero a2 = HeroDataManager.instance.GetGeneralDataIn_ID(this.generalID);
                if (a2 != null)
                {
                    this.GeneralQuality = a2.Hero_Quality;
                }
                this.NowRoomType = 2;
            }
        }
    }
    public int GeneralQuality
    {
        get
        {
            return this.generalQuality;
        }
        set
        {
            this.generalQuality = value;
            // Quality picks the room name text: 4 gives text 4310, 3 gives 4311, and 1, 2 or any
            // other value, including the 0 set by ClearData, gives 4312.
            switch (this.generalQuality)
            {
                case 1:
                    this.RoomName = Config.instance.GetTextById(4312);
                    break;
                case 2:
                    this.RoomName = Config.instance.GetTextById(4312);
                    break;
                case 3:
                    this.RoomName = Config.instance.GetTextById(4311);
                    break;
                case 4:
                    this.RoomName = Config.instance.GetTextById(4310);
                    break;
                default:
                    this.RoomName = Config.instance.GetTextById(4312);
                    break;
            }
        }
    }
    public string RoomName
    {
        get
        {
            return this.roomName;
        }
        set
        {
            this.roomName = value;
        }
    }
    public HeroHotelTask GeneralTask
    {
        get
        {
            return this.generalTask;
        }
        set
        {
            this.generalTask = value;
        }
    }
    public HeroHotelData()
    {
        this.roomName = string.Empty;
    }
    public HeroHotelData(int HeroID, bool FakeRoom)
    {
        this.roomName = string.Empty;
        this.IsFakeRoom = FakeRoom;
        this.GeneralID = HeroID;
    }
    public string GetGeneralName()
    {
        // Only a type 2 room reports a name; a hero that cannot be found also yields an empty
        // string.
        if (this.NowRoomType != 2)
        {
            return string.Empty;
        }
        JL_Hero a = HeroDataManager.instance.GetGeneralDataIn_ID(this.GeneralID);
        string result;
        if (a != null)
        {
            result = a.Hero_Name;
        }
        else
        {
            result = string.Empty;
        }
        return result;
    }
    public string GetGeneralIcon()
    {
        if (this.NowRoomType != 2)
        {
            return string.Empty;
        }
        JL_Hero a = HeroDataManager.instance.GetGeneralDataIn_ID(this.GeneralID);
        string result;
        if (a != null)
        {
            result = a.Hero_Icon;
        }
        else
        {
            result = string.Empty;
        }
        return result;
    }
    /// <summary>
    /// Resets the slot to room type 1 with no hero. The patrol unit is removed before Genera_uID is
    /// zeroed, because that call needs the ID. GeneralTask is cleared directly rather than through
    /// GeneralTaskID, so generalTaskID and the pendant marker keep their values.
    /// </summary>
    public void ClearData()
    {
        this.GeneralID = 0;
        JL_MainSceneDataManage.instance.DelPatrolHeroUnit(this.Genera_uID);
        this.Genera_uID = 0L;
        this.GeneralTask = null;
        this.GeneralQuality = 0;
        this.NowRoomType = 1;
    }
    /// <summary>
    /// Finds the first scene hero unit whose ID matches GeneralID. On each PendantType_6 pendant
    /// that has an object, it shows the "Sprite" child only while a task ID is set.
    /// </summary>
    public void ReshData()
    {
        for (int i = 0; i < RoleUnitDataManage.instance.RoleUnitListHero.Count; i++)
        {
            HeroUnit heroUnit = (HeroUnit)RoleUnitDataManage.instance.RoleUnitListHero[i];
            if (heroUnit.ID == this.GeneralID)
            {
                for (int j = 0; j < heroUnit.PendantDataList.Count; j++)
                {
                    Transform pendantObj = heroUnit.PendantDataList[j].PendantObj;
                    if (heroUnit.PendantDataList[j].Type == PendantType.PendantType_6 && pendantObj != null)
                    {
                        pendantObj.Find("Sprite").gameObject.SetActive(this.generalTaskID > 0);
                    }
                }
                break;
            }
        }
    }
    /// <summary>
    /// Orders by quality, then room type, then GeneralID, each descending because the other object
    /// is compared to this one. Example: of qualities 4 and 2, the quality-4 slot comes first; at
    /// equal quality, type 2 comes before type 1. Passing anything other than a HeroHotelData makes
    /// heroHotelData null, and the resulting error is rethrown as a plain Exception carrying only
    /// its message.
    /// </summary>
    public int CompareTo(object obj)
    {
        int result;
        try
        {
            HeroHotelData heroHotelData = obj as HeroHotelData;
            if (this.GeneralQuality == heroHotelData.GeneralQuality)
            {
                if (this.NowRoomType == heroHotelData.NowRoomType)
                {
                    result = heroHotelData.GeneralID.CompareTo(this.GeneralID);
                }
                else
                {
                    result = heroHotelData.NowRoomType.CompareTo(this.NowRoomType);
                }
            }
            else
            {
                result = heroHotelData.GeneralQuality.CompareTo(this.GeneralQuality);
            }
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        return result;
    }
    /// <summary>
    /// While the room is type 2 and NowTime is not negative, each call counts down one second and
    /// writes the remainder to TimeLabel as hh:mm:ss; for example, 3725 shows 01:02:05. At zero the
    /// slot is cleared and Callback runs. ClearData sets type 1, so later calls do nothing and the
    /// callback fires once per stay.
    /// </summary>
    public void UpdateTime(Action Callback)
    {
        if (this.NowTime >= 0 && this.NowRoomType == 2)
        {
            this.NowTime--;
            if (this.TimeLabel != null)
            {
                TimeSpan timeSpan = new TimeSpan(0, 0, this.NowTime);
                this.TimeLabel.text = string.Format("{0:00}:{1:00}:{2:00}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
            }
            if (this.NowTime <= 0)
            {
                this.ClearData();
                if (Callback != null)
                {
                    Callback();
                }
            }
        }
    }
}
