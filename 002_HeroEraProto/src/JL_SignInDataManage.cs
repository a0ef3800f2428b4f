/*
 * Keeps the client-side state for a monthly daily sign-in calendar, cumulative sign-in milestone
 * rewards, makeup sign-ins and the first-recharge reward, as a singleton. Init registers reply
 * handlers for six message ids under module 30 and builds the calendar from the sign config table.
 * The public send methods post requests, and the matching handlers update the shared fields
 * (SignInDataList, EveryDaySign, AllBuySignNum, isGetAward) and then raise system events so
 * listeners can refresh. Every calendar handler reads SignInDataList by day minus one, so InitData
 * must have filled it before any reply arrives. Failed replies turn the server code into tip text
 * or a popup.
 */
using UnityEngine;
using System.Collections.Generic;
using Sellelio.Unity.Net.Client;

public class JL_SignInDataManage : MonoSingleton<JL_SignInDataManage>
{
    /// <summary>
    /// One entry per key of the sign config table; the handlers treat position i as day i+1 of the
    /// month.
    /// </summary>
    public List<SignInData> SignInDataList = new List<SignInData>();
    /// <summary>
    /// Holds the cumulative sign count, the claimed flags for the 3, 7, 15 and 28 day milestones,
    /// and ContinueFetchState.
    /// </summary>
    public SignData EveryDaySign = new SignData();
    public bool TodayReward_isGet = false;
    /// <summary>
    /// Count of makeup sign-ins reported by the server; it stays at 1 until the first calendar or
    /// makeup reply overwrites it.
    /// </summary>
    public int AllBuySignNum = 1;
    private int _NowMouthDay = 0;
    public int NowMouthDay
    {
        get
        {
            // Recomputed on every read from the server's current year and month, so a 31-day
            // server month returns 31; the backing field only caches the last read.
            _NowMouthDay = System.DateTime.DaysInMonth(MonoSingleton<CGameTimer>.Instance().ServerCurDate.Year, MonoSingleton<CGameTimer>.Instance().ServerCurDate.Month);
            return _NowMouthDay;
        }
    }
    /// <summary>
    /// Set by the first-recharge info reply; ROOTSYSTEM_CS_FIRST_RECHARGE_INFO checks it so the
    /// info is requested only until a reply has arrived.
    /// </summary>
    public bool IsGetData = false;
    public bool IsOpenRewardsPanal = false;
    /// <summary>
    /// Whether the first-recharge reward has been fetched; set from the info reply or from a
    /// successful fetch reply.
    /// </summary>
    public bool isGetAward = false;

