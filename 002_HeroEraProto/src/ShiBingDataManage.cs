/*
 * Keeps the client's copy of every soldier and its training. Init registers the network handlers
 * and calls InitData, which creates an unowned BaseSoldier for each row of the soldier table and
 * builds the three evolution trees. Server messages then mark soldiers owned, change their levels,
 * move them onto the battle line and start or end training. m_ShiBingData, keyed by soldier id, is
 * the one store every query and handler reads, and m_ShiBingShangZhenData maps each array to the
 * soldier on its battle line. After each change the handlers raise system events so panels can
 * refresh, and battle-line changes also edit HeroDataManager's SoldierFormationIDList.
 */
using com.zalvevex.conquer.model.helper;
using System;
using System.Collections.Generic;
using HeroEraProto;
using Sellelio.Unity.Net.Client;

/// <summary>
/// Soldiers: every soldier of the soldier table (ShiBingData, owned ones have ShiBing_IsGet 1),
/// the one on the battle line of each array (ShiBingShangZhenData, array to soldier id), the
/// evolution trees of the three arrays and the training. The server speaks on module 37
/// (soldiers) and 39 (training); see CProtoBufferDecode_ShiBing.
/// </summary>
public class ShiBingDataManage : MonoSingleton<ShiBingDataManage>
{
    public const ushort SOLDIER_MODULE = 37;
    public const ushort TRAIN_MODULE = 39;

    /// <summary>
    /// Holds every table soldier, owned or not; ownership is ShiBing_IsGet, so callers must filter
    /// on it, as GetOwnedList does.
    /// </summary>
    private Dictionary<int, BaseSoldier> m_ShiBingData = new Dictionary<int, BaseSoldier>();
    /// <summary>
    /// The key is the array (1 to 3) and the value the soldier id; each array holds at most one
    /// soldier, which SetShangZhen replaces.
    /// </summary>
    private Dictionary<int, int> m_ShiBingShangZhenData = new Dictionary<int, int>();
    private List<SoldierEvolutionData> m_SoldierEvolution_B = new List<SoldierEvolutionData>();
    private List<SoldierEvolutionData> m_SoldierEvolution_G = new List<SoldierEvolutionData>();
    private List<SoldierEvolutionData> m_SoldierEvolution_Q = new List<SoldierEvolutionData>();
    /// <summary>
    /// Replaced whole by SC_TRAIN_NUM and SC_TRAINING; nothing here counts it up locally.
    /// </summary>
    private int m_ImmediatelyFinishNum;

    protected override void Init()
    {
        base.Init();
        // Commands 2 and 6 share SC_ONE_SOLDIER, so both messages update one soldier the same way.
        NetworkManager.Instance().RegistMessageEventHandle(SOLDIER_MODULE, 1, new MsgHandle(this.SC_ALL_SOLDIER));
        NetworkManager.Instance().RegistMessageEventHandle(SOLDIER_MODULE, 2, new MsgHandle(this.SC_ONE_SOLDIER));
        NetworkManager.Instance().RegistMessageEventHandle(SOLDIER_MODULE, 3, new MsgHandle(this.SC_BATTLE_SOLDIER));
        NetworkManager.Instance().RegistMessageEventHandle(SOLDIER_MODULE, 6, new MsgHandle(this.SC_ONE_SOLDIER));
        NetworkManager.Instance().RegistMessageEventHandle(SOLDIER_MODULE, 8, new MsgHandle(this.SC_SOLDIER_EXP));
        NetworkManager.Instance().RegistMessageEventHandle(TRAIN_MODULE, 1, new MsgHandle(this.SC_ALL_TRAIN));
        NetworkManager.Instance().RegistMessageEventHandle(TRAIN_MODULE, 2, new MsgHandle(this.SC_START_TRAIN));
        NetworkManager.Instance().RegistMessageEventHandle(TRAIN_MODULE, 4, new MsgHandle(this.SC_TRAIN_NUM));
        NetworkManager.Instance().RegistMessageEventHandle(TRAIN_MODULE, 5, new MsgHandle(this.SC_TRAINING));
        // InitData runs after the handlers are registered. It resets the soldier store, so running
        // it after server data has arrived loses owned state.
        InitData();
    }

