/*
 * Keeps the client-side hero state as a singleton. InitData builds every hero template, exchange
 * entry and inn-hero entry from config tables, and Init registers the network and system-event
 * handlers before calling it. Server replies then update the templates, the owned-hero dictionary,
 * the three per-array owned lists, the inn slots in HeroHotelDataList, lottery results and
 * formation positions, and many of them fire a CSystemEventManager event so other code can
 * refresh. The Send… and …_CS_… methods only build a request and hand it to NetworkManager;
 * results arrive later through the matching handler. Query methods scan the owned lists to answer
 * counts and level checks, so InitData has to have run before any handler can find a template id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using HeroEraProto;
using Sellelio.Unity.Net.Client;

public class HeroDataManager : MonoSingleton<HeroDataManager>
{
    /// <summary>
    /// Overwritten with drive_hero_num by both the full inn reply and the drive reply; nothing in
    /// this class counts it up or down.
    /// </summary>
    public int HotelLeaveNum = 0;
    /// <summary>
    /// One entry per exchange-table row, built in InitData; isGet turns true when the server
    /// reports owning that template id.
    /// </summary>
    public List<HeroTemplateInfo> exchangeList = new List<HeroTemplateInfo>();
    public List<HeroGeberakInfo> HeroGeberakList = new List<HeroGeberakInfo>();
    /// <summary>
    /// Scratch list for one lottery reply. The shuffle in ROOTSYSTEM_SC_LOTTERY empties it again,
    /// so it is empty after that handler returns and the shuffled list reaches listeners only
    /// through the event.
    /// </summary>
    public List<LotteryInfo> GetLotteryGoods = new List<LotteryInfo>();

    /// <summary>
    /// Set by ROOTSYSTEM_SC_UPDATE_FREE_TIMER; true means the server reported a remaining time of
    /// 0.
    /// </summary>
    public bool IsFreeLottery_Gem = false;
    public bool IsFreeLottery_Gold = false;

    /// <summary>
    /// Replaced by the server's list on a successful formation save and appended to by
    /// ROOTDDHERO_SC_ALLDATA; GetWuJiangPosByUID searches it.
    /// </summary>
    public List<HeroPostion> HeroFormationStandPosList = new List<HeroPostion>();//位置列表
    public List<int> SoldierFormationIDList = new List<int>();//士兵列表

    /// <summary>
    /// Inn slots, reused and appended to by the visit-hero handlers and padded by
    /// OpenHeroHotelRoom. Several paths re-sort the list with HeroHotelData's own ordering, so a
    /// slot's index is not stable across updates.
    /// </summary>
    public List<HeroHotelData> HeroHotelDataList = new List<HeroHotelData>();//武将客栈数据
    /// <summary>
    /// Keys of the Hotel_General table in enumeration order; IsHaveNextQuality and
    /// CanChangeHeroHotel pair it index by index with HeroGeberakList, which InitData fills from
    /// the same table.
    /// </summary>
    public List<int> HeroHotelIDList = new List<int>();//武将客栈方正武将数据
    public List<HeroGeberakInfo> ShowHeroHotelIDList = new List<HeroGeberakInfo>();//武将客栈武将外显数据

    /// <summary>
    /// Draw records from the last record reply, kept largest timeid first by GeneralSoft.
    /// </summary>
    public List<LotteryRecord> GeneralsData = new List<LotteryRecord>();//获取的武将数据

    private float Index = 1f;

    //获取武将数据
    private Dictionary<int, JL_Hero> HeroDataDictionary = new Dictionary<int, JL_Hero>();
    /// <summary>
    /// Every template from the general table in table order, filled alongside HeroDataDictionary,
    /// which is keyed by template id.
    /// </summary>
    private List<JL_Hero> heroDataList = new List<JL_Hero>();
    public List<JL_Hero> HeroDataList
    {
        get { return heroDataList; }
        private set { heroDataList = value; }
    }
    //获取用户武将数据
    private Dictionary<Int64, JL_Hero> MyHeroDataDictionary = new Dictionary<long, JL_Hero>();
    /// <summary>
    /// Owned heroes, added only through AddMyGeneralData, which also keys them by uID in
    /// MyHeroDataDictionary and files them into the _B, _G or _Q list by Hero_Array.
    /// </summary>
    private List<JL_Hero> myHeroDataList = new List<JL_Hero>();
    public List<JL_Hero> MyHeroDataList
    {
        get { return myHeroDataList; }
        private set { myHeroDataList = value; }
    }

    //己方阵营列表
    private List<JL_Hero> myHeroDataList_B = new List<JL_Hero>();
    /// <summary>
    /// Owned heroes with Hero_Array 1; the _G and _Q lists below take arrays 2 and 3.
    /// </summary>
    public List<JL_Hero> MyHeroDataList_B
    {
        get { return myHeroDataList_B; }
        private set { myHeroDataList_B = value; }
    }

    //常主公阵营列表
    private List<JL_Hero> myHeroDataList_G = new List<JL_Hero>();
    public List<JL_Hero> MyHeroDataList_G
    {
        get { return myHeroDataList_G; }
        private set { myHeroDataList_G = value; }
    }

    //敌方阵营列表
    private List<JL_Hero> myHeroDataList_Q = new List<JL_Hero>();
    public List<JL_Hero> MyHeroDataList_Q
    {
        get { return myHeroDataList_Q; }
        private set { myHeroDataList_Q = value; }
    }

    //武将站位
    private List<int> heroPos = new List<int>();
    /// <summary>
    /// One formation row per array, indexed by array_id minus 1. Every read rewrites each HPT_NULL
    /// entry to HPT_Stand_2 in the stored list, so code that reads the heroPos field directly can
    /// still see HPT_NULL. The setter keeps the caller's own list object, as ROOTDDHERO_SC_ALLDATA
    /// does with the message list.
    /// </summary>
    public List<int> HeroPos
    {
        get
        {
            for (int i = 0; i < heroPos.Count; i++)
            {
                if (heroPos[i] == (int)HeroPosType.HPT_NULL)
                {
                    heroPos[i] = (int)HeroPosType.HPT_Stand_2;
                }
            }
            return heroPos;
        }
        set
        {
            heroPos = value;
        }
    }

    private List<int> _LastHeroPos = new List<int>();
    /// <summary>
    /// Snapshot of heroPos taken in ROOTDDHERO_SC_CHANGEPOS just before a position changes. Unlike
    /// HeroPos, its getter turns HPT_NULL into HPT_Stand_3.
    /// </summary>
    public List<int> LastHeroPos
    {
        get
        {
            for (int i = 0; i < _LastHeroPos.Count; i++)
            {
                if (_LastHeroPos[i] == (int)HeroPosType.HPT_NULL)
                {
                    _LastHeroPos[i] = (int)HeroPosType.HPT_Stand_3;
                }
            }
            return _LastHeroPos;
        }
        set
        {
            _LastHeroPos = value;
        }
    }


    private int allGeneralNum_B = 0;
    /// <summary>
    /// Number of template rows per Hero_Array value (1, 2, 3), reset and recounted by InitData;
    /// templates with any other array value are not counted anywhere.
    /// </summary>
    public int AllGeneralNum_B
    {
        get { return allGeneralNum_B; }
        private set { allGeneralNum_B = value; }
    }

    private int allGeneralNum_G = 0;
    public int AllGeneralNum_G
    {
        get { return allGeneralNum_G; }
        private set { allGeneralNum_G = value; }
    }

    private int allGeneralNum_Q = 0;
    public int AllGeneralNum_Q
    {
        get { return allGeneralNum_Q; }
        private set { allGeneralNum_Q = value; }
    }

    private int GeneralShangZhenAllFightATT = 0;
    /// <summary>
    /// Rebuilt by GetHeroPatrolFightAtt from heroes whose Hero_IsPatrol is 1 or more: this total
    /// sums Hero_FightATT, and the _Equip total below sums Hero_AllFightATT.
    /// </summary>
    public int ShangZhenAllFightATT
    {
        get { return GeneralShangZhenAllFightATT; }
        private set { GeneralShangZhenAllFightATT = value; }
    }

    private int GeneralShangZhenAllFightATT_Equip = 0;
    public int ShangZhenAllFightATT_Equip
    {
        get { return GeneralShangZhenAllFightATT_Equip; }
        private set { GeneralShangZhenAllFightATT_Equip = value; }
    }


    private bool m_IsOpenHotel = false;
    /// <summary>
    /// Plain flag with a public setter; nothing else in this class reads or writes it.
    /// </summary>
    public bool IsOpenHotel
    {
        get { return m_IsOpenHotel; }
        set { m_IsOpenHotel = value; }
    }

    //CHESS_TYPE.General//常主公
    //CHESS_TYPE.Myself//己方
    //CHESS_TYPE.Enemy//敌方
    public Dictionary<int, ChessData> DictionaryArms = new Dictionary<int, ChessData>();
    /// <summary>
    /// 初始化
    /// </summary>
    public void InitData()
    {
        // Creates one ChessData for each integer from CHESS_TYPE.General to CHESS_TYPE.Enemy
        // inclusive. Existing entries are kept, so a second InitData call does not reset chess
        // data, and UpdateFormationData can only work on keys created here.
        for (int i = (int)CHESS_TYPE.General; i <= (int)CHESS_TYPE.Enemy; i++)
        {
            if (!DictionaryArms.ContainsKey(i))
            {
                ChessData data = new ChessData();
                DictionaryArms.Add(i, data);
            }
        }
        // All table steps share this one try: if any read or lookup throws, the rest is skipped,
        // one error is logged, and the lists are left partly rebuilt.
        try
        {
            //清除本地数据，防止初始化时数据重复
            AllGeneralNum_B = 0;
            AllGeneralNum_G = 0;
            AllGeneralNum_Q = 0;
            MyHeroDataList_B.Clear();
            MyHeroDataList_G.Clear();
            MyHeroDataList_Q.Clear();
            MyHeroDataDictionary.Clear();
            MyHeroDataList.Clear();
            HeroDataDictionary.Clear();
            HeroDataList.Clear();

            Dictionary<int, Property> genearls = Config.instance.GetTable(Config.Table.general);
            //1.遍历表格，构造对象
            foreach (int id in genearls.Keys)
            {
                // Each id in the general table becomes one JL_Hero whose attributes are computed
                // by passing the hero to itself, the same form HeroRelationAdd uses for heroes
                // that are not the player's.
                JL_Hero temp = new JL_Hero(id);
                temp.UpdateHeroAttribute(temp);

                //记录数量
                if (temp.Hero_Array == 1)
                {
                    AllGeneralNum_B += 1;
                }
                else if (temp.Hero_Array == 2)
                {
                    AllGeneralNum_G += 1;
                }
                else if (temp.Hero_Array == 3)
                {
                    AllGeneralNum_Q += 1;
                }
                // Table keys are unique and the dictionary was cleared above, so this Add cannot
                // meet a duplicate id.
                this.HeroDataDictionary.Add(id, temp);
                this.HeroDataList.Add(temp);
            }

            //2.获取兑换武将模板表
            exchangeList.Clear();
            // Price and the level, fame, map, VIP and pay limits come straight from the exchange
            // row. Icon, quality, name, border, cost id and cost icon are filled only when the
            // same id exists as a hero template; otherwise they keep HeroTemplateInfo's defaults.
            genearls = Config.instance.GetTable(Config.Table.exchange);
            Property item = null;
            foreach (KeyValuePair<int, Property> data in genearls)
            {
                HeroTemplateInfo templeter = new HeroTemplateInfo();
                templeter.isGet = false;
                templeter.id = data.Key;
                templeter.cost = data.Value.GetProperty<int>(PID.Price);
                templeter.levelLimit = data.Value.GetProperty<int>(PID.Level_Limit);
                templeter.fameLimit = data.Value.GetProperty<int>(PID.Fame_limit);
                templeter.mapId = data.Value.GetProperty<int>(PID.Chapter_map_limit);
                templeter.wildMapId = data.Value.GetProperty<int>(PID.Wild_map_limit);
                templeter.vipLevelLimit = data.Value.GetProperty<int>(PID.VipLevel_limit);
                templeter.payLimit = data.Value.GetProperty<int>(PID.Pay_limit);

                JL_Hero temp = null;
                if (HeroDataDictionary.TryGetValue(data.Key, out temp))
                {
                    templeter.icon = temp.Hero_Icon;
                    templeter.quality = temp.Hero_Quality;
                    templeter.name = temp.Hero_Name;
                    templeter.border = temp.Hero_Bottom + temp.Hero_Quality;
                    templeter.costId = data.Value.GetProperty<int>(PID.CostType);
                    // The cost item's own config row supplies the icon shown next to the price.
                    item = Config.Instance.GetTabelInID(templeter.costId);
                    templeter.costIcon = item.GetProperty<string>(PID.Icon);
                }

                exchangeList.Add(templeter);
            }
            // HeroHotelIDList keeps the Hotel_General keys, while HeroGeberakList below reads
            // PID.Id and PID.Wildmap from each row of the same table.
            HeroHotelIDList.Clear();
            genearls = Config.instance.GetTable(Config.Table.Hotel_General);
            foreach (int mID in genearls.Keys)
            {
                HeroHotelIDList.Add(mID);
            }

            HeroGeberakList.Clear();
            //4.获取客栈武将数据
            genearls = Config.instance.GetTable(Config.Table.Hotel_General);
            foreach (KeyValuePair<int, Property> data in genearls)
            {
                HeroGeberakInfo mdata = new HeroGeberakInfo();
                mdata.Id = data.Value.GetProperty<int>(PID.Id);
                mdata.Wildmap = data.Value.GetProperty<int>(PID.Wildmap);
                HeroGeberakList.Add(mdata);
            }
        }
        catch
        {
            Logger.LogError("点将，兑换 数据初始化失败");
        }
    }
    protected override void Init()
    {
        base.Init();

        // Each call maps a (MsgSpace, sub-id) pair to a handler in this class. The SCMSG_ROOT_HERO
        // group covers owned heroes, formation and the inn; the SCMSG_SYSTEM group covers
        // templates, the lottery and the hero-change request.
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_ALLDATA, ROOTDDHERO_SC_ALLDATA);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTHERO_SC_ADD_HEROMES, ROOTHERO_SC_ADD_HEROMES);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTHERO_SC_SUB_HEROMES, ROOTHERO_SC_SUB_HEROMES);

        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_GRADEDATA, ROOTDDHERO_SC_GRADEDATA);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_ONFIGHT, ROOTDDHERO_SC_ONFIGHT);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_STRONGDATA, ROOTDDHERO_SC_STRONGDATA);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_FEETDATA, ROOTDDHERO_SC_FEETDATA);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_HERO_MODEUL, CMD_ROOT_HERO_MODEUL);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_ONWALK, ROOTDDHERO_SC_ONWALK);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_CHANGEPOS, ROOTDDHERO_SC_CHANGEPOS);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_SAVE_FORMATION_RET, ROOTDDHERO_SC_SAVE_FORMATION_RET);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_RET_ALL_VISITHERO, ROOTDDHERO_SC_RET_ALL_VISITHERO);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_ADD_ONE_VISITHERO, ROOTDDHERO_SC_ADD_ONE_VISITHERO);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_ADD_HERO_TASK, ROOTDDHERO_SC_ADD_HERO_TASK);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_UP_HERO_QUALITY, ROOTDDHERO_SC_UP_HERO_QUALITY);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_COMP_HERO_TASK, ROOTDDHERO_SC_COMP_HERO_TASK);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_DRIVE_HERO, ROOTDDHERO_SC_DRIVE_HERO);

        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_SYSTEM, (ushort)SCPackMSG_SYSTEM_SUB.ROOTSYSTEM_SC_SENDALLHEROTEMP, ROOTSYSTEM_SC_SEND_GETALLHEROTEMP);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_SYSTEM, (ushort)SCPackMSG_SYSTEM_SUB.ROOTSYSTEM_SC_SENDONEHEROTEMP, ROOTSYSTEM_SC_SEND_GETONEHEROTEMP);

        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_SYSTEM, (ushort)SCPackMSG_SYSTEM_SUB.ROOTSYSTEM_SC_LOTTERY, ROOTSYSTEM_SC_LOTTERY);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_SYSTEM, (ushort)SCPackMSG_SYSTEM_SUB.ROOTSYSTEM_SC_UPDATE_FREE_TIMER, ROOTSYSTEM_SC_UPDATE_FREE_TIMER);

        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_SYSTEM, (ushort)SCPackMSG_SYSTEM_SUB.ROOTSYSTEM_SC_QUEST_CHANGE_HERO_RET, ROOTSYSTEM_SC_QUEST_CHANGE_HERO_RET);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_HERO_RESOLVEMY, ROOTDDHERO_SC_HERO_RESOLVEMY);

        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_SIMPLEDATA, ROOTDDHERO_SC_SIMPLEDATA);
        NetworkManager.instance.RegistMessageEventHandle((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_LOTTERYRECORD_RET, ROOTDDHERO_SC_LOTTERY_RECORD_RET);
        // Listeners for player level, VIP level and the inn-open event; OpenHeroHotelRoom can
        // therefore also run outside the full inn reply.
        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_Level, League_Level);
        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_VipLevel, League_VIP);
        CSystemEventManager.AddEventListener(ESystemEventType.OpenHeroHotelRoom, OpenHeroHotelRoom);
        // Runs after every registration in the same call, so the template tables are built by the
        // time Init returns.
        InitData();
    }

    private void OnDestory()
    {
        // Removes the three CSystemEventManager listeners added in Init.
        CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_Level, League_Level);
        CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_VipLevel, League_VIP);
        CSystemEventManager.RemoveEventListener(ESystemEventType.OpenHeroHotelRoom, OpenHeroHotelRoom);
    }

    //排序
    static System.Comparison<LotteryRecord> cbr = delegate(LotteryRecord data_a, LotteryRecord data_b)
    {
        // Compares b to a, so larger timeids come first: records with timeid 5, 9 and 7 sort to 9,
        // 7, 5.
        return data_b.timeid.CompareTo(data_a.timeid);
    };
    private void GeneralSoft(List<LotteryRecord> List)
    {
        // Sorts the list in place; List.Sort is not stable, so records with equal timeid may swap.
        List.Sort(cbr);
    }

    /// <summary>
    /// 当武将外显等级发生变化时
    /// </summary>
    /// <param name="LastLv"></param>
    /// <param name="NowLv"></param>
    private void League_Level(int LastLv, int NowLv)
    {
    }

    /// <summary>
    /// 武将关系加成
    /// </summary>
    /// <param name="heroData"></param>
    public void HeroRelationAdd(JL_Hero heroData, bool isMy = true)
    {
        // Applies each non-zero relation id to the hero; 0 marks an empty relation slot and is
        // skipped.
        for (int i = 0; i < heroData.RelationId.Count; i++)
        {
            if (heroData.RelationId[i] != 0)
            {
                heroData.SetRelationData(heroData.RelationId[i]);
            }
        }

        // Owned heroes use the parameterless recompute; other heroes pass themselves, as InitData
        // does for templates.
        if (isMy)
        {
            heroData.UpdateHeroAttribute();
        }
        else
        {
            heroData.UpdateHeroAttribute(heroData);
        }
    }

    private void League_VIP(int LastLv, int NowLv)
    {
    }
    /// <summary>
    /// 武将驱逐
    /// </summary>
    /// <param name="HeroID"></param>
    public void ROOTDDHERO_CS_DRIVE_HERO(int HeroID)
    {
        // ChangeVisitHeroProp carrying only hero_id is shared by the drive, quality-upgrade,
        // one-click-complete and change requests; only the sub-id tells the server which action is
        // wanted. The drive reply lands in ROOTDDHERO_SC_DRIVE_HERO.
        ChangeVisitHeroProp sendData = new ChangeVisitHeroProp();
        sendData.hero_id = HeroID;
        NetworkManager.instance.SendMessage<ChangeVisitHeroProp>(sendData, (ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_DRIVE_HERO);
    }

    /// <summary>
    /// 升级武将任务
    /// </summary>
    /// <param name="HeroID"></param>
    public void ROOTDDHERO_CS_UP_HERO_QUALITY(int HeroID)
    {
        // The reply, ROOTDDHERO_SC_UP_HERO_QUALITY, finds the inn slot by the old hero id and
        // refills it.
        ChangeVisitHeroProp sendData = new ChangeVisitHeroProp();
        sendData.hero_id = HeroID;
        NetworkManager.instance.SendMessage<ChangeVisitHeroProp>(sendData, (ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_UP_HERO_QUALITY);
    }

    /// <summary>
    /// 一键完成请求
    /// </summary>
    /// <param name="HeroID"></param>
    public void ROOTDDHERO_CS_COMP_HERO_TASK(int HeroID)
    {
        // The reply, ROOTDDHERO_SC_COMP_HERO_TASK, carries the love gained and the reward items.
        ChangeVisitHeroProp sendData = new ChangeVisitHeroProp();
        sendData.hero_id = HeroID;
        NetworkManager.instance.SendMessage<ChangeVisitHeroProp>(sendData, (ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_COMP_HERO_TASK);
    }


    /// <summary>
    /// 刷新一个拜访武将
    /// </summary>
    /// <param name="HeroID"></param>
    public void ROOTDDHERO_CS_CHANGE_HERO(int HeroID)
    {
        // Same payload as the other inn requests; only the sub-id differs.
        ChangeVisitHeroProp sendData = new ChangeVisitHeroProp();
        sendData.hero_id = HeroID;
        NetworkManager.instance.SendMessage<ChangeVisitHeroProp>(sendData, (ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_CHANGE_HERO);
    }

    /// <summary>
    /// 提交武将任务
    /// </summary>
    /// <param name="HeroID"></param>
    /// <param name="TaskID"></param>
    public void ROOTDDHERO_CS_SUBMIT_HERO_TASK(int HeroID,int TaskID)
    {
        // Task submission is the one inn request that also carries a task id.
        SubmitVisitHeroTask sendData = new SubmitVisitHeroTask();
        sendData.hero_id = HeroID;
        sendData.task_id = TaskID;
        NetworkManager.instance.SendMessage<SubmitVisitHeroTask>(sendData, (ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_SUBMIT_HERO_TASK);
    }

    //////////////////////////////////////////////////////////////////////////
    // 请求数据
    //////////////////////////////////////////////////////////////////////////

    public void ROOTSYSTEM_CS_QUEST_CHANGE_HERO(int id)
    {
        // Sent on the SCMSG_SYSTEM channel rather than the hero channel; the reply is handled by
        // ROOTSYSTEM_SC_QUEST_CHANGE_HERO_RET.
        RequstChangeHero sendData = new RequstChangeHero();
        sendData.item_id = id;
        NetworkManager.instance.SendMessage<RequstChangeHero>(sendData, (ushort)MsgSpace.SCMSG_SYSTEM, (ushort)SCPackMSG_SYSTEM_SUB.ROOTSYSTEM_CS_QUEST_CHANGE_HERO);
    }

    //点击符箓
    public void SendToServerHeroFood(Int64 uID, int FoodID,int EatFoodNum)
    {
        UseFoodHeroCs sendData = new UseFoodHeroCs();
        // uID is cast to int for the message; in an unchecked context a value beyond Int32 range
        // keeps only its low 32 bits. The same cast is used by every uid request below.
        sendData.uid = (int)uID;
        sendData.foodid = FoodID;
        sendData.foodnum = EatFoodNum;
        NetworkManager.instance.SendMessage<UseFoodHeroCs>(sendData, (ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_FEETDATA);
    }

    //点击武将升级
    public void SendToServerHeroLvUp(Int64 uID,int LvNum)
    {
        // up_num is the number of levels asked for; the reply ROOTDDHERO_SC_GRADEDATA takes the
        // resulting level from up_grade.
        CsHeroUid sendData = new CsHeroUid();
        sendData.uid = (int)uID;
        sendData.up_num = LvNum;
        NetworkManager.instance.SendMessage<CsHeroUid>(sendData, (ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_GRADEDATA);
    }

    /// <summary>
    /// 点击武将上阵
    /// </summary>
    /// <param name="uID"></param>
    public void SendToServerHeroShangZheng(Int64 uID)
    {
        // Only the uid is sent; the on-fight flags on heroes in this class are set in
        // ROOTDDHERO_SC_SAVE_FORMATION_RET.
        CsHeroUid sendData = new CsHeroUid();
        sendData.uid = (int)uID;
        NetworkManager.instance.SendMessage<CsHeroUid>(sendData, (ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_ONFIGHT);
    }

    //点击武将将军炼体
    public void SendToServerHeroStreng(Int64 uID)
    {
        // The reply, ROOTDDHERO_SC_STRONGDATA, stores the new strong level and may open the strong
        // panel.
        CsHeroUid sendData = new CsHeroUid();
        sendData.uid = (int)uID;
        NetworkManager.instance.SendMessage<CsHeroUid>(sendData, (ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_STRONGDATA);
    }

    //发送抽奖类型
    public void SendToServerLottery(LotteryType DrawTyp)
    {
        // The draw type is logged and sent unchanged; the drawn items arrive in
        // ROOTSYSTEM_SC_LOTTERY.
        Logger.Log("抽奖类型:" + DrawTyp);
        ClientLotteryToS sendData = new ClientLotteryToS();
        sendData.types = DrawTyp;
        NetworkManager.instance.SendMessage<ClientLotteryToS>(sendData, (ushort)MsgSpace.SCMSG_SYSTEM, (ushort)SCPackMSG_SYSTEM_SUB.ROOTSYSTEM_CS_LOTTERY);
    }

    /// <summary>
    /// 刷新
    /// </summary>
    /// <param name="uID"></param>
    public void SendToServerRefreshFood(Int64 uID)
    {
        // Reuses the food message with only uid set, on the HERO_MODEUL sub-id; the reply handler
        // just raises JL_UpdateResetFoodData.
        UseFoodHeroCs sendData = new UseFoodHeroCs();
        sendData.uid = (int)uID;
        NetworkManager.instance.SendMessage<UseFoodHeroCs>(sendData, (ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_HERO_MODEUL);
    }

    /// <summary>
    /// 武将巡逻
    /// </summary>
    /// <param name="uID">武将UID</param>
    /// <param name="statue">1巡逻 0待命</param>
    public void SendToServerParolData(Int64 uID, int statue)
    {
        // The reply ROOTDDHERO_SC_ONWALK treats any returned value of 1 or more as patrolling.
        OnHeroWalkStatue sendData = new OnHeroWalkStatue();
        sendData.uid = (int)uID;
        sendData.on_walk_statue = statue;
        NetworkManager.instance.SendMessage<OnHeroWalkStatue>(sendData, (ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_ONWALK);
    }

    /// <summary>
    /// 武将重生服务器数据
    /// </summary>
    /// <param name="uID">武将UID</param>
    public void ROOTDDHERO_CS_HERO_RESOLVEMY(Int64 uID)
    {
        // The reply ROOTDDHERO_SC_HERO_RESOLVEMY looks the hero up by this same id in the
        // uid-keyed dictionary.
        ResolveHeroMsg data = new ResolveHeroMsg();
        data.hero_id = (int)uID;
        NetworkManager.instance.SendMessage<ResolveHeroMsg>(data, (ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_HERO_RESOLVEMY);
    }

    //////////////////////////////////////////////////////////////////////////
    // 下发数据
    //////////////////////////////////////////////////////////////////////////

    //更换武将站位
    public void ROOTDDHERO_SC_CHANGEPOS(ProtobufCommand comm)
    {
        // The rezult check only logs; the returned position is applied either way.
        ChangeHeroPosRet data = (ChangeHeroPosRet)comm.Object;
        if (data.rezult != 0)
        {
            Logger.LogError("改变站位失败");
        }
        // array_id is 1-based: array_id 2 with pos_id 5 sets HeroPos[1] to 5. An out-of-range id
        // leaves HeroPos unchanged, but LastHeroPos has still been refreshed.
        int index = data.array_id - 1;
        int posID = data.pos_id;
        // Copies from the heroPos field, not the HeroPos getter, so HPT_NULL entries are copied as
        // they are and become HPT_Stand_3 only when LastHeroPos is next read.
        LastHeroPos.Clear();
        for (int i = 0; i < heroPos.Count; i++)
        {
            LastHeroPos.Add(heroPos[i]);
        }
        if (index >= 0 && index < HeroPos.Count)
        {
            HeroPos[index] = posID;
        }
        // Each chess type is rebuilt with UpdateFormationData's defaults: positions from HeroPos,
        // no hero id list and soldier id 0.
        for (int i = (int)CHESS_TYPE.General; i <= (int)CHESS_TYPE.Enemy; i++)
        {
            UpdateFormationData(i);
        }
        CSystemEventManager.Invoke(ESystemEventType.UpdateWuJiangPos_UI, null);
    }

    //接收下发服务器阵型数据
    private void ROOTDDHERO_SC_SAVE_FORMATION_RET(ProtobufCommand comm)
    {
        // ret of 1 means success; any other value only shows tip 40135 and leaves all formation
        // state as it was.
        SaveFormationDataRet data = (SaveFormationDataRet)comm.Object;
        if (data.ret == 1)
        {
            int i;
            JL_Hero HeroData;
            // Every owned hero is marked off first and only those whose uid appears in the saved
            // positions are marked on again, so a hero dropped from the formation loses its flag.
            for (i = 0; i < MyHeroDataList.Count; i++)
            {
                HeroData = MyHeroDataList[i];
                HeroData.Hero_ShangZheng = FightTab.UPSTATUALE_NO;
            }

            // The field now refers to the message's own list object.
            HeroFormationStandPosList = data.hero_pos;

            for (i = 0; i < HeroFormationStandPosList.Count; i++)
            {
                HeroData = null;
                if (MyHeroDataDictionary.TryGetValue(HeroFormationStandPosList[i].uid, out HeroData))
                {
                    HeroData.Hero_ShangZheng = FightTab.UPSTATUALE_YES;
                }
            }

            // Soldiers follow the same reset-then-mark order: each soldier in the current on-field
            // map is marked off and the map is emptied before the saved ids are applied.
            foreach (int iID in MonoSingleton<ShiBingDataManage>.instance.ShiBingShangZhenData.Values)
            {
                BaseSoldier SoldiersData = null;
                if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(iID, out SoldiersData))
                {
                    SoldiersData.ShiBing_ShangZheng = FightTab.UPSTATUALE_NO;
                }
            }
            MonoSingleton<ShiBingDataManage>.instance.ShiBingShangZhenData.Clear();

            SoldierFormationIDList = data.soldier_id;
            for (i = 0; i < SoldierFormationIDList.Count; i++)
            {
                BaseSoldier SoldiersData = null;
                if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(SoldierFormationIDList[i], out SoldiersData))
                {
                    SoldiersData.ShiBing_ShangZheng = FightTab.UPSTATUALE_YES;
                    // The on-field map is keyed by ShiBing_Array, with the soldier id as value.
                    MonoSingleton<ShiBingDataManage>.instance.ShiBingShangZhenData.Add(SoldiersData.ShiBing_Array, SoldiersData.ShiBing_ID);
                }
            }

            // The saved positions overwrite HeroPos; array_id is 1-based and is expected to fall
            // within HeroPos.
            for (int i2 = 0; i2 < data.arr_pos.Count; i2++)
            {
                HeroPos[data.arr_pos[i2].array_id - 1] = data.arr_pos[i2].pos_id;
            }

            // With all defaults this rebuilds only ArmsType 1, with no hero ids and soldier id 0.
            GetFormationData();

            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40134));
            // The two triggers let hero and soldier listeners refresh, then the guide step for
            // saving a formation is marked done.
            CSystemEventManager.Trigger(ESystemEventType.GenneralShanZhen);
            CSystemEventManager.Trigger(ESystemEventType.ShiBingShangZhen);
            MonoSingleton<NewGuideManager>.Instance().FinsheNewGuide(GuideFinsheCondition.GFC_SAVE_BUZHEN);
        }
        else
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40135));
        }
        
    }

    //接收武将客栈数据
    private void ROOTDDHERO_SC_RET_ALL_VISITHERO(ProtobufCommand comm)
    {
        // Full inn state. OpenHeroHotelRoom runs first so the slot list already holds its rooms
        // before hero data is written into it.
        SendAllVisitHeroData data = (SendAllVisitHeroData)comm.Object;

        HotelLeaveNum = data.drive_hero_num;

        OpenHeroHotelRoom();
        // j counts only visits whose end_time is above 0; they fill slots 0, 1, 2 and so on,
        // reusing existing slot objects and appending when j passes the end. Slots after the last
        // one filled keep their earlier contents. Example: three visits where the second has
        // end_time 0 fill slots 0 and 1.
        int j = 0;
        for (int i = 0; i < data.hero_data.Count; i++)
        {
            // The template's favor is updated for every listed hero, even when that hero's visit
            // has ended.
            if (HeroDataDictionary.ContainsKey(data.hero_data[i].hero_id))
            {
                HeroDataDictionary[data.hero_data[i].hero_id].HeroHotelData_Favor = data.hero_data[i].love_value;
            }
            if (data.hero_data[i].end_time > 0)
            {
                OneVisitHeroData visitData = data.hero_data[i];
                if (j >= HeroHotelDataList.Count)
                {
                    HeroHotelData newData = new HeroHotelData(visitData.hero_id, false);
                    newData.Genera_uID = JL_MainSceneDataManage.GetUnit_uID;
                    newData.GeneralLove = visitData.love_value;
                    newData.GeneralHotelEndTime = visitData.end_time;
                    newData.GeneralTaskID = visitData.task_id;
                    newData.GeneralTaskCondition = visitData.condition;
                    newData.GeneralTaskNum = visitData.task_index;
                    newData.GeneralTaskLove = visitData.task_love;
                    HeroHotelDataList.Add(newData);
                    j += 1;
                }
                else
                {
                    // A reused slot also gets GeneralID, since it may have held another hero; each
                    // filled slot takes a fresh uid from JL_MainSceneDataManage.GetUnit_uID.
                    HeroHotelDataList[j].Genera_uID = JL_MainSceneDataManage.GetUnit_uID;
                    HeroHotelDataList[j].GeneralLove = visitData.love_value;
                    HeroHotelDataList[j].GeneralTaskID = visitData.task_id;
                    HeroHotelDataList[j].GeneralTaskCondition = visitData.condition;
                    HeroHotelDataList[j].GeneralID = visitData.hero_id;
                    HeroHotelDataList[j].GeneralTaskNum = visitData.task_index;
                    HeroHotelDataList[j].GeneralTaskLove = visitData.task_love;
                    HeroHotelDataList[j].GeneralHotelEndTime = visitData.end_time;
                    j += 1;
                }
            }
        }
        // Re-sorted with HeroHotelData's own ordering, so the final slot order can differ from the
        // fill order.
        HeroHotelDataList.Sort();
        
    }

    //新增一个拜访武将
    private void ROOTDDHERO_SC_ADD_ONE_VISITHERO(ProtobufCommand comm)
    {
        AddOneVisitHeroData data = (AddOneVisitHeroData)comm.Object;
        bool isNew = true;
        JL_Hero heroData = null;
        HeroHotelData hotelData = null;

        // When the template is missing, heroData stays null, which later skips the announcement
        // but not the slot update.
        if (HeroDataDictionary.TryGetValue(data.hero_data.hero_id, out heroData))
        {
            heroData.HeroHotelData_Favor = data.hero_data.love_value;
        }

        // The visitor takes the first slot that has no hero (GeneralID of 0 or less) or no time
        // left (end time of 0 or less); a new slot is appended only when none qualifies.
        for (int i = 0; i < HeroHotelDataList.Count; i++)
        {
            if (HeroHotelDataList[i].GeneralID <= 0 || HeroHotelDataList[i].GeneralHotelEndTime <= 0)
            {
                HeroHotelDataList[i].Genera_uID = JL_MainSceneDataManage.GetUnit_uID;
                HeroHotelDataList[i].GeneralID = data.hero_data.hero_id;
                HeroHotelDataList[i].GeneralLove = data.hero_data.love_value;
                HeroHotelDataList[i].GeneralHotelEndTime = data.hero_data.end_time;
                HeroHotelDataList[i].GeneralTaskID = data.hero_data.task_id;
                HeroHotelDataList[i].GeneralTaskCondition = data.hero_data.condition;
                HeroHotelDataList[i].GeneralTaskNum = data.hero_data.task_index;
                HeroHotelDataList[i].GeneralTaskLove = data.hero_data.task_love;
                hotelData = HeroHotelDataList[i];
                isNew = false;
                break;
            }
        }
        if (isNew)
        {
            HeroHotelData newData = new HeroHotelData(data.hero_data.hero_id, false);
            newData.Genera_uID = JL_MainSceneDataManage.GetUnit_uID;
            newData.GeneralLove = data.hero_data.love_value;
            newData.GeneralHotelEndTime = data.hero_data.end_time;
            newData.GeneralTaskID = data.hero_data.task_id;
            newData.GeneralTaskCondition = data.hero_data.condition;
            newData.GeneralTaskNum = data.hero_data.task_index;
            newData.GeneralTaskLove = data.hero_data.task_love;
            hotelData = newData;
            HeroHotelDataList.Add(newData);
        }
        // The JL_UpdateAddHero event and the HUD tip need the template's name, icon and quality,
        // so a visit for an unknown template is stored but not announced.
        if (heroData != null)
        {
            GeneralHotel hotel = new GeneralHotel();
            hotel.uID = hotelData.Genera_uID;
            hotel.HeroData = heroData;
            CSystemEventManager.Trigger<GeneralHotel>(ESystemEventType.JL_UpdateAddHero, hotel);
            Debug.Log("新增一个拜访武将,停留时间：" + hotelData.GeneralHotelEndTime + "服务器时间：" + data.hero_data.end_time);

            // Tip text 39206 is used as a format string, filled with the hero name colored by its
            // quality.
            HUDTipsData hdata = new HUDTipsData(heroData.Hero_Icon, Config.instance.GetTextById(39205), string.Format(Config.instance.GetTextById(39206), Utils.ChangeColorByQuality(heroData.Hero_Quality, heroData.Hero_Name)));
            CSystemEventManager.Invoke(ESystemEventType.JL_HUDTipsAdd, hdata);
        }
        else
        {
            Debug.LogError("新增一个拜访武将失败。");
        }
        // Sorted again so the new or refilled slot takes its place in HeroHotelData's ordering.
        HeroHotelDataList.Sort();
        
    }

    private void ROOTDDHERO_SC_ADD_HERO_TASK(ProtobufCommand comm)
    {
        // Task update for one visitor. The template's favor is refreshed when the template exists.
        UpdateOneVisitHeroData data = (UpdateOneVisitHeroData)comm.Object;
        if (HeroDataDictionary.ContainsKey(data.hero_data.hero_id))
        {
            HeroDataDictionary[data.hero_data.hero_id].HeroHotelData_Favor = data.hero_data.love_value;
        }

        // The slot is matched by hero id; with no match only the favor and the two general refresh
        // events happen, and JL_UpdateOneTaskFinish is not raised.
        int heroIndex = HeroHotelDataList.FindIndex(TempData => TempData.GeneralID == data.hero_data.hero_id);
        if (heroIndex >= 0)
        {
            HeroHotelData updateData = HeroHotelDataList[heroIndex];
            updateData.GeneralLove = data.hero_data.love_value;
            updateData.GeneralHotelEndTime = data.hero_data.end_time;
            updateData.GeneralTaskID = data.hero_data.task_id;
            updateData.GeneralTaskCondition = data.hero_data.condition;
            updateData.GeneralTaskNum = data.hero_data.task_index;
            updateData.GeneralTaskLove = data.hero_data.task_love;
            CSystemEventManager.Trigger(ESystemEventType.JL_UpdateOneTaskFinish);
        }
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateHeroHotel);
        CSystemEventManager.Trigger(ESystemEventType.BoxData);
    }

    /// <summary>
    /// Filled just before JL_UpdateFinishHeroTask is raised, so a listener for that event can read
    /// the hero name and love gained from these fields.
    /// </summary>
    public string FinishHeroName = string.Empty;
    public int FinishHeroLove = 0;

    private void ROOTDDHERO_SC_COMP_HERO_TASK(ProtobufCommand comm)
    {
        CompVisitHeroTaskRet data = (CompVisitHeroTaskRet)comm.Object;
        // GetGeneralDataIn_ID already logs a missing template, so the else branch below adds a
        // second error for the same id.
        JL_Hero heroData = GetGeneralDataIn_ID(data.hero_id);
        if (heroData != null)
        {
            FinishHeroName = heroData.Hero_Name;

            FinishHeroLove = data.add_love;
            List<ItemEntity> getItems = new List<ItemEntity>();
            // Rewards with the same item_id are merged by summing counts, in order of first
            // appearance: (101,2), (205,1), (101,3) becomes (101,5), (205,1).
            for (int i = 0; i < data.item_list.Count; i++)
            {
                int item_index = getItems.FindIndex(x => x.Id == data.item_list[i].item_id);
                if (item_index >= 0)
                {
                    getItems[item_index].Count += data.item_list[i].item_num;
                }
                else
                {
                    getItems.Add(new ItemEntity(data.item_list[i].item_id, data.item_list[i].item_num));
                }
            }

            CSystemEventManager.Invoke(ESystemEventType.JL_UpdateFinishHeroTask, getItems);
            
        }
        else
        {
            Logger.LogError("一键完成任务返回,没有发现武将ID:" + data.hero_id);
        }
    }

    private void ROOTDDHERO_SC_DRIVE_HERO(ProtobufCommand comm)
    {
        DriveHeroRet data = (DriveHeroRet)comm.Object;
        // Only the remaining drive count is taken from the reply.
        HotelLeaveNum = data.drive_hero_num;

        //驱逐
    }

    private void ROOTDDHERO_SC_UP_HERO_QUALITY(ProtobufCommand comm)
    {
        UpVisitHeroQualityRet data = (UpVisitHeroQualityRet)comm.Object;
        // The slot is found by old_hero_id, then cleared and refilled from hero_data, which may
        // carry a different hero id, together with a fresh uid.
        int heroIndex = HeroHotelDataList.FindIndex(TempData => TempData.GeneralID == data.old_hero_id);

        if (heroIndex >= 0)
        {
            JL_Hero heroData = null;
            if (HeroDataDictionary.TryGetValue(data.hero_data.hero_id, out heroData))
            {
                heroData.HeroHotelData_Favor = data.hero_data.love_value;
            }
            HeroHotelData updateData = HeroHotelDataList[heroIndex];
            updateData.ClearData();
            updateData.GeneralID = data.hero_data.hero_id;
            updateData.Genera_uID = JL_MainSceneDataManage.GetUnit_uID;
            updateData.GeneralLove = data.hero_data.love_value;
            updateData.GeneralHotelEndTime = data.hero_data.end_time;
            updateData.GeneralTaskID = data.hero_data.task_id;
            updateData.GeneralTaskCondition = data.hero_data.condition;
            updateData.GeneralTaskNum = data.hero_data.task_index;
            updateData.GeneralTaskLove = data.hero_data.task_love;
            // The add-hero event and popup 3116 need the template, so they are skipped when the
            // new id is unknown; JL_UpdateHeroHotel still fires.
            if (heroData != null)
            {
                GeneralHotel hotel = new GeneralHotel();
                hotel.HeroData = heroData;
                hotel.uID = updateData.Genera_uID;
                CSystemEventManager.Trigger<GeneralHotel>(ESystemEventType.JL_UpdateAddHero, hotel);
                UITipManager.Instance().ShowPopupsById(3116);
            }
            CSystemEventManager.Trigger(ESystemEventType.JL_UpdateHeroHotel);
        }
        else
        {
            // With no slot holding the old id, nothing is changed and the error is logged.
            Logger.LogBadError("刷新一个拜访武将的任务失败，没有发现武将ID:" + data.hero_data.hero_id);
        }
    }

    /// <summary>
    /// 接收将领列表
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_SEND_GETALLHEROTEMP(ProtobufCommand comm)
    {
        try
        {
            // The as-cast yields null for any other message type; msg.hero_temp would then throw,
            // and the catch logs it.
            SendAllHeroTempStoC msg = comm.Object as SendAllHeroTempStoC;
            int templeteIndex = -1;
            for (int i = 0; i < msg.hero_temp.Count; i++)
            {
                // Each id marks both its exchange entry and its template as obtained. Ids missing
                // from exchangeList are skipped silently; ids missing from the general table are
                // logged.
                templeteIndex = exchangeList.FindIndex(x => x.id == msg.hero_temp[i]);
                if (templeteIndex >= 0)
                {
                    exchangeList[templeteIndex].isGet = true;
                }

                if (HeroDataDictionary.ContainsKey(msg.hero_temp[i]))
                {
                    HeroDataDictionary[msg.hero_temp[i]].Hero_IsGet = 1;
                }
                else
                {
                    Logger.LogError("配置中不存在模板ID:" + msg.hero_temp[i]);
                }
            }
        }
        catch (Exception e)
        {
            Logger.LogException(e);
        }
    }

    /// <summary>
    /// 接收将领
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_SEND_GETONEHEROTEMP(ProtobufCommand comm)
    {
        try
        {
            SendOneHeroTempStoC msg = comm.Object as SendOneHeroTempStoC;

            if (HeroDataDictionary.ContainsKey(msg.hero_temp))
            {
                HeroDataDictionary[msg.hero_temp].Hero_IsGet = 1;
            }
            else
            {
                Logger.LogError("配置中不存在模板ID:" + msg.hero_temp);
            }

            // Same marking as the full-list handler, for a single id, followed by
            // JL_OpenOneHeroTemplate.
            int templeteIndex = exchangeList.FindIndex(x => x.id == msg.hero_temp);
            if (templeteIndex >= 0)
            {
                exchangeList[templeteIndex].isGet = true;
            }
            CSystemEventManager.Invoke(ESystemEventType.JL_OpenOneHeroTemplate, null);
        }
        catch (Exception e)
        {
            Logger.LogException(e);
        }
    }

    /// <summary>
    /// 抽奖返回
    /// </summary>
    private void ROOTSYSTEM_SC_LOTTERY(ProtobufCommand comm)
    {
        try
        {
            ClientLotteryToC msg = (ClientLotteryToC)comm.Object;

            // Items without a config row get a tip and are left out, so the result can be shorter
            // than msg.items.
            GetLotteryGoods.Clear();
            for (int i = 0; i < msg.items.Count; i++)
            {
                Property item = Config.instance.GetTabelInID(msg.items[i].item_id);
                if (item != null)
                {
                    LotteryInfo mItem = new LotteryInfo();
                    // A missing icon or bottom falls back to the text "null", and a missing
                    // quality falls back to 1.
                    mItem.LotteryIcon = item.GetProperty<string>(PID.Icon, "null");
                    mItem.LotteryBottom = item.GetProperty<string>(PID.Bottom, "null");
                    mItem.LotteryQuality = item.GetProperty<int>(PID.Quality, 1);
                    mItem.LotteryNum = msg.items[i].num;
                    mItem.is_fenjie = msg.items[i].is_fenjie;
                    mItem.GoodsID = msg.items[i].item_id;

                    // ItemID takes the row's Model value when it has one, else the item id itself:
                    // an item 3001 whose row has Model 12 gets ItemID 12, while one without Model
                    // keeps 3001.
                    int modelID = item.GetProperty<int>(PID.Model, -1);
                    mItem.ItemID = modelID != -1 ? modelID : msg.items[i].item_id;
                    mItem.Type = (int)msg.types;

                    GetLotteryGoods.Add(mItem);
                }
                else
                {
                    UITipManager.Instance().ShowTip("抽奖返回====>物品ID:" + msg.items[i].item_id + "不存在！！");
                }
            }

            //使物品不按照顺序显示
            List<LotteryInfo> newLotteryList = new List<LotteryInfo>();

            // Shuffles by repeatedly moving a random remaining element to the new list; Unity's
            // int Random.Range excludes its upper bound, so the index is always valid, and the
            // loop ends with GetLotteryGoods empty.
            while (GetLotteryGoods.Count > 0)
            {
                int randomInt = UnityEngine.Random.Range(0, GetLotteryGoods.Count);
                newLotteryList.Add(GetLotteryGoods[randomInt]);
                GetLotteryGoods.Remove(GetLotteryGoods[randomInt]);
            }

            CSystemEventManager.Invoke(ESystemEventType.JL_UpdateLotteryGoods, newLotteryList);
        }
        catch (Exception e)
        {
            Logger.LogException(e);
        }
    }

    //更新免费抽取
    private void ROOTSYSTEM_SC_UPDATE_FREE_TIMER(ProtobufCommand comm)
    {
        // gemKind is fixed to Lottery_Diamond_1, so the switch takes the diamond case:
        // IsFreeLottery_Gem becomes true when ntime is 0 and false otherwise, and
        // IsFreeLottery_Gold keeps its value.
        UpdateFreeTimerToC msg = (UpdateFreeTimerToC)comm.Object;
        int gemKind = (int)LotteryType.Lottery_Diamond_1;
        switch (gemKind)
        {
            case (int)LotteryType.Lottery_Diamond_1:
                if (msg.ntime == 0)
                {
                    IsFreeLottery_Gem = true;
                }
                else
                    IsFreeLottery_Gem = false;
                break;
            case (int)LotteryType.Lottery_GOLD_1:
                if (msg.ntime == 0)
                {
                    IsFreeLottery_Gold = true;
                }
                else
                    IsFreeLottery_Gold = false;
                break;
        }

        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateIsFreeLottery, null);
    }

    /// <summary>
    /// onQuestChangeHeroRet 处理返回主角换材料表
    /// </summary>
    private void ROOTSYSTEM_SC_QUEST_CHANGE_HERO_RET(ProtobufCommand protobufCommand)
    {
        RequstChangeHeroRet msg = protobufCommand.Object as RequstChangeHeroRet;
        // is_succuss of 1 shows popup 40098; any other value is itself used as the popup id.
        if (msg.is_succuss == 1)
        {
            UITipManager.Instance().ShowPopupsById(40098);
        }
        else 
        {
            UITipManager.Instance().ShowPopupsById(msg.is_succuss);
        }
    }


    /// <summary>
    /// 武将重生内网服务器下行
    /// </summary>
    /// <param name="protobufCommand"></param>
    private void ROOTDDHERO_SC_HERO_RESOLVEMY(ProtobufCommand protobufCommand)
    {
        ResolveHeroRetMsg msg = protobufCommand.Object as ResolveHeroRetMsg;

        // ret_code 0 means success; any other code is shown as a popup id and no hero changes.
        if (msg.ret_code == 0)
        {
            JL_Hero data = null;
            if(MyHeroDataDictionary.TryGetValue(msg.hero_id,out data))
            {
                // The hero is looked up by hero_id in the uid-keyed dictionary, and its level and
                // strong level are set from the reply.
                data.SetHeroData(msg.hero_lev,msg.hero_strong_lev);
            }
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40136));
            CSystemEventManager.Invoke(ESystemEventType.JL_UpdateWuJiangPanalData, msg.hero_id);

        }else
        {
            UITipManager.Instance().ShowPopupsById(msg.ret_code);
        }
    }

    //接收将领抽卡记录数据
    private void ROOTDDHERO_SC_LOTTERY_RECORD_RET(ProtobufCommand comm)
    {
        LotteryRecordGet msg = (LotteryRecordGet)comm.Object;
        // Earlier records are replaced, not merged, then sorted largest timeid first before
        // RefreshData fires.
        GeneralsData.Clear();//清除之前获取的武将数据
        for (int i = 0; i < msg.info.Count; i++)
        {
            GeneralsData.Add(msg.info[i]);
        }
        GeneralSoft(GeneralsData);/*根据时间排序*/
        CSystemEventManager.Trigger(ESystemEventType.RefreshData);/*将领抽卡武将记录界面刷新接口*/
    }

    /// <summary>
    /// 接受武将添加到表
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTDDHERO_SC_SIMPLEDATA(ProtobufCommand comm)
    {
        // Same update path as ROOTHERO_SC_ADD_HEROMES without its events: refresh the template
        // from the message, add it to the owned collections once per uid, then apply relation
        // bonuses.
        ScSingleHero msg = (ScSingleHero)comm.Object;
        JL_Hero heroData = null;
        if (HeroDataDictionary.TryGetValue(msg.hero_id, out heroData))
        {
            heroData.SetHeroData(msg);

            // This check keeps the Dictionary.Add in AddMyGeneralData from throwing when the
            // server sends a hero the player already has.
            if (!MyHeroDataDictionary.ContainsKey(msg.hero_uid))
            {
                AddMyGeneralData(heroData);
            }

            //武将关系加成
            HeroRelationAdd(heroData, true);
        }
        else
        {
            Logger.LogError("服务器下发的英雄ID:" + msg.hero_id + "不存在。");
        }
    }

    /// <summary>
    /// 接受一个武将列表
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTDDHERO_SC_ALLDATA(ProtobufCommand comm)
    {
        try
        {
            ScHeroAll msg = (ScHeroAll)comm.Object;
            // The player's exp is set from hero_exp in this same message.
            MonoSingleton<CPlayerDataManger>.instance.AttributeData.PlayerExp = msg.hero_exp;
            HeroPos = msg.hero_pos;   //该方法使列表判断发生逻辑变化
            JL_Hero heroData = null;
            Debug.Log("服务器下发的武将个数" + msg.hero_array.Count);
            // For each server hero: refresh its template, record its stand position when on fight,
            // set the patrol flag from walk_statue, add it to the owned collections once per uid
            // and apply relation bonuses. Unknown template ids are logged and skipped.
            foreach (ScSingleHero hero in msg.hero_array)
            {
                if (HeroDataDictionary.TryGetValue(hero.hero_id, out heroData))
                {
                    heroData.SetHeroData(hero);

                    //是否上阵
                    if (heroData.Hero_ShangZheng > 0)
                    {
                        // Positions are appended without clearing the list first, so it grows with
                        // each full-data message until a formation save replaces it; the uid is
                        // stored cast to int.
                        HeroPostion tempPos = new HeroPostion();
                        tempPos.uid = (int)heroData.uID;
                        tempPos.postion = hero.on_fight_satue;
                        HeroFormationStandPosList.Add(tempPos);
                    }

                    //是否巡逻
                    heroData.Hero_IsPatrol = hero.walk_statue ? 1 : 0;

                    if (!MyHeroDataDictionary.ContainsKey(hero.hero_uid))
                    {
                        AddMyGeneralData(heroData);
                    }

                    //武将关系加成
                    HeroRelationAdd(heroData, true);
                }
                else
                {
                    Logger.LogError("服务器下发的英雄ID:" + hero.hero_id + "不存在。");
                }
            }
            // After the loop the patrol totals are rebuilt and LineManage.TimeLine runs before
            // GetHeroData fires.
            GetHeroPatrolFightAtt();
            MonoSingleton<LineManage>.instance.TimeLine();

            CSystemEventManager.Trigger(ESystemEventType.GetHeroData);
        }
        catch (Exception e)
        {
            Logger.LogException(e);
        }
    }

    /// <summary>
    /// 添加，更新一个武将。
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTHERO_SC_ADD_HEROMES(ProtobufCommand comm)
    {
        try
        {
            // Adds or refreshes one hero the same way as ROOTDDHERO_SC_SIMPLEDATA.
            ScSingleHero msg = (ScSingleHero)comm.Object;
            JL_Hero heroData = null;
            if (HeroDataDictionary.TryGetValue(msg.hero_id, out heroData))
            {
                heroData.SetHeroData(msg);

                if (!MyHeroDataDictionary.ContainsKey(msg.hero_uid))
                {
                    AddMyGeneralData(heroData);
                }

                //武将关系加成
                HeroRelationAdd(heroData, true);
            }
            else
            {
                Logger.LogError("服务器下发的英雄ID:" + msg.hero_id + "不存在。");
            }
            // These events and TimeLine run even when the template id was unknown; the panel event
            // carries the hero uid.
            CSystemEventManager.Trigger(ESystemEventType.JL_UpdateWuJiangPanalData, msg.hero_uid);

            CSystemEventManager.Trigger(ESystemEventType.AddHero);
            CSystemEventManager.Trigger(ESystemEventType.JL_UpdateHeroHotel);
            CSystemEventManager.Trigger(ESystemEventType.JL_ActivityHero);
            MonoSingleton<LineManage>.instance.TimeLine();
        }
        catch (Exception e)
        {
            Logger.LogException(e);
        }
    }

    /// <summary>
    /// 删除一个武将数据
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTHERO_SC_SUB_HEROMES(ProtobufCommand comm)
    {
        ScHeroUid msg = (ScHeroUid)comm.Object;
    }

    //接收武将升级返回
    private void ROOTDDHERO_SC_GRADEDATA(ProtobufCommand comm)
    {
        try
        {
            UpGradeHeroSc msg = (UpGradeHeroSc)comm.Object;

            JL_Hero heroData = null;
            // Looked up by uid among owned heroes; on success the level is stored and attributes
            // are recomputed before the panel event, the guide step and effect 130. An unknown uid
            // only shows a tip.
            if (MyHeroDataDictionary.TryGetValue(msg.uid, out heroData))
            {
                heroData.Hreo_LV = msg.up_grade;
                heroData.UpdateHeroAttribute();
                CSystemEventManager.Invoke(ESystemEventType.JL_UpdateWuJiangPanalData, msg.uid);

                MonoSingleton<NewGuideManager>.Instance().FinsheNewGuide(GuideFinsheCondition.GFC_HERO_LEVEL_NUM);
                Main.instance.PlayEffect(130);
            }
            else
            {
                UITipManager.Instance().ShowTip("服务器升级英雄错误！不存在英雄uID:" + msg.uid);
            }
            
        }
        catch (Exception e)
        {
            Logger.LogException(e);
        }
    }

    private void ROOTDDHERO_SC_ONFIGHT(ProtobufCommand comm)
    {
        OnFightHeroSc msg = (OnFightHeroSc)comm.Object;
    }

    /// <summary>
    /// 接收武将升阶返回
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTDDHERO_SC_STRONGDATA(ProtobufCommand comm)
    {
        UpStrongHeroSc msg = (UpStrongHeroSc)comm.Object;
        
        JL_Hero heroData = null;
        if (MyHeroDataDictionary.TryGetValue(msg.uid, out heroData))
        {
            // The strong level is stored and attributes are recomputed before the skill check
            // below reads them.
            heroData.Hreo_StrengLV = msg.strong_grade;
            heroData.UpdateHeroAttribute();

            MonoSingleton<NewGuideManager>.Instance().FinsheNewGuide(GuideFinsheCondition.GFC_HERO_STRONG_NUM);
            // The strong panel opens at most once, for strong levels above 1, when some non-zero
            // skill of the hero has a skill row at the new level; the loop stops at the first such
            // skill. Example: level 3 with skills 0, 2101 and 2205 skips 0 and opens the panel if
            // row (2101, 3) exists.
            if (heroData.Hreo_StrengLV > 1)
            {
                for (int i = 0; i < heroData.HeroOwnSkilllList.Length; i++)
                {
                    int skillID = heroData.HeroOwnSkilllList[i];
                    if (skillID == 0) continue;
                    Property data = Config.Instance.GetRow(Config.Table.skill, skillID, heroData.Hreo_StrengLV);
                    if (data != null)
                    {
                        UIManager.Instance().OpenWindow(WinID.ShowStrongPanel, null, msg.uid);
                        break;
                    }
                }
            }
            

            CSystemEventManager.Invoke(ESystemEventType.JL_UpdateWuJiangPanalData, msg.uid);
            // The achievement refresh passes false, boxed as object.
            CSystemEventManager.Invoke(ESystemEventType.JL_UpdateAchievementTaskData, (object)false);
            Main.instance.PlayEffect(107);
        }
        else
        {
            // An unknown uid only shows tip 40131 with the uid appended.
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40131) + msg.uid);
        }

    }

    private void ROOTDDHERO_SC_FEETDATA(ProtobufCommand comm)
    {
        UseFoodHeroSc msg = (UseFoodHeroSc)comm.Object;

        JL_Hero heroData = null;
        if (MyHeroDataDictionary.TryGetValue(msg.uid, out heroData))
        {
            // Food bonuses and limits are overwritten with the server's values, not added to, then
            // attributes are recomputed.
            heroData.Hero_ATT_Food = msg.Hit;       //增加攻击力
            heroData.Hero_DEF_Food = msg.Def;       //增加防御
            heroData.Hero_Str_Food = msg.pow;       //增加攻击力
            heroData.Hero_Sta_Food = msg.sta;       //防御
            heroData.Hero_HP_Food = msg.life;       //血量
            heroData.Hero_FoodLimitOne = msg.limit1;        //武学
            heroData.Hero_FoodLimitTwo = msg.limit2;
            heroData.Hero_FoodLimitThree = msg.limit3;
            heroData.UpdateHeroAttribute();
            Main.instance.PlaySound(131);
            CSystemEventManager.Invoke(ESystemEventType.JL_UpdateWuJiangPanalData, msg.uid);
        }
        else
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40132) + msg.uid);
        }
    }

    private void CMD_ROOT_HERO_MODEUL(ProtobufCommand comm)
    {
        ShowItemSc msg = (ShowItemSc)comm.Object;
        // Only JL_UpdateResetFoodData is raised; no field of the message is read.
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateResetFoodData);
    }

    //武将巡逻
    private void ROOTDDHERO_SC_ONWALK(ProtobufCommand comm)
    {
        OnHeroWalkStatue msg = (OnHeroWalkStatue)comm.Object;

        JL_Hero heroData = null;
        if (MyHeroDataDictionary.TryGetValue(msg.uid, out heroData))
        {
            // A value of 1 or more registers the hero as a patrol unit in the main scene, anything
            // lower removes it; the patrol totals are rebuilt afterwards.
            heroData.Hero_IsPatrol = msg.on_walk_statue;
            if (heroData.Hero_IsPatrol >= 1)
            {
                MonoSingleton<JL_MainSceneDataManage>.instance.AddPatrolHeroUnit(msg.uid);
            }
            else
            {
                MonoSingleton<JL_MainSceneDataManage>.instance.DelPatrolHeroUnit(msg.uid);
            }

            GetHeroPatrolFightAtt();
            CSystemEventManager.Invoke(ESystemEventType.JL_UpdateWuJiangPatrolData, msg.uid);
            CSystemEventManager.Trigger(ESystemEventType.WuJiangPatrol);
        }
        else
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40133) + msg.uid);
        }
    }

    /// <summary>
    /// 武将·将领·外网服务器数据上行
    /// </summary>
    public void ROOTDDHERO_SC_LOTTERY_RECORD()
    {
        // Sends the request with no body; the records come back through
        // ROOTDDHERO_SC_LOTTERY_RECORD_RET.
        NetworkManager.instance.SendMessage((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_LOTTERYRECORD);
    }

    private void AddMyGeneralData(JL_Hero HeroData)
    {
        // Dictionary.Add throws on a uID already present, so callers check MyHeroDataDictionary
        // first.
        MyHeroDataDictionary.Add(HeroData.uID, HeroData);
        MyHeroDataList.Add(HeroData);
        //添加武将兵阵列表
        switch (HeroData.Hero_Array)
        {
            // Hero_Array 1, 2 or 3 picks the per-array list; any other value is logged, and the
            // hero stays in MyHeroDataList but is left out of the per-array queries below.
            case 1:
                MyHeroDataList_B.Add(HeroData);
                break;
            case 2:
                MyHeroDataList_G.Add(HeroData);
                break;
            case 3:
                MyHeroDataList_Q.Add(HeroData);
                break;
            default:
                Logger.LogError("武将所属兵阵获取失败。");
                break;
        }

        // Owning any hero completes the guide condition GFC_HAVE_HERO.
        MonoSingleton<NewGuideManager>.Instance().FinsheNewGuide(GuideFinsheCondition.GFC_HAVE_HERO);
    }

    //更新武将客栈
    public void UpdateHeroHotelAsk()
    {
        // Calls ReshData on every inn slot.
        for (int i = 0; i < HeroHotelDataList.Count; i++)
        {
            HeroHotelDataList[i].ReshData();
        }
    }

    /// <summary>
    /// 开始武将客栈
    /// </summary>
    private void OpenHeroHotelRoom()
    {
        // Map id 0 falls back to 103; when that wildmap row is missing or its Hotel value is 0,
        // the slots are left as they are.
        int mapID = MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId != 0 ? MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId : 103;
        Property data = Config.instance.GetRow(Config.Table.wildmap, mapID);
        if (data == null || data.GetProperty<int>(PID.Hotel) == 0)
        {
            return;
        }
        int RoomNum = data.GetProperty<int>(PID.Hotel_Num);
        HeroHotelDataList.Sort();
        // With fewer than five slots, five more are appended, so 0 slots become 5 and 3 slots
        // become 8.
        if (HeroHotelDataList.Count < 5)
        {
            for (int i = 0; i < 5; i++)
            {
                HeroHotelData hotelData = new HeroHotelData(0, true);
                HeroHotelDataList.Add(hotelData);
            }
        }

        // Slots at an index below RoomNum whose NowRoomType is 0 are set to 1; later slots keep
        // their type.
        for (int i = 0; i < HeroHotelDataList.Count; i++)
        {
            if (HeroHotelDataList[i].NowRoomType == 0 && i < RoomNum)
            {
                HeroHotelDataList[i].NowRoomType = 1;
            }
        }

        // The list is then padded up to RoomNum, passing false when RoomNum is above 5 and true
        // otherwise. Example: from an empty list with RoomNum 7, five slots are added, any of type
        // 0 among them become 1, and two more are added with false.
        if (HeroHotelDataList.Count < RoomNum)
        {
            for (int i = HeroHotelDataList.Count; i < RoomNum; i++)
            {
                HeroHotelData newHotelData = new HeroHotelData(0, RoomNum > 5 ? false : true);
                HeroHotelDataList.Add(newHotelData);
            }
        }

        HeroHotelDataList.Sort();
    }

    //通过ID获得武将数据
    public JL_Hero GetGeneralDataIn_ID(int ID)
    {
        // Returns null when the template id is missing, after logging it; callers check for null.
        JL_Hero heroData = null;
        if (!HeroDataDictionary.TryGetValue(ID, out heroData))
        {
            Logger.LogError("没有找到ID为：[==" + ID + "==]的武将");
        }
        return heroData;
    }

    //通过代码ID获得武将数据
    public JL_Hero GetGeneralDataIn_uID(Int64 uID)
    {
        // Same as GetGeneralDataIn_ID, but over owned heroes keyed by uid.
        JL_Hero heroData = null;
        if (!MyHeroDataDictionary.TryGetValue(uID, out heroData))
        {
            Logger.LogError("没有找到uID为：[==" + uID + "==]的武将");
        }
        return heroData;
    }

    public void GetHeroPatrolFightAtt()
    {
        // Both totals are reset first, so repeated calls do not add up.
        ShangZhenAllFightATT = 0;
        ShangZhenAllFightATT_Equip = 0;
        for (int i = 0; i < MyHeroDataList.Count; i++)
        {
            if (MyHeroDataList[i].Hero_IsPatrol >= 1)
            {
                ShangZhenAllFightATT += MyHeroDataList[i].Hero_FightATT;
                ShangZhenAllFightATT_Equip += MyHeroDataList[i].Hero_AllFightATT;
            }
        }
    }

    public void GetHeroPatrolFightAtt_Equip()
    {
        // Rebuilds only the equipment total, over the same patrolling heroes.
        ShangZhenAllFightATT_Equip = 0;
        for (int i = 0; i < MyHeroDataList.Count; i++)
        {
            if (MyHeroDataList[i].Hero_IsPatrol >= 1)
            {
                ShangZhenAllFightATT_Equip += MyHeroDataList[i].Hero_AllFightATT;
            }
        }
    }

    //获得巡逻武将数量
    public int GetHeroPatrolNum()
    {
        // Counts owned heroes whose Hero_IsPatrol is 1 or more.
        int getVal = 0;
        for (int i = 0; i < MyHeroDataList.Count; i++)
        {
            if (MyHeroDataList[i].Hero_IsPatrol >= 1)
            {
                getVal += 1;
            }
        }
        return getVal;
    }

    //获得某个兵种已上阵武将
    public int GetTypeHeroShangZhenCount(int iType)
    {
        int GetVal = 0;
        // Counts owned heroes of the given array whose Hero_ShangZheng is 1 or more; any type
        // other than 1, 2 or 3 returns 0.
        switch (iType)
        {
            case 1:
                for (int i = 0; i < MyHeroDataList_B.Count; i++)
                {
                    if (MyHeroDataList_B[i].Hero_ShangZheng >= 1)
                    {
                        GetVal += 1;
                    }
                }
                break;

            case 2:
                for (int i = 0; i < MyHeroDataList_G.Count; i++)
                {
                    if (MyHeroDataList_G[i].Hero_ShangZheng >= 1)
                    {
                        GetVal += 1;
                    }
                }
                break;

            case 3:
                for (int i = 0; i < MyHeroDataList_Q.Count; i++)
                {
                    if (MyHeroDataList_Q[i].Hero_ShangZheng >= 1)
                    {
                        GetVal += 1;
                    }
                }
                break;
        }
        return GetVal;
    }

    /// <summary>
    /// 检测是否拥有某个武将
    /// </summary>
    /// <param name="type_Id"></param>
    /// <returns></returns>
    public bool CheckHasFixedHero(int type_Id)
    {
        // Matches the template id against the three per-array lists, so an owned hero with any
        // other array value is never found.
        List<JL_Hero>[] mListData = new List<JL_Hero>[] { MyHeroDataList_B, MyHeroDataList_G, MyHeroDataList_Q };
        for (int i = 0; i < 3; i++)
        {
            List<JL_Hero> item = mListData[i];
            for (int j = 0; j < item.Count; j++)
            {
                if (item[j].ID == type_Id)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 检测是否拥有n个几级的武将
    /// </summary>
    /// <returns></returns>
    public bool CheckHaveHeroLvelNum(int num, int level)
    {
        // Counts heroes at or above the level across the three lists and stops as soon as num is
        // reached. Example: num 2, level 10, levels 12, 8, 15 returns true at the third hero.
        int count = 0;
        List<JL_Hero>[] mListData = new List<JL_Hero>[] { MyHeroDataList_B, MyHeroDataList_G, MyHeroDataList_Q };
        for (int i = 0; i < 3; i++)
        {
            List<JL_Hero> item = mListData[i];
            for (int j = 0; j < item.Count; j++)
            {
                if (item[j].Hreo_LV >= level)
                {
                    count += 1;
                }
                // The count is tested after each hero, so num of 0 or less returns true once any
                // hero is in the lists, and false when none is.
                if (count >= num)
                {
                    return true;
                }
            }
        }
        return false;
    }


    /// <summary>
    /// 检测是否拥有n个几级的武将
    /// </summary>
    /// <returns></returns>
    public bool CheckHeroStrongLvelNum(int num, int level)
    {
        // Same counting as CheckHaveHeroLvelNum, on the strong level instead of the level.
        int count = 0;
        List<JL_Hero>[] mListData = new List<JL_Hero>[] { MyHeroDataList_B, MyHeroDataList_G, MyHeroDataList_Q };
        for (int i = 0; i < 3; i++)
        {
            List<JL_Hero> item = mListData[i];
            for (int j = 0; j < item.Count; j++)
            {
                if (item[j].Hreo_StrengLV >= level)
                {
                    count += 1;
                }
                if (count >= num)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 武将是否大于一定等级的
    /// </summary>
    /// <param name="id"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public bool CheckHeroHasLvel(int id, int level)
    {
        // True when any owned hero with that template id has at least the given level.
        List<JL_Hero>[] mListData = new List<JL_Hero>[] { MyHeroDataList_B, MyHeroDataList_G, MyHeroDataList_Q };
        for (int i = 0; i < 3; i++)
        {
            List<JL_Hero> item = mListData[i];
            for (int j = 0; j < item.Count; j++)
            {
                JL_Hero HeroData = item[j];
                if (HeroData.ID == id && HeroData.Hreo_LV >= level)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 武将是否大于一定等级的
    /// </summary>
    /// <param name="id"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public bool CheckHeroStrongLvel(int id, int level)
    {
        // Same as CheckHeroHasLvel, on the strong level.
        List<JL_Hero>[] mListData = new List<JL_Hero>[] { MyHeroDataList_B, MyHeroDataList_G, MyHeroDataList_Q };
        for (int i = 0; i < 3; i++)
        {
            List<JL_Hero> item = mListData[i];
            for (int j = 0; j < item.Count; j++)
            {
                JL_Hero HeroData = item[j];
                if (HeroData.ID == id && HeroData.Hreo_StrengLV >= level)
                {
                    return true;
                }
            }
        }
        return false;
    }

    //通过阵型获得最大派遣数量
    public int GetHeroPatrolMaxNum()
    {
        // The patrol cap comes from the LeaguePrestige row for the player's level, with 5 when
        // PatrolMax is absent.
        Property dataA = Config.instance.GetRow(Config.Table.LeaguePrestige, MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level);
        return dataA.GetProperty<int>(PID.PatrolMax, 5);
    }

    //获得已经派遣数量
    public int GetNowHeroPatrolNum()
    {
        // Counts patrolling heroes but stops at the cap: with a cap of 3 and 5 patrolling it
        // returns 3.
        int getVal = 0;
        int MaxPatrolNum = GetHeroPatrolMaxNum();

        for (int i = 0; i < MyHeroDataList.Count; i++)
        {
            if (MyHeroDataList[i].Hero_IsPatrol > 0)
            {
                getVal += 1;
            }
            if (getVal >= MaxPatrolNum)
            {
                break;
            }
        }

        return getVal;
    }


    /// <summary>
    /// 获得对应兵阵的出战武将
    /// </summary>
    public void GetHeroDataByArr(int nArrID, List<JL_Hero> DataList)
    {
        // Fills the caller's list, cleared first, with on-fight heroes of that array; any other id
        // leaves it empty.
        DataList.Clear();
        switch (nArrID)
        {
            case 1:
                for (int i = 0; i < MyHeroDataList_B.Count; i++)
                {
                    if (MyHeroDataList_B[i].Hero_ShangZheng >= 1)
                    {
                        DataList.Add(MyHeroDataList_B[i]);
                    }
                }
                break;

            case 2:
                for (int i = 0; i < MyHeroDataList_G.Count; i++)
                {
                    if (MyHeroDataList_G[i].Hero_ShangZheng >= 1)
                    {
                        DataList.Add(MyHeroDataList_G[i]);
                    }
                }
                break;

            case 3:
                for (int i = 0; i < MyHeroDataList_Q.Count; i++)
                {
                    if (MyHeroDataList_Q[i].Hero_ShangZheng >= 1)
                    {
                        DataList.Add(MyHeroDataList_Q[i]);
                    }
                }
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// 获得对应兵阵的所有武将
    /// </summary>
    /// <param name="nArrID">兵阵ID,0为系统</param>
    /// <returns></returns>
    public List<JL_Hero> GetHeroAllDataByArr(int nArrID)
    {
        List<JL_Hero> retItem = new List<JL_Hero>();
        retItem.Clear();
        // Array 0 returns every handbook-visible template; 1 to 3 filter those by Hero_Array;
        // anything else logs and returns an empty list. Each call builds a new list.
        if (nArrID == 0)
        {
            for (int i = 0; i < HeroDataList.Count; i++)
            {
                if (HeroDataList[i].Hero_IsShowHandBook == 1)
                {
                    retItem.Add(HeroDataList[i]);
                }
            }
            return retItem;
        }
        if (nArrID > 3 || nArrID < 1)
        {
            Logger.LogError("传入兵阵错误。");
            return retItem;
        }
        for (int i = 0; i < HeroDataList.Count; i++)
        {
            if (nArrID == HeroDataList[i].Hero_Array && HeroDataList[i].Hero_IsShowHandBook == 1)
            {
                retItem.Add(HeroDataList[i]);
            }
        }
        return retItem;
    }

    /// <summary>
    /// 获得对应数量武将
    /// </summary>
    /// <param name="NowLv"></param>
    /// <returns></returns>
    public int GetHeroCrackLevelNum(int NowLv)
    {
        // Counts owned heroes whose strong level is at or above NowLv.
        int HaveNum = 0;
        foreach (JL_Hero HeroData in MyHeroDataDictionary.Values)
        {
            if (HeroData.Hreo_StrengLV >= NowLv)
            {
                HaveNum += 1;
            }
        }
        return HaveNum;
    }

    /// <summary>
    /// 获得战斗单位
    /// </summary>
    public void GetFormationData(int ArmsType = 1, List<int> PosArrList = null, List<int> IdList = null, int SoldierID = 0)
    {
        // Forwards its arguments unchanged; ArmsType defaults to 1.
        UpdateFormationData(ArmsType,PosArrList,IdList,SoldierID);
    }

    //阵型数据
    public void UpdateFormationData(int ArmsType, List<int> PosArrList = null, List<int> IdList = null, int SoldierID = 0)
    {
        // Nothing changes unless ArmsType is within General..Enemy, DictionaryArms has it, the
        // LeaguePrestige row for the player's level exists and SoldierID is found in ShiBingData.
        if (ArmsType >= (int)CHESS_TYPE.General && ArmsType <= (int)CHESS_TYPE.Enemy)
        {
            ChessData ChessData = null;
            if (DictionaryArms.TryGetValue(ArmsType, out ChessData))
            {
                if (PosArrList == null)
                {
                    // With no list given, positions come from HeroPos, whose getter first turns
                    // HPT_NULL entries into HPT_Stand_2.
                    PosArrList = HeroPos;
                }

                // IniHeroNum is the SoldierMax budget shared by all soldier rows of this call.
                int IniHeroNum = 0;
                Property dataA = Config.Instance.GetRow(Config.Table.LeaguePrestige, MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level);

                if (dataA != null)
                {
                    IniHeroNum = dataA.GetProperty<int>(PID.SoldierMax, 0);
                    BaseSoldier SoldiersData = null;
                    if(MonoSingleton<ShiBingDataManage>.Instance().ShiBingData.TryGetValue(SoldierID,out SoldiersData))
                    {
                        for (int iArr = 0; iArr < ChessData.ChessTypeArr.Length; iArr++)
                        {
                            ChessData.ChessTypeArr[iArr].Clear();
                            // Each row is cleared and refilled; the row whose 1-based number
                            // equals PosArrList[ArmsType - 1] gets hero series values, and every
                            // other row gets soldiers.
                            if ((iArr + 1) == PosArrList[ArmsType - 1])
                            {
                                List<JL_Hero> DataList = new List<JL_Hero>();
                                if (IdList != null)
                                {
                                    JL_Hero HeroData = null;
                                    for (int i = 0; i < IdList.Count; i++)
                                    {
                                        // Ids in IdList count only when they are owned heroes of
                                        // this array; a null IdList leaves the hero row filled
                                        // with -1.
                                        if (MyHeroDataDictionary.TryGetValue(IdList[i], out HeroData))
                                        {
                                            if (HeroData.Hero_Array == ArmsType)
                                            {
                                                DataList.Add(HeroData);
                                            }
                                        }
                                    }
                                }

                                for (int i = 0; i < DataList.Count; i++)
                                {
                                    ChessData.ChessTypeArr[iArr].Add(DataList[i].Hero_Series);
                                }

                                // The hero row is padded with -1 up to six entries; with more than
                                // six matching heroes nothing is padded.
                                for (int i = DataList.Count; i < 6; i++)
                                {
                                    ChessData.ChessTypeArr[iArr].Add(-1);
                                }
                            }
                            else
                            {
                                for (int i = 0; i < 6; i++)
                                {
                                    if (IniHeroNum > 0)
                                    {
                                        ChessData.ChessTypeArr[iArr].Add(SoldiersData.ShiBing_Series);
                                    }
                                    else
                                    {
                                        ChessData.ChessTypeArr[iArr].Add(-1);
                                    }
                                    // The budget drops by one per slot and is not reset between
                                    // rows: with SoldierMax 8 and two soldier rows, the first gets
                                    // six soldier series values and the second two, followed by
                                    // four -1 entries.
                                    IniHeroNum -= 1;
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            Logger.LogError("传入的兵阵有误===>ID:" + ArmsType);
        }
    }
    
    //获得某个武将已兵阵中的位置
    public int GetWuJiangPosByUID(Int64 uid)
    {
        // Returns the stored position for the uid from the latest formation list, or HPT_Stand_1
        // when the uid is absent.
        foreach (HeroPostion item in HeroFormationStandPosList)
        {
            if (uid == item.uid)
            {
                return item.postion;
            }
        }
        return (int)HeroPosType.HPT_Stand_1;
    }

    //更新武将客栈
    public void UpdateData()
    {
        for (int i = 0; i < HeroHotelDataList.Count; i++)
        {
            // Each slot gets a callback that triggers JL_UpdateHeroHotel; HeroHotelData decides
            // when UpdateTime calls it.
            HeroHotelDataList[i].UpdateTime(() =>
            {
                CSystemEventManager.Trigger(ESystemEventType.JL_UpdateHeroHotel);
            });
        }
    }

    /// <summary>
    /// 更新一下武将的战斗力
    /// </summary>
    public void UpdateHeroData()
    {
        // Recomputes attributes for every owned hero.
        for (int i = 0; i < MyHeroDataList.Count; i++)
        {
            MyHeroDataList[i].UpdateHeroAttribute();
        }
    }

    /// <summary>
    /// 判断武将是不是客栈中
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    private bool IsHeroHotel(int id)
    {
        // True only when a slot holds the hero and its NowRoomType is HHD_GENERAL; a matching slot
        // of another type does not count.
        foreach (HeroHotelData m in HeroHotelDataList)
        {
            if (id == m.GeneralID && m.NowRoomType == (int)HeroHotelDataType.HHD_GENERAL)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 判断武将是否有高一阶的
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public bool IsHaveNextQuality(HeroHotelData data)
    {
        List<int> mGeneralList = new List<int>();
        // Candidates are inn templates whose Wildmap is strictly below the player's MapId, where
        // HeroGeberakList[i].Id must also equal HeroHotelIDList[i], read at the same enumeration
        // position of Hotel_General.
        for (int i = 0; i < MonoSingleton<HeroDataManager>.instance.HeroGeberakList.Count; i++)
        {
            int mId = MonoSingleton<HeroDataManager>.instance.HeroHotelIDList[i];
            if (MonoSingleton<HeroDataManager>.instance.HeroGeberakList[i].Id == mId && MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId > MonoSingleton<HeroDataManager>.instance.HeroGeberakList[i].Wildmap)
            {
                mGeneralList.Add(MonoSingleton<HeroDataManager>.instance.HeroGeberakList[i].Id);
            }
        }


        foreach (int mID in mGeneralList)
        {
            JL_Hero mHeroData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(mID);
            if (mHeroData != null)
            {
                // Returns true for the first candidate exactly one quality above the slot's
                // GeneralQuality that no inn slot already holds: a slot at quality 3 needs a free
                // candidate of quality 4.
                int curQuality = data.GeneralQuality;        //当前品质
                int checkQuality = mHeroData.Hero_Quality;   //要检测的武将

                //武将客栈的下阶武将是否到达当前武将的开启等级,且该武将客栈中是否已存在该武将，如果存在,可进行刷选
                if (curQuality + 1 == checkQuality && !IsHeroHotel(mID))
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 可以刷新
    /// </summary>
    /// <returns></returns>
    public bool CanChangeHeroHotel(HeroHotelData data)
    {
        // Uses the same candidate filter as IsHaveNextQuality.
        List<int> mGeneralList = new List<int>();
        for (int i = 0; i < MonoSingleton<HeroDataManager>.instance.HeroGeberakList.Count; i++)
        {
            int mId = MonoSingleton<HeroDataManager>.instance.HeroHotelIDList[i];
            if (MonoSingleton<HeroDataManager>.instance.HeroGeberakList[i].Id == mId && MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId > MonoSingleton<HeroDataManager>.instance.HeroGeberakList[i].Wildmap)
            {
                mGeneralList.Add(MonoSingleton<HeroDataManager>.instance.HeroGeberakList[i].Id);
            }
        }


        foreach (int mID in mGeneralList)
        {
            JL_Hero mHeroData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(mID);
            if (mHeroData != null)
            {
                // True when any candidate of quality 4 or more is not already held in an inn slot;
                // the slot passed in does not affect the result.
                int checkQuality = mHeroData.Hero_Quality;   //要检测的武将

                //只要武将的品质在列表中品质是大于等于橙色品质
                if (checkQuality >= 4 && !IsHeroHotel(mID))
                {
                    return true;
                }
            }
        }

        return false;
    }
}
