/*
 * Models one slot of the mystery tree: its fruit's identity, quality and config-table rewards, its
 * lock and visibility flags, and a countdown through three growth stages. Data comes in through
 * SetServerData, where the order of setters matters. FruitQuality must be set before RoleFruitID,
 * because SetRewardsData looks rows up by quality. IsOpen must be true before FruitStartTime,
 * because that setter runs FruitPromoted, whose FruitStageID setter checks IsOpen. FruitPromoted
 * derives the stage and the NowTime countdown from AllTime, and UpdateTime decrements NowTime,
 * writes it into the optional TimeLabel and reruns FruitPromoted at zero. OpenLimit separately
 * sets the show, buy and lock flags by slot position and VIP level.
 */
using UnityEngine;
using System;
using HeroEraProto;

/// <summary>
/// 神秘树果实Model类
/// </summary>
public class FruitData
{
    #region 成员变量

    /// <summary>神秘树配置数据</summary>
    private Property configData;

    /// <summary>神秘树果实阶段表ID</summary>
    private int fruitStageID = 0;

    /// <summary>神秘树果实阶段最大时间</summary>
    private int fruitStageMaxTime = 0;

    /// <summary>神秘树果实阶段时间</summary>
    private int fruitStageTime = 0;

    /// <summary>神秘树果实阶段名</summary>
    private string fruitStageName = string.Empty;

    /// <summary>神秘树果实阶段图标</summary>
    private string fruitStageIcon = string.Empty;

    /// <summary>果实ID</summary>
    private int fruitID = 0;

    /// <summary>联盟果实ID</summary>
    private int roleFruitID = 0;

    /// <summary>果实变化最大经验值</summary>
    private int fruitMaxExp = 0;

    /// <summary>果实品质</summary>
    private int fruitQuality = 0;

    /// <summary>果实颜色字符串</summary>
    private string fruitColor = "将魂果实";

    /// <summary>果实名字</summary>
    private string fruitName = "将魂果实";

    /// <summary>果实消耗类型</summary>
    private int currencyType = 0;

    /// <summary>果实收获基础奖励</summary>
    private int baseReward = 0;

    /// <summary>果实成熟时额外奖励</summary>
    private int growReward = 0;

    /// <summary>浇灌他人额外奖励</summary>
    private int[] promoteOthersReward = new int[2];

    /// <summary>喂虫虫额外奖励</summary>
    private int[] feedReward = new int[2];
    
    /// <summary>催熟额外奖励</summary>
    private int[] catalysisReward = new int[2];
    
    /// <summary>放置虫虫额外奖励</summary>
    private int[] putBugReward = new int[2];
    
    /// <summary>清除虫虫额外奖励</summary>
    private int[] destroyBugReward = new int[2];
    
    /// <summary>虫虫侵蚀损失</summary>
    private int bugLoss = 0;

    /// <summary>每次喂虫虫增加成熟时间</summary>
    private int feedAdd = 0;

    /// <summary>偷果实角色奖励</summary>
    private int stealReward = 0;

    /// <summary>果实开始时间</summary>
    private int fruitStartTime = 0;

    /// <summary>果实品质经验值</summary>
    private int fruitQualityEXP = 0;

    /// <summary>催熟次数</summary>
    private int fruitIsCatalyticNum = 0;

    /// <summary>施肥次数</summary>
    private int fertilization_Num = 0;

    /// <summary>偷果实次数</summary>
    private int fruitIsPick = 0;

    /// <summary>果实是否有虫虫</summary>
    private bool fruitIsWorm = false;

    /// <summary>上一次果实是否有虫虫</summary>
    private bool lastFruitIsWorm = false;

    /// <summary>果实是否被催熟过</summary>
    private bool fruitIsCatalytic = false;

    /// <summary>果实是否被施肥过</summary>
    private bool fruitIsFertilization = false;

    /// <summary>果实是否提升过品质</summary>
    private bool fruitIsUpQuality = true;

    /// <summary>果实位置ID</summary>
    private int posID = 0;

    /// <summary>果实是否开启</summary>
    private bool isOpen = false;

    /// <summary>果实是否被选中</summary>
    private bool fruitIsSelect = false;