    #region 数据

    public Dictionary<int, BaseSoldier> ShiBingData
    {
        get { return m_ShiBingData; }
    }

    public Dictionary<int, int> ShiBingShangZhenData
    {
        get { return m_ShiBingShangZhenData; }
    }

    public List<SoldierEvolutionData> SoldierEvolution_B
    {
        get { return m_SoldierEvolution_B; }
    }

    public List<SoldierEvolutionData> SoldierEvolution_G
    {
        get { return m_SoldierEvolution_G; }
    }

    public List<SoldierEvolutionData> SoldierEvolution_Q
    {
        get { return m_SoldierEvolution_Q; }
    }

    /// <summary>
    /// Instant training finishes used today.
    /// </summary>
    public int ImmediatelyFinishNum
    {
        get { return m_ImmediatelyFinishNum; }
    }

    public List<BaseSoldier> GetSoldierDataList_All
    {
        // Each of these properties builds a new sorted list on every read, so callers should keep
        // the result rather than read the property in a loop.
        get { return GetOwnedList(0); }
    }

    public List<BaseSoldier> GetSoldierDataList_B
    {
        get { return GetOwnedList(1); }
    }

    public List<BaseSoldier> GetSoldierDataList_G
    {
        get { return GetOwnedList(2); }
    }

    public List<BaseSoldier> GetSoldierDataList_Q
    {
        get { return GetOwnedList(3); }
    }

    public int NowShiBingDrillNum_B
    {
        get { return GetDrillNum(1); }
    }

    public int NowShiBingDrillNum_G
    {
        get { return GetDrillNum(2); }
    }

    public int NowShiBingDrillNum_Q
    {
        get { return GetDrillNum(3); }
    }

    /// <summary>
    /// Builds every soldier of the soldier table, not owned, and the evolution trees.
    /// </summary>
    public void InitData()
    {
        // Both stores are cleared, so calling this again forgets ownership and the battle line
        // until the server sends them again.
        m_ShiBingData.Clear();
        m_ShiBingShangZhenData.Clear();
        Dictionary<int, Property> table = Config.Instance.GetTable(Config.Table.soldier);
        foreach (KeyValuePair<int, Property> row in table)
        {
            BaseSoldier soldier = new BaseSoldier(row.Key);
            soldier.ShiBing_Typ = row.Value.GetProperty<int>(PID.Type, 0);
            // LastLv starts equal to Lv, so the first update compares against the starting level,
            // not zero.
            soldier.ShiBing_LastLv = soldier.ShiBing_Lv;
            m_ShiBingData.Add(row.Key, soldier);
            soldier.UpdateSoldierAttribute();
        }
        // The trees are built after the loop because BuildEvolution reads ShiBing_Array and
        // ShiBing_Evolve_List across the whole store.
        BuildEvolution(1, m_SoldierEvolution_B);
        BuildEvolution(2, m_SoldierEvolution_G);
        BuildEvolution(3, m_SoldierEvolution_Q);
    }