    protected override void Init()
    {
        base.Init();
        // Handlers are keyed by (module, sub id), and the send methods below use the same pairs,
        // e.g. a request sent as 30/2 is answered in GetSignDay.
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 1, GetAllSignDay);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 2, GetSignDay);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 3, GetRewarGoods);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 4, GetRepairSignDay);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 18, ROOTSYSTEM_SC_FETCH_FIRST_REWARD);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 17, ROOTSYSTEM_SC_FIRST_RECHARGE_INFO);
        // Runs after registration so the calendar list exists before the handlers can index into
        // it.
        InitData();
    }

    /// <summary>
    /// Rebuilds the calendar from scratch with every entry set to NoSignIn. Keys past the current
    /// month length are marked inactive, e.g. keys 1..31 in a 30-day month leave day 31 inactive.
    /// An empty table leaves the list empty.
    /// </summary>
    public void InitData()
    {
        SignInDataList.Clear();
        Dictionary<int, Property> SignTable = Config.instance.GetTable(Config.Table.sign);
        if (SignTable.Count > 0)
        {
            foreach (int key in SignTable.Keys)
            {
                SignInData Sign = new SignInData();
                Sign.SignIn_RewardID = SignTable[key].GetProperty<int>(PID.GoodsID);
                Sign.SignIn_RewardNum = SignTable[key].GetProperty<int>(PID.Number);
                Sign.SignIn_VIPReward = SignTable[key].GetProperty<int>(PID.VipRewardTimes);
                Sign.SignIn_VIPLv = SignTable[key].GetProperty<int>(PID.VipLv);
                Sign.DignChange = DignInChange.NoSignIn;
                Sign.SignDay = key;
                if (key <= NowMouthDay)
                {
                    Sign.SignIn_IsActive = true;
                }
                else
                {
                    Sign.SignIn_IsActive = false;
                }
                SignInDataList.Add(Sign);
            }
            // The order comes from SignInData's own comparison; the handlers rely on it placing
            // day 1 first.
            SignInDataList.Sort();
        }
    }
    #region 获取累计签到回调
    /// <summary>
    /// Applies the full month's status list, where if_sign[i] describes list position i. A value of
    /// -1 marks no server data, 0 hands off to SetSignChange to decide between makeup, today and
    /// future, 1 becomes SignIn or ContinueSignIn depending on whether the day has a VIP level, and
    /// any other value becomes SignIn. if_sign must not be longer than SignInDataList.
    /// </summary>
    void GetAllSignDay(ProtobufCommand comm)
    {
        HeroEraProto.EveryDaySignInfoReturn _msgReturn = (HeroEraProto.EveryDaySignInfoReturn)comm.Object;
        EveryDaySign.SignDay = _msgReturn.total_sign_day;
        EveryDaySign.reward_3 = _msgReturn.reward_3;
        EveryDaySign.reward_7 = _msgReturn.reward_7;
        EveryDaySign.reward_15 = _msgReturn.reward_15;
        EveryDaySign.reward_28 = _msgReturn.reward_28;
        AllBuySignNum = _msgReturn.total_buysign_day;
        bool FrontHasSign = false;//判断之前是否有签到记录,用于连续签到计数.
        // Numbering starts at the first nonzero status (including -1) and then continues on every
        // later day whatever its status. For example, [0,1,0,1] gives positions 1, 2 and 3 the
        // numbers 1, 2 and 3, while position 0 gets none.
        int n = 1;//用于连续签到显示次数.
        for (int i = 0; i < _msgReturn.if_sign.Count; i++)
        {
            if (_msgReturn.if_sign[i] != 0 )
            {
                FrontHasSign = true;
            }
            switch (_msgReturn.if_sign[i])
            {
                case -1://没有该天签到数据
                    SignInDataList[i].DignChange = DignInChange.NoServerData;
                    break;
                case 0://没有签到
                    SetSignChange(SignInDataList[i],i);
                    break;
                case 1://已经签到
                    if (SignInDataList[i].SignIn_VIPLv == 0)
                    {
                        SignInDataList[i].DignChange = DignInChange.SignIn;
                    }
                    else
                    {
                        SignInDataList[i].DignChange = DignInChange.ContinueSignIn;
                    }
                    break;
                default:
                    SignInDataList[i].DignChange = DignInChange.SignIn;
                    break;
            }

            if (FrontHasSign)
            {
                SignInDataList[i].PlaySignDay = n;
                n++;
            }
        }

        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateSignData, _msgReturn);
    }
    #endregion

    #region 获取每日今日签到回调
    /// <summary>
    /// Handles today's sign reply; today's position is the server day minus one, so day 5 maps to
    /// index 4.
    /// </summary>
    void GetSignDay(ProtobufCommand comm)
    {
        HeroEraProto.EveryDayTodaySignReturn _msgReturn = (HeroEraProto.EveryDayTodaySignReturn)comm.Object;
        int thisDay = MonoSingleton<CGameTimer>.Instance().ServerCurDate.Day - 1;
        if (_msgReturn.retcode == 0)
        {
            // The cumulative count is not raised when today's entry is already in the
            // ContinueGetSignGoods state.
            if (SignInDataList[thisDay].DignChange != DignInChange.ContinueGetSignGoods)
            {
                EveryDaySign.SignDay++;
            }
            // Uses the same status mapping as the full calendar reply, but without the -1 case.
            switch (_msgReturn.sign_state)
            {
                case 0://没有签到
                    SignInDataList[thisDay].DignChange = DignInChange.NoSignIn;
                    break;
                case 1://已经签到
                    if (SignInDataList[thisDay].SignIn_VIPLv == 0)
                    {
                        SignInDataList[thisDay].DignChange = DignInChange.SignIn;
                    }
                    else
                    {
                        SignInDataList[thisDay].DignChange = DignInChange.ContinueSignIn;
                    }
                    break;
                default:
                    SignInDataList[thisDay].DignChange = DignInChange.SignIn;
                    break;
            }
            // The state update event fires before the reward event, and rewards are forwarded only
            // when the reply lists any.
            CSystemEventManager.Invoke(ESystemEventType.JL_UpdateSignData, _msgReturn);
            if (_msgReturn.sign_reward.Count > 0)
            {
                List<HeroEraProto.SignRewardItem> SignItem = new List<HeroEraProto.SignRewardItem>();
                SignItem = _msgReturn.sign_reward;
                CSystemEventManager.Invoke(ESystemEventType.JL_UpdateSignGetGoodsData, SignItem);
            }
        }
        else
        {
            // On failure the return code doubles as the tip text id, shown for 3 seconds.
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(_msgReturn.retcode), 3.0f, 0x0);
        }
    }
    #endregion

    #region 获取首充信息回调
    /// <summary>
    /// Stores whether the reward was fetched and sets IsGetData, so later info requests are
    /// skipped. It then announces both the fetch flag and a module-open event carrying a fresh
    /// ModuleEntity.
    /// </summary>
    void ROOTSYSTEM_SC_FIRST_RECHARGE_INFO(ProtobufCommand comm)
    {
        HeroEraProto.FirstRechargeInfoRet _msgReturn = (HeroEraProto.FirstRechargeInfoRet)comm.Object;
        isGetAward = _msgReturn.is_fetch;
        IsGetData = true;
        CSystemEventManager.Invoke(ESystemEventType.JL_GetFirstRecharge, _msgReturn.is_fetch);
        CSystemEventManager.Trigger<ModuleEntity>(ESystemEventType.ModuleOpen, new ModuleEntity());
    }
    #endregion

    /// <summary>
    /// On success the fetched flag is set locally without waiting for another info reply; on
    /// failure the code selects the popup.
    /// </summary>
    void ROOTSYSTEM_SC_FETCH_FIRST_REWARD(ProtobufCommand comm)
    {
        HeroEraProto.FetchFirstRewardRet _msgReturn = (HeroEraProto.FetchFirstRewardRet)comm.Object;
        if (_msgReturn.ret_code == 0)
        {
            isGetAward = true;
            CSystemEventManager.Trigger<bool>(ESystemEventType.JL_FirstRecharge, true);
            CSystemEventManager.Trigger<ModuleEntity>(ESystemEventType.ModuleOpen, new ModuleEntity());
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(_msgReturn.ret_code);
        }
    }


    #region 获取奖励回调
    /// <summary>
    /// fetch_type 1 to 4 stands for the 3, 7, 15 and 28 day milestones, the reverse of the mapping
    /// in AskGetRewarGoods. Each case marks the milestone claimed and builds the reward list from
    /// the Accrued_sign row keyed by that day. It pairs GoodsID[n] with Number[n], so Number must
    /// be at least as long as GoodsID.
    /// </summary>
    void GetRewarGoods(ProtobufCommand comm)
    {
        HeroEraProto.EveryDayFetchRewardReturn _msgReturn = (HeroEraProto.EveryDayFetchRewardReturn)comm.Object;
        List<HeroEraProto.SignRewardItem> SignItem = new List<HeroEraProto.SignRewardItem>();
        SignItem.Clear();
        // An unknown fetch_type leaves the list empty, so only the state event fires.
        if (_msgReturn.retcode == 0)
        {
            switch (_msgReturn.fetch_type)
            {
                case 1:
                    {
                        EveryDaySign.reward_3 = true;
                        Property GoodsProperty = Config.instance.GetTable(Config.Table.Accrued_sign)[3];
                        int[] IDS = GoodsProperty.GetProperty<int[]>(PID.GoodsID);
                        int[] Num = GoodsProperty.GetProperty<int[]>(PID.Number);
                        for (int n = 0; n < IDS.Length; n++)
                        {
                            HeroEraProto.SignRewardItem temp = new HeroEraProto.SignRewardItem();
                            temp.item_id = IDS[n];
                            temp.item_num = Num[n];
                            SignItem.Add(temp);
                        }
                    }
                    break;
                case 2:
                    {
                        EveryDaySign.reward_7 = true;
                        Property GoodsProperty = Config.instance.GetTable(Config.Table.Accrued_sign)[7];
                        int[] IDS = GoodsProperty.GetProperty<int[]>(PID.GoodsID);
                        int[] Num = GoodsProperty.GetProperty<int[]>(PID.Number);
                        for (int n = 0; n < IDS.Length; n++)
                        {
                            HeroEraProto.SignRewardItem temp = new HeroEraProto.SignRewardItem();
                            temp.item_id = IDS[n];
                            temp.item_num = Num[n];
                            SignItem.Add(temp);
                        }
                    }
                    break;

                case 3:
                    {
                        EveryDaySign.reward_15 = true;
                        Property GoodsProperty = Config.instance.GetTable(Config.Table.Accrued_sign)[15];
                        int[] IDS = GoodsProperty.GetProperty<int[]>(PID.GoodsID);
                        int[] Num = GoodsProperty.GetProperty<int[]>(PID.Number);
                        for (int n = 0; n < IDS.Length; n++)
                        {
                            HeroEraProto.SignRewardItem temp = new HeroEraProto.SignRewardItem();
                            temp.item_id = IDS[n];
                            temp.item_num = Num[n];
                            SignItem.Add(temp);
                        }
                    }
                    break;
                case 4:
                    {
                        EveryDaySign.reward_28 = true;
                        Property GoodsProperty = Config.instance.GetTable(Config.Table.Accrued_sign)[28];
                        int[] IDS = GoodsProperty.GetProperty<int[]>(PID.GoodsID);
                        int[] Num = GoodsProperty.GetProperty<int[]>(PID.Number);
                        for (int n = 0; n < IDS.Length; n++)
                        {
                            HeroEraProto.SignRewardItem temp = new HeroEraProto.SignRewardItem();
                            temp.item_id = IDS[n];
                            temp.item_num = Num[n];
                            SignItem.Add(temp);
                        }
                    }
                    break;
            }

            // Maps the numeric state 0..3 onto the FetchState values; any other number keeps the
            // previous ContinueFetchState.
            switch (_msgReturn.fetch_state)
            {
                case 0:
                    EveryDaySign.ContinueFetchState = HeroEraProto.FetchState.ACTIVITY_NO_FETCH;
                    break;
                case 1:
                    EveryDaySign.ContinueFetchState = HeroEraProto.FetchState.ACTIVITY_CAN_FETCH;
                    break;
                case 2:
                    EveryDaySign.ContinueFetchState = HeroEraProto.FetchState.ACTIVITY_ALREADY_FETCH;
                    break;
                case 3:
                    EveryDaySign.ContinueFetchState = HeroEraProto.FetchState.ACTIVITY_OUT_DATE_FETCH;
                    break;
            }
            CSystemEventManager.Invoke(ESystemEventType.JL_UpdateSignData, _msgReturn);
            if (SignItem.Count > 0)
            {
                CSystemEventManager.Invoke(ESystemEventType.JL_UpdateSignGetGoodsData, SignItem);
            }
        }
        else
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(_msgReturn.retcode), 3.0f, 0x0);
        }
    }
    #endregion

    #region 获取补签回调
    /// <summary>
    /// A makeup sign-in reply carries a 1-based sign_day, e.g. 3 updates index 2. Unlike today's
    /// sign, it always sets SignIn regardless of VIP level and always raises the cumulative count.
    /// </summary>
    void GetRepairSignDay(ProtobufCommand comm)
    {
        HeroEraProto.EveryDayAddSignReturn _msgReturn = (HeroEraProto.EveryDayAddSignReturn)comm.Object;
        if (_msgReturn.retcode == 0)
        {
            AllBuySignNum = _msgReturn.total_buysign_day;
            EveryDaySign.SignDay++;
            int index = _msgReturn.sign_day - 1;
            SignInDataList[index].DignChange = DignInChange.SignIn;
            CSystemEventManager.Invoke(ESystemEventType.JL_UpdateSignData, _msgReturn);
            if (_msgReturn.sign_reward.Count > 0)
            {
                List<HeroEraProto.SignRewardItem> SignItem = new List<HeroEraProto.SignRewardItem>();
                SignItem = _msgReturn.sign_reward;
                CSystemEventManager.Invoke(ESystemEventType.JL_UpdateSignGetGoodsData, SignItem);
            }
        }
        else
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(_msgReturn.retcode), 3.0f, 0x0);
        }
    }
    #endregion

    #region 发送首充信息消息
    public void ROOTSYSTEM_CS_FIRST_RECHARGE_INFO()
    {
        // Until a reply sets IsGetData, every call sends another request.
        if (!IsGetData)
        {
            HeroEraProto.FirstRechargeInfoReq _msg = new HeroEraProto.FirstRechargeInfoReq();
            MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.FirstRechargeInfoReq>(_msg, (ushort)30, (ushort)17);
        }
    }
    #endregion

    /// <summary>
    /// The caller's Id travels as the request's index field.
    /// </summary>
    public void ROOTSYSTEM_CS_FETCH_FIRST_REWARD(int Id)
    {
        HeroEraProto.FetchFirstRewardReq _msg = new HeroEraProto.FetchFirstRewardReq();
        _msg.index = Id;
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.FetchFirstRewardReq>(_msg, (ushort)30, (ushort)18);
    }

    #region 发送累计签到消息
    public void AskAllSignDay()
    {
        HeroEraProto.EveryDaySignInfoRequest _msg = new HeroEraProto.EveryDaySignInfoRequest();
        // The reply arrives in GetAllSignDay, which needs the list built by InitData.
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.EveryDaySignInfoRequest>(_msg, (ushort)30, (ushort)1);
    }
    #endregion

    #region 发送每日今日签到消息
    public void AskSignDay()
    {
        HeroEraProto.EveryDayTodaySignRequest _msg = new HeroEraProto.EveryDayTodaySignRequest();
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.EveryDayTodaySignRequest>(_msg, (ushort)30, (ushort)2);
    }
    #endregion

    #region 发送补签消息
    /// <summary>
    /// The reply handler reads sign_day back as a 1-based day of the month.
    /// </summary>
    public void RepairSignDay(int NowDay)
    {
        HeroEraProto.EveryDayAddSignRequest _msg = new HeroEraProto.EveryDayAddSignRequest();
        _msg.sign_day = NowDay;
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.EveryDayAddSignRequest>(_msg, (ushort)30, (ushort)4);
    }
    #endregion

    #region 发送领取奖励消息
    public void AskGetRewarGoods(int Type)
    {
        HeroEraProto.EveryDayFetchRewardRequest _msg = new HeroEraProto.EveryDayFetchRewardRequest();
        // Converts a milestone day to the server's fetch type, e.g. 7 becomes 2; values other than
        // 3, 7, 15 and 28 are sent unchanged.
        switch (Type)
        {
            case 3:
                Type = 1;
                break;
            case 7:
                Type = 2;
                break;
            case 15:
                Type = 3;
                break;
            case 28:
                Type = 4;
                break;
        }
        _msg.fetch_type = Type;
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.EveryDayFetchRewardRequest>(_msg, (ushort)30, (ushort)3);
    }
    #endregion

    /// <summary>
    /// Classifies an unsigned day by comparing its zero-based index with the server day minus one.
    /// On server day 10 (index 9), index 3 becomes Recover_SignIn for a makeup sign-in, index 9
    /// becomes CanSignIn, and index 12 becomes NoCanSignIn.
    /// </summary>
    private void SetSignChange(SignInData data,int NowDay)
    {
        int serDay = MonoSingleton<CGameTimer>.Instance().ServerCurDate.Day - 1;
        if (NowDay < serDay)
        {
            data.DignChange = DignInChange.Recover_SignIn;
        }
        else if (NowDay == serDay)
        {
            data.DignChange = DignInChange.CanSignIn;
        }
        else
        {
            data.DignChange = DignInChange.NoCanSignIn;
        }
    }
}
