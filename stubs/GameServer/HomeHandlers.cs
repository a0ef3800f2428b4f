// The game server's stand-in: the ui-home part's requests: chat, mail, friends, the mystery tree,
// the VIP gifts taken, the world boss asked about by the main scene, the buildings and their
// rewards, the kitchen's cooking, the King statue, the new-player guide's and the story's progress,
// the LINE invitations' share count.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using HeroEraProto;
using cmd;

namespace GameServer
{
    public static class HomeHandlers
    {
        const ushort Chat = (ushort)CmdRootType.CMD_ROOT_CHAT;
        const ushort Mail = (ushort)CmdRootType.CMD_ROOT_MAIL;
        const ushort Friend = (ushort)CmdRootType.CMD_ROOT_FRIEND;
        const ushort MainSystem = (ushort)CmdRootType.CMD_ROOT_MAINSYSTEM;
        const ushort Build = 32;
        const ushort Rank = (ushort)CmdRootType.CMD_ROOT_RANK;
        const ushort Cook = (ushort)CmdRootType.CMD_ROOT_Cook;
        /// <summary>The steps a food is on the fire for (each a click of the kitchen's button) before it is served.</summary>
        const int COOK_STEPS = 3;
        const int CODE_NO_MATERIALS = 40187;    //材料不足
        const int CODE_NO_GOLD = 1002;          //金币不足
        const int CODE_NO_DIAMONDS = 1003;      //钻石不足

        /// <summary>The other roles of the stand-in's world: Bob has asked the player to be a friend.</summary>
        static readonly Role[] Others =
        {
            new Role { Id = 20001, Name = "Ann", Level = 5, Icon = 1 },
            new Role { Id = 20002, Name = "Bob", Level = 3, Icon = 2 },
            new Role { Id = 20003, Name = "Cid", Level = 8, Icon = 3 },
        };

        class Role
        {
            public int Id;
            public string Name;
            public int Level;
            public int Icon;
        }

        /// <summary>One player's mail, friends and guide progress.</summary>
        public class HomeState : Daily
        {
            public readonly List<MailSystem> Mails = new List<MailSystem>();
            public readonly List<int> Friends = new List<int>();
            public readonly List<int> AskedBy = new List<int> { 20002 };
            public readonly List<int> Asked = new List<int>();
            public readonly List<int> Black = new List<int>();
            public readonly List<int> Presented = new List<int>();
            /// <summary>The friends whose gift of the day (each friend gives one) the player collected.</summary>
            public readonly List<int> Fetched = new List<int>();
            public readonly List<int> GuideSteps = new List<int>();
            /// <summary>The mystery tree's fruits (none until it is opened), the picks made and its record.</summary>
            public readonly List<MysteryFruitMsg> Fruits = new List<MysteryFruitMsg>();
            public int Picks;
            public readonly List<GrowRecord> TreeRecord = new List<GrowRecord>();
            /// <summary>The tree's uses made and bought today, by MysTreeType (the picks are Picks).</summary>
            public readonly Dictionary<int, int> TreeUsed = new Dictionary<int, int>();
            public readonly Dictionary<int, int> TreeBought = new Dictionary<int, int>();
            /// <summary>The stand-in roles' trees the player visited, by role id.</summary>
            public readonly Dictionary<int, List<MysteryFruitMsg>> FriendTrees = new Dictionary<int, List<MysteryFruitMsg>>();
            /// <summary>The story line last read; the first story's opening line until one is read.</summary>
            public int StoryId = 1001;
            /// <summary>The rewards waiting in each building (by building id), found by heroes who entered it.</summary>
            public readonly Dictionary<int, int> BuildAwards = new Dictionary<int, int>();
            /// <summary>Whether the King statue's king was liked (ntype 1) or worshipped (2) by the player.</summary>
            public readonly List<int> KingLiked = new List<int>();
            /// <summary>The story lines whose reward was given.</summary>
            public readonly List<int> StoryRewarded = new List<int>();
            /// <summary>The LINE invitations the player shared (each share's notice counts one).</summary>
            public int Shares;

            public HomeState()
            {
                Mails.Add(NewMail(1, "Welcome", "Welcome, my lord. A gift for your first steps.", 700005, 1000));
                Mails.Add(NewMail(2, "Notice", "The city gates open at dawn.", 0, 0));
            }

            /// <summary>A new day: the friends' gifts given and collected, and the tree's uses, picks and buys, anew.</summary>
            protected override void Renew()
            {
                Presented.Clear();
                Fetched.Clear();
                Picks = 0;
                TreeUsed.Clear();
                TreeBought.Clear();
            }
        }

        /// <summary>The lines sent to the King statue's bullet screen, the last twenty kept.</summary>
        static readonly List<SendDanMuRetMsg> bullets = new List<SendDanMuRetMsg> { new SendDanMuRetMsg { league_name = "Ann", msg_content = "Long live the king!", ntime = HeroesHandlers.Now() } };

        /// <summary>Sessions that have had what the server sends on entering the game.</summary>
        static readonly ConditionalWeakTable<Session, object> welcomed = new ConditionalWeakTable<Session, object>();

