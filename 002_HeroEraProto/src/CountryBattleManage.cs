/*
 * Keeps the client-side state for the cross-server country battle and exchanges its messages with
 * the server. Init registers one reply handler per sub-id under main message id 42, then InitData
 * loads the city, tech, office and task config tables into the collections the handlers update
 * later. Public CROSS_SERVER_CS_* methods send requests, and the matching private SC handlers copy
 * the replies into MyData, the CityData entries, the rank, chat and task lists, then fire
 * CSystemEventManager events or open windows. NowOpenCityID is set by the city-info reply and read
 * as the current city by later handlers. FiType, IsFromAtt and AscriptionList carry state from one
 * request or reply to a later one.
 */
using cmd;
using HeroEraProto;
using Sellelio.Unity.Net.Client;
using System.Collections.Generic;
using UnityEngine;
using Race;
using System;

/// <summary>
/// Reached through MonoSingleton&lt;CountryBattleManage&gt;.instance, so every window reads and
/// mutates this one shared copy of the battle state.
/// </summary>
public class CountryBattleManage : MonoSingleton<CountryBattleManage>
{
    /// <summary>
    /// Holds formatted battle-report strings from the record reply, rebuilt on each reply and
    /// stored in the reverse of the order the server sent them.
    /// </summary>
    public List<string> CountryLogDataList = new List<string>();

    /// <summary>
    /// Holds the same CityData objects as AggerssionList, keyed by CityId for direct lookup by
    /// GetCity, IsExistCity and report formatting.
    /// </summary>
    public Dictionary<int, CityData> AggerssionDictionary = new Dictionary<int, CityData>();
    /// <summary>
    /// Holds the same cities in the order the config table enumerates them; the cross-info reply
    /// writes ascription[i] onto entry i, so this order must match the server's city order.
    /// </summary>
    public List<CityData> AggerssionList = new List<CityData>();

    public List<CityData> MyCountryList = new List<CityData>();

    /// <summary>
    /// The player's own battle state: the cross-info reply overwrites it field by field, and the
    /// battle, buy, die and award replies adjust single counters in it.
    /// </summary>
    public MyBattleData MyData = new MyBattleData();

    /// <summary>
    /// Replaced from config row 1 in InitData when that row exists; otherwise the default instance
    /// stays, and GetPlayModel checks its ModelId for null before use.
    /// </summary>
    public CountryBattleData CountryData = new CountryBattleData();

    /// <summary>
    /// Prefab loaded from Resources in InitData; InitCityMap reloads it if it is null at that
    /// point.
    /// </summary>
    private Transform City;

    /// <summary>
    /// Filled only from city instances that have a BoxCollider, so it can hold fewer entries than
    /// CityList; SetCityCollider toggles exactly these.
    /// </summary>
    private List<BoxCollider> CityBoxCollider = new List<BoxCollider>();
    /// <summary>
    /// Map city instances in AggerssionList order; InitCityMap treats a live first entry as proof
    /// the map is already built.
    /// </summary>
    private List<Transform> CityList = new List<Transform>();
    /// <summary>
    /// The Target child of each instantiated city, moved along z by SetCityTargetPos.
    /// </summary>
    private List<Transform> CityTargetList = new List<Transform>();

    /// <summary>
    /// Own-country chat (chat type 1), capped at 100 entries by AddChatData with the oldest dropped
    /// first.
    /// </summary>
    public List<JL_ChatData> MyCountryChatList = new List<JL_ChatData>();

    /// <summary>
    /// All-country chat (chat type 0), capped at 100 entries the same way.
    /// </summary>
    public List<JL_ChatData> AllCountryChatList = new List<JL_ChatData>();

    /// <summary>
    /// Tech config rows keyed by Id; InitData's Add throws if two rows share an Id.
    /// </summary>
    public Dictionary<int, CnTech> CnTechDictionary = new Dictionary<int, CnTech>();

    /// <summary>
    /// Set by every city-info reply, even for an unknown city; GetNpcData, the defence-change reply
    /// and the buy reply use it as the current city.
    /// </summary>
    public int NowOpenCityID;

    public int m_RevivalTime;

    /// <summary>
    /// Each rank list is replaced wholesale by the rank reply of its type and sorted by RankValue,
    /// highest first.
    /// </summary>
    public List<RankData> ExploitRankList = new List<RankData>();

    public List<RankData> AttRankList = new List<RankData>();

    public List<RankData> DefRankList = new List<RankData>();

    public List<RankData> ScoreRankList = new List<RankData>();

    /// <summary>
    /// Office config rows, searched linearly by Id in GetCountryOfficeData.
    /// </summary>
    public List<CountryOfficeData> OfficeList = new List<CountryOfficeData>();

    /// <summary>
    /// Every task row from config, for all countries.
    /// </summary>
    public List<CountryTask> TaskList = new List<CountryTask>();

    /// <summary>
    /// The subset of TaskList for the player's country (or country 0) that the server's task list
    /// contains, with IsGet set as the sort key RewardSort orders by.
    /// </summary>
    public List<CountryTask> CountryTaskList = new List<CountryTask>();

    /// <summary>
    /// 当前已进行的跨服任务
    /// </summary>
    public List<CrossTaskUnitDB> CountryTask = new List<CrossTaskUnitDB>();

    /// <summary>
    /// 是否正在打开国战界面
    /// </summary>
    public bool IsOpenCountryBattle = false;

    /// <summary>
    /// 是否是进入战争据点
    /// </summary>
    private bool m_IsEntBattle = false;

    /// <summary>
    /// 战争据点类型：0 默认   1 袭击城池    2 迎击城池
    /// </summary>
    private int m_OpenType = 0;

    private string m_NoticeContent = string.Empty;

    /// <summary>
    /// 属性变化的城池
    /// </summary>
    private List<int> m_AscriptionList;

    /// <summary>
    /// 完成任务id
    /// </summary>
    private int m_OverTask = 0;

    /// <summary>
    /// 完成状态
    /// </summary>
    private int m_TaskState;

    /// <summary>
    /// 神秘大赏次数
    /// </summary>
    private int m_TaskNum = 0;

    /// <summary>
    /// 是否提示国战公告
    /// </summary>
    private bool m_IsShowNotice = false;
    /// <summary>
    /// When false, the city-change handler ignores the message entirely and the mirror-death
    /// handler updates MyData but skips the UI refresh.
    /// </summary>
    public bool IsEntBattle
    {
        get
        {
            return m_IsEntBattle;
        }

        set
        {
            m_IsEntBattle = value;
        }
    }

    /// <summary>
    /// Stored by CROSS_SERVER_CS_REQCITYINFO before the request goes out, because the reply does
    /// not carry it.
    /// </summary>
    public int OpenType
    {
        get
        {
            return m_OpenType;
        }

        set
        {
            m_OpenType = value;
        }
    }

    public string NoticeContent
    {
        get
        {
            return m_NoticeContent;
        }

        set
        {
            m_NoticeContent = value;
        }
    }

    /// <summary>
    /// Stays null until the first cross-info reply; CountryState treats null as data not yet
    /// received and retries.
    /// </summary>
    public List<int> AscriptionList
    {
        get
        {
            return m_AscriptionList;
        }

        set
        {
            m_AscriptionList = value;
        }
    }

    /// <summary>
    /// Set by the task-state update together with TaskState and TaskNum, for other code to read.
    /// </summary>
    public int OverTask
    {
        get
        {
            return m_OverTask;
        }

        set
        {
            m_OverTask = value;
        }
    }

    public int TaskState
    {
        get
        {
            return m_TaskState;
        }

        set
        {
            m_TaskState = value;
        }
    }

    public int TaskNum
    {
        get
        {
            return m_TaskNum;
        }

        set
        {
            m_TaskNum = value;
        }
    }

    public bool IsShowNotice
    {
        get
        {
            return m_IsShowNotice;
        }

        set
        {
            m_IsShowNotice = value;
        }
    }

    /// <summary>
    /// When true, the next cross-info reply updates all data, clears this flag and returns before
    /// refreshing the main panel or switching windows.
    /// </summary>
    public bool IsFromAtt
    {
        get
        {
            return m_IsFromAtt;
        }

        set
        {
            m_IsFromAtt = value;
        }
    }


    /// <summary>
    /// 刷新城池时不需要发送消息，
    /// </summary>
    public bool IsSendMessage { get => m_IsSendMessage; set => m_IsSendMessage = value; }

    /// <summary>
    /// 是否从迎击城池进入城池
    /// </summary>
    private bool m_IsFromAtt = false;

    /// <summary>
    /// 刷新城池等级时不需要收到城池信息时打开战斗界面
    /// </summary>
    private bool m_IsSendMessage = true;

    /// <summary>
    /// 国战战斗界面，战斗一开始，界面就显示战前信息
    /// </summary>
    public FightPerSonData FightPerSondata = new FightPerSonData();

    /// <summary>
    /// The four timestamps below are country-combat times of the last reply for each rank type;
    /// zero means no reply yet, which lets the first request through.
    /// </summary>
    double AskRankTime1 = 0;
    double AskRankTime2 = 0;
    double AskRankTime3 = 0;
    double AskRankTime4 = 0;