    /// <summary>果实是否开锁</summary>
    private bool fruitIsLcok = false;

    /// <summary>果实是否显示出物购买</summary>
    private bool fruitIsBuy = false;

    /// <summary>果实是否显示</summary>
    private bool fruitIsShow = false;

    /// <summary>倒计时文本</summary>
    public UILabel TimeLabel;

    /// <summary>刷新时间秒数</summary>
    public int NowTime;

    #endregion

    #region 代码
    /// <summary>
    /// 神秘树配置数据
    /// </summary>
    private Property ConfigData
    {
        // Lazily loads row 1 of MysteryTreeConfig and caches it. A null result is not cached, so
        // each later access retries the lookup, and OpenLimit treats null as a config read
        // failure.
        get
        {
            if (configData == null)
            {
                configData = Config.instance.GetRow(Config.Table.MysteryTreeConfig, 1);
            }
            return configData;
        }
    }

    /// <summary>
    /// Leaves every field at its default, so FruitStageID stays 0 and no stage or reward data is
    /// loaded until a setter or FruitPromoted runs.
    /// </summary>
    public FruitData()
    {
    }

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="_PosID">位置ID</param>
    public FruitData(int _PosID)
    {
        // A new slot starts locked, hidden and not open. Because IsOpen is still false here, the
        // FruitStageID setter below only loads stage 1's row and the placeholder name, without
        // reward data.
        PosID = _PosID;
        FruitIsSelect = false;
        FruitIsLcok = true;
        FruitIsShow = false;

        //设置果实信息
        FruitStageID = 1;
        // Assigning 0 still runs the RoleFruitID setter, so SetRewardsData(0) is tried with the
        // current quality. With no matching row, it falls back to UpdateData's zeroed rewards.
        RoleFruitID = 0;
        FruitID = 0;
    }

    /// <summary>
    /// 刷新数据
    /// </summary>
    public void UpdateData()
    {
        // Resets the display name to config text 5033 and every reward value to zero, replacing
        // each reward array with a fresh two-element zero array. SetRewardsData uses this as its
        // fallback when no MysteryTree row matches.
        this.FruitName = Config.instance.GetTextById(5033);
        this.CurrencyType = 0;
        this.BaseReward = 0;
        this.GrowReward = 0;
        this.PromoteOthersReward = new int[2];
        this.FeedReward = new int[2];
        this.CatalysisReward = new int[2];
        this.PutBugReward = new int[2];
        this.DestroyBugReward = new int[2];
        this.BugLoss = 0;
        this.FeedAdd = 0;
        this.StealReward = 0;
    }

    /// <summary>
    /// 接受服务器数据
    /// </summary>
    /// <param name="data"></param>
    public void SetServerData(MysteryFruitMsg data)
    {
        // Order matters here: FruitQuality is assigned before RoleFruitID, because RoleFruitID's
        // setter calls SetRewardsData, which uses the current FruitQuality as its second lookup
        // key.
        this.FruitID = data.fruit_type;
        this.FruitQuality = data.fruit_quality;
        this.RoleFruitID = data.fruit_type_league;
        this.FruitQualityEXP = data.fruit_quality_exp;
        this.FruitIsCatalyticNum = data.catalytic_num;
        this.Fertilization_Num = data.fertilization_num;
        this.FruitIsWorm = data.nworm_id;
        this.FruitIsPick = data.pick_num;
        // Copies the worm state just received, so LastFruitIsWorm matches FruitIsWorm right after
        // a server update.
        LastFruitIsWorm = this.FruitIsWorm;

        this.FruitIsSelect = false;
        this.FruitIsLcok = false;
        this.FruitIsShow = true;
        // IsOpen becomes true before the start time is assigned. As a result, the stage-1 branch
        // of the FruitStageID setter, reached through FruitPromoted, loads rewards instead of only
        // the placeholder name.
        IsOpen = true;
    
        //刷新时间
        this.FruitStartTime = data.nstart_time;
        FruitPromoted();
    }

