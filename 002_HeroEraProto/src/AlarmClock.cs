/*
 * Runs countdown timers that call a stored callback with a stored argument once their time runs
 * out, ticked each physics step. AddClock takes a record from the reuse pool or makes a new one,
 * gives it a rising id and files it in the dictionary under that id. RemoveClock moves the record
 * back to the pool. FixedUpdate subtracts elapsed time from every live timer, gathers the expired
 * ids, then removes each one before firing its callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AlarmClock : MonoSingleton<AlarmClock>
{
    private class ClockData
    {
        //闹钟id
        public long clockID;
        //剩余时长
        public float remainingTime;
        //回调方法
        public Action<object> recall;
        //方法的参数
        public object param;
    }

    //当前最新的clockID
    private long newClockID = 0;

    //保存倒计时的字典
    private Dictionary<long, ClockData> dictRecall = new Dictionary<long, ClockData>();

    //倒计时数据池
    private List<ClockData> listClockDataPool = new List<ClockData>();

    //开启时间
    public long AddClock(float alarmTime, Action<object> recall, object param = null)
    {
        ClockData clockData = null;

        // Pooled records are reused as they are; all four fields are overwritten below.
        if (listClockDataPool.Count > 0)
        {
            clockData = listClockDataPool[0];

            listClockDataPool.RemoveAt(0);
        }
        else
        {
            clockData = new ClockData();
        }

        clockData.clockID = GetNewTimeID();
        clockData.remainingTime = alarmTime;
        clockData.recall = recall;
        clockData.param = param;

        // Ids come from a counter that only counts up, so Add does not meet a duplicate key.
        dictRecall.Add(clockData.clockID, clockData);

        return clockData.clockID;
    }

    //删除闹钟
    public void RemoveClock(long clockID)
    {
        if (dictRecall.ContainsKey(clockID))
        {
            listClockDataPool.Add(dictRecall[clockID]);

            dictRecall.Remove(clockID);
        }
    }

    void FixedUpdate()
    {
        // Expired keys are gathered first because removing from the dictionary during the foreach
        // would throw. The list is only allocated when something expires.
        List<long> listRemoveKeys = null;
        foreach (KeyValuePair<long, ClockData> kvp in dictRecall)
        {
            kvp.Value.remainingTime -= Time.deltaTime;

            if (kvp.Value.remainingTime <= 0.0f)
            {
                if (listRemoveKeys == null)
                {
                    listRemoveKeys = new List<long>();
                }

                listRemoveKeys.Add(kvp.Key);
            }
        }

        if (listRemoveKeys != null)
        {
            foreach (long key in listRemoveKeys)
            {
                ClockData clockData;
                // Skips a key whose clock an earlier callback in this same pass already removed.
                if (!dictRecall.TryGetValue(key, out clockData))
                {
                    continue;
                }

                // The clock is removed before its callback runs, so a callback that adds a clock
                // may get this same pooled record back.
                RemoveClock(key);

                if (clockData.recall != null)
                {
                    // A destroyed UnityEngine.Object target reports Equals(null) as true, so its
                    // callback is skipped. A null target (a static method) always runs.
                    if ((clockData.recall.Target != null && !clockData.recall.Target.Equals(null)) || clockData.recall.Target == null)
                    {
                        clockData.recall(clockData.param);
                    }
                }
            }
        }
    }

    private long GetNewTimeID()
    {
        // Post-increment hands out the current value and then advances, so ids go 0, 1, 2.
        return newClockID++;
    }
}