    /// <summary>
    /// Each sub-id registered here matches the sub-id the corresponding request sends; for example,
    /// CROSS_SERVER_CS_REQCITYINFO sends 42/5 and its reply arrives at CROSS_SERVER_SC_REQCITYINFO.
    /// Sub-id 1, sent by CROSS_SERVER_ACCEPT_RET, gets no handler here.
    /// </summary>
    protected override void Init()
    {
        base.Init();
        NetworkManager.Instance().RegistMessageEventHandle(42, 2, CROSS_SERVER_SC_LOGIN);
        NetworkManager.Instance().RegistMessageEventHandle(42, 3, CROSS_SERVER_SS_SIGNUP);
        NetworkManager.Instance().RegistMessageEventHandle(42, 4, CROSS_SERVER_SC_REQCROSSINFO);
        NetworkManager.Instance().RegistMessageEventHandle(42, 5, CROSS_SERVER_SC_REQCITYINFO);
        NetworkManager.Instance().RegistMessageEventHandle(42, 6, CROSS_SERVER_SC_REQCITYBATTLE);
        NetworkManager.Instance().RegistMessageEventHandle(42, 7, CROSS_SERVER_SC_RETBATTLEREZULT);
        NetworkManager.Instance().RegistMessageEventHandle(42, 8, CROSS_SERVER_SC_SEND_TIPSSHOW);
        NetworkManager.Instance().RegistMessageEventHandle(42, 9, CROSS_SERVER_SC_REQCHAGEDEFCITY);
        NetworkManager.Instance().RegistMessageEventHandle(42, 10, CROSS_SERVER_SC_REQBUYATTNUM);
        NetworkManager.Instance().RegistMessageEventHandle(42, 11, CROSS_SERVER_SC_REQCROSSCHATINFO);
        NetworkManager.Instance().RegistMessageEventHandle(42, 12, CROSS_SERVER_SC_ADDCROSSCHATINFO);
        NetworkManager.Instance().RegistMessageEventHandle(42, 13, CROSS_SERVER_SC_RETCROSSRECORD);
        NetworkManager.Instance().RegistMessageEventHandle(42, 14, CROSS_SERVER_SC_REQCROSSRANKLIST);
        NetworkManager.Instance().RegistMessageEventHandle(42, 15, CROSS_SERVER_SC_CITYCHANGE);
        NetworkManager.Instance().RegistMessageEventHandle(42, 16, CROSS_SERVER_SC_GETCROSSAWARD);
        NetworkManager.Instance().RegistMessageEventHandle(42, 17, CROSS_SERVER_SC_SETHOLEDUP);
        NetworkManager.Instance().RegistMessageEventHandle(42, 18, CROSS_SERVER_SC_IMAGEDIE);
        NetworkManager.Instance().RegistMessageEventHandle(42, 19, CROSS_SERVER_SC_HONGDIANTISHI);
        NetworkManager.Instance().RegistMessageEventHandle(42, 20, CROSS_SERVER_SC_UPDATE_LEADER);
        NetworkManager.Instance().RegistMessageEventHandle(42, 21, CROSS_SERVER_SC_UPDATE_NOTICE);
        NetworkManager.Instance().RegistMessageEventHandle(42, 22, CROSS_SERVER_SC_CHANGE_NOTICE);
        NetworkManager.Instance().RegistMessageEventHandle(42, 23, CROSS_SERVER_SC_REQ_TASK_LIST);
        NetworkManager.Instance().RegistMessageEventHandle(42, 24, CROSS_SERVER_SC_REQ_TASK_AWARD);
        NetworkManager.Instance().RegistMessageEventHandle(42, 25, CROSS_SERVER_SC_UPDATE_TASK_STATE);
        NetworkManager.Instance().RegistMessageEventHandle(42, 26, CROSS_SERVER_SC_MYSELFDIE);
        // Config tables load after handler registration; handlers that index AggerssionList or
        // look up cities depend on this having run.
        InitData();
    }

    /// <summary>
    /// Clears each collection before refilling it, so a second call reloads the tables instead of
    /// duplicating entries; a repeated CityId or tech Id in a table makes Dictionary.Add throw.
    /// </summary>
    public void InitData()
    {
        City = Resources.Load<Transform>("UI/CountryCity");
        AggerssionDictionary.Clear();
        AggerssionList.Clear();
        // Each CityData is added to both the dictionary and the list, so both views share the same
        // objects and a change through one shows in the other.
        Dictionary<int, Property> tableCity = Config.instance.GetTable(Config.Table.CountryBattleCity);
        foreach (var item in tableCity.Values)
        {

            CityData data1 = new CityData(item);
            AggerssionDictionary.Add(data1.CityId, data1);
            AggerssionList.Add(data1);
        }
        CnTechDictionary.Clear();
        Dictionary<int, Property> tableCnTech = Config.instance.GetTable(Config.Table.CountryBattleTech);
        foreach (var item in tableCnTech.Values)
        {

            CnTech data1 = new CnTech(item);
            CnTechDictionary.Add(data1.Id, data1);
        }

        OfficeList.Clear();
        Dictionary<int, Property> tableOffice = Config.instance.GetTable(Config.Table.CountryBattleOffice);
        foreach (var item in tableOffice.Values)
        {
            CountryOfficeData ii = new CountryOfficeData(item);
            OfficeList.Add(ii);
        }

        TaskList.Clear();
        Dictionary<int, Property> tableTask = Config.instance.GetTable(Config.Table.Country_Task);
        foreach (var item in tableTask.Values)
        {
            CountryTask data1 = new CountryTask(item);
            TaskList.Add(data1);
        }

        // Only row 1 of the battle config is read; if it is missing, CountryData keeps its
        // previous value.
        Property CountryConfig = Config.instance.GetRow(Config.Table.CountryBattleConfig, 1);
        if (CountryConfig != null)
        {
            CountryData = new CountryBattleData(CountryConfig);
        }
    }

    #region 国战相关工具类型代码

    /// <summary>
    /// 模型显示
    /// </summary>
    /// <param name="T">父物体</param>
    /// <param name="type">0 玩家  1 pnc</param>
    /// <param name="name">名字</param>
    /// <param name="countryType">国家类型</param>
    /// <param name="hp">血量</param>
    /// <param name="data"></param>
    /// <param name="modelArr"></param>
    public void GetPlayModel(Transform T, int type, string name, int countryType, int hp, PlayerInfoData data, JL_StairModel modelArr = null)
    {
        // Without model ids or a model loader nothing is set up, not even the name or HP labels.
        if (CountryData.ModelId == null || modelArr == null)
        {
            return;
        }
        // countryType is 1-based: country 1 picks ModelId[0][0], country 3 picks ModelId[0][2].
        modelArr.LoadModel(CountryData.ModelId[0][countryType - 1], T.Find("Model"), GamePoolType.ShowModel, 65f);
        T.Find("Name").GetComponent<UILabel>().text = name;

        // type 0 is a player; HP is shown as 0 while the death is more recent than
        // DefenseResurgence seconds. Example: now 1000, died at 970, DefenseResurgence 60 gives 30
        // < 60, so the bar shows 0%.
        if (type == 0)
        {
            if (data.DieTime > 0)
            {
                double SecondNumber = C_GameTimer.instance.GetServerRegisterNowTime(GameTimeType.GameTime_CountryCombat) - (double)C_GameTimer.instance.DateTimeToSeconds(C_GameTimer.instance.ConvertUtcToLocalTime(data.DieTime));
                if (SecondNumber < CountryData.DefenseResurgence)
                {
                    hp = 0;
                }
            }
            else if (data.RoleId == CPlayerDataManger.instance.AttributeData.Id && MyData.DieTime > 0 && !data.IsMirror)
            {
                double SecondNumber = C_GameTimer.instance.GetServerRegisterNowTime(GameTimeType.GameTime_CountryCombat) - (double)C_GameTimer.instance.DateTimeToSeconds(C_GameTimer.instance.ConvertUtcToLocalTime(MyData.DieTime));
                if (SecondNumber < CountryData.DefenseResurgence)
                {
                    hp = 0;
                }
            }
            // hp is a percentage: 75 sets the slider to 0.75 and the label to "75%".
            T.Find("Hp").GetComponent<UISlider>().value = hp / 100f;
            T.Find("Hp/EXP").GetComponent<UILabel>().text = hp + "%";
        }
        else
        {
            // NPC branch: shows the raw HP number, and activates the Sign child only when HP is
            // zero or below.
            T.Find("Num").GetComponent<UILabel>().text = hp.ToString();
            if (hp <= 0)
            {
                T.Find("Sign").gameObject.SetActive(true);
            }
        }

    }

    /// <summary>
    /// 获取Npc数据
    /// </summary>
    /// <param name="CityID"></param>
    /// <returns></returns>
    public NpcData GetNpcData(int CityID = 0)
    {
        // A CityID of 0 means the city last opened by the city-info reply.
        CityID = CityID != 0 ? CityID : NowOpenCityID;
        // NPC rows are keyed by two ids, the player's fight level from the cross-info reply first
        // and then the city, so the same city yields a different NPC at another level.
        Property pp = Config.instance.GetRow(Config.Table.CountryBattleNpc, MyData.CountryFightLv, CityID);
        if (pp != null)
        {
            NpcData npc = new NpcData(pp);
            return npc;
        }
        else
        {
            Logger.LogError(string.Format("国战Npc配置表id匹配错误:id1{0},id2{1}", MyData.CountryFightLv, CityID));
            return null;
        }
    }

    /// <summary>
    /// Counts cities whose owner equals affiliation; 0 means the player's own country. Example:
    /// three cities owned by country 2 and MyCountryType 2 gives 3 for both 0 and 2.
    /// </summary>
    public int GetMyCityNum(int affiliation)
    {
        affiliation = affiliation != 0 ? affiliation : MyData.MyCountryType;
        int Num = 0;
        for (int i = 0; i < AggerssionList.Count; i++)
        {
            if (affiliation == AggerssionList[i].AffiliationCountry)
            {
                Num++;
            }
        }
        return Num;
    }

    public CountryOfficeData GetCountryOfficeData(int Indexs)
    {
        // Linear search by office Id; an unknown Id logs an error and returns null, which
        // AddChatData tolerates.
        int index = OfficeList.FindIndex(x => x.Id == Indexs);
        if (index >= 0)
        {
            return OfficeList[index];
        }
        Logger.LogError("官职数据错误:" + Indexs);
        return null;
    }

    public CityData GetCity(int Id)
    {
        CityData mCountry = null;

        // Returns null for an id not in the city table.
        if (AggerssionDictionary.TryGetValue(Id, out mCountry))
        {
            return mCountry;
        }

        return null;
    }

    public CnTech GetTech(int Id)
    {
        CnTech mCountry = null;

        if (CnTechDictionary.TryGetValue(Id, out mCountry))
        {
            return mCountry;
        }
        return null;
    }

    /// <summary>
    /// 城池里所有玩家是否都死了
    /// </summary>
    /// <param name="DataList"></param>
    /// <returns></returns>
    public bool IsPlayAllDie(List<PlayerInfoData> DataList)
    {
        for (int i = 0; i < DataList.Count; i++)
        {
            if (DataList[i].DefenseHP > 0)
            {
                return false;
            }
        }
        return true;
    }

    public bool IsExistCity(int cityID)
    {
        return AggerssionDictionary.ContainsKey(cityID);
    }

    /// <summary>
    /// 获取我的国家背景图片
    /// </summary>
    /// <param name="countryType"></param>
    /// <returns></returns>
    public string GetCountryIcon(int countryType)
    {
        MyBattleData mData = MyData;
        // Countries 1 to 3 map to backgrounds 1 to 3; any other value, including 0 or 4, falls
        // back to the first background.
        if (mData != null && countryType > 0 && countryType < 4)
        {
            string[] _CoutPic =
            {
                "UIIcon/CountryBattle_BG_1",
                "UIIcon/CountryBattle_BG_2",
                "UIIcon/CountryBattle_BG_3",
            };
            return _CoutPic[countryType - 1];
        }
        return "UIIcon/CountryBattle_BG_1";
    }

