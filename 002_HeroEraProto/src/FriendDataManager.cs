/*
 * Keeps the client's cached friend, enemy, black and application lists and the daily gift state,
 * sends the matching requests through NetworkManager, and turns server replies into list changes.
 * Public Requst methods build a request message. The private Init and Update methods each take a
 * ProtobufCommand, cast its Object to a reply type, change the cached lists and then raise a
 * CSystemEventManager event so listeners can read the new state. Each full-list request is sent
 * only until its reply has been applied once, because the list handlers set a flag that nothing
 * here resets; after that, changes come through the add, delete and update handlers. Entries are
 * matched by league ID throughout, and the remaining methods turn favour, hatred and login times
 * into config-driven states and display text.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using HeroEraProto;
using Sellelio.Unity.Net.Client;
using UnityEngine;
using System.Collections;

/// <summary>
/// The base class is used as a MonoBehaviour, which the unqualified IsInvoking, InvokeRepeating and
/// StartCoroutine calls further down depend on.
/// </summary>
public class FriendDataManager : MonoSingleton<FriendDataManager>
{
    /// <summary>
    /// Set by InitFriendData and never set back to false in this class, so RequstFriendList sends
    /// its request only until the first friend-list reply has been applied.
    /// </summary>
    private bool requstedFriendList;
    /// <summary>
    /// League IDs that hold today's gift state. The Get...Num methods turn membership into 0 or 1,
    /// and the Get...Total methods count entries. InitFriendData replaces these references with the
    /// reply's lists, and ClearPresentAndFetch empties them at the day boundary.
    /// </summary>
    public List<int> canFetchList = new List<int>();
    public List<int> hadFetchList = new List<int>();
    public List<int> presentList = new List<int>();
    /// <summary>
    /// Both come from the enemy-list reply. GetRevengeLimit adds buyAddRevengeNum_ to the base
    /// value of config attribute 13.
    /// </summary>
    public int revengeTotalNum_;
    public int buyAddRevengeNum_;
    /// <summary>
    /// Sorted after a full load and after update-adds. UPDATE replacements swap entries in place
    /// without sorting again.
    /// </summary>
    public List<CFriend> friendList_ = new List<CFriend>();

    private bool requstedEnemyList;
    /// <summary>
    /// The last enemy received by InitAddEnemy. It is not inserted into enemyList_.
    /// </summary>
    public EnemyInfoProp addEnemyInfo_;
    public List<CEnemy> enemyList_ = new List<CEnemy>();

    private bool requstedBlackList;
    /// <summary>
    /// The last blocked entry from InitAddBlackList. It is kept even when that league was already
    /// in blackList_.
    /// </summary>
    public BlackInfoProp addBlackInfo_;
    public List<CBlackList> blackList_ = new List<CBlackList>();

    /// <summary>
    /// Count of pending incoming applications. It is set from ReqNumReturn, or recounted from
    /// omApplyList after each change to that list.
    /// </summary>
    public int applyNum_;
    private bool requstedApplyList;
    /// <summary>
    /// omApplyList takes req_info and REQ_TYPE_FROM entries whose pass_time is 0. moApplyList takes
    /// req_to_info and REQ_TYPE_TO entries. IsInApplyFriend looks in both.
    /// </summary>
    public List<CPlayer> omApplyList = new List<CPlayer>();
    public List<CPlayer> moApplyList = new List<CPlayer>();

    /// <summary>
    /// InitQueryPlayerData clears it and then adds one player, so it holds at most the latest
    /// search result.
    /// </summary>
    public List<CPlayer> queryList_ = new List<CPlayer>();

    /// <summary>
    /// Detail replies keyed by league ID. The first reply for an ID is kept, and later ones for
    /// that ID are ignored until ClearLeagueInfo empties the cache.
    /// </summary>
    private Dictionary<int, LeagueInfoProp> dictLeagueFriendInfo
        = new Dictionary<int, LeagueInfoProp>();

    /// <summary>
    /// A single pending callback for ReqFormation. A second request made before the reply replaces
    /// the first callback.
    /// </summary>
    private Action<LeagueInfoProp> recallLeagueInfoProp;

    /// <summary>
    /// A copy of the last delete reply. InitUpdateFriendInfo also passes it as the argument of its
    /// delete event.
    /// </summary>
    public DeleteReturn deleLeagueInfo_;

    /// <summary>
    /// Copies of the last gift and fetch replies, carried as event arguments.
    /// </summary>
    public ReqPresentReturn presentReturn;
    public ReqFetchReturn fetchReturn;
    /// <summary>
    /// Only the latest buy reply is kept, so GetBuyAddEnemyLimit and GetBuyRevengeNum answer only
    /// for the type bought last.
    /// </summary>
    private ReqBuyMaxLimitReturn buyMaxLimitReturn;

    
    /// <summary>
    /// Rebuilds friendList_ from a full reply. Old entries are cleared, not merged, and the three
    /// gift lists are taken from the same reply so they match the friends.
    /// </summary>
    private void InitFriendData(ProtobufCommand comm)
    {
        this.requstedFriendList = true;
        this.friendList_.Clear();
        // The as-cast gives null for any other object type, and the field reads below would then
        // throw. Every handler in this class relies on the command carrying its own reply type.
        FriendListReturn data = comm.Object as FriendListReturn;
        // These assign the reply's own list objects. The Add calls in the gift handlers later grow
        // them in place.
        this.canFetchList      = data.can_fetch_list;
        this.hadFetchList      = data.had_fetch_list;
        this.presentList       = data.present_list;

        for (int i = 0; i < data.friend_info.Count; i++)
        {
            this.friendList_.Add(new CFriend(data.friend_info[i]));
        }

        this.friendList_.Sort();
        // Raised after the sort with no argument, so listeners read friendList_ in its sorted
        // order.
        CSystemEventManager.Invoke(ESystemEventType.EN_FRIEND_LIST_UPDATE, null);
    }

    
    public void RequstFriendList()
    {
        // Once InitFriendData has run, this returns without sending. Later friend changes come
        // through the update, favour and gift handlers instead.
        if (this.requstedFriendList)  
            return;
        
        // Uses the cooldown-sending variant with 3f and the CmdRootType and CmdMainType enums. The
        // one-off action requests instead call SendMessage with raw ushort IDs.
        NetworkManager.Instance().SendMessageWithCD<ReqFriendList>(
                new ReqFriendList(), cmd.CmdRootType.CMD_ROOT_FRIEND,
                cmd.CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER,
                3f, null, default(cmd.CmdMainType), false, false);
    }

    /// <summary>
    /// Returns 1 when the league ID is in canFetchList and 0 otherwise. For example, a list of {5,
    /// 9} gives 1 for 9 and 0 for 3. A null or empty list gives 0 instead of throwing.
    /// </summary>
    public int GetCanFetchNum(int leagueID)
    {
        if (this.canFetchList == null || this.canFetchList.Count == 0)
        {
            return 0;
        }

        if (!this.canFetchList.Contains(leagueID))
        {
            return 0;
        }

        return 1;
    }

    /// <summary>
    /// The same 0/1 membership test as GetCanFetchNum, applied to hadFetchList.
    /// </summary>
    public int GetHadFetchNum(int leagueID)
    {
        if (this.hadFetchList == null || this.hadFetchList.Count == 0)
        {
            return 0;
        }
        
        if (!this.hadFetchList.Contains(leagueID))
        {
            return 0;
        }

        return 1;
    }

    /// <summary>
    /// The same 0/1 test applied to presentList, which InitDonatedVitality grows on each present.
    /// </summary>
    public int GetPresentNum(int leagueID)
    {
        if (this.presentList == null || this.presentList.Count == 0)
        {
            return 0;
        }
        
        if (!this.presentList.Contains(leagueID))
        {
            return 0;
        }

        return 1;
    }

    /// <summary>
    /// The size of presentList, or 0 when it is null. GetDonateVitalityState compares this count to
    /// config attribute 6.
    /// </summary>
    public int GetPresentTotal()
    {
        if (presentList == null || presentList.Count == 0)
            return 0;

        return presentList.Count;
    }

    /// <summary>
    /// GetVitalityState compares this count to config attribute 8. A null list counts as 0.
    /// </summary>
    public int GetHadFetchTotal()
    {
        if (hadFetchList == null || hadFetchList.Count == 0)
            return 0;

        return hadFetchList.Count;
    }

    /// <summary>
    /// The size of canFetchList, or 0 when it is null.
    /// </summary>
    public int GetCanFetchTotal()
    {
        if (canFetchList == null || canFetchList.Count == 0)
            return 0;

        return canFetchList.Count;
    }
   
    /// <summary>
    /// Rebuilds enemyList_ from a full reply and takes both revenge numbers from it. The list is
    /// cleared first, so enemies missing from the reply disappear.
    /// </summary>
    private void InitEnemyData(ProtobufCommand comm)
    {
        this.requstedEnemyList = true;
        this.enemyList_.Clear();
        EnemyListReturn data = comm.Object as EnemyListReturn;

        this.revengeTotalNum_       = data.revenge_total;
        this.buyAddRevengeNum_      = data.buy_revenge_num;

        for (int i = 0; i < data.enemy_info.Count; i++)
        {
            this.enemyList_.Add(new CEnemy(data.enemy_info[i]));
        }

        this.enemyList_.Sort();
        CSystemEventManager.Invoke(ESystemEventType.EN_ENEMY_LIST_UPDATE, null);
    }


    /// <summary>
    /// Skips sending once InitEnemyData has set the flag.
    /// </summary>
    public void RequstEnemyList()
    {
        if (this.requstedEnemyList)
            return;

        NetworkManager.Instance().SendMessageWithCD<ReqEnemyList>(new ReqEnemyList(),
                cmd.CmdRootType.CMD_ROOT_FRIEND,
                cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN,
                3f, null, default(cmd.CmdMainType), true, false);
    }

    /// <summary>
    /// Stores the reply's enemy info and raises the add event with its league ID as the argument.
    /// enemyList_ itself is left as it is.
    /// </summary>
    private void InitAddEnemy(ProtobufCommand comm)
    {
        var data   = comm.Object as AddEnemyReturn;
        addEnemyInfo_     = data.enemy_info;
        CSystemEventManager.Invoke(ESystemEventType.EN_ADD_ENEMY_EVENT, addEnemyInfo_.league_id);
    }

    /// <summary>
    /// Sends ReqAddEnemy with the given ID. No check against enemyList_ or its limit is made here.
    /// </summary>
    public void RequestAddEnemy(int enemyLeagueId)
    {
        ReqAddEnemy addEnemyReq = new ReqAddEnemy();
        addEnemyReq.league_id = enemyLeagueId;
        NetworkManager.Instance().SendMessage<ReqAddEnemy>(addEnemyReq, 
            (ushort)9, 
            (ushort)9, null, default(cmd.CmdMainType), true, false);
    }

    /// <summary>
    /// Rebuilds blackList_ from a full reply, sorts it, then raises the list-update event.
    /// </summary>
    private void InitBlackListData(ProtobufCommand comm)
    {
        this.requstedBlackList = true;
        this.blackList_.Clear();
        BlackListReturn data = comm.Object as BlackListReturn;
        for (int i = 0; i < data.black_info.Count; i++)
        {
            this.blackList_.Add(new CBlackList(data.black_info[i]));
        }
        this.blackList_.Sort();
        CSystemEventManager.Invoke(ESystemEventType.EN_BLACK_LIST_UPDATE, null);
    }

    /// <summary>
    /// Skips sending once InitBlackListData has set the flag.
    /// </summary>
    public void RequstBlackList()
    {
        if (this.requstedBlackList)
            return;

        NetworkManager.Instance().SendMessageWithCD<ReqBlackList>(new ReqBlackList(),
                cmd.CmdRootType.CMD_ROOT_FRIEND,
                cmd.CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME,
                3f, null, default(cmd.CmdMainType), false, false);
    }

    /// <summary>
    /// Adds the blocked league only when GetBlackInfo doesn't already find it, so a repeated reply
    /// still leaves one entry. The list is re-sorted either way.
    /// </summary>
    private void InitAddBlackList(ProtobufCommand comm)
    {
        AddBlackReturn data = comm.Object as AddBlackReturn;
        this.addBlackInfo_ = data.black_info;

        if (this.GetBlackInfo(data.black_info.league_id) == null)
            this.blackList_.Add(new CBlackList(data.black_info));

        this.blackList_.Sort();
        CSystemEventManager.Invoke(ESystemEventType.EN_ADD_BLACK_LIST_EVENT, addBlackInfo_.league_id);
    }

    /// <summary>
    /// Sends ReqAddBlack with the ID. This method doesn't touch blackList_.
    /// </summary>
    public void RequstAddBlackList(int blackLeagueId)
    {
        ReqAddBlack addBlackReq = new ReqAddBlack();
        addBlackReq.league_id = blackLeagueId;
        NetworkManager.Instance().SendMessage<ReqAddBlack>(addBlackReq, 
            (ushort)9, 
            (ushort)10, null, default(cmd.CmdMainType), true, false);
    }

    /// <summary>
    /// Takes the server's count as it is. The next recount of omApplyList overwrites it.
    /// </summary>
    private void InitApplyNum(ProtobufCommand comm)
    {
        ReqNumReturn data   = comm.Object as ReqNumReturn;
        applyNum_           = data.req_num;

        CheckFriendTipCondition();
    }

    /// <summary>
    /// Shows the tip only when at least one application was accepted, passing sucNum as the format
    /// argument. The apply lists are not changed here.
    /// </summary>
    private void AgreeAll(ProtobufCommand comm)
    {
        AgreeAllAppReturn data  = comm.Object as AgreeAllAppReturn;
        int sucNum              = data.nSucNum;

        if (sucNum == 0)
            return;

        UITipManager.Instance().ShowTipByID(1628, null, Config.instance.GetTextById(48657), 
            string.Empty, sucNum);
    }
    

    /// <summary>
    /// Rebuilds omApplyList from req_info and appends req_to_info to moApplyList. For example,
    /// pass_time values of 0, 120 and 0 give two incoming entries and an applyNum_ of 2.
    /// </summary>
    private void InitApplyPlayerData(ProtobufCommand comm)
    {
        this.requstedApplyList = true;
        this.omApplyList.Clear();
        ReqListReturn data = comm.Object as ReqListReturn;
        for (int i = 0; i < data.req_info.Count; i++)
        {
			// InitUpdateApplyInfo later drops incoming entries whose pass_time turns above 0 or to
			// -1.
			if(data.req_info[i].pass_time == 0)
			{
				omApplyList.Add (new CPlayer (data.req_info [i]));
			}
        }

        for (int i = 0; i < data.req_to_info.Count; i++)
        {
            moApplyList.Add(new CPlayer(data.req_to_info[i]));
        }

        omApplyList.Sort();
        moApplyList.Sort();

        // applyNum_ counts only the filtered incoming list, not moApplyList.
        applyNum_ = omApplyList.Count;
        this.CheckFriendTipCondition();
        CSystemEventManager.Invoke(ESystemEventType.EN_CANAPPLY_LIST_UPDATE, null);
    }


    /// <summary>
    /// Skips sending once InitApplyPlayerData has set the flag.
    /// </summary>
    public void RequstApplyList()
    {
        if (this.requstedApplyList)
            return;

        NetworkManager.Instance().SendMessageWithCD<ReqRequestList>(
            new ReqRequestList(), cmd.CmdRootType.CMD_ROOT_FRIEND,
            cmd.CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM,
            3f, null, default(cmd.CmdMainType), false, false);
    }

    /// <summary>
    /// Sends the answer for one incoming application. This method does not change omApplyList.
    /// </summary>
    public void RequstReplyInviteFriend(int intviteLeagueId, ReplyType eReply)
    {
        ReqReplyBecomeFriend replyInviteReq = new ReqReplyBecomeFriend();
        replyInviteReq.league_id = intviteLeagueId;
        replyInviteReq.reply = eReply;
        NetworkManager.Instance().SendMessage<ReqReplyBecomeFriend>(replyInviteReq, 
            (ushort)9, 
            (ushort)8, null, default(cmd.CmdMainType), false, false);
    }

    /// <summary>
    /// Sends a single request with no league ID. Nothing is changed locally here.
    /// </summary>
    public void RequstAgreeAll()
    {
        ReqAgreeAllApp   agreeAllAppReq   =   new ReqAgreeAllApp();
        NetworkManager.Instance().SendMessage<ReqAgreeAllApp>(agreeAllAppReq, 
            (ushort)9, 
            (ushort)21, null, default(cmd.CmdMainType), true, false);
    }

    /// <summary>
    /// The checks run in order: full friend list, then a pending application in either direction,
    /// then already a friend. The first that holds shows its popup and stops the send, so a full
    /// list hides the other two messages.
    /// </summary>
    public void RequstInviteFriend(int leagueId)
    {
        // Full means friendList_.Count has reached GetMaxLimit(EN_FRIEND).
        if (this.IsFriendListFull())
        {
            UITipManager.Instance().ShowPopupsById(37009);
            return;
        }

        if (this.IsInApplyFriend(leagueId))
        {
            UITipManager.Instance().ShowPopupsById(1624);
            return;
        }

        if (this.IsFriend(leagueId))
        {
            UITipManager.Instance().ShowPopupsById(1602);
            return;
        }
        
        ReqBecomeFriend inviteFriendReq = new ReqBecomeFriend();
        inviteFriendReq.league_id = leagueId;

        NetworkManager.Instance().SendMessage<ReqBecomeFriend>(inviteFriendReq, 
            (ushort)9, 
            (ushort)7, null, default(cmd.CmdMainType), false, false);
    }


    /// <summary>
    /// Replaces queryList_ with the single player from the reply, with no merge with earlier
    /// searches.
    /// </summary>
    private void InitQueryPlayerData(ProtobufCommand comm)
    {
        this.queryList_.Clear();
        FindFriendReturn data = comm.Object as FindFriendReturn;
        ReqInfoProp info = data.find_info;
        this.queryList_.Add(new CPlayer(info));
        CSystemEventManager.Invoke(ESystemEventType.EN_QUERY_PLAYER_INFO, null);
        Logger.Log("[SC]查找返回(ID)" + info.league_id + ", (Name)" + info.league_name);
    }
    
    /// <summary>
    /// A string of digits within the int range is sent as an ID with no name; anything else, an
    /// empty string among it, is sent as a name with ID 0.
    /// </summary>
    public void RequstQueryList(string inputStr)
    {
        ReqFindFriend query = new ReqFindFriend();
        int id;
        // The regex rejects signs and spaces that int.TryParse would accept, so "-5" or " 7" go as
        // names. TryParse then rejects digit strings that overflow, so "3000000000" also goes as a
        // name. A null inputStr makes Regex.IsMatch throw.
        if (Regex.IsMatch(inputStr, "^[0-9]*$") && int.TryParse(inputStr, out id))
        {
            // league_name is left unset on the ID path.
            query.league_id     = id;
        }
        else
        {
            query.league_id     = 0;
            query.league_name   = inputStr;
        }
        // Sent through the same cooldown variant as the list requests.
        NetworkManager.Instance().SendMessageWithCD<ReqFindFriend>(query,
            cmd.CmdRootType.CMD_ROOT_FRIEND, 
            cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGINONLY,
            3f, null, default(cmd.CmdMainType), true, false);
        Logger.Log("[CS]查找:" + inputStr + "(ID)" + query.league_id + ", (Name)" + 
                   query.league_name);
    }

    /// <summary>
    /// Builds its own DeleteReturn holding only del_type and league_id. It removes that ID from
    /// both apply lists and from the list that del_type picks, then raises the delete event with
    /// the copy.
    /// </summary>
    private void InitDeleteLeague(ProtobufCommand comm)
    {
        DeleteReturn data   = comm.Object as DeleteReturn;
        deleLeagueInfo_ = new HeroEraProto.DeleteReturn();
        deleLeagueInfo_.del_type = data.del_type;
        deleLeagueInfo_.league_id = data.league_id;
        this.RemoveMOApplyInfo(deleLeagueInfo_.league_id);
        // RemoveOMApplyInfo also recounts applyNum_ as part of this step.
        this.RemoveOMApplyInfo(deleLeagueInfo_.league_id);
        this.RemoveLeagueInfo(deleLeagueInfo_.league_id, deleLeagueInfo_.del_type);
        CSystemEventManager.Invoke(ESystemEventType.EN_DELETE_LEAGUE, deleLeagueInfo_);

        Logger.Log("[SC]删除返回(ID)" + data.league_id);
    }

    /// <summary>
    /// Sends the delete request and logs it. No local list is changed here.
    /// </summary>
    public void RequstDeleteLeague(FriendType type, int deleteLeagueId)
    {
        ReqDelete deleteLeagueReq = new ReqDelete();
        deleteLeagueReq.del_type = type;
        deleteLeagueReq.league_id = deleteLeagueId;
        NetworkManager.Instance().SendMessage<ReqDelete>(deleteLeagueReq, (ushort)9, (ushort)11, null, default(cmd.CmdMainType), true, false);
        Logger.Log("[CS]请求删除(ID)" + deleteLeagueId);
    }

    /// <summary>
    /// Records a gift reply and updates gift state for a league in friendList_, with gift_type
    /// choosing which list grows.
    /// </summary>
    private void InitDonatedVitality(ProtobufCommand comm)
    {
        ReqPresentReturn data       = comm.Object as ReqPresentReturn;
        // Copies the four reply fields into a new object kept in presentReturn, which the
        // CDN-fetch and present events carry.
        presentReturn               = new ReqPresentReturn();
        presentReturn.gift_type     = data.gift_type;
        presentReturn.update_type   = data.update_type;
        presentReturn.league_id     = data.league_id;
        presentReturn.add_like_lvl  = data.add_like_lvl;

        // A league not in friendList_ ends the handler here. presentReturn has already been
        // replaced, but no list changes, event or log follow.
        CFriend friend  = this.GetFriendInfo(data.league_id);

        if (friend == null)
            return;

        // Gift types not listed in the switch skip straight to the log.
        switch (data.gift_type)
        {
            case GiftType.GIFT_TYPE_CDN_FETCH:
            {
                // Each case adds the ID only if it is absent, so repeated replies don't grow the
                // lists.
                if (!this.canFetchList.Contains(friend.iLeagueId_))
                    this.canFetchList.Add(friend.iLeagueId_);

                CSystemEventManager.Invoke(ESystemEventType.EN_CDN_FETCH_UPDATE, presentReturn);
                break;
            }
            case GiftType.GIFT_TYPE_HAD_FETCH:
            {
                if (!this.hadFetchList.Contains(friend.iLeagueId_))
                    this.hadFetchList.Add(friend.iLeagueId_);

                CSystemEventManager.Invoke(ESystemEventType.EN_GET_VITALITY_EVENT, null);
                break;
            }

            case GiftType.GIFT_TYPE_PRESENT:
            {
                // Adds rather than sets: a favour of 40 with add_like_lvl 5 becomes 45.
                // InitLikeLevel, by contrast, writes an absolute value.
                friend.iFavour_ += data.add_like_lvl;

                // data.league_id equals friend.iLeagueId_ here, because the lookup above matched
                // on it.
                if (!this.presentList.Contains(data.league_id))
                    this.presentList.Add(data.league_id);

                CSystemEventManager.Invoke(ESystemEventType.EN_PRESENT_UPDATE, presentReturn);
                break;
            }
        }
        
        Logger.Log("[SC]增元气返回(ID)" + data.league_id + ", (LikeLV)" + data.add_like_lvl + 
                   ", (UpdateType)" + data.update_type + ", (GiftType)" + data.gift_type);
    }

    /// <summary>
    /// Sends ReqPresent with the ID and logs it. No local state changes here.
    /// </summary>
    public void RequstDonatedVitality(int leagueId)
    {
        ReqPresent donateReq = new ReqPresent();
        donateReq.league_id = leagueId;
        NetworkManager.Instance().SendMessage<ReqPresent>(donateReq, (ushort)9, (ushort)12, null, default(cmd.CmdMainType), true, false);
        Logger.Log("[CS]增元气(ID)" + leagueId);
    }

    /// <summary>
    /// Keeps only league_id in fetchReturn and marks the ID as fetched. Unlike InitDonatedVitality,
    /// it doesn't require the league to be a friend.
    /// </summary>
    private void InitGetVitality(ProtobufCommand comm)
    {
        ReqFetchReturn data                 = comm.Object as ReqFetchReturn;
        fetchReturn                         = new ReqFetchReturn();
        fetchReturn.league_id = data.league_id;
        if (!this.hadFetchList.Contains(data.league_id))
        {
            hadFetchList.Add(data.league_id);
        }

        CSystemEventManager.Invoke(ESystemEventType.EN_GET_VITALITY_EVENT, fetchReturn);
        Logger.Log("[SC]领元气返回(ID)" + data.league_id);
    }

    public void RequstGetVitality(int leagueId)
    {
        ReqFetch getReq     = new ReqFetch();
        getReq.league_id    = leagueId;
        NetworkManager.Instance().SendMessage<ReqFetch>(getReq, (ushort)9, (ushort)13, null, default(cmd.CmdMainType), true, false);
        Logger.Log("[CS]领元气(ID)" + leagueId);
    }

    /// <summary>
    /// Stores the bought type and count. The readers check buy_type, so a later purchase of the
    /// other type hides this count.
    /// </summary>
    private void InitBuyMaxLimit(ProtobufCommand comm)
    {
        ReqBuyMaxLimitReturn data       = comm.Object as ReqBuyMaxLimitReturn;
        this.buyMaxLimitReturn          = new ReqBuyMaxLimitReturn();
        this.buyMaxLimitReturn.buy_type = data.buy_type;
        this.buyMaxLimitReturn.buy_num = data.buy_num;
        CSystemEventManager.Invoke(ESystemEventType.EN_BUY_MAX_LIMIT_EVENT, null);

        Logger.Log("[SC]购买上限返回(Type)" + data.buy_type + ", (Num)" + data.buy_num);
    }

    public void RequstBuyMaxLimit(BuyType type)
    {
        ReqBuyMaxLimit buyLimitReq  = new ReqBuyMaxLimit();
        buyLimitReq.buy_type        = type;
        NetworkManager.Instance().SendMessage<ReqBuyMaxLimit>(buyLimitReq, 
            (ushort)9, (ushort)14, null, default(cmd.CmdMainType), true, false);

        Logger.Log("[CS]购买上限(Type)" + type);
    }

    /// <summary>
    /// Applies incremental friend changes keyed by league ID. A null list returns before anything
    /// else, including the log.
    /// </summary>
    private void InitUpdateFriendInfo(ProtobufCommand comm)
    {
        UpdateFriendInfoReturn data         = comm.Object as UpdateFriendInfoReturn;
        List<FriendInfoProp> infoLst = data.friend_info;
        if (infoLst == null)
            return;
        switch (data.type)
        {
            // Adds only IDs that are not already present, then re-sorts once after the loop.
            case UpdateType.UPDATE_REQ_TYPE_ADD:
            {
                for (int i = 0; i < infoLst.Count; i++)
                {
                    CFriend frdFd = this.GetFriendInfo(infoLst[i].league_id);

                    if (null != frdFd)
                        continue;

                    friendList_.Add(new CFriend(infoLst[i]));
                }
                friendList_.Sort();
                CSystemEventManager.Invoke(ESystemEventType.EN_FRIEND_LIST_UPDATE, null);
                break;
            }
            // CLEAR changes nothing and raises no event.
            case UpdateType.UPDATE_REQ_TYPE_CLEAR:
                break;
            // Each known friend is removed from moApplyList and friendList_. Unknown IDs are
            // skipped.
            case UpdateType.UPDATE_REQ_TYPE_DELETE:
            {
                for (int i = 0; i < infoLst.Count; i++)
                {
                    CFriend frdFd = this.GetFriendInfo(infoLst[i].league_id);

                    if (frdFd == null)
                        continue;

                    this.RemoveMOApplyInfo(infoLst[i].league_id);
                    this.RemoveLeagueInfo(infoLst[i].league_id, FriendType.FRIEND_TYPE_FRIEND);
                }
                // The argument is deleLeagueInfo_ as InitDeleteLeague last left it, or null if
                // that never ran. This branch does not change it.
                CSystemEventManager.Invoke(ESystemEventType.EN_DELETE_LEAGUE, deleLeagueInfo_);
                break;
            }
            // Builds a CFriend from the new info together with the old entry, then swaps it in
            // through UpdateFriendInfo.
            case UpdateType.UPDATE_REQ_TYPE_UPDATE:
            {
                for (int i = 0; i < infoLst.Count; i++)
                {
                    CFriend frdFd = this.GetFriendInfo(infoLst[i].league_id);

                    if (frdFd == null)
                        continue;

                    this.UpdateFriendInfo(new CFriend(infoLst[i], frdFd));
                }
                CSystemEventManager.Invoke(ESystemEventType.EN_FRIEND_LIST_UPDATE, null);
                break;
            }
        }

        Logger.Log("[SC]更新好友(Type)" + data.type + ", (Count)" + infoLst.Count + ")");
    }


    /// <summary>
    /// Applies incremental application changes. req_type FROM works on omApplyList and TO on
    /// moApplyList, while data.type chooses add, delete or update.
    /// </summary>
    private void InitUpdateApplyInfo(ProtobufCommand comm)
    {
        UpdateReqInfo       data    = comm.Object as UpdateReqInfo;
        List<ReqInfoProp>   infoLst = data.info;
        switch (data.type)
        {
            case UpdateType.UPDATE_REQ_TYPE_ADD:
            {
                // Duplicate IDs are skipped, then applyNum_ is recounted before the event.
                if (data.req_type == ReqType.REQ_TYPE_FROM)
                {
                    for (int i = 0; i < infoLst.Count; i++)
                    {
                        CPlayer applyInfo_OM = GetOMApplyInfo(infoLst[i].league_id);

                        if (applyInfo_OM != null)
                            continue;

                        omApplyList.Add(new CPlayer(infoLst[i]));
                    }

                    this.applyNum_ = omApplyList.Count;
                    this.CheckFriendTipCondition();
                    CSystemEventManager.Invoke(ESystemEventType.EN_CANAPPLY_LIST_UPDATE, null);
                }
                else if (data.req_type == ReqType.REQ_TYPE_TO)
                {
                    for (int i = 0; i < infoLst.Count; i++)
                    {
                        // IDs already in moApplyList are skipped, so the blacklist removal below
                        // runs only for newly added entries.
                        CPlayer applyInfo_MO = GetMOApplyInfo(infoLst[i].league_id);

                        if (applyInfo_MO != null)
                            continue;

                        moApplyList.Add(new CPlayer(infoLst[i]));
                        // 如果这个人已经添加了黑名单 再添加好友申请的时候需要将其从黑名单移除
                        if (GetBlackInfo(infoLst[i].league_id) != null)
                        {
                            this.RemoveLeagueInfo(infoLst[i].league_id, FriendType.FRIEND_TYPE_BLACK);
                        }
                    }
                }
                break;
            }
            // CLEAR changes nothing here, though the FROM event after the switch still fires.
            case UpdateType.UPDATE_REQ_TYPE_CLEAR:
                break;
            case UpdateType.UPDATE_REQ_TYPE_DELETE:
            {
                // A FROM delete removes the ID from both lists, not only from omApplyList.
                if (data.req_type == ReqType.REQ_TYPE_FROM)
                {
                    for (int i = 0; i < infoLst.Count; i++)
                    {
                        CPlayer applyInfo_OM = GetOMApplyInfo(infoLst[i].league_id);

                        if (applyInfo_OM != null)
                            this.RemoveOMApplyInfo(applyInfo_OM.iLeagueId_);

                        CPlayer applyInfo_MO = GetMOApplyInfo(infoLst[i].league_id);

                        if (applyInfo_MO != null)
                            this.RemoveMOApplyInfo(applyInfo_MO.iLeagueId_);
                    }
                    // Recounted again after the loop. RemoveOMApplyInfo has already recounted
                    // after each removal.
                    applyNum_ = omApplyList.Count;
                    CheckFriendTipCondition();
                    CSystemEventManager.Invoke(ESystemEventType.EN_APPLY_AGREE_OR_CONFUSE, null);
                }
                else if (data.req_type == ReqType.REQ_TYPE_TO)
                {
                    // A TO delete touches only moApplyList and raises no event of its own.
                    for (int i = 0; i < infoLst.Count; i++)
                    {
                        CPlayer applyInfo_MO = GetMOApplyInfo(infoLst[i].league_id);

                        if (applyInfo_MO == null)
                            continue;

                        this.RemoveMOApplyInfo(applyInfo_MO.iLeagueId_);
                    }
                }
                break;
            }
            case UpdateType.UPDATE_REQ_TYPE_UPDATE:
            {
                if (data.req_type == ReqType.REQ_TYPE_FROM)
                {
                    for (int i = 0; i < infoLst.Count; i++)
                    {
                        CPlayer applyInfo = GetOMApplyInfo(infoLst[i].league_id);

                        if (applyInfo == null)
                            continue;

                        // The entry is replaced first and then removed when pass_time is above 0
                        // or exactly -1. For example, pass_time 0 stays, 30 and -1 go, and -2
                        // stays.
                        this.UpdateOMApplyInfo(new CPlayer(infoLst[i]));
                        Logger.Log("PassTime:" + infoLst[i].pass_time);

                        if (infoLst[i].pass_time > 0 || infoLst[i].pass_time == -1)
                        {
                            RemoveOMApplyInfo(infoLst[i].league_id);
                            // Raised once for each removed entry, so a reply with several removals
                            // fires it several times.
                            CSystemEventManager.Invoke(ESystemEventType.EN_APPLY_AGREE_OR_CONFUSE, null);
                        }
                    }


                }
                else if (data.req_type == ReqType.REQ_TYPE_TO)
                {

                    for (int i = 0; i < infoLst.Count; i++)
                    {
                        CPlayer applyInfo_MO = GetMOApplyInfo(infoLst[i].league_id);

                        if (applyInfo_MO == null)
                            continue;

                        // TO updates only replace existing entries. Unknown IDs are ignored.
                        this.UpdateMOApplyInfo(new CPlayer(infoLst[i]));
                    }
                }
                break;
            }
        }

        // Every FROM reply ends with this event whatever data.type was. None of the TO branches
        // raises an event.
        if (data.req_type == ReqType.REQ_TYPE_FROM)
        {
            CSystemEventManager.Invoke(ESystemEventType.EN_CANAPPLY_LIST_UPDATE, null);
        }

        Logger.Log("[SC]更新好友申请(" + infoLst.Count + "), (type)" + data.type + ", (ReqType)" + data.req_type);
    }


    /// <summary>
    /// The friendship point balance, set from server replies and lowered by CostFriendShip.
    /// </summary>
    private int _friendShip;

    public int FriendShip
    {
        get { return _friendShip; }
        set { _friendShip = value; }
    }

    /// <summary>
    /// Returns the balance minus value. If that would go below 0, a popup shows and the negative
    /// result is returned without changing the balance. For example, 50 minus 20 stores and returns
    /// 30, while 10 minus 20 returns -10 and keeps 10. A result of exactly 0 is accepted.
    /// </summary>
    public int CostFriendShip(int value)
    {
        int result = _friendShip - value;

        if (result < 0)
        {
            UITipManager.Instance().ShowPopupsById(20001);
            return result;
        }

        _friendShip = result;
        return result;
    }

    /// <summary>
    /// Sets the balance from UpdateFriendPoint and raises the tip event, not EN_FRIEND_SHIP.
    /// </summary>
    private void InitFriendShip(ProtobufCommand comm)
    {
        UpdateFriendPoint updateFrdPointTcs = comm.Object as UpdateFriendPoint;
        this.FriendShip = updateFrdPointTcs.value;
        CSystemEventManager.Invoke(ESystemEventType.EN_MODEL_TIP_INFORM, null);
    }

    /// <summary>
    /// Does the same as InitFriendShip for UpdateFriendPointToC, but any exception is logged
    /// instead of thrown. If reading the reply fails, for example on a null from the as-cast, the
    /// balance is left unchanged.
    /// </summary>
    private void UpdateFriendShip(ProtobufCommand comm)
    {
        try
        {
            UpdateFriendPointToC updateFrdPointTcs  = comm.Object as UpdateFriendPointToC;
            this.FriendShip                         = updateFrdPointTcs.point;
            CSystemEventManager.Invoke(ESystemEventType.EN_FRIEND_SHIP, null);
        }
        catch (Exception e)
        {
            Logger.LogException(e);
        }
    }
    
    /// <summary>
    /// Writes the favour value directly onto every friend with that ID. The event fires even when
    /// none matches.
    /// </summary>
    private void InitLikeLevel(ProtobufCommand comm)
    {
        UpdateLikeLev updateLikeLev = comm.Object as UpdateLikeLev;

        for (int i = 0; i < this.friendList_.Count; i++)
        {
            if (this.friendList_[i].iLeagueId_ == updateLikeLev.league_id)
            {
                this.friendList_[i].iFavour_ = updateLikeLev.value;
            }
        }
        CSystemEventManager.Invoke(ESystemEventType.EN_FRIEND_FAVOUR_UPDATE, null);
        Logger.Log("[SC]好感度" + updateLikeLev.value);
    }

    /// <summary>
    /// Hands the detail to the stored callback first, then caches it if the ID is new.
    /// </summary>
    private void InitFormation(ProtobufCommand comm)
    {
        LookDetailInfoReturn data = comm.Object as LookDetailInfoReturn;

        if (recallLeagueInfoProp != null)
        {
            recallLeagueInfoProp(data.info);
        }

        if (!dictLeagueFriendInfo.ContainsKey(data.info.league_id))
        {
            dictLeagueFriendInfo.Add(data.info.league_id, data.info);
        }
    }

    /// <summary>
    /// A cached ID calls recall at once and sends nothing. Otherwise recall is stored, and
    /// InitFormation invokes it with the reply.
    /// </summary>
    public void ReqFormation(int leagueID,string name,Action<LeagueInfoProp> recall)
    {
        if (dictLeagueFriendInfo.ContainsKey(leagueID))
        {
            if (recall != null)
                recall(dictLeagueFriendInfo[leagueID]);

            return;
        }

        this.recallLeagueInfoProp = recall;
        ReqLookDetailInfo req = new ReqLookDetailInfo();
        req.league_id = leagueID;
        req.league_name = name;
        NetworkManager.Instance().SendMessageWithCD<ReqLookDetailInfo>(req,
            cmd.CmdRootType.CMD_ROOT_FRIEND,
            cmd.CmdMainType.ROOTFRIEND_CS_LOOK_DETAIL_INFO,
            3f, null, default(cmd.CmdMainType), true, false);
    }

    /// <summary>
    /// Empties the detail cache, so the next ReqFormation for any ID asks the server again.
    /// </summary>
    public void ClearLeagueInfo()
    {
        dictLeagueFriendInfo.Clear();
    }
    
    public int GetUpAddFriendLimit()
    {
        return 0;
    }

    /// <summary>
    /// Returns buy_num only if the last buy reply was BUY_ENEMY_MAX_LIMIT. No reply yet, or the
    /// other type, gives 0. For example, a last reply of BUY_REVENGE_NUM with 2 gives 0 here and 2
    /// from GetBuyRevengeNum.
    /// </summary>
    public int GetBuyAddEnemyLimit()
    {
        if (this.buyMaxLimitReturn == null)
            return 0;

        if (this.buyMaxLimitReturn.buy_type != BuyType.BUY_ENEMY_MAX_LIMIT)
            return 0;
        
        int buyAddEnemyLimit = this.buyMaxLimitReturn.buy_num;

        return buyAddEnemyLimit;
    }

    /// <summary>
    /// The mirror of GetBuyAddEnemyLimit for BUY_REVENGE_NUM.
    /// </summary>
    public int GetBuyRevengeNum()
    {
        if (this.buyMaxLimitReturn == null)
            return 0;

        if (this.buyMaxLimitReturn.buy_type != BuyType.BUY_REVENGE_NUM)
            return 0;

        return this.buyMaxLimitReturn.buy_num;
    }

    /// <summary>
    /// The revenge count bought plus the base value from config attribute 13. For example, 2 bought
    /// and a base of 5 give 7.
    /// </summary>
    public int GetRevengeLimit()
    {
        return buyAddRevengeNum_ + MonoSingleton<FriendValueConfig>.Instance().GetFriendValueAttribute(13).iParamValue_;
    }

    /// <summary>
    /// The current size of the list for that type. Any other type gives 0.
    /// </summary>
    public int GetCurrentNum(ERelationShipType type)
    {
        switch (type)
        {
            case ERelationShipType.EN_FRIEND: return friendList_.Count;
            case ERelationShipType.EN_ENEMY: return enemyList_.Count;
            case ERelationShipType.EN_BLACKLIST: return blackList_.Count;
        }

        return 0;
    }
    // 获取当前列表的最大上限
    public int GetMaxLimit(ERelationShipType eShipType)
    {
        // Friend and enemy limits come from the player's attribute data. The blacklist and any
        // other type give 0.
        switch (eShipType)
        {
            case ERelationShipType.EN_FRIEND:
                {
                    return MonoSingleton<CPlayerDataManger>.Instance().AttributeData.MaximumContacts;
                }
            case ERelationShipType.EN_ENEMY:
                {
                    return MonoSingleton<CPlayerDataManger>.Instance().AttributeData.MaximumEnemy;
                }
            case ERelationShipType.EN_BLACKLIST:
                return 0; 
        }

        return 0;
    }

    // 计算上次登录时间
    public string GetLoginTime(int utc)
    {
        // -1 returns text 25049 alone, without the text 25010 prefix that every other case uses. 0
        // returns that prefix plus text 25050.
        if (utc == -1)
        {
            return Config.Instance.GetTextById(25049);
        }

        String temp = Config.Instance.GetTextById(25010) + ":";
        if (utc == 0)
        {
            return temp + Config.Instance.GetTextById(25050);
        }

        // Elapsed time is the server's current date minus the login time converted to local time.
        TimeSpan timeCha = MonoSingleton<CGameTimer>.instance.ServerCurDate - 
                            MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(utc);
        // The cast applies to TotalSeconds before the division, so 119 seconds give 1 minute.
        // Under 60 minutes, the minute text shows at least 1: 30 seconds show 1, and a login time
        // ahead of server time, which gives a negative count, also shows 1.
        int minCha = (int)timeCha.TotalSeconds / 60;
        if (minCha < 60)
        {
            return temp + String.Format(Config.Instance.GetTextById(25011), minCha >= 1 ? minCha : 1);
        }

        // From 60 minutes up to under 24 hours, whole hours are shown: 90 minutes give 1 and 150
        // minutes give 2.
        int hourCha = (int)timeCha.TotalSeconds / 3600;
        if (hourCha < 24)
        {
            return temp + String.Format(Config.Instance.GetTextById(25012), hourCha >= 1 ? hourCha: 1);
        }

        // Whole days up to 7 use text 25013 with the count. 8 days and more use text 25050 as the
        // format, the same text shown for utc 0.
        int dayCha = (int)timeCha.TotalSeconds / C_GameTimer.OneDaySeconds;
        return temp + String.Format(dayCha <= 7 ? Config.Instance.GetTextById(25013) : Config.Instance.GetTextById(25050), dayCha);
    }

	//超过一周
	public bool IsOverOneWeek(int utc)
	{
		// -1 counts as not over a week and 0 as over, matching how GetLoginTime treats them.
		// Otherwise only whole days above 7 return true, so a dayCha of exactly 7 is still false.
		if (utc == -1)
		{
			return false;

		}

		if (utc == 0)
		{
			return true;
		}

		TimeSpan timeCha = MonoSingleton<CGameTimer>.instance.ServerCurDate - 
							MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(utc);
		int dayCha = (int)timeCha.TotalSeconds / C_GameTimer.OneDaySeconds;

		if (dayCha > 7 )
		{
			return true;

		}

		return false;
	}

    // 赠送元气状态
    public EDonateVitalityType GetDonateVitalityState(int cur)
    {
        // The checks run in order: total presents against config attribute 6, then cur against
        // config attribute 10. A full daily total therefore wins even when cur is also at its
        // limit.
        int nLimit = MonoSingleton<FriendValueConfig>.Instance().GetFriendValueAttribute(6).iParamValue_;
        if (GetPresentTotal() >= nLimit)
        {
            return EDonateVitalityType.EN_VITALITY_DONATE_TIMES_FULL;
        }
        int nMyLimit = MonoSingleton<FriendValueConfig>.Instance().GetFriendValueAttribute(10).iParamValue_;
        if (cur >= nMyLimit)
        {
            return EDonateVitalityType.EN_VITALITY_DONATE_OVER;
        }
        return EDonateVitalityType.EN_VITALITY_DONATE_AVAILABLE;
    }

    // 领取元气状态
    public EGetVitalityType GetVitalityState(int cur, int maxGet)
    {
        // 领元气的次数>=上限
        int numLimit = MonoSingleton<FriendValueConfig>.Instance().GetFriendValueAttribute(8).iParamValue_;
        // The daily fetch total is checked first. Then a maxGet of 0 gives EN_GRAY before cur is
        // compared, so cur 0 with maxGet 0 is gray rather than over.
        if (GetHadFetchTotal() >= numLimit)
        {
            return EGetVitalityType.EN_VITALITY_GET_TIMES_FULL;
        }
        
        if (maxGet == 0)
        {
            return EGetVitalityType.EN_GRAY;
        }
        
        // 可领取的数量>=上限
        if (cur >= maxGet)
        {
            return EGetVitalityType.EN_VITALITY_GET_OVER;
        }

        return EGetVitalityType.EN_VITALITY_GET_AVAILABLE;
    }

    // 获取当前好感度
    public EFriendFavourType GetFriendFavourState(int cur)
    {
        // Bands come from the iFavourMinLimit_ of FriendConfig attributes 2 to 7, each band
        // running from one minimum up to the next. If attribute 3 has 100 and attribute 4 has 300,
        // a cur of 150 is SECOND. Below attribute 2 gives ZERO, and from attribute 7 up gives
        // NONE. The chain depends on the minimums rising with the index.
        if (cur >= MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(2).iFavourMinLimit_ 
            && cur < MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(3).iFavourMinLimit_)
        {
            return EFriendFavourType.EN_FRIEND_FAVOUR_FIRST;
        }
        else if(cur >= MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(3).iFavourMinLimit_ 
            && cur < MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(4).iFavourMinLimit_)
        {
            return EFriendFavourType.EN_FRIEND_FAVOUR_SECOND;
        }
        else if (cur >= MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(4).iFavourMinLimit_ 
            && cur < MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(5).iFavourMinLimit_)
        {
            return EFriendFavourType.EN_FRIEND_FAVOUR_THIRD;
        }
        else if (cur >= MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(5).iFavourMinLimit_ 
            && cur < MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(6).iFavourMinLimit_)
        {
            return EFriendFavourType.EN_FRIEND_FAVOUR_FOURTH;
        }
        else if (cur >= MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(6).iFavourMinLimit_
            && cur < MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(7).iFavourMinLimit_)
        {
            return EFriendFavourType.EN_FRIEND_FAVOUR_FIFTH;
        }
        else if (cur >= MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(7).iFavourMinLimit_)
        {
            return EFriendFavourType.NONE;
        }
        else 
        {
            return EFriendFavourType.EN_FRIEND_FAVOUR_ZERO;
        }
    }

    
    private bool CanAddEnemy()
    {
        bool hasPass            = false;
        bool hasArena           = false;
        bool hasHaveEnoughPower = false;

        if (!hasPass)
            return false;

        if (!hasArena)
            return false;

        if (!hasHaveEnoughPower)
            return false;

        return true;
    }

    /// <summary>
    /// A linear search returning the first entry with that ID, or null.
    /// </summary>
    public CFriend GetFriendInfo(int leagueId)
    {
        foreach (CFriend info in this.friendList_)
        {
            if (info.iLeagueId_ == leagueId)
            {
                return info;
            }
        }
        return null;
    }

    /// <summary>
    /// Replaces every entry with that ID by the given object. A null argument or an unknown ID
    /// changes nothing, and the list is not re-sorted.
    /// </summary>
    public void UpdateFriendInfo(CFriend info)
    {
        if (info == null)
            return;
       
        for (int i = 0; i < this.friendList_.Count; i++)
        {
            if (friendList_[i].iLeagueId_ == info.iLeagueId_)
                friendList_[i] = info;
        }
    }

    /// <summary>
    /// A linear search of enemyList_ by league ID, returning null when absent.
    /// </summary>
    public CEnemy GetEnemyInfo(int leagueId)
    {
        foreach (CEnemy info in this.enemyList_)
        {
            if (info.iLeagueId_ == leagueId)
            {
                return info;
            }
        }
        return null;
    }

    /// <summary>
    /// A linear search of blackList_. InitAddBlackList and InitUpdateApplyInfo use it to test
    /// whether a league is blocked.
    /// </summary>
    public CBlackList GetBlackInfo(int leagueID)
    {
        foreach (CBlackList info in this.blackList_)
        {
            if (info.iLeagueId_ == leagueID)
            {
                return info;
            }
        }
        return null;
    }

    /// <summary>
    /// Searches queryList_, which holds at most the latest search result.
    /// </summary>
    public CPlayer GetQueryFriendInfo(int leagueId)
    {
        foreach (CPlayer info in this.queryList_)
        {
            if (info.iLeagueId_ == leagueId)
            {
                return info;
            }
        }
        return null;
    }

    /// <summary>
    /// Removes the league ID from the list that fType picks. Types other than friend, enemy and
    /// black change nothing, and no event is raised here, so callers raise their own.
    /// </summary>
    public void RemoveLeagueInfo(int leagueId, FriendType fType)
    {
        switch (fType)
        {
            case FriendType.FRIEND_TYPE_FRIEND:
                {
                    for (int i = 0; i < this.friendList_.Count; i++)
                    {
                        if (friendList_[i].iLeagueId_ != leagueId)
                            continue;

                        this.friendList_.Remove(friendList_[i]);
                    }
                    break;
                }
            case FriendType.FRIEND_TYPE_ENEMY:
                {
                    for (int i = 0; i < this.enemyList_.Count; i++)
                    {
                        if (enemyList_[i].iLeagueId_ != leagueId)
                            continue;

                        this.enemyList_.Remove(enemyList_[i]);
                    }
                    break;
                }
            case FriendType.FRIEND_TYPE_BLACK:
                {
                    for (int i = 0; i < this.blackList_.Count; i++)
                    {
                        if (blackList_[i].iLeagueId_ != leagueId)
                            continue;

                        this.blackList_.Remove(blackList_[i]);
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// A linear search of omApplyList, returning null when absent.
    /// </summary>
    public CPlayer GetOMApplyInfo(int leagueId)
    {
        foreach (CPlayer info in this.omApplyList)
        {
            if (info.iLeagueId_ == leagueId)
            {
                return info;
            }
        }
        return null;
    }

    /// <summary>
    /// A linear search of moApplyList, returning null when absent.
    /// </summary>
    public CPlayer GetMOApplyInfo(int leagueId)
    {
        foreach (CPlayer info in this.moApplyList)
        {
            if (info.iLeagueId_ == leagueId)
            {
                return info;
            }
        }
        return null;
    }

    /// <summary>
    /// Works like UpdateFriendInfo for omApplyList. applyNum_ is not recounted, because a swap
    /// leaves the count unchanged.
    /// </summary>
    private void UpdateOMApplyInfo(CPlayer info)
    {
        if (info == null)
            return;

        for (int i = 0; i < omApplyList.Count; i++)
        {
            if (omApplyList[i].iLeagueId_ == info.iLeagueId_)
                omApplyList[i] = info;
        }
    }

    private void UpdateMOApplyInfo(CPlayer info)
    {
        if (info == null)
            return;

        for (int i = 0; i < moApplyList.Count; i++)
        {
            if (moApplyList[i].iLeagueId_ == info.iLeagueId_)
                moApplyList[i] = info;
        }


    }

    /// <summary>
    /// Removes the ID from omApplyList and then always recounts applyNum_, even when nothing
    /// matched.
    /// </summary>
    private void RemoveOMApplyInfo(int leagueID)
    {
        for (int i = 0; i < this.omApplyList.Count; i++)
        {
            if (this.omApplyList[i].iLeagueId_ == leagueID)
                this.omApplyList.Remove(this.omApplyList[i]);

        }
        applyNum_ = omApplyList.Count;
        this.CheckFriendTipCondition();
    }

    /// <summary>
    /// Unlike RemoveOMApplyInfo, no count is kept for moApplyList.
    /// </summary>
    private void RemoveMOApplyInfo(int leagueID)
    {
        for (int i = 0; i < this.moApplyList.Count; i++)
        {
            if (this.moApplyList[i].iLeagueId_ == leagueID)
                this.moApplyList.Remove(this.moApplyList[i]);
        }
    }

    /// <summary>
    /// Uses the same bands as GetFriendFavourState but returns the FriendConfig attribute index
    /// that opens the band, 2 to 7, or 0 below attribute 2. A cur of 150 with minimums of 100 and
    /// 300 at attributes 3 and 4 gives 3.
    /// </summary>
    public int GetRelationLevel(int cur)
    {
        int nLevel = 0;
        if (cur >= MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(2).iFavourMinLimit_ 
            && cur < MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(3).iFavourMinLimit_)
        {
            nLevel = 2; 
        }
        else if (cur >= MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(3).iFavourMinLimit_ 
            && cur < MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(4).iFavourMinLimit_)
        {
            nLevel = 3; 
        }
        else if (cur >= MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(4).iFavourMinLimit_ 
            && cur < MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(5).iFavourMinLimit_)
        {
            nLevel = 4;
        }
        else if (cur >= MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(5).iFavourMinLimit_ 
            && cur < MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(6).iFavourMinLimit_)
        {
            nLevel = 5;
        }
        else if (cur >= MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(6).iFavourMinLimit_ 
            && cur < MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(7).iFavourMinLimit_)
        {
            nLevel = 6;
        }
        else if (cur >= MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(7).iFavourMinLimit_)
        {
            nLevel = 7;
        }
        return nLevel; 
    }

    /// <summary>
    /// Looks up the attribute at that level and returns its name field, which SetFavour uses as a
    /// Config text ID. A missing attribute logs an error and returns -1.
    /// </summary>
    private int GetRelationConfigKey(int cur)
    {
        int nLevel                      = GetRelationLevel(cur);
        CFriendAttribute attribute  = MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(nLevel);
        if (attribute == null)
        {
            Logger.LogError("can't find ID=" + nLevel + " in config of " +
                            "FriendAttribute, cur:" + cur);

            return -1;
        }

        return attribute.name;
    }

    /// <summary>
    /// Builds "band name:cur/upper number". The name comes from cur and the upper number from
    /// favourType, each read on its own. For example, cur 150 with SECOND gives attribute 3's name
    /// and attribute 4's minimum, as in ":150/300". FIFTH, NONE and any other value all use
    /// attribute 7.
    /// </summary>
    public string SetFavour(int cur, EFriendFavourType favourType)
    {
        int nTextID = GetRelationConfigKey(cur);
        // -1 from GetRelationConfigKey means the attribute was missing, and an empty string is
        // returned then.
        if (nTextID == -1)
        {
            return string.Empty;
        }

        int last = 0;
        switch (favourType)
        {
            case EFriendFavourType.EN_FRIEND_FAVOUR_ZERO:
                last = MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(2).iFavourMinLimit_;
                break;
            case EFriendFavourType.EN_FRIEND_FAVOUR_FIRST:
                last = MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(3).iFavourMinLimit_;
                break;
            case EFriendFavourType.EN_FRIEND_FAVOUR_SECOND:
                last = MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(4).iFavourMinLimit_;
                break;
            case EFriendFavourType.EN_FRIEND_FAVOUR_THIRD:
                last = MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(5).iFavourMinLimit_;
                break;
            case EFriendFavourType.EN_FRIEND_FAVOUR_FOURTH:
                last = MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(6).iFavourMinLimit_;
                break;
            case EFriendFavourType.EN_FRIEND_FAVOUR_FIFTH:
                last = MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(7).iFavourMinLimit_;
                break;
            case EFriendFavourType.NONE:
                last = MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(7).iFavourMinLimit_;
                break;
            default:
                last = MonoSingleton<FriendConfig>.Instance().GetFriendAttribute(7).iFavourMinLimit_;
                break;
        }

        return Config.Instance.GetTextById(nTextID) + ":" + cur + "/" + last;
    }

    // 计算登录时间
    public string JudgeLoginTime( int minutes)
    {
        long timeSs = (long)minutes * 60;
        System.DateTime datetime = DateTime.UtcNow;
        long timeNow = (datetime.Ticks - DateTime.Parse("1970-01-01 00:00:00").Ticks) / TimeSpan.TicksPerSecond;
        minutes = (int)((timeNow - timeSs) / 60);

        string temp = Config.Instance.GetTextById(25010) + ":";
        int second = minutes % 60;
        int hour = minutes % 3600;  
        if (minutes <= 60)
        {

           if (minutes < 1)
           {
              return temp + String.Format(Config.Instance.GetTextById(25011), 1);
           }
             
            return temp + String.Format(Config.Instance.GetTextById(25011), minutes);
        }

        // Null is returned whenever the computed minutes exceed 60, so callers must handle a null
        // string.
        return null;
    }
    
    // 仇恨值状态
    public string SetHatred(int cur, int max)
    {
        // Bands come from the iHatred_ of EnemyConfig attributes 1 to 6. The matching band's name
        // text is followed by cur and max, as in "name:12/50". A cur below attribute 1 returns an
        // empty string.
        if (cur >= ISingleton<EnemyConfig>.Instance().GetEnemyAttribute(1).iHatred_ 
            && cur < ISingleton<EnemyConfig>.Instance().GetEnemyAttribute(2).iHatred_)
        {
            int nTextID = ISingleton<EnemyConfig>.Instance().GetEnemyAttribute(1).name;
            return Config.Instance.GetTextById(nTextID) + ":" + cur + "/" + max;
        }
        else if (cur >= ISingleton<EnemyConfig>.Instance().GetEnemyAttribute(2).iHatred_ 
            && cur < ISingleton<EnemyConfig>.Instance().GetEnemyAttribute(3).iHatred_)
        {
            int nText = ISingleton<EnemyConfig>.Instance().GetEnemyAttribute(2).name;
            return Config.Instance.GetTextById(nText) + ":" + cur + "/" + max;
        }
        else if (cur >= ISingleton<EnemyConfig>.Instance().GetEnemyAttribute(3).iHatred_ 
            && cur < ISingleton<EnemyConfig>.Instance().GetEnemyAttribute(4).iHatred_)
        {
            int nText = ISingleton<EnemyConfig>.Instance().GetEnemyAttribute(3).name;
            return Config.Instance.GetTextById(nText) + ":" + cur + "/" + max;
        }
        else if (cur >= ISingleton<EnemyConfig>.Instance().GetEnemyAttribute(4).iHatred_ 
            && cur < ISingleton<EnemyConfig>.Instance().GetEnemyAttribute(5).iHatred_)
        {
            int nText = ISingleton<EnemyConfig>.Instance().GetEnemyAttribute(4).name;
            return Config.Instance.GetTextById(nText) + ":" + cur + "/" + max;
        }
        else if (cur >= ISingleton<EnemyConfig>.Instance().GetEnemyAttribute(5).iHatred_ 
            && cur < ISingleton<EnemyConfig>.Instance().GetEnemyAttribute(6).iHatred_)
        {
            int nText = ISingleton<EnemyConfig>.Instance().GetEnemyAttribute(5).name;
            return Config.Instance.GetTextById(nText) + ":" + cur + "/" + max;
        }
        else if (cur >= ISingleton<EnemyConfig>.Instance().GetEnemyAttribute(6).iHatred_)
        {
            int nText = ISingleton<EnemyConfig>.Instance().GetEnemyAttribute(6).name;
            return Config.Instance.GetTextById(nText) + ":" + cur + "/" + max;
        }

        return string.Empty;
    }

    private float cutdownTime;

    private void SetCDTime(float seconds)
    {
        if (IsInvoking("CutDownTime"))
        {
            return ;
        }
        CancelInvoke("CutDownTime");
        cutdownTime = seconds;
        InvokeRepeating("CutDownTime", 0, cutdownTime);
    }

    private void CutDownTime(Action<bool> action = null)
    {
        if (cutdownTime > 0)
        {
            cutdownTime--;
            if (action != null)
                action(false);
        }
        else
        {
            CancelInvoke("CutDownTime");
            if (action != null)
                action(true);
        }
    }
    /// <summary>
    /// Waits until the next day boundary, measured as OneDaySeconds minus the seconds elapsed since
    /// gameCurDayZeroTime, then empties the three gift lists. For example, 30000 seconds into the
    /// day it waits OneDaySeconds minus 30000. It then starts itself again by name to wait for the
    /// following boundary.
    /// </summary>
    private IEnumerator ClearPresentAndFetch()
    {
        int offTime = C_GameTimer.OneDaySeconds - 
                      (int)(MonoSingleton<CGameTimer>.instance.ServerCurTime - 
                            MonoSingleton<CGameTimer>.instance.gameCurDayZeroTime);
        yield return new WaitForSeconds(offTime);
        canFetchList.Clear();
        hadFetchList.Clear();
        presentList.Clear();
        CSystemEventManager.Invoke(ESystemEventType.EN_FRIEND_LIST_UPDATE, null);
        StopCoroutine("ClearPresentAndFetch");
        StartCoroutine("ClearPresentAndFetch");
    }

    /// <summary>
    /// Uses the same wait, but to the second boundary after today's start. It clears both apply
    /// lists, resets applyNum_ to 0 and raises the apply event, and it does not restart itself.
    /// </summary>
    private IEnumerator ClearApplyData()
    {
        int offTime = C_GameTimer.OneDaySeconds * 2 - 
                      (int)(MonoSingleton<CGameTimer>.instance.ServerCurTime - 
                            MonoSingleton<CGameTimer>.instance.gameCurDayZeroTime);
        yield return new WaitForSeconds(offTime);
        moApplyList.Clear();
        omApplyList.Clear();
        applyNum_ = omApplyList.Count;
        this.CheckFriendTipCondition();
        CSystemEventManager.Invoke(ESystemEventType.EN_CANAPPLY_LIST_UPDATE, null);
        
    }

    /// <summary>
    /// True when the friend count has reached the limit from GetMaxLimit. RequstInviteFriend checks
    /// this before anything else.
    /// </summary>
    public bool IsFriendListFull()
    {
        int nListMax = this.GetMaxLimit(ERelationShipType.EN_FRIEND);

        return this.friendList_.Count >= nListMax;
    }

    /// <summary>
    /// A linear search of friendList_ by league ID.
    /// </summary>
    public bool IsFriend(int leagueID)
    {
        foreach (CFriend info in this.friendList_)
        {
            if (info.iLeagueId_ == leagueID)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// True when the ID is pending in either direction, in omApplyList or moApplyList.
    /// </summary>
    public bool IsInApplyFriend(int leagueID)
    {
        foreach (CPlayer info in this.omApplyList)
        {
            if (info.iLeagueId_ == leagueID)
            {
                return true;
            }
        }

        foreach (CPlayer info in this.moApplyList)
        {
            if (info.iLeagueId_ == leagueID)
            {
                return true;
            }
        }

        return false;
    }

    private void CheckFriendTipCondition()
    {
    }
}