    /// <summary>
    /// 开启限制
    /// </summary>
    public void OpenLimit(int _PosID)
    {
        // With no config row, slots at position 3 or higher are set open but locked and hidden,
        // and positions below 3 are left as they are. An error is logged in both cases before
        // returning.
        if (ConfigData == null)
        {
            if (_PosID >= 3)
            {
                //第一次初始化
                this.FruitIsSelect = false;
                this.FruitIsShow = false;
                this.FruitIsLcok = true;
                IsOpen = true;
            }
            Logger.LogError("神秘树配置数据读取错误。");
            return;
        }
        int m_VipLevel = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevel;
        // Positions 0 to 2 are always shown, unlocked and open. Positions 3 and 4 are gated by VIP
        // level unless already open, and any other position changes nothing.
        switch (_PosID)
        {
            //是否显示
            case 0:
            case 1:
            case 2:
                this.FruitIsSelect = false;
                this.FruitIsShow = true;
                this.FruitIsLcok = false;
                IsOpen = true;
                break;
            case 3:
                // When the slot is not open, it is shown if the VIP level reaches ShowVipLevel4,
                // buyable if it reaches BuyVipLevel4, and locked exactly when shown. For example,
                // VIP 5 with show level 3 and buy level 6 gives shown true, buy false, locked
                // true. Once open, the three flags become true, true, false.
                this.FruitIsShow = IsOpen ? true : m_VipLevel >= ConfigData.GetProperty<int>(PID.ShowVipLevel4);
                this.FruitIsBuy = IsOpen ? true : m_VipLevel >= ConfigData.GetProperty<int>(PID.BuyVipLevel4);
                this.FruitIsLcok = IsOpen ? false : this.FruitIsShow;
                break;
            case 4:
                this.FruitIsShow = IsOpen ? true : m_VipLevel >= ConfigData.GetProperty<int>(PID.ShowVipLevel5);
                // Same rule as position 3, using the level-5 config keys.
                this.FruitIsBuy = IsOpen ? true : m_VipLevel >= ConfigData.GetProperty<int>(PID.BuyVipLevel5);
                this.FruitIsLcok = IsOpen ? false : this.FruitIsShow;
                break;
        }
    }

    /// <summary>
    /// 设置时间
    /// </summary>
    public void SetTime()
    {
        // Recomputes the stage and countdown from the current clock and does nothing else.
        this.FruitPromoted();
    }

    #region 属性

    /// <summary>
    /// 神秘树表ID
    /// </summary>
    public int FruitStageID
    {
        get { return fruitStageID; }
        private set
        {
            fruitStageID = value;
            // Every assignment, even of the same ID, reloads that stage row and may reload reward
            // data, so each run of FruitPromoted re-reads config.
            Property m_Data = Config.instance.GetRow(Config.Table.MysteryTreeStage, this.fruitStageID);
            if (m_Data != null)
            {
                FruitStageTime = m_Data.GetProperty<int>(PID.Time);
                FruitStageName = m_Data.GetProperty<string>(PID.Name);
                FruitStageIcon = m_Data.GetProperty<string>(PID.Icon);

                switch (fruitStageID)
                {
                    // Stage 1 handles three cases. An open slot with no league fruit ID gets the
                    // placeholder name and zeroed rewards. An open slot with one gets that ID's
                    // rewards. A closed slot only gets the placeholder name.
                    case 1://浇灌期
                        if (this.IsOpen)
                        {
                            if (RoleFruitID == 0)
                            {
                                FruitName = Config.instance.GetTextById(5033);
                                UpdateData();
                            }
                            else
                            {
                                SetRewardsData(RoleFruitID);
                            }
                        }
                        else
                        {
                            FruitName = Config.instance.GetTextById(5033);
                        }
                        break;
                    // Stages 2 and 3 use the league fruit ID when it is set and fall back to
                    // FruitID when it is 0.
                    case 2://成熟期
                        if (RoleFruitID != 0)
                        {
                            SetRewardsData(RoleFruitID);
                        }
                        else
                        {
                            SetRewardsData(this.FruitID);
                        }
                        break;
                    case 3://采集
                        if (RoleFruitID != 0)
                        {
                            SetRewardsData(RoleFruitID);
                        }
                        else
                        {
                            SetRewardsData(this.FruitID);
                        }
                        break;
                }
            }
            else
            {
                // A missing stage row leaves the time, name, icon and rewards from the previous
                // stage in place.
                Logger.LogError("神秘树阶段数据读取错误，ID:" + fruitStageID);
            }
        }
    }

