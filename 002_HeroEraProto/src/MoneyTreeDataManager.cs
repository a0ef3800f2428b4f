/*
 * Tracks client-side state for an online reward ("money tree") feature, built from the Money_Tree
 * config table and from server replies. Init registers handlers for message 30/9 (reward info) and
 * 30/10 (reward fetch), then InitData groups the table rows by level bracket. A successful fetch
 * reply sends a fresh info request. Each info reply recomputes the reward count, the current
 * reward row, whether a reward can be claimed, and a countdown timer. State changes are announced
 * through CSystemEventManager events.
 */
using System;
using System.Collections.Generic;
using Sellelio.Unity.Net.Client;
public class MoneyTreeDataManager : MonoSingleton<MoneyTreeDataManager>
{
    /// <summary>
    /// Stays -1 until an info reply with time left registers a countdown with CGameTimer. Each such
    /// reply overwrites it with the new scheduler id.
    /// </summary>
    private int rewardScheduleId = -1;
    public int RewardScheduleId
    {
        get
        {
            return rewardScheduleId;
        }
        private set
        {
            rewardScheduleId = value;
        }
    }
    private bool canGetReward;
    public bool CanGetReward
    {
        get { return canGetReward; }
        private set
        {
            canGetReward = value;
        }
    }
    /// <summary>
    /// The info handler sets this true once the server's fetch_id reaches MaxRewardID; the setter
    /// is also public.
    /// </summary>
    private bool rewardFinish;
    public bool RewardFinish 
    {
        get { return rewardFinish; }
        set 
        {
            rewardFinish = value;       
        }
    }
    private int maxRewardID;
    public int MaxRewardID
    {
        get { return maxRewardID; }
        private set
        {
            maxRewardID = value;
        }
    }
    public MoneyTreeEntity moneyTreeEntity = new MoneyTreeEntity();
    /// <summary>
    /// Rows grouped by Id2 / 10. The length of the player's group becomes MaxRewardID.
    /// </summary>
    public Dictionary<int, List<MoneyTreeEntity>> MoneyTreeDictionary = new Dictionary<int, List<MoneyTreeEntity>>();
    /// <summary>
    /// Distinct Id2 / 10 keys, in the order the table yields them. The info handler scans them in
    /// that order.
    /// </summary>
    public List<int> typeList = new List<int>();
    /// <summary>
    /// Distinct Id2 values, sorted ascending by InitData. GetRewardsData snaps the player level
    /// onto one of them.
    /// </summary>
    private List<int> m_DataRangeList = new List<int>();