    /// <summary>
    /// 获取城池旗帜图片
    /// </summary>
    /// <param name="Id"></param>
    /// <returns></returns>
    public string GetCityFlag(int Id)
    {
        CityData ID = GetCity(Id);

        // Owners 1 to 4 map to the four flag icons in order, so owner 3 picks index 2; an unknown
        // city or an owner of 0 returns "_No".
        if (ID != null && ID.AffiliationCountry > 0 && ID.AffiliationCountry <= 4)
        {
            string[] _CoutPic =
            {
                "CountryBattle_Icon_Wu",
                "CountryBattle_Icon_Shu",
                "CountryBattle_Icon_Wei",
                "CountryBattle_Icon_Bai",
            };
            return _CoutPic[ID.AffiliationCountry - 1];
        }
        return "_No";
    }

    /// <summary>
    /// 国战中国家名（蜀、吴、魏）
    /// </summary>
    /// <param name="CountryId"></param>
    /// <returns></returns>
    public string GetCountryName(int CountryId)
    {
        // Valid ids are 1 to 4; anything else logs and returns an empty string, which becomes the
        // stored CountryName or chat country label.
        if (CountryId > 4 || CountryId < 1)
        {
            Logger.LogError("国家ID出错：" + CountryId);
            return string.Empty;
        }
        // The texts are fetched on every call; id 1 picks the first text id, id 4 the last.
        string[] _CoutPic = { Config.instance.GetTextById(4383), Config.instance.GetTextById(4384), Config.instance.GetTextById(4385), Config.instance.GetTextById(5184) };
        return _CoutPic[CountryId - 1];
    }

    /// <summary>
    /// 阵营（先锋、中行、后卫）
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public string GetCountryType(int type)
    {
        // Valid types are 1 to 3, mapped in array order; others log and return an empty string.
        if (type > 3 || type < 1)
        {
            Debug.LogError("类型ID出错" + type);
            return string.Empty;
        }

        string[] _Type = { Config.instance.GetTextById(5103), Config.instance.GetTextById(5102), Config.instance.GetTextById(5104) };
        return _Type[type - 1];
    }
    #region 计算城池里（魏蜀吴）人数
    public int GetCountryByID(CityData data, int countryType)
    {
        int Num = 0;
        // Counts only OnlineDataList entries, not the real, mirror or attacker and defender lists.
        for (int i = 0; i < data.OnlineDataList.Count; i++)
        {
            if (data.OnlineDataList[i].CountryType == countryType)
            {
                Num++;
            }
        }
        return Num;
    }
    #endregion

    /// <summary>
    /// 计算可领取城池总数（最大24）
    /// </summary>
    /// <returns>城池领取次数</returns>
    public int GetCityAwardNum(int nMyGetTime, int nCityTime)
    {
        // A zero capture time returns 0 and leaves the count to the server.
        if (nCityTime == 0)
        {
            //服务器下发为空，城池占领时间为0则扔给服务器算
            return 0;
        }


        //上次领取时间  = 自己上次领取时间 和 城市占领时间 的最大值
        int nLastGetTime = nMyGetTime <= nCityTime ? nCityTime : nMyGetTime;

        //转换为当前时间，取出小时
        System.DateTime _dateTime = MonoSingleton<C_GameTimer>.instance.ConvertUtcToLocalTime(nLastGetTime);

        //计算上次领取时间 （领奖需要整点）
        nLastGetTime -= (_dateTime.Minute * 60 + _dateTime.Second);      //上次领取时间

        //计算可领取奖励总数
        int nGetNum = (MonoSingleton<C_GameTimer>.instance.GetTimeInterval(nLastGetTime, GameTimeType.GameTime_CountryCombat)) / 3600;

        // Integer division already truncates partial hours; the cap keeps the result at 24 even
        // after a long absence.
        return nGetNum <= 24 ? nGetNum : 24;
    }
    #endregion

    #region 国战地图相关

    /// <summary>
    /// 加载地图城池
    /// </summary>
    /// <param name="parent"></param>
    public void InitCityMap(Transform parent)
    {
        // Unity's overloaded null check reports a destroyed object as null, so once the first
        // instance is destroyed (for example when its scene is unloaded) the lists are cleared and
        // the map is rebuilt; otherwise only the name labels are refreshed.
        bool _init = (CityList.Count > 0 && CityList[0] != null);
        if (!_init)
        {
            CityList.Clear();
            CityBoxCollider.Clear();
        }
        if (City == null)
        {
            City = Resources.Load<Transform>("UI/CountryCity");
        }

        for (int i = 0; i < AggerssionList.Count; i++)
        {
            if (!_init)
            {
                // Each instance is named by its CityId string and positioned from the three Site
                // values of its config row, relative to parent.
                Transform _City = GameObject.Instantiate(City.gameObject).transform;
                var boxCollider = _City.GetComponent<BoxCollider>();
                if (boxCollider != null)
                {
                    CityBoxCollider.Add(boxCollider);
                }
                _City.name = AggerssionList[i].CityId.ToString();
                _City.parent = parent;
                _City.localPosition = new Vector3(AggerssionList[i].Site[0], AggerssionList[i].Site[1], AggerssionList[i].Site[2]);
                CityTargetList.Add(_City.Find("Target"));
                CityList.Add(_City);
                // The name-drawing listener gets the city id and its Target child, which
                // SetCityTargetPos later moves.
                CSystemEventManager.Trigger(ESystemEventType.JL_DrawCountryName, AggerssionList[i].CityId, _City.Find("Target"));
            }
            else
            {
                CSystemEventManager.Trigger(ESystemEventType.JL_UpdateCountryName, AggerssionList[i].CityId);
            }
        }
    }

    /// <summary>
    /// 设置领地碰撞盒
    /// </summary>
    /// <param name="IsEnabled"></param>
    public void SetCityCollider(bool IsEnabled)
    {
        for (int i = 0; i < CityBoxCollider.Count; i++)
        {
            // Only instances that had a BoxCollider are affected.
            CityBoxCollider[i].enabled = IsEnabled;
        }
    }

    /// <summary>
    /// 设置城池Z值位置
    /// </summary>
    public void SetCityTargetPos(float pos)
    {
        for (int i = 0; i < CityTargetList.Count; i++)
        {
            if (CityTargetList[i] != null)
            {
                // Moves each target a fraction of the way per call, so it must be called every
                // frame to converge. Example: z 0, pos 10, deltaTime 0.02 gives t 0.06 and a new z
                // of 0.6. x and y are reset to 0 each call.
                CityTargetList[i].transform.localPosition = new Vector3(0f, 0f, Mathf.Lerp(CityTargetList[i].transform.localPosition.z, pos, Time.deltaTime * 3f));
            }
        }
    }

    #endregion

    #region 国战流程相关

    /// <summary>
    /// 国战状态效验
    /// </summary>
    public void CountryState()
    {
        // States 0, 3 and 4 open the battle map; every other state shows the preparation window
        // for that state.
        if (MyData.State == 0 || MyData.State == 3 || MyData.State == 4)      //进行时、mvp、势均力敌
        {
            if (AscriptionList == null)
            {
                // The ascription list arrives with the cross-info reply; until then this retries
                // through AAA once a second, and keeps rescheduling while it is still null.
                Invoke("AAA", 1);
                return;
            }
            // A player with no country while no city has an owner gets the preparation window in
            // state 3 instead of the map.
            if (MyData.MyCountryType <= 0 && AscriptionList.Count <= 0)
            {
                UIManager.Instance().OpenWindow(WinID.CountryPrepar);
                CSystemEventManager.Trigger(ESystemEventType.UpdatePreparPanel, 3);
                return;
            }
            else
            {
                // The battle panel opens and the activity hall closes, so the two windows are not
                // shown together.
                UIManager.Instance().OpenWindow(WinID.CountryBattlePanel, null, false);
                UIManager.Instance().CloseWindow(WinID.ActivityHallPanel);
            }
        }
        else
        {
            UIManager.Instance().OpenWindow(WinID.CountryPrepar);
            CSystemEventManager.Trigger(ESystemEventType.UpdatePreparPanel, MonoSingleton<CountryBattleManage>.instance.MyData.State);
            return;
        }
    }

    void AAA()
    {
        CountryState();
    }

    #endregion

    #region 国战协议
    /// <summary>
    /// 主服连接跨服服务器，进入跨服地图
    /// </summary>
    public void CROSS_SERVER_ACCEPT_RET()
    {
        // Sends an empty 42/1 message.
        NetworkManager.Instance().SendMessage((ushort)42, (ushort)1);
    }

    /// <summary>
    /// 登录跨服服务器
    /// </summary>
    public void CROSS_SERVER_CS_LOGIN(int id)
    {
        ServerLoginMsg login_msg = new ServerLoginMsg();
        login_msg.server_id = id;
        NetworkManager.Instance().SendMessage<ServerLoginMsg>(login_msg, (ushort)42, (ushort)2);
    }

    /// <summary>
    /// 跨服服务器登录返回
    /// </summary>
    /// <param name="comm"></param>
    void CROSS_SERVER_SC_LOGIN(ProtobufCommand comm)
    {
        // ret_id 0 and 1 count as success; any other value is shown as a popup by that id. The
        // return code is always written to the error log.
        ServerLoginRetMsg retmsg = (ServerLoginRetMsg)comm.Object;

        Logger.LogError("中心服登录跨服服务器返回:" + retmsg.ret_id);
        if (retmsg.ret_id != 0 && retmsg.ret_id != 1)
        {
            UITipManager.Instance().ShowPopupsById(retmsg.ret_id);
        }
    }
    /// <summary>
    /// 国家报名
    /// </summary>
    public void CROSS_SERVER_CS_SIGNUP()
    {
        NetworkManager.Instance().SendMessage((ushort)42, (ushort)3);
    }

    void CROSS_SERVER_SS_SIGNUP(ProtobufCommand comm)
    {
        GlobalSignUpRetMsg retmsg = (GlobalSignUpRetMsg)comm.Object;
        // ret_id 0 marks the player as signed up and refreshes the preparation panel with the
        // current state; any other code is shown as a popup.
        if (retmsg.ret_id == 0)
        {
            MyData.IsSign = 1;
            CSystemEventManager.Trigger(ESystemEventType.UpdatePreparPanel, MyData.State);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(retmsg.ret_id);
        }
    }

    /// <summary>
    /// 国战信息请求
    /// </summary>
    public void CROSS_SERVER_CS_REQCROSSINFO()
    {
        NetworkManager.Instance().SendMessage((ushort)42, (ushort)4);
    }