    /// <summary>
    /// 神秘树阶段最大时间(分钟)
    /// </summary>
    public int FruitStageMaxTime
    {
        get { return fruitStageMaxTime; }
        private set
        {
            fruitStageMaxTime = value;
        }
    }

    /// <summary>
    /// 神秘树阶段时间
    /// </summary>
    public int FruitStageTime
    {
        get { return fruitStageTime; }
        private set {
            fruitStageTime = value; 
        }
    }

    /// <summary>
    /// 神秘树阶段名
    /// </summary>
    public string FruitStageName
    {
        get { return fruitStageName; }
        private set { fruitStageName = value; }
    }

    /// <summary>
    /// 神秘树阶段图标
    /// </summary>
    public string FruitStageIcon
    {
        get { return fruitStageIcon; }
        private set { fruitStageIcon = value; }
    }

    /// <summary>
    /// 果实ID
    /// </summary>
    public int FruitID
    {
        get { return fruitID; }
        set { fruitID = value; }
    }

    /// <summary>
    /// 联盟果实ID
    /// </summary>
    public int RoleFruitID
    {
        get { return roleFruitID; }
        // Every assignment reloads rewards for the new ID using the current FruitQuality. Changing
        // quality afterwards does not refresh them.
        set {
            roleFruitID = value;
            SetRewardsData(roleFruitID);
        }
    }

    /// <summary>
    /// 变化的最大经验值
    /// </summary>
    public int FruitMaxExp
    {
        get { return fruitMaxExp; }
        private set
        {
            fruitMaxExp = value;
        }
    }

    /// <summary>
    /// 果实品质类型
    /// </summary>
    public int FruitQuality
    {
        get { return fruitQuality; }
        set
        {
            fruitQuality = value;

            // Reads MysteryTreeConfig directly rather than through the cached ConfigData. If the
            // row is missing, FruitMaxExp and FruitColor keep their previous values.
            Property config = Config.instance.GetRow(Config.Table.MysteryTreeConfig, 1);
            if (config != null)
            {
                // Qualities 1 to 4 replace this with a configured experience threshold and a color
                // text. Any other quality, such as 0 on a new slot, leaves FruitMaxExp at 999 and
                // FruitColor unchanged.
                int m_MaxExp = 999;
                switch (fruitQuality)
                {
                    case 1://绿
                        m_MaxExp = config.GetProperty<int>(PID.GreenExp);
                        FruitColor = Config.instance.GetTextById(5034);
                        break;
                    case 2://蓝
                        m_MaxExp = config.GetProperty<int>(PID.BlueExp);
                        FruitColor = Config.instance.GetTextById(5035);
                        break;
                    case 3://紫
                        m_MaxExp = config.GetProperty<int>(PID.PurpleExp);
                        FruitColor = Config.instance.GetTextById(5036);
                        break;
                    case 4://金
                        m_MaxExp = config.GetProperty<int>(PID.PurpleExp);
                        FruitColor = Config.instance.GetTextById(5037);
                        break;
                }
                FruitMaxExp = m_MaxExp;
            }
        }
    }

    /// <summary>
    /// 果实颜色字符串
    /// </summary>
    public string FruitColor
    {
        get { return fruitColor; }
        private set { fruitColor = value; }
    }

    /// <summary>
    /// 果实名字
    /// </summary>
    public string FruitName
    {
        get { return fruitName; }
        private set { fruitName = value; }
    }

    /// <summary>
    /// 果实消耗货币类型
    /// </summary>
    public int CurrencyType
    {
        get { return currencyType; }
        private set { currencyType = value; }
    }

    /// <summary>
    /// 果实基础奖励
    /// </summary>
    public int BaseReward
    {
        get { return baseReward; }
        private set { baseReward = value; }
    }

    /// <summary>
    /// 果实额外奖励
    /// </summary>
    public int GrowReward
    {
        get { return growReward; }
        private set { growReward = value; }
    }

    /// <summary>
    /// 浇灌他人额外奖励
    /// </summary>
    public int[] PromoteOthersReward
    {
        get { return promoteOthersReward; }
        private set { promoteOthersReward = value; }
    }

