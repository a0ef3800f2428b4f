/*
 * Keeps one ResearchData record per research type, built from the research config table and then
 * updated from server messages. Init clears both collections, registers handlers for codes (23,
 * 25) and (23, 24), and then calls SetData. WaitResearchDictionary and ResearchDataList hold the
 * same objects, so a handler that updates a record through the dictionary also changes what the
 * list shows. The two Ask methods send requests under (23, 24) and (23, 26); the (23, 24) reply is
 * handled by JL_UpdateResearchDataBegin.
 */
using System;
using System.Collections.Generic;
using DataManage;
using Sellelio.Unity.Net.Client;

/// <summary>
/// 科研数据
/// </summary>
public class ResearchData
{
    /// <summary>
    /// 研究类型
    /// </summary>
    public int ResearchType;
    /// <summary>
    /// 研究等级
    /// </summary>
    public int ResearchLv;
    /// <summary>
    /// 开始时间
    /// </summary>
    public int ResearchTime;
    /// <summary>
    /// 最大等级
    /// </summary>
    public int ResearchMaxLv;
    /// <summary>
    /// 名称
    /// </summary>
    public string ResearchName = string.Empty;
}

/// <summary>
/// Singleton store keyed by research type; only SetData creates records, and the network handlers
/// only update records that already exist.
/// </summary>
public class ResearchDataManage : MonoSingleton<ResearchDataManage>
{
    /// <summary>
    /// 类型对应
    /// </summary>
    public Dictionary<int, ResearchData> WaitResearchDictionary = new Dictionary<int, ResearchData>();

    public List<ResearchData> ResearchDataList = new List<ResearchData>();

    protected override void Init()
    {
        base.Init();
        WaitResearchDictionary.Clear();
        ResearchDataList.Clear();
        NetworkManager.Instance().RegistMessageEventHandle(23, 25, JL_UpdateResearchAllData);
        NetworkManager.Instance().RegistMessageEventHandle(23, 24, JL_UpdateResearchDataBegin);
        SetData();
    }

    public void SetData()
    {
        Dictionary<int, Property> dic = Config.instance.GetTable(Config.Table.research);
        foreach (Property var in dic.Values)
        {
            // A row without Id1 is read as type 1 here. Several rows of one type collapse into one
            // record, whose name comes from the first row met.
            int id = var.GetProperty<int>(PID.Id1, 1);//类型
            if (!WaitResearchDictionary.ContainsKey(id))
            {
                ResearchData data = new ResearchData();
                data.ResearchName = var.GetProperty<string>(PID.Name, "读取错误");
                data.ResearchType = id;
                data.ResearchLv = 0;
                data.ResearchTime = 0;
                this.WaitResearchDictionary.Add(id, data);
                this.ResearchDataList.Add(data);
            }
        }

        // ResearchMaxLv is the number of table rows of that type: three rows with Id1 = 4 give
        // type 4 a max level of 3. The first loop skips known types, so calling SetData again adds
        // no duplicates and only recounts.
        for (int i = 0; i < ResearchDataList.Count; i++)
        {
            int cost = 0;
            foreach (Property var in dic.Values)
            {
                // Here a missing Id1 reads as -1, so such a row counts toward no type.
                int id = var.GetProperty<int>(PID.Id1, -1);//类型
                if (id == ResearchDataList[i].ResearchType)
                {
                    cost++;
                }
            }
            ResearchDataList[i].ResearchMaxLv = cost;
        }
    }

    /// <summary>
    /// Full sync: each entry overwrites the level and time of the matching record. Types the table
    /// did not define are ignored, records absent from the message keep their values, and no event
    /// is raised.
    /// </summary>
    private void JL_UpdateResearchAllData(ProtobufCommand comm)
    {
        HeroEraProto.Research_Camp_AllData msg = (HeroEraProto.Research_Camp_AllData)comm.Object;

        for (int i = 0; i < msg.research_data.Count; i++)
        {
            ResearchData data01 = null;
            if (WaitResearchDictionary.TryGetValue(msg.research_data[i].ntype, out data01))
            {
                data01.ResearchLv = msg.research_data[i].nlev;
                data01.ResearchTime = msg.research_data[i].ntime;
            }
        }
    }
    /// <summary>
    /// Reply to a start request. It updates one record, shows popup 37183 and raises
    /// JL_UpdateResearchData with the type so listeners can refresh. An unknown type shows tip
    /// 40161 followed by the type number instead.
    /// </summary>
    private void JL_UpdateResearchDataBegin(ProtobufCommand comm)
    {
        HeroEraProto.Research_Camp_OneData msg = (HeroEraProto.Research_Camp_OneData)comm.Object;
        ResearchData data01 = null;
        if (WaitResearchDictionary.TryGetValue(msg.ntype, out data01))
        {
            data01.ResearchLv = msg.nlev;
            data01.ResearchTime = msg.ntime;

            UITipManager.Instance().ShowPopupsById(37183);
            //调试时间
            Logger.Log("开始研究返回=====>"+"Lv:"+ msg.nlev+ "===>" + "Time:"+ msg.ntime);

            CSystemEventManager.Invoke(ESystemEventType.JL_UpdateResearchData, msg.ntype);
        }
        else
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40161) + msg.ntype, 3, 0);

        }
    }

    //开始研究请求
    public void AskBeginResearch(int Type)
    {
        HeroEraProto.StartResearch_Camp msg = new HeroEraProto.StartResearch_Camp();
        msg.ntype = Type;
        NetworkManager.Instance().SendMessage(msg, 23, 24, null);
    }

    //开始秒研究请求
    public void AskBeginResearchEnd(int Type)
    {
        // Same message body as AskBeginResearch but sent under code 26; this class registers no
        // handler for a (23, 26) reply.
        HeroEraProto.StartResearch_Camp msg = new HeroEraProto.StartResearch_Camp();
        msg.ntype = Type;
        NetworkManager.Instance().SendMessage(msg, 23, 26, null);
    }
}
