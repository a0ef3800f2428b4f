/*
 * Keeps client state for several operations activities. At Init it registers network reply
 * handlers and builds data lists from config tables. Request methods send messages, and the
 * matching private handlers store the server's counts, mark rewards as claimed and raise system
 * events for the UI. Activity entries are grouped by ActType in ActivityDataDic, while the award
 * handler instead marks and sorts TempDataList, a public list this class only reads, flags and
 * reorders. The remaining classes wrap config Property rows or hold ranking display data whose
 * setters derive text and icons from the rank type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using ProtoBuf.Meta;
using Sellelio.Unity.Net.Client;
using cmd;
public class OpearteActManager : MonoSingleton<OpearteActManager>
{
    #region 数据变量
    public List<OperateActData> KingProveList = new List<OperateActData>();
    public List<OperateActBtn> NewActBtnList = new List<OperateActBtn>();
    public List<LuckyData> LuckyDataList = new List<LuckyData>();
    public List<ArenaChallenge> ArenaChallengeList = new List<ArenaChallenge>();
    /// <summary>
    /// Only read, flagged and sorted here: the award handler marks the entry matching the returned
    /// type and reward index, then re-sorts the list.
    /// </summary>
    public List<NewActivity> TempDataList = new List<NewActivity>();
    /// <summary>
    /// Replaced wholesale by each pull-info reply, in the server's order.
    /// </summary>
    public List<HeroEraProto.Luckpa_Getinfo> PlayDiamond = new List<HeroEraProto.Luckpa_Getinfo>();
    /// <summary>
    /// One list per ActType index 0 to 6, built in InitData; the count and update handlers index it
    /// by the server's type, so a type outside those keys throws KeyNotFoundException.
    /// </summary>
    public Dictionary<ActType, List<NewActivity>> ActivityDataDic = new Dictionary<ActType, List<NewActivity>>();

    /// <summary>
    /// Last challenge count from either count message; every entry of that type gets the same value
    /// copied onto it.
    /// </summary>
    private int m_ConductNum;
    public int ConductNum
    {
        get { return m_ConductNum; }
        set { m_ConductNum = value; }
    }
    /// <summary>
    /// Type from the latest count, update or award reply, used as the key into ActivityDataDic.
    /// </summary>
    private int m_ActiveType;
    public int ActiveType
    {
        get { return m_ActiveType; }
        set { m_ActiveType = value; }
    }
    private int m_RewardIndex;
    public int RewardIndex
    {
        get { return m_RewardIndex; }
        set { m_RewardIndex = value; }
    }
    /// <summary>
    /// Starts at 99999 and then holds the diamond_count of the latest spin reply.
    /// </summary>
    private int m_LuckySlotNum = 99999;
    public int LuckySlotNum
    {
        get { return m_LuckySlotNum; }
        set { m_LuckySlotNum = value; }
    }
    /// <summary>
    /// Cleared after each spin reply; nothing in this class sets it true.
    /// </summary>
    private bool m_IsOpen;
    public bool IsOpen
    {
        get { return m_IsOpen; }
        set { m_IsOpen = value; }
    }
    private int m_LuckyNum;
    public int LuckyNum
    {
        get { return m_LuckyNum; }
        set { m_LuckyNum = value; }
    }
    private int m_RechargeNum;
    public int RechargeNum
    {
        get { return m_RechargeNum; }
        set { m_RechargeNum = value; }
    }
    private int m_LuckyStrNum;
    public int LuckyStrNum
    {
        get { return m_LuckyStrNum; }
        set { m_LuckyStrNum = value; }
    }

    public bool IsFromOperate;
    float Index = 1;
    #endregion
    #region 初始化数据
    /// <summary>
    /// Registers the seven reply handlers under the ROOTSYSTEM main type, then loads the
    /// config-based lists.
    /// </summary>
    protected override void Init()
    {
        base.Init();
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.ProtoMainType.ROOTSYSTEM, (ushort)cmd.ROOTSYSTEMSubType.SC_OPERATION_CHALLENG_COUNT, new MsgHandle(ROOTSYSTEM_SC_OPERATION_CHALLENG_COUNT));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.ProtoMainType.ROOTSYSTEM, (ushort)cmd.ROOTSYSTEMSubType.SC_OPERATION_CHALLENG_AWARD, new MsgHandle(ROOTSYSTEM_SC_OPERATION_CHALLENG_AWARD));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.ProtoMainType.ROOTSYSTEM, (ushort)cmd.ROOTSYSTEMSubType.SC_LUCKYPA_INFO_RETURN, new MsgHandle(ROOTSYSTEM_SC_LUCKYPA_INFO_RETURN));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.ProtoMainType.ROOTSYSTEM, (ushort)cmd.ROOTSYSTEMSubType.SC_LUCKYPA_MONEY_UPDATE, new MsgHandle(ROOTSYSTEM_SC_LUCKYPA_MONEY_UPDATE));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.ProtoMainType.ROOTSYSTEM, (ushort)cmd.ROOTSYSTEMSubType.SC_LUCKYPA_START_RETURN, new MsgHandle(ROOTSYSTEM_SC_LUCKYPA_START_RETURN));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.ProtoMainType.ROOTSYSTEM, (ushort)cmd.ROOTSYSTEMSubType.SC_UPDATE_ACTIVEFOUR_NUM, new MsgHandle(ROOTSYSTEM_SC_UPDATE_ACTIVEFOUR_NUM));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.ProtoMainType.ROOTSYSTEM, (ushort)cmd.ROOTSYSTEMSubType.SC_LUCKYPA_PULL_INFO_RETURN, new MsgHandle(ROOTSYSTEM_SC_LUCKYPA_PULL_INFO_RETURN));
        InitData();
    }

    /// <summary>
    /// Clears every list before refilling, so repeated calls replace rather than append; each list
    /// holds one entry per row of its table, in the table dictionary's value order.
    /// </summary>
    public void InitData()
    {
        KingProveList.Clear();
        Dictionary<int, Property> dicPropertys = Config.instance.GetTable(Config.Table.TheKing);
        foreach (var property in dicPropertys.Values)
        {
            OperateActData data = new OperateActData(property);
            KingProveList.Add(data);
        }

        ArenaChallengeList.Clear();
        dicPropertys = Config.instance.GetTable(Config.Table.Enbu);
        foreach (var property in dicPropertys.Values)
        {
            ArenaChallenge data = new ArenaChallenge(property);
            ArenaChallengeList.Add(data);
        }

        LuckyDataList.Clear();
        dicPropertys = Config.instance.GetTable(Config.Table.LuckyLaBa);
        foreach (var property in dicPropertys.Values)
        {
            LuckyData data = new LuckyData(property);
            LuckyDataList.Add(data);
        }
 
        NewActBtnList.Clear();
        dicPropertys = Config.instance.GetTable(Config.Table.NewActivity);
        foreach (var property in dicPropertys.Values)
        {
            OperateActBtn data = new OperateActBtn(property);
            NewActBtnList.Add(data);
        }

        ActivityDataDic.Clear();
        // Each index 0 to 6 is cast to ActType; when the cast matches none of the three cases,
        // dicPropertys keeps the table it last held, so that index's list is built from those same
        // rows.
        for (int i = 0; i < 7; i++)
        {
            switch ((ActType)i)
            {
                case ActType.Active_5:
                    dicPropertys = Config.instance.GetTable(Config.Table.TheKing);
                    break;
                case ActType.Active_1:
                    dicPropertys = Config.instance.GetTable(Config.Table.Enbu);
                    break;
                case ActType.Active_6:
                    dicPropertys = Config.instance.GetTable(Config.Table.LuckyLaBa);
                    break;
            }
            List<NewActivity> TemList = new List<NewActivity>();
            TemList.Clear();
            foreach (var property in dicPropertys.Values)
            {
                NewActivity data = new NewActivity((ActType)i, property);
                TemList.Add(data);
            }
            // Add throws on an existing key, which the Clear above prevents when InitData runs
            // again.
            ActivityDataDic.Add((ActType)i, TemList);
        }
    }
    #endregion
    #region 四合一升级
    /// <summary>
    /// Server push of progress for one activity type: copies challeng_count onto every entry of
    /// that type's list without touching claim flags, then asks the UI to recheck button prompts.
    /// </summary>
    private void ROOTSYSTEM_SC_UPDATE_ACTIVEFOUR_NUM(ProtobufCommand comm)
    {
        var pResult = (HeroEraProto.Update_ActiveFourToOne_Count)comm.Object;
        ConductNum = pResult.challeng_count;
        ActiveType = (int)pResult.ntype;
        for (int i = 0; i < ActivityDataDic[(ActType)ActiveType].Count; i++)
        {
            ActivityDataDic[(ActType)ActiveType][i].ConductNum = pResult.challeng_count;
        }
        CSystemEventManager.Trigger(ESystemEventType.CheckBtnPrompt);
    }
    #endregion
    #region 四合一活动领取
    /// <summary>
    /// Asks the server for progress of one activity type; the reply arrives in
    /// ROOTSYSTEM_SC_OPERATION_CHALLENG_COUNT.
    /// </summary>
    public void ROOTSYSTEM_CS_OPERATION_CHALLENG_COUNT(int type)
    {
        HeroEraProto.Operation_Challeng_Count_req pb = new HeroEraProto.Operation_Challeng_Count_req();
        pb.ntype = (HeroEraProto.CountActivityType)type;
        MonoSingleton<NetworkManager>.Instance().SendMessage(pb, (ushort)cmd.ProtoMainType.ROOTSYSTEM, (ushort)cmd.ROOTSYSTEMSubType.CS_OPERATION_CHALLENG_COUNT);

    }
    /// <summary>
    /// Stores progress and the highest claimed reward index, then marks claimed every entry whose
    /// own type matches and whose RewardId is at most that index. Example: award_index 3 marks
    /// RewardId 1, 2 and 3 and leaves 4 open. IsGet is never reset here, so entries already flagged
    /// stay flagged.
    /// </summary>
    private void ROOTSYSTEM_SC_OPERATION_CHALLENG_COUNT(ProtobufCommand comm)
    {
        var pResult = (HeroEraProto.Operation_Challeng_Count_ret)comm.Object;
        ConductNum = pResult.challeng_count;
        ActiveType = (int)pResult.ntype;
        RewardIndex = pResult.award_index;
        for (int i = 0; i < ActivityDataDic[(ActType)ActiveType].Count; i++)
        {
            var Data = ActivityDataDic[(ActType)ActiveType][i];
            Data.ConductNum = pResult.challeng_count;
            // Compares each entry's Type read from its config row, not the dictionary key it sits
            // under.
            if (Data.ActiveType == ActiveType && Data.RewardId <= RewardIndex){
                Data.IsGet = true;
            }
        }
        CSystemEventManager.Trigger(ESystemEventType.SetOperateAct);
        CSystemEventManager.Trigger(ESystemEventType.CheckBtnPrompt);
    }
    #endregion
    #region 四合一活动按钮领取
    /// <summary>
    /// Requests the reward at Index for one activity type; the result comes back in
    /// ROOTSYSTEM_SC_OPERATION_CHALLENG_AWARD.
    /// </summary>
    public void ROOTSYSTEM_CS_OPERATION_CHALLENG_AWARD(int type, int Index)
    {
        HeroEraProto.Operation_Challeng_Award_Req pb = new HeroEraProto.Operation_Challeng_Award_Req();
        pb.ntype = (HeroEraProto.CountActivityType)type;
        pb.award_index = Index;
        MonoSingleton<NetworkManager>.Instance().SendMessage(pb, (ushort)cmd.ProtoMainType.ROOTSYSTEM, (ushort)cmd.ROOTSYSTEMSubType.CS_OPERATION_CHALLENG_AWARD);
    }
    private void ROOTSYSTEM_SC_OPERATION_CHALLENG_AWARD(ProtobufCommand comm)
    {
        var pResult = (HeroEraProto.Operation_Challeng_Award_Ret)comm.Object;
        // Only ret_code 1 plays effect 112 and flags the matching entry; any other code leaves
        // flags alone, but the list is still re-sorted and both UI events still fire.
        if (pResult.ret_code == 1)
        {
            Main.instance.PlayEffect(112);
            ActiveType = (int)pResult.ntype;
            RewardIndex = pResult.award_index;
            for (int i = 0; i < TempDataList.Count; i++)
            {
                // Matches type and exact RewardId, unlike the count handler, which flags every
                // RewardId up to the index.
                if (TempDataList[i].ActiveType == ActiveType && TempDataList[i].RewardId == RewardIndex){
                    TempDataList[i].IsGet = true;
                }
            }
        }    
        NewActiveSoft(TempDataList);
        CSystemEventManager.Trigger(ESystemEventType.SetOperateAct);
        CSystemEventManager.Trigger(ESystemEventType.CheckBtnPrompt);
    }
    #endregion
    #region  转盘获取礼券值
    /// <summary>
    /// Asks for the recharge and award counts; the reply sets RechargeNum and LuckyNum.
    /// </summary>
    public void ROOTSYSTEM_CS_LUCKYPA_INFO_GET()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)cmd.ProtoMainType.ROOTSYSTEM, (ushort)cmd.ROOTSYSTEMSubType.CS_LUCKYPA_INFO_GET);
    }
    private void ROOTSYSTEM_SC_LUCKYPA_INFO_RETURN(ProtobufCommand comm)
    {
        var pResult = (HeroEraProto.Luckpa_info_Return)comm.Object;
        RechargeNum = pResult.change_count;
        LuckyNum = pResult.award_num;
    }
    #endregion
    #region 获取转盘信息
    public void ROOTSYSTEM_CS_LUCKYPA_PULL_INFO_GET()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)cmd.ProtoMainType.ROOTSYSTEM, (ushort)cmd.ROOTSYSTEMSubType.CS_LUCKYPA_PULL_INFO_GET);
    }
    /// <summary>
    /// Rebuilds PlayDiamond from the reply's info list, dropping the previous contents even when
    /// the reply is empty, then tells the slot UI to refresh.
    /// </summary>
    private void ROOTSYSTEM_SC_LUCKYPA_PULL_INFO_RETURN(ProtobufCommand comm)
    {
        var pResult = (HeroEraProto.Luckpa_GetinfoRet)comm.Object;
        PlayDiamond.Clear();
        for (int i = 0; i < pResult.info.Count; i++)
        {
            PlayDiamond.Add(pResult.info[i]);
        }
        CSystemEventManager.Trigger(ESystemEventType.SetLuckySlot);
    }
    #endregion
    #region 更新充值积累
    /// <summary>
    /// Server push that updates only RechargeNum; LuckyNum keeps its value.
    /// </summary>
    private void ROOTSYSTEM_SC_LUCKYPA_MONEY_UPDATE(ProtobufCommand comm)
    {
        var pResult = (HeroEraProto.Luckpa_info_Change_Update)comm.Object;
        RechargeNum = pResult.change_count;
    }
    #endregion
    #region 转盘摇一摇
    public void ROOTSYSTEM_CS_LUCKYPA_START()
    {
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)cmd.ProtoMainType.ROOTSYSTEM, (ushort)cmd.ROOTSYSTEMSubType.CS_LUCKYPA_START);
    }
    /// <summary>
    /// Records the spin result and adds one to LuckyNum locally rather than waiting for an info
    /// reply, then requests fresh pull info; SetLuckySlot fires now and again when that pull-info
    /// reply lands.
    /// </summary>
    private void ROOTSYSTEM_SC_LUCKYPA_START_RETURN(ProtobufCommand comm)
    {
        var pResult = (HeroEraProto.Luckpa_Start_Return)comm.Object;
        LuckySlotNum = pResult.diamond_count;
        LuckyNum += 1;
        IsOpen = false;
        ROOTSYSTEM_CS_LUCKYPA_PULL_INFO_GET();
        CSystemEventManager.Trigger(ESystemEventType.SetLuckySlot);
    }
    #endregion

    #region 活动更新
    /// <summary>
    /// Each call takes one unit off every timed button's countdown; each button that reaches zero
    /// raises ActiveIsOpen, so one call can raise it several times.
    /// </summary>
    public void UpdateData()
    {
        for (int i = 0; i < NewActBtnList.Count; i++)
        {
            NewActBtnList[i].UpdateTime(() => {
                CSystemEventManager.Trigger(ESystemEventType.ActiveIsOpen);
            });
        }
    }

    /// <summary>
    /// Sorts the passed list in place; the parameter hides the field of the same name. The second
    /// Sort sets the final order: unclaimed entries first by ascending ID, then claimed ones, which
    /// compare equal and, since List.Sort is unstable, keep no defined order among themselves.
    /// Example: ID 5 open, ID 2 claimed, ID 3 open end up as 3, 5, 2.
    /// </summary>
    public void NewActiveSoft(List<NewActivity> TempDataList)
    {
        TempDataList.Sort((NewActivity data_a, NewActivity data_b) =>
        {
            return data_a.IsGet.CompareTo(data_b.IsGet);
        });
        TempDataList.Sort((NewActivity data_a, NewActivity data_b) =>
        {
            if (data_a.IsGet == false && data_b.IsGet == false)
            {
                return data_a.ID.CompareTo(data_b.ID);
            }
            else
            {
                return data_a.IsGet.CompareTo(data_b.IsGet);
            }
        });
    }
    #endregion
}

#region 数据结构
/// <summary>
/// One TheKing row; RewardId comes from the Id1 column, separate from Id.
/// </summary>
public class OperateActData
{
    private int m_RewardId;
    public int RewardId
    {
        get { return m_RewardId; }
        set { m_RewardId = value; }
    }
    private int m_Id;
    public int Id
    {
        get { return m_Id; }
        set { m_Id = value; }
    }
    private string m_Description;
    public string Description
    {
        get { return m_Description; }
        set { m_Description = value; }
    } 
    private List<int[]> m_Reward;
    public List<int[]> Reward
    {
        get { return m_Reward; }
        set { m_Reward = value; }
    }
    public OperateActData() { }
    public OperateActData(Property data)
    {
        Id = data.GetProperty<int>(PID.Id);
        Description = data.GetProperty<string>(PID.Description);
        Reward = data.GetProperty<List<int[]>>(PID.Reward);
        RewardId = data.GetProperty<int>(PID.Id1);
    }
}

/// <summary>
/// One NewActivity config row shown as an activity button, with an optional countdown driven by
/// TimeID.
/// </summary>
public class OperateActBtn
{
    private ActType _Type = ActType.Active_1;
    private int _ID;
    private int _TimeID;
    private int[] _TextPos = new int[3];
    private string _Name = string.Empty;
    private string _Icon = string.Empty;
    private string _TextColor = string.Empty;
    private int[] m_DesPostion;
    private string m_Description;
    public bool IsSelect = false;
    public int[] DesPostion
    {
        get { return m_DesPostion; }
        set { m_DesPostion = value; }
    }

    public string Description
    {
        get { return m_Description; }
        set { m_Description = value; }
    }

    public ActType Type
    {
        get { return _Type; }
        private set { _Type = value; }
    }
    public int ID
    {
        get { return _ID; }
        // Setting ID also sets Type by casting the same number to ActType, so the row's Id decides
        // which activity the button stands for.
        private set { _ID = value; Type = (ActType)_ID; }
    }
    public int TimeID
    {
        get { return _TimeID; }
        private set { _TimeID = value; }
    }
    public int[] TextPos
    {
        get { return _TextPos; }
        private set { _TextPos = value; }
    }

    public string Name
    {
        get { return _Name; }
        private set { _Name = value; }
    }
    public string Icon
    {
        get { return _Icon; }
        private set { _Icon = value; }
    }

    public string TextColor
    {
        get { return _TextColor; }
        private set { _TextColor = value; }
    }

    public OperateActBtn() { }
    public OperateActBtn(Property data)
    {
        ID = data.GetProperty<int>(PID.Id);
        Name = data.GetProperty<string>(PID.Name);
        TimeID = data.GetProperty<int>(PID.Time);
        Icon = data.GetProperty<string>(PID.Icon);
        TextPos = data.GetProperty<int[]>(PID.Pos);
        TextColor = data.GetProperty<string>(PID.Color);
        Description = data.GetProperty<string>(PID.Describe);
        DesPostion = data.GetProperty<int[]>(PID.Pos_Describe);
    }

    /// <summary>
    /// Every listed type defers to GetOpenData; any other ActType value counts as closed.
    /// </summary>
    public bool ActiveIsOpen()
    {
        switch (Type)
        {
            case ActType.Active_1:
                return GetOpenData();
            case ActType.Active_2:
                return GetOpenData();
            case ActType.Active_3:
                return GetOpenData();
            case ActType.Active_4:
                return GetOpenData();
            case ActType.Active_5:
                return GetOpenData();
            case ActType.Active_6:
                return GetOpenData();
        }
        return false;
    }

    /// <summary>
    /// TimeID 0 or below means no time limit: always open, with TimeValue left unchanged. Otherwise
    /// element 0 of TimeControl's result is the open flag, and while open TimeValue becomes element
    /// 2 minus ServerCurTime, truncated toward zero. Example: 1000.7 and 400.2 give 600.
    /// </summary>
    bool GetOpenData()
    {
        if (TimeID > 0)
        {
            object[] ServerOpenTime = MonoSingleton<ShopUIManage>.instance.TimeControl(TimeID, 0);
            bool isOpen = (bool)ServerOpenTime[0];
            if (isOpen == true)
            {
                TimeValue = (int)((double)ServerOpenTime[2] - MonoSingleton<CGameTimer>.instance.ServerCurTime);
            }
            return isOpen;
        }
        return true;
    }

    UILabel _TimeLabel;
    /// <summary>
    /// Assigning a label writes the current TimeValue at once, split by text 48651 into days,
    /// hours, minutes and seconds and prefixed with TextColor in brackets, so it shows a value
    /// before the first tick. Example: 90061 seconds gives 1, 1, 1 and 1.
    /// </summary>
    public UILabel TimeLabel
    {
        get { return _TimeLabel; }
        set {
            _TimeLabel = value;
            if (TimeLabel != null)
            {
                TimeSpan time_span = new TimeSpan(0, 0, 0, TimeValue);
                String timestr = String.Format(Config.instance.GetTextById(48651), time_span.Days, time_span.Hours, time_span.Minutes, time_span.Seconds);
                TimeLabel.text = string.Format("[{0}]{1}", TextColor, timestr);
            }
        }
    }

    /// <summary>
    /// Remaining seconds, set only by GetOpenData; stays 0 until that runs with a positive TimeID.
    /// </summary>
    int TimeValue;
    /// <summary>
    /// Runs only while TimeValue is at least 0. Starting from 1, the first call makes it 0 and
    /// invokes Callback; the second sees 0, makes it -1 and invokes Callback again; later calls do
    /// nothing.
    /// </summary>
    public void UpdateTime(Action Callback)
    {
        if (TimeID > 0 && TimeValue >= 0)
        {
            TimeValue -= 1;
            if (TimeLabel != null)
            {
                TimeSpan time_span = new TimeSpan(0, 0, 0, TimeValue);
                // Text 48801 takes TextColor as its first argument, unlike the setter, which adds
                // the color prefix itself.
                TimeLabel.text = string.Format(Config.instance.GetTextById(48801), TextColor, time_span.Days, time_span.Hours, time_span.Minutes, time_span.Seconds);
            }
            if (TimeValue <= 0)
            {
                Callback();
            }
        }
    }
}

/// <summary>
/// One reward entry of an activity: config fields plus the server-fed ConductNum and IsGet that the
/// manager's handlers update.
/// </summary>
public class NewActivity
{
    public int ConductNum
    {
        get { return m_ConductNum; }
        set { m_ConductNum = value; }
    }
    private int m_ConductNum;
    public int RewardId
    {
        get { return m_RewardId; }
        set { m_RewardId = value; }
    }
    private int m_RewardId;
    public int MeNum
    {
        get { return m_MeNum; }
        set { m_MeNum = value; }
    }
    private int m_MeNum;
    public int ActiveType
    {
        get { return m_Type; }
        set { m_Type = value; }
    }
    private int m_Type;
    private bool isGet;
    public bool IsGet
    {
        get { return isGet; }
        set { isGet = value; }
    }
    private int judgeValue;
    public int JudgeValue
    {
        get { return judgeValue; }
        private set { judgeValue = value; }
    }
    private int id;
    public int ID
    {
        get { return id; }
        private set { id = value; }
    }
    /// <summary>
    /// Overwritten by the row's Description in the Property constructor.
    /// </summary>
    private string description = "累计充值60元";
    private List<int[]> m_Reward;
    public List<int[]> Reward
    {
        get { return m_Reward; }
        set { m_Reward = value; }
    }
    public string Description
    {
        get { return description; }
        private set { description = value; }
    }
    public NewActivity() { }
    /// <summary>
    /// _Type only decides whether JudgeValue is read; ActiveType itself comes from the row's Type
    /// column. Each of the six listed types reads ReNum, and any other value leaves JudgeValue at
    /// 0.
    /// </summary>
    public NewActivity(ActType _Type, Property data)
    {
        IsGet = false;
        ID = data.GetProperty<int>(PID.Id);
        ActiveType = data.GetProperty<int>(PID.Type);
        MeNum = data.GetProperty<int>(PID.MeNum);
        Description = data.GetProperty<string>(PID.Description);
        Reward = data.GetProperty<List<int[]>>(PID.Reward);
        RewardId = data.GetProperty<int>(PID.Id1);
        switch (_Type)
        {
            case ActType.Active_1:
                JudgeValue = data.GetProperty<int>(PID.ReNum);
                break;
            case ActType.Active_2:
                JudgeValue = data.GetProperty<int>(PID.ReNum);
                break;
            case ActType.Active_3:
                JudgeValue = data.GetProperty<int>(PID.ReNum);
                break;
            case ActType.Active_4:
                JudgeValue = data.GetProperty<int>(PID.ReNum);
                break;
            case ActType.Active_5:
                JudgeValue = data.GetProperty<int>(PID.ReNum);
                break;
            case ActType.Active_6:
                JudgeValue = data.GetProperty<int>(PID.ReNum);
                break;
        }
    }
}

/// <summary>
/// One Enbu row; IsGet starts false and the manager in this document does not change it.
/// </summary>
public class ArenaChallenge
{
    private bool m_IsGet;
    public bool IsGet
    {
        get { return m_IsGet; }
        set { m_IsGet = value; }
    }
    private int m_RewardId;
    public int RewardId
    {
        get { return m_RewardId; }
        set { m_RewardId = value; }
    }
    private int m_Type;
    public int Type
    {
        get { return m_Type; }
        set { m_Type = value; }
    }
    private int m_ID;
    public int ID
    {
        get { return m_ID; }
        set { m_ID = value; }
    }
    private string m_Description;
    public string Description
    {
        get { return m_Description; }
        set { m_Description = value; }
    }
    private int m_MeNum;
    public int MeNum
    {
        get { return m_MeNum; }
        set { m_MeNum = value; }
    }
    private List<int[]> m_Reward;
    public List<int[]> Reward
    {
        get { return m_Reward; }
        set { m_Reward = value; }
    }
    public ArenaChallenge() { }
    public ArenaChallenge(Property data)
    {
        ID = data.GetProperty<int>(PID.Id);
        Description = data.GetProperty<string>(PID.Description);
        MeNum = data.GetProperty<int>(PID.MeNum);
        Reward = data.GetProperty<List<int[]>>(PID.Reward);
        Type = data.GetProperty<int>(PID.Type);
        RewardId = data.GetProperty<int>(PID.Id1);
    }
}

public class LuckyData
{
    private int m_id;
    public int Id
    {
        get { return m_id; }
        set { m_id = value; }
    }
    private int m_Limit;
    public int Limit
    {
        get { return m_Limit; }
        set { m_Limit = value; }
    }
    private int m_MeNum;
    public int MeNum
    {
        get { return m_MeNum; }
        set { m_MeNum = value; }
    }
    private int m_LeastNum;
    public int LeastNum
    {
        get { return m_LeastNum; }
        set { m_LeastNum = value; }
    }
    public LuckyData() { }
    public LuckyData(Property data)
    {
        Id = data.GetProperty<int>(PID.Id);
        Limit = data.GetProperty<int>(PID.Limit);
        MeNum = data.GetProperty<int>(PID.MeNum);
        LeastNum = data.GetProperty<int>(PID.LeastNum);
    }
}

/// <summary>
/// Header data for one ranking board, loaded from the Rank table by SetRankData.
/// </summary>
public class AllRankData
{
    private bool b_IsFight;
    public bool IsFight
    {
        get
        {
            return b_IsFight;
        }

        set
        {
            b_IsFight = value;
        }
    }

    private string s_RankName = string.Empty;
    public string RankName
    {
        get
        {
            return s_RankName;
        }

        set
        {
            s_RankName = value;
        }
    }
    private string s_RankDescription = string.Empty;
    public string RankDescription
    {
        get
        {
            return s_RankDescription;
        }

        set
        {
            s_RankDescription = value;
        }
    }

    private string[] s_RankTitleArr;
    public string[] RankTitleArr
    {
        get
        {
            return s_RankTitleArr;
        }

        set
        {
            s_RankTitleArr = value;
        }
    }

    /// <summary>
    /// Looks up the Rank row keyed by the enum's integer value; with no row every field keeps its
    /// earlier value. Missing title and description columns fall back to texts 48573, 48574, 48599
    /// and 48575.
    /// </summary>
    public void SetRankData(AllRankType type)
    {
        Property GetPro = Config.instance.GetRow(Config.Table.Rank, (int)type);
        if (GetPro != null)
        {
            RankName = GetPro.GetProperty<string>(PID.Type);
            RankTitleArr = new string[] {
                GetPro.GetProperty<string>(PID.Title_0,Config.instance.GetTextById(48573)),
                GetPro.GetProperty<string>(PID.Title_1,Config.instance.GetTextById(48574)),
                GetPro.GetProperty<string>(PID.Title_2, Config.instance.GetTextById(48599)) };
            RankDescription = GetPro.GetProperty<string>(PID.Description, Config.instance.GetTextById(48575));
            // True only when BtnShow is exactly 1; a missing column counts as 0.
            IsFight = (GetPro.GetProperty<int>(PID.BtnShow, 0) == 1) ? true : false;
        }
    }
}

/// <summary>
/// One row of a ranking list. The Ranking_Icon and Ranking_Value setters and SetRankName read
/// m_RankType when they run, so set the type first; changing it later does not redo them.
/// </summary>
public class RankingListData
{
    /// <summary>
    /// Defaults to Ranking_Max, for which no setter applies type-specific handling.
    /// </summary>
    public AllRankType m_RankType = AllRankType.Ranking_Max;
    private int _RoleID;
    private int _Ranking_Icon = 1;
    private string _Ranking_IconString = string.Empty;
    private string _RoleName = string.Empty;
    private string _Ranking_Name = string.Empty;
    private string _Ranking_NameTwo = string.Empty;
    private int _Ranking_Value;
    private string _Ranking_ValueTips = String.Empty;
    private int _Ranking_VipLv;
    private int _Ranking_Nlove;
    private bool _IsSelect;

    public RankingListData()
    {
        IsSelect = false;
    }

    public RankingListData(AllRankType Type)
    {
        IsSelect = false;
        m_RankType = Type;
    }

    public int Ranking_Icon
    {
        get
        {
            return _Ranking_Icon;
        }

        // Icon string defaults to the role icon for the id; only Ranking_League replaces it with
        // the league icon for the same id.
        set
        {
 
            Ranking_IconString = Config.instance.GetRoleIconInId(value);
            switch (m_RankType)
            {
                case AllRankType.Ranking_LV:
                    break;
                case AllRankType.Ranking_FightATT:
                    break;
                case AllRankType.Ranking_League:
                    Ranking_IconString = Config.instance.GetLeagueIconInId(value);
                    break;
                case AllRankType.Ranking_TianTi:
                    break;
                case AllRankType.Ranking_YanWu:
                    break;
                case AllRankType.Ranking_Exploit:
                    break;
                case AllRankType.Ranking_LastTianTi:
                    break;
            }
            _Ranking_Icon = value;
        }
    }

    public string Ranking_IconString
    {
        get
        {
            return _Ranking_IconString;
        }

        set
        {
            _Ranking_IconString = value;
        }
    }

    /// <summary>
    /// By default Ranking_Name formats text 4019 with name and lv, and Ranking_NameTwo is nameTwo,
    /// or text 4020 when nameTwo is empty. Ranking_League moves that nameTwo-or-fallback into
    /// Ranking_Name and puts text 4021 formatted with lv and lv1 into Ranking_NameTwo. Only an
    /// empty string, not null, selects the fallback.
    /// </summary>
    public void SetRankName(string name,string nameTwo, int lv = 0, int lv1 = 0)
    {
        RoleName = name;
        Ranking_Name = string.Format(Config.instance.GetTextById(4019),name,lv);
        Ranking_NameTwo = ( nameTwo == string.Empty ) ? Config.instance.GetTextById(4020) : nameTwo;
        switch (m_RankType)
        {
            case AllRankType.Ranking_LV:
                break;
            case AllRankType.Ranking_FightATT:
                break;
            case AllRankType.Ranking_League:
                Ranking_Name = (nameTwo == string.Empty) ? Config.instance.GetTextById(4020) : nameTwo;
                Ranking_NameTwo = string.Format(Config.instance.GetTextById(4021), lv, lv1);
                break;
            case AllRankType.Ranking_TianTi:
                break;
            case AllRankType.Ranking_YanWu:
                break;
            case AllRankType.Ranking_Exploit:
                break;
            case AllRankType.Ranking_LastTianTi:
                break;
            case AllRankType.Ranking_Max:
                break;
        }
    }

    public int RoleID
    {
        get
        {
            return _RoleID;
        }

        set
        {
            _RoleID = value;
        }
    }

    public string RoleName
    {
        get
        {
            return _RoleName;
        }
        private set
        {
            _RoleName = value;
        }
    }
    public string Ranking_Name
    {
        get
        {
            return _Ranking_Name;
        }

        set
        {
            _Ranking_Name = value;
        }
    }

    public string Ranking_NameTwo
    {
        get
        {
            return _Ranking_NameTwo;
        }

        set
        {
            _Ranking_NameTwo = value;
        }
    }

    public int Ranking_Value
    {
        get
        {
            return _Ranking_Value;
        }
        // Only Ranking_YanWu derives a tip: GetPostByFame maps the value to rows, and the new
        // row's Officer text becomes Ranking_ValueTips; with no row the previous tip stays.
        set
        {
            _Ranking_Value = value;
            switch (m_RankType)
            {
                case AllRankType.Ranking_LV:
                    break;
                case AllRankType.Ranking_FightATT:
                    break;
                case AllRankType.Ranking_League:
                    break;
                case AllRankType.Ranking_TianTi:
                    break;
                case AllRankType.Ranking_YanWu:
                    Property newDataRef = null;
                    Property oldDataRef = null;
                    Utils.GetPostByFame(value, out newDataRef, out oldDataRef);
                    if (newDataRef != null)
                    {
                        Ranking_ValueTips = newDataRef.GetProperty<string>(PID.Officer, string.Empty);
                    }
                    break;
                case AllRankType.Ranking_Exploit:
                    break;
                case AllRankType.Ranking_LastTianTi:
                    break;
                case AllRankType.Ranking_Max:
                    break;
            }
        }
    }

    public string Ranking_ValueTips
    {
        get
        {
            return _Ranking_ValueTips;
        }

        set
        {
            _Ranking_ValueTips = value;
        }
    }

    public int Ranking_VipLv
    {
        get
        {
            return _Ranking_VipLv;
        }

        set
        {
            _Ranking_VipLv = value;
        }
    }

    public int Ranking_Nlove
    {
        get
        {
            return _Ranking_Nlove;
        }

        set
        {
            _Ranking_Nlove = value;
        }
    }

    public bool IsSelect
    {
        get
        {
            return _IsSelect;
        }

        set
        {
            _IsSelect = value;
        }
    }
}
#endregion
