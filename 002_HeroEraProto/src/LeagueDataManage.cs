/*
 * Caches the client's alliance (faction) state and exchanges it with the game server over the
 * CMD_FACTION message group. Public ROOTSYSTEM_CS_* methods build a request and send it, and the
 * server's reply reaches a private ROOTSYSTEM_SC_* handler that Init registers under the same
 * CmdFactionType value. Each handler rewrites the shared lists and dictionaries, then raises
 * CSystemEventManager events or shows tips so panels can redraw. The member list, member
 * dictionary and the three rank lists are kept in step by the detail, create, member-update and
 * apply-list handlers. Skill and flag entries come from config tables loaded by InitData, and
 * later skill replies update them in place.
 */
using System;
using System.Collections.Generic;
using HeroEraProto;
using Sellelio.Unity.Net.Client;
using UnityEngine;
using cmd;
using System.Linq;


/// <summary>
/// A single MonoSingleton instance owns every list below. Handlers write into these shared fields
/// and only then raise their events, so anything listening reads the new values.
/// </summary>
public class LeagueDataManage : MonoSingleton<LeagueDataManage>
{

    #region 定义变量

    /// <summary>
    /// 所有的联盟信息数据
    /// </summary>
    public List<LeagueInfo> AllLeagueList = new List<LeagueInfo>();

    /// <summary>
    /// 联盟个人活跃数据
    /// </summary>
    public List<UnionActivityInfo> AllUnionActivityData = new List<UnionActivityInfo>();


    /// <summary>
    /// 存储所有的联盟字典
    /// </summary>
    public Dictionary<int, LeagueInfo> AllLeagueDictionary = new Dictionary<int, LeagueInfo>();

    /// <summary>
    /// 所有联盟数量
    /// </summary>
    public int AllLeagueNum = 0;

    /// <summary>
    /// 当前请求的联盟排行数据页数
    /// </summary>
    public int NowLeaguePag = 0;

    /// <summary>
    /// 联盟解散剩余时间
    /// </summary>
    public int LastDelLeagueTime = 0;

    /// <summary>
    /// Backing store for RankingDataCount. It is assigned only inside the property's setter, so the
    /// cap there holds for every write.
    /// </summary>
    int _RankingDataCount;

    /// <summary>
    /// 联盟排行数据统计
    /// </summary>
    public int RankingDataCount
    {
        get { return _RankingDataCount; }
        // Clamps to at most 50: with 120 leagues on the server, 120 becomes 50, while 30 stays 30.
        // Negative values pass through unchanged, since only the upper bound is checked.
        set { _RankingDataCount = value < 50 ? value : 50; }
    }

    /// <summary>
    /// Defaults to true. The property below reads and writes it with no extra checks.
    /// </summary>
    private bool m_IsLeaguePrompt = true;

    public bool IsLeaguePrompt
    {
        get { return m_IsLeaguePrompt; }
        set { m_IsLeaguePrompt = value; }
    }

    /// <summary>
    /// 盟主信息
    /// </summary>
    public List<int> LeaderData = new List<int>();

    /// <summary>
    /// 副盟主表
    /// </summary>
    public List<int> ViceLeaderData = new List<int>();

    /// <summary>
    /// 长老信息
    /// </summary>
    public List<int> ElderData = new List<int>();

    /// <summary>
    /// 我的联盟信息
    /// </summary>
    public LeagueInfo MySelfLeagueData = new LeagueInfo();

    /// <summary>
    /// 我的玩家联盟信息
    /// </summary>
    public UnionActivityInfo MyUnionActivityData = new UnionActivityInfo();

    /// <summary>
    /// 我的成员信息
    /// </summary>
    public List<RoleMemberInfo> LeagueMemberList = new List<RoleMemberInfo>();

    /// <summary>
    /// 联盟福利信息
    /// </summary>
    public UnionBlessInfo UnionBlessData = new UnionBlessInfo();

    /// <summary>
    /// 联盟福利列表信息
    /// </summary>
    public List<UnionBlessInfo> UnionBlessDataList = new List<UnionBlessInfo>();


    /// <summary>
    /// 判断福利领取状态
    /// </summary>
    public int[] JudgeBlessRewardArray = new int[4];



    //记录所有成员的字典
    public Dictionary<int, RoleMemberInfo> LeagueMemberDictionary = new Dictionary<int, RoleMemberInfo>();

    //联盟图标数据
    public List<LeagueFlagInfo> LeagueFlagList = new List<LeagueFlagInfo>();

    ///<summary>
    /// 申请加入我的联盟数据
    /// </summary>
    public List<RoleMemberInfo> ApplyMyLeagueMemberList = new List<RoleMemberInfo>();

    /// 联盟技能数据
    public List<LeagueSkill> LeagueSkillDataList = new List<LeagueSkill>();


    /// <summary>
    /// Formatted record lines built by the record handler. Each entry is one display string whose
    /// first line is the local time, and the whole list is rebuilt on every record reply.
    /// </summary>
    public List<string> LeagueLogDataList = new List<string>();

    /// 联盟活动数据
    public ReqFactionWineRetMsg LeagueActiveData = new ReqFactionWineRetMsg();

    /// 寻找联盟列表
    public List<LeagueInfo> FindLeagueDataList = new List<LeagueInfo>();

    //已申请加入的联盟ID列表
    private List<int> AplyLeagueDataList = new List<int>();

    //每日捐献数据
    public int TodayIsDonate = 0;

    //请求申请离线的标记
    public bool isApply = false;

    /// <summary>
    /// Set by the wine-activity handler. It is true when wine_num is above 1, or when it is exactly
    /// 1 and the player's id is absent from wine_unit. It is false otherwise, including when
    /// wine_num is 0 or below.
    /// </summary>
    public bool WineIsFinish;
    #endregion