    /// <summary>
    /// The tree of one array in breadth order: each root (a soldier no other one evolves into) with
    /// itself as parent, then the soldiers each one evolves into.
    /// </summary>
    private void BuildEvolution(int array, List<SoldierEvolutionData> list)
    {
        list.Clear();
        // Every id that appears in the evolve list of some soldier of this array; the soldiers not
        // in this set are the roots.
        HashSet<int> children = new HashSet<int>();
        List<int> ids = new List<int>();
        foreach (BaseSoldier soldier in m_ShiBingData.Values)
        {
            if (soldier.ShiBing_Array != array)
            {
                continue;
            }
            ids.Add(soldier.ShiBing_ID);
            if (soldier.ShiBing_Evolve_List != null)
            {
                for (int i = 0; i < soldier.ShiBing_Evolve_List.Length; i++)
                {
                    children.Add(soldier.ShiBing_Evolve_List[i]);
                }
            }
        }
        // Sorting makes the roots, and so the tree list, follow ascending soldier id whatever the
        // dictionary order.
        ids.Sort();
        Queue<SoldierEvolutionData> queue = new Queue<SoldierEvolutionData>();
        for (int i = 0; i < ids.Count; i++)
        {
            if (!children.Contains(ids[i]))
            {
                SoldierEvolutionData root = new SoldierEvolutionData();
                root.NowID = ids[i];
                root.ParentID = ids[i];
                queue.Enqueue(root);
            }
        }
        // Example: 101 evolves into 102 and 103, and 102 into 104; the list becomes (101,101),
        // (102,101), (103,101), (104,102), each pair giving NowID then ParentID.
        while (queue.Count > 0)
        {
            SoldierEvolutionData node = queue.Dequeue();
            list.Add(node);
            BaseSoldier soldier = null;
            if (m_ShiBingData.TryGetValue(node.NowID, out soldier) && soldier.ShiBing_Evolve_List != null)
            {
                for (int i = 0; i < soldier.ShiBing_Evolve_List.Length; i++)
                {
                    // Evolve targets missing from the soldier table are skipped rather than added
                    // as empty nodes.
                    if (m_ShiBingData.ContainsKey(soldier.ShiBing_Evolve_List[i]))
                    {
                        SoldierEvolutionData child = new SoldierEvolutionData();
                        child.NowID = soldier.ShiBing_Evolve_List[i];
                        child.ParentID = node.NowID;
                        queue.Enqueue(child);
                    }
                }
            }
        }
    }

    private List<BaseSoldier> GetOwnedList(int array)
    {
        List<BaseSoldier> list = new List<BaseSoldier>();
        foreach (BaseSoldier soldier in m_ShiBingData.Values)
        {
            // Array 0 means every array; a ShiBing_IsGet of 1 or more counts as owned.
            if (soldier.ShiBing_IsGet >= 1 && (array == 0 || soldier.ShiBing_Array == array))
            {
                list.Add(soldier);
            }
        }
        // The order comes from BaseSoldier's comparison; the dictionary order plays no part.
        list.Sort();
        return list;
    }

    private int GetDrillNum(int array)
    {
        int num = 0;
        foreach (BaseSoldier soldier in m_ShiBingData.Values)
        {
            // Counts soldiers with training running (ShiBing_IsDrill 1), owned or not; SetTraining
            // sets that flag and SC_TRAINING clears it.
            if (soldier.ShiBing_IsDrill == 1 && soldier.ShiBing_Array == array)
            {
                num++;
            }
        }
        return num;
    }

    public BaseSoldier GetSoliderData(int ID)
    {
        BaseSoldier soldier = null;
        if (!m_ShiBingData.TryGetValue(ID, out soldier))
        {
            // An unknown id is logged and null is returned, so callers must check for null.
            Logger.LogError("没有找到ID为：[==" + ID + "==]的士兵");
        }
        return soldier;
    }

    /// <summary>
    /// The soldier on the battle line of array 1 to 3, or null.
    /// </summary>
    public BaseSoldier GetShangZhenShiBingBaseSolider(int Array)
    {
        int id = 0;
        BaseSoldier soldier = null;
        // Null is returned when the array has no entry or its id is not in the store.
        if (m_ShiBingShangZhenData.TryGetValue(Array, out id))
        {
            m_ShiBingData.TryGetValue(id, out soldier);
        }
        return soldier;
    }

    /// <summary>
    /// Battle model of soldier ID.
    /// </summary>
    public int GetChuZhenShiBingModel(int ID)
    {
        BaseSoldier soldier = null;
        if (m_ShiBingData.TryGetValue(ID, out soldier))
        {
            return soldier.ShiBing_ModelID;
        }
        // An unknown id returns 0 instead of failing.
        return 0;
    }

