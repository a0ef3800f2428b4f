/*
 * Keeps the client's copies of the friend list, incoming and outgoing friend requests, search
 * results and the blacklist, all filled from server responses. Init registers one handler per
 * friend command with NetworkManager. Each handler casts the command payload to its proto type,
 * rebuilds or patches the lists and dictionaries, and then raises CSystemEventManager events so
 * listeners can refresh. The public Ask methods build request messages and send them; most of them
 * send only through the second callback they pass to LineManage.instance.Ispermission. The friend
 * list lives in both a list and a RoleID dictionary that share the same BaseFriendData objects,
 * and several handlers call AskGetFriendList so that a later full list response rebuilds
 * everything.
 */
using System;
using System.Collections.Generic;
using Race;
/// <summary>
/// The singleton instance is the only holder of this state. The collections are public mutable
/// fields, so any caller that edits them bypasses the events the handlers raise.
/// </summary>
public class JL_FriendDatamanage : MonoSingleton<JL_FriendDatamanage>
{


    /// <summary>
    /// Friends keyed by LineData.LinePlayerMD5. It is written through the indexer, so a repeated
    /// key replaces the earlier entry. InitFriendData does not clear it, so a rebuild overwrites
    /// matching keys and leaves all other keys in place.
    /// </summary>
    public Dictionary<string, BaseFriendData> MyLineAllFriendsDictionary = new Dictionary<string, BaseFriendData>();
    /// <summary>
    /// Same BaseFriendData objects as MyAllFriendsList, keyed by RoleID. A flag set through a
    /// dictionary lookup is therefore visible in the list as well, and every handler that adds or
    /// removes friends touches both collections together.
    /// </summary>
    public Dictionary<int, BaseFriendData> MyAllFriendsDictionary = new Dictionary<int, BaseFriendData>();
    /// <summary>
    /// 好友列表
    /// </summary>
    public List<BaseFriendData> MyAllFriendsList = new List<BaseFriendData>();
    /// <summary>
    /// 别人请求加自己为好友的列表
    /// </summary>
    public List<BaseFriendData> FriendsApplyList = new List<BaseFriendData>();
    /// <summary>
    /// 自己请求别人为好友的列表
    /// </summary>
    public List<BaseFriendData> MyAskFriendsApplyList = new List<BaseFriendData>();
    /// <summary>
    /// 查询到的好友的数据
    /// </summary>
    public List<BaseFriendData> CanAddFriendsList = new List<BaseFriendData>();

    /// <summary>
    /// 黑名单列表
    /// </summary>
    public List<BaseFriendData> BlackFriendsList = new List<BaseFriendData>();

    /// <summary>
    /// 黑名单列表
    /// </summary>
    public Dictionary<int,BaseFriendData> BlackFriendsListDictionary = new Dictionary<int, BaseFriendData>();
    //剩余的体力
    private int residueToken_Num;
    //可赠送的体力
    private int sendTokenLimit_Num;
    /// <summary>
    /// Plain wrappers over the backing fields. InitFriendData sets them from list lengths in each
    /// full friend-list response.
    /// </summary>
    public int ResidueToken_Num { get { return residueToken_Num; } set { residueToken_Num = value; } }
    public int SendTokenLimit_Num { get { return sendTokenLimit_Num; } set { sendTokenLimit_Num = value; } }