    void CROSS_SERVER_SC_REQCROSSINFO(ProtobufCommand comm)
    {
        // Overwrites MyData field by field from the server's battle summary; only the rob values
        // are rebuilt as a list.
        RetCrossInfo CrossInfo = (RetCrossInfo)comm.Object;
        MyData.State = CrossInfo.state;
        MyData.CountryCityState = CrossInfo.city_state;
        MyData.RemainingTime = CrossInfo.remaining_time;
        // An office of 0 from the server is stored as 1.
        MyData.OfficeId = CrossInfo.office == 0 ? 1 : CrossInfo.office;
        MyData.Score = CrossInfo.feats;
        MyData.RobValueList.Clear();
        for (int i = 0; i < CrossInfo.rob_value.Count; i++)
        {
            MyData.RobValueList.Add(CrossInfo.rob_value[i]);
        }
        MyData.CountryFightLv = CrossInfo.average_lev;
        MyData.MyCountryType = CrossInfo.country;
        MyData.BigAttackNum = CrossInfo.n_big_num;
        MyData.BigBuyAttackNum = CrossInfo.buy_big_num;
        MyData.SmallAttackNum = CrossInfo.n_small_num;
        MyData.SmallAttBuyNum = CrossInfo.buy_small_num;
        MyData.DefNum = CrossInfo.n_def_num;
        MyData.DefBuyNum = CrossInfo.buy_def_num;
        MyData.OccupyReallyID = CrossInfo.myself_pos;
        MyData.OccupyMirrorID = CrossInfo.image_pos;
        // No mirror position, meaning a value of 0 or below, marks the clone as dead.
        MyData.IsClonDie = MyData.OccupyMirrorID <= 0;
        MyData.MyServerID = CrossInfo.server_id;
        MyData.CountryName = GetCountryName(CrossInfo.country);
        MyData.AwardTime = CrossInfo.city_award;
        MyData.CityTime = CrossInfo.city_time;
        MyData.FirHoledCity = CrossInfo.holed_one;
        MyData.SecHoledCity = CrossInfo.holed_two;
        MyData.IsSign = CrossInfo.is_sign_up;
        MyData.IsGetOfficeReward = CrossInfo.every_award;
        MyData.IsGetCountryReward = CrossInfo.cross_award;
        MyData.GuideName = CrossInfo.leader_name;
        MyData.GuideSever = CrossInfo.leader_server;
        MyData.GuidePlayer = CrossInfo.leader_actor;
        NoticeContent = CrossInfo.notice;
        // Stores the server's list itself, not a copy; once this is non-null, CountryState stops
        // retrying.
        AscriptionList = CrossInfo.ascription;
        //客户端记录国战时间
        MonoSingleton<C_GameTimer>.instance.InitDateTime(CrossInfo.server_time, GameTimeType.GameTime_CountryCombat);
        if (CrossInfo.server_time <= 0)
        {
            Debug.LogError("服务器没有下发当前时间。");
        }

        // Ownership is applied by position: ascription[0] goes to the first city in
        // AggerssionList.
        for (int i = 0; i < CrossInfo.ascription.Count; i++)
        {
            AggerssionList[i].AffiliationCountry = CrossInfo.ascription[i];
        }
        // After a return from an intercept city, the data is refreshed silently, without redrawing
        // the main panel or switching windows.
        if (IsFromAtt)
        {
            IsFromAtt = false;
            return;
        }

        CSystemEventManager.Trigger(ESystemEventType.UpdateCountryMainpanel);           //刷新国战面板
        // The preparation window asks again when its count ends: it moves on to the phase now told.
        if (UIManager.Instance().IsOpen(WinID.CountryPrepar))
        {
            UIManager.Instance().CloseWindow(WinID.CountryPrepar);
            CountryState();
        }
        // Set only on the full path, not when the IsFromAtt shortcut returned above.
        IsOpenCountryBattle = true;
    }

    /// <summary>
    /// 国战城池请求
    /// </summary>
    /// <param name="Cityid"></param>
    public void CROSS_SERVER_CS_REQCITYINFO(int Cityid, int openType)
    {
        // The reply identifies the city by city_id, but OpenType must be saved here because the
        // reply does not echo it.
        ReqCrossCityInfo CrossCityInfo = new ReqCrossCityInfo();
        CrossCityInfo.city_id = Cityid;
        OpenType = openType;
        NetworkManager.Instance().SendMessage<ReqCrossCityInfo>(CrossCityInfo, (ushort)42, (ushort)5);
    }

    void CROSS_SERVER_SC_REQCITYINFO(ProtobufCommand comm)
    {
        // The current city id is taken from the reply even if the city is unknown; nothing else
        // happens in that case.
        RetCrossCityInfo RetCityInfo = (RetCrossCityInfo)comm.Object;
        CityData mCityData = GetCity(RetCityInfo.city_id);
        NowOpenCityID = RetCityInfo.city_id;
        if (mCityData != null)
        {
            mCityData.NowNpcHp = RetCityInfo.npc_hp;
            CrossActorInfo _CrossActorInfo = null;
            mCityData.CityState = RetCityInfo.state;
            mCityData.AttCountryScore = RetCityInfo.att_score;
            mCityData.DefCountryScore = RetCityInfo.def_score;
            mCityData.WinNum = RetCityInfo.win_num;
            mCityData.LoseNum = RetCityInfo.lose_num;
            mCityData.WinStreak = RetCityInfo.continue_num;
            mCityData.MyScores = RetCityInfo.my_score;
            MyData.MobilizeNum = RetCityInfo.mobilize;
            MyData.InspireNum = RetCityInfo.inspire;
            MyData.DefenseNum = RetCityInfo.defense;
            mCityData.AttTime = RetCityInfo.att_time;
            // Each actor list below is cleared and rebuilt from the reply, so a city keeps only
            // the latest snapshot.
            mCityData.AttCountryActor.Clear();
            for (int i = 0; i < RetCityInfo.att_actor.Count; i++)
            {
                _CrossActorInfo = RetCityInfo.att_actor[i];
                PlayerInfoData mdata = new PlayerInfoData(_CrossActorInfo);
                mCityData.AttCountryActor.Add(mdata);
            }
            mCityData.DefCountryActor.Clear();
            for (int i = 0; i < RetCityInfo.def_actor.Count; i++)
            {
                _CrossActorInfo = RetCityInfo.def_actor[i];
                PlayerInfoData mdata = new PlayerInfoData(_CrossActorInfo);
                mCityData.DefCountryActor.Add(mdata);
            }

            mCityData.RealDataList.Clear();
            for (int i = 0; i < RetCityInfo.actor_info.Count; i++)
            {
                _CrossActorInfo = RetCityInfo.actor_info[i];
                PlayerInfoData mdata = new PlayerInfoData(_CrossActorInfo);
                mCityData.RealDataList.Add(mdata);
                // The local player's entry is found by name, and its death time feeds
                // GetPlayModel's respawn check through MyData.DieTime.
                if (RetCityInfo.actor_info[i].actor_name == CPlayerDataManger.instance.AttributeData.Name)
                {
                    MyData.DieTime = RetCityInfo.actor_info[i].die_time;
                }
                Debug.LogError("名字：" + _CrossActorInfo.actor_name + "血量:" + _CrossActorInfo.hp + "死亡时间：" + _CrossActorInfo.die_time);
            }
            mCityData.MirrorDataList.Clear();
            for (int i = 0; i < RetCityInfo.image_info.Count; i++)
            {
                _CrossActorInfo = RetCityInfo.image_info[i];
                PlayerInfoData mdata = new PlayerInfoData(_CrossActorInfo);
                // Mirror entries are flagged so GetPlayModel does not apply the local player's own
                // death time to them.
                mdata.IsMirror = true;
                mCityData.MirrorDataList.Add(mdata);
            }
            mCityData.OnlineDataList.Clear();
            for (int i = 0; i < RetCityInfo.other_info.Count; i++)
            {
                _CrossActorInfo = RetCityInfo.other_info[i];
                PlayerInfoData mdata = new PlayerInfoData(_CrossActorInfo);
                mCityData.OnlineDataList.Add(mdata);
            }
            mCityData.DiamageValueList.Clear();
            for (int i = 0; i < RetCityInfo.diamage.Count; i++)
            {
                mCityData.DiamageValueList.Add(RetCityInfo.diamage[i]);
            }
            CSystemEventManager.Trigger(ESystemEventType.OpenCityPanel);
            // City states 0 and 100 open the harassment panel; every other state opens the battle
            // panel. Both receive the city and the value 1.
            if (RetCityInfo.state == 0 || RetCityInfo.state == 100)
            {
                UIManager.Instance().OpenWindow(WinID.HarryPanel, null, mCityData, 1);
                CSystemEventManager.Trigger(ESystemEventType.HarrPanelUpdate, mCityData, 1);
            }
            else
            {
                UIManager.Instance().OpenWindow(WinID.BattlePanel, null, mCityData, 1);
                CSystemEventManager.Trigger(ESystemEventType.BattleUpdate, mCityData, 1);
            }
            CSystemEventManager.Trigger(ESystemEventType.SetBattleData);
        }
    }

    /// <summary>
    /// 下发战斗
    /// </summary>
    public void CROSS_SERVER_CS_REQCITYBATTLE(int CityId, int Type)
    {
        ReqCrossCityBattle ReqCrossCity = new ReqCrossCityBattle();
        ReqCrossCity.city_id = CityId;
        ReqCrossCity.battle_type = Type;
        Debug.Log("请求发起挑战");
        // The battle type is remembered so the result reply knows which attack counter to
        // decrement: 0 means small, any other value means big.
        MyData.FiType = Type;
        NetworkManager.Instance().SendMessage<ReqCrossCityBattle>(ReqCrossCity, (ushort)42, (ushort)6);
    }

