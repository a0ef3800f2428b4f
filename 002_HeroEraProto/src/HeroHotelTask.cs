/*
 * Holds one task's settings, read from the Hotel_Task config table. The ID constructor stores the
 * ID first, then replaces each field from the row when one exists. A missing row is only logged,
 * and the field initializers below stay in place.
 */
using System;
using System.Collections.Generic;

public class HeroHotelTask
{
    private string taskDescription;
    /// <summary>
    /// These initializers are the defaults for the parameterless constructor and for a missing row.
    /// Numeric columns absent from an existing row fall back to the same values through
    /// GetProperty's default argument.
    /// </summary>
    private int taskID = 21001;
    private int taskType = 1;
    private int taskQuality = 1;
    private int taskOpenLv = 1;
    private int taskItemID = 1;
    private int taskTimes = 1;
    private float taskQualityCoefficient = 1f;
    private float taskLvCoefficient = 1f;
    /// <summary>
    /// Each list entry is one int array from the Reward column; the layout of those arrays is not
    /// interpreted here.
    /// </summary>
    private List<int[]> taskReward = new List<int[]>();
    /// <summary>
    /// Eight 0.1 entries by default; a loaded row replaces the whole array from Reward_Coefficient.
    /// </summary>
    private float[] taskRewardCoef = new float[]
    {
        0.1f,
        0.1f,
        0.1f,
        0.1f,
        0.1f,
        0.1f,
		0.1f,
		0.1f
    };
    public int TaskID
    {
        get
        {
            return this.taskID;
        }
        set
        {
            this.taskID = value;
        }
    }
    public int TaskType
    {
        get
        {
            return this.taskType;
        }
        set
        {
            this.taskType = value;
        }
    }
    public int TaskQuality
    {
        get
        {
            return this.taskQuality;
        }
        set
        {
            this.taskQuality = value;
        }
    }
    public int TaskOpenLv
    {
        get
        {
            return this.taskOpenLv;
        }
        set
        {
            this.taskOpenLv = value;
        }
    }
    public int TaskItemID
    {
        get
        {
            return this.taskItemID;
        }
        set
        {
            this.taskItemID = value;
        }
    }
    public int TaskTimes
    {
        get
        {
            return this.taskTimes;
        }
        set
        {
            this.taskTimes = value;
        }
    }
    public float TaskQualityCoefficient
    {
        get
        {
            return this.taskQualityCoefficient;
        }
        set
        {
            this.taskQualityCoefficient = value;
        }
    }
    public float TaskLvCoefficient
    {
        get
        {
            return this.taskLvCoefficient;
        }
        set
        {
            this.taskLvCoefficient = value;
        }
    }
    public List<int[]> TaskReward
    {
        get
        {
            return this.taskReward;
        }
        set
        {
            this.taskReward = value;
        }
    }
    public float[] TaskRewardCoef
    {
        get
        {
            return this.taskRewardCoef;
        }
        set
        {
            this.taskRewardCoef = value;
        }
    }
    public string TaskDescription
    {
        get
        {
            return this.taskDescription;
        }
        set
        {
            this.taskDescription = value;
        }
    }
    public HeroHotelTask()
    {
        this.taskDescription = string.Empty;
    }
    public HeroHotelTask(int ID)
    {
        this.taskDescription = string.Empty;
        Property property = Config.instance.GetRow(Config.Table.Hotel_Task, ID);
        // TaskID is set even when the row is missing, so the object still reports the requested
        // ID.
        this.TaskID = ID;
        if (property != null)
        {
            this.TaskType = property.GetProperty<int>(PID.Type, 1);
            this.TaskDescription = property.GetProperty<string>(PID.Description, string.Empty);
            this.TaskQuality = property.GetProperty<int>(PID.Quality, 1);
            this.TaskOpenLv = property.GetProperty<int>(PID.Level, 1);
            this.TaskItemID = property.GetProperty<int>(PID.GoodsID, 1);
            this.TaskTimes = property.GetProperty<int>(PID.Times, 1);
            this.TaskQualityCoefficient = property.GetProperty<float>(PID.Quality_Coefficient, 1f);
            this.TaskLvCoefficient = property.GetProperty<float>(PID.Level_Coefficient, 1f);
            // Reward and Reward_Coefficient are read with no default argument, unlike the other
            // columns.
            this.TaskReward = property.GetProperty<List<int[]>>(PID.Reward);
            this.TaskRewardCoef = property.GetProperty<float[]>(PID.Reward_Coefficient);
        }
        else
        {
            // Logged at normal level rather than as an error, and the constructor still returns an
            // object holding the default values.
            Logger.Log("驿站任务ID不存在。ID:" + ID);
        }
    }
}
