/*
 * Holds the client-side state for a family of in-game activities and exchanges their messages with
 * the server. Init registers one handler per server-to-client command and then calls InitData,
 * which rebuilds the reward lists from config tables. Each public ROOTSYSTEM_CS_* method sends a
 * request, and the matching private ROOTSYSTEM_SC_* handler later copies the reply into the shared
 * fields and lists. Handlers then recompute per-entry states, re-sort the affected list in place
 * and raise CSystemEventManager events so views can redraw. Views that hold indexes into these
 * lists should re-read them after each event, because sorting changes their order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using cmd;
using HeroEraProto;
using Sellelio.Unity.Net.Client;

/// <summary>
/// 活动管理数据
/// </summary>
public class ActivityDataManage : MonoSingleton<ActivityDataManage> {

    #region -- 有参数 --

    /// <summary>
    /// 充值活动数据
    /// </summary>
    public List<ActivityData> ActivityDataList = new List<ActivityData>();
    /// <summary>
    /// 招贤馆
    /// </summary>
    public List<HeroRecruit> HeroRecruitList = new List<HeroRecruit>();
    /// <summary>
    /// 节日活动
    /// </summary>
    public List<Holiday> HolidayList = new List<Holiday>();
    /// <summary>
    /// 射击活动
    /// </summary>
    public List<ShootData> ShootList = new List<ShootData>();
    /// <summary>
    /// 射击奖励
    /// </summary>
    public List<ShootReward> ShootRewardList = new List<ShootReward>();
    /// <summary>
    /// 排行
    /// </summary>
    public List<WaBaoRankData> ShootRankList = new List<WaBaoRankData>();
    /// <summary>
    /// 每日充值活动
    /// </summary>
    public List<RechargeData> RechargeList = new List<RechargeData>();
    /// <summary>
    /// 节日兑换表
    /// </summary>
    public List<HolidayConvert> HolidayConvertList = new List<HolidayConvert>();
    /// <summary>
    /// 限时活动表
    /// </summary>
    public List<ActivityTabBtn> ActivityList = new List<ActivityTabBtn>();
    /// <summary>
    /// 活动数据集合
    /// </summary>
    public Dictionary<ActiveType, List<Activity>> ActivityDataDic = new Dictionary<ActiveType, List<Activity>>();
    /// <summary>
    /// 许愿池物品
    /// </summary>
    public Dictionary<int, WillWishData> WishWillDictionary = new Dictionary<int, WillWishData>();
    /// <summary>
    /// 展示物品
    /// </summary>
    public List<int> AskServerWishList = new List<int>();
    /// <summary>
    /// 选中物品
    /// </summary>
    public List<int> SelectWishList = new List<int>();
    /// <summary>
    /// 幸运转盘数据表
    /// </summary>
    public List<LuckyZhuanPanData> LuckyPanList = new List<LuckyZhuanPanData>();
    /// <summary>
    /// 幸运转盘奖励表
    /// </summary>
    public List<LuckyZhuanPanReward> LuckyRewardList = new List<LuckyZhuanPanReward>();
    /// <summary>
    /// 幸运转盘抽取结果
    /// </summary>
    public List<LuckyPanRewardData> LuckyPanRewardList = new List<LuckyPanRewardData>();
    /// <summary>
    /// 挖宝我的记录表
    /// </summary>
    public List<WaBaoItemData> WaBaoItemList = new List<WaBaoItemData>();
    /// <summary>
    /// 排名表
    /// </summary>
    public List<WaBaoRankData> WaBaoRankList = new List<WaBaoRankData>();
    /// <summary>
    /// 挖宝半锹排名奖励表
    /// </summary>
    public List<WaBaoRankReward> WaBaoRankRewardList = new List<WaBaoRankReward>();
    /// <summary>
    /// 射击排名奖励表
    /// </summary>
    public List<WaBaoRankReward> ShootRankRewardList = new List<WaBaoRankReward>();
    /// <summary>
    ///每日好礼表
    /// </summary>
    public Dictionary<int, Property> LevelResourcesDic = new Dictionary<int, Property>();
    /// <summary>
    /// 每日好礼数据
    /// </summary>
    public List<DailyGiftsData> DailyGiftsList = new List<DailyGiftsData>();
    /// <summary>
    /// 每日好礼服务器数据
    /// </summary>
    public DailyGiftsPlayerData DailyPlayerData = new DailyGiftsPlayerData();

    #endregion

    #region 无参数

    /// <summary>
    /// Starts at 1 and is sent as shoot_mul by ROOTSYSTEM_CS_REQ_SHOOT through BatteryNum, so a
    /// shot goes out with multiplier 1 until something assigns BatteryNum.
    /// </summary>
    int m_BatteryNum = 1;
    /// <summary>
    /// 投资现在领取状态
    /// </summary>
    public bool IsBuy { get { return isBuy; } set { isBuy = value; } }
    /// <summary>
    /// Public alongside the IsBuy property, so a write through either one changes the same value.
    /// Both diamond-investment handlers set it to true only when is_invest equals 1.
    /// </summary>
    public bool isBuy = false;

    /// <summary>
    /// 累计消费
    /// </summary>
    public int BuyMoenyNum { get { return buyMoenyNum; } set { buyMoenyNum = value; } }
    /// <summary>
    /// Overwritten with total_charge_num each time the total-recharge info message arrives. No
    /// local code adds to it.
    /// </summary>
    public int buyMoenyNum = 0;
    /// <summary>
    /// 累计消费
    /// </summary>
    public int GemUseNum { get { return gemBuyNum; } set { gemBuyNum = value; } }
    /// <summary>
    /// Backs GemUseNum and is overwritten with total_consume by the total-consume info handler.
    /// </summary>
    public int gemBuyNum = 0;

    /// <summary>
    /// 已领取累计奖励天数
    /// </summary>
    public int SevenReward_AllAay { get { return sevenReward_AllAay; } set { sevenReward_AllAay = value; } }
    /// <summary>
    /// Number of seven-day rewards already claimed. SetSevenData treats list positions below this
    /// value as claimed; for example, a value of 3 marks positions 0, 1 and 2.
    /// </summary>
    public int sevenReward_AllAay = 0;
    /// <summary>
    /// 今日奖励是否领取
    /// </summary>
    public bool TodayReward_isGet { get { return todayReward_isGet; } set { todayReward_isGet = value; } }
    /// <summary>
    /// When true, SetSevenData gives no entry the claimable-today state, so every unclaimed day
    /// shows as not yet available.
    /// </summary>
    bool todayReward_isGet=false;

    /// <summary>
    /// 是否领取基金
    /// </summary>
    public bool IsAccessFund { get { return m_IsAccessFund; } set { m_IsAccessFund = value; } }
    /// <summary>
    /// Starts true. No method here assigns it apart from the IsAccessFund setter.
    /// </summary>
    bool m_IsAccessFund = true;

    /// <summary>
    /// 炮台等级
    /// </summary>
    public int BatteryNum { get { return m_BatteryNum; } set { m_BatteryNum = value; } }
    /// <summary>
    /// 射击箭数量
    /// </summary>
    public int ArrowNum { get { return m_ArrowNum; } set { m_ArrowNum = value; } }
    /// <summary>
    /// Paid arrow count, taken from shoot_count in the shoot-count reply.
    /// </summary>
    int m_ArrowNum = 0;
    /// <summary>
    /// 免费射击箭数量
    /// </summary>
    public int FreeArrowNum { get { return m_FreeArrowNum; } set { m_FreeArrowNum = value; } }
    /// <summary>
    /// Free arrow count, taken from free_num in the same reply as ArrowNum.
    /// </summary>
    int m_FreeArrowNum = 0;
    /// <summary>
    /// 射击分数
    /// </summary>
    public int ShootNum { get { return m_ShootNum; } set { m_ShootNum = value; } }
    /// <summary>
    /// Accumulated shooting score. SetShootRewardData compares it with each stage's ShootNum
    /// threshold.
    /// </summary>
    int m_ShootNum = 0;
    /// <summary>
    /// 领取奖励ID
    /// </summary>
    public int ShootRewardID { get { return m_ShootRewardID; } set { m_ShootRewardID = value; } }
    /// <summary>
    /// Highest shooting reward stage already claimed. SetShootRewardData treats stages with
    /// RewardID at or below it as claimed and only stage ShootRewardID + 1 as possibly claimable.
    /// </summary>
    int m_ShootRewardID = 0;

    /// <summary>
    /// 武将Id
    /// </summary>
    public int HeroId { get { return m_HeroId; } set { m_HeroId = value; } }
    /// <summary>
    /// Updated only when a recruit reply has record == 0.
    /// </summary>
    int m_HeroId = 0;
    /// <summary>
    /// 爱的心意值
    /// </summary>
    public int LoveValue { get { return m_LoveValue; } set { m_LoveValue = value; } }
    /// <summary>
    /// Previous love value. ROOTSYSTEM_SC_REQ_CRERUIT_HERO reads it before overwriting it, to
    /// compute the gain shown in AddValue.
    /// </summary>
    int m_LoveValue = 0;
    /// <summary>
    /// 增加心意值显示
    /// </summary>
    public string AddValue { get { return m_AddValue; } set { m_AddValue = value; } }
    /// <summary>
    /// Display text such as "+15", built by the recruit-draw handler from the difference between
    /// the new and old love values.
    /// </summary>
    string m_AddValue = "0";
    /// <summary>
    /// 是否抽取
    /// </summary>
    public bool IsExtract { get { return m_IsExtract; } set { m_IsExtract = value; } }
    /// <summary>
    /// Set to true after a successful recruit draw. No method here sets it back to false.
    /// </summary>
    bool m_IsExtract = false;

    /// <summary>
    /// 累计签到
    /// </summary>
    public int SignNum { get { return m_SignNum; } set { m_SignNum = value; } }
    /// <summary>
    /// Festival sign-in day count. The sign handler adds 1 locally on success instead of waiting
    /// for a fresh info reply.
    /// </summary>
    int m_SignNum = 0;
    /// <summary>
    /// 本日是否签到
    /// 0未签到，1签到
    /// </summary>
    public int IsSign { get { return m_IsSign; } set { m_IsSign = value; } }
    /// <summary>
    /// 0 means not signed today and 1 means signed. Only when it is 0 does the next festival entry
    /// get the claimable state 0.
    /// </summary>
    int m_IsSign = 0;
    /// <summary>
    /// 领取累计奖励记录
    /// </summary>
    public List<int> IsGetReward { get { return m_IsGetReward; } set { m_IsGetReward = value; } }
    /// <summary>
    /// Per-day claim states indexed by day minus one. A successful ROOTSYSTEM_SC_REQ_DAYS reply
    /// writes 2 at that index.
    /// </summary>
    List<int> m_IsGetReward = new List<int>();
    /// <summary>
    /// 累计充值天数
    /// </summary>
    public int RechargeNum { get { return m_RechargeNum; } set { m_RechargeNum = value; } }
    /// <summary>
    /// Total recharge days, taken from total_day only when the reply's ret_code is 0.
    /// </summary>
    int m_RechargeNum = 0;
    /// <summary>
    /// 累计充值金额
    /// </summary>
    public int RechargeMoney { get { return m_RechargeMoney; } set { m_RechargeMoney = value; } }
    /// <summary>
    /// Written by two handlers: from nday_money in the days-recharge reply, and from total_money in
    /// the today-charge update.
    /// </summary>
    int m_RechargeMoney = 0;
    /// <summary>
    /// 准备消费
    /// </summary>
    public int PrepraTime { get { return m_PrepraTime; } set { m_PrepraTime = value; } }
    /// <summary>
    /// Copied from get_time in both prepare-consume replies.
    /// </summary>
    int m_PrepraTime = 0;

    /// <summary>
    /// 是否双倍
    /// </summary>
    public int IsDouble { get { return m_IsDouble; } set { m_IsDouble = value; } }
    /// <summary>
    /// Copied from is_double by all three wish-pool handlers.
    /// </summary>
    int m_IsDouble = 0;
    /// <summary>
    /// 许愿选中主动请求次数
    /// </summary>
    public bool IsRequest { get { return m_IsRequest; } set { m_IsRequest = value; } }
    /// <summary>
    /// True once the server reports a selected wish list that contains no zero, or after a
    /// successful selection reply. A zero in the reported list sets it to false.
    /// </summary>
    bool m_IsRequest = false;
    /// <summary>
    /// 许愿计数
    /// </summary>
    public double WishTime { get { return m_WishTime; } set { m_WishTime = value; } }
    /// <summary>
    /// Copied from sure_time by each of the three wish-pool handlers.
    /// </summary>
    double m_WishTime = 0;
    /// <summary>
    /// 领取许愿物品计数
    /// </summary>
    public double WishGetTime { get { return m_WishGetTime; } set { m_WishGetTime = value; } }
    /// <summary>
    /// Copied from award_time by each of the three wish-pool handlers.
    /// </summary>
    double m_WishGetTime = 0;
    /// <summary>
    /// 下发的时间有毛病
    /// </summary>
    public bool IsRefreshWish { get { return m_IsRefreshWish; } set { m_IsRefreshWish = value; } }
    /// <summary>
    /// Set to true only by the wish-get reply handler. No method here clears it.
    /// </summary>
    bool m_IsRefreshWish = false;

    /// <summary>
    /// 幸运转盘活动次数
    /// </summary>
    public int LuckyPanNum { get { return m_LuckyPanNum; } set { m_LuckyPanNum = value; } }
    /// <summary>
    /// Copied from ncount in the lucky-wheel count update.
    /// </summary>
    int m_LuckyPanNum = 0;
    /// <summary>
    /// 幸运转盘活动免费次数
    /// </summary>
    public int LuckyPanScrollNum { get { return m_LuckyPanScrollNum; } set { m_LuckyPanScrollNum = value; } }
    /// <summary>
    /// No handler in this class writes it.
    /// </summary>
    int m_LuckyPanScrollNum = 0;
    /// <summary>
    /// 幸运转盘值
    /// </summary>
    public int LuckyPanValue { get { return m_LuckyPanValue; } set { m_LuckyPanValue = value; } }
    /// <summary>
    /// Copied from nlubcky in the lucky-wheel count update.
    /// </summary>
    int m_LuckyPanValue = 0;
    /// <summary>
    /// 幸运转盘值
    /// </summary>
    public int LuckyPanBuyNum { get { return m_LuckyPanBuyNum; } set { m_LuckyPanBuyNum = value; } }
    /// <summary>
    /// Copied from nbuynum in the lucky-wheel count update.
    /// </summary>
    int m_LuckyPanBuyNum = 0;
    /// <summary>
    /// 幸运转盘值
    /// </summary>
    public int LuckyPanTurnNum { get { return m_LuckyPanTurnNum; } set { m_LuckyPanTurnNum = value; } }
    /// <summary>
    /// Spin count. SetLuckyPanRewardData compares it with each stage's TurnNum threshold.
    /// </summary>
    int m_LuckyPanTurnNum = 0;
    /// <summary>
    /// 幸运转盘时否下发活动是否开奖标试
    /// </summary>
    public int LuckyPanAwardOrder { get { return m_LuckyPanAwardOrder; } set { m_LuckyPanAwardOrder = value; } }
    /// <summary>
    /// Highest lucky-wheel stage already claimed. It plays the same role for SetLuckyPanRewardData
    /// that ShootRewardID plays for shooting rewards.
    /// </summary>
    int m_LuckyPanAwardOrder = 0;
    /// <summary>
    /// 是否下发活动是否开奖标试
    /// </summary>
    public bool IsLotteryDraw { get { return m_IsLotteryDraw; } set { m_IsLotteryDraw = value; } }
    /// <summary>
    /// Set to true when draw results arrive in ROOTSYSTEM_SC_LUCKY_NOTICE_AWARD. Only the setter
    /// can clear it.
    /// </summary>
    bool m_IsLotteryDraw = false;
    /// <summary>
    /// 是否奖给出奖励
    /// </summary>
    private bool m_IsHaveReward = false;

    /// <summary>
    /// InitData resets it to false and the seven-day info reply sets it to true, so it records
    /// whether that info has arrived since the last table rebuild.
    /// </summary>
    public bool IsAskSevenData = false;

    /// <summary>
    /// 挖宝半锹积分
    /// </summary>
    public int WaBaoScore { get { return m_WaBaoScore; } set { m_WaBaoScore = value; } }
    /// <summary>
    /// Copied from my_score in the treasure-dig info reply.
    /// </summary>
    int m_WaBaoScore = 0;
    #endregion
    /// <summary>
    /// 显示次数
    /// </summary>
    private float Index =1;





    /// <summary>
    /// Runs base.Init first, then binds every server reply to its handler, and loads the tables
    /// last. This order means the handlers already exist before any request method here can be
    /// called.
    /// </summary>
    protected override void Init()
    {
        base.Init();
        // The first argument selects the root command group and the second the message within it.
        // Every registration here uses CMD_ROOT_ACTIVITY except the hero-love update.
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_TOTAL_RECHARGE_INFO, ROOTSYSTEM_SC_TOTAL_RECHARGE_INFO);      //总充值信息
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_FETCH_TOTAL_RECHARGE, ROOTSYSTEM_SC_FETCH_TOTAL_RECHARGE);//领取总充值
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_TOTAL_CONSUME_INFO, ROOTSYSTEM_SC_TOTAL_CONSUME_INFO);        //总消费信息

        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_FETCH_TOTAL_CONSUME, ROOTSYSTEM_SC_FETCH_TOTAL_CONSUME);//领取总消费

        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_SEVENDAY_PRESNT_INFO, ROOTSYSTEM_SC_SEVENDAY_PRESNT_INFO);//7日登陆活动信息
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_SEVENDAY_PRESNT_FETCH, ROOTSYSTEM_SC_SEVENDAY_PRESNT_FETCH);//领取7日登陆活动信息

        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_LEVAWARD_INFO, ROOTSYSTEM_SC_LEVAWARD_INFO);//等级领奖活动信息
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_FECTH_LEVAWARD, ROOTSYSTEM_SC_FECTH_LEVAWARD);//领取等级领奖活动信息

        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_DIAMONDAWARD_INFO, ROOTSYSTEM_SC_DIAMONDAWARD_INFO);//钻石投资活动信息
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_BUY_DIAMONDAWARD, ROOTSYSTEM_SC_BUY_DIAMONDAWARD);//招到钻石投资的信息
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_FECTH_DIAMONDAWARD, ROOTSYSTEM_SC_FECTH_DIAMONDAWARD);//领取钻石投资活动信息

        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_REQ_CRERUIT_INFO, ROOTSYSTEM_SC_REQ_CRERUIT_INFO);//请求获取招贤馆
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_REQ_REFRESH_CRERUIT_HERO, ROOTSYSTEM_SC_REQ_REFRESH_CRERUIT_HERO);//请求刷新武将
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_REQ_CRERUIT_HERO, ROOTSYSTEM_SC_REQ_CRERUIT_HERO);//抽取武将
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_REQ_FESTIVAL_INFO, ROOTSYSTEM_SC_REQ_FESTIVAL_INFO);//请求节日活动信息
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_REQ_FESTIVAL_SIGN, ROOTSYSTEM_SC_REQ_FESTIVAL_SIGN);//请求节日签到
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_REQ_FESTIVAL_EXCHANGE, ROOTSYSTEM_SC_REQ_FESTIVAL_EXCHANGE);//请求节日兑换
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_REQ_SHOOT_COUNT, ROOTSYSTEM_SC_REQ_SHOOT_COUNT);//请求射击箭数量


        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_REQ_SHOOT, ROOTSYSTEM_SC_REQ_SHOOT);//请求射击
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_REQ_DAYS, ROOTSYSTEM_SC_REQ_DAYS);//请求领取每日好礼
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_DAYS_RECHARGE_INFO, ROOTSYSTEM_SC_DAYS_RECHARGE_INFO);//每日已经充值几天
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_PREPARE_ENEMY_INFO_RETURN, ROOTSYSTEM_SC_PREPARE_ENEMY_INFO_RETURN);//请求准备消费信息

        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_PREPARE_ENEMY_GET_RETURN, ROOTSYSTEM_SC_PREPARE_ENEMY_GET_RETURN);//领取准备消费信息

        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_WISHPOOL_INFO_RETURN, ROOTSYSTEM_SC_WISHPOOL_INFO_RETURN);//请求许愿池信息
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_SURE_WISHPOOL_RETURN, ROOTSYSTEM_SC_SURE_WISHPOOL_RETURN);//请求选择许愿池信息

        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_WISHPOOL_GET_RETURN, ROOTSYSTEM_SC_WISHPOOL_GET_RETURN);//请求领取许愿池信息


        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_TODAY_CHAGER_UPDATE, ROOTSYSTEM_SC_TODAY_CHAGER_UPDATE);// 到达购买礼盒条件
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_LUCKY_UPDATE_NUM, ROOTSYSTEM_SC_LUCKY_UPDATE_NUM);//幸运转盘活动次数更新
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_LUCKY_NOTICE_AWARD, ROOTSYSTEM_SC_LUCKY_NOTICE_AWARD);//下发幸运转盘结果

        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_WABAO_GETINFORET, ROOTSYSTEM_SC_WABAO_GETINFORET);//挖宝信息
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_START_WABAORET, ROOTSYSTEM_SC_START_WABAORET);//开始挖宝返回

        // The only registration outside the activity root. Its handler writes into hero data held
        // by HeroDataManager rather than into this class.
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_DDHERO, (ushort)cmd.CmdMainType.ROOTDDHERO_SC_VISITHERO_LOVEUPDATE, ROOTDDHERO_SC_VISITHERO_LOVEUPDATE);//赠送完之后好感度更新
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_GETSHOOT_AWARD, ROOTSYSTEM_SC_GETSHOOT_AWARD);//请求领取射击活动
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_SHOOT_GETINFORET, ROOTSYSTEM_SC_SHOOT_GETINFORET);//请求射击排行
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_GETLUCKY_AWARD, ROOTSYSTEM_SC_GETLUCKY_AWARD);//请求领取幸运转盘活动


        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_GET_EVERYCHANGEINFO, ROOTSYSTEM_SC_GET_EVERYCHANGEINFO);//请求每日好礼信息
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_GET_EVERYCHANGEAWARD, ROOTSYSTEM_SC_GET_EVERYCHANGEAWARD);//请求领取每日好礼信息
        NetworkManager.Instance().RegistMessageEventHandle((ushort)cmd.CmdRootType.CMD_ROOT_ACTIVITY, (ushort)cmd.CmdMainType.ROOTSYSTEM_SC_UPDATE_EVERYCHANGECOUNT, ROOTSYSTEM_SC_UPDATE_EVERYCHANGECOUNT);//每日好礼充值金额增加


        // Builds the config-derived lists after registration, so a reply that depends on those
        // lists finds them filled once initialisation finishes.
        InitData();
    }
    /// <summary>
    /// Rebuilds every config-derived collection. Each list is cleared before it is filled, so
    /// calling this again does not duplicate entries. Reply state held in fields and in entry flags
    /// is lost, because the entries are rebuilt from config.
    /// </summary>
    public void InitData()
    {
        ActivityDataList.Clear();
        // Only the keys of this table are used, and each ActivityData is built from a key rather
        // than from a row.
        var tableDic = Config.instance.GetTable(Config.Table.WorldBossConfig);
        foreach (var item in tableDic.Keys)
        {
            // One ActivityData per key, in the dictionary's enumeration order.
            var temp = new ActivityData(item);
            ActivityDataList.Add(temp);
        }

        HeroRecruitList.Clear();
        // From here on each table's values, not its keys, are passed to the row constructors.
        tableDic = Config.instance.GetTable(Config.Table.Recruit);//招贤馆
        foreach (var item in tableDic.Values)
        {
            var temp = new HeroRecruit(item);
            HeroRecruitList.Add(temp);
        }


        HolidayList.Clear();
        tableDic = Config.instance.GetTable(Config.Table.Holiday_Login);//节日登录
        foreach (var item in tableDic.Values)
        {
            var temp = new Holiday(item);
            HolidayList.Add(temp);
        }

        HolidayConvertList.Clear();
        tableDic = Config.instance.GetTable(Config.Table.PieceChange);//节日兑换
        foreach (var item in tableDic.Values)
        {
            var temp = new HolidayConvert(item);
            HolidayConvertList.Add(temp);
        }

        ActivityList.Clear();
        tableDic = Config.instance.GetTable(Config.Table.Activity_Gift);//活动界面按钮
        foreach (var item in tableDic.Values)
        {
            var temp = new ActivityTabBtn(item);
            ActivityList.Add(temp);
        }

        ShootList.Clear();
        tableDic = Config.instance.GetTable(Config.Table.ShootReward);//射击
        foreach (var item in tableDic.Values)
        {
            var temp = new ShootData(item);
            ShootList.Add(temp);
        }

        ShootRewardList.Clear();
        tableDic = Config.instance.GetTable(Config.Table.ShootingCount);//射击奖励
        foreach (var item in tableDic.Values)
        {
            var temp = new ShootReward(item);
            ShootRewardList.Add(temp);
        }

        RechargeList.Clear();
        tableDic = Config.instance.GetTable(Config.Table.DailyCharge);//每八充值活动表
        foreach (var item in tableDic.Values)
        {
            var temp = new RechargeData(item);
            RechargeList.Add(temp);
        }

        // This dictionary is not cleared. Assigning by Id overwrites a row with the same Id, so a
        // repeated call replaces entries, and an Id that appears twice in the table keeps the last
        // row.
        tableDic = Config.instance.GetTable(Config.Table.XuYuanChi);
        foreach (var item in tableDic.Values)
        {
            var temp = new WillWishData(item);
            WishWillDictionary[temp.Id] = temp;
        }

        LuckyPanList.Clear();
        tableDic = Config.instance.GetTable(Config.Table.LuckyZhuanPan);
        foreach (var item in tableDic.Values)
        {
            var temp = new LuckyZhuanPanData(item);
            LuckyPanList.Add(temp);
        }

        LuckyRewardList.Clear();
        tableDic = Config.instance.GetTable(Config.Table.LuckyZhuanPanCount);
        foreach (var item in tableDic.Values)
        {
            var temp = new LuckyZhuanPanReward(item);
            LuckyRewardList.Add(temp);
        }

        WaBaoRankRewardList.Clear();
        // Rank reward rows for treasure digging.
        tableDic = Config.instance.GetTable(Config.Table.WaBaoRank);
        foreach (var item in tableDic.Values)
        {
            var temp = new WaBaoRankReward(item);
            WaBaoRankRewardList.Add(temp);
        }

        ShootRankRewardList.Clear();
        // Shooting rank rewards reuse the WaBaoRankReward row type, so both rank reward lists
        // share one shape.
        tableDic = Config.instance.GetTable(Config.Table.ShootingRank);
        foreach (var item in tableDic.Values)
        {
            var temp = new WaBaoRankReward(item);
            ShootRankRewardList.Add(temp);
        }

        DailyGiftsList.Clear();
        tableDic = Config.instance.GetTable(Config.Table.DailyGift);//每日好礼
        foreach (var item in tableDic.Values)
        {
            var temp = new DailyGiftsData(item);
            DailyGiftsList.Add(temp);
        }

        ActivityDataDic.Clear();
        // Builds a list for each ActiveType value from 1 to 16. A case that assigns nothing, and
        // value 16 which has no case, leaves tableDic as it was from the previous iteration, so
        // that type's list is built from that table's rows.
        for (int i = 1; i < 17; i++)
        {
            switch ((ActiveType)i)
            {
                case ActiveType.Active_1:
                    tableDic = Config.instance.GetTable(Config.Table.Activity_AccuPay);
                    break;
                case ActiveType.Active_2:
                    tableDic = Config.instance.GetTable(Config.Table.Activity_DiamondUse);
                    break;
                case ActiveType.Active_3:                   
                    tableDic = Config.instance.GetTable(Config.Table.SevenDays_Login);
                    break;
                case ActiveType.Active_4:
                    tableDic = Config.instance.GetTable(Config.Table.Activity_VIPExp);
                    break;
                case ActiveType.Active_5:
                    tableDic = Config.instance.GetTable(Config.Table.Activity_GrowthFund);
                    break;
                // Active6 reads the same growth-fund table as Active_5, so both types get
                // identical rows tagged with different ActiveType values.
                case ActiveType.Active6:
                    tableDic = Config.instance.GetTable(Config.Table.Activity_GrowthFund);
                    break;
                case ActiveType.Active7:
                    tableDic = Config.instance.GetTable(Config.Table.ShootReward);
                    break;
                case ActiveType.Active8:
                    tableDic = Config.instance.GetTable(Config.Table.DailyCharge);
                    break;
                // No table is loaded for this type, so the table left from the previous iteration
                // is used.
                case ActiveType.Active9:
                    break;
                case ActiveType.Active10:
                    break;
                case ActiveType.Active11:
                    break;
                case ActiveType.Active12:
                    break;
                case ActiveType.Active13:
                    tableDic = Config.instance.GetTable(Config.Table.LuckyZhuanPan);
                    break;
                case ActiveType.Active14:
                    break;
                case ActiveType.Active15:
                    break;
            }

            var TempList = new List<Activity>();
            TempList.Clear();
            foreach (var item in tableDic.Values)
            {
                // Each Activity records its ActiveType together with its row. The reply handlers
                // later match entries by JudgeValue and ID.
                var temp = new Activity((ActiveType)i, item);
                TempList.Add(temp);
            }
            // The dictionary was cleared above and each i is added once, so Add cannot hit a
            // duplicate key here.
            ActivityDataDic.Add((ActiveType)i, TempList);
        }

        LevelResourcesDic.Clear();
        tableDic = Config.instance.GetTable(Config.Table.LevelAdd);//等级
        foreach (var item in tableDic.Values)
        {
            // Keyed by each row's Id property. Dictionary.Add throws ArgumentException if two rows
            // share an Id.
            LevelResourcesDic.Add(item.GetProperty<int>(PID.Id), item);
        }

        // Resets the seven-day flag, then raises the main-panel prompt event so badges are
        // recomputed from the fresh data.
        IsAskSevenData = false;
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);          
    }

    /// <summary>
    /// 判断是否可领取
    /// </summary>
    public bool IsRewardPrompt(int Id)
    {
        // Reports whether activity Id has a reward ready. Only ids 1, 2, 3 and 7 are checked and
        // any other id returns false. For id 1, with Award_Index 2 and Boss_Lev 5, 2 + 1 < 5 holds
        // and the method returns true.
        if (Id == 1)
        {
            if (MonoSingleton<WordBoosDataManage>.instance.Award_Index + 1 < MonoSingleton<WordBoosDataManage>.instance.Boss_Lev)
                return true;
        }

        if (Id == 2)//军团
        {
            // For id 2, returns false at once unless IsGetReward is set on the league manager.
            if (!MonoSingleton<LeagueFightDatamanage>.instance.IsGetReward)
                return false;
            // Needs both the personal and the league counters at zero or below and a rank above 0.
            // For example, counters 0 and 0 with RankLv 4 returns true.
            if (MonoSingleton<LeagueFightDatamanage>.instance.IsGetMyReward <= 0 && MonoSingleton<LeagueFightDatamanage>.instance.IsGetLeagueReward <= 0
                && MonoSingleton<LeagueFightDatamanage>.instance.LeagueRankData_My.RankLv > 0)
                return true;
        }
       
        if (Id == 3)//抢商活动
        {
            // True if either the achievement check or the rank check on PromptManager reports
            // something.
            if (MonoSingleton<PromptManager>.instance.CheckRobActivityAchievementPrompt() || 
                MonoSingleton<PromptManager>.instance.CheckRobActivityRankPrompt())
                return true;
        }

        if (Id == 7)//国战活动
        {
            // Task states are checked only when MyData.State is neither 1 nor 2. Any single task
            // with IsGet == 1 is enough to return true.
            if (MonoSingleton<CountryBattleManage>.instance.MyData.State != 1
                && MonoSingleton<CountryBattleManage>.instance.MyData.State != 2)
            {
                for (int i = 0; i < MonoSingleton<CountryBattleManage>.instance.CountryTaskList.Count; i++)
                {
                    if (MonoSingleton<CountryBattleManage>.instance.CountryTaskList[i].IsGet == 1)
                        return true;
                }
            }
        }

        // Reached when no checked condition matched, including every unlisted id.
        return false;
    }







    #region 许愿池看数据

    /// <summary>
    /// 请求许愿池信息
    /// </summary>
    public void ROOTSYSTEM_CS_WISHPOOL_INFO()
    {
        // Sends the request with no body. The reply is handled by
        // ROOTSYSTEM_SC_WISHPOOL_INFO_RETURN.
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_WISHPOOL_INFO, (MsgHandle)null);
    }
    void ROOTSYSTEM_SC_WISHPOOL_INFO_RETURN(ProtobufCommand comm)
    {
        // The handler receives the decoded protobuf message in comm.Object and casts it to the
        // type registered for this command.
        Wishpool_info_return data = (Wishpool_info_return)comm.Object;

        AskServerWishList = data.item_list;
        WishTime = data.sure_time;
        WishGetTime = data.award_time;
        IsDouble = data.is_double;
        // The server's selected list becomes SelectWishList, and the loop below decides whether
        // that selection stands.
        SelectWishList = data.award_list;
        // Any zero in award_list clears the selection, sets IsRequest to false and stops the scan.
        // With no zero, IsRequest ends true. For [3, 0, 5], i = 0 sets true and i = 1 finds the
        // zero, sets false and clears. An empty list leaves IsRequest as it was.
        if (data.award_list.Count > 0)
        {
            for (int i = 0; i < data.award_list.Count; i++)
            {
                if (data.award_list[i] == 0)
                {
                    IsRequest = false;
                    SelectWishList.Clear();
                    break;
                }
                else
                {
                    IsRequest = true;
                }
            }
        }
        // Raised in every case, so the view redraws even when the selection was discarded.
        CSystemEventManager.Trigger(ESystemEventType.SetWishWill);
    }

    /// <summary>
    /// 请求选择许愿池信息
    /// </summary>
    public void ROOTSYSTEM_CS_SURE_WISHPOOL(List<int> DataList)
    {
        Wishpool_Award data = new Wishpool_Award();
        // Copies the caller's ids into the outgoing message in the same order.
        for (int i = 0; i < DataList.Count; i++)
        {
            data.award_list.Add(DataList[i]);
        }
        // Only the first element is checked for zero. [0, 4] shows a tip and sends nothing, while
        // [4, 0] is sent. An empty list also shows the tip.
        if (data.award_list.Count< 1|| data.award_list[0]==0)
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40104), 3f, UITipManager.TipTextType.QuickTalk);
        }
        else
        {
            NetworkManager.Instance().SendMessage(data, (ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_SURE_WISHPOOL, (MsgHandle)null);
        }
    }
    /// <summary>
    /// A selection reply is taken as success without a return-code check. IsRequest becomes true
    /// and popup 40084 is shown before the view is told to refresh.
    /// </summary>
    void ROOTSYSTEM_SC_SURE_WISHPOOL_RETURN(ProtobufCommand comm)
    {
        Wishpool_Sure_return data = (Wishpool_Sure_return)comm.Object;
        IsDouble = data.is_double;
        IsRequest = true;
        WishTime = data.sure_time;
        WishGetTime = data.award_time;
        UITipManager.Instance().ShowPopupsById(40084);
        CSystemEventManager.Trigger(ESystemEventType.SetWishWill);
    }

    /// <summary>
    /// 请求领取许愿池信息
    /// </summary>
    public void ROOTSYSTEM_CS_WISHPOOL_GET()
    {
        // Sends the claim request with no body. The reply arrives in
        // ROOTSYSTEM_SC_WISHPOOL_GET_RETURN.
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_WISHPOOL_GET, (MsgHandle)null);
    }
    void ROOTSYSTEM_SC_WISHPOOL_GET_RETURN(ProtobufCommand comm)
    {
        Wishpool_Get_return data = (Wishpool_Get_return)comm.Object;
        IsDouble = data.is_double;
        WishTime = data.sure_time;
        WishGetTime = data.award_time;
        // Only this claim reply sets IsRefreshWish, which tells readers that the times came from a
        // claim.
        IsRefreshWish = true;
        CSystemEventManager.Trigger(ESystemEventType.SetWishWill);
    }

    /// <summary>
    /// 请求准备消费信息
    /// </summary>
    public void ROOTSYSTEM_CS_PREPARE_ENEMY_INFO()
    {
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_PREPARE_ENEMY_INFO, (MsgHandle)null);
    }
    void ROOTSYSTEM_SC_PREPARE_ENEMY_INFO_RETURN(ProtobufCommand comm)
    {
        Prerpare_enmy_return data = (Prerpare_enmy_return)comm.Object;
        // Overwrites the stored value with the server's get_time. The same field is written by the
        // claim reply below.
        PrepraTime = data.get_time;
        CSystemEventManager.Trigger(ESystemEventType.PrepareEnemy);
    }

    /// <summary>
    /// 请求领取本次送的礼品信息
    /// </summary>
    public void ROOTSYSTEM_CS_PREPARE_ENEMY_GET()
    {
        // Sends the prepare-consume claim request. Its reply updates PrepraTime and raises the
        // activity reward refresh.
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_PREPARE_ENEMY_GET, (MsgHandle)null);
    }
    void ROOTSYSTEM_SC_PREPARE_ENEMY_GET_RETURN(ProtobufCommand comm)
    {
        Prerpare_enmy_get_return data = (Prerpare_enmy_get_return)comm.Object;
        PrepraTime = data.get_time;
        CSystemEventManager.Trigger(ESystemEventType.PrepareEnemy);
        // Besides the prepare-consume refresh, the shared activity reward event is also raised.
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateActiveRewadData);
    }

    /// <summary>
    /// 每日登录天数
    /// </summary>
    public void ROOTSYSTEM_CS_DAYS_RECHARGE_INFO()
    {
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_DAYS_RECHARGE_INFO, (MsgHandle)null);
    }
    void ROOTSYSTEM_SC_DAYS_RECHARGE_INFO(ProtobufCommand comm)
    {
        Days_Award_RetData data = (Days_Award_RetData)comm.Object;
        // Fields change only when ret_code is 0, but the three events below are raised either way,
        // so views redraw from the old values on failure.
        if (data.ret_code == 0)
        {
            RechargeNum = data.total_day;
            // The stored list becomes the server's per-day claim states, which
            // ROOTSYSTEM_SC_REQ_DAYS later updates by index.
            IsGetReward = data.nstate;
            RechargeMoney = data.nday_money;
        }

        CSystemEventManager.Trigger(ESystemEventType.InitSelect);//更新金额数据
        CSystemEventManager.Trigger(ESystemEventType.BoxData);
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateActiveRewadData);
    }
    void ROOTSYSTEM_SC_TODAY_CHAGER_UPDATE(ProtobufCommand comm)
    {
        var data = (Update_todayChargeActivityData)comm.Object;
        // The server's total_money is written into RechargeMoney, the accumulated recharge amount.
        RechargeMoney = data.total_money;
        CSystemEventManager.Trigger(ESystemEventType.BoxData);
    }

    /// <summary>
    /// 领取每日领取好礼
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_DAYS(int day)
    {
        Days_Award_Req data = new Days_Award_Req();
        // day is 1-based. The reply handler turns it into list index day - 1.
        data.days_get = day;
        NetworkManager.Instance().SendMessage(data, (ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_DAYS);
    }
    void ROOTSYSTEM_SC_REQ_DAYS(ProtobufCommand comm)
    {
        Days_Award_Ret data = (Days_Award_Ret)comm.Object;
        if (data.ret_code == 0)
        {
            // On ret_code 0, a claim for day 3 writes 2 into IsGetReward[2]. The list must already
            // hold at least days_get entries from a prior days-recharge info reply.
            IsGetReward[data.days_get - 1] = 2;
        }
        // Both events are raised whatever the ret_code.
        CSystemEventManager.Trigger(ESystemEventType.RefreshReward);
        CSystemEventManager.Trigger(ESystemEventType.BoxData);
    }

    void ROOTDDHERO_SC_VISITHERO_LOVEUPDATE(ProtobufCommand comm)
    {
        var data = (UpdateVisitHeroLoveMsg)comm.Object;
        // Looks up the hero by the id in the message and stores the new love value as its favor
        // value.
        JL_Hero temp = MonoSingleton<HeroDataManager>.Instance().GetGeneralDataIn_ID(data.hero_id);
        temp.HeroHotelData_Favor = data.nlove;
        CSystemEventManager.Trigger(ESystemEventType.RefreshReward);
    }

    #endregion

    #region 射击活动

    /// <summary>
    /// 请求射击 
    /// ID根据走马灯数据表射击领取框参数的数据ID不同而不同！（0: 大奖，1：走马灯数据表射击领取框参）
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_SHOOT(int Id)
    {
        ShootDataReq data = new ShootDataReq();
        // Id selects the target (0 for the grand prize, as documented above). The multiplier comes
        // from BatteryNum.
        data.shoot_id = Id;
        data.shoot_mul = BatteryNum;
        NetworkManager.Instance().SendMessage(data, (ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_SHOOT);
    }
    void ROOTSYSTEM_SC_REQ_SHOOT(ProtobufCommand comm)
    {
        ShootData_ret data = (ShootData_ret)comm.Object;
        // ret_code 1 means bad parameters and shows tip 40105. Any other code counts as success
        // and refreshes activity reward data.
        if (data.ret_code == 1)//返回参数错误 
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40105), 3f, UITipManager.TipTextType.QuickTalk);
        }
        else
        {
            CSystemEventManager.Invoke(ESystemEventType.JL_UpdateActiveRewadData);
        }
    }
    /// <summary>
    /// 请求射击箭信息
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_SHOOT_COUNT()
    {
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_SHOOT_COUNT, (MsgHandle)null);
    }
    void ROOTSYSTEM_SC_REQ_SHOOT_COUNT(ProtobufCommand comm)
    {
        ShootCount_ret data = (ShootCount_ret)comm.Object;
        // All four counters are replaced from the reply before SetShootRewardData runs, because
        // that method reads ShootNum and ShootRewardID.
        ArrowNum = data.shoot_count;
        ShootNum = data.shoot_num;
        ShootRewardID = data.shoot_index;
        FreeArrowNum = data.free_num;
        SetShootRewardData();

        // LoadBattery is raised after the stage states are recomputed.
        CSystemEventManager.Trigger(ESystemEventType.LoadBattery);
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateActiveRewadData);
    }

    /// <summary>
    /// 请求射击记录
    /// </summary>
    public void ROOTSYSTEM_CS_SHOOT_GETINFO()
    {
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_SHOOT_GETINFO, (MsgHandle)null);
    }
    void ROOTSYSTEM_SC_SHOOT_GETINFORET(ProtobufCommand protobufCommand)
    {
        ShootGetInfoMsg data = (ShootGetInfoMsg)protobufCommand.Object;

        // The rank list is cleared and rebuilt in the order the server sent, so an empty rank_list
        // leaves it empty.
        ShootRankList.Clear();
        for (int i = 0; i < data.rank_list.Count; i++)
        {
            WaBaoRankData temp = new WaBaoRankData(data.rank_list[i]);
            ShootRankList.Add(temp);
        }
        CSystemEventManager.Trigger(ESystemEventType.ReshActivityShow);
    }

    /// <summary>
    /// 请求射击奖励奖励
    /// </summary>
    public void ROOTSYSTEM_CS_GETSHOOT_AWARD(int id)
    {
        GetShootAwardMsg data = new GetShootAwardMsg();
        // id is the stage index the player asks to claim. On success the reply's nindex becomes
        // ShootRewardID.
        data.nindex = id;
        NetworkManager.Instance().SendMessage(data, (ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_GETSHOOT_AWARD);
    }
    void ROOTSYSTEM_SC_GETSHOOT_AWARD(ProtobufCommand protobufCommand)
    {
        GetShootAwardRetMsg data = (GetShootAwardRetMsg)protobufCommand.Object;

        // This reply uses 1 for success, unlike the 0 used by most handlers in this class.
        if (data.ret_code == 1)
        {
            ShootRewardID = data.nindex;
            SetShootRewardData();
        }
        else
        {
            // Failure shows the raw return code in the tip text, and the stored stage is left
            // unchanged.
            UITipManager.Instance().ShowText("领取奖励失败。data.ret_code = " + data.ret_code, 3f, UITipManager.TipTextType.QuickTalk);
        }
    }
    /// <summary>
    /// 排序射击奖励数据
    /// </summary>
    void SetShootRewardData()
    {
        // Gives each stage a state: 2 for claimed (RewardID ≤ ShootRewardID), 0 for claimable (the
        // next stage, with its score reached), and 1 otherwise. With ShootRewardID 2 and ShootNum
        // 150, stages 1 and 2 become 2, stage 3 needing 100 becomes 0, and stage 4 becomes 1.
        for (int i = 0; i < ShootRewardList.Count; i++)
        {
            if (ShootRewardID >= ShootRewardList[i].RewardID)
            {
                ShootRewardList[i].RewardType = 2;
            }
            else if (ShootRewardID + 1 == ShootRewardList[i].RewardID && ShootNum >= ShootRewardList[i].ShootNum)
            {
                ShootRewardList[i].RewardType = 0;
            }
            else
            {
                ShootRewardList[i].RewardType = 1;
            }
        }

        // Sorts by state ascending, so claimable stages come first, then pending, then claimed.
        // Ties are ordered by RewardID.
        ShootRewardList.Sort((ShootReward dataA, ShootReward dataB) =>
        {
            if (dataA.RewardType == dataB.RewardType)
            {
                return dataA.RewardID.CompareTo(dataB.RewardID);
            }
            else
            {
                return dataA.RewardType.CompareTo(dataB.RewardType);
            }
        });
        // Raised from both the count reply and the claim reply, since both call this method.
        CSystemEventManager.Trigger(ESystemEventType.ShootRewardResh);
    }
    #endregion

    #region 节日活动

    /// <summary>
    /// 请求节日活动信息
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_FESTIVAL_INFO()
    {
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_FESTIVAL_INFO, (MsgHandle)null);
    }
    void ROOTSYSTEM_SC_REQ_FESTIVAL_INFO(ProtobufCommand comm)
    {
        Festival_Info_ret data = (Festival_Info_ret)comm.Object;
        IsSign = data.is_sign;
        // The server's sign-in count decides every entry's state in the loop below.
        SignNum = data.sign_day;
        // The checks run in order and the last one that matches wins. With SignNum 3 and IsSign 0,
        // ids 1–3 become 2, id 4 becomes 0 and later ids become 1. With IsSign 1, id 4 stays 1.
        for (int i = 0; i < HolidayList.Count; i++)
        {
            if (HolidayList[i].Id <= SignNum)
            {
                HolidayList[i].IsGet = 2;
            }
            if (HolidayList[i].Id > SignNum)
            {
                HolidayList[i].IsGet = 1;
            }
            if (IsSign == 0 && SignNum + 1 == HolidayList[i].Id)
            {
                HolidayList[i].IsGet = 0;
            }
        }

        // Every exchange row is first reset to its full Count, so rows missing from exchange_list
        // show the full allowance.
        for (int j = 0; j < HolidayConvertList.Count; j++)
        {
            HolidayConvertList[j].ConvertNum = HolidayConvertList[j].Count;
        }
        if (data.exchange_list.Count != 0)
        {
            for (int i = 0; i < data.exchange_list.Count; i++)
            {
                // Finds the row matching item_id, subtracts exc_num from Count and stops at the
                // first match. For Count 5 and exc_num 2, ConvertNum becomes 3.
                for (int j = 0; j < HolidayConvertList.Count; j++)
                {
                    if (HolidayConvertList[j].Id == data.exchange_list[i].item_id)
                    {
                        HolidayConvertList[j].ConvertNum = HolidayConvertList[j].Count - data.exchange_list[i].exc_num;
                        break;
                    }
                }
            }
        }
        // Sorts by the newly assigned states before the view is told to redraw.
        HolidaySort(HolidayList);
        CSystemEventManager.Trigger(ESystemEventType.SetHolidayData);
    }

    /// <summary>
    /// 请求节日签到
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_FESTIVAL_SIGN()
    {
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_FESTIVAL_SIGN, (MsgHandle)null);
    }
    void ROOTSYSTEM_SC_REQ_FESTIVAL_SIGN(ProtobufCommand comm)
    {
        Festival_Sign_ret data = (Festival_Sign_ret)comm.Object;
        if (data.ret_code == 0)
        {
            // On success the count is advanced locally and the day is marked signed. Because
            // IsSign is now 1, the third check in the loop never matches here, so entries end up
            // either 2 or 1.
            SignNum += 1;
            IsSign = 1;
            for (int i = 0; i < HolidayList.Count; i++)
            {
                if (HolidayList[i].Id <= SignNum)
                {
                    HolidayList[i].IsGet = 2;
                }
                if (HolidayList[i].Id > SignNum)
                {
                    HolidayList[i].IsGet = 1;
                }
                if (IsSign == 0 && SignNum + 1 == HolidayList[i].Id)
                {
                    HolidayList[i].IsGet = 0;
                }
            }
            HolidaySort(HolidayList);
            // Only raised on success. A failed sign-in triggers no event.
            CSystemEventManager.Trigger(ESystemEventType.SetHolidayData);
        }
    }

    /// <summary>
    /// 请求节兑换
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_FESTIVAL_EXCHANGE(int Id)
    {
        Festival_Exchange data = new Festival_Exchange();
        data.item_id = Id;
        NetworkManager.Instance().SendMessage(data, (ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_FESTIVAL_EXCHANGE);
    }
    void ROOTSYSTEM_SC_REQ_FESTIVAL_EXCHANGE(ProtobufCommand comm)
    {
        Festival_Exchange_ret data = (Festival_Exchange_ret)comm.Object;
        if (data.ret_code == 0)
        {
            // Decrements ConvertNum on every row whose Id matches. The update event is raised even
            // when ret_code is nonzero.
            for (int i = 0; i < HolidayConvertList.Count; i++)
            {
                if (HolidayConvertList[i].Id == data.item_id)
                {
                    HolidayConvertList[i].ConvertNum -= 1;
                }
            }
        }
        CSystemEventManager.Trigger(ESystemEventType.UpdateHolidayData);
    }

    #endregion

    #region 招贤管

    /// <summary>
    /// 请求获取招贤馆
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_CRERUIT_INFO()
    {
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_CRERUIT_INFO, (MsgHandle)null);
    }
    void ROOTSYSTEM_SC_REQ_CRERUIT_INFO(ProtobufCommand comm)
    {
        Creruit_Info data = (Creruit_Info)comm.Object;
        // Updates only when record is 0. No event is raised, so views read HeroId and LoveValue
        // when they next draw.
        if (data.record == 0)
        {
            HeroId = data.hero_id;
            LoveValue = data.love_value;
        }
    }

    /// <summary>
    /// 请求刷新武将
    /// </summary>
    public void ROOTSYSTEM_CS_REQ_REFRESH_CRERUIT_HERO()
    {
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_REFRESH_CRERUIT_HERO, (MsgHandle)null);
    }
    void ROOTSYSTEM_SC_REQ_REFRESH_CRERUIT_HERO(ProtobufCommand comm)
    {
        Creruit_Info data = (Creruit_Info)comm.Object;
        if (data.record == 0)
        {
            HeroId = data.hero_id;
            LoveValue = data.love_value;
            // Unlike the info reply, a refresh raises JL_ActivityHero so the shown hero is
            // redrawn.
            CSystemEventManager.Trigger(ESystemEventType.JL_ActivityHero);
        }
    }

    /// <summary>
    /// 请求抽取武将
    /// </summary>

    public void ROOTSYSTEM_CS_REQ_CRERUIT_HERO()
    {
        // Goes through SendMessageWithCD with a 0f argument instead of plain SendMessage.
        NetworkManager.Instance().SendMessageWithCD(CmdRootType.CMD_ROOT_ACTIVITY, CmdMainType.ROOTSYSTEM_CS_REQ_CRERUIT_HERO, 0f);
    }
    void ROOTSYSTEM_SC_REQ_CRERUIT_HERO(ProtobufCommand comm)
    {
        Creruit_Info data = (Creruit_Info)comm.Object;
        if (data.record == 0)
        {
            HeroId = data.hero_id;
            // Must run before LoveValue is overwritten. With LoveValue 40 and love_value 55 it
            // produces "+15".
            AddValue = "+" + (data.love_value - LoveValue);
            LoveValue = data.love_value;
            // Marks that a draw happened so readers of IsExtract can react.
            IsExtract = true;
            CSystemEventManager.Trigger(ESystemEventType.JL_ActivityHero);
        }
    }

    #endregion

    #region 请求领取等级领奖
    /// <summary>
    /// 请求领取等级领奖
    /// </summary>
    public void ROOTSYSTEM_CS_FECTH_LEVAWARD(int Id)
    {
        // Plays effect 112 as soon as the request is sent, before any reply is known.
        Main.instance.PlayEffect(112);
        ReqFetchDiamondInvestActive data = new ReqFetchDiamondInvestActive();
        data.reward_id = Id;
        NetworkManager.Instance().SendMessage(data, (ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_FECTH_LEVAWARD);

        
    }
    /// <summary>
    /// On ret_code 0, marks the level-award entry whose JudgeValue equals fetch_num as claimed and
    /// re-sorts. Otherwise shows a popup keyed by the return code. The prompt event is raised in
    /// both cases.
    /// </summary>
    void ROOTSYSTEM_SC_FECTH_LEVAWARD(ProtobufCommand comm)
    {
        RetFetchLevVipExp data = (RetFetchLevVipExp)comm.Object;

        if (data.ret_code == 0)
        {
            if (ActivityDataDic.ContainsKey(ActiveType.Active_4))
            {
                var TempList = ActivityDataDic[ActiveType.Active_4];
                // FindIndex returns -1 when no entry matches, and the guard below then skips the
                // update.
                int index = TempList.FindIndex((Activity _data) => { return _data.JudgeValue == data.fetch_num; });
                if (index >= 0)
                {
                    TempList[index].IsGet = true;
                }
                // Re-sorting moves the newly claimed entry after all unclaimed ones.
                ActivitSort(TempList);
            }
            else
            {
                Logger.LogError("服务器下发==>等级领奖信息更新失败。");
            }
            CSystemEventManager.Invoke(ESystemEventType.JL_UpdateActiveRewadData);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(data.ret_code);
        }
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }
    #endregion

    #region 请求领取钻石投资领奖
    /// <summary>
    /// 请求领取钻石投资领奖
    /// </summary>
    public void ROOTSYSTEM_CS_FECTH_DIAMONDAWARD(int Id)
    {
        Main.instance.PlayEffect(112);
        ReqFetchDiamondInvestActive data = new ReqFetchDiamondInvestActive();
        data.reward_id = Id;
        NetworkManager.Instance().SendMessage(data, (ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_FECTH_DIAMONDAWARD);

    }
    /// <summary>
    /// Same flow as the level-award reply, applied to the Active_5 list.
    /// </summary>
    void ROOTSYSTEM_SC_FECTH_DIAMONDAWARD(ProtobufCommand comm)
    {
        RetFetchDiamondInvestActive data = (RetFetchDiamondInvestActive)comm.Object;

        if (data.ret_code == 0)
        {
            if (ActivityDataDic.ContainsKey(ActiveType.Active_5))
            {
                var TempList = ActivityDataDic[ActiveType.Active_5];
                int index = TempList.FindIndex((Activity _data) => { return _data.JudgeValue == data.fetch_num; });
                if (index >= 0)
                {
                    TempList[index].IsGet = true;
                }
                ActivitSort(TempList);
            }
            else
            {
                Logger.LogError("服务器下发==>钻石投资信息更新失败。");
            }
            CSystemEventManager.Invoke(ESystemEventType.JL_UpdateActiveRewadData);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(data.ret_code);
        }
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }
    #endregion

    #region 请求购买钻石投资领奖的信息
    /// <summary>
    /// 请求购买钻石投资领奖的信息
    /// </summary>
    public void ROOTSYSTEM_CS_BUY_DIAMONDAWARD()
    {
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_BUY_DIAMONDAWARD, (MsgHandle)null);
    }
    void ROOTSYSTEM_SC_BUY_DIAMONDAWARD(ProtobufCommand comm)
    {
        RetDiamondInvestActiveInfo data = (RetDiamondInvestActiveInfo)comm.Object;
        // Stores the investment flag and marks each fetch_num value as claimed. This handler does
        // not re-sort the list, unlike the info handler for the same data.
        IsBuy = data.is_invest == 1;
        if (ActivityDataDic.ContainsKey(ActiveType.Active_5))
        {
            var TempList = ActivityDataDic[ActiveType.Active_5];
            for (int i = 0; i < data.fetch_num.Count; i++)
            {
                // Each value in fetch_num is matched against JudgeValue. Values with no matching
                // entry are ignored.
                int index = TempList.FindIndex((Activity _data) => { return _data.JudgeValue == data.fetch_num[i]; });
                if (index >= 0)
                {
                    TempList[index].IsGet = true;
                }
            }
        }
        else
        {
            Logger.LogError("服务器下发==>钻石投资信息更新失败。");
        }
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateActiveRewadData);
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }
    #endregion

    #region 请求7日登陆信息
    /// <summary>
    /// 请求7日登陆信息
    /// </summary>
    public void ROOTSYSTEM_CS_SEVENDAY_PRSENT_INFO()
    {
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_SEVENDAY_PRESNT_INFO, (MsgHandle)null);
    }
    void ROOTSYSTEM_SC_SEVENDAY_PRESNT_INFO(ProtobufCommand comm)
    {
        // Records that seven-day info arrived, then copies today's claim flag and the claimed-day
        // total before rebuilding states.
        SevenDayPresntInfoReturn data = (SevenDayPresntInfoReturn)comm.Object;
        IsAskSevenData = true;
        TodayReward_isGet = data.if_fetch;
        SevenReward_AllAay = data.total_fetch_day;

        SetSevenData();


    }
    /// <summary>
    /// Turns TodayReward_isGet and SevenReward_AllAay into a SevenActive state per entry: 0
    /// claimed, 1 claimable today, 2 not yet. Then it re-sorts for display.
    /// </summary>
    void SetSevenData()
    {        
        if (ActivityDataDic.ContainsKey(ActiveType.Active_3))
        {
            var TempList = ActivityDataDic[ActiveType.Active_3];

            // First sorts by ID so that list position i matches day i + 1, because the state rules
            // below use position rather than ID.
            TempList.Sort((Activity data_a, Activity data_b) =>
            {
                return data_a.ID.CompareTo(data_b.ID);
            });
            // With SevenReward_AllAay 2 and today not claimed, positions 0 and 1 become 0,
            // position 2 becomes 1 and the rest become 2. If today was already claimed, position 2
            // becomes 2 as well.
            for (int i = 0; i < TempList.Count; i++)
            {
                if (TodayReward_isGet)
                {
                    if (i < SevenReward_AllAay)
                    {
                        TempList[i].SevenActive = 0;
                    }
                    else
                    {
                        TempList[i].SevenActive = 2;
                    }
                }
                else
                { 
                    if (i < SevenReward_AllAay)
                    {
                        TempList[i].SevenActive = 0;
                    }
                    else if (i == SevenReward_AllAay)
                    {
                        TempList[i].SevenActive = 1;
                    }
                    else
                    {
                        TempList[i].SevenActive = 2;
                    }

                }
                // IsGet mirrors state 0, so claimed days also count as fetched for readers of
                // IsGet.
                TempList[i].IsGet = TempList[i].SevenActive == 0 ? true : false;
            }
            // The claimable entry comes first, then higher states before lower, so not-yet days
            // come before claimed days. Ties are ordered by ID. For example, day 3 is followed by
            // days 4–7 and then days 1 and 2.
            TempList.Sort((Activity data_a, Activity data_b) =>
            {
                if (data_a.SevenActive == 1 && data_b.SevenActive != 1)
                {
                    return -1;
                }
                else if (data_a.SevenActive != 1 && data_b.SevenActive == 1)
                {
                    return 1;
                }
                else
                {
                    if (data_a.SevenActive > data_b.SevenActive)
                    {
                        return -1;
                    }
                    else if (data_a.SevenActive < data_b.SevenActive)
                    {
                        return 1;
                    }
                    else
                    {
                        return data_a.ID.CompareTo(data_b.ID);
                    }
                    
                }
            });
        }
        else
        {
            Logger.LogError("服务器下发==>7日登录活动信息更新失败。");
        }

        // Raised whether or not the Active_3 list exists.
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateActiveRewadData);
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }
    #endregion

    #region 请求领取7日登陆信息
    /// <summary>
    /// 请求领取7日登陆信息
    /// </summary>
    public void ROOTSYSTEM_CS_SEVENDAY_PRESNT_FETCH()
    {
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_SEVENDAY_PRESNT_FETCH, (MsgHandle)null);
    }
    void ROOTSYSTEM_SC_SEVENDAY_PRESNT_FETCH(ProtobufCommand comm)
    {
        SevenDayFetchReturn data = (SevenDayFetchReturn)comm.Object;
        // Only a retcode of 0 marks today claimed and stores the server's new total. The prompt
        // event below is raised either way.
        if (data.retcode == 0)
        {
            Main.instance.PlayEffect(112);
            TodayReward_isGet= true;
            SevenReward_AllAay = data.total_fetch_day;

            SetSevenData();
        }
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }
    #endregion


    #region 服务器下发==>钻石投资活动信息
    /// <summary>
    /// 服务器下发==>  钻石投资活动信息
    /// </summary>
    void ROOTSYSTEM_SC_DIAMONDAWARD_INFO(ProtobufCommand comm)
    {
        RetDiamondInvestActiveInfo data = (RetDiamondInvestActiveInfo)comm.Object;
        // Same flag as in the buy reply, written here through a conditional expression.
        IsBuy = data.is_invest == 1 ? true : false;
        if (ActivityDataDic.ContainsKey(ActiveType.Active_5))
        {
            var TempList = ActivityDataDic[ActiveType.Active_5];
            for (int i = 0; i < data.fetch_num.Count; i++)
            {
                int index = TempList.FindIndex((Activity _data) => { return _data.JudgeValue == data.fetch_num[i]; });
                if (index >= 0)
                {
                    TempList[index].IsGet = true;
                }
            }
            // Unlike the buy reply, this info handler re-sorts after marking claimed entries.
            ActivitSort(TempList);
        }
        else
        {
            Logger.LogError("服务器下发==>钻石投资信息更新失败。");
        }
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateActiveRewadData);
    }
    #endregion

    #region 服务器下发==>等级领奖信息

    /// <summary>
    /// Marks each level-award value in fetch_num as claimed on the Active_4 list and re-sorts. No
    /// return code is checked.
    /// </summary>
    void ROOTSYSTEM_SC_LEVAWARD_INFO(ProtobufCommand comm)
    {
        RetLevVipExpInfo data = (RetLevVipExpInfo)comm.Object;

        if (ActivityDataDic.ContainsKey(ActiveType.Active_4))
        {
            var TempList = ActivityDataDic[ActiveType.Active_4];
            for (int i = 0; i < data.fetch_num.Count; i++)
            {
                int index = TempList.FindIndex((Activity _data) => { return _data.JudgeValue == data.fetch_num[i]; });
                if (index >= 0)
                {
                    TempList[index].IsGet = true;
                }
            }
            ActivitSort(TempList);
        }
        else
        {
            Logger.LogError("服务器下发==>等级领奖信息更新失败。");
        }
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateActiveRewadData);
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }
    #endregion

    #region 服务器下发==>累计充值活动信息更新
    /// <summary>
    /// 服务器下发==>  总充值信息
    /// </summary>
    void ROOTSYSTEM_SC_TOTAL_RECHARGE_INFO(ProtobufCommand comm)
    {
        RetTotalRechargeInfo data = (RetTotalRechargeInfo)comm.Object;
        // Stores the server's recharge total before marking claimed tiers on the Active_1 list.
        BuyMoenyNum = data.total_charge_num;
        if (ActivityDataDic.ContainsKey(ActiveType.Active_1))
        {
            var TempList = ActivityDataDic[ActiveType.Active_1];
            for (int i = 0; i < data.fetch_num.Count; i++)
            {
                int index = TempList.FindIndex((Activity _data) => { return _data.JudgeValue == data.fetch_num[i]; });
                if (index >= 0)
                {
                    TempList[index].IsGet = true;
                }
            }
            ActivitSort(TempList);
        }
        else
        {
            Logger.LogError("服务器下发==>累计充值活动信息更新失败。");
        }
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateActiveRewadData);
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }
    #endregion

    #region 服务器下发==>累计消费活动信息
    /// <summary>
    /// 服务器下发==>  总消费信息
    /// </summary>
    void ROOTSYSTEM_SC_TOTAL_CONSUME_INFO(ProtobufCommand comm)
    {
        RetTotalConsumeInfo data = (RetTotalConsumeInfo)comm.Object;
        // Stores the total consumption before marking claimed tiers on the Active_2 list.
        GemUseNum = data.total_consume;
        if (ActivityDataDic.ContainsKey(ActiveType.Active_2))
        {
            var TempList = ActivityDataDic[ActiveType.Active_2];
            for (int i = 0; i < data.fetch_num.Count; i++)
            {
                int index = TempList.FindIndex((Activity _data) => { return _data.JudgeValue == data.fetch_num[i]; });
                if (index >= 0)
                {
                    TempList[index].IsGet = true;
                }
            }
            ActivitSort(TempList);
        }
        else
        {
            Logger.LogError("服务器下发==>累计消费活动信息更新失败。");
        }

        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateActiveRewadData);
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }
    #endregion

    #region 请求领取累计充值活动奖励
    /// <summary>
    /// 发送==> 领取累计充值活动奖励
    /// </summary>
    public void ROOTSYSTEM_CS_FETCH_TOTAL_RECHARGE(int RewardID)
    {
        ReqFetchTotalRecharge data = new ReqFetchTotalRecharge();
        // RewardID identifies the tier. The reply reports the claimed tier back as fetch_num,
        // which is matched against JudgeValue.
        data.reward_id = RewardID;
        NetworkManager.Instance().SendMessage(data, (ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_FETCH_TOTAL_RECHARGE);
    }
    void ROOTSYSTEM_SC_FETCH_TOTAL_RECHARGE(ProtobufCommand comm)
    {
        RetFetchTotalRecharge data = (RetFetchTotalRecharge)comm.Object;

        // On success plays effect 112 and marks the tier. On failure shows a popup by ret_code.
        // Both refresh events fire in every case.
        if (data.ret_code == 0)
        {
            Main.instance.PlayEffect(112);
            if (ActivityDataDic.ContainsKey(ActiveType.Active_1))
            {
                var TempList = ActivityDataDic[ActiveType.Active_1];
                int index = TempList.FindIndex((Activity _data) => { return _data.JudgeValue == data.fetch_num; });
                if (index >= 0)
                {
                    TempList[index].IsGet = true;
                }

                ActivitSort(TempList);
            }
            else
            {
                Logger.LogError("服务器下发==>领取累计充值活动更新失败。");
            }
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(data.ret_code);
        }
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateActiveRewadData);
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }
    #endregion

    #region 请求领取总消費
    /// <summary>
    /// 发送==> 领取总消費奖励
    /// </summary>
    public void ROOTSYSTEM_CS_FETCH_TOTAL_CONSUME(int RewardID)
    {
        ReqFetchTotalConsume data = new ReqFetchTotalConsume();
        data.reward_id = RewardID;
        NetworkManager.Instance().SendMessage(data, (ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_FETCH_TOTAL_CONSUME);
    }
    void ROOTSYSTEM_SC_FETCH_TOTAL_CONSUME(ProtobufCommand comm)
    {
        RetFetchTotalConsume data = (RetFetchTotalConsume)comm.Object;
        // Mirrors the total-recharge claim, applied to the consumption list Active_2.
        if (data.ret_code == 0)
        {
            Main.instance.PlayEffect(112);
            if (ActivityDataDic.ContainsKey(ActiveType.Active_2))
            {
                var TempList = ActivityDataDic[ActiveType.Active_2];
                int index = TempList.FindIndex((Activity _data) => { return _data.JudgeValue == data.fetch_num; });
                if (index >= 0)
                {
                    TempList[index].IsGet = true;
                }
                ActivitSort(TempList);
            }
            else
            {
                Logger.LogError("服务器下发==>领取累计消费活动更新失败。");
            }
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(data.ret_code);
        }
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateActiveRewadData);
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }
    #endregion

    #region 请求活动次数

    /// <summary>
    /// 请求活动次数
    /// </summary>
    public void ROOTSYSTEM_CS_LUCKY_ZHUANPAN_GG()
    {
        // Sends a bodiless request. No handler for this command is registered in Init.
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_LUCKY_ZHUANPAN_GG, (MsgHandle)null);
    }

    /// <summary>
    /// SRet 返回 活动次数
    /// </summary>
    public void ROOTSYSTEM_CS_LUCKY_GETNUM()
    {
        // Sends a bodiless request. Results come back through ROOTSYSTEM_SC_LUCKY_UPDATE_NUM.
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_LUCKY_GETNUM, (MsgHandle)null);
    }

    void ROOTSYSTEM_SC_LUCKY_UPDATE_NUM(ProtobufCommand comm)
    {
        // Uses an as cast, unlike the direct casts elsewhere, so a message of another type gives
        // null rather than an exception at the cast.
        Update_LuckyZhuanPan_Num data = comm.Object as Update_LuckyZhuanPan_Num;

        if(LuckyPanList != null)
        {
            LuckyPanNum = data.ncount;
            LuckyPanValue = data.nlubcky;
            LuckyPanBuyNum = data.nbuynum;
            LuckyPanTurnNum = data.nzhuannum;
            LuckyPanAwardOrder = data.nawardindex;
            // Stage states depend on LuckyPanTurnNum and LuckyPanAwardOrder, so they are
            // recomputed only after both have been copied.
            SetLuckyPanRewardData();
            CSystemEventManager.Trigger(ESystemEventType.UpdateLuckyPanNum);
        }
        else
        {
            Logger.LogError("服务器下发==>转盘活动次数更新失败。");
        }
    }
    #endregion

    #region 幸运转盘，请求开奖
    /// <summary>
    /// 幸运转盘
    /// </summary>
    public void ROOTSYSTEM_CS_LUCKY_START_ZHUANPAN(int Type)
    {
        Start_LuckyZhuanPan data = new Start_LuckyZhuanPan();
        // Type is passed through unchanged as ntype.
        data.ntype = Type;
        NetworkManager.Instance().SendMessage(data, (ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_STATR_LUCKY_ZHUANPAN);
    }

    /// <summary>
    /// SRet 下发抽取结果
    /// </summary>

    void ROOTSYSTEM_SC_LUCKY_NOTICE_AWARD(ProtobufCommand comm)
    {
        Notice_LuckyZhuanPan_Award data = comm.Object as Notice_LuckyZhuanPan_Award;
        if(LuckyPanList != null)
        {
            IsLotteryDraw = true;
            // Previous results are discarded and the list is rebuilt in server order, and
            // IsLotteryDraw records that a draw result arrived.
            LuckyPanRewardList.Clear();
            for (int i = 0; i < data.item_list.Count; i++)
            {
                LuckyPanRewardData temp = new LuckyPanRewardData(data.item_list[i]);
                LuckyPanRewardList.Add(temp);
            }
            CSystemEventManager.Trigger(ESystemEventType.UpdateLuckyPanData);
        }
        else
        {
            Logger.LogError("服务器下发==>下发幸运转盘结果更新失败。");
        }
    }
    #endregion
    /// <summary>
    /// 领取阶段奖励
    /// </summary>
    public void ROOTSYSTEM_CS_GETLUCKY_AWARD(int nindex)
    {
        GetLuckyAwardMsg data = new GetLuckyAwardMsg();
        // nindex is the stage to claim. On success the reply's nindex becomes LuckyPanAwardOrder.
        data.nindex = nindex;

        NetworkManager.Instance().SendMessage(data, (ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_GETLUCKY_AWARD);
    }
    void ROOTSYSTEM_SC_GETLUCKY_AWARD(ProtobufCommand comm)
    {
        GetLuckyAwardRetMsg data = comm.Object as GetLuckyAwardRetMsg;
        // As with the shooting claim, 1 means success here. On failure only an error is logged and
        // stage states stay unchanged.
        if(data.ret_code == 1)
        {
            LuckyPanAwardOrder = data.nindex;
            SetLuckyPanRewardData();
        }
        else
        {
            Debug.LogError("领取累计幸运转盘次数奖励返回失败");
            return;
        }
    }
    //挖宝半锹
    /// <summary>
    /// 挖宝身购买信息
    /// </summary>
    public void ROOTSYSTEM_CS_WABAO_GETINFO()
    {
        // Asks for treasure-dig data. The reply fills WaBaoScore, WaBaoRankList and WaBaoItemList.
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_WABAO_GETINFO, (MsgHandle)null);
    }
    /// <summary>
    /// 排序幸运转盘
    /// </summary>
    void SetLuckyPanRewardData()
    {
        // Same three-state scheme as shooting rewards, using spin counts. With LuckyPanAwardOrder
        // 1 and LuckyPanTurnNum 30, stage 1 becomes 2, stage 2 needing 20 becomes 0, and stage 2
        // needing 50 would become 1.
        for (int i = 0; i < LuckyRewardList.Count; i++)
        {
            if (LuckyPanAwardOrder >= LuckyRewardList[i].RewardID)
            {
                LuckyRewardList[i].RewardType = 2;
            }
            else if (LuckyPanAwardOrder + 1 == LuckyRewardList[i].RewardID &&
                LuckyPanTurnNum >= LuckyRewardList[i].TurnNum)
            {
                LuckyRewardList[i].RewardType = 0;
            }
            else
            {
                LuckyRewardList[i].RewardType = 1;
            }
        }

        // Sorts claimable stages first, then pending, then claimed. Within a state, stages are
        // ordered by RewardID.
        LuckyRewardList.Sort((LuckyZhuanPanReward dataA, LuckyZhuanPanReward dataB) =>
        {
            if (dataA.RewardType != dataB.RewardType)
            {
                return dataA.RewardType.CompareTo(dataB.RewardType);
            }
            else if (dataA.RewardType == dataB.RewardType)
            {
                return dataA.RewardID.CompareTo(dataB.RewardID);
            }
            return 0;
        });
        CSystemEventManager.Trigger(ESystemEventType.LuckyRewardDataRefresh);
    }
    void ROOTSYSTEM_SC_WABAO_GETINFORET(ProtobufCommand comm)
    {
        WabaoGetInfoMsg data = comm.Object as WabaoGetInfoMsg;
        WaBaoScore = data.my_score;

        // Both lists are cleared and rebuilt from the reply, so stale ranks and records are not
        // kept.
        WaBaoRankList.Clear();
        for (int i = 0; i < data.rank_list.Count; i++)
        {
            WaBaoRankData temp = new WaBaoRankData(data.rank_list[i]);
            WaBaoRankList.Add(temp);
        }
        WaBaoItemList.Clear();
        for (int i = 0; i < data.record_list.Count; i++)
        {
            WaBaoItemData temp = new WaBaoItemData(data.record_list[i]);
            WaBaoItemList.Add(temp);
        }
        // Two events are raised, one shared with the shooting rank reply and one specific to
        // digging.
        CSystemEventManager.Trigger(ESystemEventType.ReshActivityShow);
        CSystemEventManager.Trigger(ESystemEventType.UpdateWaBaoRankData);
    }

    /// <summary>
    /// 挖宝半锹开始挖宝
    /// </summary>
    void ROOTSYSTEM_SC_START_WABAORET(ProtobufCommand comm)
    {
        
        WabaoRecordUnit data = comm.Object as WabaoRecordUnit;

        // Each dig result is not stored in WaBaoItemList. It is wrapped and handed to listeners as
        // the event argument.
        WaBaoItemData temp = new WaBaoItemData(data);

        if (temp != null)
        {
            CSystemEventManager.Trigger(ESystemEventType.WaBaoPanelEffects, temp);
        }
    }

    /// <summary>
    /// 请求每日好礼信息
    /// </summary>
    public void ROOTSYSTEM_CS_GET_EVERYCHANGEINFO()
    {
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_GET_EVERYCHANGEINFO, (MsgHandle)null);
    }
    void ROOTSYSTEM_SC_GET_EVERYCHANGEINFO(ProtobufCommand comm)
    {
        // The info, claim and count-update handlers all read GetEveryChangeInfoRetMsg and copy the
        // same two fields, so any of the three replaces the whole daily-gift state.
        GetEveryChangeInfoRetMsg data = comm.Object as GetEveryChangeInfoRetMsg;
        DailyPlayerData.AlreadyRechargeNum = data.change_count;
        DailyPlayerData.ReceiveType = data.is_get;
        CSystemEventManager.Trigger(ESystemEventType.UpdateDailyGiftsData);
    }
    /// <summary>
    /// 请求领取每日好礼奖励
    /// </summary>
    public void ROOTSYSTEM_CS_GET_EVERYCHANGEAWARD()
    {
        NetworkManager.Instance().SendMessage((ushort)CmdRootType.CMD_ROOT_ACTIVITY, (ushort)CmdMainType.ROOTSYSTEM_CS_GET_EVERYCHANGEAWARD, (MsgHandle)null);
    }
    void ROOTSYSTEM_SC_GET_EVERYCHANGEAWARD(ProtobufCommand comm)
    {
        GetEveryChangeInfoRetMsg data = comm.Object as GetEveryChangeInfoRetMsg;
        DailyPlayerData.AlreadyRechargeNum = data.change_count;
        DailyPlayerData.ReceiveType = data.is_get;
        CSystemEventManager.Trigger(ESystemEventType.UpdateDailyGiftsData);
    }
    /// <summary>
    /// 每日好礼充值更新协议
    /// </summary>
    void ROOTSYSTEM_SC_UPDATE_EVERYCHANGECOUNT(ProtobufCommand comm)
    {
        GetEveryChangeInfoRetMsg data = comm.Object as GetEveryChangeInfoRetMsg;
        DailyPlayerData.AlreadyRechargeNum = data.change_count;
        DailyPlayerData.ReceiveType = data.is_get;
        CSystemEventManager.Trigger(ESystemEventType.UpdateDailyGiftsData);
    }
    /// <summary>
    /// 挖宝铲子数据
    /// </summary>
    public List<BagItem> WaBaoShovelDataHandle()
    {
        // Collects items of the JL_Goods bag category whose ItemID is one of four fixed values,
        // keeping the bag's order.
        List<BagItem> tempList1 = new List<BagItem>();
        tempList1 = MonoSingleton<BagDataManager>.instance.GetBagGoods(BagGoodsType.JL_Goods);
        List<BagItem> tempList2 = new List<BagItem>();

        for (int i = 0; i < tempList1.Count; i++)
        {
            var item = tempList1[i];
            // The four IDs differ, so each item is added at most once.
            if(tempList1[i].ItemID == 519001)
            {
                tempList2.Add(item);
            }
            if (tempList1[i].ItemID == 519002)
            {
                tempList2.Add(item);
            }
            if (tempList1[i].ItemID == 519003)
            {
                tempList2.Add(item);
            }
            if (tempList1[i].ItemID == 519004)
            {
                tempList2.Add(item);
            }
        }
        return tempList2;
    }

    /// <summary>
    /// 打开窗体
    /// ///<param name="PanalType">activity表中参数  true 进入活动界面的参数    false 奖励界面的参数</param>
    /// </summary>
    public void OpenWindInName(ActivityData data, bool PanalType = false)
    {
        // PanalType chooses between the entry-window name and the reward-window name. The literal
        // text "null" means no window, and a tip is shown instead.
        if( ((PanalType)?data.ActivePanal: data.RewardPanal) == "null")
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40106), 3f, UITipManager.TipTextType.QuickTalk);
            return;
        }
        // The chosen name is converted into a WinID enum value, which selects the branch below.
        WinID winid = Utils.StringToEnum<WinID>(((PanalType) ? data.ActivePanal : data.RewardPanal));
        switch (winid)
        {
            // Reward windows are opened with the extra argument 1. Their entry windows are opened
            // without it.
            case WinID.WorldBossRewardPanel:
                UIManager.Instance().OpenWindow(winid, null, 1);
                break;
            case WinID.WorldBossPanel:
                // The world boss map is entered only if the activity has started and the module is
                // open, and each failure has its own tip.
                if (data.IsActiveStart)
                {
                    if (ModuleManager.instance.CheckModuleOpen(ModuleType.WorldBoss))
                    {
                        MonoSingleton<WordBoosDataManage>.instance.WORLD_BOSS_CS_ENTER_MAP();
                    }
                    else
                    {
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40107), 3f, UITipManager.TipTextType.QuickTalk);
                    }
                }
                else
                {
                    UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40106), 3f, UITipManager.TipTextType.QuickTalk);
                }
                break;
            // These window ids are accepted but do nothing.
            case WinID.RobAchiveRewardPanel:
                break;
            case WinID.RobAchivePanel:
                UIManager.Instance().OpenWindow(winid, null);
                break;
            case WinID.HotelPanel:
                break;
            case WinID.UnionBattlePanel:
                // Requires the activity to have started, a nonzero faction id and the league
                // module to be open. The window is opened before the three league requests are
                // sent.
                if (data.IsActiveStart)
                {
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Faction_id != 0)
                    {
                        if (ModuleManager.instance.CheckModuleOpen(ModuleType.League))
                        {
                            UIManager.Instance().OpenWindow(winid, null);
                            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_ENTER_FACTION_MAP();
                            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQUEST_BATTLE_INFO();
                            MonoSingleton<LeagueFightDatamanage>.instance.ROOTSYSTEM_CS_REQ_BATTLE_SCORERANK();
                        }
                        else
                        {
                            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40108), 3f, UITipManager.TipTextType.QuickTalk);
                        }
                    }
                    else
                    {
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40109), 3f, UITipManager.TipTextType.QuickTalk);
                    }
                }
                else
                {
                    UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40106), 3f, UITipManager.TipTextType.QuickTalk);
                }
                break;
            case WinID.UnionBattleRewardPanel:
                UIManager.Instance().OpenWindow(winid, null, 1);
                break;
            case WinID.RobGranary:
                // Requests the granary list and opens the window in the same call, without waiting
                // for the reply.
                MonoSingleton<LootFoodDataManage>.instance.ROOTSYSTEM_CS_REQ_ROBGRAINLIST();
                UIManager.Instance().OpenWindow(winid, null);
                break;
            case WinID.UnionEctype:
                // A faction id of zero or below shows popup 40048. Otherwise the window opens only
                // while UnionDataManager reports the activity open.
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Faction_id <= 0)
                {
                    UITipManager.Instance().ShowPopupsById(40048);
                }
                else
                {
                    if (MonoSingleton<UnionDataManager>.instance.IsOpenActive())
                    {
                        UIManager.Instance().OpenWindow(winid, null);
                    }
                    else
                    {
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40106), 3f, UITipManager.TipTextType.QuickTalk);
                    }
                }
                break;
            // Opens no window directly. It sets the notice flag, requests cross-server info and
            // calls CountryState.
            case WinID.CountryBattlePanel:
                MonoSingleton<CountryBattleManage>.instance.IsShowNotice = true;
                MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_REQCROSSINFO();
                MonoSingleton<CountryBattleManage>.instance.CountryState();
                break;
            // Any other window id is ignored.
            default:
                break;
        }
    }


    /// <summary>
    /// Sorts unclaimed entries before claimed ones, each group by ascending ID. For IDs 1 to 4 with
    /// 1 and 3 claimed, the result is 2, 4, 1, 3.
    /// </summary>
    private void ActivitSort(List<Activity> TempList)
    {
        TempList.Sort((Activity data_a, Activity data_b) =>
        {
            if (data_a.IsGet && !data_b.IsGet)
            {
                return 1;
            }
            else if (!data_a.IsGet && data_b.IsGet)
            {
                return -1;
            }
            else
            {
                return data_a.ID.CompareTo(data_b.ID);
            }
        });
    }

    /// <summary>
    /// Never returns null for a missing id. It logs an error and returns a new placeholder with Id
    /// -1, which callers can test for.
    /// </summary>
    public WillWishData GetWishByID(int id)
    {
        WillWishData data = null;
        if (WishWillDictionary.TryGetValue(id, out data))
        {
            return data;
        }
        else
        {
            Debug.LogError("许愿池中不存在物品ID:" + id);
            data = new WillWishData();
            data.Id = -1;
        }
        return data;
    }
    /// <summary>
    /// Sorts by IsGet ascending, so claimable (0) comes first, then pending (1), then signed (2),
    /// with ties by Id. For example, states 2, 0, 1 on ids 1, 4, 5 sort to 4, 5, 1.
    /// </summary>
    public void HolidaySort(List<Holiday> TempList)
    {
        TempList.Sort((Holiday data_a, Holiday data_b) =>
        {
            if (data_a.IsGet > data_b.IsGet)
            {
                return 1;
            }
            else if (data_a.IsGet < data_b.IsGet)
            {
                return -1;
            }
            else
            {
                return data_a.Id.CompareTo(data_b.Id);
            }
        });
    }

    /// <summary>
    /// Calls UpdateTime on every activity tab button, passing a callback that raises
    /// JL_UpdateActiveIsOpen. How often that callback runs depends on ActivityTabBtn.
    /// </summary>
    public void UpdateData()
    {
        for (int i = 0; i < this.ActivityList.Count; i++)
        {
            this.ActivityList[i].UpdateTime(() => {
                CSystemEventManager.Invoke(ESystemEventType.JL_UpdateActiveIsOpen);
            });
        }
    }
}