    #region 初始方法
    /// <summary>
    /// Registers one handler per server reply type. The agree and refuse replies are routed to the
    /// same handler as the apply-list reply, so accepting or rejecting an applicant rebuilds
    /// ApplyMyLeagueMemberList from that reply. The wine reply goes to the private handler named
    /// ROOTSYSTEM_CS_QEQ_FACIONT_WINE, while the public sender carries the SC prefix.
    /// </summary>
    protected override void Init()
    {
        base.Init();

        /////接受联盟
        //联盟列表
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_FACTION_LIST, (MsgHandle)this.ROOTSYSTEM_SC_FACTION_LIST);
        //联盟详细信息
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_FACTION_DETAIL_INFO, (MsgHandle)this.ROOTSYSTEM_SC_FACTION_DETAIL_INFO);
        //创建联盟的结果
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_CREATE_FACTION, (MsgHandle)this.ROOTSYSTEM_SC_CREATE_FACTION);
        //加入联盟的结果
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_JOIN_FACTION, (MsgHandle)this.ROOTSYSTEM_SC_JOIN_FACTION);
        //取消联盟申请
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_FACTION_REMOVE_REQ, (MsgHandle)this.ROOTSYSTEM_SC_FACTION_REMOVE_REQ);
        //搜寻联盟请求
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_FIND_FACTION, (MsgHandle)this.ROOTSYSTEM_SC_FIND_FACTION);
        //膜拜请求
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_FACTION_ADMIRE, (MsgHandle)this.ROOTSYSTEM_SC_FACTION_ADMIRE);
        //膜拜奖励领取请求
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_FETCH_BE_ADMIRE_REWARD, (MsgHandle)this.ROOTSYSTEM_SC_FETCH_BE_ADMIRE_REWARD);
        //成员变动

        //踢出请求
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_KICK_FACTION, (MsgHandle)this.ROOTSYSTEM_SC_KICK_FACTION);
        //脱离联盟
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_LEAVE_FACTION, (MsgHandle)this.ROOTSYSTEM_SC_LEAVE_FACTION);
        //转让盟主请求
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_TRANS_LEADER, (MsgHandle)this.ROOTSYSTEM_SC_TRANS_LEADER);
        //设置副盟主请求
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_SET_VICE_LEADER, (MsgHandle)this.ROOTSYSTEM_SC_SET_VICE_LEADER);
        //设置长老请求
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_SET_ELDERS, (MsgHandle)this.ROOTSYSTEM_SC_SET_ELDERS);
        //普通成员请求
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_SET_MEMBER, (MsgHandle)this.ROOTSYSTEM_SC_SET_MEMBER);
        //同步联盟信息
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_UPDATE_FACTION_INFO, (MsgHandle)this.ROOTSYSTEM_SC_UPDATE_FACTION_INFO);
        //同步联盟变量
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_UPDATE_FACTION_MEMBER_INFO, (MsgHandle)this.ROOTSYSTEM_SC_UPDATE_FACTION_MEMBER_INFO);
        //联盟加入成员
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_ADD_FACTION_MEMBER, (MsgHandle)this.ROOTSYSTEM_SC_ADD_FACTION_MEMBER);
        //联盟设置
        //联盟信息设置
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_SET_FACTION_INFO, (MsgHandle)this.ROOTSYSTEM_SC_SET_FACTION_INFO);
        //设置联盟公告
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_SET_FACTION_NOTICE, (MsgHandle)this.ROOTSYSTEM_SC_SET_FACTION_NOTICE);
        //联盟商店
        //刷新联盟商店请求
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_FRESH_FACTION_SHOP, (MsgHandle)this.ROOTSYSTEM_SC_FRESH_FACTION_SHOP);
        //更新联盟贡献点
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_UPDATE_FACTION_COIN, (MsgHandle)this.ROOTSYSTEM_SC_UPDATE_FACTION_COIN);
        //联盟副本
        //联盟副本次数信息
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_FACTION_FB_INFO, (MsgHandle)this.ROOTSYSTEM_SC_FACTION_FB_INFO);
        //购买联盟副本请求
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_BUY_FACTION_FB_NUM, (MsgHandle)this.ROOTSYSTEM_SC_BUY_FACTION_FB_NUM);
        //联盟邀请
        //联盟邀请加入
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_FACTION_INVITE, (MsgHandle)this.ROOTSYSTEM_SC_FACTION_INVITE);
        //联盟占星
        //联盟占星信息
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_FACTION_OCCUPY_INFO, (MsgHandle)this.ROOTSYSTEM_SC_FACTION_OCCUPY_INFO);
        //联盟占星奖励
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_FETCH_OCCUPY_REWARD, (MsgHandle)this.ROOTSYSTEM_SC_FETCH_OCCUPY_REWARD);
        //联盟占星驻守
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_FACTION_GARRISON, (MsgHandle)this.ROOTSYSTEM_SC_FACTION_GARRISON);
        //联盟占星挑战
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_OCCUPY_CHALLENGE, (MsgHandle)this.ROOTSYSTEM_SC_OCCUPY_CHALLENGE);
        //申请加入请求
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_FACTION_REQLIST, (MsgHandle)this.ROOTSYSTEM_SC_FACTION_REQLIST);
        //同意加入请求
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_FACTION_AGREE_REQ, (MsgHandle)this.ROOTSYSTEM_SC_FACTION_REQLIST);
        //拒绝申请情求
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_FACTION_REFUSE_REQ, (MsgHandle)this.ROOTSYSTEM_SC_FACTION_REQLIST);

        //联盟升级
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_UPLEVEL_FACTION, (MsgHandle)this.ROOTSYSTEM_SC_UPLEVEL_FACTION);
        //清空申请请求
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_FACTION_REFUSE_ALLREQ, (MsgHandle)this.ROOTSYSTEM_SC_FACTION_REFUSE_ALLREQ);
        //查看联盟信息
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_LOOK_FACTION_INFO, (MsgHandle)this.ROOTSYSTEM_SC_LOOK_FACTION_INFO);


        //解散SC_RET_DISSOLVE_FACTION  SC_SURE_DISSOLVE_FACTION
        //解散联盟返回
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_RET_DISSOLVE_FACTION, (MsgHandle)this.ROOTSYSTEM_SC_RET_DISSOLVE_FACTION);
        //确认解散联盟
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_SURE_DISSOLVE_FACTION, (MsgHandle)this.ROOTSYSTEM_SC_SURE_DISSOLVE_FACTION);

        //获取联盟记录
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_QEQ_FACIONT_RECORD, (MsgHandle)this.ROOTSYSTEM_SC_QEQ_FACIONT_RECORD);
        //获取联盟技能列表
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_QEQ_FACIONT_SKILL, (MsgHandle)this.ROOTSYSTEM_SC_QEQ_FACIONT_SKILL);
        //学习联盟技能
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_LEARN_FACIONT_SKILL, (MsgHandle)this.ROOTSYSTEM_SC_LEARN_FACIONT_SKILL);
        //学习我的军团技能
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_LEARN_MYFACIONT_SKILL, (MsgHandle)this.ROOTSYSTEM_SC_LEARN_MYFACIONT_SKILL);

        //联盟活动  洗酒
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_QEQ_FACIONT_WINE, (MsgHandle)this.ROOTSYSTEM_CS_QEQ_FACIONT_WINE);
        //设置集团军盟主
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.CMD_FACTION, (ushort)cmd.CmdFactionType.SC_REQ_CHANGE_FACTION_LEADER, (MsgHandle)this.ROOTSYSTEM_SC_REQ_CHANGE_FACTION_LEADER);
        // Config tables are loaded after registration. The skill handlers find entries by SkillID
        // in LeagueSkillDataList, so this must have run before any skill reply is processed;
        // otherwise those replies match nothing.
        InitData();
    }

    /// <summary>
    /// 初始化联盟图标与联盟技能数据
    /// </summary>
    public void InitData()
    {
        // Builds one LeagueFlagInfo per row of the icon table, keyed by the row id.
        Dictionary<int, Property> TempData = Config.instance.GetTable(Config.Table.Union_Icon);
        // The flag list is cleared first, so calling InitData again leaves one entry per row
        // instead of doubling them.
        LeagueFlagList.Clear();
        if (TempData != null)
        {
            foreach (var VARIABLE in TempData.Keys)
            {
                LeagueFlagInfo TempLeagueFlag = new LeagueFlagInfo();
                // Only the row with key 1 starts selected. If the table has no key 1, no flag
                // starts selected.
                TempLeagueFlag.IsSelect = VARIABLE == 1 ? true : false;
                TempLeagueFlag.LeagueFlagID = VARIABLE;
                TempLeagueFlag.LeagueIcon = TempData[VARIABLE].GetProperty<string>(PID.Union_Icon, "null");
                LeagueFlagList.Add(TempLeagueFlag);
            }
        }

        // Several rows of the skill table can share one Id1, and this loop collapses them to one
        // LeagueSkill per run of equal Id1 values.
        TempData = Config.instance.GetTable(Config.Table.UnionSkill);
        if (TempData != null)
        {
            // TempSkillID holds the Id1 of the previous row, and a new entry is made only when Id1
            // changes, so the rows must be enumerated grouped by Id1. For example, Id1 values 101,
            // 101, 102, 102, 101 give three entries: 101, 102, 101. Because the tracker starts at
            // 0, a first row whose Id1 is 0 makes no entry.
            int TempSkillID = 0;
            int TempInfoStepID = 0;
            foreach (var VARIABLE in TempData.Values)
            {
                TempInfoStepID = VARIABLE.GetProperty<int>(PID.Id1);
                if (TempInfoStepID != TempSkillID)
                {
                    TempSkillID = TempInfoStepID;
                    // Each entry is built from the skill id and 0. Research and personal levels
                    // are filled in later by the skill list and learn replies. Entries are
                    // appended to whatever LeagueSkillDataList already holds.
                    LeagueSkill TempInfo = new LeagueSkill(TempInfoStepID, 0);
                    LeagueSkillDataList.Add(TempInfo);
                }
            }
        }
    }


    #endregion

    /// <summary>
    /// Returns the signed-in player's position code from the member dictionary. Codes 1, 2 and 3
    /// are the ones UpdatOfficialLeagueData sorts into LeaderData, ViceLeaderData and ElderData.
    /// </summary>
    public int MyPos
    {
        get {
            // 4 is returned when the player's id is not in LeagueMemberDictionary. This happens,
            // for example, before any detail reply has filled it, or after the player's own entry
            // was deleted.
            int Temppos = 4;
            RoleMemberInfo Tempinfo = null;
            if (LeagueMemberDictionary.TryGetValue(MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id, out Tempinfo))
            {
                Temppos = Tempinfo.RolePosType;
            }
            return Temppos;
        }
    }

    #region 联盟设置

    //更改集团军盟主
    public void ROOTSYSTEM_CS_REQ_CHANGE_FACTION_LEADER()
    {
        // Sends no body. The reply comes back under the same SC_REQ_CHANGE_FACTION_LEADER value
        // and is handled just below.
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_REQ_CHANGE_FACTION_LEADER);
    }

    private void ROOTSYSTEM_SC_REQ_CHANGE_FACTION_LEADER(ProtobufCommand comm)
    {
        RetChangeFactionLeaderMsg retData = (RetChangeFactionLeaderMsg)comm.Object;
        // A recode of 0 refreshes the member list and shows tip 40055. Any other code shows the
        // fixed tip 40054, unlike most handlers here, which pass ret_code itself as the tip id.
        if (retData.recode == 0)
        {
            CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateMembernList, null);
            UITipManager.Instance().ShowPopupsById(40055);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(40054);
        }
    }
    #endregion

    #region 联盟活动领饮品

    //获取洗酒信息
    //Pos 酒ID
    public void ROOTSYSTEM_SC_QEQ_FACIONT_WINE(int Pos)
    {
        // Pos is sent as index_id. The reply is handled by ROOTSYSTEM_CS_QEQ_FACIONT_WINE, which
        // replaces LeagueActiveData.
        ReqFactionWineMsg MessageData = new ReqFactionWineMsg();
        MessageData.index_id = Pos;
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_QEQ_FACIONT_WINE);
    }

    private void ROOTSYSTEM_CS_QEQ_FACIONT_WINE(ProtobufCommand comm)
    {
        // The whole reply object replaces the previous one, so readers of LeagueActiveData see the
        // latest reply's wine_unit list.
        LeagueActiveData = (ReqFactionWineRetMsg)comm.Object;

        // Any count above 1 settles the flag as true at once. A count of 0 or less leaves it false
        // and skips the block below.
        WineIsFinish = LeagueActiveData.wine_num > 1;
        if (LeagueActiveData.wine_num == 1)
        {
            // With a count of exactly one and an empty wine_unit list, the flag becomes true.
            if (LeagueActiveData.wine_unit.Count <= 0)
            {
                WineIsFinish = true;
            }
            else
            {
                // Each entry whose league_id differs from the player's id sets true, and the first
                // entry that equals it sets false and stops the loop. For example, ids [7, 12]
                // with player id 12 give true after 7, then false at 12, so the result is false.
                // With ids [7, 9] the result is true.
                for (int i = 0; i < LeagueActiveData.wine_unit.Count; i++)
                {
                    if (LeagueActiveData.wine_unit[i].league_id==MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id)
                    {
                        WineIsFinish = false;
                        break;
                    }
                    WineIsFinish = true;
                }
            }
        }

      
        // Both events are raised on every reply, whatever the counts were.
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateActiveInfo, null);
        CSystemEventManager.Invoke(ESystemEventType.Union_UpdateAvtivityPanel, null);
    }

    #endregion


    #region 联盟技能处理

    //学习联盟技能
    public void ROOTSYSTEM_CS_LEARN_FACIONT_SKILL(int SkillID)
    {
        // Requests a raise of the alliance-wide level of skill SkillID. The reply updates
        // SkillResearchLv, not the personal SkillLv.
        LearnFactionSkillMsg MessageData = new LearnFactionSkillMsg();
        MessageData.faction_skill_id = SkillID;
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_LEARN_FACIONT_SKILL);
    }

    private void ROOTSYSTEM_SC_LEARN_FACIONT_SKILL(ProtobufCommand comm)
    {
        LearnFactionSkillRetMsg retData = (LearnFactionSkillRetMsg)comm.Object;
        //根据帮派ID
        int Tempindex = LeagueSkillDataList.FindIndex(TempData => { return TempData.SkillID == retData.faction_skill_id; });
        // The reply's id is matched against entries created by InitData. An id with no entry is
        // logged and no level changes, but the skill event still fires.
        if (Tempindex >= 0)
        {
            LeagueSkillDataList[Tempindex].SkillResearchLv = retData.faction_skill_lev;
        }
        else
        {
            Logger.LogError("学习联盟技能失败，ID:" + retData.faction_skill_id);
        }


        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateSkillInfo, null);
    }


    //学习个人联盟技能
    public void ROOTSYSTEM_CS_LEARN_MYFACIONT_SKILL(int SkillID)
    {
        // Personal counterpart of the request above. Its reply writes SkillLv instead of
        // SkillResearchLv.
        LearnMyFactionSkillMsg MessageData = new LearnMyFactionSkillMsg();
        MessageData.faction_skill_id = SkillID;
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_LEARN_MYFACIONT_SKILL);
    }

    private void ROOTSYSTEM_SC_LEARN_MYFACIONT_SKILL(ProtobufCommand comm)
    {
        LearnMyFactionSkillRetMsg retData = (LearnMyFactionSkillRetMsg)comm.Object;
        //根据帮派ID
        int Tempindex = LeagueSkillDataList.FindIndex(TempData => { return TempData.SkillID == retData.faction_skill_id; });
        if (Tempindex >= 0)
        {
            // Only the personal level changes here. The research level keeps whatever the list
            // reply or the other learn reply last set.
            LeagueSkillDataList[Tempindex].SkillLv = retData.faction_skill_lev;
        }
        else
        {
            Logger.LogError("学习个人联盟技能失败，ID:" + retData.faction_skill_id);
        }


        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateSkillInfo, null);
        // Union_UpdateMianShow is raised here as well, unlike the research learn reply, which
        // raises only the skill event.
        CSystemEventManager.Trigger(ESystemEventType.Union_UpdateMianShow);
    }


    //拉取联盟技能列表
    public void ROOTSYSTEM_CS_QEQ_FACIONT_SKILL()
    {
        // Sends no body. The reply lists the alliance's research level per skill.
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_QEQ_FACIONT_SKILL);
    }
    private void ROOTSYSTEM_SC_QEQ_FACIONT_SKILL(ProtobufCommand comm)
    {
        ReqFactionSkillRetMsg retData = (ReqFactionSkillRetMsg)comm.Object;
        //将获取的联盟技能列表更新
        for (int i = 0; i < retData.skill_list.Count; i++)
        {
            //根据帮派ID
            int Tempindex = LeagueSkillDataList.FindIndex(TempData => { return TempData.SkillID == retData.skill_list[i].faction_skill_id; });
            // Skill ids in the reply that have no entry from InitData are skipped silently, unlike
            // in the learn replies, which log them. Entries absent from the reply keep their
            // previous research level.
            if (Tempindex >= 0)
            {
                LeagueSkillDataList[Tempindex].SkillResearchLv = retData.skill_list[i].faction_skill_lev;
            }
        }
        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateSkillInfo, null);
        CSystemEventManager.Trigger(ESystemEventType.Union_UpdateMianShow);
    }

    #endregion


    #region 联盟事件处理

    //拉取联盟纪录
    public void ROOTSYSTEM_CS_QEQ_FACIONT_RECORD()
    {
        // Sends no body. The reply fills LeagueLogDataList.
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_QEQ_FACIONT_RECORD);
    }
    private void ROOTSYSTEM_SC_QEQ_FACIONT_RECORD(ProtobufCommand comm)
    {
        // The record list is emptied before parsing, so a reply with no records leaves it empty.
        ReqFactionRecordRetMsg retData = (ReqFactionRecordRetMsg)comm.Object;

        LeagueLogDataList.Clear();

        // One try block covers the whole loop. If formatting any record throws, the error is
        // logged and the list keeps the lines made so far, in reply order and not reversed.
        try
        {
            for (int i = 0; i < retData.record_list.Count; i++)
            {
                // ntime is converted to local time and rendered by the mail manager's
                // TimeConversion, then followed by a newline. Each line therefore starts with the
                // time on a row of its own.
                DateTime dateTime = MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(retData.record_list[i].ntime);
                string Tempdata = string.Empty;
                string QueryTempTime = MonoSingleton<JL_EmailDataManage>.instance.TimeConversion(dateTime) + "\n";
                // record_id doubles as the id of the text template passed to GetTextById, and
                // every template receives the time string as {0}. An id not listed here adds an
                // empty string, so the list still holds one entry per record.
                switch (retData.record_list[i].record_id)
                {
                    case 39241:
                        // {1} is the acting member's name, taken from sname.
                        Tempdata = string.Format(Config.instance.GetTextById(39241), QueryTempTime, retData.record_list[i].sname);
                        break;
                    case 39242:
                        Tempdata = string.Format(Config.instance.GetTextById(39242), QueryTempTime, retData.record_list[i].sname);
                        break;
                    case 39243:
                        // nparam1 is the row id in the donate table. That row supplies the cost
                        // item (CostType), the amount (Price) and the activity gained (Liveness).
                        // For example, a row with Price 100 and Liveness 20 yields "<item
                        // name>x100" as {2} and 20 as {3}. If the row is not found, the line is an
                        // empty string.
                        Property Temprow = Config.instance.GetRow(Config.Table.Union_Donate, retData.record_list[i].nparam1);
                        if (Temprow != null)
                        {
                            BaseItem Tempitem = MonoSingleton<ShopDataManager>.instance.GetItemData(Temprow.GetProperty<int>(PID.CostType));
                            Tempdata = string.Format(Config.instance.GetTextById(39243), QueryTempTime, retData.record_list[i].sname, Tempitem.ItemName(true) + "x" + Temprow.GetProperty<int>(PID.Price), Temprow.GetProperty<int>(PID.Liveness));
                        }
                        break;
                    case 39244:
                        // Here {1} is the number nparam1 rather than a name.
                        Tempdata = string.Format(Config.instance.GetTextById(39244), QueryTempTime, retData.record_list[i].nparam1);
                        break;
                    case 39245:
                        // The skill-table row is looked up by both nparam1 and nparam2. Its Name
                        // becomes {1}, and nparam2 is printed as {2}. If no row is found, the line
                        // is empty.
                        Property tempinfoprop = Config.instance.GetRow(Config.Table.UnionSkill, retData.record_list[i].nparam1, retData.record_list[i].nparam2);
                        if (tempinfoprop != null)
                        {
                            Tempdata = string.Format(Config.instance.GetTextById(39245), QueryTempTime, tempinfoprop.GetProperty<string>(PID.Name), retData.record_list[i].nparam2);
                        }
                        break;
                    case 39246:
                        Tempdata = string.Format(Config.instance.GetTextById(39246), QueryTempTime, retData.record_list[i].sname);
                        break;
                }

                LeagueLogDataList.Add(Tempdata);
            }
            // Reversing flips the reply order for display: records received as A, B, C are shown
            // as C, B, A.
            LeagueLogDataList.Reverse();

        }
        catch
        {
            Logger.LogError("联盟日志转换出错。");
        }
        // Raised after success or failure alike, so the panel redraws with whatever the list now
        // holds.
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateMysteryGrowRecord, null);
    }

    #endregion

    #region 联盟解散处理

    /// <summary>
    /// 解散联盟请求
    /// </summary>
    /// <param name="Type">0为解散 1为取消</param>
    public void ROOTSYSTEM_CS_REQ_DISSOLVE_FACTION(int Type)
    {
        // Type is copied into ntype unchanged; nothing here limits it to 0 or 1.
        ReqDissolveFaction MessageData = new ReqDissolveFaction();
        MessageData.ntype = Type;
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_RET_DISSOLVE_FACTION);

    }

    private void ROOTSYSTEM_SC_RET_DISSOLVE_FACTION(ProtobufCommand comm)
    {
        // The reply is cast and none of its fields is read, so this request changes no local
        // state. DestoryLeagueTime changes only through the detail, create and faction-update
        // handlers.
        DissolveFactionRet ret_info = (DissolveFactionRet)comm.Object;

    }

    /// <summary>
    /// 请求解散联盟
    /// </summary>
    public void ROOTSYSTEM_CS_SURE_DISSOLVE_FACTION()
    {
        // Sends no body. On success, the reply handler closes the alliance window.
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_SURE_DISSOLVE_FACTION);
    }
    private void ROOTSYSTEM_SC_SURE_DISSOLVE_FACTION(ProtobufCommand comm)
    {
        SureDissolveFactionRet Ret_Info = (SureDissolveFactionRet)comm.Object;
        // Only a zero ret_code has an effect: UnionPanel closes and tip 40138 shows for 3 seconds.
        // Any other code is ignored with no message, and local member and league data are not
        // cleared here.
        if (Ret_Info.ret_code == 0)
        {
            UIManager.Instance().CloseWindow(WinID.UnionPanel);
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40138), 3.0f);
        }

    }

    #endregion


    /// <summary>
    /// 联盟列表请求返回处理
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_FACTION_LIST(ProtobufCommand comm)
    {
        RetFactionList Ret_Info = (RetFactionList)comm.Object;
        if (Ret_Info.ret_code == 0)
        {
            // total_num sets the league count and, through the capped property, RankingDataCount.
            // For example, 73 leagues give AllLeagueNum 73 and RankingDataCount 50.
            AllLeagueNum = Ret_Info.total_num;
            RankingDataCount = this.AllLeagueNum;
            NowLeaguePag = Ret_Info.cur_page;
            //解散时间 删除联盟时间计算
            LastDelLeagueTime = Ret_Info.leave_time;
            //刷新我的联盟信息
            if (NowLeaguePag == 1)
            {
                // The player's own rank arrives with every page but is stored only from page 1.
                MySelfLeagueData.NowRank = Ret_Info.rank;
            }
            for (int i = 0; i < Ret_Info.info.Count; i++)
            {
                // Each entry is added to AllLeagueList, to AllLeagueDictionary and, through
                // AddLeagueRankingData, to the PvP manager's league ranking. The list and the
                // dictionary share the same LeagueInfo object, so a later IsApply change shows in
                // both.
                LeagueInfo TempInfo = new LeagueInfo();
                TempInfo.IsApply = false;
                TempInfo.LeagueID = Ret_Info.info[i].faction_id;    //联盟id
                TempInfo.LeagueName = Ret_Info.info[i].faction_name;    //联盟名字
                TempInfo.LeagueNowNum = Ret_Info.info[i].member_num;    //联盟人数
                TempInfo.LeagueLv = Ret_Info.info[i].faction_level;    //联盟等级 
                TempInfo.LeagueaAllAtive = Ret_Info.info[i].all_active;    //联盟总活跃
                TempInfo.LeagueIconType = Ret_Info.info[i].icon_id;    //icon类型
                TempInfo.ApplyLeaguelvLimit = Ret_Info.info[i].apply_lvl;    //加入等级限制
                // Entries are appended, not replaced, so asking for page 2 after page 1 extends
                // the cached data. AllLeagueDictionary.Add throws ArgumentException for a league
                // id already cached, so ClearAllLeagueData must run before a page is requested a
                // second time.
                AddLeagueRankingData(TempInfo);
                //联盟数据列表
                AllLeagueList.Add(TempInfo);
                //联盟数据字典
                AllLeagueDictionary.Add(TempInfo.LeagueID, TempInfo);
            }
            //申请联盟列表
            AplyLeagueDataList.Clear();
            // The pending-application id list is rebuilt from this reply alone. A pending id marks
            // a league only if that league is already in AllLeagueDictionary, from this page or an
            // earlier one.
            for (int i = 0; i < Ret_Info.req_faction_id.Count; i++)
            {
                AplyLeagueDataList.Add(Ret_Info.req_faction_id[i]);
                LeagueInfo TempLeagueData = null;
                if (AllLeagueDictionary.TryGetValue(Ret_Info.req_faction_id[i], out TempLeagueData))
                {
                    TempLeagueData.IsApply = true;
                }
            }
            // The rank panel is refreshed only when this page had entries. The list event below
            // fires on every successful reply, even for an empty page.
            if (Ret_Info.info.Count > 0)
            {
                CSystemEventManager.Trigger<AllRankType>(ESystemEventType.JL_UpdateRankPanal, AllRankType.Ranking_League);
            }
            CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateFactionList, null);
        }
        else
        {
            Logger.LogError("请求联盟列表失败。");
        }
    }

    /// <summary>
    /// 联盟详细信息同步
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_FACTION_DETAIL_INFO(ProtobufCommand comm)
    {
        // These three writes to other managers happen before ret_code is checked, so a failed
        // reply still replaces their data.
        RetFactionInfo Ret_Info = (RetFactionInfo)comm.Object;
        MonoSingleton<UnionDataManager>.instance.UnionActivityData = Ret_Info;
        MonoSingleton<LeagueFightDatamanage>.instance.IsGetMyReward = Ret_Info.my_reward;
        MonoSingleton<LeagueFightDatamanage>.instance.IsGetLeagueReward = Ret_Info.team_reward;

        // TempInfo is appended to AllUnionActivityData below with no field set, adding one new
        // entry per successful reply.
        UnionActivityInfo TempInfo = new UnionActivityInfo();
        FactionBlessProp TempBlessInfo = new FactionBlessProp();


        if (Ret_Info.ret_code == 0)
        {
            // is_donate replaces the donation state. The admire handler later overwrites it with
            // the type id it used.
            this.TodayIsDonate = Ret_Info.is_donate;

            //我的联盟信息处理
            MySelfLeagueData.LeagueID = Ret_Info.info.faction_id;    //联盟id
            MySelfLeagueData.LeagueName = Ret_Info.info.faction_name;    //联盟名字
            MySelfLeagueData.LeagueNowNum = Ret_Info.info.member_num;    //联盟人数
            MySelfLeagueData.LeagueLv = Ret_Info.info.faction_level;    //联盟等级 
            MySelfLeagueData.LeagueaAllAtive = Ret_Info.info.all_active;    //联盟总活跃


            MySelfLeagueData.LeagueaTodayAtive = Ret_Info.info.today_active;    //联盟今日活跃
            MySelfLeagueData.LeagueIconType = Ret_Info.info.icon_id;    //icon类型
            MySelfLeagueData.ApplyLeaguelvLimit = Ret_Info.info.apply_lvl;    //加入等级限制
            MySelfLeagueData.LeagueNotice = Ret_Info.info.faction_notice;    //联盟公告
            MySelfLeagueData.NowMyActive = Ret_Info.info.league_active;    //当前军团战活跃
            MySelfLeagueData.NowLeagueActive = Ret_Info.info.cur_all_active;    //当前累计活跃度
            MySelfLeagueData.LeagueOccupyNum = Ret_Info.info.occupy_num;    //驻守格子
            MySelfLeagueData.LeagueLeaderName = Ret_Info.info.leader_name;
            //解散时间
            MySelfLeagueData.DestoryLeagueTime = Ret_Info.info.give_up_time;
            //我的联盟个人数据
            MyUnionActivityData.Isbless_reward1 = Ret_Info.bless_reward1;    //福利1领取情况
            MyUnionActivityData.Isbless_reward2 = Ret_Info.bless_reward2;    //福利2领取情况
            MyUnionActivityData.Isbless_reward3 = Ret_Info.bless_reward3;    //福利3领取情况
            MyUnionActivityData.Isbless_reward4 = Ret_Info.bless_reward4;    //福利4领取情况
            MyUnionActivityData.Isbless = Ret_Info.bless;    //福利领取情况
            MyUnionActivityData.Iskits = Ret_Info.kits;    //宝箱领取情况
            //福利领取状态
            JudgeBlessRewardArray[0] = Ret_Info.bless_reward1;
            // JudgeBlessRewardArray holds the four bless_reward flags at indices 0 to 3, the same
            // values copied into MyUnionActivityData just above.
            JudgeBlessRewardArray[1] = Ret_Info.bless_reward2;
            JudgeBlessRewardArray[2] = Ret_Info.bless_reward3;
            JudgeBlessRewardArray[3] = Ret_Info.bless_reward4;
            //更新联盟福利信息
            UnionBlessDataList.Clear();
            // The list was cleared on the line before, so this block runs on every successful
            // reply. It rebuilds one UnionBlessInfo per bless entry, in reply order.
            if (UnionBlessDataList.Count == 0)
            {
                for (int i = 0; i < Ret_Info.info.bless.Count; i++)
                {
                    UnionBlessInfo TempUnionBless = new UnionBlessInfo();
                    TempUnionBless.Pross = Ret_Info.info.bless[i].pross;
                    TempUnionBless.GoodsId = Ret_Info.info.bless[i].item_id;
                    UnionBlessDataList.Add(TempUnionBless);
                }
            }

            //清除数据
            LeagueMemberList.Clear();
            // The member list, the rank lists and the member dictionary are emptied together.
            // After this reply they describe exactly the members in Ret_Info.member.
            LeaderData.Clear();
            ViceLeaderData.Clear();
            ElderData.Clear();
            LeagueMemberDictionary.Clear();

            AllUnionActivityData.Add(TempInfo);
            //成员信息处理
            for (int i = 0; i < Ret_Info.member.Count; i++)
            {
                // Each member is copied field by field, and the position code decides which rank
                // list receives the id: 1 leader, 2 vice leader, 3 elder, any other value none. A
                // RoleID listed twice in the reply makes Dictionary.Add throw.
                RoleMemberInfo TempPlayerInfo = new RoleMemberInfo();
                TempPlayerInfo.RoleID = Ret_Info.member[i].league_id;    //角色id
                TempPlayerInfo.RoleName = Ret_Info.member[i].league_name;    //角色名字
                TempPlayerInfo.RoleLv = Ret_Info.member[i].league_level;    //角色等级
                TempPlayerInfo.RoleIconType = Ret_Info.member[i].league_icon;    //角色icon
                TempPlayerInfo.RoleVIP = Ret_Info.member[i].vip_level;    //角色VIP等级

                TempPlayerInfo.RoleaTodayAtive = Ret_Info.member[i].today_active;    //个人今日贡献度

                TempPlayerInfo.RoleLoganTime = Ret_Info.member[i].last_login_time;  //登录时间

                TempPlayerInfo.RolePosType = Ret_Info.member[i].pos;    //角色职位
                TempPlayerInfo.RoleaWeekAtive = Ret_Info.member[i].week_active;    //个人周活跃
                TempPlayerInfo.RoleaMouthAtive = Ret_Info.member[i].mouth_active;    //个人月活跃

                TempPlayerInfo.RoleFightAtt = Ret_Info.member[i].power;    //战力

                TempPlayerInfo.RoleaAllAtive = Ret_Info.member[i].all_active;    //个人累计贡献度

                TempPlayerInfo.LeagueFightOfficiaType = Ret_Info.member[i].office;    //军团战职务类型

                //盟主数据
                if (Ret_Info.member[i].pos == 1)
                {
                    LeaderData.Add(TempPlayerInfo.RoleID);
                }
                //副盟主数据
                if (Ret_Info.member[i].pos == 2)
                {
                    ViceLeaderData.Add(TempPlayerInfo.RoleID);
                }
                //长老数据
                if (Ret_Info.member[i].pos == 3)
                {
                    ElderData.Add(TempPlayerInfo.RoleID);
                }
                //成员列表
                LeagueMemberList.Add(TempPlayerInfo);
                //成员字典
                LeagueMemberDictionary.Add(TempPlayerInfo.RoleID, TempPlayerInfo);
            }


            // Sorting runs once after the loop. The dictionary does not depend on the list's
            // order.
            SortData();
            CSystemEventManager.Invoke(ESystemEventType.Union_UpdateBlessPanel, null);
            CSystemEventManager.Invoke(ESystemEventType.Union_UpdateAvtivityPanel, null);

            //清除贡献奖励提 示
            MonoSingleton<UserDataManager>.Instance().SetPromptDataOut(Tips_Type.tips_type_contribution);
            // Events fire only after every field has been written, so listeners read the complete
            // state.
            CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateFactionInfo, null);
            CSystemEventManager.Trigger(ESystemEventType.Union_UpdateMianShow);
        }
        else
        {
            Logger.LogError("联盟议会详细信息请求失败。");
        }

    }


    /// <summary>
    /// 创建联盟请求结果返回
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_CREATE_FACTION(ProtobufCommand comm)
    {
        // Fills MySelfLeagueData from the new league with the same field mapping as the detail
        // reply. This reply, however, carries the creator as its only member.
        RetCreateFaction Ret_Info = (RetCreateFaction)comm.Object;
        if (Ret_Info.ret_code == 0)
        {
            //我的联盟信息处理
            MySelfLeagueData.LeagueID = Ret_Info.info.faction_id;    //联盟id
            MySelfLeagueData.LeagueName = Ret_Info.info.faction_name;    //联盟名字
            MySelfLeagueData.LeagueNowNum = Ret_Info.info.member_num;    //联盟人数
            MySelfLeagueData.LeagueLv = Ret_Info.info.faction_level;    //联盟等级 
            MySelfLeagueData.LeagueaAllAtive = Ret_Info.info.all_active;    //联盟总活跃


            MySelfLeagueData.LeagueaTodayAtive = Ret_Info.info.today_active;    //联盟今日活跃
            MySelfLeagueData.LeagueIconType = Ret_Info.info.icon_id;    //icon类型
            MySelfLeagueData.ApplyLeaguelvLimit = Ret_Info.info.apply_lvl;    //加入等级限制
            MySelfLeagueData.LeagueNotice = Ret_Info.info.faction_notice;    //联盟公告
            MySelfLeagueData.NowMyActive = Ret_Info.info.league_active;    //当前军团战活跃
            MySelfLeagueData.NowLeagueActive = Ret_Info.info.cur_all_active;    //当前累计活跃度
            MySelfLeagueData.LeagueOccupyNum = Ret_Info.info.occupy_num;    //驻守格子
            MySelfLeagueData.LeagueLeaderName = Ret_Info.info.leader_name;    //盟主名字
            MySelfLeagueData.DestoryLeagueTime = Ret_Info.info.give_up_time;    //解散时间

            //清空个人联盟信息
            LeagueMemberList.Clear();
            LeagueMemberDictionary.Clear();
            LeaderData.Clear();
            ViceLeaderData.Clear();
            ElderData.Clear();

            // The creator becomes the only member. Earlier member and rank data were cleared just
            // above, so nothing from a previous alliance remains.
            RoleMemberInfo TempPlayerInfo = new RoleMemberInfo();

            TempPlayerInfo.RoleID = Ret_Info.member.league_id;    //角色id
            TempPlayerInfo.RoleName = Ret_Info.member.league_name;    //角色名字
            TempPlayerInfo.RoleLv = Ret_Info.member.league_level;    //角色等级
            TempPlayerInfo.RoleIconType = Ret_Info.member.league_icon;    //角色icon
            TempPlayerInfo.RoleVIP = Ret_Info.member.vip_level;    //角色VIP等级

            TempPlayerInfo.RoleaTodayAtive = Ret_Info.member.today_active;    //个人今日贡献度

            TempPlayerInfo.RoleLoganTime = Ret_Info.member.last_login_time;  //登录时间

            TempPlayerInfo.RolePosType = Ret_Info.member.pos;    //角色职位
            TempPlayerInfo.RoleaWeekAtive = Ret_Info.member.week_active;    //个人周活跃
            TempPlayerInfo.RoleaMouthAtive = Ret_Info.member.mouth_active;    //个人月活跃

            TempPlayerInfo.RoleFightAtt = Ret_Info.member.power;    //战力

            TempPlayerInfo.RoleaAllAtive = Ret_Info.member.all_active;    //个人累计贡献度

            TempPlayerInfo.LeagueFightOfficiaType = Ret_Info.member.office;    //军团战职务类型

            //盟主数据
            if (Ret_Info.member.pos == 1)
            {
                LeaderData.Add(TempPlayerInfo.RoleID);
            }
            //副盟主数据
            if (Ret_Info.member.pos == 2)
            {
                ViceLeaderData.Add(TempPlayerInfo.RoleID);
            }
            //长老数据
            if (Ret_Info.member.pos == 3)
            {
                ElderData.Add(TempPlayerInfo.RoleID);
            }

            // As in the detail reply, the creator's position code decides which rank list receives
            // the id.
            LeagueMemberList.Add(TempPlayerInfo);
            // Sorting a one-entry list leaves it as is. The dictionary entry is added after
            // sorting, and the sort does not read the dictionary.
            SortData();
            LeagueMemberDictionary.Add(TempPlayerInfo.RoleID, TempPlayerInfo);
            // The search window closes before the alliance window opens, and
            // JL_UpdateCreateFaction is raised after both.
            UIManager.Instance().CloseWindow(WinID.SearchUnionPanel);

            UIManager.Instance().OpenWindow(WinID.UnionPanel);


            CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateCreateFaction, null);
        }
        else
        {
            // On failure, ret_code is passed straight to ShowPopupsById as the tip id, the pattern
            // most handlers here follow.
            UITipManager.Instance().ShowPopupsById(Ret_Info.ret_code);
        }
    }


    /// <summary>
    /// 加入联盟请求返回
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_JOIN_FACTION(ProtobufCommand comm)
    {
        RetJoinFaction Ret_Info = (RetJoinFaction)comm.Object;
        if (Ret_Info.ret_code == 0)
        {
            // The league id joins the pending list before any lookup. A repeated success adds the
            // same id again, since List.Add does not check for duplicates.
            AplyLeagueDataList.Add(Ret_Info.faction_id);
            // Search results are checked first. A match there is marked and the method returns, so
            // the same league in AllLeagueDictionary keeps its old IsApply until the next list
            // reply.
            for (int i = 0; i < FindLeagueDataList.Count; i++)
            {
                if (FindLeagueDataList[i].LeagueID == Ret_Info.faction_id)
                {
                    FindLeagueDataList[i].IsApply = true;
                    CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateAddFaction, null);
                    return;
                }
            }

            LeagueInfo TempLeagueData = null;
            // Otherwise the cached ranking entry is marked. If the league is in neither place, an
            // error is logged and no event is raised.
            if (AllLeagueDictionary.TryGetValue(Ret_Info.faction_id, out TempLeagueData))
            {
                TempLeagueData.IsApply = true;
                CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateAddFaction, null);
            }
            else
            {
                Logger.LogError("请求加入的联盟不存在，ID:" + Ret_Info.faction_id);
            }

        }
        else
        {
            UITipManager.Instance().ShowPopupsById(Ret_Info.ret_code);
        }
    }


    /// <summary>
    /// 取消联盟申请请求
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_FACTION_REMOVE_REQ(ProtobufCommand comm)
    {
        RetJoinFaction Ret_Info = (RetJoinFaction)comm.Object;
        if (Ret_Info.ret_code == 0)
        {
            // Uses the same reply type as the join reply. List.Remove drops only the first
            // occurrence of the id, so one cancel undoes one join.
            AplyLeagueDataList.Remove(Ret_Info.faction_id);
            // As in the join handler, a match in the search results returns before
            // AllLeagueDictionary is checked.
            for (int i = 0; i < FindLeagueDataList.Count; i++)
            {
                if (FindLeagueDataList[i].LeagueID == Ret_Info.faction_id)
                {
                    FindLeagueDataList[i].IsApply = false;
                    CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateAddFaction, null);
                    return;
                }
            }

            LeagueInfo TempLeagueData = null;
            if (AllLeagueDictionary.TryGetValue(Ret_Info.faction_id, out TempLeagueData))
            {
                TempLeagueData.IsApply = false;
                CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateAddFaction, null);
            }
            else
            {
                Logger.LogError("请求取消加入的联盟不存在，ID:" + Ret_Info.faction_id);
            }

        }
        else
        {
            UITipManager.Instance().ShowPopupsById(Ret_Info.ret_code);
        }
    }


    /// <summary>
    /// 搜寻联盟请求返回
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_FIND_FACTION(ProtobufCommand comm)
    {
        RetFindFaction Ret_Info = (RetFindFaction)comm.Object;
        // The search list is emptied before ret_code is checked, so a failed search leaves it
        // empty and shows the error tip.
        FindLeagueDataList.Clear();
        if (Ret_Info.ret_code == 0)
        {
            LeagueInfo TempInfo = new LeagueInfo();
            // The result holds exactly one league. IsApply comes from the pending-id list, so a
            // league applied to earlier shows as applied.
            TempInfo.IsApply = AplyLeagueDataList.Contains(Ret_Info.info.faction_id);
            TempInfo.LeagueID = Ret_Info.info.faction_id;    //联盟id
            TempInfo.LeagueName = Ret_Info.info.faction_name;    //联盟名字
            TempInfo.LeagueNowNum = Ret_Info.info.member_num;    //联盟人数
            TempInfo.LeagueLv = Ret_Info.info.faction_level;    //联盟等级 
            TempInfo.LeagueaAllAtive = Ret_Info.info.all_active;    //联盟总活跃
            TempInfo.LeagueIconType = Ret_Info.info.icon_id;    //icon类型
            TempInfo.ApplyLeaguelvLimit = Ret_Info.info.apply_lvl;    //加入等级限制
            TempInfo.LeagueNotice = Ret_Info.notice;    //公告
            FindLeagueDataList.Add(TempInfo);
            CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateFindFaction, null);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(Ret_Info.ret_code);
        }
    }


    /// <summary>
    /// 膜拜请求返回
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_FACTION_ADMIRE(ProtobufCommand comm)
    {
        RetFactionAdmire Ret_Info = (RetFactionAdmire)comm.Object;
        if (Ret_Info.ret_code == 0)
        {
            // The tip id depends on type_id: 2 gives 37224, 3 gives 37225, and any other value, 1
            // included, gives 37223.
            int Temptext = 37223;
            if (Ret_Info.type_id == 2)
            {
                Temptext = 37224;
            }
            else if (Ret_Info.type_id == 3)
            {
                Temptext = 37225;
            }
            UITipManager.Instance().ShowPopupsById(Temptext);
            // type_id is stored as the day's donation state, replacing the is_donate value from
            // the detail reply.
            TodayIsDonate = Ret_Info.type_id;
            CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateMembernList, null);
            CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateDonateData, null);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(Ret_Info.ret_code);
        }
    }


    /// <summary>
    /// 膜拜奖励领取请求返回
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_FETCH_BE_ADMIRE_REWARD(ProtobufCommand comm)
    {
        RetFetchBeAdmire Ret_Info = (RetFetchBeAdmire)comm.Object;
        if (Ret_Info.ret_code == 0)
        {
            // Success only shows tip 40139 for 3 seconds; no local value changes.
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40139), 3.0f);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(Ret_Info.ret_code);
        }
    }


    /// <summary>
    /// 踢出请求
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_KICK_FACTION(ProtobufCommand comm)
    {
        RetKickFaction Ret_Info = (RetKickFaction)comm.Object;
        if (Ret_Info.ret_code == 0)
        {
            UITipManager.Instance().ShowPopupsById(37220);
            // Instead of removing the kicked member locally, a fresh detail request is sent. Its
            // reply rebuilds the member list, the rank lists and the dictionary.
            ROOTSYSTEM_CS_FACTION_DETAIL_INFO();
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(Ret_Info.ret_code);
        }
    }

    /// <summary>
    /// 脱离返回请求
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_LEAVE_FACTION(ProtobufCommand comm)
    {
        RetLeaveFaction Ret_Info = (RetLeaveFaction)comm.Object;
        if (Ret_Info.ret_code == 0)
        {
            UITipManager.Instance().ShowPopupsById(37222);
            // The delete event is raised before the window closes. Cached member data stays in
            // place until a later detail or create reply replaces it.
            CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateDelFaction, null);

            // The alliance window is closed only when IsOpen reports it as open.
            if (UIManager.Instance().IsOpen(WinID.UnionPanel))
            {
                UIManager.Instance().CloseWindow(WinID.UnionPanel);
            }


        }
        else
        {
            UITipManager.Instance().ShowPopupsById(Ret_Info.ret_code);
        }
    }


    /// <summary>
    /// 转让盟主返回
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_TRANS_LEADER(ProtobufCommand comm)
    {
        RetTransLeader Ret_Info = (RetTransLeader)comm.Object;
        if (Ret_Info.ret_code == 0)
        {
            // This handler only shows tip 37206 and raises JL_UpdateOfficiaInfo. Member positions
            // change locally only through the member-update handler's position case.
            UITipManager.Instance().ShowPopupsById(37206);
            CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateOfficiaInfo, null);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(Ret_Info.ret_code);
        }
    }

    /// <summary>
    /// 设置副盟主返回
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_SET_VICE_LEADER(ProtobufCommand comm)
    {
        RetSetViceLeader Ret_Info = (RetSetViceLeader)comm.Object;
        if (Ret_Info.ret_code == 0)
        {
            // Only a tip is shown, and the rank lists are not rebuilt here. The elder and member
            // replies below follow the same pattern.
            UITipManager.Instance().ShowPopupsById(37208);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(Ret_Info.ret_code);
        }

    }

    /// <summary>
    /// 设置长老返回
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_SET_ELDERS(ProtobufCommand comm)
    {
        RetSetElders Ret_Info = (RetSetElders)comm.Object;
        if (Ret_Info.ret_code == 0)
        {
            UITipManager.Instance().ShowPopupsById(37210);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(Ret_Info.ret_code);
        }

    }


    /// <summary>
    /// 普通成员返回
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_SET_MEMBER(ProtobufCommand comm)
    {
        RetSetMember Ret_Info = (RetSetMember)comm.Object;
        if (Ret_Info.ret_code == 0)
        {
            // Success shows tip 40140 for 3 seconds through ShowText rather than a popup id.
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40140), 3.0f);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(Ret_Info.ret_code);
        }
    }



    /// <summary>
    /// 同步联盟信息
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_UPDATE_FACTION_INFO(ProtobufCommand comm)
    {
        UpdateFactionInfo Ret_Info = (UpdateFactionInfo)comm.Object;
        // Applies field-by-field changes to MySelfLeagueData. Each update_info item names one
        // field by type_id and carries its value in int_val, except the notice, which uses
        // str_val.
        switch (Ret_Info.update_type)
        {
            case FactionUpdateType.faction_update_type_update:
                for (int i = 0; i < Ret_Info.update_info.Count; i++)
                {
                    switch (Ret_Info.update_info[i].type_id)
                    {
                        // buy_num items are accepted and ignored, as are type ids not listed in
                        // this switch.
                        case FactionInfoType.faction_info_type_buy_num:
                            break;
                        case FactionInfoType.faction_info_type_icon_id:
                            MySelfLeagueData.LeagueIconType = Ret_Info.update_info[i].int_val;
                            break;
                        case FactionInfoType.faction_info_type_apply_lvl:
                            MySelfLeagueData.ApplyLeaguelvLimit = Ret_Info.update_info[i].int_val;
                            break;
                        case FactionInfoType.faction_info_type_occupy_num:
                            MySelfLeagueData.LeagueOccupyNum = Ret_Info.update_info[i].int_val;
                            break;
                        case FactionInfoType.faction_info_type_notice:
                            MySelfLeagueData.LeagueNotice = Ret_Info.update_info[i].str_val;
                            break;
                        case FactionInfoType.faction_info_type_contribution:
                            MySelfLeagueData.LeagueaTodayAtive = Ret_Info.update_info[i].int_val;
                            break;
                        case FactionInfoType.faction_info_type_allcontribution:
                            MySelfLeagueData.LeagueaAllAtive = Ret_Info.update_info[i].int_val;
                            break;
                        case FactionInfoType.faction_info_type_curcontribution:
                            MySelfLeagueData.NowLeagueActive = Ret_Info.update_info[i].int_val;
                            break;
                        case FactionInfoType.faction_info_type_level:
                            MySelfLeagueData.LeagueLv = Ret_Info.update_info[i].int_val;
                            // A level change also makes LeagueFightDatamanage run GetOfficiaData,
                            // after the new level has been stored.
                            MonoSingleton<LeagueFightDatamanage>.instance.GetOfficiaData();
                            break;
                        case FactionInfoType.faction_info_type_time:
                            MySelfLeagueData.DestoryLeagueTime = Ret_Info.update_info[i].int_val;
                            break;
                    }
                }
                break;
            // A deletion-type update changes nothing here.
            case FactionUpdateType.faction_update_type_del:
                break;
        }
        // The list event is raised for every reply, including deletion and empty ones.
        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateFactionList, null);
    }


    /// <summary>
    /// 同步成员信息
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_UPDATE_FACTION_MEMBER_INFO(ProtobufCommand comm)
    {
        UpdateFactionMemberInfo Ret_Info = (UpdateFactionMemberInfo)comm.Object;
        switch (Ret_Info.update_type)
        {
            case FactionUpdateType.faction_update_type_update:
                for (int i = 0; i < Ret_Info.update_info.Count; i++)
                {
                    RoleMemberInfo TempMemberInfo = null;
                    // Updates for a league_id that is not in LeagueMemberDictionary are skipped.
                    // The entry found is the same object held in LeagueMemberList, so the change
                    // shows in both without re-adding it.
                    if (LeagueMemberDictionary.TryGetValue(Ret_Info.update_info[i].league_id, out TempMemberInfo))
                    {
                        switch (Ret_Info.update_info[i].type_id)
                        {
                            case FactionMemberInfoType.faction_member_info_type_level:
                                TempMemberInfo.RoleLv = Ret_Info.update_info[i].int_val;
                                break;
                            case FactionMemberInfoType.faction_member_info_type_last_login_time:
                                TempMemberInfo.RoleLoganTime = Ret_Info.update_info[i].int_val;
                                break;
                            case FactionMemberInfoType.faction_member_info_type_position:
                                // A position change rebuilds all three rank lists from the member
                                // list and raises JL_UpdateOfficiaInfo, once per such item in the
                                // reply.
                                TempMemberInfo.RolePosType = Ret_Info.update_info[i].int_val;
                                UpdatOfficialLeagueData();
                                break;
                            case FactionMemberInfoType.faction_member_info_type_vip_lev:
                                TempMemberInfo.RoleVIP = Ret_Info.update_info[i].int_val;
                                break;
                            case FactionMemberInfoType.faction_member_info_type_contribution:
                                TempMemberInfo.RoleaTodayAtive = Ret_Info.update_info[i].int_val;
                                break;
                            case FactionMemberInfoType.faction_member_info_type_allcontribution:
                                TempMemberInfo.RoleaAllAtive = Ret_Info.update_info[i].int_val;
                                break;
                            case FactionMemberInfoType.faction_member_info_type_office:
                                TempMemberInfo.LeagueFightOfficiaType = Ret_Info.update_info[i].int_val;
                                // Office changes call GetOfficiaData after the new value has been
                                // stored.
                                MonoSingleton<LeagueFightDatamanage>.instance.GetOfficiaData();
                                break;
                        }
                    }
                }
                break;
            // Each deleted id is checked in the dictionary first, then found in the list by a
            // linear scan.
            case FactionUpdateType.faction_update_type_del:
                for (int i = 0; i < Ret_Info.update_info.Count; i++)
                {
                    if (LeagueMemberDictionary.ContainsKey(Ret_Info.update_info[i].league_id))
                    {
                        for (int j = 0; j < LeagueMemberList.Count; j++)
                        {
                            if (LeagueMemberList[j].RoleID == Ret_Info.update_info[i].league_id)
                            {
                                // If the deleted member is the signed-in player, the delete event
                                // fires before the entry is removed.
                                if (LeagueMemberList[j].RoleID == MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id)
                                {
                                    CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateDelFaction, null);
                                }
                                // Removal is by object, and the scan stops right after it, so
                                // removing inside the loop never skips an entry. The dictionary
                                // entry is removed at the same point, keeping both collections in
                                // step.
                                LeagueMemberList.Remove(LeagueMemberList[j]);
                                LeagueMemberDictionary.Remove(Ret_Info.update_info[i].league_id);
                                // The rank lists are rebuilt after the member is removed, so the
                                // departing member's rank leaves them at once.
                                UpdatOfficialLeagueData();
                                break;
                            }
                        }
                    }
                }
                break;
        }
        // Raised once per reply, after all items have been applied.
        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateMembernList, null);
    }

    /// <summary>
    /// 联盟加入成员
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_ADD_FACTION_MEMBER(ProtobufCommand comm)
    {
        RetFactionAddMember Ret_Info = (RetFactionAddMember)comm.Object;
    }

    /// <summary>
    /// 联盟信息设置
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_SET_FACTION_INFO(ProtobufCommand comm)
    {
        RetSetFactionInfo Ret_Info = (RetSetFactionInfo)comm.Object;
    }

    /// <summary>
    /// 设置联盟公告回调
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_SET_FACTION_NOTICE(ProtobufCommand comm)
    {
        RetSetFactionNotice Ret_Info = (RetSetFactionNotice)comm.Object;
        if (Ret_Info.ret_code == 0)
        {
            UITipManager.Instance().ShowPopupsById(37214);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(Ret_Info.ret_code);
        }
    }

    /// <summary>
    /// 刷新联盟商店请求
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_FRESH_FACTION_SHOP(ProtobufCommand comm)
    {
        RetFreshFactionShop Ret_Info = (RetFreshFactionShop)comm.Object;
    }

    /// <summary>
    /// 更新联盟贡献点
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_UPDATE_FACTION_COIN(ProtobufCommand comm)
    {
        UpdateFactionCoin Ret_Info = (UpdateFactionCoin)comm.Object;
        // The coin value overwrites NowMyActive, the same field the detail reply fills from
        // league_active. No event is raised, so panels see the value only when they next read the
        // field.
        this.MySelfLeagueData.NowMyActive = Ret_Info.coin;
    }

    /// <summary>
    /// 联盟副本次数信息
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_FACTION_FB_INFO(ProtobufCommand comm)
    {
        RetFactionFbInfo Ret_Info = (RetFactionFbInfo)comm.Object;
    }

    /// <summary>
    /// 购买联盟副本请求
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_BUY_FACTION_FB_NUM(ProtobufCommand comm)
    {
        RetBuyFactionFbNum Ret_Info = (RetBuyFactionFbNum)comm.Object;
    }


    /// <summary>
    /// 联盟邀请加入返回
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_FACTION_INVITE(ProtobufCommand comm)
    {
        RetFactionInvite Ret_Info = (RetFactionInvite)comm.Object;
    }


    //联盟占星信息
    private void ROOTSYSTEM_SC_FACTION_OCCUPY_INFO(ProtobufCommand comm)
    {
        RetFactionOccupyInfo Ret_Info = (RetFactionOccupyInfo)comm.Object;
    }

    //联盟占星奖励
    private void ROOTSYSTEM_SC_FETCH_OCCUPY_REWARD(ProtobufCommand comm)
    {
        RetFetchOccupyReward Ret_Info = (RetFetchOccupyReward)comm.Object;
    }

    //联盟占星驻守
    private void ROOTSYSTEM_SC_FACTION_GARRISON(ProtobufCommand comm)
    {
        RetFactionGarrison Ret_Info = (RetFactionGarrison)comm.Object;
    }

    //联盟占星挑战
    private void ROOTSYSTEM_SC_OCCUPY_CHALLENGE(ProtobufCommand comm)
    {
        WarOperateReturn Ret_Info = (WarOperateReturn)comm.Object;
    }

    //加入联盟申请列表
    private void ROOTSYSTEM_SC_FACTION_REQLIST(ProtobufCommand comm)
    {
        RetFactionReqInfo Ret_Info = (RetFactionReqInfo)comm.Object;
        if (Ret_Info.ret_code == 0)
        {
            // The applicant list is rebuilt from member on success and on failure alike.
            // Applicants carry only identity, level, VIP, power and login fields, with no activity
            // or position.
            ApplyMyLeagueMemberList.Clear();
            //申请列表信息
            for (int i = 0; i < Ret_Info.member.Count; i++)
            {
                RoleMemberInfo TempPlayerInfo = new RoleMemberInfo();
                TempPlayerInfo.RoleID = Ret_Info.member[i].league_id;    //角色id
                TempPlayerInfo.RoleName = Ret_Info.member[i].league_name;    //角色名字
                TempPlayerInfo.RoleLv = Ret_Info.member[i].league_level;    //角色等级
                TempPlayerInfo.RoleIconType = Ret_Info.member[i].league_icon;    //角色icon
                TempPlayerInfo.RoleVIP = Ret_Info.member[i].vip_level;    //角色VIP等级
                TempPlayerInfo.RoleFightAtt = Ret_Info.member[i].power;    //战力
                TempPlayerInfo.RoleLoganTime = Ret_Info.member[i].last_login_time;    //最后在线时间
                ApplyMyLeagueMemberList.Add(TempPlayerInfo);
            }
            //成员变化信息
            bool isRedPoint = false;
            // Each add_member entry not already in the dictionary is appended to the member list
            // and dictionary, LeagueNowNum goes up by one, and isRedPoint becomes true. The rank
            // lists are not rebuilt for these entries here.
            for (int i = 0; i < Ret_Info.add_member.Count; i++)
            {
                // The dictionary check skips ids already present. For example, three add_member
                // entries of which one is already known add two members and raise LeagueNowNum by
                // 2.
                if (!LeagueMemberDictionary.ContainsKey(Ret_Info.add_member[i].league_id))
                {
                    RoleMemberInfo TempPlayerInfo = new RoleMemberInfo();
                    TempPlayerInfo.RoleID = Ret_Info.add_member[i].league_id;    //角色id
                    TempPlayerInfo.RoleName = Ret_Info.add_member[i].league_name;    //角色名字
                    TempPlayerInfo.RoleLv = Ret_Info.add_member[i].league_level;    //角色等级
                    TempPlayerInfo.RoleIconType = Ret_Info.add_member[i].league_icon;    //角色icon
                    TempPlayerInfo.RoleVIP = Ret_Info.add_member[i].vip_level;    //角色VIP等级

                    TempPlayerInfo.RoleaTodayAtive = Ret_Info.add_member[i].today_active;    //个人今日贡献度

                    TempPlayerInfo.RoleLoganTime = Ret_Info.add_member[i].last_login_time;  //登录时间

                    TempPlayerInfo.RolePosType = Ret_Info.add_member[i].pos;    //角色职位
                    TempPlayerInfo.RoleaWeekAtive = Ret_Info.add_member[i].week_active;    //个人周活跃
                    TempPlayerInfo.RoleaMouthAtive = Ret_Info.add_member[i].mouth_active;    //个人月活跃

                    TempPlayerInfo.RoleFightAtt = Ret_Info.add_member[i].power;    //战力

                    TempPlayerInfo.RoleaAllAtive = Ret_Info.add_member[i].all_active;    //个人累计贡献度

                    TempPlayerInfo.LeagueFightOfficiaType = Ret_Info.add_member[i].office;    //军团战职务类型

                    LeagueMemberList.Add(TempPlayerInfo);
                    LeagueMemberDictionary.Add(TempPlayerInfo.RoleID, TempPlayerInfo);
                    MySelfLeagueData.LeagueNowNum += 1;
                    isRedPoint = true;
                }
            }
            // Sorted once, after all additions.
            SortData();

            // When isApply is set, the flag is cleared and the list is requested again at once.
            // The apply event is then raised while handling that second reply instead of this one.
            // Clearing the flag first stops the second reply from requesting a third time.
            if (isApply)
            {
                isApply = false;
                this.ROOTSYSTEM_CS_FACTION_REQLIST();
            }
            else
            {
                // isRedPoint travels as the event argument. It is true only if this reply added at
                // least one new member.
                CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateApplyFactionInfo, isRedPoint);
            }
        }
        else
        {
            // On failure the error tip appears, but the applicant list is still rebuilt from the
            // reply's member entries. add_member is not read, and no apply event is raised.
            UITipManager.Instance().ShowPopupsById(Ret_Info.ret_code);

            ApplyMyLeagueMemberList.Clear();

            //申请列表信息
            for (int i = 0; i < Ret_Info.member.Count; i++)
            {
                RoleMemberInfo TempPlayerInfo = new RoleMemberInfo();
                TempPlayerInfo.RoleID = Ret_Info.member[i].league_id;    //角色id
                TempPlayerInfo.RoleName = Ret_Info.member[i].league_name;    //角色名字
                TempPlayerInfo.RoleLv = Ret_Info.member[i].league_level;    //角色等级
                TempPlayerInfo.RoleIconType = Ret_Info.member[i].league_icon;    //角色icon
                TempPlayerInfo.RoleVIP = Ret_Info.member[i].vip_level;    //角色VIP等级
                TempPlayerInfo.RoleFightAtt = Ret_Info.member[i].power;    //战力
                TempPlayerInfo.RoleLoganTime = Ret_Info.member[i].last_login_time;    //最后在线时间
                ApplyMyLeagueMemberList.Add(TempPlayerInfo);
            }
        }
        //小红点刷新 加入申请联盟
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
        // The main-screen prompt event and the clearing of the faction-request prompt run after
        // every reply, success or failure.
        MonoSingleton<UserDataManager>.Instance().SetPromptDataOut(Tips_Type.tips_type_faction_req);

    }

    //联盟升级
    private void ROOTSYSTEM_SC_UPLEVEL_FACTION(ProtobufCommand comm)
    {
        RetUpLevelFaction Ret_Info = (RetUpLevelFaction)comm.Object;
        if (Ret_Info.ret_code == 0)
        {
            // Success shows tip 40141 and raises the level-up event. The stored level itself
            // changes only through the faction-update or detail handlers.
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40141), 3.0f);
            CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateAddLvData, null);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(Ret_Info.ret_code);
        }
    }

    //清空申请列表信息
    private void ROOTSYSTEM_SC_FACTION_REFUSE_ALLREQ(ProtobufCommand comm)
    {
        // Uses the same reply type as the apply list. On success only the applicant list is
        // emptied, and the apply event receives false. A failure is ignored with no tip.
        RetFactionReqInfo Ret_Info = (RetFactionReqInfo)comm.Object;
        if (Ret_Info.ret_code == 0)
        {
            ApplyMyLeagueMemberList.Clear();
            CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateApplyFactionInfo, false);
        }
    }


    /// <summary>
    /// 查看联盟详细信息返回
    /// </summary>
    /// <param name="comm"></param>
    private void ROOTSYSTEM_SC_LOOK_FACTION_INFO(ProtobufCommand comm)
    {
        RetLookFactionInfo Ret_Info = (RetLookFactionInfo)comm.Object;
        if (Ret_Info.ret_code == 0)
        {
            // The league being viewed is passed with the event and not stored in any cache, so
            // AllLeagueDictionary and MySelfLeagueData stay unchanged.
            LeagueInfo TempInfo = new LeagueInfo();
            TempInfo.LeagueID = Ret_Info.info.faction_id;    //联盟id
            TempInfo.LeagueName = Ret_Info.info.faction_name;    //联盟名字
            TempInfo.LeagueLeaderName = Ret_Info.info.leader_name;    //盟主名字
            TempInfo.LeagueNowNum = Ret_Info.info.member_num;    //联盟人数
            TempInfo.LeagueLv = Ret_Info.info.faction_level;    //联盟等级 
            TempInfo.LeagueaAllAtive = Ret_Info.info.all_active;    //联盟总活跃
            TempInfo.LeagueaTodayAtive = Ret_Info.info.today_active;    //今日活跃
            TempInfo.LeagueIconType = Ret_Info.info.icon_id;    //icon类型
            TempInfo.ApplyLeaguelvLimit = Ret_Info.info.apply_lvl;    //加入等级限制
            TempInfo.LeagueNotice = Ret_Info.info.faction_notice;    //联盟公告
            TempInfo.NowMyActive = Ret_Info.info.league_active;    //当前军团战活跃
            TempInfo.NowLeagueActive = Ret_Info.info.cur_all_active;    //当前累计活跃度
            TempInfo.LeagueOccupyNum = Ret_Info.info.occupy_num;    //占领数量
            CSystemEventManager.Trigger<object>(ESystemEventType.JL_FindLeagueInfo, TempInfo);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(Ret_Info.ret_code);
        }
    }

    /// <summary>
    /// 成员列表排序
    /// </summary>
    void SortData()
    {
        // Orders members for display. Members whose RoleLoganTime is -1 come first, ordered among
        // themselves by RoleaAllAtive from high to low, and the rest follow by RoleLoganTime from
        // high to low. For example, (-1, total 50), (300), (-1, total 80), (500) sorts to (-1,
        // 80), (-1, 50), (500), (300).
        LeagueMemberList.Sort((data_A, data_B) =>
        {
            if (data_A.RoleLoganTime == -1 && data_B.RoleLoganTime == -1)
            {
                return data_B.RoleaAllAtive.CompareTo(data_A.RoleaAllAtive);

            }
            else if (data_A.RoleLoganTime == -1)
            {
                // With A at -1 and B at, say, 300, B.CompareTo(A) is positive, and negating it
                // puts A first.
                return -data_B.RoleLoganTime.CompareTo(data_A.RoleLoganTime);
            }
            else if (data_B.RoleLoganTime == -1)
            {
                // With B at -1 and A at 300, (-1).CompareTo(300) is negative, and negating it puts
                // B first.
                return -data_B.RoleLoganTime.CompareTo(data_A.RoleLoganTime);
            }
            else
            {
                // Larger login values come first because B is compared to A. Equal values compare
                // as 0, and List.Sort is not stable, so tied members may swap places between
                // sorts.
                return data_B.RoleLoganTime.CompareTo(data_A.RoleLoganTime);
            }
        });
    }



    //搜寻联盟请求
    public void ROOTSYSTEM_CS_FIND_FACTION(int LeagueID, string Name)
    {
        // Both the id and the name are sent. The reply holds a single league, which replaces
        // FindLeagueDataList.
        ReqFindFaction MessageData = new ReqFindFaction();
        MessageData.faction_id = LeagueID;
        MessageData.faction_name = Name;
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_FIND_FACTION);
    }


    //查看联盟详细信息
    public void ROOTSYSTEM_CS_LOOK_FACTION_INFO(int LeagueID)
    {
        // The reply is handed to listeners through JL_FindLeagueInfo and is not cached.
        ReqLookFactionInfo MessageData = new ReqLookFactionInfo();
        MessageData.faction_id = LeagueID;
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_LOOK_FACTION_INFO);
    }


    //联盟升级
    public void ROOTSYSTEM_CS_UPLEVEL_FACTION()
    {
        // Sends an empty request body. The reply shows a tip and raises JL_UpdateAddLvData.
        ReqUpLevelFaction MessageData = new ReqUpLevelFaction();
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_UPLEVEL_FACTION);
    }

    /// <summary>
    /// 设置联盟公告
    /// </summary>
    /// <param name="Content">公告</param>
    public void ROOTSYSTEM_CS_SET_FACTION_NOTICE(string Content)
    {
        // Content is sent as given; no length or empty check is made here.
        ReqSetFactionNotice MessageData = new ReqSetFactionNotice();
        MessageData.notice = Content;
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_SET_FACTION_NOTICE);
    }

    //膜拜奖励领取请求
    public void ROOTSYSTEM_CS_FETCH_BE_ADMIRE_REWARD()
    {
        // Sends an empty body. On success the reply shows tip 40139.
        ReqFetchBeAdmire MessageData = new ReqFetchBeAdmire();
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_FETCH_BE_ADMIRE_REWARD);
    }

    //膜拜请求
    public void ROOTSYSTEM_CS_FACTION_ADMIRE(int type_id)
    {
        // type_id is sent as is. The reply's type_id selects the tip and becomes TodayIsDonate.
        ReqFactionAdmire MessageData = new ReqFactionAdmire();
        MessageData.type_id = type_id;
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_FACTION_ADMIRE);

    }


    //转让盟主请求
    public void ROOTSYSTEM_CS_TRANS_LEADER(int LeagueID)
    {
        // LeagueID is the member's id, sent as league_id, for the member who takes over the leader
        // role.
        ReqTransLeader MessageData = new ReqTransLeader();
        MessageData.league_id = LeagueID;
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_TRANS_LEADER);
    }


    /// <summary>
    /// 设置副盟主请求
    /// </summary>
    public void ROOTSYSTEM_CS_SET_VICE_LEADER(int LeagueID, int old_league_id)
    {
        // old_league_id is sent alongside the new id; neither value is checked on this side.
        ReqSetViceLeader MessageData = new ReqSetViceLeader();
        MessageData.league_id = LeagueID;
        MessageData.old_league_id = old_league_id;
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_SET_VICE_LEADER);
    }

    //设置普通成员
    public void ROOTSYSTEM_CS_SET_MEMBER(int LeagueID)
    {
        // Sends the member's id. On success the reply shows tip 40140.
        ReqSetMember MessageData = new ReqSetMember();
        MessageData.league_id = LeagueID;
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_SET_MEMBER);
    }

    //设置长老
    public void ROOTSYSTEM_CS_SET_ELDERS(int LeagueID, int old_league_id)
    {
        // Same two-id shape as the vice-leader request, under the elders command.
        ReqSetElders MessageData = new ReqSetElders();
        MessageData.league_id = LeagueID;
        MessageData.old_league_id = old_league_id;
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_SET_ELDERS);
    }


    //同意加入申请
    public void ROOTSYSTEM_CS_FACTION_AGREE_REQ(int LeagueID)
    {
        // The reply is routed to the apply-list handler, which rebuilds the applicant list and
        // adds any member found in add_member.
        ReqAgreeFaction MessageData = new ReqAgreeFaction();
        MessageData.league_id = LeagueID;
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_FACTION_AGREE_REQ);
    }


    //拒绝申请请求
    public void ROOTSYSTEM_CS_FACTION_REFUSE_REQ(int LeagueID)
    {
        // Uses the same ReqAgreeFaction body as the agree request; only the command value differs.
        // The reply also goes to the apply-list handler.
        ReqAgreeFaction MessageData = new ReqAgreeFaction();
        MessageData.league_id = LeagueID;
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_FACTION_REFUSE_REQ);
    }


    //请求 申请加入军团列表
    public void ROOTSYSTEM_CS_FACTION_REQLIST()
    {
        // Sends an empty body. If isApply is true when the reply arrives, the handler requests the
        // list once more.
        ReqFactionReqInfo MessageData = new ReqFactionReqInfo();

        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_FACTION_REQLIST);
    }

    //清除申请列表
    public void ROOTSYSTEM_CS_FACTION_REFUSE_ALLREQ()
    {
        // The integer 0 is passed as the message object for this request.
        MonoSingleton<NetworkManager>.Instance().SendMessage(0, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_FACTION_REFUSE_ALLREQ);
    }

    /// <summary>
    /// 请求联盟列表
    /// </summary>
    /// <param name="PageNum">页码</param>
    public void ROOTSYSTEM_CS_FACTION_LIST(int PageNum)
    {
        // PageNum is sent as page. The reply appends to the cached lists, so call
        // ClearAllLeagueData first when starting again from page 1.
        ReqFactionList MessageData = new ReqFactionList();
        MessageData.page = PageNum;
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_FACTION_LIST);
    }

    /// <summary>
    /// 加入联盟
    /// </summary>
    /// <param name="Faction_id">军团id</param>
    public void ROOTSYSTEM_CS_JOIN_FACTION(int Faction_id)
    {
        // On success, the league id is added to the pending list and the matching search or
        // ranking entry is marked as applied.
        ReqJoinFaction MessageData = new ReqJoinFaction();
        MessageData.faction_id = Faction_id;
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_JOIN_FACTION);
    }

    public void ROOTSYSTEM_CS_FACTION_REMOVE_REQ(int Faction_id)
    {
        // Reuses the join request body with the remove command. The reply clears the applied mark.
        ReqJoinFaction MessageData = new ReqJoinFaction();
        MessageData.faction_id = Faction_id;
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_FACTION_REMOVE_REQ);
    }

    /// <summary>
    /// 踢出请求
    /// </summary>
    /// <param name="RoleID">角色ID</param>
    public void ROOTSYSTEM_CS_KICK_FACTION(int RoleID)
    {
        // On success, the reply handler re-requests the detail info instead of editing the member
        // list.
        ReqKickFaction MessageData = new ReqKickFaction();
        MessageData.kick_league_id = RoleID;
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_KICK_FACTION);
    }


    /// <summary>
    /// 脱离 退出联盟
    /// </summary>
    public void ROOTSYSTEM_CS_LEAVE_FACTION()
    {
        // Sends an empty body. Local member data is not cleared when the reply succeeds.
        ReqLeaveFaction MessageData = new ReqLeaveFaction();
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_LEAVE_FACTION);
    }

    /// <summary>
    /// 创建联盟
    /// </summary>
    /// <param name="ID">ICON ID</param>
    /// <param name="Name">军团名字</param>
    public void ROOTSYSTEM_CS_CREATE_FACTION(int ID, string Name)
    {
        // Name and icon id are sent as given. On success, the handler replaces MySelfLeagueData
        // and the member list with the new alliance.
        ReqCreateFaction MessageData = new ReqCreateFaction();
        MessageData.faction_name = Name;
        MessageData.faction_icon_id = ID;

        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_CREATE_FACTION);
    }


    /// <summary>
    /// 请求联盟详细信息
    /// </summary>
    public void ROOTSYSTEM_CS_FACTION_DETAIL_INFO()
    {
        // The reply replaces the player's alliance data, member list, rank lists and bless data.
        // It also updates three other managers even when it carries an error code.
        ReqFactionInfo MessageData = new ReqFactionInfo();
        MonoSingleton<NetworkManager>.Instance().SendMessage(MessageData, (ushort)CmdMainType.CMD_FACTION, (ushort)CmdFactionType.SC_FACTION_DETAIL_INFO);
    }

    /// <summary>
    /// 统计联盟活跃数
    /// </summary>
    /// <returns></returns>
    public int GetLeagueActiveNum()
    {
        // Counts members whose contribution today is above zero. For example, contributions [0, 5,
        // 12, 0] give 2, and an empty member list gives 0.
        int TempNum = 0;
        for (int i = 0; i < LeagueMemberList.Count; i++)
        {
            if (LeagueMemberList[i].RoleaTodayAtive > 0)
            {
                TempNum++;
            }
        }
        return TempNum;
    }

    /// <summary>
    /// 清除所有的缓存联盟数据
    /// </summary>
    public void ClearAllLeagueData()
    {
        // Empties both league caches and the PvP manager's league ranking list, which
        // AddLeagueRankingData fills from the same replies, so all three start over together.
        AllLeagueDictionary.Clear();
        AllLeagueList.Clear();
        MonoSingleton<PvpDataManager>.instance.RankList_League.Clear();
    }


    /// <summary>
    /// 添加联盟排行榜数据
    /// </summary>
    /// <param name="TempData"></param>
    void AddLeagueRankingData(LeagueInfo TempData)
    {
        // Builds one league-ranking row. Its icon comes from LeagueIconType, and its name from
        // SetRankName with an empty first argument plus the current and maximum member counts.
        RankingListData TempRankingData = new RankingListData(AllRankType.Ranking_League);
        TempRankingData.Ranking_Icon = TempData.LeagueIconType;
        TempRankingData.SetRankName(string.Empty, TempData.LeagueName, TempData.LeagueNowNum, TempData.LeagueMaxNum);

        // The ranking value is the league level, not its activity. Activity appears only in the
        // tip text, formatted from text 4022 with the league's total activity.
        TempRankingData.Ranking_Value = TempData.LeagueLv;
        TempRankingData.Ranking_ValueTips = string.Format(Config.instance.GetTextById(4022), TempData.LeagueaAllAtive);

        MonoSingleton<PvpDataManager>.instance.RankList_League.Add(TempRankingData);
    }

    /// <summary>
    /// 更新军盟官员信息
    /// </summary>
    public void UpdatOfficialLeagueData()
    {
        // Rebuilds the three rank lists from scratch out of LeagueMemberList, so they match the
        // members' position codes at the time of the call. For example, members with codes 1, 3,
        // 4, 3 give one leader, no vice leader and two elders.
        this.LeaderData.Clear();
        this.ViceLeaderData.Clear();
        this.ElderData.Clear();
        for (int i = 0; i < LeagueMemberList.Count; i++)
        {
            //盟主数据
            if (LeagueMemberList[i].RolePosType == 1)
            {
                LeaderData.Add(LeagueMemberList[i].RoleID);
            }
            //副盟主数据
            if (LeagueMemberList[i].RolePosType == 2)
            {
                ViceLeaderData.Add(LeagueMemberList[i].RoleID);
            }
            //长老数据
            if (LeagueMemberList[i].RolePosType == 3)
            {
                ElderData.Add(LeagueMemberList[i].RoleID);
            }
        }
        // JL_UpdateOfficiaInfo fires on every rebuild, so a reply with several position changes
        // raises it several times.
        CSystemEventManager.Trigger<object>(ESystemEventType.JL_UpdateOfficiaInfo, null);
    }
}