    void CROSS_SERVER_SC_REQCITYBATTLE(ProtobufCommand comm)
    {
        RetCrossCityBattle data = (RetCrossCityBattle)comm.Object;
        Debug.Log("请求发起挑战返回");

        #region CountryFightPerSondata
        // The defence bonus is stored as extra attack and the inspire bonus as extra HP for the
        // fight-start display.
        FightPerSondata.DefAddATK = data.defense;
        FightPerSondata.DefAddHp = data.inspire;
        FightPerSondata.NowCountryID = data.country_id;
        FightPerSondata.BattaleType = data.battle_type;
        FightPerSondata.FightType = data.object_type;
        FightPerSondata.ServerId = data.server_id;
        FightPerSondata.RoleId = data.object_id;

        FightPerSondata.MyHp1 = data.atthp1;
        FightPerSondata.MyHp2 = data.atthp2;
        FightPerSondata.MyHp3 = data.atthp3;

        FightPerSondata.Level = data.nlev;
        FightPerSondata.Icon = data.icon;
        FightPerSondata.Name = data.sname;
        FightPerSondata.EnemyHp1 = data.hp1;
        FightPerSondata.EnemyHp2 = data.hp2;
        FightPerSondata.EnemyHp3 = data.hp3;

        #endregion

        #region 开启国战战斗

        // Object type 1 is the NPC defender; the NPC comes from GetNpcData for the currently open
        // city, and object_id is only checked against the city table.
        if (FightPerSondata.FightType == 1)
        {

            CityData mCityData = GetCity(data.object_id);

            if (mCityData != null)
            {
                NpcData _NpcData = GetNpcData();
                if (_NpcData == null)
                {
                    return;
                }
                int BossID = _NpcData.NpcBossID;

                {
                    // IsInFighting is set before the scene is queued, so a second reply arriving
                    // before the scene loads cannot queue a second fight.
                    if (!BeRaceData.Instance().IsInFighting)
                    {
                        BeRaceData.Instance().IsInFighting = true;
                        MonoSingleton<JL_MainSceneDataManage>.instance.AddFightScene(() =>
                        {
                            GeMain geMain = new GeMain();
                            BeRaceData.Instance().InitCountryNPC(BossID, FightPerSondata.EnemyHp1, geMain, RaceType.CountryFight, FightPerSondata);
                            JL_FightScene.instance.SetRaceMain(geMain);
                            UIManager.Instance().OpenWindInMainScene(WinID.CountryBattlePanel, null);
                        });
                    }
                }
            }
        }
        else
        {
            // For a player or mirror opponent, equipment and skills come from the first unit entry
            // only, while the whole unit list still goes to InitDataRole.
            MatchUnitProp tempUnitListCHN = data.unit_data[0];
            RoleEntity TempData = new RoleEntity();
            TempData.equipList.Clear();
            for (int i = 0; i < tempUnitListCHN.equip_data.Count; i++)
            {
                TempData.equipList.Add(new EquipEntity(tempUnitListCHN.equip_data[i]));
            }
            TempData.skillList = tempUnitListCHN.skill_state;
            TempData.level = data.nlev;
            TempData.icon = Config.instance.GetRoleIconInId(data.icon);
            TempData.name = data.sname;

            if (!BeRaceData.Instance().IsInFighting)
            {
                BeRaceData.Instance().IsInFighting = true;
                MonoSingleton<JL_MainSceneDataManage>.instance.AddFightScene(() =>
                {
                    GeMain geMain = new GeMain();
                    BeRaceData.Instance().InitDataRole(data.unit_data, RaceType.CountryFight, TempData, geMain, FightPerSondata);
                    JL_FightScene.instance.SetRaceMain(geMain);
                    UIManager.Instance().OpenWindInMainScene(WinID.CountryBattlePanel, null);
                });
            }
        }
        #endregion
    }

    /// <summary>
    /// 下发战斗结果
    /// </summary>
    /// <param name="fightType">战斗类型</param>
    /// <param name="type">对象类型，1：伪君主，2：玩家，3：镜像</param>
    /// <param name="serverId">服务器id</param>
    /// <param name="roleId">对象id</param>
    /// <param name="countryID"></param>
    public void CROSS_SERVER_CS_SUBBATTLEREZULT(int fightType, int type, int serverId, int roleId, int countryID, int myhp1, int myhp2, int myhp3, int enemyhp1, int enemyhp2, int enemyhp3, int diamage)
    {
        // Enemy HP goes into hp1 to hp3 and own HP into atthp1 to atthp3, the same split the
        // battle reply used when filling FightPerSondata.
        SubCrossBattleRezult subreuslt = new SubCrossBattleRezult();
        subreuslt.battle_type = fightType;
        subreuslt.object_type = type;
        subreuslt.server_id = serverId;
        subreuslt.object_id = roleId;
        subreuslt.country_id = countryID;
        subreuslt.hp1 = enemyhp1;
        subreuslt.hp2 = enemyhp2;
        subreuslt.hp3 = enemyhp3;

        subreuslt.atthp1 = myhp1;
        subreuslt.atthp2 = myhp2;
        subreuslt.atthp3 = myhp3;
        subreuslt.diamage = diamage;
        NetworkManager.Instance().SendMessage<SubCrossBattleRezult>(subreuslt, (ushort)42, (ushort)7);
    }

    void CROSS_SERVER_SC_RETBATTLEREZULT(ProtobufCommand comm)
    {
        RetCrossBattleRezult RetData = (RetCrossBattleRezult)comm.Object;

        // ret_code 1 is success: the result goes to the fight scene and one attack of the type
        // chosen in CROSS_SERVER_CS_REQCITYBATTLE is used up. BattleRezultBack fires whether or
        // not the result was accepted.
        if (RetData.ret_code == 1)
        {
            CSystemEventManager.Trigger(ESystemEventType.Fight_ReceiveCountryFight, RetData);
            
            if (MyData.FiType == 0)
            {
                MyData.SmallAttackNum -= 1;
            }
            else
            {
                MyData.BigAttackNum -= 1;
            }

        }
        else
        {
            UITipManager.Instance().ShowPopupsById(RetData.ret_code);
        }
        CSystemEventManager.Trigger(ESystemEventType.BattleRezultBack, RetData);
    }

    /// <summary>
    /// 下发提示
    /// </summary>
    /// <param name="comm"></param>
    void CROSS_SERVER_SC_SEND_TIPSSHOW(ProtobufCommand comm)
    {
        RetShowTip RetTips = (RetShowTip)comm.Object;
        UITipManager.Instance().ShowPopupsById(RetTips.tips_id);
    }
    /// <summary>
    /// 改变据点人数
    /// </summary>
    public void CROSS_SERVER_CS_REQCHAGEDEFCITY(int CityId, int Type)
    {
        ReqChangeDefCity ReqCity = new ReqChangeDefCity();
        ReqCity.city_id = CityId;
        ReqCity.object_type = Type;
        NetworkManager.Instance().SendMessage<ReqChangeDefCity>(ReqCity, (ushort)42, (ushort)9);
    }

    void CROSS_SERVER_SC_REQCHAGEDEFCITY(ProtobufCommand comm)
    {
        RetChangeDefCity ret = (RetChangeDefCity)comm.Object;
        // ret_code 1 is success; object type 2 means the real player and 3 the mirror.
        if (ret.ret_code == 1)
        {
            int index = 0;
            CityData cityData = null;
            PlayerInfoData data = null;

            cityData = GetCity(NowOpenCityID);
            if (cityData != null)
            {
                // The player is matched by both role id and server id, because role ids alone can
                // repeat across servers.
                index = cityData.OnlineDataList.FindIndex(delegate (PlayerInfoData _data) { return CPlayerDataManger.instance.AttributeData.Id == _data.RoleId && MyData.MyServerID == _data.Server_id; });
                if (index >= 0)
                {
                    data = cityData.OnlineDataList[index];
                }
                else
                {
                    // The cached city has no online entry for the player: only the real-position
                    // id is updated, whatever the object type, and the map is redrawn.
                    MyData.OccupyReallyID = ret.city_id;
                    CSystemEventManager.Trigger(ESystemEventType.addCreateCountryMap);
                    return;
                }
            }
            else
            {
                // The current city is not cached: only the position id for the given object type
                // is recorded.
                if (ret.object_type == 2)
                {
                    MyData.OccupyReallyID = ret.city_id;
                }
                else if (ret.object_type == 3)
                {
                    MyData.OccupyMirrorID = ret.city_id;
                }
                CSystemEventManager.Trigger(ESystemEventType.addCreateCountryMap);
                return;
            }

            if (ret.object_type == 2)
            {
                index = cityData.RealDataList.FindIndex(delegate (PlayerInfoData _data) { return CPlayerDataManger.instance.AttributeData.Id == _data.RoleId && MyData.MyServerID == _data.Server_id; });
                if (index < 0)
                {
                    // The player's online entry object itself is put into the real list, replacing
                    // any existing entry for the same player.
                    cityData.RealDataList.Add(data);
                }
                else
                {
                    cityData.RealDataList[index] = data;
                }
                MyData.OccupyReallyID = ret.city_id;
            }
            else if (ret.object_type == 3)
            {
                index = cityData.MirrorDataList.FindIndex(delegate (PlayerInfoData _data) { return CPlayerDataManger.instance.AttributeData.Id == _data.RoleId && MyData.MyServerID == _data.Server_id; });
                if (index < 0)
                {
                    cityData.MirrorDataList.Add(data);
                }
                else
                {
                    cityData.MirrorDataList[index] = data;
                }
                MyData.OccupyMirrorID = ret.city_id;
            }
            CSystemEventManager.Trigger(ESystemEventType.addCreateCountryMap);
            CSystemEventManager.Trigger(ESystemEventType.OpenCityPanel);
            UITipManager.Instance().ShowPopupsById(3182);
        }
        else
        {
            // On failure, the popup shown depends on whether the target city is already the
            // player's real position.
            if (ret.city_id == MyData.OccupyReallyID)
            {
                UITipManager.Instance().ShowPopupsById(3194);
            }
            else
            {
                UITipManager.Instance().ShowPopupsById(3189);
            }
        }
    }
    /// <summary>
    /// 发送额外购买次数
    /// </summary>
    /// <param name="BuyType"></param>
    public void CROSS_SERVER_CS_REQBUYATTNUM(int BuyType, int CiytId = 0)
    {
        ReqBuyCrossActionNum mReq = new ReqBuyCrossActionNum();
        mReq.a_type = (CrossActionType)BuyType;
        mReq.city_id = CiytId;
        NetworkManager.Instance().SendMessage<ReqBuyCrossActionNum>(mReq, (ushort)42, (ushort)10);
    }