    /// <summary>
    /// 喂虫虫额外奖励
    /// </summary>
    public int[] FeedReward
    {
        get { return feedReward; }
        private set { feedReward = value; }
    }

    /// <summary>
    /// 催熟额外奖励
    /// </summary>
    public int[] CatalysisReward
    {
        get { return catalysisReward; }
        private set { catalysisReward = value; }
    }

    /// <summary>
    /// 放置虫虫额外奖励
    /// </summary>
    public int[] PutBugReward
    {
        get { return putBugReward; }
        private set { putBugReward = value; }
    }

    /// <summary>
    /// 销毁虫虫额外奖励
    /// </summary>
    public int[] DestroyBugReward
    {
        get { return destroyBugReward; }
        private set { destroyBugReward = value; }
    }

    /// <summary>
    /// 虫虫侵蚀损失
    /// </summary>
    public int BugLoss
    {
        get { return bugLoss; }
        private set { bugLoss = value; }
    }

    /// <summary>
    /// 每次喂虫虫增加成熟时间
    /// </summary>
    public int FeedAdd
    {
        get { return feedAdd; }
        private set { feedAdd = value; }
    }

    /// <summary>
    /// 偷果实角色奖励
    /// </summary>
    public int StealReward
    {
        get { return stealReward; }
        private set { stealReward = value; }
    }

    /// <summary>
    /// 二选一数据
    /// </summary>
    /// <param name="_Type"></param>
    private void SetRewardsData(int _Type)
    {
        // The MysteryTree row is keyed by both the fruit type and the current FruitQuality, so the
        // same type can give different rewards at each quality. A missing row resets every reward
        // field through UpdateData instead of keeping the older values.
        Property m_FruitData = Config.instance.GetRow(Config.Table.MysteryTree, _Type, this.FruitQuality);
        if (m_FruitData != null)
        {
            FruitName = m_FruitData.GetProperty<string>(PID.Name);
            CurrencyType = m_FruitData.GetProperty<int>(PID.CostType);
            BaseReward = m_FruitData.GetProperty<int>(PID.BaseReward);
            GrowReward = m_FruitData.GetProperty<int>(PID.GrowReward);
            // The reward arrays are replaced with whatever arrays the row returns, so their length
            // comes from config rather than from the two-element defaults.
            PromoteOthersReward = m_FruitData.GetProperty<int[]>(PID.PromoteOthersReward);
            FeedReward = m_FruitData.GetProperty<int[]>(PID.FeedReward);
            CatalysisReward = m_FruitData.GetProperty<int[]>(PID.CatalysisReward);
            PutBugReward = m_FruitData.GetProperty<int[]>(PID.PutBugReward);
            DestroyBugReward = m_FruitData.GetProperty<int[]>(PID.DestroyBugReward);
            BugLoss = m_FruitData.GetProperty<int>(PID.BugLoss);
            FeedAdd = m_FruitData.GetProperty<int>(PID.FeedAdd);
            StealReward = m_FruitData.GetProperty<int>(PID.StealReward);
        }
        else
        {
            UpdateData();
        }
    }

    /// <summary>
    /// 果实开始时间
    /// </summary>
    public int FruitStartTime
    {
        get { return fruitStartTime; }
        private set
        {
            // Any change to the start time immediately recomputes the stage, rewards and NowTime
            // through FruitPromoted.
            fruitStartTime = value;
            FruitPromoted();
        }
    }

    /// <summary>
    /// 果实品质经验值
    /// </summary>
    public int FruitQualityEXP
    {
        get { return fruitQualityEXP; }
        set { fruitQualityEXP = value; }
    }

    /// <summary>
    /// 催熟次数
    /// </summary>
    public int FruitIsCatalyticNum
    {
        get { return fruitIsCatalyticNum; }
        set { fruitIsCatalyticNum = value;  }
    }

    /// <summary>
    /// 肥料次数
    /// </summary>
    public int Fertilization_Num
    {
        get { return fertilization_Num; }
        set { fertilization_Num = value;  }
    }