    /// <summary>
    /// Whether an owned soldier of kind TypeID has reached level Lv.
    /// </summary>
    public bool CheckTypeIDLevel(int TypeID, int Lv)
    {
        foreach (BaseSoldier soldier in m_ShiBingData.Values)
        {
            // True as soon as one owned soldier of the kind matches; a kind-2 soldier at level 10
            // satisfies a request for level 5.
            if (soldier.ShiBing_IsGet >= 1 && soldier.ShiBing_Typ == TypeID && soldier.ShiBing_Lv >= Lv)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Whether soldier ID is owned at level Lv or more.
    /// </summary>
    public bool CheckSoliderHasLvel(int ID, int Lv)
    {
        BaseSoldier soldier = null;
        return m_ShiBingData.TryGetValue(ID, out soldier) && soldier.ShiBing_IsGet >= 1 && soldier.ShiBing_Lv >= Lv;
    }

    /// <summary>
    /// Whether an owned soldier has reached class Class by evolving.
    /// </summary>
    public bool CHeckSoliderEvelotion(int Class)
    {
        foreach (BaseSoldier soldier in m_ShiBingData.Values)
        {
            if (soldier.ShiBing_IsGet >= 1 && soldier.ShiBing_Class >= Class)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Whether soldier ID is on the battle line.
    /// </summary>
    public bool CHeckSoliderShangZhen(int ID)
    {
        // ContainsValue scans the array map, so the time grows with the number of arrays holding a
        // soldier.
        return m_ShiBingShangZhenData.ContainsValue(ID);
    }

    #endregion

    #region 发送

    /// <summary>
    /// Asks to raise soldier ID by one or five levels; the server answers with the soldier.
    /// </summary>
    public void SendToServerLvUp(int ID, int Type, FunctionSoldierUpGradeType UpType)
    {
        RequestSoldierLvUp request = new RequestSoldierLvUp();
        request.soldier_id = ID;
        request.soldier_type = Type;
        // up_num is the enum's numeric value, so the members of FunctionSoldierUpGradeType must
        // keep the numbers the server expects.
        request.up_num = (int)UpType;
        NetworkManager.Instance().SendMessage<RequestSoldierLvUp>(request, SOLDIER_MODULE, 4);
    }

    /// <summary>
    /// Starts training soldier ID with plan ModelID (training_model table).
    /// </summary>
    public void SendToServerShangZheng_Training(int ID, int ModelID)
    {
        RequestStartTrain request = new RequestStartTrain();
        request.soldier_id = ID;
        request.model_id = ModelID;
        // The answer is handled by SC_START_TRAIN, which is registered for the same command 2 of
        // the training module.
        NetworkManager.Instance().SendMessage<RequestStartTrain>(request, TRAIN_MODULE, 2);
    }

    /// <summary>
    /// Ends soldier ID's training: EndTrainType 1 when its time is up, 2 at once.
    /// </summary>
    public void AskEndTrainingSoldierTrainingEnd(int ID, int EndType)
    {
        RequestEndTrain request = new RequestEndTrain();
        request.soldier_id = ID;
        request.end_type = EndType;
        // SetTraining's timer calls this with type 1 when the end time is reached.
        NetworkManager.Instance().SendMessage<RequestEndTrain>(request, TRAIN_MODULE, 3);
    }

    #endregion

    #region 接收

    private void SC_ALL_SOLDIER(ProtobufCommand comm)
    {
        AllSoldierForType msg = (AllSoldierForType)comm.Object;
        for (int i = 0; i < msg.soldier_list.Count; i++)
        {
            SetSoldierProp(msg.soldier_list[i]);
        }
        // The events fire once, after the whole batch; the panel event carries null instead of a
        // single soldier id, unlike the single-soldier handlers.
        CSystemEventManager.Trigger(ESystemEventType.ShiBingShangZhen);
        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateShiBingPanal, null);
    }

    private void SC_ONE_SOLDIER(ProtobufCommand comm)
    {
        GetOneSoldier(comm);
    }

    /// <summary>
    /// A soldier's new values (level up, evolution): a soldier owned for the first time raises
    /// GetOneSolider.
    /// </summary>
    public void GetOneSoldier(ProtobufCommand comm)
    {
        SoldierProp msg = comm.Object as SoldierProp;
        if (msg == null)
        {
            return;
        }
        BaseSoldier soldier = null;
        // Computed before SetSoldierProp, which sets ShiBing_IsGet to 1; in the other order every
        // soldier would already look owned.
        bool isNew = !m_ShiBingData.TryGetValue(msg.soldier_id, out soldier) || soldier.ShiBing_IsGet < 1;
        SetSoldierProp(msg);
        if (isNew)
        {
            CSystemEventManager.Trigger(ESystemEventType.GetOneSolider);
        }
        // Fires for every message, whether the soldier is new or not, and carries the soldier id.
        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateShiBingPanal, msg.soldier_id);
    }

    private void SetSoldierProp(SoldierProp prop)
    {
        BaseSoldier soldier = null;
        if (!m_ShiBingData.TryGetValue(prop.soldier_id, out soldier))
        {
            Logger.LogError("士兵表中没有ID为：" + prop.soldier_id + "的士兵");
            return;
        }
        // Any soldier the server reports counts as owned from now on.
        soldier.ShiBing_IsGet = 1;
        // The previous level is saved before SetLvData so listeners can compare, for example
        // LastLv 9 and Lv 10 after a level up.
        soldier.ShiBing_LastLv = soldier.ShiBing_Lv;
        soldier.SetLvData(prop.soldier_level, prop.train_level);
        soldier.ShiBing_Drill_EXP = prop.train_exp;
        soldier.UpdateSoldierAttribute();
        // Only a positive on_battle moves the soldier onto the line; zero leaves the array's
        // current entry as it is.
        if (prop.on_battle > 0)
        {
            SetShangZhen(soldier);
        }
    }

    private void SetShangZhen(BaseSoldier soldier)
    {
        int oldID = 0;
        BaseSoldier old = null;
        // The soldier now holding this array, if any, is taken off the line first; when it is the
        // same soldier, it is taken off and put straight back on.
        if (m_ShiBingShangZhenData.TryGetValue(soldier.ShiBing_Array, out oldID) && m_ShiBingData.TryGetValue(oldID, out old))
        {
            old.ShiBing_LastShangZheng = old.ShiBing_ShangZheng;
            old.ShiBing_ShangZheng = FightTab.UPSTATUALE_NO;
        }
        soldier.ShiBing_LastShangZheng = soldier.ShiBing_ShangZheng;
        soldier.ShiBing_ShangZheng = FightTab.UPSTATUALE_YES;
        m_ShiBingShangZhenData[soldier.ShiBing_Array] = soldier.ShiBing_ID;
        // the formation (saved whole by the formation window) lists the soldiers on the field too
        List<int> formation = MonoSingleton<HeroDataManager>.instance.SoldierFormationIDList;
        // Remove runs before the Contains check, so placing the same soldier again moves its id to
        // the end of the formation list. With no previous soldier, oldID is 0 and the remove finds
        // nothing unless 0 is in the list.
        formation.Remove(oldID);
        if (!formation.Contains(soldier.ShiBing_ID))
        {
            formation.Add(soldier.ShiBing_ID);
        }
    }

    private void SC_BATTLE_SOLDIER(ProtobufCommand comm)
    {
        UpdateBattleSoldierProp msg = (UpdateBattleSoldierProp)comm.Object;
        BaseSoldier soldier = null;
        // An id missing from the store is ignored and no event is raised.
        if (m_ShiBingData.TryGetValue(msg.soldier_id, out soldier))
        {
            SetShangZhen(soldier);
            CSystemEventManager.Trigger(ESystemEventType.ShiBingShangZhen);
        }
    }

    private void SC_SOLDIER_EXP(ProtobufCommand comm)
    {
        UpdateSoldierExp msg = (UpdateSoldierExp)comm.Object;
        BaseSoldier soldier = null;
        if (m_ShiBingData.TryGetValue(msg.soldier_id, out soldier))
        {
            soldier.ShiBing_LastLv = soldier.ShiBing_Lv;
            // Only the soldier level changes; the current training level is passed back unchanged.
            soldier.SetLvData(msg.soldier_level, soldier.ShiBing_Drill_Lv);
            soldier.UpdateSoldierAttribute();
            CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateShiBingPanal, msg.soldier_id);
        }
    }

    private void SC_ALL_TRAIN(ProtobufCommand comm)
    {
        SendAllTrainData msg = (SendAllTrainData)comm.Object;
        for (int i = 0; i < msg.train_list.Count; i++)
        {
            // Each entry restarts that soldier's timer through SetTraining, so a repeated list
            // replaces the timers instead of adding more.
            SetTraining(msg.train_list[i]);
        }
    }

    private void SC_START_TRAIN(ProtobufCommand comm)
    {
        RequestStartTrain_Ret msg = (RequestStartTrain_Ret)comm.Object;
        BaseSoldier soldier = null;
        if (m_ShiBingData.TryGetValue(msg.soldier_id, out soldier))
        {
            // The result is stored even on failure, and the event below fires either way, so the
            // panel reads ShiBing_Drill_IsSucceed to tell success from failure.
            soldier.ShiBing_Drill_IsSucceed = msg.rezult;
            if (msg.rezult == 1)
            {
                SetTraining(msg);
            }
            CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateShiBingTrainingSucceed, msg.soldier_id);
        }
    }