    void CROSS_SERVER_SC_REQBUYATTNUM(ProtobufCommand comm)
    {
        RetBuyCrossActionNum mBuyRet = (RetBuyCrossActionNum)comm.Object;
        CityData _CityData = GetCity(mBuyRet.city_id);
        // ret_code 1 is success, above 1 is a popup id, and 0 or below is ignored.
        if (mBuyRet.ret_code == 1)
        {
            IsSendMessage = true;
            switch (mBuyRet.a_type)
            {
                case CrossActionType.CROSS_ACTION_ATTSMALL:               //小攻击次数
                    MyData.SmallAttackNum += 1;
                    MyData.SmallAttBuyNum += 1;
                    break;
                case CrossActionType.CROSS_ACTION_ATTBIG:              //大攻击次数
                    MyData.BigAttackNum += 1;
                    MyData.BigBuyAttackNum += 1;
                    CSystemEventManager.Trigger(ESystemEventType.SetBattleData);
                    break;
                // Buying a mirror uses one defence count. The player's online entry is set to full
                // HP and that same object is placed in the mirror list, so both lists see the same
                // HP.
                case CrossActionType.CROSS_ACTION_BUYIMAGE:            //购买镜像
                    MyData.DefNum -= 1;
                    MyData.UseDefNum += 1;

                    PlayerInfoData mPlayerInfoData = null;
                    int _index = -1;
                    _CityData = GetCity(NowOpenCityID);
                    if (_CityData != null)
                    {
                        _index = _CityData.OnlineDataList.FindIndex(delegate (PlayerInfoData _data) { return CPlayerDataManger.instance.AttributeData.Id == _data.RoleId && MyData.MyServerID == _data.Server_id; });
                        if (_index >= 0)
                        {
                            mPlayerInfoData = _CityData.OnlineDataList[_index];
                        }
                    }
                    if (mPlayerInfoData != null)
                    {
                        mPlayerInfoData.RoleHP = 100;
                        _index = _CityData.MirrorDataList.FindIndex(delegate (PlayerInfoData _data) { return CPlayerDataManger.instance.AttributeData.Id == _data.RoleId && MyData.MyServerID == _data.Server_id; });
                        if (_index < 0)
                        {
                            _CityData.MirrorDataList.Add(mPlayerInfoData);
                        }
                        else
                        {
                            _CityData.MirrorDataList[_index] = mPlayerInfoData;
                        }
                    }

                    MyData.IsClonDie = false;
                    // The mirror position takes the city from the reply, even when the player had
                    // no online entry to copy.
                    MyData.OccupyMirrorID = mBuyRet.city_id;
                    CSystemEventManager.Trigger(ESystemEventType.addCreateCountryMap);
                    break;
                case CrossActionType.CROSS_ACTION_DEFSMALL:              //守城
                    MyData.DefBuyNum += 1;
                    MyData.DefNum += 1;
                    break;
                // Clearing the death cooldown zeroes the city's attack time and the player's death
                // time in the real list, then ends the countdown and stores whatever id the timer
                // returns.
                case CrossActionType.CROSS_ACTION_CLEARDIECD:            //清除死亡CD
                    CityData mData = GetCity(NowOpenCityID);
                    mData.AttTime = 0;
                    for (int i = 0; i < mData.RealDataList.Count; i++)
                    {
                        if (mData.RealDataList[i].RoleId == CPlayerDataManger.instance.AttributeData.Id)
                        {
                            mData.RealDataList[i].DieTime = 0;
                        }
                    }

                    MyData.CityTimeId = C_GameTimer.instance.FinishCountdownData(MyData.CityTimeId);
                    CSystemEventManager.Trigger(ESystemEventType.OpenCityPanel);
                    break;
                // Clearing the attack cooldown ends its countdown and restores the player's online
                // entry to full HP.
                case CrossActionType.CROSS_ACTION_CLEARATTCD:            //清除攻击CD
                    {
                        CityData _mData = GetCity(NowOpenCityID);
                        MyData.AttRemainTime = C_GameTimer.instance.FinishCountdownData(MyData.AttRemainTime);
                        for (int i = 0; i < _mData.OnlineDataList.Count; i++)
                        {
                            if (_mData.OnlineDataList[i].RoleId == CPlayerDataManger.instance.AttributeData.Id)
                            {
                                _mData.OnlineDataList[i].RoleHP = 100;
                            }
                        }
                        break;
                    }
                case CrossActionType.CROSS_ACTION_MOBILIZE:              //鼓舞 
                    {
                        // Buying mobilize also grants one extra big attack.
                        MyData.MobilizeNum += 1;
                        MyData.BigAttackNum += 1;
                        CSystemEventManager.Trigger(ESystemEventType.UpdateCountryBuyFaction);
                        CSystemEventManager.Trigger(ESystemEventType.SetBattleData);
                        break;
                    }
                case CrossActionType.CROSS_ACTION_DEFENSE:              //守军
                    MyData.DefenseNum += 1;
                    CSystemEventManager.Trigger(ESystemEventType.UpdateCountryBuyFaction);
                    CSystemEventManager.Trigger(ESystemEventType.SetBattleData);
                    break;
                case CrossActionType.CROSS_ACTION_INSPIRE:              //激励
                    MyData.InspireNum += 1;
                    CSystemEventManager.Trigger(ESystemEventType.UpdateCountryBuyFaction);
                    CSystemEventManager.Trigger(ESystemEventType.SetBattleData);
                    break;
            }
            CSystemEventManager.Trigger(ESystemEventType.OpenCityPanel);
        }
        else if (mBuyRet.ret_code > 1)
        {
            UITipManager.Instance().ShowPopupsById(mBuyRet.ret_code);
        }
    }

    /// <summary>
    /// 请求聊天数据
    /// </summary>
    public void CROSS_SERVER_CS_REQCROSSCHATINFO(int Type)
    {
        ReqCrossChatInfoList mReqCross = new ReqCrossChatInfoList();
        mReqCross.chat_type = Type;
        NetworkManager.Instance().SendMessage<ReqCrossChatInfoList>(mReqCross, (ushort)42, (ushort)11);
    }

    void CROSS_SERVER_SC_REQCROSSCHATINFO(ProtobufCommand comm)
    {
        RetCrossChatInfoList mRetChat = (RetCrossChatInfoList)comm.Object;

        // Incoming messages are appended to the existing chat lists, not replacing them.
        for (int i = 0; i < mRetChat.chat_list.Count; i++)
        {
            AddChatData(mRetChat.chat_type, mRetChat.chat_list[i]);
        }
        CSystemEventManager.Trigger(ESystemEventType.JL_AddChat);
    }

    private void AddChatData(int type, ChatInfoStoC data)
    {
        JL_ChatData mData = new JL_ChatData();
        // A message counts as the player's own only if both the sender name and the server id
        // match.
        mData.NowChatType = data.szSender == CPlayerDataManger.instance.AttributeData.Name && data.server_id == MyData.MyServerID ? ChatType.MY : ChatType.OTHER;
        mData.SendChatCountryServerID = data.server_id.ToString();
        mData.NowChatName = data.szSender;
        mData.SendChatCountryName = GetCountryName(data.county);
        mData.SendMailVIP = data.sender_vip;
		// If the office lookup fails, the official name is left unset and the message is still
		// added.
		CountryOfficeData mCountry = GetCountryOfficeData(data.sender_office);
        if(mCountry != null)
        {
            mData.SendChatCountryOfficialName = mCountry.Name;
        }
        mData.NowChatContent = data.szContent;
        mData.NowChatTime_S = data.ntime;
        // At the 100-entry cap the oldest entry is removed before adding, so the list stays at
        // 100; a chat type other than 0 or 1 drops the message.
        if (type == 0)
        {
            if (AllCountryChatList.Count >= 100)
            {
                AllCountryChatList.RemoveAt(0);
            }
            AllCountryChatList.Add(mData);
        }
        else if (type == 1)
        {
            if (MyCountryChatList.Count >= 100)
            {
                MyCountryChatList.RemoveAt(0);
            }
            MyCountryChatList.Add(mData);
        }
    }
    /// <summary>
    /// 发送国家聊天消息
    /// </summary>
    /// <param name="Type"></param>
    /// <param name="ChatInfo"></param>
    public void CROSS_SERVER_CS_SENDCROSSCHATINFO(int Type, string ChatInfo)
    {
        SendCrossChatInfo SendCrossChat = new SendCrossChatInfo();
        SendCrossChat.chat_type = Type;
        SendCrossChat.chat_info = ChatInfo;
        NetworkManager.Instance().SendMessage<SendCrossChatInfo>(SendCrossChat, (ushort)42, (ushort)12);
    }

    void CROSS_SERVER_SC_ADDCROSSCHATINFO(ProtobufCommand comm)
    {
        AddCrossChatInfo mAddCrossCht = (AddCrossChatInfo)comm.Object;
        for (int i = 0; i < mAddCrossCht.chat_info.Count; i++)
        {
            AddChatData(mAddCrossCht.chat_type, mAddCrossCht.chat_info[i]);
            // Only the first message of a batch raises the new-message flag for its channel, so
            // the flag is set once per non-empty batch.
            if (i == 0)
            {
                if (mAddCrossCht.chat_type == 0)
                {
                    ChatDataManager.instance.IsAddAllCountryChat = true;
                }
                else if (mAddCrossCht.chat_type == 1)
                {
                    ChatDataManager.instance.IsAddMyCountryChat = true;
                }
            }
        }
        CSystemEventManager.Trigger(ESystemEventType.JL_AddChat);
    }

    /// <summary>
    /// 请求战报内容
    /// </summary>
    public void CROSS_SERVER_CS_REQCROSSRECORD()
    {
        NetworkManager.Instance().SendMessage((ushort)42, (ushort)13);
    }

