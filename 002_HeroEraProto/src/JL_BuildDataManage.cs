/*
 * Keeps the building data for the main scene and drives each building's state from the local
 * config tables and from server messages on command group 32. Init registers five network
 * handlers, fills the icon map, loads the building table through InitData and then asks the server
 * for pending awards. Each JL_BuildInfo object is shared by BuildDataDictionary and BuildOpenList,
 * which is sorted by unlock level, so an update through either collection shows in both. Server
 * pushes change open status and reward counts, then BuildStateChange recomputes every state, and
 * events such as JL_UpdateBuild and ShowBuildIcon tell the UI. The public helpers open building
 * windows, gray out or restore building models, and look up scene Transforms by building ID.
 */
using UnityEngine;
using System.Collections.Generic;
using Sellelio.Unity;
using System;
using Sellelio.Unity.Net.Client;
using HeroEraProto;
using cmd;
using ElfGameSDK;
using cmd;


/// <summary>
/// Plain holder pairing a building ID with a flag saying whether that building currently has a
/// reward to show.
/// </summary>
public class BuildRewardPrompt
{

    private int m_BuildId;
    public int BuildId
    {
        get { return m_BuildId; }
        set { m_BuildId = value; }
    }
    private bool m_IsBuildReward;
    /// <summary>
    /// 获取建筑是否可奖励
    /// </summary>
    public bool IsBuildReward
    {
        get { return m_IsBuildReward; }
        set { m_IsBuildReward = value; }
    }
}


/// <summary>
/// 建筑模块数据管理
/// </summary>
public class JL_BuildDataManage : MonoSingleton<JL_BuildDataManage>
{
    public  bool BuilIsOpenAll;//服务器传的是不是解锁了所有的建筑

    /// <summary>
    /// Instance of the award tips prefab, created once in InitData and destroyed by DeleteClon.
    /// </summary>
    private GameObject m_BulidAward;//建筑奖励的Tips

    public int CLick_Change;     //切换视角的按钮  其他要用到 先定义为公共变量

    /// <summary>
    /// Transform of the award tips object; InitData creates the prefab only while this is null, so
    /// repeated InitData calls reuse the first instance.
    /// </summary>
    public Transform AwardBuildTips;
    /// <summary>
    /// 建筑提示的icon，建筑ID对应图标名
    /// </summary>
    public Dictionary<int, string> BuildTipsIcon = new Dictionary<int, string>();
    /// <summary>
    /// 从表里捞出来的数据，保存所有的建筑数据
    /// </summary>
    public Dictionary<int, JL_BuildInfo> BuildDataDictionary = new Dictionary<int, JL_BuildInfo>();
    /// <summary>
    /// 是否领取建筑的引导
    /// </summary>
    public List<int> BuildRewardList = new List<int>();
    /// <summary>
    /// 根据解锁等级，排序建筑数据
    /// </summary>
    public List<JL_BuildInfo> BuildOpenList = new List<JL_BuildInfo>();
    /// <summary>
    /// 服务器推送的建筑解锁部分
    /// </summary>
    public Dictionary<int, int> NowOpenBuildDictionary = new Dictionary<int, int>();
    /// <summary>
    /// 建筑表  建筑列表  获取已解锁的建筑
    /// </summary>
    List<Transform> _BuildList = new List<Transform>();