    /// <summary>
    /// 偷果实次数
    /// </summary>
    public int FruitIsPick
    {
        get { return fruitIsPick; }
        set { fruitIsPick = value;  }
    }

    /// <summary>
    /// 果实是否有虫虫
    /// </summary>
    public bool FruitIsWorm
    {
        get { return fruitIsWorm; }
        set
        {
            fruitIsWorm = value;
        }
    }

    /// <summary>
    /// 上一次果实是否有虫虫
    /// </summary>
    public bool LastFruitIsWorm
    {
        get { return lastFruitIsWorm; }
        set { lastFruitIsWorm = value; }
    }

    /// <summary>
    /// 果实是否被催熟过
    /// </summary>
    public bool FruitIsCatalytic
    {
        get { return fruitIsCatalytic; }
        private set { fruitIsCatalytic = value; }
    }

    /// <summary>
    /// 果实是否被施肥过
    /// </summary>
    public bool FruitIsFertilization
    {
        get { return fruitIsFertilization; }
        private set { fruitIsFertilization = value; }
    }

    /// <summary>
    /// 果实是否可以升品
    /// </summary>
    public bool FruitIsUpQuality
    {
        get { return fruitIsUpQuality; }
        private set { fruitIsUpQuality = value; }
    }

    /// <summary>
    /// 果实位置ID
    /// </summary>
    public int PosID
    {
        get { return posID; }
        set { posID = value; }
    }

    /// <summary>
    /// 果实是否开启
    /// </summary>
    public bool IsOpen
    {
        get { return isOpen; }
        private set { isOpen = value; }
    }

    /// <summary>
    /// 果实是否被选中
    /// </summary>
    public bool FruitIsSelect
    {
        get { return fruitIsSelect; }
        set { fruitIsSelect = value; }
    }

    /// <summary>
    /// 果实是否开锁
    /// </summary>
    public bool FruitIsLcok
    {
        get { return fruitIsLcok; }
        private set { fruitIsLcok = value; }
    }

    /// <summary>
    /// 果实是否显示出物购买
    /// </summary>
    public bool FruitIsBuy
    {
        get { return fruitIsBuy; }
        private set { fruitIsBuy = value; }
    }

    /// <summary>
    /// 果实是否显示
    /// </summary>
    public bool FruitIsShow
    {
        get { return fruitIsShow; }
        private set { fruitIsShow = value; }
    }

    #endregion

    /// <summary>
    /// 当前经过时间 秒
    /// </summary>
    public int AllTime
    {
        get
        {
            // The start time is stored as seconds from CGameTimer.ORIGINTIME. It is converted to a
            // local DateTime and back into seconds so it can be subtracted from the server's
            // current time.
            double m_StartTime = MonoSingleton<CGameTimer>.instance.DateTimeToSeconds(CGameTimer.ORIGINTIME.AddSeconds(FruitStartTime).ToLocalTime());
            double m_ServerCurTime = MonoSingleton<CGameTimer>.instance.ServerCurTime;
            // Each catalysis adds CatalysisAddTime times 60 seconds, the same minute-to-second
            // scaling FruitPromoted applies to stage durations. For example, 1000 seconds since
            // the start with 2 catalyses and CatalysisAddTime 30 gives 1000 + 2 * 30 * 60 = 4600.
            return (int)(m_ServerCurTime - m_StartTime) + (FruitIsCatalyticNum * ConfigData.GetProperty<int>(PID.CatalysisAddTime) * 60);
        }
    }

    /// <summary>
    /// 刷新时间
    /// </summary>
    /// <param name="Callback"></param>
    public void UpdateTime(Action Callback)
    {
        // Ticks only for an open slot whose countdown has not gone negative. Each call takes one
        // off NowTime, so the caller sets the tick rate.
        if (IsOpen && NowTime >= 0)
        {
            NowTime--;
            if (TimeLabel != null)
            {
                // In stage 3 the label shows the stage name and the method returns before the zero
                // check, so Callback is not invoked from here while a label is attached.
                if (FruitStageID == 3)
                {
                    TimeLabel.text = FruitStageName;
                    return;
                }
                else
                {
                    // Shows the remaining seconds as hours, minutes and seconds. TimeSpan.Hours
                    // excludes whole days, so 3725 shows as 01:02:05 and 90000 shows as 01:00:00.
                    TimeSpan sp = new TimeSpan(0, 0, NowTime);
                    TimeLabel.text = string.Format("{0:00}:{1:00}:{2:00}", sp.Hours, sp.Minutes, sp.Seconds);
                }

            }
            // At zero the stage is recomputed first, so the callback sees the new FruitStageID and
            // NowTime. Callback is invoked directly and must not be null.
            if (NowTime <= 0)
            {
                FruitPromoted();
                Callback();
            }
        }
    }