    protected override void Init()
    {
        base.Init();
        //监听相关协议
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 9, new MsgHandle(this.ROOTSYSTEM_SC_ONLINE_REWARD_INFO));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(30, 10, new MsgHandle(this.ROOTSYSTEM_SC_ONLINE_REWARD_FETCH));
        // Built here, before any info reply arrives, because the info handler and GetRewardsData
        // read the collections it fills.
        InitData();
    }
    /// <summary>
    /// 根据ID获取当前等级的奖励数据
    /// </summary>
    public MoneyTreeEntity GetRewardsData(int num)
    {
        // Snaps the level to the greatest range value not above it, clamped up to the first value.
        // With ranges [10, 30, 50], level 5 gives 10, level 35 gives 30 (30 <= 35 < 50), and level
        // 60 gives 50 through the i == endRange case. With an empty list, the raw level is used.
        int curLv = CPlayerDataManger.instance.AttributeData.Level;
        int endRange = m_DataRangeList.Count - 1;
        int beginRange = 0;
        for (int i = 0; i < m_DataRangeList.Count; i++)
        {
            if (curLv <= m_DataRangeList[0])
            {
                curLv = m_DataRangeList[0];
                break;
            }
            else
            {
                beginRange = i + 1;
                // Clamps the look-ahead index so the last entry does not index past the list. The
                // last entry is then matched through i == endRange.
                beginRange = beginRange > endRange ? endRange : beginRange;
                if (curLv >= m_DataRangeList[i] && (curLv < m_DataRangeList[beginRange] || i == endRange))
                {
                    curLv = m_DataRangeList[i];
                    break;
                }
            }
        }
        // The row is looked up by reward index and snapped level. A missing row yields null.
        var _temp = Config.Instance.GetRow(Config.Table.Money_Tree, num, curLv);
        if (_temp != null)
        {
            return new MoneyTreeEntity(_temp);
        }
        return null;
    }
    public void InitData()
    {
        var _dic = Config.Instance.GetTable(Config.Table.Money_Tree);
        foreach (var item in _dic.Values)
        {
            int _Range = item.GetProperty<int>(PID.Id2);
            int _index = m_DataRangeList.FindIndex(_data => _data == _Range);
            if (_index < 0)
            {
                m_DataRangeList.Add(_Range);
            }

            // The group key drops the last digit, so Id2 values 30 and 35 both fall under key 3.
            int _key = item.GetProperty<int>(PID.Id2) / 10;
            if (!(typeList.Contains(_key)))
            {
                typeList.Add(_key);
            }

            MoneyTreeEntity _moneybuf = new MoneyTreeEntity(item);
            if (MoneyTreeDictionary.ContainsKey(_key))
            {
                MoneyTreeDictionary[_key].Add(_moneybuf);
            }
            else
            {
                List<MoneyTreeEntity> _list = new List<MoneyTreeEntity>();
                _list.Add(_moneybuf);

                MoneyTreeDictionary.Add(_key, _list);
            }
        }
        // Sorting is needed because the scan in GetRewardsData assumes ascending order.
        m_DataRangeList.Sort((dataA, dataB) => dataA.CompareTo(dataB));
    }
    /// <summary>
    /// 领取在线奖励
    /// </summary>
    private void ROOTSYSTEM_SC_ONLINE_REWARD_FETCH(ProtobufCommand protobufCommand)
    {
        var response = protobufCommand.Object as HeroEraProto.OnlineRewardFetchReturn;
        // Only retcode 0 is acted on; any other code leaves the state unchanged.
        switch (response.retcode)
        {
            case 0:
                // After a successful fetch, the client asks for fresh info. CanGetReward and the
                // next reward change only when that reply arrives.
                ROOTSYSTEM_CS_ONLINE_REWARD_INFO();
                CSystemEventManager.Trigger(ESystemEventType.MoneyTree_GetReward);
                CSystemEventManager.Trigger(ESystemEventType.MoneyTree_CanReward);
                break;
        }
    }
    /// <summary>
    /// 在线奖励领取信息
    /// </summary>
    private void ROOTSYSTEM_SC_ONLINE_REWARD_INFO(ProtobufCommand protobufCommand)
    {
        HeroEraProto.OnlineRewardInfoReturn response = protobufCommand.Object as HeroEraProto.OnlineRewardInfoReturn;
        switch (response.retcode)
        {
            case 0:
                List<MoneyTreeEntity> _list = new List<MoneyTreeEntity>();
                int _Type = 0;
                // Picks the last type not greater than level / 10, or the first type if all are
                // greater. With types [1, 3, 5] and level 35 (3), it picks 3.
                for (int i = 0; i < typeList.Count; i++)
                {
                    if (i > 0 && CPlayerDataManger.instance.AttributeData.Level / 10 < typeList[i])
                    {
                        break;
                    }
                    _Type = typeList[i];
                }
                MoneyTreeDictionary.TryGetValue(_Type, out _list);
                // The row count of the chosen group is the number of rewards, so a fetch_id at or
                // past it means every reward is taken.
                MaxRewardID = _list.Count;
                moneyTreeEntity = GetRewardsData(response.fetch_id);

                if (response.fetch_id < MaxRewardID)
                {
                    if (response.left_time > 0)
                    {
                        // When the countdown ends, the timer sets CanGetReward and raises the
                        // event, so the red dot refreshes without another request.
                        Action _task = () =>
                        {
                            CanGetReward = true;
                            CSystemEventManager.Trigger(ESystemEventType.MoneyTree_CanReward);
                        };
                        RewardScheduleId = MonoSingleton<CGameTimer>.instance.AddTimeScheduler((double)response.left_time, _task);
                    }
                    // A reward is claimable at once only when no time is left; otherwise it waits
                    // for the timer above.
                    CanGetReward = response.left_time > 0 ? false : true;
                }
                else
                {
                    RewardFinish = true;
                }
                //刷新小红点
                CSystemEventManager.Trigger(ESystemEventType.MoneyTree_CanReward);
                CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
                break;
        }
    }

    /// <summary>
    /// 请求在线奖励领取信息
    /// </summary>
    public void ROOTSYSTEM_CS_ONLINE_REWARD_INFO()
    {
        HeroEraProto.OnlineReardInfoRequest request = new HeroEraProto.OnlineReardInfoRequest();
        // Sends an empty request. The reply is handled by ROOTSYSTEM_SC_ONLINE_REWARD_INFO,
        // registered in Init.
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.OnlineReardInfoRequest>(request, 30, 9, null, cmd.CmdMainType.None, false, false);
    }
    /// <summary>
    /// 领取在线奖励请求
    /// </summary>
    public void ROOTSYSTEM_CS_ONLINE_REWARD_FETCH()
    {
        HeroEraProto.OnlineRewardFetchRequest request = new HeroEraProto.OnlineRewardFetchRequest();
        // The reply goes to ROOTSYSTEM_SC_ONLINE_REWARD_FETCH, which sends an info request on
        // success.
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.OnlineRewardFetchRequest>(request, 30, 10, null, cmd.CmdMainType.None, false, false);
    }
}