    /// <summary>
    /// Handlers are registered before InitData and the online request, so the reply to sub-command
    /// 5 always finds a handler and a filled BuildDataDictionary.
    /// </summary>
    protected override void Init()
    {
        base.Init();
        // Sub-commands 1 to 5 of main command 32 map to single unlock, batch status, award push,
        // award collection reply and login award reply.
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)32, (ushort)2, new MsgHandle(this.OnServerBuildUpdate));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)32, (ushort)1, new MsgHandle(this.OnServerBuildOpen));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)32, (ushort)3, new MsgHandle(this.OnServerBuildWardItem));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)32,(ushort)4,ROOTSYSTEM_SC_MAJOR_GETITEM);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)32,(ushort)5,ROOTSYSTEM_SC_MAJOR_REQUEST);
        // Maps building IDs to sprite names for the building tips; only these seven IDs get an
        // entry.
        BuildTipsIcon[14] = "DJ_DianJiangFu";
        BuildTipsIcon[15] = "mainScene_Icon_KeYanJiu";
        BuildTipsIcon[1] = "YanJY_icon_JinBi";
        BuildTipsIcon[11] = "mainScene_BottomIcon_SB";
        BuildTipsIcon[10] = "mainScene_BottomIcon_WJ";
        BuildTipsIcon[9] = "YanJY_icon_MeiShi";
        BuildTipsIcon[7] = "ShenMiShu_Icom_GuoShi6";
        // Must run before the request below, because the reply handler looks buildings up in
        // BuildDataDictionary and BuildOpenList.
        InitData();
        ROOTSYSTEM_CS_MAJOR_REQUEST();
    }
    /// <summary>
    /// Rebuilds both collections from the building config table; clearing first lets it be called
    /// again without duplicate keys. Missing columns fall back to -1, "null" or 0, and
    /// Build_RewardNum starts at 0 until the server pushes counts.
    /// </summary>
    public void InitData()
    {
        // Clearing drops any server status held in the old objects, so a later server push is
        // needed to restore open states.
        BuildDataDictionary.Clear();
        BuildOpenList.Clear();
        //初始化数据
        Dictionary<int, Property> dic = Config.instance.GetTable(Config.Table.building);
        // A missing table shows a tip and returns, leaving both collections empty and the award
        // tips object uncreated.
        if (dic != null)
        {
            foreach (int Id in dic.Keys)
            {
                if (!BuildDataDictionary.ContainsKey(Id))
                {
                    JL_BuildInfo BuildInfo = new JL_BuildInfo();
                    //建筑ID
                    BuildInfo.Build_ID = dic[Id].GetProperty<int>(PID.Id, -1);
                    //建筑类型
                    BuildInfo.Build_Type = dic[Id].GetProperty<int>(PID.Type, -1);
                    //建筑名称
                    BuildInfo.Build_Name = dic[Id].GetProperty<string>(PID.Name, "null");
                    //是否开启
                    BuildInfo.Build_IsOpen = dic[Id].GetProperty<int>(PID.Initialize, 0);
                    //开启等级
                    BuildInfo.Build_OpenLv = dic[Id].GetProperty<int>(PID.Level, -1);
                    //开启建筑消耗
                    BuildInfo.Build_OpenGem = dic[Id].GetProperty<int>(PID.Cost, -1);

                    //能否进入
                    BuildInfo.Build_IsInto = dic[Id].GetProperty<int>(PID.Enter, -1);
                    //进入建筑需要的时间
                    BuildInfo.Build_IntoTime = dic[Id].GetProperty<int>(PID.Enter_Time, -1);
                    //进入建筑的权重
                    BuildInfo.Build_EnterWeight = dic[Id].GetProperty<int>(PID.Enter_Weight, -1);
                    //奖励权重
                    BuildInfo.Build_Reward = dic[Id].GetProperty<int>(PID.Reward_Weight, -1);
                    //奖励上限
                    BuildInfo.Build_RewardLimit = dic[Id].GetProperty<int>(PID.Reward_Limit, -1);
                    //建筑内人物的上限
                    BuildInfo.Build_IntoNumLimit = dic[Id].GetProperty<int>(PID.Num_Limit, -1);

                    //建筑描述
                    BuildInfo.Build_Description = dic[Id].GetProperty<string>(PID.Description, "null");
                    //建筑的icon
                    BuildInfo.Build_Icon = dic[Id].GetProperty<string>(PID.Icon, "null");
                    //建筑的位置
                    BuildInfo.BuildPos_X = dic[Id].GetProperty<float>(PID.Location_X, 0);
                    BuildInfo.BuildPos_Y = dic[Id].GetProperty<float>(PID.Location_Y, 0);
                    BuildInfo.BuildPos_Z = dic[Id].GetProperty<float>(PID.Location_Z, 0);

                    BuildInfo.BuildRewardIcon = dic[Id].GetProperty<string>(PID.Reward_Icon, "null");
                    BuildInfo.BuildPromptIcon = dic[Id].GetProperty<string>(PID.Function_Icon, "null");
                    //开始时，建筑的奖励数目初始为0，服务器主动推送后才分配
                    BuildInfo.Build_RewardNum = 0;
                    //这个建筑是否开启相应的功能
                    BuildInfo.DeblockBuild = dic[Id].GetProperty<int>(PID.Instance_ID,0);
                    // Keyed by the table key, not by the Id column, so lookups by server build IDs
                    // assume the two match.
                    BuildDataDictionary.Add(Id, BuildInfo);
                }
            }
        }
        else { UITipManager.Instance().ShowTip("建筑信息表：building获取失败！");return; }
        // BuildOpenList holds the same objects as the dictionary, sorted ascending by Build_OpenLv
        // through JL_BuildInfo.CompareTo.
        if (BuildDataDictionary.Count != 0)
        {
            foreach (int Id in BuildDataDictionary.Keys)
            {
                BuildOpenList.Add(BuildDataDictionary[Id]);
            }
            // List.Sort is not stable, so buildings with the same unlock level may come out in any
            // order.
            BuildOpenList.Sort();
        }
        else { UITipManager.Instance().ShowTip("建筑信息配置表的数据获取失败！"); return; }
        // The prefab is loaded from Resources and renamed "BuildAward" so other code can find it
        // by that name.
        if (AwardBuildTips == null)
        {
            m_BulidAward = GameObject.Instantiate(Resources.Load("UI/CommonPrefab/BuildAward")) as GameObject;
            AwardBuildTips = m_BulidAward.transform;
            AwardBuildTips.name = "BuildAward";
        }
    }
    /// <summary>
    /// Destroys the award tips instance if it exists; AwardBuildTips keeps its old reference
    /// afterwards.
    /// </summary>
    public void DeleteClon()
    {
        if (m_BulidAward != null)
        {
            GameObject.Destroy(m_BulidAward);
        }
    }

