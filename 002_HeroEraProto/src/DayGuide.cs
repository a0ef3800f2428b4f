/*
 * Holds one task entry, either a daily task or an achievement, depending on the window type passed
 * to the constructor. That type then steers the rest of the class. The TaskType setter copies its
 * value into the matching jump-window enum. The TaskReward getter looks up daily rewards by TaskID
 * and the player's current level. CompareTo orders entries by completion state. The constructor
 * must run before TaskType is assigned, since the setter reads _NowTaskType.
 */
using System.Collections.Generic;
using System;

/// <summary>
/// 一个每日任务数据
/// </summary>
public class DayGuide : IComparable
{
    private List<int[]> m_ListId;
    private int m_IsShowMain = 0;
    private List<int[]> _TaskReward;

    private int _TimeID = 1;            //时间ID
    private int _TaskID = 1;            //任务ID
    private int _TaskType = 1;          //弹出窗口类型ID
    private int _TaskIsOpenWind = 1;    //任务是否开启窗口;
    private int _TaskOpenLv = 1;        //功能开放等级
    private int _TaskIsFinish = 1;      //任务是否完成
    private int _TaskVitality = 1;      //任务产生的活跃度
    private int _TaskNowTimes = 1;      //当前次数
    private int _TaskTimes = 1;         //任务总次数
    private int _Completion = 1;        //达成次数
    private string _TaskDescription = string.Empty;//任务描述
    private int _TaskInitial = 1;       //任务发牌量
    private int _TaskBehind_Id = 1;     //任务底版实际ID
    private int _TaskSpecial = 1;       //特殊任务
    public NowTaskType _NowTaskType = NowTaskType._ToDay;//当前任务窗口类型

    public JumpWindowByID_ToDay JumpWindowType_ToDay = JumpWindowByID_ToDay.NO;

    public JumpWindowByID_Achievement JumpWindowType_Achievement = JumpWindowByID_Achievement.NO;

    /// <summary>
    /// The int is cast straight to NowTaskType without range checking, so an unlisted value matches
    /// neither case used below.
    /// </summary>
    public DayGuide(int Type) {
        _NowTaskType = (NowTaskType)Type;
    }



    #region 重写数据
    public int TimeID
    {
        get
        {
            return _TimeID;
        }
        set
        {
            _TimeID = value;
        }
    }

    public int TaskID
    {
        get
        {
            return _TaskID;
        }
        set
        {
            _TaskID = value;
        }
    }

    public List<int[]> ListId
    {
        get { 
            return m_ListId; 
        }
        set { 
            m_ListId = value; 
        }
    }

    public int TaskType
    {
        get
        {
            return _TaskType;
        }
        set
        {
            _TaskType = value;

            // Only the field for the current window type is updated. For any other NowTaskType,
            // both jump fields keep their previous values, which start at NO.
            switch (_NowTaskType)
            {
                case NowTaskType._ToDay:
                    JumpWindowType_ToDay = (JumpWindowByID_ToDay)value;
                    break;

                case NowTaskType._Achievement:
                    JumpWindowType_Achievement = (JumpWindowByID_Achievement)value;
                    break;

            
            }
        }
    }

    public int TaskIsOpenWind
    {
        get
        {
            return _TaskIsOpenWind;
        }
        set
        {
            _TaskIsOpenWind = value;
        }
    }

    public int TaskOpenLv
    {
        get
        {
            return _TaskOpenLv;
        }
        set
        {
            _TaskOpenLv = value;
        }
    }

    public int TaskIsFinish
    {
        get
        {
            return _TaskIsFinish;
        }

        set
        {
            _TaskIsFinish = value;
        }
    }

    public int TaskVitality
    {
        get
        {
            return _TaskVitality;
        }

        set
        {
            _TaskVitality = value;
        }
    }

    public int TaskNowTimes
    {
        get
        {
            return _TaskNowTimes;
        }

        set
        {
            _TaskNowTimes = value;
        }
    }

    public int TaskTimes
    {
        get
        {
            return _TaskTimes;
        }

        set
        {
            _TaskTimes = value;
        }
    }

    public int Completion
    {
        get
        {
            return _Completion;
        }

        set
        {
            _Completion = value;
        }
    }

    public string TaskDescription
    {
        get
        {
            return _TaskDescription;
        }

        set
        {
            _TaskDescription = value;
        }
    }

    public int TaskInitial
    {
        get
        {
            return _TaskInitial;
        }

        set
        {
            _TaskInitial = value;
        }
    }

    public int IsShowMain
    {
        get
        {
            return m_IsShowMain;
        }

        set
        {
            m_IsShowMain = value;
        }
    }

    public int TaskBehind_Id
    {
        get
        {
            return _TaskBehind_Id;
        }

        set
        {
            _TaskBehind_Id = value;
        }
    }

    public int TaskSpecial
    {
        get
        {
            return _TaskSpecial;
        }

        set
        {
            _TaskSpecial = value;
        }
    }

    public List<int[]> TaskReward
    {
        get
        {
            // Daily tasks rebuild the reward on every read from the manager's table, indexed first
            // by TaskID and then by the player's level, which overwrites anything assigned through
            // the setter. Other types return whatever was last set, or null.
            switch (_NowTaskType)
            {
                case NowTaskType._ToDay:
                    _TaskReward = MonoSingleton<DayGuideDataManager>.instance.ToDayTaskRewardDataList[TaskID][MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level];
                    break;
            }

            return _TaskReward;
        }
        set
        {
            _TaskReward = value;
        }
    }
    #endregion

    #region 排序规则

    public int CompareTo(object _other)
    {
        // A null argument returns -1, so this entry sorts before it.
        if (_other == null) return -1;

        try
        {
           
            // If the argument is not a DayGuide, the cast yields null. The first member access
            // then throws inside the try, and the catch rethrows that as a plain Exception
            // carrying only the message.
            DayGuide otherAchievementData = _other as DayGuide;//转换类型
            switch(_NowTaskType)
            {
                case NowTaskType._Achievement:
                    // Achievements compare in reverse, so higher state values come first. For
                    // example, this=1 and other=3 gives 3.CompareTo(1)=1, which places this entry
                    // after the other.
                    return otherAchievementData.TaskIsFinish.CompareTo(TaskIsFinish);
                default:
                    // Daily tasks with the same state fall back to ascending TaskID.
                    if (TaskIsFinish == otherAchievementData.TaskIsFinish) //状态相同时比较ID
                    {
                        return _TaskID.CompareTo(otherAchievementData.TaskID);
                    }
                    else
                    {
                        //比较状态
                        if (TaskIsFinish == 2)
                        {
                            // A state of 2 sorts ahead of states 1 and 3.
                            if ((otherAchievementData.TaskIsFinish == 1) || (otherAchievementData.TaskIsFinish == 3))
                            {
                                return -1;
                            }
                        }

                        // A state of 1 sorts ahead of state 3. Together with the check above, this
                        // gives the order 2, 1, 3.
                        if (TaskIsFinish == 1)
                        {
                            if (otherAchievementData.TaskIsFinish == 3)
                                return -1;
                        }
                    }

                    // Every remaining pairing, for example this=3 and other=2, places this entry
                    // after the other.
                    return 1;
            }

        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

   #endregion
}