    /// <summary>
    /// Marks the soldier as training with its plan and counts down to the end it was given; the
    /// end asks the server to finish it.
    /// </summary>
    private void SetTraining(RequestStartTrain_Ret data)
    {
        BaseSoldier soldier = null;
        if (!m_ShiBingData.TryGetValue(data.soldier_id, out soldier))
        {
            return;
        }
        soldier.ShiBing_IsDrill = 1;
        soldier.ShiBing_Drill_Pattern = data.model_id;
        soldier.ShiBing_Drill_Time = data.end_time;
        // A negative SchedulerID means no timer; an existing timer is removed first, so each
        // soldier has at most one pending end request.
        if (soldier.SchedulerID >= 0)
        {
            MonoSingleton<CGameTimer>.instance.RemoveTimeScheduler(soldier.SchedulerID);
        }
        // The id is copied so the callback sends the soldier it was scheduled for.
        int id = soldier.ShiBing_ID;
        soldier.SchedulerID = MonoSingleton<CGameTimer>.instance.AddTimeScheduler(
            MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(data.end_time),
            () =>
            {
                // Reset first, so a later SetTraining or SC_TRAINING does not try to remove a
                // timer that has already fired.
                soldier.SchedulerID = -1;
                AskEndTrainingSoldierTrainingEnd(id, (int)EndTrainType.EndTrainType_1);
            });
    }