#region 服务器请求
    /// <summary>
    /// 服务器发送的解锁建筑
    /// </summary>
    /// <param name="data"></param>
    void OnServerBuildUpdate(ProtobufCommand data)
    {
        // Batch status push: for each entry, copies AwardCount into Build_RewardNum and Statue
        // into Build_IsOpen, and mirrors Statue into NowOpenBuildDictionary.
        InitBuildIdLimitDataReturn buildArray = (InitBuildIdLimitDataReturn)data.Object;
        for (int i = 0; i < buildArray.BuildStatueArray.Count; i++)
        {
            // An unknown ID only shows a tip; the loop goes on with the remaining entries.
            if (BuildDataDictionary.ContainsKey(buildArray.BuildStatueArray[i].buildid))
            {
                BuildDataDictionary[buildArray.BuildStatueArray[i].buildid].Build_RewardNum = buildArray.BuildStatueArray[i].AwardCount;
                BuildDataDictionary[buildArray.BuildStatueArray[i].buildid].Build_IsOpen = buildArray.BuildStatueArray[i].Statue;

                // Adds the ID the first time and overwrites it after that, so the map always holds
                // the latest status per building.
                if (!NowOpenBuildDictionary.ContainsKey(buildArray.BuildStatueArray[i].buildid))
                {
                    NowOpenBuildDictionary.Add(buildArray.BuildStatueArray[i].buildid, buildArray.BuildStatueArray[i].Statue);
                }
                else
                {
                    NowOpenBuildDictionary[buildArray.BuildStatueArray[i].buildid] = buildArray.BuildStatueArray[i].Statue;
                }
            }
            else { UITipManager.Instance().ShowTip("服务器发送建筑ID错误，ID不存在！ID:" + buildArray.BuildStatueArray[i].buildid); }
        }
        // States are recomputed after all entries are applied, because BuildStateChange reads
        // Build_IsOpen and the player's level.
        BuildStateChange();
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateBuild);
    }
    /// <summary>
    /// 服务器发送的解锁某个建筑
    /// </summary>
    /// <param name="data"></param>
    void OnServerBuildOpen(ProtobufCommand data)
    {
        // Single-building version of the batch handler: it updates one building, then recomputes
        // all states and fires JL_UpdateBuild even when the ID is unknown.
        LeagueMajorInfoReturn buildInfo = (LeagueMajorInfoReturn)data.Object;
        if (BuildDataDictionary.ContainsKey(buildInfo.buildid))
        {
            BuildDataDictionary[buildInfo.buildid].Build_IsOpen = buildInfo.Statue;
            BuildDataDictionary[buildInfo.buildid].Build_RewardNum = buildInfo.AwardCount;
            if (!NowOpenBuildDictionary.ContainsKey(buildInfo.buildid))
            {
                NowOpenBuildDictionary.Add(buildInfo.buildid, buildInfo.Statue);
            }
            else
            {
                NowOpenBuildDictionary[buildInfo.buildid] = buildInfo.Statue;
            }
        }
        else { UITipManager.Instance().ShowTip("服务器发送建筑ID错误，ID不存在！ID:" + buildInfo.buildid); }
        BuildStateChange();
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateBuild);
    }

    /// <summary>
    /// 建筑开放状态切换
    /// </summary>
    public void BuildStateChange()
    {
        // Walks BuildOpenList in unlock-level order. A building that is already open or whose
        // level is reached becomes Open or Lock. The first building beyond the player's level sets
        // Level, and every later unreached building with that same level becomes Opening while
        // higher ones become NotOpen. Example: player level 10 and unreached levels 12, 12, 15
        // give Opening, Opening, NotOpen.
        int Level = 0;
        bool IsRight = true;
        for (int i = 0; i < BuildOpenList.Count; i++)
        {
            // A building with Build_IsOpen equal to 1 counts as reached even above the player's
            // level, so server unlocks win over level.
            if (BuildOpenList[i].Build_OpenLv <= CPlayerDataManger.Instance().AttributeData.Level||BuildOpenList[i].Build_IsOpen == 1)
            {
                if (BuildOpenList[i].Build_IsOpen == 1)
                {
                    BuildOpenList[i].BuildNowState = BuildState.Build_Open;
                }
                else
                {
                    BuildOpenList[i].BuildNowState = BuildState.Build_Lock;
                }
            }
            else
            {
                // IsRight is cleared on the first unreached building, so Level holds the lowest
                // unreached unlock level, since the list is sorted.
                if (IsRight)
                {
                    IsRight = false;
                    Level = BuildOpenList[i].Build_OpenLv;
                }
                if (BuildOpenList[i].Build_OpenLv == Level)
                { BuildOpenList[i].BuildNowState = BuildState.Build_Opening; }
                else
                { BuildOpenList[i].BuildNowState = BuildState.Build_NotOpen; }
            }
        }
    }
    /// <summary>
    /// 进入建筑获取道具
    /// </summary>
    /// <param name="HeroID"></param>
    /// <param name="BuildID"></param>
    public void InBuildGetGoods(long HeroID, int BuildID)
    {
        // BuildID must be a key of BuildDataDictionary, or the indexer throws. No request is sent
        // once Build_RewardNum reaches Build_RewardLimit. Otherwise Random.Range(0, 10000) gives 0
        // to 9999, and a request is sent only when the roll is below Build_Reward, so a weight of
        // 2500 means a 25% chance.
        if (BuildDataDictionary[BuildID].Build_RewardNum >= BuildDataDictionary[BuildID].Build_RewardLimit || UnityEngine.Random.Range(0, 10000) >= BuildDataDictionary[BuildID].Build_Reward)
        {
            //不满足奖励条件
            return;
        }
        // Asks the server for the award of one hero entering this building; the hero ID is sent as
        // an int. The result comes back through OnServerBuildWardItem.
        HeroEraProto.BuildIdLimitRequest GetGoodsRequest = new HeroEraProto.BuildIdLimitRequest();
        GetGoodsRequest.hero_id.Add((int)HeroID);
        GetGoodsRequest.buildid = BuildID;
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.BuildIdLimitRequest>(GetGoodsRequest, (ushort)32, (ushort)3);
    }
    /// <summary>
    /// 服务器发送几号建筑的道具
    /// </summary>
    /// <param name="data"></param>
    void OnServerBuildWardItem(ProtobufCommand data)
    {
        // Adds each entry's itemCount to BuildRewardNum and fires ShowBuildIcon per matched
        // building. Unknown IDs are skipped silently. The main plane prompt refresh and
        // JL_GetBuildAward, which carries the whole message, fire once after the loop.
        ScBuildWardItem serverBuildWard = (ScBuildWardItem)data.Object;
        JL_BuildInfo targetBuild = null;
        for (int i = 0; i < serverBuildWard.award_item_array.Count; i++)
        {
            // Two entries for the same building add up, for example counts 1 and 2 give 3.
            if (BuildDataDictionary.TryGetValue(serverBuildWard.award_item_array[i].buildid, out targetBuild))
            {
                targetBuild.BuildRewardNum += serverBuildWard.award_item_array[i].itemCount;
                CSystemEventManager.Trigger<int>(ESystemEventType.ShowBuildIcon, targetBuild.Build_ID);
            }
        }
        // Trigger is used for the refresh, while Invoke hands the raw server message to listeners.
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
        CSystemEventManager.Invoke(ESystemEventType.JL_GetBuildAward, serverBuildWard);
    }

    /// <summary>
    /// 领取建筑的奖励
    /// </summary>
    /// <param name="BuildId"></param>
    public void ROOTSYSTEM_CS_MAJOR_GETITEM(int BuildId)
    {
        // Sends a collection request for one building; the server answer is handled by
        // ROOTSYSTEM_SC_MAJOR_GETITEM.
        BuildAward_Get getItemRequest = new BuildAward_Get();
        getItemRequest.buildid = BuildId;
        MonoSingleton<NetworkManager>.Instance().SendMessage<BuildAward_Get>(getItemRequest, (ushort)32, (ushort)4);
    }
    private void ROOTSYSTEM_SC_MAJOR_GETITEM(ProtobufCommand protobufCommand)
    {
        // Only result 0 changes state; any other result is ignored with no tip.
        BuildAward_Return getItem = protobufCommand.Object as BuildAward_Return;
        // Prompt and particle events fire on success even when the building ID is not in the
        // dictionary.
        if (getItem.result==0)
        {
            JL_BuildInfo tarBuild = null;
            if (BuildDataDictionary.TryGetValue(getItem.buildID,out tarBuild))
            {
                // Collecting takes everything, so the pending count goes to 0 and the icon event
                // lets the UI hide the reward marker.
                tarBuild.BuildRewardNum = 0;
                CSystemEventManager.Trigger<int>(ESystemEventType.ShowBuildIcon, getItem.buildID);
            }
            CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
            CSystemEventManager.Trigger(ESystemEventType.GetRewardPratical, getItem.buildID);
        }
    }
    /// <summary>
    /// 上线拉取数据
    /// </summary>
    public void ROOTSYSTEM_CS_MAJOR_REQUEST()
    {
        // Sends sub-command 5 with no body; the reply rebuilds all pending award counts.
        MonoSingleton<NetworkManager>.Instance().SendMessage((ushort)32, (ushort)5);
    }
    /// <summary>
    /// 刷新建筑的lcon
    /// </summary>
    /// <param name="reshAll"></param>
    public void ReshBuildReward(bool reshAll)
    {
        // With reshAll false, only buildings with pending awards (BuildRewardNum above 0) get a
        // ShowBuildIcon event; with true, every building in BuildOpenList gets one.
        for (int i = 0; i < BuildOpenList.Count; i++)
        {
            if (BuildOpenList[i].BuildRewardNum > 0 || reshAll)
            {
                CSystemEventManager.Trigger<int>(ESystemEventType.ShowBuildIcon, BuildOpenList[i].Build_ID);
            }
        }
    }
    private void ROOTSYSTEM_SC_MAJOR_REQUEST(ProtobufCommand protobufCommand)
    {
        // Full snapshot from the server, so the local counts are rebuilt instead of added to.
        BuildAWardItem serverBuildWard = protobufCommand.Object as BuildAWardItem;
        JL_BuildInfo targetBuild = null;
        // Zeroes every building first, so buildings missing from the reply end with no pending
        // award.
        for (int i = 0; i < BuildOpenList.Count; i++)
        {
            BuildOpenList[i].BuildRewardNum = 0;
        }
        // Entries for the same building add up; unknown IDs are skipped.
        for (int i = 0; i < serverBuildWard.award_item_array.Count; i++)
        {
            if (BuildDataDictionary.TryGetValue(serverBuildWard.award_item_array[i].item_list.buildid, out targetBuild))
            {
                targetBuild.BuildRewardNum += serverBuildWard.award_item_array[i].item_list.itemCount;
            }
        }
        // Icons refresh only for buildings that ended above zero.
        ReshBuildReward(false);
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }

    /// <summary>
    /// 获取建筑人数  总数  最大能进的数目  巡逻的数目
    /// </summary>
    /// <param name="Lv"></param>
    /// <returns></returns>
    public int[] GetBuildPlayerNum(int Lv)
    {
        // Returns {total max, interior min, patrol max} for a scene level, each defaulting to 1. A
        // level missing from the scene_num table gives {1, 1, 1}, and a missing column in a found
        // row also gives 1.
        int[] PlayrNum =new int[]{1,1,1};

        Dictionary<int, Property> dic = Config.instance.GetTable(Config.Table.scene_num);
       
        Property ScenePro = null;
        if (dic.TryGetValue(Lv, out ScenePro))
        {
            PlayrNum[0] = ScenePro.GetProperty<int>(PID.Total_Num_Max,1);
            PlayrNum[1] = ScenePro.GetProperty<int>(PID.Interior_Num_Min,1);
            PlayrNum[2] = ScenePro.GetProperty<int>(PID.Patrol_Num_Max,1);
            return PlayrNum;
        }
        return PlayrNum;
    }
