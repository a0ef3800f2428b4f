/*
 * Collects counts of game events under server-side keys and periodically posts them as JSON to a
 * stats endpoint. InitUmengConfig must fill eventDic from the EventTrace config table first,
 * because StatisticalData ignores any name not mapped there. Each mapped event is tallied in
 * dataDic. Both the timer started in Init and the size checks in StatisticalData go through
 * StartCoroutineSendData, whose isSend flag lets only one post run at a time. dataDic is cleared
 * after each post.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System;
public class StatisticalDataManager : MonoSingleton<StatisticalDataManager>
{
    public int userID;
    public int gameid;
    public int platformid;
    public long time;
    public int lastUpdateTime;
    public int delayTime;
    public  readonly  string url = "http://stats.example/game-stat/client/function/eventStat.do";
    public Dictionary<string, string> eventDic = new Dictionary<string, string>();
    public string channel = string.Empty;
    /// <summary>
    /// False while a post is in flight, so StartCoroutineSendData starts no second coroutine until
    /// the first one gets its response.
    /// </summary>
    bool isSend = true;
    /// <summary>
    /// Number of distinct keys in dataDic that triggers an early send; twice this (100) makes
    /// StatisticalData discard all counts.
    /// </summary>
    private int maxSendCount = 50;
    public  Dictionary<string,int> dataDic = new Dictionary<string,int>();


    protected override void Init()
    {
        // Calls StartCoroutineSendData at once, then every 30 seconds for as long as the component
        // lives.
        InvokeRepeating("StartCoroutineSendData", 0, 30f);
    }
    /// <summary>
    /// Returns an empty string when the time manager is missing, when there are no counts, or when
    /// building throws; SendStatisticalData treats that as nothing to send. For dataDic {"k":3},
    /// the data node becomes {"k":3}, next to userid (as a string), gameid, platformid, server time
    /// and serverid.
    /// </summary>
    public string SerializationJson()
    {
        string jsonString = string.Empty;
        try
        {
            if (null==TimeMgr.Instance)
            {
                Logger.LogWarning("TimeMar not Instance");
                return jsonString;
            }
            if (dataDic.Count == 0) return jsonString;
            JsonData root = new JsonData();
            root["userid"] = userID.ToString();
            root["gameid"] = gameid;
            root["platformid"] = platformid;
            root["time"] = TimeMgr.Instance.CurrentServerSecond;

            root["serverid"] = MonoSingleton<ServerManager>.instance.LastServer.ID;

            root["data"] = new JsonData();

            foreach (KeyValuePair<string, int> v in dataDic)
            {
                root["data"][v.Key.ToString()] = v.Value;
            }
            Logger.Log("Current Time :" + TimeMgr.Instance.CurrentSecond);
            Logger.Log("SerializationJson" + root.ToJson());
            return root.ToJson();
        }
        catch (Exception e)
        {
            Logger.LogError(e.ToString());
            return jsonString;
        }
    }
    public IEnumerator SendStatisticalData()
    {
        string paramsStr = string.Empty;
        try
        {
            paramsStr = SerializationJson();
        }
        catch (Exception e)
        {
            Logger.LogException(e);
            paramsStr = string.Empty;
        }
        if (!string.IsNullOrEmpty(paramsStr))
        {
            isSend = false;
            Encoding utf8 = Encoding.UTF8;
            byte[] byteParams = utf8.GetBytes(paramsStr);
            WWW data = new WWW(url, byteParams);
            yield return data;
            if (data.error != null)
            {
                Logger.LogError("SendDataError:" + data.error);
            }
            else
            {
                Logger.Log("SendSuccess:" + data.text);
            }
            isSend = true;
            data.Dispose();
            // Runs after the response whether the post failed or not, so all counts are cleared
            // either way, including any recorded during the request.
            Reset();

        }
    }
    public void StartCoroutineSendData()
    {
        if (isSend)
        {
            StartCoroutine("SendStatisticalData");
        }
    }
    public void Reset()
    {
        dataDic.Clear();
    }

    public void InitUmengConfig()
    {
        eventDic.Clear();
        Dictionary<int, Property> dictUmeng = Config.Instance.GetTable(Config.Table.EventTrace);
        if(null==dictUmeng)
        {
            Logger.Log("EventTrace ConfigError!");
            return;
        }
        foreach (KeyValuePair<int, Property> v in dictUmeng)
        {
            string key_c = v.Value.GetProperty<string>(PID.Path, string.Empty);
            string key_s = v.Value.GetProperty<string>(PID.Key, string.Empty);
            // Keys come from each row's Path and values from its Key; a repeated Path makes Add
            // throw, which stops the loading.
            eventDic.Add(key_c, key_s);
        }
    }
    public void StatisticalData(string name, int count = 1)
    {
        Debug.Log("asdfdsfedsfasdfrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrrr");
        string str = string.Empty;
        // Names with no mapping are dropped before anything is counted.
        if (!eventDic.TryGetValue(name, out str))
        {
            return;
        }
        GameCounter.Event(str);
        
        if (dataDic.ContainsKey(str))
        {
            dataDic[str] += 1;
        }
        else
        {
            dataDic.Add(str, 1);
        }
        // If a post is already running, isSend blocks this call, and the tally keeps growing until
        // the 100-key reset below.
        if (dataDic.Count >= maxSendCount)
        {
            StartCoroutineSendData();
        }
        if (dataDic.Count >= maxSendCount*2 )
        {
            Reset();
        }
    }
}