    private void SC_TRAIN_NUM(ProtobufCommand comm)
    {
        OneTrainData msg = (OneTrainData)comm.Object;
        m_ImmediatelyFinishNum = msg.immediately_num;
    }

    /// <summary>
    /// A training has ended: the soldier's new training level and experience.
    /// </summary>
    private void SC_TRAINING(ProtobufCommand comm)
    {
        UpdateTrainingNum msg = (UpdateTrainingNum)comm.Object;
        BaseSoldier soldier = null;
        if (m_ShiBingData.TryGetValue(msg.soldier_id, out soldier))
        {
            // The pending timer is cancelled so it does not send a second end request after the
            // server has already ended the training.
            if (soldier.SchedulerID >= 0)
            {
                MonoSingleton<CGameTimer>.instance.RemoveTimeScheduler(soldier.SchedulerID);
                soldier.SchedulerID = -1;
            }
            soldier.ShiBing_IsDrill = 0;
            // Worked out before ShiBing_Drill_EXP is overwritten: an old value of 120 and a new
            // one of 180 give a result of 60.
            soldier.ShiBing_Drill_Rezult = msg.train_exp - soldier.ShiBing_Drill_EXP;
            // The soldier level is passed back unchanged; only the training level changes.
            soldier.SetLvData(soldier.ShiBing_Lv, msg.train_level);
            soldier.ShiBing_Drill_EXP = msg.train_exp;
            soldier.IsSHowTip = false;
            soldier.UpdateSoldierAttribute();
            // The server's count replaces the local one, as in SC_TRAIN_NUM.
            m_ImmediatelyFinishNum = msg.immediately_num;
            CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateShiBingPanalDrill, msg.soldier_id);
        }
    }

    #endregion
}
