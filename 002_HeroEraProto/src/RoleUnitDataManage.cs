/**
 * 游戏角色的所有数据管理器
 * 
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Singleton registry of all units. Each unit sits in the uID dictionary, the flat update list, and
/// either the hero list or the monster list. Creation through CreateHeroUnit and CreateMonsterUnit,
/// and removal through the UpdateData purge and ClearAllData, keep these collections in step.
/// UpdateData drives per-frame unit updates and, every 16 s, a pairing pass. UpdateChat, repeated
/// every 0.2 s after InitData, drives the pooled chat pendants. StopUpdateGame pauses all three.
/// </summary>
public class RoleUnitDataManage : MonoSingleton<RoleUnitDataManage>
{
    /// <summary>
    /// Added to a monster's uID to form its key in the shared registry, and subtracted again before
    /// DelMonsterUnit. Monster uID 12 is stored as 8888900.
    /// </summary>
    public static readonly int Add_uID = 8888888;

    /// <summary>
    /// When true, UpdateChat, UpdateData and DataDetection return at once. InitData clears it, and
    /// SetAllDataActive sets it to the inverse of its argument.
    /// </summary>
    public bool StopUpdateGame;
    /// <summary>
    /// Keyed by registry uID: a hero's uID, a HeroHotelDataList entry's Genera_uID, or a monster
    /// uID plus Add_uID. It blocks duplicate creation and serves lookups.
    /// </summary>
    private Dictionary<long, RoleUnit> m_RoleUnitDictionary = new Dictionary<long, RoleUnit>();      // 角色对象的总列表
    /// <summary>
    /// Every unit, heroes and monsters alike, in update order. Removals swap with the last entry,
    /// so the order changes.
    /// </summary>
    private List<RoleUnit> m_RoleUnitList = new List<RoleUnit>();                                    // 角色对象的总列表
    public List<RoleUnit> RoleUnitListMonster = new List<RoleUnit>();                                // 角色对象的总列表(怪物)
    public List<RoleUnit> RoleUnitListHero = new List<RoleUnit>();                                   // 角色对象的总列表(英雄)
    /// <summary>
    /// Chat pendants grouped by type for reuse in AddUnitChat. Each entry is also in
    /// m_RolePendantList.
    /// </summary>
    private Dictionary<PendantType, List<BasePendant>> m_RolePendantDictionary = new Dictionary<PendantType, List<BasePendant>>();
    /// <summary>
    /// Flat list that UpdateChat walks every 0.2 s.
    /// </summary>
    private List<BasePendant> m_RolePendantList = new List<BasePendant>();

    /// <summary>
    /// Seconds left until the next DataDetection pass; it is reset to 16 each time.
    /// </summary>
    private float m_Time = 16f;                                   // 时间控制

    // 初始化数据
    public void InitData()
    {
        StopUpdateGame = false;
        // Heroes that are registered but have no model get it rebuilt. Their uID is already in the
        // dictionary, so CreateHeroUnit takes its existing-unit path and calls CreateModel(false).
        for (int i = 0; i < RoleUnitListHero.Count; i++)
        {
            if (RoleUnitListHero[i].UnitModel == null)
            {
                HeroUnit Attri_Data = (HeroUnit)RoleUnitListHero[i];
                CreateHeroUnit(Attri_Data.HeroData, RoleUnitListHero[i].uID);
            }
        }
        // Heroes flagged Hero_IsPatrol that have no unit yet are then created under their own uID.
        List<JL_Hero> MyHeroList = MonoSingleton<HeroDataManager>.instance.MyHeroDataList;
        for (int i = 0; i < MyHeroList.Count; i++)
        {
            var Data = MyHeroList[i];
            if (Data.Hero_IsPatrol != 0 && !m_RoleUnitDictionary.ContainsKey(Data.uID))
            {
                CreateHeroUnit(Data);
            }
        }
        MonoSingleton<HeroDataManager>.instance.UpdateHeroData();
        // Unity finds UpdateChat by name at runtime, so renaming that method stops chat updates
        // without a compile error.
        InvokeRepeating("UpdateChat", 0.2f, 0.2f);
    }

    public void RefreshHeroHotel()
    {
        // Entries with a hero ID and an end time above 0 get a unit keyed by the entry's
        // Genera_uID rather than the hero's own uID. Entries whose key already exists are skipped.
        for (int i = 0; i < MonoSingleton<HeroDataManager>.instance.HeroHotelDataList.Count; i++)
        {
            int HeroID = MonoSingleton<HeroDataManager>.instance.HeroHotelDataList[i].GeneralID;
            if (HeroID > 0 && MonoSingleton<HeroDataManager>.instance.HeroHotelDataList[i].GeneralHotelEndTime > 0)
            {
                JL_Hero HeroData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(HeroID);
                if (HeroData != null && !m_RoleUnitDictionary.ContainsKey(MonoSingleton<HeroDataManager>.instance.HeroHotelDataList[i].Genera_uID))
                {
                    CreateHeroUnit(HeroData, MonoSingleton<HeroDataManager>.instance.HeroHotelDataList[i].Genera_uID);
                }
            }
        }
    }

    /// <summary>
    /// 执行角色状态
    /// </summary>
    /// 
    public void UpdateChat()
    {
        if (StopUpdateGame) return;
        for (int i = 0; i < m_RolePendantList.Count; i++)
        {
            m_RolePendantList[i].UpdateData();
        }
    }
    public void UpdateData()
    {
        if (StopUpdateGame) return;
        // Frame time accumulates so DataDetection runs about every 16 s, for example after about
        // 960 calls at 60 fps.
        m_Time -= Time.deltaTime;
        if (m_Time <= 0.0f)
        {
            m_Time = 16f;
            DataDetection();
        }

        // The index advances only when the unit stays. A removed unit is replaced by the last
        // entry, which is then updated in the same pass.
        for (int i = 0; i < m_RoleUnitList.Count; )
        {
            RoleUnit Role_Data = m_RoleUnitList[i];
            Role_Data.UpdateUnit();
            if (Role_Data.UnitDataStates == Race.BeUnitState.US_REMOVE)
            {
                // Teardown order: the model and pendants are destroyed and the building is left,
                // then the unit is dropped from the hero or monster list, then from the flat list
                // and the dictionary. Role_Data is captured before the swap, so the right uID is
                // removed.
                Role_Data.ClearData();
                ClearDataBuyID(Role_Data.uID);
                m_RoleUnitList[i] = m_RoleUnitList[m_RoleUnitList.Count - 1];
                m_RoleUnitList.RemoveAt(m_RoleUnitList.Count - 1);
                m_RoleUnitDictionary.Remove(Role_Data.uID);
            }
            else
            {
                i++;
            }
        }
    }

    public void DataDetection()
    {
        if (StopUpdateGame) return;
        MonsterUnit MonsterData = null;
        int NowType = 1;
        // Pairs each monster of EventType_1 that is in Patrol_Out and has a model with one hero.
        // Heroes in Patrol_Out (NowType 1) are tried before heroes in Patrol_In (NowType 2),
        // taking the first match in list order.
        for (int i = 0; i < RoleUnitListMonster.Count; i++)
        {
            MonsterData = (MonsterUnit)RoleUnitListMonster[i];
            if (MonsterData.MonsterType == DataManage.MonterEventType.EventType_1 && MonsterData.UnitBehaviorStatus == DataManage.StatusManage.Patrol_Out)
            {
                if (MonsterData.UnitModel == null) continue;
                HeroUnit HeroData = null;
                for (; NowType <= 2; NowType++)
                {
                    for (int j = 0; j < RoleUnitListHero.Count; j++)
                    {
                        if (RoleUnitListHero[j].UnitBehaviorStatus == (NowType == 1 ? DataManage.StatusManage.Patrol_Out : DataManage.StatusManage.Patrol_In))
                        {
                            HeroData = (HeroUnit)RoleUnitListHero[j];
                            break;
                        }
                    }
                    if (HeroData != null)
                    {
                        HeroData.MonsterData = MonsterData;
                        MonsterData.HeroDataList.Add(HeroData);
                        // Both sides move to ReadyFight. A paired hero then no longer matches a
                        // patrol status, so it is not given to another monster in this pass.
                        HeroData.UnitBehaviorStatus = DataManage.StatusManage.ReadyFight;
                        MonsterData.UnitBehaviorStatus = DataManage.StatusManage.ReadyFight;
                        break;
                    }
                }
            }
        }
    }

    #region ---------- 创建角色 ----------
    /// <summary>
    /// 创建角色(返回角色数据)
    /// </summary>
    /// <returns></returns>
    public RoleUnit CreateHeroUnit(JL_Hero heroData, long uID = 0)
    {
        // A uID of 0 means use the hero's own uID; RefreshHeroHotel passes a separate one.
        uID = uID != 0 ? uID : heroData.uID;
        RoleUnit Role_Data = null;
        if (m_RoleUnitDictionary.TryGetValue(uID, out Role_Data))
        {
            // An existing unit is not duplicated: its model setup is rerun and the same object is
            // returned.
            Role_Data.CreateModel(false);
            return Role_Data;
        }
        Role_Data = new HeroUnit(heroData, uID);
        // A target is picked at once, from the status the HeroUnit constructor leaves, so the new
        // hero starts moving right away.
        Role_Data.SetUnitMovePos();

        RoleUnitListHero.Add(Role_Data);
        m_RoleUnitList.Add(Role_Data);
        m_RoleUnitDictionary.Add(Role_Data.uID, Role_Data);
        return Role_Data;
    }

    /// <summary>
    /// 创建怪物（返回怪物数据）
    /// </summary>
    /// <returns></returns>
    public RoleUnit CreateMonsterUnit(int eventID, long uID, WordBoosDataManage BossData = null)
    {
        // The offset is applied before the lookup, so callers pass the raw monster uID.
        uID += Add_uID;
        RoleUnit Role_Data = null;
        if (m_RoleUnitDictionary.TryGetValue(uID, out Role_Data))
        {
            Role_Data.CreateModel(false);
            return Role_Data;
        }
        // Unlike heroes, monsters get no move target here.
        Role_Data = new MonsterUnit(eventID, uID, BossData);
        RoleUnitListMonster.Add(Role_Data);
        m_RoleUnitList.Add(Role_Data);
        m_RoleUnitDictionary.Add(Role_Data.uID, Role_Data);
        return Role_Data;
    }
    #endregion

    #region ---------- 对角色的其他操作 -----------
    /// <summary>
    /// 根据uID获取角色
    /// </summary>
    /// <param name="uID"></param>
    /// <returns></returns>
    public RoleUnit GetUnit(long uID)
    {
        RoleUnit Role_Data = null;
        if (m_RoleUnitDictionary.TryGetValue(uID, out Role_Data))
        {
            return Role_Data;
        }
        return null;
    }

    /// <summary>
    /// 根据事件类型获取怪物数据
    /// </summary>
    /// <param name="type"></param>
    /// <param name="IsAll">返回所有（true 获取数据锁定状态的也会被返回  false 只返回没有被锁定的数据）</param>
    /// <returns></returns>
    public List<MonsterUnit> GetAllMonsterByType(DataManage.MonterEventType type, bool IsAll)
    {
        List<MonsterUnit> Evet_1_List = new List<MonsterUnit>();
        // The list is walked backwards, so the result holds matching monsters in reverse list
        // order. Every entry is cast to MonsterUnit.
        for (int i = RoleUnitListMonster.Count - 1; i >= 0; i--)
        {
            MonsterUnit Node = (MonsterUnit)RoleUnitListMonster[i];
            if (Node.MonsterType == type)
            {
                if (!IsAll && Node.IsLock)
                {
                    continue;
                }
                else
                {
                    Evet_1_List.Add(Node);
                }
            }
        }
        return Evet_1_List;
    }

    /// <summary>
    /// 根据uID清除角色对象
    /// </summary>
    /// <param name="uID"></param>
    private void ClearDataBuyID(long uID)
    {
        RoleUnit Role_Data = null;
        // Monsters are checked first. A match also informs JL_MainSceneDataManage, passing the uID
        // with Add_uID removed.
        for (int i = 0; i < RoleUnitListMonster.Count; i++)
        {
            Role_Data = RoleUnitListMonster[i];
            if (Role_Data.uID == uID)
            {
                RoleUnitListMonster.RemoveAt(i);
                MonoSingleton<JL_MainSceneDataManage>.instance.DelMonsterUnit(Role_Data.uID - Add_uID);
                return;
            }
        }
        for (int i = 0; i < RoleUnitListHero.Count; i++)
        {
            Role_Data = RoleUnitListHero[i];
            if (Role_Data.uID == uID)
            {
                RoleUnitListHero.RemoveAt(i);
                return;
            }
        }
    }
    /// <summary>
    /// 设置所有的单位活动状态
    /// </summary>
    /// <param name="IsActive"></param>
    public void SetAllDataActive(bool IsActive)
    {
        // Hiding units also pauses all updates, and showing them resumes those updates.
        StopUpdateGame = !IsActive;
        for (int i = 0; i < m_RoleUnitList.Count; i++)
        {
            m_RoleUnitList[i].SetAllUnitActive(IsActive);
        }
    }
    /// <summary>
    /// 清除所有的活动对象数据与角色数据 
    /// </summary>
    public void ClearAllData()
    {
        // StopUpdateGame stays true after this until InitData or SetAllDataActive(true) runs.
        StopUpdateGame = true;
        // The unit with WordBoosDataManage's Boss_uID is cleared and flagged before the general
        // sweep.
        RoleUnit Unit = GetUnit(MonoSingleton<WordBoosDataManage>.instance.Boss_uID);
        if (Unit != null)
        {
            Unit.ClearData();
            Unit.UnitDataStates = Race.BeUnitState.US_REMOVE;
        }
        for (int i = 0; i < m_RoleUnitList.Count; i++)
        {
            m_RoleUnitList[i].ClearData();
        }
        m_RoleUnitDictionary.Clear();
        m_RoleUnitList.Clear();
        RoleUnitListMonster.Clear();
        RoleUnitListHero.Clear();
    }

    /// <summary>
    /// 取消单位游玩
    /// </summary>
    /// <param name="uID"></param>
    public void CancelPatrol(long uID)
    {
        RoleUnit role = null;
        if (m_RoleUnitDictionary.TryGetValue(uID, out role))
        {
            // The uID must belong to a hero; any other unit fails the cast with
            // InvalidCastException. The hero is locked, flagged for removal, and its task data
            // reset.
            HeroUnit HeroData = (HeroUnit)role;
            HeroData.IsLock = true;
            HeroData.IsRemove = true;
            HeroData.ResetTaskData();

        }
    }

    /// <summary>
    /// 单位游玩开始
    /// </summary>
    /// <param name="uID"></param>
    public void BeginPatrol(long uID)
    {
        RoleUnit role = null;
        if (m_RoleUnitDictionary.TryGetValue(uID, out role))
        {
            HeroUnit HeroData_Now = (HeroUnit)role;
            // Only a hero in ReadyRemove gets a new AI target and is unlocked, while IsRemove is
            // cleared in every case. An unknown uID creates the hero from scratch.
            if (HeroData_Now.UnitBehaviorStatus == DataManage.StatusManage.ReadyRemove)
            {
                role.PlayerAIStatus();
                HeroData_Now.IsLock = false;
            }
            HeroData_Now.IsRemove = false;
        }
        else
        {
            CreateHeroUnit(MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(uID));
        }
    }
    /// <summary>
    /// 场景切换时单位该做的工作
    /// </summary>
    public void ChangeScene()
    {
        for (int i = 0; i < m_RoleUnitList.Count; i++)
        {
            m_RoleUnitList[i].ResetPendData();
        }
        // The boss unit is cleared and flagged, then UpdateData runs once so units flagged
        // US_REMOVE are purged now, unless StopUpdateGame is set.
        RoleUnit Unit = GetUnit(MonoSingleton<WordBoosDataManage>.instance.Boss_uID);
        if (Unit != null)
        {
            Unit.ClearData();
            Unit.UnitDataStates = Race.BeUnitState.US_REMOVE;
        }
        UpdateData();
    }


    /// <summary>
    /// 添加单位聊天
    /// </summary>
    /// <param name="charContent"></param>
    /// <param name="unit"></param>
    public void AddUnitChat(string charContent, RoleUnit unit)
    {
        // "null" is the placeholder GetTallContent returns when there is no text.
        if (unit == null || charContent == "null" || charContent == string.Empty)
        {
            return;
        }
        List<BasePendant> ChatList = null;
        if (m_RolePendantDictionary.TryGetValue(PendantType.PendantType_4, out ChatList))
        {
            // A pooled chat bubble is reused when its object exists and is inactive. It is
            // retargeted to the unit, given the text and shown.
            for (int i = 0; i < ChatList.Count; i++)
            {
                if (ChatList[i].PendantObj != null && !ChatList[i].PendantObj.gameObject.activeSelf)
                {
                    ((PendantChat)ChatList[i]).m_Time = Time.time;
                    ChatList[i].RoleUnitData = unit;
                    ChatList[i].SetChatContent(charContent);
                    ChatList[i].AddFollowScript();
                    ChatList[i].PendantObj.gameObject.SetActive(true);
                    return;
                }
            }
        }
        // With no free bubble, a new PendantChat is created and added both to the type group and
        // to the flat list that UpdateChat walks.
        BasePendant PendData = new PendantChat(PendantType.PendantType_4, "JL_Dialog", 1, unit, charContent);
        if (m_RolePendantDictionary.ContainsKey(PendantType.PendantType_4))
        {
            ChatList = m_RolePendantDictionary[PendantType.PendantType_4];
            ChatList.Add(PendData);
            m_RolePendantList.Add(PendData);
        }
        else
        {
            ChatList = new List<BasePendant>();
            ChatList.Add(PendData);
            m_RolePendantList.Add(PendData);
            m_RolePendantDictionary.Add(PendantType.PendantType_4, ChatList);
        }
    }
    #endregion
}