    /// <summary>
    /// 刷新阶段
    /// </summary>
    public void FruitPromoted()
    {
        int m_AllTime = this.AllTime;
        //阶段时间
        int[] FruitStage_Times = new int[3] { 30, 720, 0};
        for (int i = 1; i <= 3; i++)
        {
            Property m_Data = Config.instance.GetRow(Config.Table.MysteryTreeStage, i);
            if (m_Data != null)
            {
                FruitStage_Times[i - 1] = m_Data.GetProperty<int>(PID.Time);
            }
        }
        
        // Only the first two durations are used below, and each is compared with the total time
        // elapsed since the start rather than added together. The fruit ripens at entry 1's
        // minutes, not at entry 0 plus entry 1.
        FruitStageMaxTime = FruitStage_Times[1];
        if (m_AllTime >= FruitStage_Times[1] * 60)//成熟时间
        {
            // Stage 3 leaves NowTime unchanged. With a label attached, UpdateTime then only writes
            // the stage name.
            FruitStageID = 3;
            if (TimeLabel != null)
            {
                TimeLabel.text = FruitStageName;
                
                // In English only the Tips child is toggled, while other languages also toggle
                // Tips1. Both children are looked up by name and must exist under the label.
                if (Main.instance.Language_Type == LanguageType.英文)
                {
                    TimeLabel.transform.Find("Tips").gameObject.SetActive(false);
                }
                else
                {
                    TimeLabel.transform.Find("Tips").gameObject.SetActive(false);
                    TimeLabel.transform.Find("Tips1").gameObject.SetActive(false);
                }
            }
        }
        else if (m_AllTime >= FruitStage_Times[0] * 60)//催熟时间
        {
            // With the default durations, 4600 elapsed seconds is at least 1800 but below 43200.
            // The slot is therefore in stage 2, and NowTime becomes 43200 - 4600 = 38600.
            FruitStageID = 2;
            NowTime = FruitStage_Times[1] * 60 - m_AllTime;
            if (TimeLabel != null)
            {
                if (Main.instance.Language_Type == LanguageType.英文)
                {
                    TimeLabel.transform.Find("Tips").gameObject.SetActive(true);
                }
                else
                {
                    TimeLabel.transform.Find("Tips").gameObject.SetActive(true);
                    TimeLabel.transform.Find("Tips1").gameObject.SetActive(true);
                }
                // The tip names the next stage. Since fruitStageID was just set to 2, the text
                // combines format text 48821 with stage 3's name.
                TimeLabel.transform.Find("Tips").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48821), Config.instance.GetRow(Config.Table.MysteryTreeStage, fruitStageID + 1).GetProperty<string>(PID.Name));
            }
        }
        else
        {
            FruitStageID = 1;
            // Stage 1 counts down to the end of entry 0's duration. For example, 600 elapsed
            // seconds with the default 30 minutes leaves 1800 - 600 = 1200.
            NowTime = FruitStage_Times[0] * 60 - m_AllTime;
            if (TimeLabel != null)
            {
                if (Main.instance.Language_Type == LanguageType.英文)
                {
                    TimeLabel.transform.Find("Tips").gameObject.SetActive(true);
                }
                else
                {
                    TimeLabel.transform.Find("Tips").gameObject.SetActive(true);
                    TimeLabel.transform.Find("Tips1").gameObject.SetActive(true);
                }
                // Here fruitStageID is 1, so the tip uses stage 2's name.
                TimeLabel.transform.Find("Tips").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48821), Config.instance.GetRow(Config.Table.MysteryTreeStage, fruitStageID + 1).GetProperty<string>(PID.Name));
            }
        }
    }

    #endregion
}