        public static void Register(Registry r)
        {
            r.On<ChatMsgCtoS>(Chat, (ushort)CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN, SendChat);

            r.On<MailRequestListCtoS>(Mail, (ushort)MAIL_SYSTEM.REQUEST_LIST, MailList);
            r.On<MailReadCtoS>(Mail, (ushort)MAIL_SYSTEM.CTOS_READ, ReadMail);
            r.On<MailGetAttachCtoS>(Mail, (ushort)MAIL_SYSTEM.TUISONG_ZHENGDONG, TakeAttachment);
            r.On<MailDeleteCtoS>(Mail, (ushort)MAIL_SYSTEM.DEL_MAIL_CTOS, DeleteMail);

            r.On<ReqFriendList>(Friend, (ushort)FriendCmd.FRIEND_CMD_FRIEND_LIST, (s, req) => FriendList(s));
            r.On<ReqBlackList>(Friend, (ushort)FriendCmd.FRIEND_CMD_BLACK_LIST, (s, req) => BlackList(s));
            r.On<ReqRequestList>(Friend, (ushort)FriendCmd.FRIEND_CMD_APPLY_LIST, (s, req) => ApplyList(s));
            r.On(Friend, (ushort)FriendCmd.FRIEND_CMD_CAN_APPLY_LIST, CanApplyList);
            r.On<ReqFindFriend>(Friend, (ushort)FriendCmd.FRIEND_CMD_FIND_FRIEND, FindFriend);
            r.On<ReqBecomeFriend>(Friend, (ushort)FriendCmd.FRIEND_CMD_BECOME_FRIEND, AskFriend);
            r.On<ReqReplyBecomeFriend>(Friend, (ushort)FriendCmd.FRIEND_CMD_REPLY_BECOME_FRIEND, ReplyFriend);
            r.On<ReqPresent>(Friend, (ushort)FriendCmd.FRIEND_CMD_PRESENT, Present);
            r.On<ReqAddBlack>(Friend, (ushort)FriendCmd.FRIEND_CMD_ADD_BLACK, AddBlack);
            r.On<ReqDelete>(Friend, (ushort)FriendCmd.FRIEND_CMD_DELETE, Delete);
            r.On<ReqFetch>(Friend, (ushort)FriendCmd.FRIEND_CMD_FETCH, (s, req) => Fetch(s, req.league_id));
            r.On(Friend, (ushort)FriendCmd.FRIEND_CMD_EASY_SHUTTLE, FetchAll);
            r.On(Friend, (ushort)FriendCmd.FRIEND_CMD_REFUCE_ALL, RefuseAll);
            r.On<ReqBattleFriend>(Friend, (ushort)FriendCmd.FRIEND_CMD_BATTLE_FRIEND, FightFriend);

            // the mystery tree: got (a new role's not opened: no fruit), opened, picked, its record
            r.On(Friend, (ushort)CmdMainType.ROOTFRIEND_CS_GET_MYSTREE, s => s.Reply(Friend, (ushort)CmdMainType.ROOTFRIEND_SC_GET_MYSTREE, MysteryTree(s)));
            r.On(Friend, (ushort)CmdMainType.ROOTFRIEND_CS_OPEN_MYSTREE, OpenMysteryTree);
            r.On<PickMysteryTreeFruitMsg>(Friend, (ushort)CmdMainType.ROOTFRIEND_CS_PICK_FRUIT, PickFruit);
            r.On(Friend, (ushort)CmdMainType.ROOTFRIEND_CS_GET_GROW_RECORD, s => s.Reply(Friend, (ushort)CmdMainType.ROOTFRIEND_SC_GET_GROW_RECORD, TreeRecord(State(s))));
            r.On<UnlockFruitMsg>(Friend, (ushort)CmdMainType.ROOTFRIEND_CS_OPEN_MYSFRUIT, UnlockFruit);
            r.On<FriendActionTreeMsg>(Friend, (ushort)CmdMainType.ROOTFRIEND_CS_ACTIVE_FRUIT, TreeAction);
            r.On<GetOtherMysteryFruitMsg>(Friend, (ushort)CmdMainType.ROOTFRIEND_CS_GET_OTHERMYSTREE, VisitTree);
            r.On<BuyMysteryTreeActionMsg>(Friend, (ushort)CmdMainType.ROOTFRIEND_CS_BUY_ACTIONNUM, BuyTreeUses);
            r.On<ChangeFruitTypeMsg>(Friend, (ushort)CmdMainType.ROOTFRIEND_CS_CHANGE_FRUIT, ChangeFruit);
            // the VIP levels whose gift was taken
            r.On(MainSystem, (ushort)CmdMainType.ROOTSYSTEM_CS_VIP_REWARD_INFO, s => { var ret = new VipRewardInfoReturn(); ret.lvl.AddRange(s.Player.State<HeroesState>().VipGifts); s.Reply(MainSystem, (ushort)CmdMainType.ROOTSYSTEM_SC_VIP_REWARD_INFO, ret); });
            // the world boss the main scene asks about as it starts: the union part's boss
            r.On((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_CS_REQ_BOSSACTIVE_INFO, UnionHandlers.BossActive);
            r.On(Build, (ushort)CmdMainType.ROOTSYSTEM_CS_MAJOR_REQUEST, BuildAwards);
            r.On<BuildIdLimitRequest>(Build, (ushort)CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME, EnterBuilding);
            r.On<BuildAward_Get>(Build, (ushort)CmdMainType.ROOTSYSTEM_CS_MAJOR_GETITEM, TakeBuildAward);
            r.On(Cook, (ushort)CmdMainType.COOK_SC_ALL_DATA, s => s.Reply(Cook, (ushort)CmdMainType.COOK_SC_ALL_DATA, CookAll(s)));
            r.On<CS_CookBegin>(Cook, (ushort)CmdMainType.COOK_CS_BEGIN_COOKFOOD, BeginCook);
            r.On<CS_CookFooDtatu>(Cook, (ushort)CmdMainType.COOK_CS_DOFOOD_STATUE, CookStep);
            r.On(Rank, (ushort)CmdMainType.ROOTRANK_CS_LEAGUEWEEKAREAN_LIKEGET, KingStatue);
            r.On<WeekArena_Like_ToS>(Rank, (ushort)CmdMainType.ROOTRANK_CS_LEAGUEWEEKAREAN_LIKE, LikeKing);
            r.On<SendDanMuMsg>(Rank, (ushort)CmdMainType.ROOTRANK_CS_LEAGUEDANMU_SEND, SendBullet);
            // the LINE invitations shared: a share's notice counts one; the count is answered (23/35) to both
            r.On(MainSystem, (ushort)CmdMainType.ROOTSYSTEM_CS_MAIN_NOTICESHARESUCCSE, s => { State(s).Shares++; ShareCount(s); });
            r.On(MainSystem, (ushort)CmdMainType.ROOTSYSTEM_CS_MAIN_GETSHARECOUNT, ShareCount);
            r.On<NewGuidePropDB>(MainSystem, 10, SaveGuide);
            r.On<Fb_TalkInfo>(MainSystem, (ushort)CmdMainType.ROOTFB_CS_MAIN_TALK, ReadStory);
            r.On(MainSystem, (ushort)CmdMainType.ROOTFB_CS_MAIN_TALK_REQUEST, s =>
            {
                if (s.Player == null) return;
                Welcome(s);
                s.Reply(MainSystem, (ushort)CmdMainType.ROOTFB_SC_MAIN_TALK_REQUEST, new Fb_TalkInfoReturn { talk_id = State(s).StoryId });
            });
        }

        static HomeState State(Session s)
        {
            return s.Player.State<HomeState>();
        }

        /// <summary>The LINE invitations the player shared, sent as the share count.</summary>
        static void ShareCount(Session s)
        {
            s.Reply(MainSystem, (ushort)CmdMainType.ROOTSYSTEM_SC_MAIN_NOTICESHARESUCCSE, new NoticeShareCountMsg { share_count = State(s).Shares });
        }

        static MailSystem NewMail(int id, string title, string content, int goods, int num)
        {
            var mail = new MailSystem { mail_id = id, title = title, content = content, create_time = HeroesHandlers.Now() };
            if (goods != 0)
            {
                mail.mail_attach.Add(new MailAttach { goods_id = goods, goods_num = num });
            }
            return mail;
        }

        /// <summary>
        /// What the server sends on entering the game (the buildings' state, the guide's progress,
        /// the world chat's last lines) goes out before its first answer to these requests.
        /// </summary>
        static void Welcome(Session s)
        {
            object seen;
            if (s.Player == null || welcomed.TryGetValue(s, out seen))
            {
                return;
            }
            welcomed.Add(s, s);
            var builds = new InitBuildIdLimitDataReturn();
            foreach (int id in Tables.Ids("building"))
            {
                if (BuildOpen(s.Player.Level, Tables.Row("building", id))) builds.BuildStatueArray.Add(new LeagueMajorInfoReturn { buildid = id, Statue = 1 });
            }
            s.Reply(Build, (ushort)CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN, builds);
            var history = new SendHistoryMsgStoC();
            history.msg_stoc.Add(ChatLine(Others[0], "Good morning, everyone!"));
            history.msg_stoc.Add(ChatLine(Others[2], "Who is up for the arena?"));
            s.Reply(Chat, (ushort)CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME, history);
            var guide = new NewGuidePropDB();
            lock (State(s).GuideSteps)
            {
                guide.step.AddRange(State(s).GuideSteps);
            }
            s.Reply(MainSystem, 9, guide);
        }

        /// <summary>A building opens from the start (Initialize) or at its Level of the role.</summary>
        static bool BuildOpen(int level, Dictionary<string, string> row)
        {
            return row != null && (Tables.Int(row, "Initialize") == 1 || Tables.Int(row, "Level") <= level);
        }

        /// <summary>Each building the role's level opened on rising from before goes out as its opening.</summary>
        public static void SendOpened(Session s, int before)
        {
            foreach (int id in Tables.Ids("building"))
            {
                var row = Tables.Row("building", id);
                if (BuildOpen(s.Player.Level, row) && !BuildOpen(before, row)) s.Reply(Build, (ushort)CmdMainType.ROOTLOGIN_SC_MAIN_SERVERVER, new LeagueMajorInfoReturn { buildid = id, Statue = 1 });
            }
        }

        /// <summary>The goods one reward of a building gives (its row's Reward: item id, count), or null.</summary>
        static int[] BuildReward(Dictionary<string, string> row)
        {
            string cell;
            return row != null && row.TryGetValue("Reward", out cell) && cell.Trim().Length > 0 ? HeroesHandlers.Goods(cell)[0] : null;
        }

        /// <summary>The rewards waiting in the buildings, each as its goods' total.</summary>
        static void BuildAwards(Session s)
        {
            if (s.Player == null) return;
            Welcome(s);
            var ret = new BuildAWardItem();
            lock (State(s))
            {
                foreach (var waiting in State(s).BuildAwards)
                {
                    int[] reward = BuildReward(Tables.Row("building", waiting.Key));
                    ret.award_item_array.Add(new BuildAwardItemProp { item_list = new BuildAwardItemUnit { buildid = waiting.Key, itemID = reward[0], itemCount = reward[1] * waiting.Value } });
                }
            }
            s.Reply(Build, (ushort)CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE, ret);
        }

        static readonly Random chance = new Random();

        /// <summary>
        /// Heroes entering an open building find one of its rewards at its Reward_Weight in 10000,
        /// while fewer than its Reward_Limit wait there.
        /// </summary>
        static void EnterBuilding(Session s, BuildIdLimitRequest req)
        {
            if (s.Player == null) return;
            var row = Tables.Row("building", req.buildid);
            int[] reward = BuildReward(row);
            var state = State(s);
            lock (state)
            {
                int waiting;
                state.BuildAwards.TryGetValue(req.buildid, out waiting);
                if (reward == null || !BuildOpen(s.Player.Level, row) || waiting >= Tables.Int(row, "Reward_Limit")) return;
                lock (chance)
                {
                    if (chance.Next(10000) >= Tables.Int(row, "Reward_Weight")) return;
                }
                state.BuildAwards[req.buildid] = waiting + 1;
            }
            var ret = new ScBuildWardItem { buildid = req.buildid };
            ret.hero_id.AddRange(req.hero_id);
            ret.award_item_array.Add(new BuildAwardItemUnit { buildid = req.buildid, itemID = reward[0], itemCount = reward[1] });
            s.Reply(Build, (ushort)CmdMainType.ROOTLOGIN_SC_FORBID_ENDTIME, ret);
        }

        /// <summary>The rewards waiting in a building are given; a building with none answers result 1.</summary>
        static void TakeBuildAward(Session s, BuildAward_Get req)
        {
            if (s.Player == null) return;
            var state = State(s);
            int waiting;
            lock (state)
            {
                if (state.BuildAwards.TryGetValue(req.buildid, out waiting)) state.BuildAwards.Remove(req.buildid);
            }
            if (waiting > 0)
            {
                int[] reward = BuildReward(Tables.Row("building", req.buildid));
                HeroesHandlers.Give(s, s.Player.State<HeroesState>(), reward[0], reward[1] * waiting);
            }
            s.Reply(Build, (ushort)CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM, new BuildAward_Return { buildID = req.buildid, result = waiting > 0 ? 0 : 1 });
        }

        static ChatMsgStoC ChatLine(Role role, string text)
        {
            return new ChatMsgStoC { nChannel = (int)ChatChannel.CHAT_CHANNEL_WORLD, uidSender = role.Id, szSender = role.Name, szContent = text, sender_lev = role.Level, sender_icon = role.Icon, ntime = HeroesHandlers.Now() };
        }

        /// <summary>
        /// A line comes back to its sender on the channel it was sent to; a whisper goes to its
        /// receiver instead, when that role is in the game.
        /// </summary>
        static void SendChat(Session s, ChatMsgCtoS req)
        {
            if (s.Player == null)
            {
                return;
            }
            Welcome(s);
            var line = new ChatMsgStoC { nChannel = req.nChannel, uidSender = s.Player.Id, szSender = s.Player.Name, szContent = req.szContent, sender_lev = s.Player.Level, sender_icon = s.Player.Icon, ntime = HeroesHandlers.Now() };
            if (req.nChannel != (int)ChatChannel.CHAT_CHANNEL_PRIVATE)
            {
                s.Reply(Chat, (ushort)CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN, line);
                return;
            }
            foreach (var other in welcomed)
            {
                if (other.Key != s && other.Key.Player.Name == req.szReceiver) other.Key.Reply(Chat, (ushort)CmdMainType.ROOTLOGIN_CS_MAIN_USERLOGIN, line);
            }
        }

        static MailSystem FindMail(HomeState state, int id)
        {
            return state.Mails.Find(m => m.mail_id == id);
        }

        static void MailList(Session s, MailRequestListCtoS req)
        {
            if (s.Player == null)
            {
                return;
            }
            Welcome(s);
            var list = new MailListStoC { mail_type = req.mail_type };
            lock (State(s).Mails)
            {
                list.mail_system.AddRange(State(s).Mails);
            }
            s.Reply(Mail, (ushort)CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER, list);
        }

        static void ReadMail(Session s, MailReadCtoS req)
        {
            if (s.Player == null)
            {
                return;
            }
            lock (State(s).Mails)
            {
                foreach (int id in req.mail_id)
                {
                    var mail = FindMail(State(s), id);
                    if (mail != null) mail.is_read = 1;
                }
            }
        }

        /// <summary>A mail's attachment is given (gold or diamonds to the role, goods to the bag) and leaves the mail.</summary>
        static void TakeAttachment(Session s, MailGetAttachCtoS req)
        {
            if (s.Player == null)
            {
                return;
            }
            var taken = new List<MailAttach>();
            lock (State(s).Mails)
            {
                var mail = FindMail(State(s), req.mail_id);
                if (mail == null || mail.mail_attach.Count == 0)
                {
                    return;
                }
                taken.AddRange(mail.mail_attach);
                mail.mail_attach.Clear();
            }
            foreach (var attach in taken)
            {
                HeroesHandlers.Give(s, s.Player.State<HeroesState>(), attach.goods_id, attach.goods_num);
            }
            s.Reply(Mail, (ushort)CmdMainType.ROOTFRIEND_CS_REQ_FRIEND, new MailGetAttachCtoS { mail_id = req.mail_id });
        }

        static void DeleteMail(Session s, MailDeleteCtoS req)
        {
            if (s.Player == null)
            {
                return;
            }
            var ret = new MailDeleteStoC();
            lock (State(s).Mails)
            {
                foreach (int id in req.mail_id)
                {
                    if (State(s).Mails.RemoveAll(m => m.mail_id == id) > 0) ret.mail_id.Add(id);
                }
            }
            s.Reply(Mail, (ushort)CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE, ret);
        }

        /// <summary>A role of the stand-in's world or a player who has logged in, by id.</summary>
        static Role FindRole(Session s, int id)
        {
            foreach (var role in Others)
            {
                if (role.Id == id) return role;
            }
            var player = s.World.Find(id);
            if (player != null && player.HasRole)
            {
                return new Role { Id = player.Id, Name = player.Name, Level = player.Level, Icon = player.Icon };
            }
            return null;
        }

        static FriendInfoProp FriendInfo(Role role)
        {
            return new FriendInfoProp { league_id = role.Id, league_name = role.Name, league_lvl = role.Level, league_icon = role.Icon, logout_time = -1 };
        }

        static ReqInfoProp ReqInfo(Role role)
        {
            return new ReqInfoProp { league_id = role.Id, league_name = role.Name, league_lvl = role.Level, league_icon = role.Icon, logout_time = -1 };
        }

        static BlackInfoProp BlackInfo(Role role)
        {
            return new BlackInfoProp { league_id = role.Id, league_name = role.Name, league_lvl = role.Level, league_icon = role.Icon, logout_time = -1 };
        }

        static void FriendList(Session s)
        {
            if (s.Player == null)
            {
                return;
            }
            Welcome(s);
            var state = State(s);
            var ret = new FriendListReturn();
            lock (state)
            {
                foreach (int id in state.Friends)
                {
                    var role = FindRole(s, id);
                    if (role != null) ret.friend_info.Add(FriendInfo(role));
                }
                ret.present_list.AddRange(state.Presented);
                ret.had_fetch_list.AddRange(state.Fetched);
                ret.can_fetch_list.AddRange(state.Friends.FindAll(id => !state.Fetched.Contains(id)));
            }
            s.Reply(Friend, (ushort)FriendCmd.FRIEND_CMD_FRIEND_LIST, ret);
        }

        static void BlackList(Session s)
        {
            if (s.Player == null)
            {
                return;
            }
            var state = State(s);
            var ret = new BlackListReturn();
            lock (state)
            {
                foreach (int id in state.Black)
                {
                    var role = FindRole(s, id);
                    if (role != null) ret.black_info.Add(BlackInfo(role));
                }
            }
            s.Reply(Friend, (ushort)FriendCmd.FRIEND_CMD_BLACK_LIST, ret);
        }

        static void ApplyList(Session s)
        {
            if (s.Player == null)
            {
                return;
            }
            var state = State(s);
            var ret = new ReqListReturn();
            lock (state)
            {
                foreach (int id in state.AskedBy)
                {
                    var role = FindRole(s, id);
                    if (role != null) ret.req_info.Add(ReqInfo(role));
                }
                foreach (int id in state.Asked)
                {
                    var role = FindRole(s, id);
                    if (role != null) ret.req_to_info.Add(ReqInfo(role));
                }
            }
            s.Reply(Friend, (ushort)FriendCmd.FRIEND_CMD_APPLY_LIST, ret);
        }

        /// <summary>The roles the player may ask: neither friends nor blacklisted.</summary>
        static void CanApplyList(Session s)
        {
            if (s.Player == null)
            {
                return;
            }
            var state = State(s);
            var ret = new ReqListReturn();
            lock (state)
            {
                foreach (var role in Others)
                {
                    if (!state.Friends.Contains(role.Id) && !state.Black.Contains(role.Id)) ret.req_info.Add(ReqInfo(role));
                }
            }
            s.Reply(Friend, (ushort)FriendCmd.FRIEND_CMD_CAN_APPLY_LIST, ret);
        }

        /// <summary>By id when one is given, else by name; an empty answer when there is none.</summary>
        static void FindFriend(Session s, ReqFindFriend req)
        {
            var ret = new FindFriendReturn();
            Role found = req.league_id != 0 ? FindRole(s, req.league_id) : Array.Find(Others, r => r.Name == req.league_name);
            if (found != null)
            {
                ret.find_info = ReqInfo(found);
            }
            s.Reply(Friend, (ushort)FriendCmd.FRIEND_CMD_FIND_FRIEND, ret);
        }

        static void AskFriend(Session s, ReqBecomeFriend req)
        {
            if (s.Player == null)
            {
                return;
            }
            var state = State(s);
            var role = req.league_id != 0 ? FindRole(s, req.league_id) : Array.Find(Others, r => r.Name == req.league_name);
            if (role == null)
            {
                return;
            }
            lock (state)
            {
                if (state.Asked.Contains(role.Id) || state.Friends.Contains(role.Id))
                {
                    return;
                }
                state.Asked.Add(role.Id);
            }
            var ret = new UpdateReqInfo { type = UpdateType.UPDATE_REQ_TYPE_ADD, req_type = ReqType.REQ_TYPE_TO };
            ret.info.Add(ReqInfo(role));
            s.Reply(Friend, (ushort)FriendCmd.FRIEND_CMD_UPDATE_APPLY_INFO, ret);
        }

        /// <summary>The request leaves the list; an agreed one makes a friend.</summary>
        static void ReplyFriend(Session s, ReqReplyBecomeFriend req)
        {
            if (s.Player == null)
            {
                return;
            }
            var state = State(s);
            var role = FindRole(s, req.league_id);
            lock (state)
            {
                if (role == null || !state.AskedBy.Remove(role.Id))
                {
                    return;
                }
                if (req.reply == ReplyType.REPLY_TYPE_AGREE && !state.Friends.Contains(role.Id))
                {
                    state.Friends.Add(role.Id);
                }
            }
            var gone = new UpdateReqInfo { type = UpdateType.UPDATE_REQ_TYPE_DELETE, req_type = ReqType.REQ_TYPE_FROM };
            gone.info.Add(ReqInfo(role));
            s.Reply(Friend, (ushort)FriendCmd.FRIEND_CMD_UPDATE_APPLY_INFO, gone);
            if (req.reply == ReplyType.REPLY_TYPE_AGREE)
            {
                var added = new UpdateFriendInfoReturn { type = UpdateType.UPDATE_REQ_TYPE_ADD };
                added.friend_info.Add(FriendInfo(role));
                s.Reply(Friend, (ushort)FriendCmd.FRIEND_CMD_UPDATE_FRIEND_INFO, added);
            }
        }

        static void Present(Session s, ReqPresent req)
        {
            if (s.Player == null)
            {
                return;
            }
            var state = State(s);
            lock (state)
            {
                if (!state.Friends.Contains(req.league_id) || state.Presented.Contains(req.league_id))
                {
                    return;
                }
                state.Presented.Add(req.league_id);
            }
            s.Reply(Friend, (ushort)FriendCmd.FRIEND_CMD_PRESENT, new ReqPresentReturn { gift_type = GiftType.GIFT_TYPE_PRESENT, league_id = req.league_id, update_type = UpdateType.UPDATE_REQ_TYPE_UPDATE });
        }

        /// <summary>Energy a friend's gift gives when collected (the friends' own tables are not shipped).</summary>
        const int GiftEnergy = 1;

        /// <summary>
        /// A friend's gift of the day collected: the role's energy grows by GiftEnergy; a friend's gift
        /// only, once a day, while fewer than the VIP row's GetTokenLimit were collected. Whether it was.
        /// </summary>
        static bool Collect(Session s, int friend)
        {
            var state = State(s);
            var vip = Tables.Row("VIP", s.Player.State<HeroesState>().VipLevel);
            lock (state)
            {
                if (!state.Friends.Contains(friend) || state.Fetched.Contains(friend) || vip == null || state.Fetched.Count >= Tables.Int(vip, "GetTokenLimit")) return false;
                state.Fetched.Add(friend);
            }
            s.Player.State<BattleHandlers.LevelState>().Energy += GiftEnergy;
            BattleHandlers.SendEnergy(s);
            return true;
        }

        static void Fetch(Session s, int friend)
        {
            if (s.Player == null || !Collect(s, friend)) return;
            s.Reply(Friend, (ushort)FriendCmd.FRIEND_CMD_FETCH, new ReqFetchReturn { league_id = friend });
        }

        /// <summary>Every friend's waiting gift collected, up to the day's limit; ret 0 when none was.</summary>
        static void FetchAll(Session s)
        {
            if (s.Player == null) return;
            var ret = new ReqEasyShuttleRet();
            List<int> friends;
            lock (State(s)) friends = new List<int>(State(s).Friends);
            foreach (int friend in friends)
            {
                if (Collect(s, friend)) ret.league_id.Add(friend);
            }
            ret.ret = ret.league_id.Count > 0 ? 1 : 0;
            s.Reply(Friend, (ushort)FriendCmd.FRIEND_CMD_EASY_SHUTTLE, ret);
        }

        /// <summary>Every request to be the player's friend refused: each leaves the list.</summary>
        static void RefuseAll(Session s)
        {
            if (s.Player == null) return;
            var gone = new UpdateReqInfo { type = UpdateType.UPDATE_REQ_TYPE_DELETE, req_type = ReqType.REQ_TYPE_FROM };
            lock (State(s))
            {
                foreach (int id in State(s).AskedBy)
                {
                    var role = FindRole(s, id);
                    if (role != null) gone.info.Add(ReqInfo(role));
                }
                State(s).AskedBy.Clear();
            }
            s.Reply(Friend, (ushort)FriendCmd.FRIEND_CMD_UPDATE_APPLY_INFO, gone);
        }

        /// <summary>A friend's army to fight (a player's as it stands, a stand-in role's by its level); refused (retcode 1) for one who is not a friend.</summary>
        static void FightFriend(Session s, ReqBattleFriend req)
        {
            if (s.Player == null) return;
            var ret = new ArenaChallengeReturn { retcode = 1 };
            var role = FindRole(s, req.league_id);
            bool friend;
            lock (State(s)) friend = State(s).Friends.Contains(req.league_id);
            if (role != null && friend)
            {
                var player = s.World.Find(role.Id);
                ret.retcode = 0;
                ret.unit_data.Add(player != null ? UnionHandlers.Army(player) : UnionHandlers.Opponent(role.Id, role.Level));
            }
            s.Reply(Friend, (ushort)FriendCmd.FRIEND_CMD_BATTLE_FRIEND, ret);
        }

        /// <summary>A blacklisted role stops being a friend.</summary>
        static void AddBlack(Session s, ReqAddBlack req)
        {
            if (s.Player == null)
            {
                return;
            }
            var state = State(s);
            var role = FindRole(s, req.league_id);
            bool wasFriend;
            lock (state)
            {
                if (role == null || state.Black.Contains(role.Id))
                {
                    return;
                }
                state.Black.Add(role.Id);
                wasFriend = state.Friends.Remove(role.Id);
                state.AskedBy.Remove(role.Id);
                state.Asked.Remove(role.Id);
            }
            if (wasFriend)
            {
                s.Reply(Friend, (ushort)FriendCmd.FRIEND_CMD_DELETE, new DeleteReturn { del_type = FriendType.FRIEND_TYPE_FRIEND, league_id = role.Id });
            }
            s.Reply(Friend, (ushort)FriendCmd.FRIEND_CMD_ADD_BLACK, new AddBlackReturn { black_info = BlackInfo(role) });
        }

        static void Delete(Session s, ReqDelete req)
        {
            if (s.Player == null)
            {
                return;
            }
            var state = State(s);
            bool removed;
            lock (state)
            {
                removed = req.del_type == FriendType.FRIEND_TYPE_BLACK ? state.Black.Remove(req.league_id) : state.Friends.Remove(req.league_id);
            }
            if (removed)
            {
                s.Reply(Friend, (ushort)FriendCmd.FRIEND_CMD_DELETE, new DeleteReturn { del_type = req.del_type, league_id = req.league_id });
            }
        }

        /// <summary>The player's tree: its fruits, the uses made and bought, and the friends whose trees may be visited.</summary>
        static MysteryTreeDataMsg MysteryTree(Session s)
        {
            var state = State(s);
            var tree = new MysteryTreeDataMsg { pickfruit_num = state.Picks };
            lock (state)
            {
                tree.myfruit_list.AddRange(state.Fruits);
                tree.putworm_num = Used(state, MysTreeType.TREE_PUT_WORM);
                tree.driveworm_num = Used(state, MysTreeType.TREE_DRIVE_WORM);
                tree.catalytic_num = Used(state, MysTreeType.TREE_CATALYTIC);
                tree.fertilization_num = Used(state, MysTreeType.TREE_FERTILIZATION);
                tree.upquality_num = Used(state, MysTreeType.TREE_UPQUALITY);
                tree.upmyquality_num = Used(state, MysTreeType.TREE_UPMYQUALITY);
                tree.pickotherfruit_num = Used(state, MysTreeType.TREE_PICKOTHERFRUIT);
                tree.putworm_buynum = Bought(state, MysTreeType.TREE_PUT_WORM);
                tree.driveworm_buynum = Bought(state, MysTreeType.TREE_DRIVE_WORM);
                tree.catalytic_buynum = Bought(state, MysTreeType.TREE_CATALYTIC);
                tree.fertilization_buynum = Bought(state, MysTreeType.TREE_FERTILIZATION);
                tree.upquality_buynum = Bought(state, MysTreeType.TREE_UPQUALITY);
                tree.upmyquality_buynum = Bought(state, MysTreeType.TREE_UPMYQUALITY);
                tree.pickfruit_buynum = Bought(state, MysTreeType.TREE_PICKFRUIT);
                tree.pickotherfruit_buynum = Bought(state, MysTreeType.TREE_PICKOTHERFRUIT);
                if (state.Fruits.Count > 0)
                {
                    int uses = Tables.Int(Tables.Row("MysteryTreeConfig", 1), "PromoteOthersInitial") + Bought(state, MysTreeType.TREE_UPQUALITY) - Used(state, MysTreeType.TREE_UPQUALITY);
                    foreach (int id in state.Friends)
                    {
                        var role = FindRole(s, id);
                        var fruits = role == null ? null : TreeOf(s, id);
                        // its hints: a fruit past sprouting with a worm, one to improve (uses left), one to harvest not stolen from
                        if (fruits != null) tree.friend_list.Add(new MysteryFriendMsg { league_id = id, league_name = role.Name, is_open = true,
                            nworm_id = fruits.Exists(f => f.nworm_id && Grown(f) >= Tables.Int(Tables.Row("MysteryTreeStage", 1), "Time")),
                            is_upquality = uses > 0 && fruits.Exists(f => f.fruit_quality < 4),
                            is_pick = fruits.Exists(f => f.pick_num == 0 && Grown(f) >= Tables.Int(Tables.Row("MysteryTreeStage", 2), "Time")) });
                    }
                }
            }
            return tree;
        }

        static int Used(HomeState state, MysTreeType type)
        {
            int n;
            return state.TreeUsed.TryGetValue((int)type, out n) ? n : 0;
        }

        static int Bought(HomeState state, MysTreeType type)
        {
            int n;
            return state.TreeBought.TryGetValue((int)type, out n) ? n : 0;
        }

        /// <summary>A fruit of the first FruitList kind, green (quality 1), planted the minutes ago given.</summary>
        static MysteryFruitMsg Plant(int minutesAgo = 0)
        {
            var kinds = new List<int>(Tables.Ids("FruitList"));
            return new MysteryFruitMsg { fruit_type = kinds.Count > 0 ? kinds[0] : 1, fruit_quality = 1, nstart_time = HeroesHandlers.Now() - minutesAgo * 60 };
        }

        /// <summary>Minutes a fruit has grown: since its planting, and CatalysisAddTime more for each catalysis.</summary>
        static int Grown(MysteryFruitMsg fruit)
        {
            return (HeroesHandlers.Now() - fruit.nstart_time) / 60 + fruit.catalytic_num * Tables.Int(Tables.Row("MysteryTreeConfig", 1), "CatalysisAddTime");
        }

        /// <summary>A fruit's MysteryTree row: of the kind it was changed to (fruit_type_league), else of the kind planted, at its quality.</summary>
        static Dictionary<string, string> FruitRow(MysteryFruitMsg fruit)
        {
            return Tables.PairRow("MysteryTree", fruit.fruit_type_league != 0 ? fruit.fruit_type_league : fruit.fruit_type, fruit.fruit_quality);
        }

        /// <summary>Opens the mystery tree once: its three first slots planted with fruits past their first stage (MysteryTreeStage 1's minutes), ripe to pick.</summary>
        static void OpenMysteryTree(Session s)
        {
            var state = State(s);
            lock (state)
            {
                for (int i = state.Fruits.Count; i < 3; i++) state.Fruits.Add(Plant(Tables.Int(Tables.Row("MysteryTreeStage", 1), "Time")));
            }
            s.Reply(Friend, (ushort)CmdMainType.ROOTFRIEND_SC_OPEN_MYSTREE, MysteryTree(s));
        }

        /// <summary>
        /// The tree's next slot (the fourth or fifth, fruit_id 4 or 5) opened at the VIP level of its
        /// MysteryTreeConfig BuyVipLevel column for price 208's (fourth) or 209's (fifth) diamonds, and
        /// a fruit planted in it. Refused, the tree comes back as it was.
        /// </summary>
        static void UnlockFruit(Session s, UnlockFruitMsg req)
        {
            var state = State(s);
            var heroes = s.Player.State<HeroesState>();
            var price = Tables.PairRow("Price", req.fruit_id == 4 ? 208 : 209, 0);
            lock (state)
            {
                if (state.Fruits.Count >= 3 && req.fruit_id == state.Fruits.Count + 1 && req.fruit_id <= 5 && price != null
                    && heroes.VipLevel >= Tables.Int(Tables.Row("MysteryTreeConfig", 1), "BuyVipLevel" + req.fruit_id) && heroes.Diamond >= Tables.Int(price, "Price"))
                {
                    heroes.Diamond -= Tables.Int(price, "Price");
                    HeroesHandlers.SendCurrencies(s, heroes);
                    state.Fruits.Add(Plant());
                }
            }
            var ret = new UnlockFruitRetMsg();
            lock (state) ret.myfruit_list.AddRange(state.Fruits);
            s.Reply(Friend, (ushort)CmdMainType.ROOTFRIEND_SC_OPEN_MYSFRUIT, ret);
        }

        /// <summary>
        /// A tree's fruits: the player's own, a friend player's, or a stand-in role's (three fruits
        /// made when first listed or visited: a sprout of 10 minutes, a ripe one of 60 and one of 800 to
        /// harvest); null for a role who is not the player's friend.
        /// </summary>
        static List<MysteryFruitMsg> TreeOf(Session s, int id)
        {
            var state = State(s);
            if (id == s.Player.Id) return state.Fruits;
            lock (state)
            {
                if (!state.Friends.Contains(id)) return null;
            }
            var player = s.World.Find(id);
            if (player != null) return player.State<HomeState>().Fruits;
            lock (state)
            {
                List<MysteryFruitMsg> tree;
                if (!state.FriendTrees.TryGetValue(id, out tree))
                {
                    tree = new List<MysteryFruitMsg> { Plant(10), Plant(60), Plant(800) };
                    state.FriendTrees[id] = tree;
                }
                return tree;
            }
        }

        /// <summary>A friend's tree visited: its fruits (none for one who is not a friend).</summary>
        static void VisitTree(Session s, GetOtherMysteryFruitMsg req)
        {
            var tree = req.league_id == s.Player.Id ? null : TreeOf(s, req.league_id);
            var ret = new OtherMysteryFruitMsg();
            if (tree != null) lock (State(s)) ret.fruit_list.AddRange(tree);
            s.Reply(Friend, (ushort)CmdMainType.ROOTFRIEND_SC_GET_OTHERMYSTREE, ret);
        }

        /// <summary>Quality experience one improvement adds; a quality's MysteryTreeConfig exp (Green, Blue, Purple) raises it one.</summary>
        const int ImproveExp = 5;

        /// <summary>
        /// A use of the tree on a fruit (fruit_id from 1) of the player's own tree (its quality improved)
        /// or of a friend's (set or clear a worm, ripen it by CatalysisAddTime, feed it, improve its
        /// quality, or steal from one ready to harvest (MysteryTreeStage 2's minutes grown) not stolen
        /// from, its MysteryTree row's StealReward given), while the day's uses (MysteryTreeConfig's
        /// Initial and those bought) last. Refused, nothing is answered.
        /// </summary>
        static void TreeAction(Session s, FriendActionTreeMsg req)
        {
            var state = State(s);
            var config = Tables.Row("MysteryTreeConfig", 1);
            bool own = req.league_id == s.Player.Id;
            var tree = TreeOf(s, req.league_id);
            string[] initial = { "", "PutBugInitial", "DestroyBugInitial", "CatalysisInitial", "FeedInitial", "PromoteOthersInitial", "PromoteOneselfInitial", "PickInitial", "StealInitial" };
            int type = (int)req.action_id;
            if (tree == null || config == null || type < 1 || type > 8 || type == (int)MysTreeType.TREE_PICKFRUIT || own != (req.action_id == MysTreeType.TREE_UPMYQUALITY)) return;
            var ret = new FriendActionTreeRetMsg { action_id = req.action_id, league_id = req.league_id, fruit_id = req.fruit_id };
            int stolen = 0, currency = 0;
            lock (state)
            {
                MysteryFruitMsg fruit = req.fruit_id >= 1 && req.fruit_id <= tree.Count ? tree[req.fruit_id - 1] : null;
                if (fruit == null || Used(state, req.action_id) >= Tables.Int(config, initial[type]) + Bought(state, req.action_id)) return;
                switch (req.action_id)
                {
                    case MysTreeType.TREE_PUT_WORM: fruit.nworm_id = true; break;
                    case MysTreeType.TREE_DRIVE_WORM: fruit.nworm_id = false; break;
                    case MysTreeType.TREE_CATALYTIC: fruit.catalytic_num++; break;
                    case MysTreeType.TREE_FERTILIZATION: fruit.fertilization_num++; break;
                    case MysTreeType.TREE_PICKOTHERFRUIT:
                        var row = FruitRow(fruit);
                        if (row == null || fruit.pick_num > 0 || Grown(fruit) < Tables.Int(Tables.Row("MysteryTreeStage", 2), "Time")) return;
                        fruit.pick_num = s.Player.Id;
                        stolen = Tables.Int(row, "StealReward");
                        currency = Tables.Int(row, "CostType");
                        break;
                    default:
                        string[] exp = { "", "GreenExp", "BlueExp", "PurpleExp", "PurpleExp" };
                        if (fruit.fruit_quality >= 4) return;
                        fruit.fruit_quality_exp += ImproveExp;
                        while (fruit.fruit_quality < 4 && fruit.fruit_quality_exp >= Tables.Int(config, exp[fruit.fruit_quality]))
                        {
                            fruit.fruit_quality_exp -= Tables.Int(config, exp[fruit.fruit_quality]);
                            fruit.fruit_quality++;
                        }
                        break;
                }
                state.TreeUsed[type] = Used(state, req.action_id) + 1;
                if (req.action_id == MysTreeType.TREE_UPQUALITY || req.action_id == MysTreeType.TREE_UPMYQUALITY)
                {
                    ret.quality_exp = fruit.fruit_quality_exp;
                    ret.quality_id = fruit.fruit_quality;
                }
            }
            if (stolen > 0) HeroesHandlers.Give(s, s.Player.State<HeroesState>(), currency, stolen);
            s.Reply(Friend, (ushort)CmdMainType.ROOTFRIEND_SC_ACTIVE_FRUIT, ret);
        }

        /// <summary>
        /// One more use of a kind bought for diamonds by its price id's rule (own quality 210, others'
        /// 211, pick 212, ripen 213, feed 214, set worm 215, clear worm 216, steal 218) at the count
        /// bought, up to its MysteryTreeConfig Limit a day. Refused, nothing is answered.
        /// </summary>
        static void BuyTreeUses(Session s, BuyMysteryTreeActionMsg req)
        {
            var state = State(s);
            var heroes = s.Player.State<HeroesState>();
            string[] limit = { "", "PutBugLimit", "DestroyBugLimit", "CatalysisLimit", "FeedLimit", "PromoteOthersLimit", "PromoteOneselfLimit", "PickLimit", "StealLimit" };
            int[] priceIds = { 0, 215, 216, 213, 214, 211, 210, 212, 218 };
            if (req.action_id < 1 || req.action_id > 8) return;
            var type = (MysTreeType)req.action_id;
            int bought;
            lock (state)
            {
                bought = Bought(state, type);
                int price = HeroesHandlers.PriceRule(priceIds[req.action_id], bought);
                if (bought >= Tables.Int(Tables.Row("MysteryTreeConfig", 1), limit[req.action_id]) || heroes.Diamond < price) return;
                heroes.Diamond -= price;
                state.TreeBought[req.action_id] = ++bought;
            }
            HeroesHandlers.SendCurrencies(s, heroes);
            s.Reply(Friend, (ushort)CmdMainType.ROOTFRIEND_SC_BUY_ACTIONNUM, new BuyMysteryTreeActionRetMsg { action_id = req.action_id, action_buynum = bought });
        }

        /// <summary>
        /// A sprouting fruit of the player's (grown less than MysteryTreeStage 1's minutes) changed to
        /// another FruitList kind, for the price of the kind's PriceID (its Price and the currency of
        /// its Type; free with no price row). Refused, nothing is answered.
        /// </summary>
        static void ChangeFruit(Session s, ChangeFruitTypeMsg req)
        {
            var state = State(s);
            var heroes = s.Player.State<HeroesState>();
            var kind = Tables.Row("FruitList", req.fruit_type);
            var price = kind == null ? null : Tables.PairRow("Price", Tables.Int(kind, "PriceID"), 0);
            lock (state)
            {
                MysteryFruitMsg fruit = req.fruit_id >= 1 && req.fruit_id <= state.Fruits.Count ? state.Fruits[req.fruit_id - 1] : null;
                if (fruit == null || Tables.PairRow("MysteryTree", req.fruit_type, fruit.fruit_quality) == null
                    || Grown(fruit) >= Tables.Int(Tables.Row("MysteryTreeStage", 1), "Time")) return;
                if (price != null && !HeroesHandlers.Pay(s, heroes, new Dictionary<string, string> { ["Price"] = price["Price"], ["CostType"] = price["Type"] }, 1)) return;
                fruit.fruit_type_league = req.fruit_type;
            }
            s.Reply(Friend, (ushort)CmdMainType.ROOTFRIEND_SC_CHANGE_FRUIT, new ChangeFruitTypeRetMsg { fruit_id = req.fruit_id, fruit_type = req.fruit_type });
        }

        /// <summary>
        /// Picks a fruit (fruit_id from 1) past its first stage (MysteryTreeStage 1's minutes), while
        /// picks are left (MysteryTreeConfig's PickInitial): its MysteryTree row (kind, quality) gives
        /// its BaseReward, FeedAdd a feeding and GrowReward a minute grown (to stage 2's minutes), less
        /// BugLoss a minute with a worm and StealReward once stolen from; a new fruit is planted and
        /// the pick recorded. Refused, the tree comes back as it was.
        /// </summary>
        static void PickFruit(Session s, PickMysteryTreeFruitMsg req)
        {
            var state = State(s);
            var config = Tables.Row("MysteryTreeConfig", 1);
            MysteryFruitMsg fruit = req.fruit_id >= 1 && req.fruit_id <= state.Fruits.Count ? state.Fruits[req.fruit_id - 1] : null;
            int minutes = fruit == null || config == null ? 0 : Grown(fruit);
            var row = fruit == null ? null : FruitRow(fruit);
            if (row != null && state.Picks < Tables.Int(config, "PickInitial") + Bought(state, MysTreeType.TREE_PICKFRUIT) && minutes >= Tables.Int(Tables.Row("MysteryTreeStage", 1), "Time"))
            {
                int grown = Math.Min(minutes, Tables.Int(Tables.Row("MysteryTreeStage", 2), "Time"));
                int reward = Tables.Int(row, "BaseReward") + fruit.fertilization_num * Tables.Int(row, "FeedAdd")
                    + (Tables.Int(row, "GrowReward") - (fruit.nworm_id ? Tables.Int(row, "BugLoss") : 0)) * grown - (fruit.pick_num > 0 ? Tables.Int(row, "StealReward") : 0);
                var heroes = s.Player.State<HeroesState>();
                HeroesHandlers.Give(s, heroes, Tables.Int(row, "CostType"), reward);
                lock (state)
                {
                    state.Fruits[req.fruit_id - 1] = Plant();
                    state.Picks++;
                    state.TreeRecord.Add(new GrowRecord { action_id = (int)MysTreeType.TREE_PICKFRUIT, ntime = HeroesHandlers.Now(), ntype = fruit.fruit_type, l_value = reward });
                }
            }
            var ret = new PickMysteryTreeFruitRetMsg { pick_num = state.Picks };
            lock (state) ret.myfruit_list.AddRange(state.Fruits);
            s.Reply(Friend, (ushort)CmdMainType.ROOTFRIEND_SC_PICK_FRUIT, ret);
        }

        static GetGrowRecordRetMsg TreeRecord(HomeState state)
        {
            var ret = new GetGrowRecordRetMsg();
            lock (state) ret.record_list.AddRange(state.TreeRecord);
            return ret;
        }

        /// <summary>The kitchen's foods on the fire, by food id: its step, and how many are cooked.</summary>
        public class Kitchen
        {
            public readonly Dictionary<int, SC_CookStepFood> Cooking = new Dictionary<int, SC_CookStepFood>();
            public readonly Dictionary<int, int> Counts = new Dictionary<int, int>();
        }

        /// <summary>The kitchen: each recipe (an item row with Material), on the fire (1) or not, and the steps of those on it.</summary>
        static SC_CookALLData CookAll(Session s)
        {
            Kitchen kitchen = s.Player.State<Kitchen>();
            var ret = new SC_CookALLData();
            lock (kitchen)
            {
                foreach (int id in Tables.Ids("item"))
                {
                    string material;
                    if (!Tables.Row("item", id).TryGetValue("Material", out material) || material.Trim().Length == 0) continue;
                    ret.CookMenu.Add(new SC_CookFooDStatu { Cookid = id, CookStatue = kitchen.Cooking.ContainsKey(id) ? 1 : 0 });
                }
                ret.CookFood.AddRange(kitchen.Cooking.Values);
            }
            return ret;
        }

        /// <summary>
        /// A food begun (CookNum of it): its item row's Material goods and NeedGold gold (its Diamond
        /// diamonds instead, when set) a food taken, and it is on the fire at its first step. Refused
        /// (what is short told as the finish's code) when not all are held; one on the fire answers its step.
        /// </summary>
        static void BeginCook(Session s, CS_CookBegin req)
        {
            Kitchen kitchen = s.Player.State<Kitchen>();
            HeroesState st = s.Player.State<HeroesState>();
            var row = Tables.Row("item", req.CookId);
            string material = null;
            SC_CookStepFood step;
            lock (kitchen)
            {
                if (!kitchen.Cooking.TryGetValue(req.CookId, out step) && row != null && row.TryGetValue("Material", out material) && material.Trim().Length > 0)
                {
                    int num = Math.Max(1, req.CookNum), gem = Tables.Int(row, "Diamond") * num, gold = gem > 0 ? 0 : Tables.Int(row, "NeedGold") * num;
                    var goods = HeroesHandlers.Goods(material);
                    foreach (int[] good in goods) good[1] *= num;
                    int code = gem > st.Diamond ? CODE_NO_DIAMONDS : gold > st.Gold ? CODE_NO_GOLD : 0;
                    if (code == 0 && !HeroesHandlers.PayGoods(s, st, goods, gold)) code = CODE_NO_MATERIALS;
                    if (code != 0)
                    {
                        s.Reply(Cook, (ushort)CmdMainType.COOK_SC_DOFINISH_FOOD, new SC_CookFoodFinish { cook_ret = code, cook_id = req.CookId });
                    }
                    else
                    {
                        if (gem > 0)
                        {
                            st.Diamond -= gem;
                            HeroesHandlers.SendCurrencies(s, st);
                        }
                        step = new SC_CookStepFood { Cookid = req.CookId, CookStep = 1, CookFinish = COOK_STEPS };
                        kitchen.Cooking[req.CookId] = step;
                        kitchen.Counts[req.CookId] = num;
                    }
                }
            }
            s.Reply(Cook, (ushort)CmdMainType.COOK_SC_BEGIN_COOKFOOD, step ?? new SC_CookStepFood { Cookid = req.CookId });
        }

        /// <summary>
        /// A step done (CookStatue the step the food is at) moves it on; after its last step it is
        /// served: off the fire (step 0), its foods given and the finish sent. Any other step answers
        /// the food's step as it stands.
        /// </summary>
        static void CookStep(Session s, CS_CookFooDtatu req)
        {
            Kitchen kitchen = s.Player.State<Kitchen>();
            SC_CookStepFood step;
            int served = 0;
            lock (kitchen)
            {
                if (kitchen.Cooking.TryGetValue(req.Cookid, out step) && req.CookStatue == step.CookStep)
                {
                    if (step.CookStep < step.CookFinish)
                    {
                        step.CookStep++;
                    }
                    else
                    {
                        kitchen.Cooking.Remove(req.Cookid);
                        served = kitchen.Counts[req.Cookid];
                        step = null;
                    }
                }
            }
            s.Reply(Cook, (ushort)CmdMainType.COOK_SC_DOFOOD_STATUE, step ?? new SC_CookStepFood { Cookid = req.Cookid });
            if (served > 0)
            {
                HeroesHandlers.Give(s, s.Player.State<HeroesState>(), req.Cookid, served);
                s.Reply(Cook, (ushort)CmdMainType.COOK_SC_DOFINISH_FOOD, new SC_CookFoodFinish { cook_id = req.Cookid, cook_num = served, award_num = served });
            }
        }

        /// <summary>The story line read is kept, its MapStoryList Reward given once, and the line answered.</summary>
        static void ReadStory(Session s, Fb_TalkInfo req)
        {
            if (s.Player == null) return;
            var state = State(s);
            var row = Tables.Row("MapStoryList", req.talk_id);
            string reward;
            bool rewarded;
            lock (state)
            {
                state.StoryId = req.talk_id;
                rewarded = row != null && row.TryGetValue("Reward", out reward) && reward.Trim().Length > 0 && !state.StoryRewarded.Contains(req.talk_id);
                if (rewarded) state.StoryRewarded.Add(req.talk_id);
            }
            if (rewarded)
            {
                foreach (int[] good in HeroesHandlers.Goods(row["Reward"])) HeroesHandlers.Give(s, s.Player.State<HeroesState>(), good[0], good[1]);
            }
            s.Reply(MainSystem, (ushort)CmdMainType.ROOTFB_SC_MAIN_TALK, new Fb_TalkInfoReturn { talk_id = req.talk_id });
        }

        /// <summary>Whether the player has liked and worshipped the king, and the bullet screen's lines.</summary>
        static void KingStatue(Session s)
        {
            if (s.Player == null) return;
            var ret = new WeekArena_Like_InfoToC();
            lock (State(s))
            {
                ret.state = State(s).KingLiked.Contains(1) ? 1 : 0;
                ret.state2 = State(s).KingLiked.Contains(2) ? 1 : 0;
            }
            lock (bullets) ret.msg_list.AddRange(bullets);
            s.Reply(Rank, (ushort)CmdMainType.ROOTRANK_SC_LEAGUEWEEKARENA_LIKEGET, ret);
        }

        /// <summary>A role is liked (ntype 1) or worshipped (2), each once.</summary>
        static void LikeKing(Session s, WeekArena_Like_ToS req)
        {
            if (s.Player == null) return;
            var role = FindRole(s, req.league_id);
            lock (State(s))
            {
                if (role == null || State(s).KingLiked.Contains(req.ntype)) return;
                State(s).KingLiked.Add(req.ntype);
            }
            s.Reply(Rank, (ushort)CmdMainType.ROOTRANK_SC_LEAGUEWEEKARENA_LIKE, new WeekArena_Like_ToC { league_name_o = role.Name, league_name = s.Player.Name, ntype = req.ntype });
        }

        static void SendBullet(Session s, SendDanMuMsg req)
        {
            if (s.Player == null) return;
            var line = new SendDanMuRetMsg { league_name = s.Player.Name, msg_content = req.msg_content, ntime = HeroesHandlers.Now() };
            lock (bullets)
            {
                bullets.Add(line);
                if (bullets.Count > 20) bullets.RemoveAt(0);
            }
            s.Reply(Rank, (ushort)CmdMainType.ROOTRANK_SC_LEAGUEDANMU_SEND, line);
        }

        static void SaveGuide(Session s, NewGuidePropDB req)
        {
            if (s.Player == null)
            {
                return;
            }
            lock (State(s).GuideSteps)
            {
                State(s).GuideSteps.Clear();
                State(s).GuideSteps.AddRange(req.step);
            }
        }
    }
}