    void CROSS_SERVER_SC_RETCROSSRECORD(ProtobufCommand comm)
    {
        RetCrossBattleRecord mRetBattleRecord = (RetCrossBattleRecord)comm.Object;
        List<LeagueReportData> ReportList = new List<LeagueReportData>();
        // The report list is rebuilt on each reply; records with no parameters, or whose text
        // fails to format, are left out.
        CountryLogDataList.Clear();
        for (int i = 0; i < mRetBattleRecord.record_list.Count; i++)
        {
            if (mRetBattleRecord.record_list[i].param_list.Count <= 0)
            {
                Debug.LogError(string.Format("ID:{0}战报参数列表长度为0。", mRetBattleRecord.record_list[i].record_id));
                continue;
            }
            string ReportContent = GetReportData(mRetBattleRecord.record_list[i].record_id, (int)mRetBattleRecord.record_list[i].ntime, mRetBattleRecord.record_list[i].param_list);
            if (ReportContent != string.Empty)
            {
                LeagueReportData Report = new LeagueReportData((int)mRetBattleRecord.record_list[i].record_uid, ReportContent);
                ReportList.Add(Report);
                Report.ReportContent = ReportContent;
                CountryLogDataList.Add(ReportContent);
            }
        }
        // Sorting by ReportID and then reversing leaves the reports newest id first;
        // CountryLogDataList is only reversed, not sorted.
        ReportList.Sort(delegate (LeagueReportData DataA, LeagueReportData DataB) { if (DataA.ReportID == DataB.ReportID) { return 0; } return DataA.ReportID.CompareTo(DataB.ReportID); });
        ReportList.Reverse();
        CountryLogDataList.Reverse();
        CSystemEventManager.Invoke(ESystemEventType.JL_UpdateMysteryGrowRecord, null);
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateLeagueReportData);
    }

    /// <summary>
    /// Builds an argument array one longer than the parameter list: slot 0 holds the local hour and
    /// minute wrapped in the markup shown, and slots 1 to n hold the converted parameters. Example:
    /// two parameters give a three-slot array for a template using {0}, {1} and {2}.
    /// </summary>
    private string GetReportData(int Record_id, int Record_Time, List<CrossBattlePrarm> ContentList)
    {
        string GrowData = Config.instance.GetTextById(Record_id);
        if (GrowData == string.Empty)
        {
            GrowData = string.Empty;
            Logger.LogError("战报信息不存在!!");
        }
        int hour = 0;
        int mimutue = 0;
        DateTime NowTime = MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(Record_Time);
        hour = NowTime.Hour;
        mimutue = NowTime.Minute;
        string NowRecordTime = string.Format("[00f928]{0:00}:{1:00}[-]", hour, mimutue);
        int Loop = ContentList.Count + 1;
        string[] mRecordTime = new string[Loop];
        for (int i = 0; i < ContentList.Count; i++)
        {
            string NowRecordContent = string.Empty;
            // Numeric parameters (ntype 1) are used as-is when ntransform is 0. Otherwise the
            // value must be a known city id: 1 gives the city name, 2 passes the value to
            // GetCountryName, and 3 gives the name of the city's NPC boss from the monster table.
            if (ContentList[i].ntype == 1)
            {
                if (ContentList[i].ntransform == 0)
                {
                    NowRecordContent = ContentList[i].nvalue.ToString();
                }
                else
                {
                    CityData _mCityData = null;
                    if (AggerssionDictionary.TryGetValue(ContentList[i].nvalue, out _mCityData))
                    {
                        if (ContentList[i].ntransform == 1)          //城池id转换为城池name
                        {
                            NowRecordContent = _mCityData.Name;
                        }
                        else if (ContentList[i].ntransform == 2)     //国家id转换为国家name
                        {
                            NowRecordContent = GetCountryName(ContentList[i].nvalue);
                        }
                        else if (ContentList[i].ntransform == 3)
                        {
                            Property _p = null;
                            NpcData _NpcData = GetNpcData(_mCityData.CityId);
                            if (_NpcData == null)
                            {
                                // A missing NPC row shows "---"; a boss id absent from the monster
                                // table leaves the slot empty.
                                NowRecordContent = "---";
                            }
                            else
                            {
                                int NpcBossID = _NpcData.NpcBossID;

                                var table = Config.Instance.GetTable(Config.Table.monster);
                                if (table.TryGetValue(NpcBossID, out _p))
                                {
                                    NowRecordContent = _p.GetProperty<string>(PID.Name);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A value that is not a city id is logged and shown as the raw number.
                        Logger.LogError("国战战报参数转换错误，value:" + ContentList[i].nvalue);
                        NowRecordContent = ContentList[i].nvalue.ToString();
                    }
                }
            }
            else
            {
                // Non-numeric parameters use their string value directly.
                NowRecordContent = ContentList[i].svalue;
            }
            mRecordTime[i + 1] = NowRecordContent;
        }
        try
        {
            mRecordTime[0] = NowRecordTime;
            // A template with a bad placeholder, or one that needs more slots than supplied,
            // throws here; the empty result makes the caller skip the report.
            GrowData = string.Format(GrowData, mRecordTime);
        }
        catch
        {
            GrowData = string.Empty;
        }
        return GrowData;
    }

    /// <summary>
    /// 请求排行榜数据
    /// </summary>
    /// <param name="type"></param>
    public void CROSS_SERVER_CS_REQCROSSRANKLIST(int type, int cityId, bool IsFrist = false)
    {
        // Each known rank type is requested again only when its last reply is at least 30 seconds
        // old, when no reply has come yet, or when IsFrist is set. Example: last reply 5000, now
        // 5020 gives 20 < 30 and no request; now 5031 sends. Other type values always send.
        CrossRankType mType = (CrossRankType)type;
        switch (mType)
        {
            case CrossRankType.CROSS_RANKTYPE_EXPLOIT:
                if (AskRankTime1 == 0 || MonoSingleton<C_GameTimer>.instance.GetServerRegisterNowTime(GameTimeType.GameTime_CountryCombat) - AskRankTime1 >= 30 || IsFrist)
                { }
                else
                { return; }
                break;
            case CrossRankType.CROSS_RANKTYPE_ATTNUM:
                if (AskRankTime2 == 0 || MonoSingleton<C_GameTimer>.instance.GetServerRegisterNowTime(GameTimeType.GameTime_CountryCombat) - AskRankTime2 >= 30 || IsFrist)
                { }
                else
                { return; }
                break;
            case CrossRankType.CROSS_RANKTYPE_DEFNUM:
                if (AskRankTime3 == 0 || MonoSingleton<C_GameTimer>.instance.GetServerRegisterNowTime(GameTimeType.GameTime_CountryCombat) - AskRankTime3 >= 30 || IsFrist)
                { }
                else
                { return; }
                break;
            case CrossRankType.CROSS_RANKTYPE_SCORE:
                if (AskRankTime4 == 0 || MonoSingleton<C_GameTimer>.instance.GetServerRegisterNowTime(GameTimeType.GameTime_CountryCombat) - AskRankTime4 >= 30 || IsFrist)
                { }
                else
                { return; }
                break;

        }
        ReqCrossRankListMsg mReq = new ReqCrossRankListMsg();
        mReq.ntype = type;
        mReq.ncity_id = cityId;
        NetworkManager.Instance().SendMessage<ReqCrossRankListMsg>(mReq, (ushort)42, (ushort)14);

    }

    void CROSS_SERVER_SC_REQCROSSRANKLIST(ProtobufCommand comm)
    {
        RetCrossRankListMsg mRetBattleRecord = (RetCrossRankListMsg)comm.Object;

        CrossRankType mType = (CrossRankType)mRetBattleRecord.ntype;
        switch (mType)
        {
            case CrossRankType.CROSS_RANKTYPE_EXPLOIT:

                // The timestamp is taken when the reply arrives, not when the request is sent.
                AskRankTime1 = MonoSingleton<C_GameTimer>.instance.GetServerRegisterNowTime(GameTimeType.GameTime_CountryCombat);
                ExploitRankList.Clear();
                bool isShowError = false;
                // More than 30 entries is only logged, with every name; all entries are still
                // kept.
                if (mRetBattleRecord.rank_list.Count > 30)
                {   //仅添加日志以供跟踪问题
                    Debug.LogError("服务器下发国战排行榜数据异常，人数为：" + mRetBattleRecord.rank_list.Count);
                    isShowError = true;
                }
                for (int i = 0; i < mRetBattleRecord.rank_list.Count; i++)
                {
                    RankData mRankData = new RankData(mRetBattleRecord.rank_list[i]);
                    ExploitRankList.Add(mRankData);

                    if (isShowError)
                    {
                        Debug.LogError("排行玩家名字：" + mRankData.RoleName);
                    }
                }
                // Highest RankValue first; List.Sort is not stable, so players with equal values
                // may swap order between replies.
                ExploitRankList.Sort(delegate (RankData data_A, RankData data_B)
                {

                    return data_B.RankValue.CompareTo(data_A.RankValue);

                });
                CSystemEventManager.Trigger(ESystemEventType.JL_ShowRank);
                break;
            case CrossRankType.CROSS_RANKTYPE_ATTNUM:

                AskRankTime2 = MonoSingleton<C_GameTimer>.instance.GetServerRegisterNowTime(GameTimeType.GameTime_CountryCombat);
                AttRankList.Clear();
                for (int i = 0; i < mRetBattleRecord.rank_list.Count; i++)
                {
                    RankData mRankData = new RankData(mRetBattleRecord.rank_list[i]);
                    AttRankList.Add(mRankData);
                }
                AttRankList.Sort(delegate (RankData data_A, RankData data_B)
                {

                    return data_B.RankValue.CompareTo(data_A.RankValue);

                });
                CSystemEventManager.Trigger(ESystemEventType.JL_ShowRank);
                break;
            case CrossRankType.CROSS_RANKTYPE_DEFNUM:

                AskRankTime3 = MonoSingleton<C_GameTimer>.instance.GetServerRegisterNowTime(GameTimeType.GameTime_CountryCombat);
                DefRankList.Clear();
                for (int i = 0; i < mRetBattleRecord.rank_list.Count; i++)
                {
                    RankData mRankData = new RankData(mRetBattleRecord.rank_list[i]);
                    DefRankList.Add(mRankData);
                }
                DefRankList.Sort(delegate (RankData data_A, RankData data_B)
                {

                    return data_B.RankValue.CompareTo(data_A.RankValue);

                });
                CSystemEventManager.Trigger(ESystemEventType.JL_ShowRank);
                break;
            case CrossRankType.CROSS_RANKTYPE_SCORE:

                AskRankTime4 = MonoSingleton<C_GameTimer>.instance.GetServerRegisterNowTime(GameTimeType.GameTime_CountryCombat);
                ScoreRankList.Clear();
                for (int i = 0; i < mRetBattleRecord.rank_list.Count; i++)
                {
                    RankData mRankData = new RankData(mRetBattleRecord.rank_list[i]);
                    ScoreRankList.Add(mRankData);
                }
                ScoreRankList.Sort(delegate (RankData data_A, RankData data_B)
                {

                    return data_B.RankValue.CompareTo(data_A.RankValue);

                });
                CSystemEventManager.Trigger(ESystemEventType.JL_ShowRank);
                break;
        }
    }

    /// <summary>
    /// 领奖
    /// </summary>
    /// <param name="type"></param>
    public void CROSS_SERVER_CS_GETCROSSAWARD(int type)
    {
        GetCrossAwardMsg mReq = new GetCrossAwardMsg();
        mReq.ntype = type;
        NetworkManager.Instance().SendMessage<GetCrossAwardMsg>(mReq, (ushort)42, (ushort)16);
    }

    void CROSS_SERVER_SC_GETCROSSAWARD(ProtobufCommand comm)
    {
        GetCrossAwardRetMsg mRetMsg = (GetCrossAwardRetMsg)comm.Object;
        CrossAwardType mType = (CrossAwardType)mRetMsg.ntype;
        // nret_code 1 is success; failures get no feedback here.
        if (mRetMsg.nret_code == 1)
        {
            switch (mType)
            {
                case CrossAwardType.CROSS_AWARDTYPE_EVERYDAY:
                    MyData.IsGetOfficeReward = 1;
                    CSystemEventManager.Trigger(ESystemEventType.UpdateCountryMainpanel);
                    break;
                case CrossAwardType.CROSS_AWARDTYPE_CITY:
                    // Records the current time, in UTC seconds, as the last city-award claim.
                    MyData.AwardTime = (int)MonoSingleton<C_GameTimer>.instance.ConvertLocalToUtcTime(GameTimeType.GameTime_CountryCombat);
                    CSystemEventManager.Trigger(ESystemEventType.addCreateCountryMap);
                    break;
            }
        }
    }
    /// <summary>
    /// 迎击据点设置
    /// </summary>
    /// <param name="type"></param>
    /// <param name="cityId"></param>
    public void CROSS_SERVER_CS_SETHOLEDUP(int type, int cityId)
    {
        SetHoledUpMsg mSet = new SetHoledUpMsg();
        mSet.ntype = type;
        mSet.nvalue = cityId;
        NetworkManager.Instance().SendMessage<SetHoledUpMsg>(mSet, (ushort)42, (ushort)17);
    }

    void CROSS_SERVER_SC_SETHOLEDUP(ProtobufCommand comm)
    {
        SetHoledUpRetMsg mRet = (SetHoledUpRetMsg)comm.Object;

        // Type 1 sets the first intercept city and type 2 the second; any other type only updates
        // DefendType.
        if (mRet.nret_code == 1)
        {
            MyData.DefendType = mRet.ntype;
            if (MyData.DefendType == 1)
            {
                MyData.FirHoledCity = mRet.nvalue;
            }
            if (MyData.DefendType == 2)
            {
                MyData.SecHoledCity = mRet.nvalue;
            }

            CSystemEventManager.Trigger(ESystemEventType.OpenCityPanel);
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40111), 3, 0);
        }
        else
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40112), 3, 0);
        }
    }

    void CROSS_SERVER_SC_IMAGEDIE(ProtobufCommand comm)
    {
        // The mirror is marked dead even outside battle, so the cross-info state stays correct;
        // the UI refresh happens only inside battle.
        MyData.IsClonDie = true;
        MyData.OccupyMirrorID = 0;
        if (!IsEntBattle)
        {
            return;
        }
        CSystemEventManager.Trigger(ESystemEventType.OpenCityPanel);
        CSystemEventManager.Trigger(ESystemEventType.addCreateCountryMap);
    }

    public void CROSS_SERVER_SC_CITYCHANGE(ProtobufCommand comm)
    {
        // Outside battle the change is ignored, so the city keeps the owner last set by the
        // cross-info reply or an earlier change.
        if (!IsEntBattle)
        {
            return;
        }
        UpdateCrossCityChangeMsg mUpdateCity = (UpdateCrossCityChangeMsg)comm.Object;
        CityData mData = GetCity(mUpdateCity.ncity_id);
        if (mData != null)
        {
            mData.AffiliationCountry = mUpdateCity.country_id;
            CSystemEventManager.Trigger(ESystemEventType.OpenCityPanel);
            CSystemEventManager.Trigger(ESystemEventType.JL_UpdateCountryName, mUpdateCity.ncity_id);
        }
    }

    /// <summary>
    /// 请求红点提示
    /// </summary>
    public void CROSS_SERVER_CS_HONGDIANTISHI()
    {
        NetworkManager.Instance().SendMessage((ushort)42, (ushort)19);
    }

    void CROSS_SERVER_SC_HONGDIANTISHI(ProtobufCommand comm)
    {
        // Updates only the phase, the country and the award flag, without touching the rest of
        // MyData.
        GetNoticeRetMsg mRet = (GetNoticeRetMsg)comm.Object;
        MyData.State = mRet.state;
        MyData.MyCountryType = mRet.country;
        MyData.IsGetCountryReward = mRet.cross_award;
    }

    void CROSS_SERVER_SC_UPDATE_LEADER(ProtobufCommand comm)
    {
        Update_Leader_Msg mRet = (Update_Leader_Msg)comm.Object;
        // Only the leader's server and actor are updated; GuideName keeps its value from the
        // cross-info reply.
        MyData.GuideSever = mRet.server_id;
        MyData.GuidePlayer = mRet.actor_id;
    }

    void CROSS_SERVER_SC_UPDATE_NOTICE(ProtobufCommand comm)
    {
        Update_Notice_Msg mRet = (Update_Notice_Msg)comm.Object;
        NoticeContent = mRet.msg;
        CSystemEventManager.Trigger(ESystemEventType.CountryNotice);
    }

    /// <summary>
    /// 更改公告
    /// </summary>
    /// <param name="Notice"></param>
    public void CROSS_SERVER_CS_CHANGE_NOTICE(string Notice)
    {
        Change_Notice_Msg mSet = new Change_Notice_Msg();
        mSet.msg = Notice;
        NetworkManager.Instance().SendMessage<Change_Notice_Msg>(mSet, (ushort)42, (ushort)22);
    }

    void CROSS_SERVER_SC_CHANGE_NOTICE(ProtobufCommand comm)
    {
        Change_Notice_Msg_ret mRet = (Change_Notice_Msg_ret)comm.Object;
        // ret 0 shows the success tip; other values give no feedback.
        if (mRet.ret == 0)
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40113), 3, 0);
        }
    }

    public void CROSS_SERVER_CS_REQ_TASK_LIST()
    {
        NetworkManager.Instance().SendMessage((ushort)42, (ushort)23);
    }

    void CROSS_SERVER_SC_REQ_TASK_LIST(ProtobufCommand comm)
    {
        Req_CrossTaskList_Msg_Ret mRet = (Req_CrossTaskList_Msg_Ret)comm.Object;
        // Stores the server's list itself, then rebuilds the visible list in config order from
        // tasks for the player's country (or country 0) that the server lists.
        CountryTask = mRet.task_list;
        CountryTaskList.Clear();
        for (int j = 0; j < TaskList.Count; j++)
        {
            if (TaskList[j].Country == MyData.MyCountryType || TaskList[j].Country == 0)
            {
                int _index = CountryTask.FindIndex(delegate (CrossTaskUnitDB data_) { return data_.task_id == TaskList[j].Id; });
                if (_index >= 0)
                {
                    CountryTaskList.Add(TaskList[j]);
                }
            }
        }
        for (int j = 0; j < CountryTask.Count; j++)
        {
            for (int k = 0; k < CountryTaskList.Count; k++)
            {
                if (CountryTask[j].task_id == CountryTaskList[k].Id)
                {
                    // Server state 2 becomes IsGet 1 and state 1 becomes IsGet 2, so claimable
                    // tasks sort ahead of tasks still in progress; 3 stays 3 and sorts last. Any
                    // other state leaves IsGet unchanged on the config object, which is shared
                    // with TaskList.
                    if (CountryTask[j].task_state == 2)
                    {
                        CountryTaskList[k].IsGet = 1;
                    }
                    else if (CountryTask[j].task_state == 1)
                    {
                        CountryTaskList[k].IsGet = 2;
                    }
                    else if (CountryTask[j].task_state == 3)
                    {
                        CountryTaskList[k].IsGet = 3;
                    }
                    break;
                }
            }
        }
        RewardSort();
        CSystemEventManager.Trigger(ESystemEventType.CountryPrompt);

    }

    public void CROSS_SERVER_CS_REQ_TASK_AWARD(int Id)
    {
        Req_CrossTaskAward_Msg mMsg = new Req_CrossTaskAward_Msg();
        mMsg.task_id = Id;
        NetworkManager.Instance().SendMessage<Req_CrossTaskAward_Msg>(mMsg, (ushort)42, (ushort)24);
    }

    void CROSS_SERVER_SC_REQ_TASK_AWARD(ProtobufCommand comm)
    {
        Req_CrossTaskAward_Msg_Ret mRet = (Req_CrossTaskAward_Msg_Ret)comm.Object;
        // Unlike most replies here, nret_code 0 means success; the claimed task becomes state 3
        // and sorts last.
        if (mRet.nret_code == 0)
        {
            for (int i = 0; i < CountryTask.Count; i++)
            {
                if (CountryTask[i].task_id == mRet.ntask_id)
                {
                    CountryTask[i].task_state = 3;
                    for (int j = 0; j < CountryTaskList.Count; j++)
                    {
                        if (CountryTask[i].task_id == CountryTaskList[j].Id)
                        {
                            CountryTaskList[j].IsGet = 3;
                        }
                    }
                }
            }
            RewardSort();
            CSystemEventManager.Trigger(ESystemEventType.CountryPrompt);
        }
    }

    void CROSS_SERVER_SC_UPDATE_TASK_STATE(ProtobufCommand comm)
    {
        Update_CrossTaskState_Msg mMsg = (Update_CrossTaskState_Msg)comm.Object;
        OverTask = mMsg.task_id;
        TaskState = mMsg.task_state;
        TaskNum = mMsg.task_num;
        // The task's entry in the server list (which the tasks window shows) and its sort key take the new state.
        CrossTaskUnitDB task = CountryTask.Find(delegate (CrossTaskUnitDB data_) { return data_.task_id == mMsg.task_id; });
        CountryTask shown = CountryTaskList.Find(delegate (CountryTask data_) { return data_.Id == mMsg.task_id; });
        if (task != null)
        {
            task.task_num = mMsg.task_num;
            task.task_state = mMsg.task_state;
        }
        if (shown != null)
        {
            // Any state other than 2 or 1 maps to 3, the last sort group.
            shown.IsGet = mMsg.task_state == 2 ? 1 : mMsg.task_state == 1 ? 2 : 3;
        }
        RewardSort();
        CSystemEventManager.Trigger(ESystemEventType.CountryPrompt);
    }

    #endregion

    /// <summary>
    /// 任务排序
    /// </summary>
    public void RewardSort()
    {
        // The second comparison alone decides the final order: IsGet ascending, then Id ascending
        // within each group. Example: (Id 5, IsGet 2), (Id 3, IsGet 1), (Id 4, IsGet 2) sorts to
        // 3, 4, 5.
        CountryTaskList.Sort(delegate (CountryTask data_a, CountryTask data_b)
        {
            return data_a.IsGet.CompareTo(data_b.IsGet);
        });
        CountryTaskList.Sort(delegate (CountryTask data_a, CountryTask data_b)
        {
            if (data_a.IsGet == 2 && data_b.IsGet == 2)
            {
                return data_a.Id.CompareTo(data_b.Id);
            }
            else
            {
                return data_a.IsGet == data_b.IsGet ? data_a.Id.CompareTo(data_b.Id) : data_a.IsGet.CompareTo(data_b.IsGet);
            }
        });
        CSystemEventManager.Trigger(ESystemEventType.CountryTask);
    }

    void CROSS_SERVER_SC_MYSELFDIE(ProtobufCommand comm)
    {
        Myself_Die_Msg mDieTime = (Myself_Die_Msg)comm.Object;
        // This death time is what GetPlayModel compares against DefenseResurgence when showing the
        // local player's HP.
        MyData.DieTime = mDieTime.die_time;
        CSystemEventManager.Trigger(ESystemEventType.OpenCityPanel);
    }
}