    /// <summary>
    /// Routes each friend command to its handler. A response whose command has no registration here
    /// never reaches this class.
    /// </summary>
    protected override void Init()
    {
        // Runs the MonoSingleton setup before any handlers are registered.
        base.Init();
        // Each registration pairs the Friend_Main_Type main command with one FriendCmd
        // sub-command. The handler later casts comm.Object to the proto type that sub-command
        // carries.
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_FRIEND_LIST, InitFriendData);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_ENEMY_LIST, InitEnemyData);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_BLACK_LIST, InitBlackListData);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_APPLY_LIST, InitApplyPlayerData);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_CAN_APPLY_LIST, ICanApplyPlayerData);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_APPLY_NUM, InitApplyNum);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_AGREE_ALL_APPLY, AgreeAll);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_FIND_FRIEND, InitQueryPlayerData);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_ADD_ENEMY, InitAddEnemy);

        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_ADD_BLACK, InitAddBlackList);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_DELETE, InitDeleteLeague);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_PRESENT, InitDonatedVitality);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_FETCH, InitGetVitality);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_BUY_MAX_LIMIT, InitBuyMaxLimit);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_UPDATE_FRIEND_INFO, InitUpdateFriendInfo);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_UPDATE_APPLY_INFO, InitUpdateApplyInfo);

        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_LOOK_DETAIL_INFO, InitFormation);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_LV_UP_INFORM, InitFriendShip);


        // The only registration that uses Friend_Main_Toc_Type and a FriendTocCmd value, so this
        // push is dispatched separately from the FriendCmd family.
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Toc_Type, (ushort)HeroEraProto.FriendTocCmd.FRIEND_TOC_CMD_FRIEND_POINT, UpdateFriendShip);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_LIKE_LEVEL, InitLikeLevel);
        // Registered with a null handler, so nothing in this class runs for this reply to
        // AskRefuseAllFriend.
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_REFUCE_ALL, null);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_EASY_SHUTTLE, GetAllPower);
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_BATTLE_FRIEND, ReturnFightData);



    }
    /// <summary>
    /// Replaces each friend's LineData with the matching entry from
    /// LineManage.instance.MyFriendsLineData, looked up by LinePlayerMD5. Friends whose key is not
    /// present keep their current LineData.
    /// </summary>
    private void UpdateLineFried()
    {
        for (int i = 0; i < MyAllFriendsList.Count; i++)
        {
            BaseFriendData Hydata = MyAllFriendsList[i];
            // ContainsKey is checked first because the indexer would throw on a missing key.
            if (LineManage.instance.MyFriendsLineData.ContainsKey(Hydata.LineData.LinePlayerMD5)) Hydata.LineData = LineManage.instance.MyFriendsLineData[Hydata.LineData.LinePlayerMD5];
        }
    }
    /// <summary>
    /// 好友列表数据
    /// </summary>
    /// <param name="comm"></param>
    int num = 0;
    /// <summary>
    /// Full friend-list response. It discards the current list and dictionary and rebuilds them
    /// from friend_info, sorts them, then applies the fetch and present flags by id. After that it
    /// publishes counts and notifies the list, prompt and follow-up systems.
    /// </summary>
    private void InitFriendData(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.FriendListReturn data = (HeroEraProto.FriendListReturn)comm.Object;
        // Counts full list responses received. InitUpdateFriendInfo passes this number as the
        // argument of its UPDATE event.
        num++;
        // The list and the RoleID dictionary are cleared together, so both always describe the
        // same response.
        MyAllFriendsList.Clear();
        MyAllFriendsDictionary.Clear();
        for (int i = 0; i < data.friend_info.Count; i++)
        {
            BaseFriendData hydata = new BaseFriendData();
            hydata.RoleID = data.friend_info[i].league_id;
            hydata.RoleName = data.friend_info[i].league_name;
            hydata.RoleLv = data.friend_info[i].league_lvl;
            hydata.RoleLeague = data.friend_info[i].juntuan_name;
            hydata.RoleLogonTime = data.friend_info[i].logout_time;
            hydata.RoleOfficer = data.friend_info[i].pvp_score;
            hydata.RoleTianTi = data.friend_info[i].pvpweek_score;
            hydata.RoleIconType = data.friend_info[i].league_icon;
            hydata.RoleVIP = data.friend_info[i].vip_level;
            hydata.RoleFightAtt = data.friend_info[i].league_power;            
            // Copies the Line fields into the LineData object that BaseFriendData already holds.
            // Its key is used just below to index MyLineAllFriendsDictionary.
            hydata.LineData.LinePlayerMD5 = data.friend_info[i].line_account;
            hydata.LineData.LinePlayerSign = data.friend_info[i].line_sign;
            hydata.LineData.LinePlayerURL = data.friend_info[i].line_head;
            // Defaults before the flag loops below: RoleGetFetch 0 and RoleGiveFetch 1. Only ids
            // that appear in the later lists move away from these values.
            hydata.RoleGetFetch = 0;
            hydata.RoleGiveFetch = 1;
            MyAllFriendsList.Add(hydata);
            // Dictionary.Add needs unique RoleIDs. A league_id repeated inside one message throws
            // ArgumentException and stops the rest of this handler.
            MyAllFriendsDictionary.Add(hydata.RoleID, hydata);
            MyLineAllFriendsDictionary[hydata.LineData.LinePlayerMD5] = hydata;
        }
        // Sorting reorders only the list. The dictionary refers to the same objects, so the flag
        // loops below can run after the sort.
        SortData();

        // Ids in can_fetch_list get RoleGetFetch 1. Ids that are not current friends are skipped
        // by TryGetValue.
        for (int i = 0; i < data.can_fetch_list.Count; i++)
        {
            BaseFriendData Hydata = null;
            if (MyAllFriendsDictionary.TryGetValue(data.can_fetch_list[i], out Hydata)) { Hydata.RoleGetFetch = 1; }
        }
        // Runs after the can_fetch loop, so an id found in both lists ends at 2. For example, id 7
        // in both: 0 becomes 1, then 2.
        for (int i = 0; i < data.had_fetch_list.Count; i++)
        {
            BaseFriendData Hydata = null;
            if (MyAllFriendsDictionary.TryGetValue(data.had_fetch_list[i], out Hydata)) { Hydata.RoleGetFetch = 2; }
        }
        // Ids in present_list drop RoleGiveFetch from its default 1 to 0.
        for (int i = 0; i < data.present_list.Count; i++)
        {
            BaseFriendData Hydata = null;
            if (MyAllFriendsDictionary.TryGetValue(data.present_list[i], out Hydata)) { Hydata.RoleGiveFetch = 0; }
        }
        // Both values are counts, not sums. With had_fetch_list [3, 8, 9] and present_list [3],
        // ResidueToken_Num is 3 and SendTokenLimit_Num is 1.
        ResidueToken_Num = data.had_fetch_list.Count;
        SendTokenLimit_Num = data.present_list.Count;
        // The argument 1 marks a full rebuild. The UPDATE branch of InitUpdateFriendInfo sends the
        // running num counter instead.
        CSystemEventManager.Trigger<object>(ESystemEventType.EN_FRIEND_LIST_UPDATE, 1);
        // These calls run after the lists and flags are final, so anything they read from this
        // class sees the new data.
        MysteryTreeDataManage.instance.ROOTFRIEND_CS_GET_MYSTREE();
        UserDataManager.Instance().SetPromptDataOut(HeroEraProto.Tips_Type.tips_type_friend_tili);
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
        CSystemEventManager.Trigger(ESystemEventType.FriendListData);

        // Runs last, after every friend has been added to MyLineAllFriendsDictionary.
        LineManage.instance.TimeLine();
    }
    /// <summary>
    /// 仇人列表数据
    /// </summary>
    /// <param name="comm"></param>
    private void InitEnemyData(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        // Only raises EN_ENEMY_LIST_UPDATE with a null argument. This class stores no enemy data.
        HeroEraProto.EnemyListReturn data = (HeroEraProto.EnemyListReturn)comm.Object;
        CSystemEventManager.Trigger<object>(ESystemEventType.EN_ENEMY_LIST_UPDATE, null);
    }
    /// <summary>
    /// 黑名单列表信息
    /// </summary>
    /// <param name="comm"></param>
    private void InitBlackListData(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        // Full blacklist response. The list and the dictionary are cleared and rebuilt from
        // black_info in the same order.
        HeroEraProto.BlackListReturn data = (HeroEraProto.BlackListReturn)comm.Object;
        BlackFriendsList.Clear();
        BlackFriendsListDictionary.Clear();
        for (int i = 0; i < data.black_info.Count; i++)
        {
            BaseFriendData hydata = new BaseFriendData();
            hydata.RoleID = data.black_info[i].league_id;
            hydata.RoleName = data.black_info[i].league_name;
            hydata.RoleLv = data.black_info[i].league_lvl;
            hydata.RoleLogonTime = data.black_info[i].logout_time;
            hydata.RoleOfficer = data.black_info[i].pvp_score;
            hydata.RoleTianTi = data.black_info[i].pvpweek_score;
            hydata.RoleIconType = data.black_info[i].league_icon;
            hydata.RoleVIP = data.black_info[i].vip_level;
            hydata.RoleFightAtt = data.black_info[i].league_power;
            BlackFriendsList.Add(hydata);
            // Add requires unique ids. A repeated league_id in black_info throws ArgumentException
            // before the chat refresh and the event run.
            BlackFriendsListDictionary.Add(hydata.RoleID, hydata);
        }

        // Runs after the rebuild, so anything UpdateChatData reads from BlackFriendsList already
        // reflects this response.
        ChatDataManager.instance.UpdateChatData();
        CSystemEventManager.Trigger<object>(ESystemEventType.EN_BLACK_LIST_UPDATE, null);
    }
    /// <summary>
    /// 请求申请添加列表
    /// </summary>
    /// <param name="comm"></param>
    private void InitApplyPlayerData(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        // One response fills two lists. req_info feeds FriendsApplyList and req_to_info feeds
        // MyAskFriendsApplyList; each list is cleared just before it is refilled.
        HeroEraProto.ReqListReturn data = (HeroEraProto.ReqListReturn)comm.Object;
        FriendsApplyList.Clear();
        for (int i = 0; i < data.req_info.Count; i++)
        {
            BaseFriendData hydata = new BaseFriendData();
            hydata.RoleID = data.req_info[i].league_id;
            hydata.RoleName = data.req_info[i].league_name;
            hydata.RoleLv = data.req_info[i].league_lvl;
            hydata.RoleLeague = data.req_info[i].juntuan_name;
            hydata.RoleOfficer = data.req_info[i].pvp_score;
            hydata.RoleTianTi = data.req_info[i].pvpweek_score;
            hydata.RoleIconType = data.req_info[i].league_icon;
            hydata.RoleVIP = data.req_info[i].vip_level;
            hydata.RoleFightAtt = data.req_info[i].league_power;
            hydata.RoleLogonTime = data.req_info[i].logout_time;
            FriendsApplyList.Add(hydata);
        }

        // An empty req_to_info leaves this list empty. It does not keep the old entries.
        MyAskFriendsApplyList.Clear();

        for (int i = 0; i < data.req_to_info.Count; i++)
        {
            BaseFriendData hydata = new BaseFriendData();
            hydata.RoleID = data.req_to_info[i].league_id;
            hydata.RoleName = data.req_to_info[i].league_name;
            hydata.RoleLv = data.req_to_info[i].league_lvl;
            hydata.RoleLeague = data.req_to_info[i].juntuan_name;
            hydata.RoleOfficer = data.req_to_info[i].pvp_score;
            hydata.RoleTianTi = data.req_to_info[i].pvpweek_score;
            hydata.RoleIconType = data.req_to_info[i].league_icon;
            hydata.RoleVIP = data.req_to_info[i].vip_level;
            hydata.RoleFightAtt = data.req_to_info[i].league_power;
            hydata.RoleLogonTime = data.req_to_info[i].logout_time;
            MyAskFriendsApplyList.Add(hydata);
        }

        // The prompt update runs after both lists are rebuilt, so the main-screen prompt uses the
        // new request data.
        CSystemEventManager.Trigger<object>(ESystemEventType.EN_APPLY_LIST_UPDATE, null);
        UserDataManager.Instance().SetPromptDataOut(HeroEraProto.Tips_Type.tips_type_friend_req);
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }

    /// <summary>
    /// 请求我可以添加的好友列表
    /// </summary>
    /// <param name="comm"></param>
    private void ICanApplyPlayerData(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        // Reuses the ReqListReturn shape but reads only req_info. It replaces CanAddFriendsList,
        // which InitQueryPlayerData also writes.
        HeroEraProto.ReqListReturn data = (HeroEraProto.ReqListReturn)comm.Object;
        CanAddFriendsList.Clear();
        for (int i = 0; i < data.req_info.Count; i++)
        {
            BaseFriendData hydata = new BaseFriendData();
            hydata.RoleID = data.req_info[i].league_id;
            hydata.RoleName = data.req_info[i].league_name;
            hydata.RoleLv = data.req_info[i].league_lvl;
            hydata.RoleLeague = data.req_info[i].juntuan_name;
            hydata.RoleOfficer = data.req_info[i].pvp_score;
            hydata.RoleTianTi = data.req_info[i].pvpweek_score;
            hydata.RoleIconType = data.req_info[i].league_icon;
            hydata.RoleVIP = data.req_info[i].vip_level;
            hydata.RoleFightAtt = data.req_info[i].league_power;
            hydata.RoleLogonTime = data.req_info[i].logout_time;

            CanAddFriendsList.Add(hydata);
        }
        // Raises both AddFriends and EN_QUERY_PLAYER_INFO, so listeners of either event see the
        // new suggestions.
        CSystemEventManager.Trigger(ESystemEventType.AddFriends);
        CSystemEventManager.Trigger<object>(ESystemEventType.EN_QUERY_PLAYER_INFO, null);

    }
    /// <summary>
    /// 请求申请人数数据
    /// </summary>
    /// <param name="comm"></param>
    private void InitApplyNum(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.ReqNumReturn data = (HeroEraProto.ReqNumReturn)comm.Object;
    }
    /// <summary>
    /// 好友切磋返回
    /// </summary>
    /// <param name="comm"></param>
    private void ReturnFightData(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        // Friend sparring reply. On retcode 0 it turns the first unit of the response into a
        // RoleEntity, using the cached friend for level, icon and name, and schedules a fight
        // scene. Any other retcode only shows tip 40125.
        HeroEraProto.ArenaChallengeReturn data = (HeroEraProto.ArenaChallengeReturn)comm.Object;
        if (data.retcode == 0)
        {
            // Reads unit_data[0] as the opponent, so a successful reply must contain at least one
            // unit.
            HeroEraProto.MatchUnitProp MSD = data.unit_data[0];
            BaseFriendData Hydata = null;
            // The sparring partner must be in the current friend dictionary. Otherwise tip 40124
            // is shown with the id appended.
            if (MyAllFriendsDictionary.TryGetValue(MSD.id, out Hydata))
            {
                RoleEntity TempData = new RoleEntity();
                // Cleared before filling, so only the equipment from equip_data ends up in the
                // entity.
                TempData.equipList.Clear();
                for (int i = 0; i < MSD.equip_data.Count; i++)                 {                    TempData.equipList.Add(new EquipEntity(MSD.equip_data[i]));                }//佩戴的装备
                // Skill state comes from the server unit, while level, icon and name come from the
                // cached BaseFriendData.
                TempData.skillList = MSD.skill_state;
                TempData.level = Hydata.RoleLv;
                TempData.icon = Hydata.RoleIcon;
                TempData.name = Hydata.RoleName;
                // If a fight is already marked as running, the reply is dropped without any
                // message.
                if (!BeRaceData.Instance().IsInFighting)
                {

                    // The flag is set before AddFightScene is called, so a second reply that
                    // arrives before the scene callback runs takes the branch above and starts
                    // nothing.
                    BeRaceData.Instance().IsInFighting = true;
                    MonoSingleton<JL_MainSceneDataManage>.instance.AddFightScene(
                    delegate()
                    {
                        // Runs inside the AddFightScene callback. The race main is created and
                        // filled from the whole unit_data list, then handed to JL_FightScene
                        // before FriendsPanel is opened.
                        GeMain mRaceMain = new GeMain();
                        BeRaceData.Instance().InitDataFromFriendLearn(data.unit_data, Race.RaceType.FriendLearn, TempData, mRaceMain);
                        JL_FightScene.instance.SetRaceMain(mRaceMain);
                        UIManager.Instance().OpenWindInMainScene(WinID.FriendsPanel);


                    });
                }
            }
            else
            {
                // The tip text from 40124 is concatenated with the missing id, for example the
                // text followed by 1052.
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40124) + MSD.id, 3f);
            }
        }
        else
        {
            // Used for every retcode other than 0.
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40125), 3f);

        }
    }

    /// <summary>
    /// 接受全部申请添加的好友
    /// </summary>
    /// <param name="comm"></param>
    private void AgreeAll(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.AgreeAllAppReturn data = (HeroEraProto.AgreeAllAppReturn)comm.Object;
    }
    /// <summary>
    /// 查询玩家数据
    /// </summary>
    /// <param name="comm"></param>
    private void InitQueryPlayerData(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        // Search result. CanAddFriendsList is cleared before the null check, so a failed search
        // also empties any earlier suggestions.
        HeroEraProto.FindFriendReturn data = (HeroEraProto.FindFriendReturn)comm.Object;
        CanAddFriendsList.Clear();
        // A null find_info is treated as no match: only tip 40126 is shown and
        // EN_QUERY_PLAYER_INFO is not raised.
        if (data.find_info != null)
        {
            BaseFriendData hydata = new BaseFriendData();
            hydata.RoleID = data.find_info.league_id;
            hydata.RoleName = data.find_info.league_name;
            hydata.RoleLv = data.find_info.league_lvl;
            hydata.RoleLeague = data.find_info.juntuan_name;
            hydata.RoleOfficer = data.find_info.pvp_score;
            hydata.RoleTianTi = data.find_info.pvpweek_score;
            hydata.RoleIconType = data.find_info.league_icon;
            hydata.RoleVIP = data.find_info.vip_level;
            hydata.RoleFightAtt = data.find_info.league_power;
            hydata.RoleLogonTime = data.find_info.logout_time;

            // The list holds at most this one entry after a search.
            CanAddFriendsList.Add(hydata);
            CSystemEventManager.Trigger<object>(ESystemEventType.EN_QUERY_PLAYER_INFO, null);
        }
        else
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40126), 3f);
        }

    }

    /// <summary>
    /// 添加敌人
    /// </summary>
    /// <param name="comm"></param>
    private void InitAddEnemy(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.AddEnemyReturn data = (HeroEraProto.AddEnemyReturn)comm.Object;
        CSystemEventManager.Trigger<object>(ESystemEventType.EN_ADD_ENEMY_EVENT, null);
    }

    /// <summary>
    /// 添加黑名单
    /// </summary>
    /// <param name="comm"></param>
    private void InitAddBlackList(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        // Single blacklist addition. A black_info with league_id 0 is ignored entirely: no list
        // change, no tip, no event.
        HeroEraProto.AddBlackReturn data = (HeroEraProto.AddBlackReturn)comm.Object;
        if (data.black_info.league_id != 0)
        {
            BaseFriendData hydata = new BaseFriendData();
            hydata.RoleID = data.black_info.league_id;
            hydata.RoleName = data.black_info.league_name;
            hydata.RoleLv = data.black_info.league_lvl;
            hydata.RoleLogonTime = data.black_info.logout_time;
            hydata.RoleOfficer = data.black_info.pvp_score;
            hydata.RoleTianTi = data.black_info.pvpweek_score;
            hydata.RoleIconType = data.black_info.league_icon;
            hydata.RoleVIP = data.black_info.vip_level;
            hydata.RoleFightAtt = data.black_info.league_power;
            // Appended without re-sorting. Add throws ArgumentException if this id is already in
            // BlackFriendsListDictionary.
            BlackFriendsList.Add(hydata);
            BlackFriendsListDictionary.Add(hydata.RoleID, hydata);
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40127), 3f);
            // The tip, the chat refresh and the event run only after both collections contain the
            // new entry.
            ChatDataManager.instance.UpdateChatData();
            CSystemEventManager.Trigger<object>(ESystemEventType.EN_ADD_BLACK_LIST_EVENT, null);

        }
    }
    /// <summary>
    /// 删除联盟
    /// </summary>
    /// <param name="comm"></param>
    private void InitDeleteLeague(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        // Deletion reply, dispatched on del_type. For friends and blacklist entries it removes the
        // first entry whose RoleID matches from both the list and the dictionary; enemy deletions
        // change nothing.
        HeroEraProto.DeleteReturn data = (HeroEraProto.DeleteReturn)comm.Object;
        switch (data.del_type)
        {
            case HeroEraProto.FriendType.FRIEND_TYPE_FRIEND:
                for (int i = 0; i < MyAllFriendsList.Count; i++)
                {
                    // The loop breaks after the first match, so the event fires at most once. If
                    // no entry matches, nothing fires.
                    if (MyAllFriendsList[i].RoleID == data.league_id)
                    {
                        MyAllFriendsList.Remove(MyAllFriendsList[i]);
                        // The removal covers the list and the RoleID dictionary;
                        // MyLineAllFriendsDictionary is left as it is.
                        MyAllFriendsDictionary.Remove(data.league_id);
                        CSystemEventManager.Trigger(ESystemEventType.UpdateDelFriend);
                        break;
                    }
                }
                break;
            case HeroEraProto.FriendType.FRIEND_TYPE_ENEMY:
                break;
            case HeroEraProto.FriendType.FRIEND_TYPE_BLACK:
                for (int i = 0; i < BlackFriendsList.Count; i++)
                {
                    if (BlackFriendsList[i].RoleID == data.league_id)
                    {
                        BlackFriendsList.Remove(BlackFriendsList[i]);
                        BlackFriendsListDictionary.Remove(data.league_id);
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40128), 3f);
                        // Blacklist removal raises the same EN_ADD_BLACK_LIST_EVENT as an
                        // addition, so one listener handles both directions.
                        CSystemEventManager.Trigger<object>(ESystemEventType.EN_ADD_BLACK_LIST_EVENT, null);
                        break;
                    }
                }
                break;
        }
    }
    /// <summary>
    /// 赠送体力
    /// </summary>
    /// <param name="comm"></param>
    private void InitDonatedVitality(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        // Reply for gifts and fetches. It first asks for a fresh friend list, then updates the
        // flag of the one affected friend locally and raises the event for that gift_type.
        HeroEraProto.ReqPresentReturn data = (HeroEraProto.ReqPresentReturn)comm.Object;
        BaseFriendData Hydata = null;
        // The full list this requests is rebuilt by InitFriendData when it arrives. That rebuild
        // replaces the BaseFriendData objects changed below.
        AskGetFriendList();

        switch (data.gift_type)
        {
            case HeroEraProto.GiftType.GIFT_TYPE_CDN_FETCH:
                UpdateGiveFetch(data.update_type, data.league_id);
                // Values match InitFriendData: CDN_FETCH sets RoleGetFetch to 1, HAD_FETCH sets it
                // to 2, and PRESENT sets RoleGiveFetch to 0.
                if (MyAllFriendsDictionary.TryGetValue(data.league_id, out Hydata)) { Hydata.RoleGetFetch = 1; }
                CSystemEventManager.Trigger<object>(ESystemEventType.EN_CDN_FETCH_UPDATE, null);
                break;
            case HeroEraProto.GiftType.GIFT_TYPE_HAD_FETCH:
                UpdateGiveFetch(data.update_type, data.league_id);
                if (MyAllFriendsDictionary.TryGetValue(data.league_id, out Hydata)) { Hydata.RoleGetFetch = 2; }
                CSystemEventManager.Trigger<object>(ESystemEventType.EN_GET_VITALITY_EVENT, null);
                break;
            case HeroEraProto.GiftType.GIFT_TYPE_PRESENT:
                UpdateGiveFetch(data.update_type, data.league_id);
                if (MyAllFriendsDictionary.TryGetValue(data.league_id, out Hydata)) { Hydata.RoleGiveFetch = 0; }
                // Only the PRESENT case also raises FriendListData.
                CSystemEventManager.Trigger(ESystemEventType.FriendListData);
                CSystemEventManager.Trigger<object>(ESystemEventType.EN_PRESENT_UPDATE, null);
                break;
        }
    }
    private void UpdateGiveFetch(HeroEraProto.UpdateType _GiftType, int RoleID)
    {
        switch (_GiftType)
        {
            case HeroEraProto.UpdateType.UPDATE_REQ_TYPE_ADD:
                break;
            case HeroEraProto.UpdateType.UPDATE_REQ_TYPE_UPDATE:
                break;
            case HeroEraProto.UpdateType.UPDATE_REQ_TYPE_DELETE:
                break;
            case HeroEraProto.UpdateType.UPDATE_REQ_TYPE_CLEAR:
                break;
        }
    }
    /// <summary>
    /// One-tap collect reply. It refreshes the friend list and, when ret is 1, marks every returned
    /// league_id as fetched (RoleGetFetch 2).
    /// </summary>
    private void GetAllPower(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.ReqEasyShuttleRet data = (HeroEraProto.ReqEasyShuttleRet)comm.Object;
        AskGetFriendList();
        // Only ret 1 counts as success. Any other value shows tip 40130 and leaves all flags
        // unchanged.
        if (data.ret == 1)
        {
            for (int i = 0; i < data.league_id.Count; i++)
            {
                BaseFriendData Hydata = null;
                // Ids that are not in the friend dictionary are skipped. For example, league_id
                // [4, 99] with only 4 a friend marks just friend 4.
                if (MyAllFriendsDictionary.TryGetValue(data.league_id[i], out Hydata)) { Hydata.RoleGetFetch = 2; }
            }
            CSystemEventManager.Trigger<object>(ESystemEventType.EN_GET_VITALITY_EVENT, null);
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40129), 3f);
        }
        else
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40130), 3f);
        }
    }
    /// <summary>
    /// 领取体力
    /// </summary>
    /// <param name="comm"></param>
    private void InitGetVitality(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        // Single fetch reply. It requests a fresh list, sets RoleGetFetch to 2 on the matching
        // friend and raises FriendListData.
        HeroEraProto.ReqFetchReturn data = (HeroEraProto.ReqFetchReturn)comm.Object;

        BaseFriendData Hydata = null;
        AskGetFriendList();
        // Unlike InitDonatedVitality, this ignores any gift type and always sets 2.
        if (MyAllFriendsDictionary.TryGetValue(data.league_id, out Hydata)) { Hydata.RoleGetFetch = 2; }
        CSystemEventManager.Trigger(ESystemEventType.FriendListData);
    }
    /// <summary>
    /// 刷新好友赠送领取上限次数
    /// </summary>
    /// <param name="comm"></param>
    private void InitBuyMaxLimit(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.ReqBuyMaxLimitReturn data = (HeroEraProto.ReqBuyMaxLimitReturn)comm.Object;

        // Only raises EN_BUY_MAX_LIMIT_EVENT; the limit counters above are not touched.
        CSystemEventManager.Trigger<object>(ESystemEventType.EN_BUY_MAX_LIMIT_EVENT, null);
    }
    /// <summary>
    /// 更新好友的信息
    /// </summary>
    /// <param name="comm"></param>
    private void InitUpdateFriendInfo(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        // Incremental friend update, dispatched on type. ADD appends new friends, DELETE removes
        // them by id, UPDATE only raises an event, and CLEAR does nothing.
        HeroEraProto.UpdateFriendInfoReturn data = (HeroEraProto.UpdateFriendInfoReturn)comm.Object;
        switch (data.type)
        {
            case HeroEraProto.UpdateType.UPDATE_REQ_TYPE_ADD:
                for (int i = 0; i < data.friend_info.Count; i++)
                {
                    BaseFriendData hydata = new BaseFriendData();
                    hydata.RoleID = data.friend_info[i].league_id;
                    hydata.RoleName = data.friend_info[i].league_name;
                    hydata.RoleLv = data.friend_info[i].league_lvl;
                    // Same field mapping as InitFriendData, except that the Line fields from the
                    // message are not copied.
                    hydata.RoleLeague = data.friend_info[i].juntuan_name;              
                    hydata.RoleLogonTime = data.friend_info[i].logout_time;
                    hydata.RoleOfficer = data.friend_info[i].pvp_score;
                    hydata.RoleTianTi = data.friend_info[i].pvpweek_score;
                    hydata.RoleIconType = data.friend_info[i].league_icon;
                    hydata.RoleVIP = data.friend_info[i].vip_level;
                    hydata.RoleFightAtt = data.friend_info[i].league_power;
                    // New friends start with the same defaults as a full rebuild: RoleGetFetch 0
                    // and RoleGiveFetch 1.
                    hydata.RoleGetFetch = 0;
                    hydata.RoleGiveFetch = 1;
                    // Appended at the end without calling SortData, so the list order differs from
                    // a full rebuild until the next InitFriendData.
                    MyAllFriendsList.Add(hydata);
                    // Add throws ArgumentException if the id is already a friend, which stops the
                    // remaining entries and the event.
                    MyAllFriendsDictionary.Add(hydata.RoleID, hydata);
                    MyLineAllFriendsDictionary[hydata.LineData.LinePlayerMD5] = hydata;
                }
                LineManage.instance.TimeLine();
                CSystemEventManager.Trigger<object>(ESystemEventType.EN_FRIEND_LIST_UPDATE, 1);
                break;
            case HeroEraProto.UpdateType.UPDATE_REQ_TYPE_CLEAR:
                break;
            case HeroEraProto.UpdateType.UPDATE_REQ_TYPE_DELETE:
                for (int i = 0; i < data.friend_info.Count; i++)
                {
                    int delId = data.friend_info[i].league_id;
                    // RemoveAll drops every entry with this id from the list, and Remove on the
                    // dictionary does nothing when the id is absent.
                    MyAllFriendsList.RemoveAll(f => f.RoleID == delId);
                    MyAllFriendsDictionary.Remove(delId);
                }
                CSystemEventManager.Trigger<object>(ESystemEventType.EN_DELETE_LEAGUE, null);
                break;
            case HeroEraProto.UpdateType.UPDATE_REQ_TYPE_UPDATE:
                // Passes the count of full list responses seen so far, whereas a full rebuild
                // passes 1.
                CSystemEventManager.Trigger<object>(ESystemEventType.EN_FRIEND_LIST_UPDATE, num);
                break;
        }
    }

    /// <summary>
    /// 排序数据
    /// </summary>
    private void SortData()
    {
        // Entries with RoleLogonTime -1 sort first, by RoleID descending; all others follow by
        // RoleLogonTime descending. For example, (-1, id 5), (-1, id 9), (100), (300) becomes id
        // 9, id 5, 300, 100.
        MyAllFriendsList.Sort((data_A, data_B) =>
        {
            if ((data_A.RoleLogonTime == -1) && (data_B.RoleLogonTime == -1))
                return data_B.RoleID.CompareTo(data_A.RoleID);
            else if (data_A.RoleLogonTime == -1)
                return data_A.RoleLogonTime.CompareTo(data_B.RoleLogonTime);
            else if (data_B.RoleLogonTime == -1)
                return -data_B.RoleLogonTime.CompareTo(data_A.RoleLogonTime);
            else
                return data_B.RoleLogonTime.CompareTo(data_A.RoleLogonTime);
        });
    }
    /// <summary>
    /// 更新添加列表信息
    /// </summary>
    /// <param name="comm"></param>
    private void InitUpdateApplyInfo(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        // Incremental request update, dispatched on type and then on req_type. FROM entries go to
        // FriendsApplyList and raise EN_APPLY_LIST_UPDATE; TO entries go to MyAskFriendsApplyList
        // and raise EN_QUERY_PLAYER_INFO.
        HeroEraProto.UpdateReqInfo data = (HeroEraProto.UpdateReqInfo)comm.Object;
        switch (data.type)
        {
            case HeroEraProto.UpdateType.UPDATE_REQ_TYPE_ADD:
                // A req_type that is neither FROM nor TO leaves both lists unchanged, but the
                // prompt event at the end still fires.
                if (data.req_type == HeroEraProto.ReqType.REQ_TYPE_FROM)
                {
                    for (int i = 0; i < data.info.Count; i++)
                    {
                        BaseFriendData hydata = new BaseFriendData();
                        hydata.RoleID = data.info[i].league_id;
                        hydata.RoleName = data.info[i].league_name;
                        hydata.RoleLv = data.info[i].league_lvl;
                        hydata.RoleLeague = data.info[i].juntuan_name;
                        hydata.RoleOfficer = data.info[i].pvp_score;
                        hydata.RoleTianTi = data.info[i].pvpweek_score;
                        hydata.RoleIconType = data.info[i].league_icon;
                        hydata.RoleVIP = data.info[i].vip_level;
                        hydata.RoleFightAtt = data.info[i].league_power;
                        hydata.RoleLogonTime = data.info[i].logout_time;
                        // Appended without checking for duplicates, so an id that is already
                        // listed appears twice.
                        FriendsApplyList.Add(hydata);
                    }
                    CSystemEventManager.Trigger<object>(ESystemEventType.EN_APPLY_LIST_UPDATE, null);
                }
                else if (data.req_type == HeroEraProto.ReqType.REQ_TYPE_TO)
                {
                    for (int i = 0; i < data.info.Count; i++)
                    {
                        BaseFriendData hydata = new BaseFriendData();
                        hydata.RoleID = data.info[i].league_id;
                        hydata.RoleName = data.info[i].league_name;
                        hydata.RoleLv = data.info[i].league_lvl;
                        hydata.RoleLeague = data.info[i].juntuan_name;
                        hydata.RoleOfficer = data.info[i].pvp_score;
                        hydata.RoleTianTi = data.info[i].pvpweek_score;
                        hydata.RoleIconType = data.info[i].league_icon;
                        hydata.RoleVIP = data.info[i].vip_level;
                        hydata.RoleFightAtt = data.info[i].league_power;
                        hydata.RoleLogonTime = data.info[i].logout_time;
                        MyAskFriendsApplyList.Add(hydata);
                    }
                    // Outgoing requests share EN_QUERY_PLAYER_INFO with search results.
                    CSystemEventManager.Trigger<object>(ESystemEventType.EN_QUERY_PLAYER_INFO, null);
                }
                break;
            // CLEAR empties the incoming request list and raises the event.
            case HeroEraProto.UpdateType.UPDATE_REQ_TYPE_CLEAR:
                if (data.req_type == HeroEraProto.ReqType.REQ_TYPE_FROM)
                {
                    FriendsApplyList.Clear();
                    CSystemEventManager.Trigger<object>(ESystemEventType.EN_APPLY_LIST_UPDATE, null);
                }
                else if (data.req_type == HeroEraProto.ReqType.REQ_TYPE_TO)
                {
                }
                break;
            case HeroEraProto.UpdateType.UPDATE_REQ_TYPE_DELETE:
                // Removal matches by league_id against RoleID, checking each incoming id against
                // each list entry.
                if (data.req_type == HeroEraProto.ReqType.REQ_TYPE_FROM)
                {
                    for (int i = 0; i < data.info.Count; i++)
                    {
                        for (int j = 0; j < FriendsApplyList.Count; j++)
                        {
                            if (data.info[i].league_id == FriendsApplyList[j].RoleID) { FriendsApplyList.Remove(FriendsApplyList[j]); }
                        }
                    }
                    CSystemEventManager.Trigger<object>(ESystemEventType.EN_APPLY_LIST_UPDATE, null);
                }
                else if (data.req_type == HeroEraProto.ReqType.REQ_TYPE_TO)
                {
                    for (int i = 0; i < data.info.Count; i++)
                    {
                        for (int j = 0; j < MyAskFriendsApplyList.Count; j++)
                        {
                            if (data.info[i].league_id == MyAskFriendsApplyList[j].RoleID) { MyAskFriendsApplyList.Remove(MyAskFriendsApplyList[j]); }
                        }
                    }
                    CSystemEventManager.Trigger<object>(ESystemEventType.EN_QUERY_PLAYER_INFO, null);
                }
                break;
            case HeroEraProto.UpdateType.UPDATE_REQ_TYPE_UPDATE:
                // Matching entries are edited in place, so the object references held in the list
                // stay the same.
                if (data.req_type == HeroEraProto.ReqType.REQ_TYPE_FROM)
                {
                    for (int i = 0; i < data.info.Count; i++)
                    {
                        for (int j = 0; j < FriendsApplyList.Count; j++)
                        {
                            if (data.info[i].league_id == FriendsApplyList[j].RoleID)
                            {
                                BaseFriendData hydata = FriendsApplyList[j];
                                // Reassigns the RoleID to the same value, because the match
                                // required equality.
                                hydata.RoleID = data.info[i].league_id;
                                hydata.RoleName = data.info[i].league_name;
                                hydata.RoleLv = data.info[i].league_lvl;
                                hydata.RoleLeague = data.info[i].juntuan_name;
                                hydata.RoleOfficer = data.info[i].pvp_score;
                                hydata.RoleTianTi = data.info[i].pvpweek_score;
                                hydata.RoleIconType = data.info[i].league_icon;
                                hydata.RoleVIP = data.info[i].vip_level;
                                hydata.RoleFightAtt = data.info[i].league_power;
                                hydata.RoleLogonTime = data.info[i].logout_time;
                            }
                        }
                    }
                    CSystemEventManager.Trigger<object>(ESystemEventType.EN_APPLY_LIST_UPDATE, null);
                }
                else if (data.req_type == HeroEraProto.ReqType.REQ_TYPE_TO)
                {
                }
                break;
        }
        // Runs after every type and req_type, including the cases that change nothing.
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);

    }


    /// <summary>
    /// 查看别人的阵法
    /// </summary>
    /// <param name="comm"></param>
    private void InitFormation(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.LookDetailInfoReturn data = (HeroEraProto.LookDetailInfoReturn)comm.Object;
    }

    /// <summary>
    /// 好友点数
    /// </summary>
    /// <param name="comm"></param>
    private void InitFriendShip(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.UpdateFriendPoint data = (HeroEraProto.UpdateFriendPoint)comm.Object;
        // Only raises EN_MODEL_TIP_INFORM; the friend point data is not stored.
        CSystemEventManager.Trigger<object>(ESystemEventType.EN_MODEL_TIP_INFORM, null);
    }

    /// <summary>
    /// 好友亲密度协议
    /// </summary>
    /// <param name="comm"></param>
    private void UpdateFriendShip(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        // The cast and the event dispatch sit inside a try block. A failure in either, including a
        // listener exception, is logged through Logger.LogException and does not leave this
        // handler.
        try
        {
            HeroEraProto.UpdateFriendPointToC data = (HeroEraProto.UpdateFriendPointToC)comm.Object;
            CSystemEventManager.Trigger<object>(ESystemEventType.EN_FRIEND_SHIP, null);

        }
        catch (Exception ex) { Logger.LogException(ex); }
    }

    /// <summary>
    /// 更新好友好感度等级
    /// </summary>
    /// <param name="comm"></param>
    private void InitLikeLevel(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.UpdateLikeLev data = (HeroEraProto.UpdateLikeLev)comm.Object;

        // Only raises EN_FRIEND_FAVOUR_UPDATE; the level is not stored here.
        CSystemEventManager.Trigger<object>(ESystemEventType.EN_FRIEND_FAVOUR_UPDATE, null);
    }
    /// <summary>
    /// 试图添加联盟
    /// </summary>
    /// <param name="leagueId"></param>
    /// <param name="RoleName"></param>

    public void AskAddFriends(int leagueId, string RoleName = "")
    {
        // LineManage.instance.Ispermission receives two callbacks. The request is sent only if the
        // second one is invoked; the first shows tip 40253, whose second callback calls
        // LineManage.instance.LianDongAccount.
        LineManage.instance.Ispermission(
            delegate() { UITipManager.Instance().ShowTipByID(40253, delegate { }, delegate { LineManage.instance.LianDongAccount(); }); },
            delegate()
            {
                HeroEraProto.ReqBecomeFriend RBF = new HeroEraProto.ReqBecomeFriend();
                RBF.league_id = leagueId;
                // RoleName defaults to an empty string, so a caller can add by id alone.
                RBF.league_name = RoleName;
                MonoSingleton<NetworkManager>.Instance().SendMessage(RBF, (ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_BECOME_FRIEND);
            }


            );
    }
    /// <summary>
    /// 试图添加黑名单
    /// </summary>
    /// <param name="leagueId"></param>
    public void AskBlackFriends(int leagueId)
    {
        // Uses the same Ispermission gate as AskAddFriends. The reply is handled by
        // InitAddBlackList.
        LineManage.instance.Ispermission(
            delegate() { UITipManager.Instance().ShowTipByID(40253, delegate { }, delegate { LineManage.instance.LianDongAccount(); }); },
            delegate()
            {
                HeroEraProto.ReqAddBlack RAB = new HeroEraProto.ReqAddBlack();
                RAB.league_id = leagueId;
                MonoSingleton<NetworkManager>.Instance().SendMessage(RAB, (ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_ADD_BLACK);
            }
        );
    }

    /// <summary>
    /// 发送查看成员请求
    /// </summary>
    /// <param name="leagueId"></param>
    /// <param name="leagueName"></param>
    public void AskFindFriend(int leagueId, string leagueName)
    {

        // Its reply comes back as FRIEND_CMD_FIND_FRIEND and is handled by InitQueryPlayerData,
        // which replaces CanAddFriendsList.
        LineManage.instance.Ispermission(
               delegate() { UITipManager.Instance().ShowTipByID(40253, delegate { }, delegate { LineManage.instance.LianDongAccount(); }); },
               delegate()
               {
                   HeroEraProto.ReqFindFriend RFF = new HeroEraProto.ReqFindFriend();
                   RFF.league_id = leagueId;
                   RFF.league_name = leagueName;
                   MonoSingleton<NetworkManager>.Instance().SendMessage(RFF, (ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_FIND_FRIEND);
               }
           );



    }

    /// <summary>
    /// 发送好友申请列表请求
    /// </summary>
    public void AskFriendsApplyList()
    {
        // Sent without the Ispermission gate. The reply is handled by InitApplyPlayerData.
        HeroEraProto.ReqRequestList RRL = new HeroEraProto.ReqRequestList();
        MonoSingleton<NetworkManager>.Instance().SendMessage(RRL, (ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_APPLY_LIST);
    }

    public void AskBlackFriendsList()
    {
        // Sent without the Ispermission gate. The reply rebuilds the blacklist in
        // InitBlackListData.
        HeroEraProto.ReqBlackList RRL = new HeroEraProto.ReqBlackList();
        MonoSingleton<NetworkManager>.Instance().SendMessage(RRL, (ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_BLACK_LIST);
    }


    /// <summary>
    /// 发送同意或者拒绝添加的申请
    /// </summary>
    /// <param name="leagueId"></param>
    /// <param name="IsAgree">是否同意</param>
    public void AskAgreeAddFriends(int leagueId, int IsAgree)
    {
        LineManage.instance.Ispermission(
              delegate() { UITipManager.Instance().ShowTipByID(40253, delegate { }, delegate { LineManage.instance.LianDongAccount(); }); },
              delegate()
              {
                  HeroEraProto.ReqReplyBecomeFriend RAA = new HeroEraProto.ReqReplyBecomeFriend();
                  RAA.league_id = leagueId;
                  // The int is cast straight to ReplyType, so any number is sent unchanged,
                  // including values with no named member.
                  RAA.reply = (HeroEraProto.ReplyType)IsAgree;
                  MonoSingleton<NetworkManager>.Instance().SendMessage(RAA, (ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_REPLY_BECOME_FRIEND);

              }
          );

    }

    /// <summary>
    /// 请求好友列表
    /// </summary>
    public void AskGetFriendList()
    {
        // Sent without a gate. Several handlers call it after a gift or fetch so that
        // InitFriendData rebuilds the whole list.
        HeroEraProto.ReqFriendList RFL = new HeroEraProto.ReqFriendList();
        MonoSingleton<NetworkManager>.Instance().SendMessage(RFL, (ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_FRIEND_LIST);
    }
    /// <summary>
    /// 请求我可以添加的好友
    /// </summary>
    public void AskICanAddFriendList()
    {
        // Sends the literal 0 instead of a proto object. The reply is handled by
        // ICanApplyPlayerData.
        MonoSingleton<NetworkManager>.Instance().SendMessage(0, (ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_CAN_APPLY_LIST);
    }
    /// <summary>
    /// 赠送友情点
    /// </summary>
    /// <param name="league_id"></param>
    public void AskGiveFriendFetch(int league_id)
    {
        // The reply arrives as FRIEND_CMD_PRESENT and is handled by InitDonatedVitality.
        LineManage.instance.Ispermission(
            delegate() { UITipManager.Instance().ShowTipByID(40253, delegate { }, delegate { LineManage.instance.LianDongAccount(); }); },
            delegate()
            {
                HeroEraProto.ReqPresent RP = new HeroEraProto.ReqPresent();
                RP.league_id = league_id;
                MonoSingleton<NetworkManager>.Instance().SendMessage(RP, (ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_PRESENT);
            }
        );      


    }
    /// <summary>
    /// 领取友情点
    /// </summary>
    /// <param name="league_id"></param>
    public void AskGetFriendFetch(int league_id)
    {
        // The reply arrives as FRIEND_CMD_FETCH and is handled by InitGetVitality.
        LineManage.instance.Ispermission(
              delegate() { UITipManager.Instance().ShowTipByID(40253, delegate { }, delegate { LineManage.instance.LianDongAccount(); }); },
              delegate()
              {
                 HeroEraProto.ReqFetch RF = new HeroEraProto.ReqFetch();
                RF.league_id = league_id;
                MonoSingleton<NetworkManager>.Instance().SendMessage(RF, (ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_FETCH);
              }
          );    
        
    }
    /// <summary>
    /// 试图挑战好友
    /// </summary>
    /// <param name="league_id"></param>
    public void AskFriendPK(int league_id)
    {

        // The reply is handled by ReturnFightData, which starts the fight scene only for a cached
        // friend.
        LineManage.instance.Ispermission(
            delegate() { UITipManager.Instance().ShowTipByID(40253, delegate { }, delegate { LineManage.instance.LianDongAccount(); }); },
            delegate()
            {
                HeroEraProto.ReqBattleFriend RF = new HeroEraProto.ReqBattleFriend();
                RF.league_id = league_id;
                MonoSingleton<NetworkManager>.Instance().SendMessage(RF, (ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_BATTLE_FRIEND);

            }
       );  

    }
    /// <summary>
    /// 删除好友成员
    /// </summary>
    /// <param name="league_id"></param>
    public void AskDelFriendFetch(int league_id, HeroEraProto.FriendType _FriendType)
    {
        // del_type selects which list InitDeleteLeague edits when the reply arrives.
        LineManage.instance.Ispermission(
            delegate() { UITipManager.Instance().ShowTipByID(40253, delegate { }, delegate { LineManage.instance.LianDongAccount(); }); },
            delegate()
            {
                HeroEraProto.ReqDelete RF = new HeroEraProto.ReqDelete();
                RF.league_id = league_id;
                RF.del_type = _FriendType;
                MonoSingleton<NetworkManager>.Instance().SendMessage(RF, (ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_DELETE);

            }
       );

    }


    /// <summary>
    ///  发送拒绝申请
    /// </summary>
    public void AskRefuseAllFriend()
    {

        // Sends 0 as the body, without the Ispermission gate. Its reply command is registered with
        // a null handler.
        MonoSingleton<NetworkManager>.Instance().SendMessage(0, (ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_REFUCE_ALL);

    }
    /// <summary>
    /// 发送一键领取请求
    /// </summary>
    public void AskGetAllFriendPower()
    {
        // Sends 0 as the body. The reply is handled by GetAllPower, which treats ret 1 as success.
        MonoSingleton<NetworkManager>.Instance().SendMessage(0, (ushort)CMDType.Friend_Main_Type, (ushort)HeroEraProto.FriendCmd.FRIEND_CMD_EASY_SHUTTLE);
    }
}