#endregion
#region 建筑公共方法
    /// <summary>
    /// 灰度变正常
    /// </summary>
    /// <param name="Normal">true 正常状态  false 灰色状态</param>
    /// <param name="id">建筑ID</param>
    public void ChangeShader(bool Normal, int id)
    {
        // Looks the building up through this singleton's own scene list; GetBulidInID shows a tip
        // and returns null for unknown IDs, and then nothing happens.
        Transform Target = MonoSingleton<JL_BuildDataManage>.instance.GetBulidInID(id);
        if (Target != null)
        {
            JL_MainsceneBuild build = Target.GetComponent<JL_MainsceneBuild>();
            // IsNormal records the current look, so asking for the same state again does nothing.
            if (build.IsNormal == Normal)
            {
                return;
            }
            else
            {
                build.IsNormal = Normal;
                // Original shader names are cached once, in the order of GetComponentsInChildren
                // including inactive children; the restore below depends on that same order.
                if (build.NormalShaderList.Count == 0)
                {
                    Renderer[] Mat = Target.GetComponentsInChildren<Renderer>(true);

                    for (int i = 0; i < Mat.Length; i++)
                    {
                        build.NormalShaderList.Add(Mat[i].material.shader.name);
                    }
                }
                // Reading Renderer.material gives each renderer its own material instance, so
                // swapping shaders changes only this building; the "BuildModel/Out" child is
                // hidden while gray.
                if (!Normal)
                {
                    string sc = "Unlit/Texture_Gray";
                    Shader ss = Shader.Find(sc);
                    Renderer[] Mat = Target.GetComponentsInChildren<Renderer>(true); ;
                    foreach (var item in Mat)
                    {
                        item.material.shader = ss;
                    }
                    Transform OffModel = Target.Find("BuildModel/Out");
                    if (OffModel != null) { OffModel.gameObject.SetActive(false); }
                }
                else
                {
                    Transform OffModel = Target.Find("BuildModel/Out");
                    if (OffModel != null) { OffModel.gameObject.SetActive(true); }
                    Renderer[] Mat = Target.GetComponentsInChildren<Renderer>(true);
                    // Shaders are restored by index only when the renderer count still equals the
                    // cached count; otherwise the renderers stay gray while the Out child is shown
                    // again.
                    if (build.NormalShaderList != null && Mat.Length == build.NormalShaderList.Count)
                    {
                        for (int i = 0; i < Mat.Length; i++)
                        {
                            Mat[i].material.shader = Shader.Find(build.NormalShaderList[i]);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// 打开建筑UI
    /// </summary>
    /// <param name="BuildID"></param>
    public void OnClickBuild(int BuildID, Transform T = null)
    {
        // IDs 17 and 18 are handled before any state check. For 17, T must be passed; if T is
        // already active nothing happens, otherwise a request is sent with a 0.2 second cooldown
        // and NowProgress_GVG is reset to 0.
        if (BuildID == 17)
        {
            if (T.gameObject.activeSelf) { return; }
            MonoSingleton<NetworkManager>.Instance().SendMessageWithCD(CmdRootType.CMD_ROOT_WILD_MONSTER, CmdMainType.ROOTFRIEND_CS_DEL, 0.2f, null, CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER);
            MonoSingleton<JL_MainSceneDataManage>.instance.NowProgress_GVG = 0;
            return;
        }
        if (BuildID == 18)
        {
            UIManager.Instance().OpenWindow(WinID.JL_MainBulletinInFo);
            return;
        }
        // A known building that is not Open always opens the information window with its ID
        // instead of its own function.
        if (BuildDataDictionary.ContainsKey(BuildID) && BuildDataDictionary[BuildID].BuildNowState != BuildState.Build_Open) 
        {
            UIManager.Instance().OpenWindow(WinID.JL_BuildingInformation, null, BuildID);
            return;
        }
        // Open buildings route to their windows by ID; IDs with no case do nothing.
        switch (BuildID)
        {
            case 1:
                UIManager.Instance().OpenWindow(WinID.MoneyTreePanel);
                break;
            case 2:

                // Buildings 2 and 3 are blocked while IsGVG is true; popup 3101 is shown instead.
                if (MonoSingleton<JL_MainSceneDataManage>.instance.IsGVG)
                {
                    UITipManager.Instance().ShowPopupsById(3101);
                    return;
                }
                UIManager.Instance().OpenWindow(WinID.JL_Stairs);
                break;
            case 3://竞技场
                if (MonoSingleton<JL_MainSceneDataManage>.instance.IsGVG)
                {
                    UITipManager.Instance().ShowPopupsById(3101);
                    return;
                }
                UIManager.Instance().OpenWindow(WinID.ArenaPanel);
                break;
            case 4:
                UIManager.Instance().OpenWindow(WinID.HotelPanel);
                break;
            case 5:
                UIManager.Instance().OpenWindow(WinID.EquipPanel);
                break;
            case 6:
                // Faction_id 0 means the player has no union, so the search window opens instead
                // of the union window.
                if (CPlayerDataManger.instance.AttributeData.Faction_id == 0)
                {
                    UIManager.Instance().OpenWindow(WinID.SearchUnionPanel);
                }
                else
                {
                    UIManager.Instance().OpenWindow(WinID.UnionPanel);
                }
                break;
            case 7:
                UIManager.Instance().OpenWindow(WinID.MysteryTreePanel);
                break;
            case 8:
                UIManager.Instance().OpenWindow(WinID.JL_UITrain, null, BuildID);
                break;
            case 9:
                UIManager.Instance().OpenWindow(WinID.CreatFoodPanal);
                break;
            case 10:
                UIManager.Instance().OpenWindow(WinID.JL_HeroControl, null, 0, 0);
                break;
            case 11:
                UIManager.Instance().OpenWindow(WinID.JL_SoldierControl, null, 1, 0);
                break;
            case 12:
                UIManager.Instance().OpenWindow(WinID.JL_UITrain, null, BuildID);
                break;
            case 13:
                UIManager.Instance().OpenWindow(WinID.JL_Shop, null, 2);
                break;
            case 14:
                UIManager.Instance().OpenWindow(WinID.JL_GeneralsArena);
                break;
            case 15:
                UIManager.Instance().OpenWindow(WinID.JL_UIResearch);
                break;
            case 16:
                UIManager.Instance().OpenWindow(WinID.JL_UITrain, null, BuildID);
                break;
            case 19:
                if (ModuleManager.instance.CheckModuleOpen(ModuleType.RankKing))
                {
                    UIManager.Instance().OpenWindow(WinID.KingStatue);
                }
                else
                {
                    UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3204), 3, 0);
                }
                break;
        }
    }
    /// <summary>
    /// 获取己方所有建筑的Transform
    /// </summary>
    public List<Transform> BuildList
    {
        get
        {
            // The cache is refetched when empty or when any entry has been destroyed; Unity's ==
            // null is true for destroyed objects.
            if (_BuildList.Count == 0 || !DataExamine())
            {
                // Stores the component's own list reference, not a copy, so later changes to
                // MainSceneBuildList show here. This needs a scene object named "Map" with
                // JL_MainBuiLdEvent.
                _BuildList = GameObject.Find("Map").GetComponent<JL_MainBuiLdEvent>().MainSceneBuildList;
            }
            return _BuildList;
        }
    }
    /// <summary>
    /// 数据检测功能
    /// </summary>
    /// <returns></returns>
    bool DataExamine()
    {
        // Returns false as soon as one cached Transform is null or destroyed; an empty list
        // returns true.
        for (int i = 0; i < _BuildList.Count; i++)
        {
            if (_BuildList[i] == null)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 通过建筑ID获取建筑的对象
    /// </summary>
    /// <param name="BuildID"></param>
    /// <returns></returns>
    public Transform GetBulidInID(int BuildID)
    {
        // Linear search through BuildList comparing JL_MainsceneBuild.BuildID; every listed
        // Transform must carry that component. The first match wins.
        Transform Build = null;
        for (int i = 0; i < BuildList.Count; i++)
        {
            JL_MainsceneBuild Buildinfo = BuildList[i].GetComponent<JL_MainsceneBuild>();
            if (Buildinfo.BuildID == BuildID)
            {
                return Buildinfo.transform;
            }
        }
        // Reached only when no building matched; a tip is shown and null returned.
        if (Build == null) { UITipManager.Instance().ShowTip("获取建筑对象失败，可能是建筑ID不存在！"); }
        return Build;
    }

#endregion
}


/// <summary>
/// 建筑数据
/// </summary>
public class JL_BuildInfo : IComparable
{

    /// <summary>
    /// Every building starts NotOpen until BuildStateChange or Build_IsOpen sets another state.
    /// </summary>
    private BuildState _BuildNowState = BuildState.Build_NotOpen;

    public BuildState BuildNowState
    {
        get { return _BuildNowState; }
        set { _BuildNowState = value; }
    }
    /// <summary>
    /// Pending award count that the award push and login reply add to and collection sets to 0.
    /// Build_RewardNum is a separate field.
    /// </summary>
    private int _BuildRewardNum;
    private int _Build_ID = -1;
    public int Build_ID
    {
        get { return _Build_ID; }
        set { _Build_ID = value; }
    }
    private int _Build_Type = -1;
    public int Build_Type
    {
        get { return _Build_Type; }
        set { _Build_Type = value; }
    }
    private string _Build_Name = "null";
    public string Build_Name
    {
        get { return _Build_Name; }
        set { _Build_Name = value; }
    }

    private int _Build_IsOpen = -1;
    public int Build_IsOpen
    {
        get { return _Build_IsOpen; }
        set
        {
            // Setting 1 forces Open at once; other values leave BuildNowState as it was until
            // BuildStateChange runs.
            if (value == 1)
            {
                BuildNowState = BuildState.Build_Open;
            }
            _Build_IsOpen = value;
        }
    }
    private int _Build_OpenLv = -1;
    public int Build_OpenLv
    {
        get { return _Build_OpenLv; }
        set { _Build_OpenLv = value; }
    }
    private int _Build_OpenGem = -1;
    public int Build_OpenGem
    {
        get { return _Build_OpenGem; }
        set { _Build_OpenGem = value; }
    }

    private int _Build_IsInto = -1;
    public int Build_IsInto
    {
        get { return _Build_IsInto; }
        set { _Build_IsInto = value; }
    }
    private int _Build_IntoTime = -1;
    public int Build_IntoTime
    {
        get { return _Build_IntoTime; }
        set { _Build_IntoTime = value; }
    }
    private int _Build_EnterWeight = -1;
    public int Build_EnterWeight
    {
        get { return _Build_EnterWeight; }
        set { _Build_EnterWeight = value; }
    }
    private int _Build_Reward = -1;
    public int Build_Reward
    {
        get { return _Build_Reward; }
        set { _Build_Reward = value; }
    }
    public int BuildRewardNum
    {
        get { return _BuildRewardNum; }
        set { _BuildRewardNum = value; }
    }

    private int _Build_RewardLimit = -1;
    public int Build_RewardLimit
    {
        get { return _Build_RewardLimit; }
        set { _Build_RewardLimit = value; }
    }
    private int _Build_IntoNumLimit = -1;
    public int Build_IntoNumLimit
    {
        get { return _Build_IntoNumLimit; }
        set { _Build_IntoNumLimit = value; }
    }

    private int _Build_In_PlayerNum = 0;
    public int Build_In_PlayerNum
    {
        get { return _Build_In_PlayerNum; }
        set { _Build_In_PlayerNum = value; }
    }

    private string _Build_Description = "null";
    public string Build_Description
    {
        get { return _Build_Description; }
        set { _Build_Description = value; }
    }
    private string _Build_Icon = "null";
    public string Build_Icon
    {
        get { return _Build_Icon; }
        set { _Build_Icon = value; }
    }
    private float _BuildPos_X = 0;
    private float _BuildPos_Y = 0;
    private float _BuildPos_Z = 0;
    public float BuildPos_X
    {
        get { return _BuildPos_X; }
        set { _BuildPos_X = value; }
    }
    public float BuildPos_Y
    {
        get { return _BuildPos_Y; }
        set { _BuildPos_Y = value; }
    }
    public float BuildPos_Z
    {
        get { return _BuildPos_Z; }
        set { _BuildPos_Z = value; }
    }
    //建筑奖励图标
    string m_BuildIconName = string.Empty;
    public string BuildRewardIcon
    {
        set { m_BuildIconName = value; }
        get { return m_BuildIconName; }
    }
    //建筑功能提升图标
    string m_BuildPromptIcon = string.Empty;
    public string BuildPromptIcon
    {
        set { m_BuildPromptIcon = value; }
        get { return m_BuildPromptIcon; }
    }

    Vector3 _Build_Pos = new Vector3(0f, 0f, 0f);
    public Vector3 Build_Pos
    {
        // The position is copied into one reused Vector3 field; Vector3 is a struct, so callers
        // get a copy and can't change the stored fields through it.
        get
        {
            _Build_Pos.x = BuildPos_X;
            _Build_Pos.y = BuildPos_Y;
            _Build_Pos.z = BuildPos_Z;
            return _Build_Pos;
        }
    }
    /// <summary>
    /// Holds the server's AwardCount from the status pushes; InBuildGetGoods compares this, not
    /// BuildRewardNum, with Build_RewardLimit.
    /// </summary>
    private int _Build_RewardNum;
    public int Build_RewardNum
    {
        get { return _Build_RewardNum; }
        set { _Build_RewardNum = value; }
    }
    private int m_DeblockBuild;
    /// <summary>
    /// 这个建筑是否对应着解锁另一个功能模块
    /// </summary>
    public int DeblockBuild
    {
        get { return m_DeblockBuild; }
        set { m_DeblockBuild = value; }
    }

    /// <summary>
    /// 建筑根据开启等级进行升序排列
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public int CompareTo(object obj)
    {
        // Sorts ascending by Build_OpenLv; equal levels compare as 0.
        try
        {
            JL_BuildInfo op = obj as JL_BuildInfo;
            // A null object or one of another type returns -1, so it sorts after this building.
            if (op == null)
                return -1;
            return this.Build_OpenLv.CompareTo(op.Build_OpenLv);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }
}
