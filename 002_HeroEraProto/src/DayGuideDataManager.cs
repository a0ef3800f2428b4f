/*
 * Builds daily tasks, achievement tasks, activity-point chests and seven-day activity data from
 * config tables, then keeps their progress current from server messages of main type 20. Init
 * registers handlers for subtypes 1, 3, 4, 5 and 6 before running InitData, and every handler
 * looks tasks up in the dictionaries InitData fills; ids missing from config are skipped. The
 * lists hold the same objects as the dictionaries, so in-place updates show in both. Handlers end
 * by raising system events for the UI, and the public request methods send the type 20 messages
 * whose replies reach these handlers.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Sellelio.Unity.Net.Client;
using HeroEraProto;

public class DayGuideDataManager : MonoSingleton<DayGuideDataManager>
{
    /// <summary>
    /// Set by subtype 1 and 5 messages; compared with each chest's Vitality to decide whether that
    /// chest gets state 1.
    /// </summary>
    public int ToDayActiveNum = 0;                  //当前活跃度
    /// <summary>
    /// Key of the last chest at or below the server's award index; only keys up to this value plus
    /// one can get state 1. It is not reset when the award index is below every key.
    /// </summary>
    public int NowGetGiftNum = 0;                   //当前已领取的箱子下标
    public bool OpenView = false;                   //17级退出界面刷新数据控制
    public int NowOpenServerDay;                    //现在开服天数
    /// <summary>
    /// Daily tasks the player's level has unlocked, sorted; it holds the same objects as
    /// ToDayTaskDictionary and is rebuilt from server data.
    /// </summary>
    public List<DayGuide> ToDayTaskList = new List<DayGuide>();                                             //日常任务
    /// <summary>
    /// Every daily task from config, keyed by config row key; server updates look tasks up here.
    /// </summary>
    public Dictionary<int, DayGuide> ToDayTaskDictionary = new Dictionary<int, DayGuide>();                 //日常任务
    /// <summary>
    /// Reward type, then level, then reward list; InitData fills it by spreading each row's level
    /// bound over a range of levels.
    /// </summary>
    public Dictionary<int, Dictionary<int, List<int[]>>> ToDayTaskRewardDataList = new Dictionary<int, Dictionary<int, List<int[]>>>();             //日常活动奖励数据
    /// <summary>
    /// Achievements in view: at start only rows with Initial 1, later those the server reports that
    /// the level allows, with follow-ups swapped in by ROOTTASK_SC_GET_DEL_TASK.
    /// </summary>
    public List<DayGuide> AchievementTaskList = new List<DayGuide>();                                       //成就任务
    /// <summary>
    /// All achievement rows, including follow-ups not yet listed, so TaskBehind_Id can be resolved.
    /// </summary>
    public Dictionary<int, DayGuide> AchievementTaskDictionary = new Dictionary<int, DayGuide>();           //成就任务
    /// <summary>
    /// One chest per Vitality row; IsOpen is 0, 1 or 2 as set by the award loops.
    /// </summary>
    public Dictionary<int, TaskActive> TaskActiveDictionary = new Dictionary<int, TaskActive>();            //活跃任务

    /// <summary>
    /// Rows of the three seven-day tables merged by id; when two tables share an id, the row loaded
    /// first is kept.
    /// </summary>
    public Dictionary<int, SevenDayActiveData> SevenDayActiveAllDictionary = new Dictionary<int, SevenDayActiveData>();   //七天活动任务
    /// <summary>
    /// Only the seven-day entries the server has reported in a subtype 1 message; subtype 3 updates
    /// reach only these. InitData does not clear it.
    /// </summary>
    public Dictionary<int, SevenDayActiveData> SevenDayActiveDictionary = new Dictionary<int, SevenDayActiveData>();       //七天活动任务

    /// <summary>
    /// For each seven-day row key, one SevenDayRoot per activity id the row lists.
    /// </summary>
    public Dictionary<int, List<SevenDayRoot>> SevenDayTypeDictionary = new Dictionary<int, List<SevenDayRoot>>();		//七天活动表/七天活动活动表

    /// <summary>
    /// The same seven-day data as nested objects: row, then its activities, then their tasks with
    /// config rows.
    /// </summary>
    public Dictionary<int, SevenDayData> SevenDayDataAll = new Dictionary<int, SevenDayData>();//七天活动全部数据

    /// <summary>
    /// Built by InitData: one SevenDayData per seven-day row, holding its activities, each holding
    /// its task ids and their config rows.
    /// </summary>
    public class SevenDayData
    {
        public int id;
        public List<SevenDayActivity> ActivityList = new List<SevenDayActivity>();
    }
    public class SevenDayActivity
    {
        public int id;
        public List<ActivityTask> taskList = new List<ActivityTask>();
    }
    public class ActivityTask
    {
        public int id;
        public Property property;
    }

    protected override void Init()
    {
        // Subtype numbers must match the send methods: subtype 1 answers
        // ROOTTASK_CS_ALL_TASK_DATA_GET and 4 answers ROOTTASK_CS_GET_TODAYTASK_AWARD.
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(20, 1, this.ROOTTASK_SC_ALL_TASK_DATA_SEND);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(20, 4, this.ROOTTASK_SC_GET_TODAYTASK_AWARD);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(20, 3, this.ROOTTASK_SC_UPDATE_TASK_INFO);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(20, 5, this.ROOTTASK_SC_UPDATE_TASK_ACTIVE);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(20, 6, this.ROOTTASK_SC_GET_DEL_TASK);
        // Clears and rebuilds every config-derived collection, so progress returns to config
        // defaults until the server sends data again.
        InitData();
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void InitData()
    {
        //日常活动奖励数据处理
        var rewardData = Config.instance.GetTable(Config.Table.DailyTask_Reward);
        // Collects each distinct reward type first so each type gets its own level map.
        List<int> types = new List<int>();
        foreach (var tempKey in rewardData.Keys)
        {
            int type = rewardData[tempKey].GetProperty<int>(PID.Type);
            if (!types.Contains(type))
            {
                types.Add(type);
            }
        }
        ToDayTaskRewardDataList.Clear();
        for (int i = 0; i < types.Count; i++)
        {
            //同一个类型可开启的最大等级范围
            Dictionary<int, List<int[]>> temp = new Dictionary<int, List<int[]>>();
            // Level where the next row of this type starts; e.g. rows of one type with Level 10
            // then 20 map levels 1–10 to the first reward and 11–20 to the second. Rows of a type
            // are expected in ascending Level order.
            int lastMaxLv = 1;
            foreach (var item in rewardData.Values)
            {
                int type = item.GetProperty<int>(PID.Type);
                if (types[i] == type)
                {
                    int cutMaxLv = item.GetProperty<int>(PID.Level);
                    List<int[]> reward = item.GetProperty<List<int[]>>(PID.Reward);
                    // A row whose Level is not above the previous one adds no levels.
                    for (int n = lastMaxLv; n <= cutMaxLv; n++)
                    {
                        // Every level in the range shares the same reward list instance.
                        temp.Add(n, reward);
                    }
                    lastMaxLv = cutMaxLv + 1;
                }
                // Checked after every row of any type: once 100 or more levels are mapped, the
                // scan stops, and the row that crossed 100 keeps its whole range, so 95 mapped
                // plus a range of 10 gives 105.
                if (temp.Count >= 100)
                    break;
            }
            // Types whose rows added no level are left out.
            if (temp.Count > 0)
            {
                ToDayTaskRewardDataList.Add(types[i], temp);
            }
        }
        //日常任务
        ToDayTaskDictionary.Clear();
        ToDayTaskList.Clear();
        rewardData = Config.instance.GetTable(Config.Table.Daily_Task);
        foreach (var temp in rewardData.Keys)
        {
            // Progress is unknown until a subtype 1 message, so it starts at 0 with state 1.
            DayGuide tempback = new DayGuide(1);
            tempback.TaskID = rewardData[temp].GetProperty<int>(PID.Id);
            tempback.TaskType = rewardData[temp].GetProperty<int>(PID.Type);
            tempback.TaskDescription = rewardData[temp].GetProperty<string>(PID.Description);
            tempback.TaskNowTimes = 0;
            tempback.TaskIsFinish = 1;
            tempback.TaskTimes = rewardData[temp].GetProperty<int>(PID.Times);
            tempback.Completion = rewardData[temp].GetProperty<int>(PID.Completion);
            tempback.TaskVitality = rewardData[temp].GetProperty<int>(PID.Vitality);
            tempback.TaskOpenLv = rewardData[temp].GetProperty<int>(PID.Level);
            tempback.TaskIsOpenWind = rewardData[temp].GetProperty<int>(PID.Skip);

            // At first every configured daily task is listed; the first non-empty server reply
            // narrows the list by level.
            ToDayTaskList.Add(tempback);
            ToDayTaskDictionary.Add(temp, tempback);
        }
        //成就任务
        AchievementTaskList.Clear();
        AchievementTaskDictionary.Clear();
        rewardData = Config.instance.GetTable(Config.Table.Achieve_Task);
        foreach (var temp in rewardData.Keys)
        {
            DayGuide tempback = new DayGuide(2);
            tempback.TaskID = rewardData[temp].GetProperty<int>(PID.Id);
            tempback.TimeID = rewardData[temp].GetProperty<int>(PID.Time);
            tempback.TaskType = rewardData[temp].GetProperty<int>(PID.Type);
            tempback.TaskInitial = rewardData[temp].GetProperty<int>(PID.Initial);
            tempback.TaskBehind_Id = rewardData[temp].GetProperty<int>(PID.Behind_Id);
            tempback.TaskDescription = rewardData[temp].GetProperty<string>(PID.Description);
            tempback.TaskSpecial = rewardData[temp].GetProperty<int>(PID.Special);
            tempback.TaskNowTimes = 0;
            tempback.TaskIsFinish = 1;
            tempback.TaskOpenLv = rewardData[temp].GetProperty<int>(PID.Level);
            tempback.TaskTimes = rewardData[temp].GetProperty<int>(PID.Times);
            tempback.Completion = rewardData[temp].GetProperty<int>(PID.Completion);
            tempback.TaskReward = rewardData[temp].GetProperty<List<int[]>>(PID.Reward);
            tempback.IsShowMain = rewardData[temp].GetProperty<int>(PID.Show);
            tempback.TaskIsOpenWind = rewardData[temp].GetProperty<int>(PID.Skip);

            // Only rows flagged Initial 1 start listed; the others wait in the dictionary as
            // follow-ups.
            if (tempback.TaskInitial == 1)
            {
                AchievementTaskList.Add(tempback);
            }
            AchievementTaskDictionary.Add(temp, tempback);
        }
        //活跃任务
        TaskActiveDictionary.Clear();
        rewardData = Config.instance.GetTable(Config.Table.Vitality);
        foreach (var temp in rewardData.Keys)
        {
            // Chests start at IsOpen 0 until the server sends award and point data.
            TaskActive tmp = new TaskActive(temp);
            tmp.IsOpen = 0;
            tmp.Vitality = rewardData[temp].GetProperty<int>(PID.Vitality);
            tmp.RewadsData = rewardData[temp].GetProperty<List<int[]>>(PID.Reward);
            TaskActiveDictionary.Add(temp, tmp);
        }

        // Tables are merged in order task, index, seven-days; later tables skip ids already
        // present.
        SevenDayActiveAllDictionary.Clear();
        var temp1 = Config.instance.GetTable(Config.Table.Activity_SevenDaysTask);
        foreach (var temp in temp1.Values)
        {
            int id = temp.GetProperty<int>(PID.Id);
            SevenDayActiveData tmp = new SevenDayActiveData(id, temp);
            if (!SevenDayActiveAllDictionary.ContainsKey(id))
            {
                SevenDayActiveAllDictionary.Add(id, tmp);
            }
        }

        temp1 = Config.instance.GetTable(Config.Table.Activity_SevenDaysIndex);
        foreach (var temp in temp1.Values)
        {
            int id = temp.GetProperty<int>(PID.Id);
            SevenDayActiveData tmp = new SevenDayActiveData(id, temp);
            if (!SevenDayActiveAllDictionary.ContainsKey(id))
            {
                SevenDayActiveAllDictionary.Add(id, tmp);
            }
        }
       
        SevenDayTypeDictionary.Clear();
        temp1 = Config.instance.GetTable(Config.Table.Activity_SevenDays);
        foreach (var temp in temp1.Keys)
        {
            // Keyed by the table row key, not by its Id property as in the two loops above.
            SevenDayActiveData tmp = new SevenDayActiveData(temp, temp1[temp]);
            if (!SevenDayActiveAllDictionary.ContainsKey(temp))
            {
                SevenDayActiveAllDictionary.Add(temp, tmp);
            }
            // One dictionary per row, shared by all its SevenDayRoot entries, so each root sees
            // the task ids of every activity in the row; an activity id repeated in one row would
            // make Add throw.
            Dictionary<int, List<int>> dictemp = new Dictionary<int, List<int>>();
            List<SevenDayRoot> temp2 = new List<SevenDayRoot>();
            int[] akeyors = temp1[temp].GetProperty<int[]>(PID.Activity, new int[] { });
            for (int m = 0; m < akeyors.Length; m++)
            {
                List<int> listtemp = new List<int>();
                // Task ids come from the activity's SevenDaysIndex row, falling back to the empty
                // default array.
                int[] tempxx = Config.instance.GetRow(Config.Table.Activity_SevenDaysIndex, akeyors[m]).GetProperty<int[]>(PID.Task, new int[] { });
                SevenDayRoot bother = new SevenDayRoot();
                for (int n = 0; n < tempxx.Length; n++)
                {
                    listtemp.Add(tempxx[n]);
                }
                dictemp.Add(akeyors[m], listtemp);
                bother.Key = akeyors[m];
                bother.SevenDayRootDic = dictemp;
                temp2.Add(bother);
            }
            SevenDayTypeDictionary.Add(temp, temp2);
        }

        // Rebuilds the same seven-day data as nested objects; a repeated id keeps its first row.
        SevenDayDataAll.Clear();
        temp1 = Config.instance.GetTable(Config.Table.Activity_SevenDays);
        foreach (var temp in temp1.Values)
        {
            int id = temp.GetProperty<int>(PID.Id);
            if (!SevenDayDataAll.ContainsKey(id))
            {
                SevenDayData sevenDayData = new SevenDayData();
                sevenDayData.id = id;
                SevenDayDataAll.Add(id, sevenDayData);

                int[] activityIDs = temp.GetProperty<int[]>(PID.Activity, new int[] { });
                for (int i = 0; i < activityIDs.Length; i++)
                {
                    SevenDayActivity seven_activity = new SevenDayActivity();
                    seven_activity.id = activityIDs[i];
                    sevenDayData.ActivityList.Add(seven_activity);

                    int[] ids = Config.instance.GetRow(Config.Table.Activity_SevenDaysIndex, activityIDs[i]).GetProperty<int[]>(PID.Task, new int[] { });
                    for (int m = 0; m < ids.Length; m++)
                    {
                        ActivityTask task = new ActivityTask();
                        task.id = ids[m];
                        // Keeps the task's config row itself for later reads.
                        task.property = Config.instance.GetRow(Config.Table.Activity_SevenDaysTask, ids[m]);
                        seven_activity.taskList.Add(task);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 接受请求全部任务数据指令
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTTASK_SC_ALL_TASK_DATA_SEND(ProtobufCommand comm)
    {
        SendAllTaskInfo data = (SendAllTaskInfo)comm.Object;
        ToDayActiveNum = data.active_num;
        // Chest state per key in enumeration order: keys up to award_index get 2 and move
        // NowGetGiftNum, the key just after gets 1 if ToDayActiveNum reaches its Vitality, the
        // rest get 0. E.g. award_index 2, keys 1–5 with Vitality 20, 40, 60, 80, 100 and 65
        // points: keys 1–2 get 2, key 3 gets 1, keys 4–5 get 0. This relies on keys coming in
        // ascending order, since NowGetGiftNum changes during the loop.
        foreach (int tempKey in TaskActiveDictionary.Keys)
        {
            if (tempKey <= data.award_index)
            {
                TaskActiveDictionary[tempKey].IsOpen = 2;
                NowGetGiftNum = tempKey;
            }
            else if (tempKey <= NowGetGiftNum + 1 && ToDayActiveNum >= TaskActiveDictionary[tempKey].Vitality)
            {
                TaskActiveDictionary[tempKey].IsOpen = 1;
            }
            else
            {
                TaskActiveDictionary[tempKey].IsOpen = 0;
            }
        }
        switch (data.task_type)
        {
            case TaskType.Today_Task_Type:
                // An empty task list keeps the previous list; otherwise it is rebuilt from the
                // reported tasks only.
                if (data.task_info.Count > 0)
                {
                    ToDayTaskList.Clear();
                }
                for (int n = 0; n < data.task_info.Count; n++)
                {
                    DayGuide guide = null;
                    if (ToDayTaskDictionary.TryGetValue(data.task_info[n].task_id, out guide))
                    {
                        guide.TaskIsFinish = data.task_info[n].task_state;
                        // Progress is capped at the required count, e.g. 7 of 5 is stored as 5.
                        guide.TaskNowTimes = data.task_info[n].cur_num < guide.TaskTimes ? data.task_info[n].cur_num : guide.TaskTimes;

                        // For these two ids any server state below 3 is replaced from player data:
                        // 2 when the player flag holds, otherwise 1; states of 3 or more are kept.
                        if (data.task_info[n].task_id == 115001 && data.task_info[n].task_state < 3)
                        {
                            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.IsGetMonthVipGift)
                            {
                                guide.TaskIsFinish = 2;
                            }
                            else
                            {
                                guide.TaskIsFinish = 1;
                            }
                        }
                        if (data.task_info[n].task_id == 116001 && data.task_info[n].task_state < 3)
                        {
                            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.EverVipEnd > 0)
                            {
                                guide.TaskIsFinish = 2;
                            }
                            else
                            {
                                guide.TaskIsFinish = 1;
                            }
                        }

                        // Tasks above the player's level stay in the dictionary but not in the
                        // list.
                        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= guide.TaskOpenLv)
                        {
                            ToDayTaskList.Add(guide);
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                // Uses DayGuide's own ordering.
                ToDayTaskList.Sort();
                //是否发送刷新日常任务界面的消息
                CSystemEventManager.Invoke(ESystemEventType.JL_UpdateTaskPanalToday, null);
                break;
            case TaskType.Achieve_Task_Type:
                if (data.task_info.Count > 0)
                {
                    AchievementTaskList.Clear();
                }
                for (int n = 0; n < data.task_info.Count; n++)
                {
                    DayGuide guide = null;
                    if (AchievementTaskDictionary.TryGetValue(data.task_info[n].task_id, out guide))
                    {
                        guide.TaskIsFinish = data.task_info[n].task_state;
                        // Achievement progress is not capped, unlike daily progress.
                        guide.TaskNowTimes = data.task_info[n].cur_num;
                        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= guide.TaskOpenLv)
                        {
                            AchievementTaskList.Add(guide);
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                CSystemEventManager.Trigger(ESystemEventType.MainTask);
                CSystemEventManager.Invoke(ESystemEventType.JL_UpdateTaskPanalAchievement, null);
                break;
            case TaskType.SevenDay_Task_Type:
                for (int i = 0; i < data.task_info.Count; i++)
                {
                    SevenDayActiveData data_temp = null;
                    // Looked up in the merged table; each reported entry is also recorded in
                    // SevenDayActiveDictionary so subtype 3 updates can reach it.
                    if (SevenDayActiveAllDictionary.TryGetValue(data.task_info[i].task_id, out data_temp))
                    {
                        data_temp.TaskIsFinish = data.task_info[i].task_state;
                        data_temp.TaskFinishValue = data.task_info[i].cur_num;
                        if (!SevenDayActiveDictionary.ContainsKey(data.task_info[i].task_id))
                        {
                            SevenDayActiveDictionary.Add(data.task_info[i].task_id, data_temp);
                        }
                    }
                }
                // The start time is converted to local time and cut to that day's midnight, so the
                // day count turns over at local midnight, not at the start hour.
                DateTime dateTime1 = MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(data.startsrv_time);
                double activityStartTimeToSeconds1 = MonoSingleton<CGameTimer>.instance.DateTimeToSeconds(new DateTime(dateTime1.Year, dateTime1.Month, dateTime1.Day));
                int canablenum1 = (int)(MonoSingleton<CGameTimer>.instance.ServerCurTime - activityStartTimeToSeconds1);
                // Integer division counts whole SECONDDAY spans since that midnight and +1 makes
                // the start day day 1; an elapsed 1.4 spans gives day 2.
                NowOpenServerDay = (canablenum1 / MonoSingleton<CGameTimer>.instance.SECONDDAY) + 1;
                CSystemEventManager.Trigger(ESystemEventType.JL_SevenDayMessage);
                // Passes true here; the subtype 3 handler passes false for the same event.
                CSystemEventManager.Invoke(ESystemEventType.JL_UpdateTaskSevenDayActive, true);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 活跃领取发送
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTTASK_SC_GET_TODAYTASK_AWARD(ProtobufCommand comm)
    {
        UpdateTaskAwardInfo targetInfo = (UpdateTaskAwardInfo)comm.Object;
        // Same chest computation as in the subtype 1 handler, but against the ToDayActiveNum
        // already stored, since this message brings only the award index.
        foreach (int tempKey in TaskActiveDictionary.Keys)
        {
            if (tempKey <= targetInfo.award_index)
            {
                TaskActiveDictionary[tempKey].IsOpen = 2;
                NowGetGiftNum = tempKey;
            }
            else if (tempKey <= NowGetGiftNum + 1 && ToDayActiveNum >= TaskActiveDictionary[tempKey].Vitality)
            {
                TaskActiveDictionary[tempKey].IsOpen = 1;
            }
            else
            {
                TaskActiveDictionary[tempKey].IsOpen = 0;
            }
        }
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateGiftTaskData, null);
    }

    /// <summary>
    /// 领取刷新
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTTASK_SC_UPDATE_TASK_ACTIVE(ProtobufCommand comm)
    {
        UpdateTaskActiveInfo ActiveInfo = (UpdateTaskActiveInfo)comm.Object;
        // Only the point total changes; chest states are recomputed on the next subtype 1 or 4
        // message.
        ToDayActiveNum = ActiveInfo.active;
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateGiftTaskData, null);
    }

    /// <summary>
    /// 和服务器交互成功后刷新任务界面
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTTASK_SC_UPDATE_TASK_INFO(ProtobufCommand comm)
    {
        UpdateTaskInfo taskInfo = (UpdateTaskInfo)comm.Object;
        switch (taskInfo.task_type)
        {
            case TaskType.Today_Task_Type:
                // Objects are updated in place and the daily list is not rebuilt, so a task not
                // already in ToDayTaskList gets new values without appearing.
                for (int n = 0; n < taskInfo.task_info.Count; n++)
                {
                    DayGuide guide = null;
                    if (ToDayTaskDictionary.TryGetValue(taskInfo.task_info[n].task_id, out guide))
                    {
                        guide.TaskIsFinish = taskInfo.task_info[n].task_state;
                        guide.TaskNowTimes = taskInfo.task_info[n].cur_num < guide.TaskTimes ? taskInfo.task_info[n].cur_num : guide.TaskTimes;
                        // Same state override as in the full-data handler.
                        if (taskInfo.task_info[n].task_id == 115001)
                        {
                            if (taskInfo.task_info[n].task_state < 3)
                            {
                                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.IsGetMonthVipGift)
                                {
                                    guide.TaskIsFinish = 2;
                                }
                                else
                                {
                                    guide.TaskIsFinish = 1;
                                }
                            }
                        }
                        else if (taskInfo.task_info[n].task_id == 116001)
                        {
                            if (taskInfo.task_info[n].task_state < 3)
                            {
                                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.EverVipEnd > 0)
                                {
                                    guide.TaskIsFinish = 2;
                                }
                                else
                                {
                                    guide.TaskIsFinish = 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                // Resorted because the new states can change DayGuide order.
                ToDayTaskList.Sort();
                //是否发送刷新日常任务界面的消息
                CSystemEventManager.Invoke(ESystemEventType.JL_UpdateTodayTaskData, null);
                break;
            case TaskType.Achieve_Task_Type:
                for (int n = 0; n < taskInfo.task_info.Count; n++)
                {
                    DayGuide guide = null;
                    if (AchievementTaskDictionary.TryGetValue(taskInfo.task_info[n].task_id, out guide))
                    {
                        guide.TaskIsFinish = taskInfo.task_info[n].task_state;
                        guide.TaskNowTimes = taskInfo.task_info[n].cur_num;
                        // Keeps list membership in step with level: an unlisted task joins once
                        // the player reaches its level, a listed one leaves while the level is
                        // below it.
                        if (!AchievementTaskList.Contains(guide))
                        {
                            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= guide.TaskOpenLv)
                            {
                                AchievementTaskList.Add(guide);
                            }
                        }
                        else
                        {
                            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level < guide.TaskOpenLv)
                            {
                                AchievementTaskList.Remove(guide);
                            }
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
                CSystemEventManager.Trigger(ESystemEventType.MainTask);
                CSystemEventManager.Invoke(ESystemEventType.JL_UpdateAchievementTaskData, false);
                break;
            case TaskType.SevenDay_Task_Type:
                for (int i = 0; i < taskInfo.task_info.Count; i++)
                {
                    SevenDayActiveData data_temp = null;
                    // Only entries recorded by a subtype 1 message are updated; other ids are
                    // ignored.
                    if (SevenDayActiveDictionary.TryGetValue(taskInfo.task_info[i].task_id, out data_temp))
                    {
                        data_temp.TaskIsFinish = taskInfo.task_info[i].task_state;
                        data_temp.TaskFinishValue = taskInfo.task_info[i].cur_num;
                    }
                }
                CSystemEventManager.Invoke(ESystemEventType.JL_UpdateTaskSevenDayActive, false);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 删除任务
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTTASK_SC_GET_DEL_TASK(ProtobufCommand comm)
    {
        DelTask didn = (DelTask)comm.Object;
        // Only the first matching achievement is handled; the break right after any change keeps
        // the index valid after Remove.
        for (int i = 0; i < AchievementTaskList.Count; i++)
        {
            if (AchievementTaskList[i].TaskID == didn.task_id)
            {
                if (AchievementTaskList[i].TaskBehind_Id != 0)
                {
                    if (AchievementTaskDictionary.ContainsKey(AchievementTaskList[i].TaskBehind_Id))
                    {
                        // The follow-up takes the deleted task's slot, keeping list order; its
                        // level is not checked and no refresh event is raised in this branch.
                        AchievementTaskList[i] = AchievementTaskDictionary[AchievementTaskList[i].TaskBehind_Id];
                    }
                    else
                    {
                        // When the follow-up id is not in config, the task stays in the list and
                        // only a refresh is raised.
                        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateAchievementTaskData, true);
                    }
                }
                else
                {
                    AchievementTaskList.Remove(AchievementTaskList[i]);
                    CSystemEventManager.Invoke(ESystemEventType.JL_UpdateAchievementTaskData, true);
                }
                break;
            }
        }
    }

    /// <summary>
    /// 请求全部任务数据
    /// </summary>
    /// <param name="_TaskType"></param>
    public void ROOTTASK_CS_ALL_TASK_DATA_GET(HeroEraProto.TaskType _TaskType)
    {
        TaskDataRequest request = new TaskDataRequest();
        request.task_type = _TaskType;
        // The reply comes back as subtype 1 and reaches ROOTTASK_SC_ALL_TASK_DATA_SEND, which
        // switches on the same task type.
        MonoSingleton<NetworkManager>.Instance().SendMessage(request, (ushort)20, (ushort)1);
    }

    /// <summary>
    /// 发送活动数据
    /// </summary>
    public void ROOTTASK_CS_GET_TODAYTASK_AWARD()
    {
        // Sends 0 as the body; the reply, subtype 4, reaches ROOTTASK_SC_GET_TODAYTASK_AWARD.
        MonoSingleton<NetworkManager>.Instance().SendMessage(0, (ushort)20, (ushort)4);
    }

    /// <summary>
    /// 领取活动奖励
    /// </summary>
    /// <param name="_TaskType"></param>
    public void ROOTTASK_CS_FETCH_TASK_REWARD(HeroEraProto.TaskType _TaskType, int _TaskID)
    {
        FetchTaskRewardRequest request = new FetchTaskRewardRequest();
        request.task_type = _TaskType;
        request.task_id = _TaskID;
        // The fetch has no reply of its own number: the task's new state (20/3) answers it.
        MonoSingleton<NetworkManager>.Instance().SendMessage(request, (ushort)20, (ushort)2, null, cmd.CmdMainType.ROOTTASK_SC_UPDATE_TASK_INFO);
    }

    /// <summary>
    /// 窗口跳转 日常任务
    /// </summary>
    /// <param name="TaskType"></param>
    public void ByTaskIdOpenWind_Today(JumpWindowByID_ToDay TaskType)
    {
        // Maps each daily jump id to a window or a camera move; TaskID_8 and TaskID_9 open the
        // same shop page, and any other value does nothing.
        switch (TaskType)
        {
            case JumpWindowByID_ToDay.TaskID_1:
                UIManager.Instance().OpenWindow(WinID.JL_HeroControl, null, 0, 0);
                break;
            case JumpWindowByID_ToDay.TaskID_2:
                UIManager.Instance().OpenWindow(WinID.JL_SoldierControl, null, 1, 0);
                break;
            case JumpWindowByID_ToDay.TaskID_3:
                MonoSingleton<JL_MainSceneDataManage>.Instance().ChangeCamanePos(true, true);
                break;
            case JumpWindowByID_ToDay.TaskID_4:
                UIManager.Instance().OpenWindow(WinID.JL_LevelChoose, null);
                break;
            case JumpWindowByID_ToDay.TaskID_5:
                UIManager.Instance().OpenWindow(WinID.ArenaPanel, null);
                break;
            case JumpWindowByID_ToDay.TaskID_6:
                UIManager.Instance().OpenWindow(WinID.JL_Stairs, null);
                break;
            case JumpWindowByID_ToDay.TaskID_7:
                UIManager.Instance().OpenWindow(WinID.FriendsPanel, null);
                break;
            case JumpWindowByID_ToDay.TaskID_8:
                UIManager.Instance().OpenWindow(WinID.JL_Shop, null, 1);
                break;
            case JumpWindowByID_ToDay.TaskID_9:
                UIManager.Instance().OpenWindow(WinID.JL_Shop, null, 1);
                break;
            case JumpWindowByID_ToDay.TaskID_10:
                UIManager.Instance().OpenWindow(WinID.JL_GeneralsArena, null);
                break;
            case JumpWindowByID_ToDay.TaskID_11:
                UIManager.Instance().OpenWindow(WinID.EquipPanel, null);
                break;
            case JumpWindowByID_ToDay.TaskID_12:
                UIManager.Instance().OpenWindow(WinID.JL_UITrain, null, 16);
                break;
            case JumpWindowByID_ToDay.TaskID_13:
                UIManager.Instance().OpenWindow(WinID.CreatFoodPanal, null);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 窗口跳转 成就任务
    /// </summary>
    /// <param name="TaskType"></param>
    public void ByTaskIdOpenWind_Achievement(JumpWindowByID_Achievement TaskType)
    {
        // Ids 2, 5, 13 and 14 do nothing; 16 and 17 act only once the player's level reaches 13
        // and 11 respectively.
        switch (TaskType)
        {
            case JumpWindowByID_Achievement.TaskID_1:
                UIManager.Instance().OpenWindow(WinID.JL_LevelChoose, null);
                break;
            case JumpWindowByID_Achievement.TaskID_2:
                break;
            case JumpWindowByID_Achievement.TaskID_3:
                UIManager.Instance().OpenWindow(WinID.JL_LevelChoose, null);
                break;
            case JumpWindowByID_Achievement.TaskID_4:
                UIManager.Instance().OpenWindow(WinID.JL_MainBulletinInFo, null);
                break;
            case JumpWindowByID_Achievement.TaskID_5:
                break;
            case JumpWindowByID_Achievement.TaskID_6:
                UIManager.Instance().OpenWindow(WinID.JL_SoldierControl, null, 1, 1);
                break;
            case JumpWindowByID_Achievement.TaskID_7:
                UIManager.Instance().OpenWindow(WinID.JL_GeneralsArena, null);
                break;
            case JumpWindowByID_Achievement.TaskID_8:
                UIManager.Instance().OpenWindow(WinID.EquipPanel, null);
                break;
            case JumpWindowByID_Achievement.TaskID_9:
                UIManager.Instance().OpenWindow(WinID.MoneyTreePanel, null);
                break;
            case JumpWindowByID_Achievement.TaskID_10:
                UIManager.Instance().OpenWindow(WinID.CreatFoodPanal, null);
                break;
            case JumpWindowByID_Achievement.TaskID_11:
                UIManager.Instance().OpenWindow(WinID.JL_HeroControl, null, 0, 1);
                break;
            case JumpWindowByID_Achievement.TaskID_12:
                UIManager.Instance().OpenWindow(WinID.JL_HeroControl, null, 0, 1);
                break;
            case JumpWindowByID_Achievement.TaskID_13:
                break;
            case JumpWindowByID_Achievement.TaskID_14:
                break;
            case JumpWindowByID_Achievement.TaskID_15:
                UIManager.Instance().OpenWindow(WinID.JL_LevelChoose, null);
                break;
            case JumpWindowByID_Achievement.TaskID_16:
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= 13)
                {
                    UIManager.Instance().OpenWindow(WinID.JL_Stairs, null);
                }
                break;
            case JumpWindowByID_Achievement.TaskID_17:
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= 11)
                {
                    UIManager.Instance().OpenWindow(WinID.ArenaPanel, null);
                }
                break;
            case JumpWindowByID_Achievement.TaskID_18:
                MonoSingleton<JL_MainSceneDataManage>.Instance().ChangeCamanePos(true, true);
                break;
            case JumpWindowByID_Achievement.TaskID_19:
                // Faction_id 0 opens the union search window, any other value the union window.
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Faction_id == 0)
                {
                    UIManager.Instance().OpenWindow(WinID.SearchUnionPanel, null);
                }
                else
                {
                    UIManager.Instance().OpenWindow(WinID.UnionEctype, null);
                }
                break;
            case JumpWindowByID_Achievement.TaskID_20:
                // Sends the world boss entry request instead of opening a window.
                MonoSingleton<WordBoosDataManage>.instance.WORLD_BOSS_CS_ENTER_MAP();
                break;
            default:
                break;
        }
    }
}
