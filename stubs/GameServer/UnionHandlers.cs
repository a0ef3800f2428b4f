// The game server's stand-in: the ui-union part's requests: alliances (list, find, create, apply,
// details, notice, members' updates, the members' and leader's actions, shop, kits, lanterns), the alliance war (enter, battle info,
// strongholds and their actions, score rank, reports, offices, uses, rank rewards), the arena (rivals, challenges and
// their count, buying challenges and rivals, reports, the rank reward, the wins chest) and robbing granaries (targets, raids and their count, results,
// raid records, buying raids, refreshing targets, the achievement and rank rewards), the alliance's skills, offering seats and dungeon, the stairs (ladder
// list, challenges, results, reports, buying climbers, the daily and season awards), the country battle (its phase, sign-up, chat, city fights, rank, records, award, notice, defended and held-up cities), the world
// boss, the hotel's visitors, heroes on patrol and the level, arena, ladder and last week's ladder ranks, and a ranked role's army asked
// by its name (the King statue, a rank row's spar).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using HeroEraProto;
using cmd;

namespace GameServer
{
    public static class UnionHandlers
    {
        const ushort Faction = (ushort)CmdRootType.CMD_ROOT_FACTION;
        const ushort Pvp = (ushort)CmdRootType.CMD_ROOT_PVP;
        const ushort Activity = (ushort)CmdRootType.CMD_ROOT_ACTIVITY;
        const ushort Cross = (ushort)CmdRootType.CMD_ROOT_CROSS_SERVER;

        /// <summary>Free raids a day (WorldBossConfig row 3, AttackBaseTimes, as the client reads it).</summary>
        const int ROB_TIMES = 5;
        /// <summary>Grain a won raid takes.</summary>
        const int ROB_GRAIN = 50;

        /// <summary>Arena challenges a day; the client shows this less the count used.</summary>
        const int ARENA_TIMES = 8;
        /// <summary>The arena prestige's item id.</summary>
        const int ARENA_PRESTIGE = 700007;
        const int CODE_NO_DIAMONDS = 40167;     //钻石不足
        const int CODE_NO_BUYS = 1113;          //今日购买次数已用完

        /// <summary>Seconds from a player's first entry until the alliance war opens.</summary>
        public static int WarOpensIn = 60;
        /// <summary>Seconds the alliance war runs once open.</summary>
        public static int WarLasts = 1800;
        /// <summary>Seconds from the start of an alliance's dissolving until its leader may confirm it (the alliance window counts a day).</summary>
        public static int DissolveIn = DAY;
        const int DAY = 86400;

        const int CODE_NAME_TAKEN = 37196;      //联盟名已存在
        const int CODE_NO_FACTION = 37198;      //联盟不存在
        const int CODE_IN_FACTION = 37199;      //已有联盟
        const int CODE_NO_USES = 38010;         //次数不足
        const int CODE_NO_RIGHT = 40238;        //没有权限
        const int CODE_TAKEN = 38022;           //据点已被占领
        const int CODE_CLAIMED = 38030;         //奖励已领取
        const int CODE_ADMIRED = 37192;         //今日已膜拜
        const int CODE_NO_GOLD = 37226;         //金币不足
        const int CODE_SHORT_DIAMONDS = 37227;  //钻石不足
        const int CODE_LEADER_STAYS = 37229;    //盟主须先转让
        const int CODE_NO_VIGOUR = 37237;       //联盟活跃不足
        const int CODE_TOP_LEVEL = 40237;       //无下一等级
        const int CODE_NONE_TO_TAKE = 40053;    //今日无可领取
        const int CODE_OWN_FIRE = 38023;        //不能火攻本盟
        const int CODE_NOT_ALLY = 38024;        //只能支援本盟
        const int CODE_OWN_DRIVE = 38025;       //不能驱逐本盟
        const int CODE_OWN_CITY = 38026;        //本盟已占
        const int CODE_NO_SUPPORT = 38027;      //据点支援已满
        const int CODE_NO_FIRE = 38028;         //据点火攻已满
        const int CODE_NOT_HERE = 38029;        //此处不可用

        const int STRONGHOLDS = 8;              //每城据点数
        /// <summary>Supports and fires a stronghold takes while one holder keeps it.</summary>
        const int STRONGHOLD_SKILLS = 3;
        /// <summary>Days a leader is away before a member may take over the lead (as the roster's take-over button shows).</summary>
        const int ABSENT_DAYS = 3;
        /// <summary>The reward row the admire reward gives.</summary>
        const int ADMIRE_REWARD = 10002;

        public class Union : Daily
        {
            public int Id;
            public string Name = "";
            public int Icon;
            public int Level = 1;
            public int LeaderId;
            public readonly List<int> Members = new List<int>();
            public readonly List<int> Applicants = new List<int>();
            public readonly Dictionary<int, int> Offices = new Dictionary<int, int>();     //角色 -> 官职
            /// <summary>Rank in the alliance by role: 1 leader, 2 vice leader, 3 elder; members not here are 4.</summary>
            public readonly Dictionary<int, int> Positions = new Dictionary<int, int>();

            public int Position(int id)
            {
                int pos;
                return id == LeaderId ? 1 : Positions.TryGetValue(id, out pos) ? pos : 4;
            }

            /// <summary>Whether the member's rank holds the right (a Union_Permission column).</summary>
            public bool Right(int id, string right)
            {
                var row = Tables.Row("Union_Permission", Position(id));
                return row != null && Tables.Int(row, right) == 1;
            }
            public int Score;
            /// <summary>Researched skill levels by skill.</summary>
            public readonly Dictionary<int, int> Skills = new Dictionary<int, int>();
            /// <summary>Offering seats (1 to 3) and the member in each.</summary>
            public readonly Dictionary<int, int> WineSeats = new Dictionary<int, int>();
            /// <summary>The notice its members read.</summary>
            public string Notice = "";
            /// <summary>Wishes made at each of the four lanterns (LaternReward rows 1 to 4).</summary>
            public readonly int[] Wishes = new int[4];
            /// <summary>Its log: members let in (39241) and leaving (39242), admires (39243) and totems researched (39245).</summary>
            public readonly List<FactionRecordUnit> Records = new List<FactionRecordUnit>();
            /// <summary>Its vigour: to spend (on levels), gathered in all, gathered today; and the admires made today.</summary>
            public int Vigour, AllVigour, TodayVigour, Admires;
            /// <summary>When its dissolving may be confirmed (seconds since 1970); 0 while none is started.</summary>
            public int DissolveAt;
            /// <summary>Its dungeon's reset rule: 0 from the highest level reached, 1 from the one below.</summary>
            public int ResetRule;

            /// <summary>A new day: its vigour gathered today and its admires anew.</summary>
            protected override void Renew()
            {
                TodayVigour = Admires = 0;
            }
        }

        /// <summary>
        /// A member's admiring: the Union_Donate tier it admired with today (0 none) and the admire
        /// reward taken; its contribution today and in all, the coin of it left to learn skills
        /// with, and the skills it learned (level by skill).
        /// </summary>
        public class Admirer : Daily
        {
            public int Tier;
            public bool Taken;
            public int Today, All, Coin;
            public readonly Dictionary<int, int> Learned = new Dictionary<int, int>();

            /// <summary>A new day: its admire, the admire reward and today's contribution anew.</summary>
            protected override void Renew()
            {
                Tier = Today = 0;
                Taken = false;
            }
        }

        /// <summary>A member's alliance activities of the day: the kits opened, the lantern wished at (1 to 4; 0 none), the lantern rewards taken.</summary>
        public class Activities : Daily
        {
            public bool Kits;
            public int Wished;
            public readonly int[] Taken = new int[4];

            /// <summary>A new day: the kits, the wish and the lantern rewards anew.</summary>
            protected override void Renew()
            {
                Kits = false;
                Wished = 0;
                Array.Clear(Taken, 0, Taken.Length);
            }
        }

        /// <summary>A member's alliance shop goods bought, by Union_shop id.</summary>
        public class UnionShop
        {
            public readonly Dictionary<int, int> Bought = new Dictionary<int, int>();
        }

        public class War
        {
            public readonly Dictionary<int, Union> Unions = new Dictionary<int, Union>();
            public int NextUnionId = 1;
            /// <summary>The first entry, which schedules the war (WarOpensIn seconds later).</summary>
            public DateTime FirstEntry = DateTime.MaxValue;

            public DateTime OpensAt
            {
                get { return FirstEntry == DateTime.MaxValue ? DateTime.MaxValue : FirstEntry.AddSeconds(WarOpensIn); }
            }
            /// <summary>Stronghold holders by city and 1-based position; 0 is empty.</summary>
            public readonly Dictionary<int, int[]> Holders = new Dictionary<int, int[]>();
            /// <summary>Supports and fires each stronghold took from its holder's allies and enemies, by city as Holders.</summary>
            public readonly Dictionary<int, int[]> Supported = new Dictionary<int, int[]>(), Fired = new Dictionary<int, int[]>();
            public readonly List<BattleRecordMsg> Records = new List<BattleRecordMsg>();

            public bool IsOpen
            {
                get { return DateTime.UtcNow >= OpensAt && DateTime.UtcNow < OpensAt.AddSeconds(WarLasts); }
            }

            public int[] City(int type)
            {
                int[] holders;
                if (!Holders.TryGetValue(type, out holders))
                {
                    holders = new int[type == 5 ? 72 : STRONGHOLDS];
                    Holders[type] = holders;
                }
                return holders;
            }

            /// <summary>A count kept for each stronghold of a city (Supported, Fired).</summary>
            public int[] Count(Dictionary<int, int[]> counts, int type)
            {
                int[] city;
                if (!counts.TryGetValue(type, out city))
                {
                    city = new int[City(type).Length];
                    counts[type] = city;
                }
                return city;
            }
        }

        /// <summary>What a player holds in the war.</summary>
        public class Fighter
        {
            public int UnionId;
            public int Occupant = 3, Drive = 2, Support = 2, Fire = 2;
            public int BuyOccupant, BuyDrive, BuySupport, BuyFire;
            public int Score;
            public int MyReward, TeamReward;
            public readonly List<int> Cities = new List<int>();
        }

        static readonly ConditionalWeakTable<World, War> wars = new ConditionalWeakTable<World, War>();

        static War WarOf(Session s)
        {
            return wars.GetValue(s.World, NewWar);
        }

        /// <summary>The stand-in's own roles, in the order of their strongholds (see Garrison).</summary>
        static readonly string[] StandIns = { "Dara", "Emil", "Faye", "Gus" };

        /// <summary>
        /// The alliances of a new world: the stand-in's own roles act in them, Dara leading Northwind
        /// from the start and the others asking to join each alliance a player founds while they are in none.
        /// </summary>
        static War NewWar(World world)
        {
            var war = new War();
            Player dara = StandIn(world, "Dara");
            for (int i = 1; i < StandIns.Length; i++) StandIn(world, StandIns[i]);
            var u = new Union { Id = war.NextUnionId++, Name = "Northwind", Icon = 1, LeaderId = dara.Id };
            u.Members.Add(dara.Id);
            war.Unions.Add(u.Id, u);
            dara.State<Fighter>().UnionId = u.Id;
            return war;
        }

        /// <summary>One of the stand-in's own roles, a player of the world.</summary>
        static Player StandIn(World world, string name)
        {
            Player p = world.Login("stand-in " + name);
            p.Name = name;
            p.Icon = 1;
            return p;
        }

        public static void Register(Registry r)
        {
            r.On<ReqFactionList>(Faction, (ushort)CmdFactionType.SC_FACTION_LIST, FactionList);
            r.On<ReqFindFaction>(Faction, (ushort)CmdFactionType.SC_FIND_FACTION, FindFaction);
            r.On<ReqCreateFaction>(Faction, (ushort)CmdFactionType.SC_CREATE_FACTION, CreateFaction);
            r.On<ReqJoinFaction>(Faction, (ushort)CmdFactionType.SC_JOIN_FACTION, JoinFaction);
            r.On(Faction, (ushort)CmdFactionType.SC_FACTION_DETAIL_INFO, FactionInfo);
            r.On(Faction, (ushort)CmdFactionType.SC_FACTION_REQLIST, s => ApplyList(s, (ushort)CmdFactionType.SC_FACTION_REQLIST, 0, 0));
            r.On<ReqAgreeFaction>(Faction, (ushort)CmdFactionType.SC_FACTION_AGREE_REQ, Agree);
            r.On<ReqSetViceLeader>(Faction, (ushort)CmdFactionType.SC_SET_VICE_LEADER, SetViceLeader);
            r.On<ReqKickFaction>(Faction, (ushort)CmdFactionType.SC_KICK_FACTION, Kick);
            r.On<ReqAgreeFaction>(Faction, (ushort)CmdFactionType.SC_FACTION_REFUSE_REQ, Refuse);
            r.On(Faction, (ushort)CmdFactionType.SC_FACTION_REFUSE_ALLREQ, RefuseAll);
            r.On<ReqJoinFaction>(Faction, (ushort)CmdFactionType.SC_FACTION_REMOVE_REQ, CancelJoin);
            r.On<ReqLookFactionInfo>(Faction, (ushort)CmdFactionType.SC_LOOK_FACTION_INFO, Look);
            r.On<ReqLeaveFaction>(Faction, (ushort)CmdFactionType.SC_LEAVE_FACTION, Leave);
            r.On<ReqTransLeader>(Faction, (ushort)CmdFactionType.SC_TRANS_LEADER, TransLeader);
            r.On(Faction, (ushort)CmdFactionType.SC_REQ_CHANGE_FACTION_LEADER, TakeOver);
            r.On<ReqSetElders>(Faction, (ushort)CmdFactionType.SC_SET_ELDERS, SetElders);
            r.On<ReqSetMember>(Faction, (ushort)CmdFactionType.SC_SET_MEMBER, SetMember);
            r.On<ReqFactionAdmire>(Faction, (ushort)CmdFactionType.SC_FACTION_ADMIRE, Admire);
            r.On(Faction, (ushort)CmdFactionType.SC_FETCH_BE_ADMIRE_REWARD, AdmireReward);
            r.On(Faction, (ushort)CmdFactionType.SC_UPLEVEL_FACTION, LevelUp);
            r.On<ReqDissolveFaction>(Faction, (ushort)CmdFactionType.SC_RET_DISSOLVE_FACTION, Dissolve);
            r.On(Faction, (ushort)CmdFactionType.SC_SURE_DISSOLVE_FACTION, SureDissolve);
            r.On<ReqSetFactionNotice>(Faction, (ushort)CmdFactionType.SC_SET_FACTION_NOTICE, SetNotice);
            r.On(Faction, (ushort)CmdFactionType.SC_QEQ_FACIONT_RECORD, Records);
            // What the alliance window asks for when it opens: its shops (the goods bought) and its dungeon.
            r.On(Faction, (ushort)CmdMainType.ROOTSYSTEM_SC_FACTION_SHOP_INFO, ShopInfo);
            r.On((ushort)CmdRootType.CMD_ROOT_SHOP, (ushort)CmdMainType.ROOTSHOP_SC_REQUEST_FACTIONSHOP, RewardShop);
            r.On<ReqFactionShopExchange>(Faction, (ushort)CmdMainType.ROOTSYSTEM_SC_FACTION_SHOP_EXCHANGE, Exchange);
            r.On(Faction, (ushort)SYSTEMCmd.SC_QEQ_FACIONT_KITS, Kits);
            r.On<ReqFactionBlessMsg>(Faction, (ushort)SYSTEMCmd.SC_QEQ_FACIONT_BLESS, Bless);
            r.On<ReqFactionBlessMsg>(Faction, (ushort)SYSTEMCmd.SC_QEQ_FACIONT_BLESSAWARD, BlessAward);
            // the alliances (and the stand-in's own roles in them) from the first entry
            r.EnterGame.Add(s => WarOf(s));
            r.On(Faction, (ushort)SYSTEMCmd.SC_QEQ_FACIONT_FB_INFO, DungeonInfo);
            r.On<ReqAttFactionFBMsg>(Faction, (ushort)SYSTEMCmd.SC_QEQ_ATT_FACIONT_FB, DungeonAttack);
            r.On<SubAttFactionFBRezultMsg>(Faction, (ushort)SYSTEMCmd.SC_QEQ_SUB_FACIONT_FB_REZULT, DungeonResult);
            r.On<ReqFactionBossAeardInfoMsg>(Faction, (ushort)SYSTEMCmd.SC_QEQ_FACIONT_FBAWARD_INFO, DungeonChest);
            r.On<ReqFactionBossAeardMsg>(Faction, (ushort)SYSTEMCmd.SC_QEQ_FACIONT_FB_GETAWARD, DungeonBox);
            r.On(Faction, (ushort)SYSTEMCmd.SC_QEQ_FACIONT_FB_DIMAGERANK, DamageRank);
            r.On<ReqResetFBRuleMsg>(Faction, (ushort)SYSTEMCmd.SC_UPDATE_FACIONT_FB_RESETRULE, ResetRule);
            r.On(Faction, (ushort)SYSTEMCmd.SC_REQ_BUY_FACIONT_FB_ATTNUM, DungeonBuy);

            r.On(Faction, (ushort)CmdMainType.ROOTSYSTEM_CS_ENTER_FACTION_MAP, EnterMap);
            r.On(Faction, (ushort)CmdMainType.ROOTSYSTEM_CS_LEAVE_FACTION_MAP, s => s.Reply(Faction, (ushort)CmdMainType.ROOTSYSTEM_SC_LEAVE_FACTION_MAP, new leaveMapRet()));
            r.On(Faction, (ushort)CmdMainType.ROOTSYSTEM_CS_REQUEST_BATTLE_INFO, BattleInfo);
            r.On<ReqFactionCityUnitInfo>(Faction, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_BATTLECITY_INFO, CityUnits);
            r.On<ReqGrabEmptyCity>(Faction, (ushort)CmdMainType.ROOTSYSTEM_CS_GRAB_EMPTYCITY, GrabEmptyCity);
            r.On<ReqLeaveCity>(Faction, (ushort)CmdMainType.ROOTSYSTEM_CS_LEAVE_CITY, LeaveCity);
            r.On<ReqGrabOtherCity>(Faction, (ushort)CmdMainType.ROOTSYSTEM_CS_GRAB_OTHERCITY, GrabOtherCity);
            r.On<ReqDriveOtherCity>(Faction, (ushort)CmdMainType.ROOTSYSTEM_CS_DRIVE_OTHERCITY, DriveOtherCity);
            r.On<SupportFactionElem>(Faction, (ushort)CmdMainType.ROOTSYSTEM_CS_SUPPORT_FACTION_ELEM, Support);
            r.On<FireOtherFactionElem>(Faction, (ushort)CmdMainType.ROOTSYSTEM_CS_FIRE_OTHERFACTION_ELEM, Fire);
            r.On(Faction, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_BATTLE_SCORERANK, ScoreRank);
            r.On<ReqBattleRecord>(Faction, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_BATTLE_RECORD, BattleRecord);
            r.On<ReqAppointOffice>(Faction, (ushort)CmdMainType.ROOTSYSTEM_CS_BEFORE_WAR_APPOINT, Appoint);
            r.On<BuyLimitNum>(Faction, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_BUY_LIMITNUM, BuyUses);
            r.On<ReqGetAward>(Faction, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_GET_RANKAWARD, GetRankAward);

            r.On(Pvp, (ushort)CmdMainType.ROOTPVP_CS_ARENACHALLENGELIST_REQ, ArenaList);
            r.On<ArenaChallengeRequest>(Pvp, (ushort)CmdMainType.ROOTPVP_CS_ARENACHALLENGE_REQ, ArenaChallenge);
            r.On<SendChangeResult>(Pvp, (ushort)CmdMainType.ROOTPVP_CS_ARENACHALLENGE_RESULT, ArenaResult);
            r.On<GetArenaAwardRequest>(Pvp, (ushort)CmdMainType.ROOTPVP_CS_GETARENAAWARD_REQ, ArenaAward);
            r.On(Pvp, (ushort)CmdMainType.ROOTPVP_CS_ARENACHALLENGE_REQ_DIAMOND, ArenaRefresh);
            r.On<RquestAwardRezult>(Pvp, (ushort)CmdMainType.ROOTPVP_CS_ARENA_GET_REWARD, ArenaChest);
            r.On(Pvp, (ushort)CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM, ArenaBuy);
            r.EnterGame.Add(SendPrestige);
            r.On<ReqRankChange>(Pvp, (ushort)CmdMainType.ROOTPVP_CS_RANKPVPCHALLENGE_REQ, RankChallenge);

            r.On(Activity, 43, GrainList);
            r.On<ReqStartGrainMsg>(Activity, 44, StartRob);
            r.On<Sub_GrainRezultMsg>(Activity, 45, RobResult);
            r.On(Activity, 47, s => s.Reply(Activity, 47, new RetAllGrainRecordMsg()));
            r.On<ReqBuyRobGrainNumMsg>(Activity, 51, BuyRobs);
            r.On(Activity, 48, RefreshGrains);
            r.On(Activity, 49, GrainRank);
            r.On<ReqRobGrainAwardMsg>(Activity, 50, GrainAward);
            r.On(Activity, 52, GrainAwardInfo);

            r.On((ushort)CmdRootType.CMD_ROOT_RANK, (ushort)CmdMainType.ROOTRANK_CS_LEAGUEARENA_REQ, LevelRank);
            r.On((ushort)CmdRootType.CMD_ROOT_RANK, (ushort)CmdMainType.ROOTRANK_CS_LEAGUEWEEKARENA_REQ, LadderRank);
            r.On((ushort)CmdRootType.CMD_ROOT_RANK, (ushort)CmdMainType.ROOTRANK_CS_LEAGUEWEEKARENA_OLDREQ, LastLadderRank);

            r.On(Faction, (ushort)CmdFactionType.SC_QEQ_FACIONT_SKILL, Skills);
            r.On<LearnFactionSkillMsg>(Faction, (ushort)CmdFactionType.SC_LEARN_FACIONT_SKILL, Research);
            r.On<LearnMyFactionSkillMsg>(Faction, (ushort)CmdFactionType.SC_LEARN_MYFACIONT_SKILL, Learn);
            r.On<ReqFactionWineMsg>(Faction, (ushort)CmdFactionType.SC_QEQ_FACIONT_WINE, Wine);

            r.On(Pvp, (ushort)CmdMainType.ROOTPVP_CS_GETWEEKARENA_REQ, StairsList);
            r.On<ArenaChallengeRequest>(Pvp, (ushort)CmdMainType.ROOTPVP_CS_WEEKARENACHALLENGE_REQ, StairsChallenge);
            r.On<SendChangeResult>(Pvp, (ushort)CmdMainType.ROOTPVP_CS_WEEKARENACHALLENGE_RESULT, StairsResult);
            r.On(Pvp, (ushort)CmdMainType.ROOTFRIEND_CS_OPEN_MYSTREE, StairsBuy);
            r.On(Pvp, (ushort)CmdMainType.ROOTPVP_CS_ARENAWEEKCHALLENGE_REQ_DIAMOND, StairsRefresh);
            r.On<GetArenaAwardRequest>(Pvp, (ushort)CmdMainType.ROOTPVP_CS_GETWEEKARENAAWARD_REQ, (s, req) => StairsAward(s, false));
            r.On<GetArenaAwardRequest>(Pvp, (ushort)CmdMainType.ROOTPVP_CS_GETWEEKARENAWEEKAWARD_REQ, (s, req) => StairsAward(s, true));

            // The world boss (its activity is answered by the home part): entry, exit and attacks.
            r.On((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_CS_ENTER_MAP, BossMap);
            r.On((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_CS_OUT_MAP, s => s.Reply((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_SC_OUT_MAP, new outBossMap()));
            r.On((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_CS_START_BATTLE, BossAttack);
            r.On<EndAttBossRet>((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_CS_END_BATTLE, BossResult);
            r.On((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_CS_REQ_CLEAR_CD, BossClearCD);
            r.On<GetWorldBossAward>((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_CS_GET_BOSS_AWARD, BossAward);
            r.On((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_CS_ADD_BOSS_DAMAGE, BossInspire);
            r.On((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_CS_BUY_BOSS_ATTNUM, BossBuy);

            r.EnterGame.Add(Visitors);
            r.On<ChangeVisitHeroProp>((ushort)CmdRootType.CMD_ROOT_HERO_MODEUL, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_DRIVE_HERO, Drive);
            r.On<ChangeVisitHeroProp>((ushort)CmdRootType.CMD_ROOT_HERO_MODEUL, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_CHANGE_HERO, RecruitVisitor);
            r.On<ChangeVisitHeroProp>((ushort)CmdRootType.CMD_ROOT_HERO_MODEUL, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_UP_HERO_QUALITY, PromoteVisitor);
            r.On<ChangeVisitHeroProp>((ushort)CmdRootType.CMD_ROOT_HERO_MODEUL, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_COMP_HERO_TASK, (s, req) => FinishVisitorTask(s, req.hero_id, true));
            r.On<SubmitVisitHeroTask>((ushort)CmdRootType.CMD_ROOT_HERO_MODEUL, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_SUBMIT_HERO_TASK, (s, req) => FinishVisitorTask(s, req.hero_id, false));
            r.On<OnHeroWalkStatue>((ushort)CmdRootType.CMD_ROOT_HERO_MODEUL, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_ONWALK, Patrol);

            r.On(Cross, 4, CrossInfo);
            r.On(Cross, 3, SignUp);
            r.On<ReqCrossRankListMsg>(Cross, 14, CountryRank);
            r.On<ReqCrossCityInfo>(Cross, 5, CityInfo);
            r.On<ReqCrossCityBattle>(Cross, 6, CityBattle);
            r.On<ReqBuyCrossActionNum>(Cross, 10, BuyCrossAction);
            r.On<SubCrossBattleRezult>(Cross, 7, CityBattleResult);
            r.On(Cross, 23, CountryTaskList);
            r.On<Req_CrossTaskAward_Msg>(Cross, 24, CountryTaskAward);
            r.On(Cross, 19, s => s.Reply(Cross, 19, new GetNoticeRetMsg { state = CountryWarOf(s).Phase(DateTime.UtcNow), country = 1 }));
            r.On<ReqCrossChatInfoList>(Cross, 11, CountryChatList);
            r.On<SendCrossChatInfo>(Cross, 12, CountryChat);
            r.On<ReqChangeDefCity>(Cross, 9, ChangeDefCity);
            r.On<SetHoledUpMsg>(Cross, 17, HoleUp);
            r.On(Cross, 13, s => s.Reply(Cross, 13, CountryRecords(s)));
            r.On<GetCrossAwardMsg>(Cross, 16, CountryAward);
            r.On<Change_Notice_Msg>(Cross, 22, CountryNotice);
        }

        #region 联盟
        static FactionSimpleProp Simple(Union u)
        {
            return new FactionSimpleProp { faction_id = u.Id, faction_name = u.Name, member_num = u.Members.Count, icon_id = u.Icon, faction_level = u.Level, all_active = u.AllVigour };
        }

        static FactionDetailProp Detail(Session s, Union u)
        {
            u.Check();
            Player leader = s.World.Find(u.LeaderId);
            var info = new FactionDetailProp
            {
                faction_id = u.Id,
                faction_name = u.Name,
                member_num = u.Members.Count,
                faction_level = u.Level,
                icon_id = u.Icon,
                leader_name = leader != null ? leader.Name : "",
                faction_notice = u.Notice,
                all_active = u.AllVigour,
                cur_all_active = u.Vigour,
                today_active = u.TodayVigour,
                give_up_time = GiveUpTime(u)
            };
            for (int i = 0; i < u.Wishes.Length; i++)
            {
                info.bless.Add(new FactionBlessProp { item_id = i + 1, pross = u.Wishes[i] });
            }
            return info;
        }

        static FactionMemberProp Member(Session s, Union u, int id)
        {
            Player p = s.World.Find(id);
            int office;
            u.Offices.TryGetValue(id, out office);
            Admirer admirer = p != null ? p.State<Admirer>() : new Admirer();
            return new FactionMemberProp
            {
                today_active = admirer.Today,
                all_active = admirer.All,
                league_id = id,
                league_name = p != null ? p.Name : "",
                league_level = p != null ? p.Level : 1,
                league_icon = p != null ? p.Icon : 0,
                pos = u.Position(id),
                office = office,
                last_login_time = p == null ? 0 : p.Session != null ? -1 : p.LastLogin      // -1 online
            };
        }

        static void FactionList(Session s, ReqFactionList req)
        {
            War war = WarOf(s);
            var ret = new RetFactionList { cur_page = Math.Max(req.page, 1) };
            lock (war)
            {
                ret.total_num = war.Unions.Count;
                foreach (Union u in war.Unions.Values)
                {
                    ret.info.Add(Simple(u));
                    if (u.Id == s.Player.State<Fighter>().UnionId) ret.rank = ret.info.Count;
                    if (u.Applicants.Contains(s.Player.Id))
                    {
                        ret.req_faction_id.Add(u.Id);
                    }
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_FACTION_LIST, ret);
        }

        static void FindFaction(Session s, ReqFindFaction req)
        {
            War war = WarOf(s);
            var ret = new RetFindFaction { ret_code = CODE_NO_FACTION };
            lock (war)
            {
                foreach (Union u in war.Unions.Values)
                {
                    if (u.Id == req.faction_id || (!string.IsNullOrEmpty(req.faction_name) && u.Name == req.faction_name))
                    {
                        ret.ret_code = 0;
                        ret.info = Simple(u);
                        break;
                    }
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_FIND_FACTION, ret);
        }

        /// <summary>Another alliance's details, as a row of the search window is clicked.</summary>
        static void Look(Session s, ReqLookFactionInfo req)
        {
            War war = WarOf(s);
            var ret = new RetLookFactionInfo { ret_code = CODE_NO_FACTION };
            lock (war)
            {
                Union u;
                if (war.Unions.TryGetValue(req.faction_id, out u))
                {
                    ret.info = Detail(s, u);
                    ret.ret_code = 0;
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_LOOK_FACTION_INFO, ret);
        }

        static void CreateFaction(Session s, ReqCreateFaction req)
        {
            War war = WarOf(s);
            Fighter me = s.Player.State<Fighter>();
            var ret = new RetCreateFaction();
            lock (war)
            {
                bool taken = false;
                foreach (Union u in war.Unions.Values)
                {
                    taken |= u.Name == req.faction_name;
                }
                if (me.UnionId != 0)
                {
                    ret.ret_code = CODE_IN_FACTION;
                }
                else if (taken || string.IsNullOrEmpty(req.faction_name))
                {
                    ret.ret_code = CODE_NAME_TAKEN;
                }
                else
                {
                    var u = new Union { Id = war.NextUnionId++, Name = req.faction_name, Icon = req.faction_icon_id, LeaderId = s.Player.Id };
                    u.Members.Add(s.Player.Id);
                    war.Unions.Add(u.Id, u);
                    me.UnionId = u.Id;
                    foreach (string name in StandIns)
                    {
                        Player asker = s.World.Login("stand-in " + name);
                        if (asker.State<Fighter>().UnionId == 0) u.Applicants.Add(asker.Id);
                    }
                    ret.info = Detail(s, u);
                    ret.member = Member(s, u, s.Player.Id);
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_CREATE_FACTION, ret);
            if (ret.ret_code == 0) SendFactionId(s, me.UnionId);
        }

        static void JoinFaction(Session s, ReqJoinFaction req)
        {
            War war = WarOf(s);
            var ret = new RetJoinFaction { faction_id = req.faction_id };
            lock (war)
            {
                Union u;
                if (s.Player.State<Fighter>().UnionId != 0)
                {
                    ret.ret_code = CODE_IN_FACTION;
                }
                else if (!war.Unions.TryGetValue(req.faction_id, out u))
                {
                    ret.ret_code = CODE_NO_FACTION;
                }
                else if (!u.Applicants.Contains(s.Player.Id))
                {
                    u.Applicants.Add(s.Player.Id);
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_JOIN_FACTION, ret);
        }

        /// <summary>An application withdrawn; refused when the alliance holds none from the role.</summary>
        static void CancelJoin(Session s, ReqJoinFaction req)
        {
            War war = WarOf(s);
            var ret = new RetJoinFaction { faction_id = req.faction_id };
            lock (war)
            {
                Union u;
                if (!war.Unions.TryGetValue(req.faction_id, out u) || !u.Applicants.Remove(s.Player.Id)) ret.ret_code = CODE_NO_FACTION;
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_FACTION_REMOVE_REQ, ret);
        }

        static void FactionInfo(Session s)
        {
            War war = WarOf(s);
            Fighter me = s.Player.State<Fighter>();
            var ret = new RetFactionInfo();
            lock (war)
            {
                Union u;
                if (!war.Unions.TryGetValue(me.UnionId, out u))
                {
                    ret.ret_code = CODE_NO_FACTION;
                }
                else
                {
                    ret.info = Detail(s, u);
                    foreach (int id in u.Members)
                    {
                        ret.member.Add(Member(s, u, id));
                    }
                    ret.my_reward = me.MyReward;
                    ret.team_reward = me.TeamReward;
                    ret.is_donate = s.Player.State<Admirer>().Tier;
                    ret.info.league_active = s.Player.State<Admirer>().Coin;
                    Activities day = s.Player.State<Activities>();
                    ret.kits = day.Kits ? 1 : 0;
                    ret.bless = day.Wished;
                    ret.bless_reward1 = day.Taken[0];
                    ret.bless_reward2 = day.Taken[1];
                    ret.bless_reward3 = day.Taken[2];
                    ret.bless_reward4 = day.Taken[3];
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_FACTION_DETAIL_INFO, ret);
        }

        /// <summary>
        /// The alliance's applicants (for a member with the right to approve), with a member just
        /// let in; ret_code tells a refusal.
        /// </summary>
        static void ApplyList(Session s, ushort command, int code, int joined)
        {
            War war = WarOf(s);
            var ret = new RetFactionReqInfo { ret_code = code };
            lock (war)
            {
                Union u;
                if (war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u) && u.Right(s.Player.Id, "Approve"))
                {
                    foreach (int id in u.Applicants)
                    {
                        Player p = s.World.Find(id);
                        ret.member.Add(new FactionReqMemberProp { league_id = id, league_name = p != null ? p.Name : "", league_level = p != null ? p.Level : 1, league_icon = p != null ? p.Icon : 0 });
                    }
                    if (joined != 0)
                    {
                        ret.add_member.Add(Member(s, u, joined));
                    }
                }
            }
            s.Reply(Faction, command, ret);
        }

        /// <summary>An applicant not in an alliance is let in by a member with the right to approve.</summary>
        static void Agree(Session s, ReqAgreeFaction req)
        {
            War war = WarOf(s);
            int code = 0;
            lock (war)
            {
                Union u;
                Player p = s.World.Find(req.league_id);
                if (!war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u) || !u.Applicants.Contains(req.league_id) || p == null)
                {
                    code = CODE_NO_FACTION;
                }
                else if (!u.Right(s.Player.Id, "Approve"))
                {
                    code = CODE_NO_RIGHT;
                }
                else
                {
                    u.Applicants.Remove(req.league_id);
                    if (p.State<Fighter>().UnionId != 0)
                    {
                        code = CODE_IN_FACTION;
                    }
                    else
                    {
                        u.Members.Add(req.league_id);
                        p.State<Fighter>().UnionId = u.Id;
                        u.Records.Add(new FactionRecordUnit { record_id = 39241, ntime = Epoch(DateTime.UtcNow), sname = p.Name });
                    }
                }
            }
            ApplyList(s, (ushort)CmdFactionType.SC_FACTION_AGREE_REQ, code, code == 0 ? req.league_id : 0);
        }

        static void Refuse(Session s, ReqAgreeFaction req)
        {
            TurnAway(s, (ushort)CmdFactionType.SC_FACTION_REFUSE_REQ, req.league_id);
        }

        static void RefuseAll(Session s)
        {
            TurnAway(s, (ushort)CmdFactionType.SC_FACTION_REFUSE_ALLREQ, 0);
        }

        /// <summary>An applicant (0: every applicant) turned away by a member with the right to approve; the applicants left are sent back.</summary>
        static void TurnAway(Session s, ushort command, int id)
        {
            War war = WarOf(s);
            int code = 0;
            lock (war)
            {
                Union u;
                if (!war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u) || (id != 0 && !u.Applicants.Contains(id)))
                {
                    code = CODE_NO_FACTION;
                }
                else if (!u.Right(s.Player.Id, "Approve"))
                {
                    code = CODE_NO_RIGHT;
                }
                else if (id != 0)
                {
                    u.Applicants.Remove(id);
                }
                else
                {
                    u.Applicants.Clear();
                }
            }
            ApplyList(s, command, code, 0);
        }

        /// <summary>A member with the right names another member vice leader; the members' update carries the new ranks.</summary>
        static void SetViceLeader(Session s, ReqSetViceLeader req)
        {
            War war = WarOf(s);
            var ret = new RetSetViceLeader();
            var update = new UpdateFactionMemberInfo { update_type = FactionUpdateType.faction_update_type_update };
            lock (war)
            {
                Union u;
                if (!war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u) || !u.Members.Contains(req.league_id) || req.league_id == u.LeaderId)
                {
                    ret.ret_code = CODE_NO_FACTION;
                }
                else if (!u.Right(s.Player.Id, "Vice_Leader"))
                {
                    ret.ret_code = CODE_NO_RIGHT;
                }
                else
                {
                    if (u.Positions.ContainsKey(req.old_league_id) && req.old_league_id != req.league_id) u.Positions.Remove(req.old_league_id);
                    u.Positions[req.league_id] = 2;
                    foreach (int id in new[] { req.league_id, req.old_league_id })
                    {
                        if (u.Members.Contains(id)) update.update_info.Add(new FactionMemInfoItem { league_id = id, type_id = FactionMemberInfoType.faction_member_info_type_position, int_val = u.Position(id) });
                    }
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_SET_VICE_LEADER, ret);
            if (update.update_info.Count > 0) s.Reply(Faction, (ushort)CmdFactionType.SC_UPDATE_FACTION_MEMBER_INFO, update);
        }

        /// <summary>The members' update carrying the ranks of those members.</summary>
        static void SendPositions(Session s, Union u, params int[] ids)
        {
            var update = new UpdateFactionMemberInfo { update_type = FactionUpdateType.faction_update_type_update };
            foreach (int id in ids)
            {
                if (u.Members.Contains(id)) update.update_info.Add(new FactionMemInfoItem { league_id = id, type_id = FactionMemberInfoType.faction_member_info_type_position, int_val = u.Position(id) });
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_UPDATE_FACTION_MEMBER_INFO, update);
        }

        /// <summary>The leader (the Leader right) hands the lead to another member and is a member then; the ranks are sent first.</summary>
        static void TransLeader(Session s, ReqTransLeader req)
        {
            War war = WarOf(s);
            var ret = new RetTransLeader();
            lock (war)
            {
                Union u;
                if (!war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u) || !u.Members.Contains(req.league_id) || req.league_id == s.Player.Id)
                {
                    ret.ret_code = CODE_NO_FACTION;
                }
                else if (!u.Right(s.Player.Id, "Leader"))
                {
                    ret.ret_code = CODE_NO_RIGHT;
                }
                else
                {
                    u.Positions.Remove(req.league_id);
                    u.LeaderId = req.league_id;
                    SendPositions(s, u, req.league_id, s.Player.Id);
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_TRANS_LEADER, ret);
        }

        /// <summary>
        /// A member takes the lead of a leader away ABSENT_DAYS days or more (not in the game since
        /// its last entry); refused (recode) while the leader is not. The ranks are sent first.
        /// </summary>
        static void TakeOver(Session s)
        {
            War war = WarOf(s);
            var ret = new RetChangeFactionLeaderMsg { recode = CODE_NO_RIGHT };
            lock (war)
            {
                Union u;
                if (war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u) && u.LeaderId != s.Player.Id)
                {
                    Player leader = s.World.Find(u.LeaderId);
                    if (leader == null || (leader.Session == null && Epoch(DateTime.UtcNow) - leader.LastLogin >= ABSENT_DAYS * DAY))
                    {
                        int old = u.LeaderId;
                        u.Positions.Remove(s.Player.Id);
                        u.LeaderId = s.Player.Id;
                        ret.recode = 0;
                        SendPositions(s, u, s.Player.Id, old);
                    }
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_REQ_CHANGE_FACTION_LEADER, ret);
        }

        /// <summary>
        /// A member with the Elder right names a member below its own rank elder, the elder of that
        /// seat (old_league_id) going back to member; the ranks are sent first.
        /// </summary>
        static void SetElders(Session s, ReqSetElders req)
        {
            War war = WarOf(s);
            var ret = new RetSetElders();
            lock (war)
            {
                Union u;
                if (!war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u) || !u.Members.Contains(req.league_id))
                {
                    ret.ret_code = CODE_NO_FACTION;
                }
                else if (!u.Right(s.Player.Id, "Elder") || u.Position(req.league_id) <= u.Position(s.Player.Id))
                {
                    ret.ret_code = CODE_NO_RIGHT;
                }
                else
                {
                    if (req.old_league_id != req.league_id && u.Position(req.old_league_id) == 3) u.Positions.Remove(req.old_league_id);
                    u.Positions[req.league_id] = 3;
                    SendPositions(s, u, req.league_id, req.old_league_id);
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_SET_ELDERS, ret);
        }

        /// <summary>
        /// An officer below the asker's rank put back to member, by the right over its post
        /// (Vice_Leader for a vice leader, Elder for an elder); the ranks are sent first.
        /// </summary>
        static void SetMember(Session s, ReqSetMember req)
        {
            War war = WarOf(s);
            var ret = new RetSetMember();
            lock (war)
            {
                Union u;
                int pos = 4;
                if (!war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u) || !u.Members.Contains(req.league_id))
                {
                    ret.ret_code = CODE_NO_FACTION;
                }
                else if ((pos = u.Position(req.league_id)) == 4 || !u.Right(s.Player.Id, pos == 2 ? "Vice_Leader" : "Elder") || pos <= u.Position(s.Player.Id))
                {
                    ret.ret_code = CODE_NO_RIGHT;
                }
                else
                {
                    u.Positions.Remove(req.league_id);
                    SendPositions(s, u, req.league_id);
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_SET_MEMBER, ret);
        }

        /// <summary>The alliance's log.</summary>
        static void Records(Session s)
        {
            War war = WarOf(s);
            var ret = new ReqFactionRecordRetMsg();
            lock (war)
            {
                Union u;
                if (war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u)) ret.record_list.AddRange(u.Records);
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_QEQ_FACIONT_RECORD, ret);
        }

        /// <summary>A member with the right (Compile_Notice) sets the notice; the alliance's update carries it.</summary>
        static void SetNotice(Session s, ReqSetFactionNotice req)
        {
            War war = WarOf(s);
            var ret = new RetSetFactionNotice();
            lock (war)
            {
                Union u;
                if (!war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u))
                {
                    ret.ret_code = CODE_NO_FACTION;
                }
                else if (!u.Right(s.Player.Id, "Compile_Notice"))
                {
                    ret.ret_code = CODE_NO_RIGHT;
                }
                else
                {
                    u.Notice = req.notice ?? "";
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_SET_FACTION_NOTICE, ret);
            if (ret.ret_code != 0) return;
            var update = new UpdateFactionInfo { update_type = FactionUpdateType.faction_update_type_update };
            update.update_info.Add(new FactionInfoItem { type_id = FactionInfoType.faction_info_type_notice, str_val = req.notice ?? "" });
            s.Reply(Faction, (ushort)CmdFactionType.SC_UPDATE_FACTION_INFO, update);
        }

        /// <summary>The alliance shop's goods the member bought, by Union_shop id.</summary>
        static void ShopInfo(Session s)
        {
            var ret = new RetFactionShopInfo { coin = s.Player.State<Admirer>().Coin };
            foreach (var bought in s.Player.State<UnionShop>().Bought)
            {
                ret.item.Add(new FactionShopItem { id = bought.Key, state = bought.Value });
            }
            s.Reply(Faction, (ushort)CmdMainType.ROOTSYSTEM_SC_FACTION_SHOP_INFO, ret);
        }

        /// <summary>
        /// An alliance shop good (Union_shop row) for a member: refused (none bought) past its
        /// SingleLimited count or when the role cannot pay; else paid, given, and the count bought
        /// sent back.
        /// </summary>
        static void Exchange(Session s, ReqFactionShopExchange req)
        {
            var bought = s.Player.State<UnionShop>().Bought;
            HeroesState st = s.Player.State<HeroesState>();
            var row = Tables.Row("Union_shop", req.index);
            int had;
            bought.TryGetValue(req.index, out had);
            var ret = new RetFactionShopExchange { index = req.index };
            if (row != null && req.num > 0 && s.Player.State<Fighter>().UnionId != 0 && had + req.num <= Tables.Int(row, "SingleLimited") && HeroesHandlers.Pay(s, st, row, req.num))
            {
                bought[req.index] = had + req.num;
                HeroesHandlers.Give(s, st, Tables.Int(row, "GoodsID"), Tables.Int(row, "Quantity") * req.num);
                ret.ret_code = req.num;
            }
            s.Reply(Faction, (ushort)CmdMainType.ROOTSYSTEM_SC_FACTION_SHOP_EXCHANGE, ret);
        }

        /// <summary>The reward shop's goods (mystery_shop rows, bought as the shops buy them) and how many of each were bought.</summary>
        static void RewardShop(Session s)
        {
            var ret = new FactionShopItemList();
            Dictionary<int, int> bought;
            if (s.Player.State<HeroesState>().ShopBought.TryGetValue(ShopType.FACTION_SHOP, out bought))
            {
                foreach (var good in bought) ret.item_unit.Add(new ShopUnit { shopid = good.Key, already_buynum = good.Value });
            }
            s.Reply((ushort)CmdRootType.CMD_ROOT_SHOP, (ushort)CmdMainType.ROOTSHOP_SC_REQUEST_FACTIONSHOP, ret);
        }

        /// <summary>The reward row the kits give.</summary>
        const int KITS_REWARD = 10001;

        /// <summary>The kits: a member opens one a day and takes the goods of its reward row (Goods_List, Number of each); a second is refused.</summary>
        static void Kits(Session s)
        {
            Activities day = s.Player.State<Activities>();
            var row = Tables.Row("reward", KITS_REWARD);
            var ret = new ReqFactionKitsRetMsg { ret_code = CODE_NO_USES };
            if (!day.Kits && row != null && s.Player.State<Fighter>().UnionId != 0)
            {
                day.Kits = true;
                List<int[]> goods = HeroesHandlers.Pairs(row["Goods_List"], row["Number"]);
                HeroesHandlers.GiveAll(s, s.Player.State<HeroesState>(), goods);
                foreach (int[] good in goods) ret.item_list.Add(new KitsItem { item_id = good[0], item_num = good[1] });
                ret.ret_code = 0;
            }
            s.Reply(Faction, (ushort)SYSTEMCmd.SC_QEQ_FACIONT_KITS, ret);
        }

        /// <summary>A wish at a lantern (1 to 4), one a day for a member of an alliance, adds to that lantern's wishes.</summary>
        static void Bless(Session s, ReqFactionBlessMsg req)
        {
            War war = WarOf(s);
            Activities day = s.Player.State<Activities>();
            var ret = new ReqFactionBlessRetMsg { ret_code = CODE_NO_USES };
            lock (war)
            {
                Union u;
                if (war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u) && day.Wished == 0 && req.index_id >= 1 && req.index_id <= u.Wishes.Length)
                {
                    u.Wishes[req.index_id - 1]++;
                    day.Wished = req.index_id;
                    ret.ret_code = 0;
                }
            }
            s.Reply(Faction, (ushort)SYSTEMCmd.SC_QEQ_FACIONT_BLESS, ret);
        }

        /// <summary>A lantern's reward (its LaternReward row's Reward, Num), taken once by a member once the alliance's wishes there reach its Completion.</summary>
        static void BlessAward(Session s, ReqFactionBlessMsg req)
        {
            War war = WarOf(s);
            Activities day = s.Player.State<Activities>();
            var row = Tables.Row("LaternReward", req.index_id);
            var ret = new ReqFactionBlessAwardRetMsg { index_id = req.index_id, ret_code = CODE_CLAIMED };
            lock (war)
            {
                Union u;
                if (row != null && war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u) && req.index_id >= 1 && req.index_id <= u.Wishes.Length
                    && day.Taken[req.index_id - 1] == 0 && u.Wishes[req.index_id - 1] >= Tables.Int(row, "Completion"))
                {
                    day.Taken[req.index_id - 1] = 1;
                    ret.ret_code = 0;
                }
            }
            if (ret.ret_code == 0) BattleHandlers.Give(s, new List<PokerItem> { new PokerItem { item_id = Tables.Int(row, "Reward"), num = Tables.Int(row, "Num") } });
            s.Reply(Faction, (ushort)SYSTEMCmd.SC_QEQ_FACIONT_BLESSAWARD, ret);
        }

        /// <summary>A member with the right puts out a member of a lower rank.</summary>
        static void Kick(Session s, ReqKickFaction req)
        {
            War war = WarOf(s);
            var ret = new RetKickFaction();
            lock (war)
            {
                Union u;
                Player p = s.World.Find(req.kick_league_id);
                if (!war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u) || !u.Members.Contains(req.kick_league_id) || p == null)
                {
                    ret.ret_code = CODE_NO_FACTION;
                }
                else if (!u.Right(s.Player.Id, "Kick_Out") || u.Position(req.kick_league_id) <= u.Position(s.Player.Id))
                {
                    ret.ret_code = CODE_NO_RIGHT;
                }
                else
                {
                    u.Members.Remove(req.kick_league_id);
                    u.Positions.Remove(req.kick_league_id);
                    p.State<Fighter>().UnionId = 0;
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_KICK_FACTION, ret);
        }

        /// <summary>The role's alliance, as the role's data updates carry it.</summary>
        static void SendFactionId(Session s, int id)
        {
            var update = new UpdateLeagueData();
            update.update_info.Add(new UpdateLeagueInfo { type_id = LeagueInfoType.league_basic_info_type_FactionID, value = id });
            s.Reply((ushort)CmdRootType.CMD_ROOT_LEAGUE, (ushort)CmdMainType.ROOTLEAGUE_SC_MAIN_CHANGE_INFO, update);
        }

        /// <summary>A member leaves its alliance (its leader hands over the lead first); the role's alliance, none, is sent first.</summary>
        static void Leave(Session s, ReqLeaveFaction req)
        {
            War war = WarOf(s);
            Fighter me = s.Player.State<Fighter>();
            var ret = new RetLeaveFaction();
            lock (war)
            {
                Union u;
                if (!war.Unions.TryGetValue(me.UnionId, out u))
                {
                    ret.ret_code = CODE_NO_FACTION;
                }
                else if (u.LeaderId == s.Player.Id)
                {
                    ret.ret_code = CODE_LEADER_STAYS;
                }
                else
                {
                    u.Members.Remove(s.Player.Id);
                    u.Positions.Remove(s.Player.Id);
                    u.Offices.Remove(s.Player.Id);
                    me.UnionId = 0;
                    u.Records.Add(new FactionRecordUnit { record_id = 39242, ntime = Epoch(DateTime.UtcNow), sname = s.Player.Name });
                }
            }
            if (ret.ret_code == 0) SendFactionId(s, 0);
            s.Reply(Faction, (ushort)CmdFactionType.SC_LEAVE_FACTION, ret);
        }

        /// <summary>The alliance's update: its vigour (today's, in all, to spend), level and dissolving start.</summary>
        static void SendInfo(Session s, Union u)
        {
            u.Check();
            var update = new UpdateFactionInfo { update_type = FactionUpdateType.faction_update_type_update };
            update.update_info.Add(new FactionInfoItem { type_id = FactionInfoType.faction_info_type_contribution, int_val = u.TodayVigour });
            update.update_info.Add(new FactionInfoItem { type_id = FactionInfoType.faction_info_type_allcontribution, int_val = u.AllVigour });
            update.update_info.Add(new FactionInfoItem { type_id = FactionInfoType.faction_info_type_curcontribution, int_val = u.Vigour });
            update.update_info.Add(new FactionInfoItem { type_id = FactionInfoType.faction_info_type_level, int_val = u.Level });
            update.update_info.Add(new FactionInfoItem { type_id = FactionInfoType.faction_info_type_time, int_val = GiveUpTime(u) });
            s.Reply(Faction, (ushort)CmdFactionType.SC_UPDATE_FACTION_INFO, update);
        }

        /// <summary>
        /// A member admires once a day at a Union_Donate tier: its Price paid in its CostType (refused
        /// when short), its Liveness added to the alliance's vigour and its Contribution to the
        /// member's and to its coin. The alliance's and the member's updates and the coin are sent first.
        /// </summary>
        static void Admire(Session s, ReqFactionAdmire req)
        {
            War war = WarOf(s);
            Admirer me = s.Player.State<Admirer>();
            var row = Tables.Row("Union_Donate", req.type_id);
            var ret = new RetFactionAdmire { type_id = req.type_id };
            lock (war)
            {
                Union u;
                if (!war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u) || row == null)
                {
                    ret.ret_code = CODE_NO_FACTION;
                }
                else if (me.Tier != 0)
                {
                    ret.ret_code = CODE_ADMIRED;
                }
                else if (!HeroesHandlers.Pay(s, s.Player.State<HeroesState>(), row, 1))
                {
                    ret.ret_code = Tables.Int(row, "CostType") == 700005 ? CODE_NO_GOLD : CODE_SHORT_DIAMONDS;
                }
                else
                {
                    int vigour = Tables.Int(row, "Liveness"), contribution = Tables.Int(row, "Contribution");
                    u.Check();
                    me.Tier = req.type_id;
                    u.Vigour += vigour;
                    u.AllVigour += vigour;
                    u.TodayVigour += vigour;
                    u.Admires++;
                    me.Today += contribution;
                    me.All += contribution;
                    me.Coin += contribution;
                    ret.active_num = me.Coin;
                    u.Records.Add(new FactionRecordUnit { record_id = 39243, ntime = Epoch(DateTime.UtcNow), sname = s.Player.Name, nparam1 = req.type_id });
                    SendInfo(s, u);
                    var member = new UpdateFactionMemberInfo { update_type = FactionUpdateType.faction_update_type_update };
                    member.update_info.Add(new FactionMemInfoItem { league_id = s.Player.Id, type_id = FactionMemberInfoType.faction_member_info_type_contribution, int_val = me.Today });
                    member.update_info.Add(new FactionMemInfoItem { league_id = s.Player.Id, type_id = FactionMemberInfoType.faction_member_info_type_allcontribution, int_val = me.All });
                    s.Reply(Faction, (ushort)CmdFactionType.SC_UPDATE_FACTION_MEMBER_INFO, member);
                    s.Reply(Faction, (ushort)CmdFactionType.SC_UPDATE_FACTION_COIN, new UpdateFactionCoin { coin = me.Coin });
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_FACTION_ADMIRE, ret);
        }

        /// <summary>
        /// The admire reward (the reward row ADMIRE_REWARD's goods), taken once by a member of an
        /// alliance who admired today; be_admire_num tells the alliance's admires today.
        /// </summary>
        static void AdmireReward(Session s)
        {
            War war = WarOf(s);
            Admirer me = s.Player.State<Admirer>();
            var ret = new RetFetchBeAdmire { ret_code = CODE_NONE_TO_TAKE };
            lock (war)
            {
                Union u;
                if (war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u) && me.Tier != 0 && !me.Taken)
                {
                    me.Taken = true;
                    ret.ret_code = 0;
                    u.Check();
                    ret.be_admire_num = u.Admires;
                }
            }
            var row = Tables.Row("reward", ADMIRE_REWARD);
            if (ret.ret_code == 0) HeroesHandlers.GiveAll(s, s.Player.State<HeroesState>(), HeroesHandlers.Pairs(row["Goods_List"], row["Number"]));
            s.Reply(Faction, (ushort)CmdFactionType.SC_FETCH_BE_ADMIRE_REWARD, ret);
        }

        /// <summary>
        /// A member with the Upgrade right raises the alliance a level while Union_Level has a row for
        /// the next one, paying its level's Liveness_Cost from the alliance's vigour (refused when
        /// short); the alliance's update is sent first.
        /// </summary>
        static void LevelUp(Session s)
        {
            War war = WarOf(s);
            var ret = new RetUpLevelFaction();
            lock (war)
            {
                Union u;
                Dictionary<string, string> row = null;
                if (!war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u))
                {
                    ret.ret_code = CODE_NO_FACTION;
                }
                else if (!u.Right(s.Player.Id, "Upgrade"))
                {
                    ret.ret_code = CODE_NO_RIGHT;
                }
                else if ((row = Tables.Row("Union_Level", u.Level)) == null || Tables.Row("Union_Level", u.Level + 1) == null)
                {
                    ret.ret_code = CODE_TOP_LEVEL;
                }
                else if (u.Vigour < Tables.Int(row, "Liveness_Cost"))
                {
                    ret.ret_code = CODE_NO_VIGOUR;
                }
                else
                {
                    u.Vigour -= Tables.Int(row, "Liveness_Cost");
                    u.Level++;
                    SendInfo(s, u);
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_UPLEVEL_FACTION, ret);
        }

        /// <summary>The dissolving's start as the alliance window reads it (a day before it may be confirmed); 0 while none is started.</summary>
        static int GiveUpTime(Union u)
        {
            return u.DissolveAt == 0 ? 0 : u.DissolveAt - DAY;
        }

        /// <summary>
        /// A member with the Dismiss right starts the alliance's dissolving (ntype 1), to be confirmed
        /// DissolveIn seconds later, or stops it (2); the alliance's update carries its start.
        /// </summary>
        static void Dissolve(Session s, ReqDissolveFaction req)
        {
            War war = WarOf(s);
            var ret = new DissolveFactionRet { ntype = req.ntype };
            lock (war)
            {
                Union u;
                if (!war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u))
                {
                    ret.ret_code = CODE_NO_FACTION;
                }
                else if (!u.Right(s.Player.Id, "Dismiss"))
                {
                    ret.ret_code = CODE_NO_RIGHT;
                }
                else
                {
                    u.DissolveAt = req.ntype == 1 ? Epoch(DateTime.UtcNow) + DissolveIn : 0;
                    SendInfo(s, u);
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_RET_DISSOLVE_FACTION, ret);
        }

        /// <summary>
        /// A member with the Dismiss right confirms the dissolving once due: the alliance ends and its
        /// members are in none (those in the game sent their alliance, none).
        /// </summary>
        static void SureDissolve(Session s)
        {
            War war = WarOf(s);
            var ret = new SureDissolveFactionRet { ret_code = CODE_NO_RIGHT };
            var members = new List<Player>();
            lock (war)
            {
                Union u;
                if (war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u) && u.Right(s.Player.Id, "Dismiss") && u.DissolveAt != 0 && Epoch(DateTime.UtcNow) >= u.DissolveAt)
                {
                    war.Unions.Remove(u.Id);
                    foreach (int id in u.Members)
                    {
                        Player p = s.World.Find(id);
                        if (p == null) continue;
                        p.State<Fighter>().UnionId = 0;
                        members.Add(p);
                    }
                    ret.ret_code = 0;
                }
            }
            foreach (Player p in members)
            {
                Session session = p.Session;
                if (session != null) SendFactionId(session, 0);
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_SURE_DISSOLVE_FACTION, ret);
        }

        /// <summary>Attacks on the alliance dungeon's bosses a day.</summary>
        const int DUNGEON_ATTACKS = 3;

        /// <summary>A player's alliance dungeon: attacks used and bought on its day, the progress rewards taken, the damage done to each boss (by level * 10 + boss type), its killer and the box taken from its chest.</summary>
        public class Dungeon : Daily
        {
            public int Used, Bought, Taken;
            public readonly Dictionary<int, int> Damage = new Dictionary<int, int>();
            public readonly Dictionary<int, int> Killers = new Dictionary<int, int>();
            public readonly Dictionary<int, BossBoxInfoUnit> Boxes = new Dictionary<int, BossBoxInfoUnit>();

            public int Hp(int lev, int type)
            {
                int done;
                Damage.TryGetValue(lev * 10 + type, out done);
                var row = Tables.PairRow("UnionInstance", lev, type);
                return row == null ? 0 : Math.Max(0, Tables.Int(row, "BossHp") - done);
            }

            /// <summary>The attacks left today.</summary>
            public int Left()
            {
                return DUNGEON_ATTACKS + Bought - Used;
            }

            /// <summary>A new day: the day's attacks back and its buys anew.</summary>
            protected override void Renew()
            {
                Used = Bought = 0;
            }

            /// <summary>The levels passed, from the first on: each one's four UnionInstance bosses killed.</summary>
            public int Passed()
            {
                int lev = 0;
                while (Tables.PairRow("UnionInstance", lev + 1, 1) != null && Hp(lev + 1, 1) + Hp(lev + 1, 2) + Hp(lev + 1, 3) + Hp(lev + 1, 4) == 0) lev++;
                return lev;
            }
        }

        /// <summary>
        /// The alliance dungeon, open today: the level reached (fb_maxlev, one past the levels passed)
        /// and shown (the last shipped one when all are passed), the day's attacks left and bought, the
        /// progress rewards taken (acheve_index), its bosses' health and killers, and the chests not yet taken from.
        /// </summary>
        static void DungeonInfo(Session s)
        {
            var now = DateTime.UtcNow;
            Dungeon me = s.Player.State<Dungeon>();
            int reached = me.Passed() + 1, lev = Tables.PairRow("UnionInstance", reached, 1) != null ? reached : Math.Max(1, reached - 1);
            var ret = new RetFactionFBInfoMsg { fb_lev = lev, fb_start_lev = 1, fb_maxlev = reached, att_num = me.Left(), buy_att_num = me.Bought, acheve_index = me.Taken, start_time = Epoch(now.Date), end_time = Epoch(now.Date.AddDays(1)) };
            War war = WarOf(s);
            lock (war)
            {
                Union u;
                if (war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u)) ret.reset_rule = u.ResetRule;
            }
            foreach (int id in Tables.Ids("UnionInstance"))
            {
                var row = Tables.Row("UnionInstance", id);
                if (Tables.Int(row, "Id1") == lev) ret.boss_hp.Add(me.Hp(lev, Tables.Int(row, "Id2")));
            }
            foreach (var kill in me.Killers)
            {
                int code = kill.Key % 10 * 100 + kill.Key / 10;      // boss type * 100 + level
                ret.kill_id.Add(new Kill_listMsg { chapt_id = code, kill_id = kill.Value });
                if (!me.Boxes.ContainsKey(kill.Key)) ret.fb_award.Add(code);
            }
            s.Reply(Faction, (ushort)SYSTEMCmd.SC_QEQ_FACIONT_FB_INFO, ret);
        }

        /// <summary>An attack uses one of the day's (refused with none left) and sends the boss's health to fight.</summary>
        static void DungeonAttack(Session s, ReqAttFactionFBMsg req)
        {
            Dungeon me = s.Player.State<Dungeon>();
            int hp = me.Hp(req.fb_lev, req.boss_type);
            var ret = new RetAttFactionFBMsg { ret_code = me.Left() <= 0 ? CODE_NO_USES : 0, fb_lev = req.fb_lev, boss_type = req.boss_type, boss_hp = hp };
            if (ret.ret_code == 0) me.Used++;
            s.Reply(Faction, (ushort)SYSTEMCmd.SC_QEQ_ATT_FACIONT_FB, ret);
        }

        /// <summary>
        /// A fight's damage lowers the boss's health and gives the level's InstanceAchieve
        /// Join_Reward, and its Kill_Reward to the fight that kills the boss; the reply tells
        /// whether the boss is dead, and a kill is pushed with its killer.
        /// </summary>
        static void DungeonResult(Session s, SubAttFactionFBRezultMsg req)
        {
            Dungeon me = s.Player.State<Dungeon>();
            int key = req.fb_lev * 10 + req.boss_type, done;
            me.Damage.TryGetValue(key, out done);
            bool alive = me.Hp(req.fb_lev, req.boss_type) > 0;
            me.Damage[key] = done + Math.Max(0, req.att_hp);
            bool killed = alive && me.Hp(req.fb_lev, req.boss_type) <= 0;
            if (killed) me.Killers[key] = s.Player.Id;
            var row = Tables.Row("InstanceAchieve", req.fb_lev);
            if (row != null)
            {
                var rewards = new List<PokerItem>();
                var goods = HeroesHandlers.Goods(row["Join_Reward"]);
                if (killed) goods.AddRange(HeroesHandlers.Goods(row["Kill_Reward"]));
                foreach (int[] good in goods) rewards.Add(new PokerItem { item_id = good[0], num = good[1] });
                BattleHandlers.Give(s, rewards);
            }
            s.Reply(Faction, (ushort)SYSTEMCmd.SC_QEQ_SUB_FACIONT_FB_REZULT, new RetAttFactionFBRezultMsg { fb_lev = req.fb_lev, boss_type = req.boss_type, att_hp = req.att_hp, is_show = 1, is_kill = me.Hp(req.fb_lev, req.boss_type) <= 0 ? 1 : 0 });
            if (killed) s.Reply(Faction, (ushort)SYSTEMCmd.SC_QEQ_UPDATE_FACIONT_FB_INFO, new UpdateFactionBossInfoMsg { fb_lev = req.fb_lev, boss_type = req.boss_type, boss_hp = 0, kill_id = s.Player.Id });
        }

        /// <summary>A killed boss's chest: the box taken from it, if one was.</summary>
        static void DungeonChest(Session s, ReqFactionBossAeardInfoMsg req)
        {
            var ret = new RetFactionBossAeardInfoMsg { fb_lev = req.fb_lev, boss_type = req.boss_type };
            BossBoxInfoUnit box;
            if (s.Player.State<Dungeon>().Boxes.TryGetValue(req.fb_lev * 10 + req.boss_type, out box)) ret.box_info.Add(box);
            s.Reply(Faction, (ushort)SYSTEMCmd.SC_QEQ_FACIONT_FBAWARD_INFO, ret);
        }

        /// <summary>
        /// A box opened at a killed boss's chest (award type 2), once a boss: one of its UnionInstance
        /// BoxType boxes (InstanceBox rows, each as many times as its count) drawn, its Reward and Num
        /// given; refused (38030) when taken, or the boss is alive. A level's progress reward (type 1),
        /// in the levels' order once the level is passed: its InstanceAchieve Reward given, once.
        /// </summary>
        static void DungeonBox(Session s, ReqFactionBossAeardMsg req)
        {
            Dungeon me = s.Player.State<Dungeon>();
            int key = req.fb_lev * 10 + req.boss_type;
            var ret = new RetFactionBossAeardMsg { recode = CODE_CLAIMED, award_type = req.award_type, fb_lev = req.fb_lev, boss_type = req.boss_type, box_index = req.box_index };
            var boss = Tables.PairRow("UnionInstance", req.fb_lev, req.boss_type);
            var achieve = Tables.Row("InstanceAchieve", req.fb_lev);
            if (req.award_type == 1)
            {
                if (achieve != null && req.fb_lev == me.Taken + 1 && req.fb_lev <= me.Passed())
                {
                    me.Taken++;
                    ret.recode = 0;
                    HeroesHandlers.GiveAll(s, s.Player.State<HeroesState>(), HeroesHandlers.Goods(achieve["Reward"]));
                }
            }
            else if (req.award_type == 2 && boss != null && me.Killers.ContainsKey(key) && !me.Boxes.ContainsKey(key))
            {
                var boxes = new List<int>();
                foreach (int[] box in HeroesHandlers.Goods(boss["BoxType"])) for (int i = 0; i < box[1]; i++) boxes.Add(box[0]);
                ret.award_id = boxes[Random.Shared.Next(boxes.Count)];
                var row = Tables.Row("InstanceBox", ret.award_id);
                ret.recode = 0;
                me.Boxes[key] = new BossBoxInfoUnit { league_id = s.Player.Id, award_id = ret.award_id, boss_index = req.box_index };
                HeroesHandlers.Give(s, s.Player.State<HeroesState>(), Tables.Int(row, "Reward"), Tables.Int(row, "Num"));
            }
            s.Reply(Faction, (ushort)SYSTEMCmd.SC_QEQ_FACIONT_FB_GETAWARD, ret);
        }

        /// <summary>The damage rank: the alliance's members by their damage to the dungeon's bosses, most first, with their attacks used.</summary>
        static void DamageRank(Session s)
        {
            War war = WarOf(s);
            var ret = new RetFactionBossDamageRankMsg();
            lock (war)
            {
                Union u;
                if (war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u))
                {
                    foreach (int id in u.Members)
                    {
                        Player p = s.World.Find(id);
                        if (p == null) continue;
                        Dungeon d = p.State<Dungeon>();
                        int damage = 0;
                        foreach (int done in d.Damage.Values) damage += done;
                        ret.damage_list.Add(new FactionBossDamageUnit { league_id = id, att_num = d.Used, ndamage = damage });
                    }
                }
            }
            ret.damage_list.Sort((a, b) => b.ndamage.CompareTo(a.ndamage));
            s.Reply(Faction, (ushort)SYSTEMCmd.SC_QEQ_FACIONT_FB_DIMAGERANK, ret);
        }

        /// <summary>The leader or vice leader sets the dungeon's reset rule (0 or 1); the alliance's rule is sent back, unchanged when refused.</summary>
        static void ResetRule(Session s, ReqResetFBRuleMsg req)
        {
            War war = WarOf(s);
            var ret = new RetResetFBRuleMsg();
            lock (war)
            {
                Union u;
                if (war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u))
                {
                    if (u.Position(s.Player.Id) <= 2 && (req.reset_rule == 0 || req.reset_rule == 1)) u.ResetRule = req.reset_rule;
                    ret.reset_rule = u.ResetRule;
                }
            }
            s.Reply(Faction, (ushort)SYSTEMCmd.SC_UPDATE_FACIONT_FB_RESETRULE, ret);
        }

        /// <summary>Takes the diamonds from the role and sends its currencies; false, taking nothing, when it has too few.</summary>
        public static bool PayDiamonds(Session s, HeroesState st, int price)
        {
            if (st.Diamond < price) return false;
            st.Diamond -= price;
            HeroesHandlers.SendCurrencies(s, st);
            return true;
        }

        /// <summary>
        /// The day's next buy (bought: the count bought before) paid with the diamonds of the price
        /// rule at that count, up to the role's VIP row's limit column: 0 when paid, else the refusal's
        /// code (past the limit, short of diamonds), taking nothing.
        /// </summary>
        static int BuyOne(Session s, HeroesState st, int bought, string limit, int rule)
        {
            var vip = Tables.Row("VIP", st.VipLevel);
            if (vip == null || bought >= Tables.Int(vip, limit)) return CODE_NO_BUYS;
            return PayDiamonds(s, st, HeroesHandlers.PriceRule(rule, bought)) ? 0 : CODE_NO_DIAMONDS;
        }

        /// <summary>
        /// One more attack today, for the diamonds of price rule 230 at the count bought, up to the
        /// role's VIP row's InstanceLimit; refused (recode) past it or short of diamonds.
        /// </summary>
        static void DungeonBuy(Session s)
        {
            Dungeon me = s.Player.State<Dungeon>();
            HeroesState st = s.Player.State<HeroesState>();
            me.Left();
            var ret = new RetBuyFactionFBAttNumMsg { recode = BuyOne(s, st, me.Bought, "InstanceLimit", 230) };
            if (ret.recode == 0) me.Bought++;
            ret.att_num = me.Left();
            ret.buy_att_num = me.Bought;
            s.Reply(Faction, (ushort)SYSTEMCmd.SC_REQ_BUY_FACIONT_FB_ATTNUM, ret);
        }

        /// <summary>The alliance's researched skills.</summary>
        static void Skills(Session s)
        {
            War war = WarOf(s);
            var ret = new ReqFactionSkillRetMsg();
            lock (war)
            {
                Union u;
                if (war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u))
                {
                    foreach (var skill in u.Skills)
                    {
                        ret.skill_list.Add(new LearnFactionSkillRetMsg { faction_skill_id = skill.Key, faction_skill_lev = skill.Value });
                    }
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_QEQ_FACIONT_SKILL, ret);
        }

        /// <summary>
        /// A member with the right researches a skill one level up, while the UnionSkill table has
        /// the next level and the alliance's level is above the current level's UnionLevel; the
        /// reply tells the skill's level (unchanged when refused).
        /// </summary>
        static void Research(Session s, LearnFactionSkillMsg req)
        {
            War war = WarOf(s);
            var ret = new LearnFactionSkillRetMsg { faction_skill_id = req.faction_skill_id };
            lock (war)
            {
                Union u;
                if (war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u))
                {
                    int level;
                    u.Skills.TryGetValue(req.faction_skill_id, out level);
                    Dictionary<string, string> row = null, next = null;
                    foreach (int id in Tables.Ids("UnionSkill"))
                    {
                        var r = Tables.Row("UnionSkill", id);
                        if (Tables.Int(r, "Id1") != req.faction_skill_id) continue;
                        if (Tables.Int(r, "Id2") == level) row = r;
                        if (Tables.Int(r, "Id2") == level + 1) next = r;
                    }
                    if (u.Right(s.Player.Id, "Research") && row != null && next != null && u.Level > Tables.Int(row, "UnionLevel"))
                    {
                        level++;
                        u.Skills[req.faction_skill_id] = level;
                        u.Records.Add(new FactionRecordUnit { record_id = 39245, ntime = Epoch(DateTime.UtcNow), nparam1 = req.faction_skill_id, nparam2 = level });
                    }
                    ret.faction_skill_lev = level;
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_LEARN_FACIONT_SKILL, ret);
        }

        /// <summary>
        /// A member learns a skill one level up, no higher than its alliance researched it: the next
        /// UnionSkill level's LearnCost taken from the member's coin and its Price paid (refused, the
        /// level unchanged, when either is short); the coin left is sent first.
        /// </summary>
        static void Learn(Session s, LearnMyFactionSkillMsg req)
        {
            War war = WarOf(s);
            Admirer me = s.Player.State<Admirer>();
            int level, researched = 0;
            me.Learned.TryGetValue(req.faction_skill_id, out level);
            lock (war)
            {
                Union u;
                if (war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u)) u.Skills.TryGetValue(req.faction_skill_id, out researched);
                var next = Tables.PairRow("UnionSkill", req.faction_skill_id, level + 1);
                if (next != null && level < researched && me.Coin >= Tables.Int(next, "LearnCost") && HeroesHandlers.Pay(s, s.Player.State<HeroesState>(), next, 1))
                {
                    me.Coin -= Tables.Int(next, "LearnCost");
                    me.Learned[req.faction_skill_id] = ++level;
                    s.Reply(Faction, (ushort)CmdFactionType.SC_UPDATE_FACTION_COIN, new UpdateFactionCoin { coin = me.Coin });
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_LEARN_MYFACIONT_SKILL, new LearnMyFactionSkillRetMsg { faction_skill_id = req.faction_skill_id, faction_skill_lev = level });
        }

        /// <summary>
        /// The offering: index 0 asks for the seats; 1 to 3 takes that seat, for a member of an
        /// alliance not seated yet, while it is free, and gives the mail row 8's goods the window shows. is_wine tells that this request took one.
        /// </summary>
        static void Wine(Session s, ReqFactionWineMsg req)
        {
            War war = WarOf(s);
            var ret = new ReqFactionWineRetMsg();
            lock (war)
            {
                Union u;
                if (war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u))
                {
                    if (req.index_id >= 1 && req.index_id <= 3 && !u.WineSeats.ContainsKey(req.index_id) && !u.WineSeats.ContainsValue(s.Player.Id))
                    {
                        u.WineSeats[req.index_id] = s.Player.Id;
                        ret.is_wine = true;
                        HeroesHandlers.GiveAll(s, s.Player.State<HeroesState>(), HeroesHandlers.Goods(Tables.Row("mail", 8)["Attach"]));
                    }
                    foreach (var seat in u.WineSeats)
                    {
                        Player p = s.World.Find(seat.Value);
                        ret.wine_unit.Add(new WineUnit { league_id = seat.Value, league_icon = p != null ? p.Icon : 0, wine_num = 1, index_id = seat.Key });
                    }
                    ret.wine_num = u.WineSeats.Count;
                }
            }
            s.Reply(Faction, (ushort)CmdFactionType.SC_QEQ_FACIONT_WINE, ret);
        }
        #endregion

        #region 联盟战
        /// <summary>
        /// The first entry schedules the war WarOpensIn seconds ahead; until then an entry is
        /// refused with the seconds left.
        /// </summary>
        static void EnterMap(Session s)
        {
            War war = WarOf(s);
            var ret = new enterMapRet();
            lock (war)
            {
                if (war.FirstEntry == DateTime.MaxValue)
                {
                    war.FirstEntry = DateTime.UtcNow;
                }
                if (s.Player.State<Fighter>().UnionId == 0)
                {
                    ret.ret_code = CODE_NO_FACTION;
                }
                else if (!war.IsOpen)
                {
                    ret.ret_code = 1;
                    ret.n_time = Math.Max(0, (int)Math.Ceiling((war.OpensAt - DateTime.UtcNow).TotalSeconds));
                }
            }
            s.Reply(Faction, (ushort)CmdMainType.ROOTSYSTEM_SC_ENTER_FACTION_MAP, ret);
        }

        static int Epoch(DateTime time)
        {
            return (int)(time - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        static void BattleInfo(Session s)
        {
            War war = WarOf(s);
            Fighter me = s.Player.State<Fighter>();
            var ret = new RetFactionBattleInfo
            {
                occupant_num = me.Occupant, drive_num = me.Drive, support_num = me.Support, fire_num = me.Fire,
                buy_occupant_num = me.BuyOccupant, buy_drive_num = me.BuyDrive, buy_support_num = me.BuySupport, buy_fire_num = me.BuyFire,
                have_num = me.Cities.Count
            };
            lock (war)
            {
                if (war.OpensAt != DateTime.MaxValue)
                {
                    ret.start_time = Epoch(war.OpensAt);
                    ret.end_time = Epoch(war.OpensAt.AddSeconds(WarLasts));
                }
                for (int type = 1; type <= 5; type++)
                {
                    int held = 0;
                    foreach (int holder in war.City(type)) if (holder != 0) held++;
                    ret.city_info.Add(new FactionCityInfo { ntype = type, occupant_num = held });
                }
            }
            ret.mycity.AddRange(me.Cities);
            s.Reply(Faction, (ushort)CmdMainType.ROOTSYSTEM_SC_REQUEST_BATTLE_INFO, ret);
        }

        static FactionCityUnitInfo Unit(Session s, War war, int type, int index)
        {
            int holder = war.City(type)[index - 1];
            var unit = new FactionCityUnitInfo { nindex = index, city_type = type };
            if (holder != 0)
            {
                Player p = s.World.Find(holder);
                Union u;
                war.Unions.TryGetValue(p != null ? p.State<Fighter>().UnionId : 0, out u);
                unit.bfighting = 1;
                unit.occupant_id = holder;
                unit.occupant_name = p != null ? p.Name : "";
                unit.occupant_icon_id = p != null ? p.Icon : 0;
                unit.occupant_hp = 100;     // whole: the stand-in reckons no damage
                unit.faction_id = u != null ? u.Id : 0;
                unit.faction_name = u != null ? u.Name : "";
                unit.occupant_support = STRONGHOLD_SKILLS - war.Count(war.Supported, type)[index - 1];
                unit.occupant_fire = STRONGHOLD_SKILLS - war.Count(war.Fired, type)[index - 1];
            }
            return unit;
        }

        static void CityUnits(Session s, ReqFactionCityUnitInfo req)
        {
            War war = WarOf(s);
            var ret = new RetFactionCityUnitInfo { city_type = req.city_type, page_index = req.page_index };
            lock (war)
            {
                Garrison(s, war, req.city_type);
                int[] city = war.City(req.city_type);
                int count = req.show_count > 0 ? req.show_count : city.Length;
                int first = (Math.Max(req.page_index, 1) - 1) * count;
                for (int i = first; i < city.Length && i < first + count; i++)
                {
                    ret.unit_info.Add(Unit(s, war, req.city_type, i + 1));
                }
                ret.page_count = (city.Length + count - 1) / count;
            }
            s.Reply(Faction, (ushort)CmdMainType.ROOTSYSTEM_SC_REQ_BATTLECITY_INFO, ret);
        }

        /// <summary>
        /// Takes an empty stronghold: one attack use, ten points for the player and the alliance;
        /// then the stronghold, the player's uses and cities and the rank are pushed.
        /// </summary>
        static void GrabEmptyCity(Session s, ReqGrabEmptyCity req)
        {
            War war = WarOf(s);
            Fighter me = s.Player.State<Fighter>();
            var ret = new RetGrabEmptyCity();
            lock (war)
            {
                int[] city = war.City(req.city_type);
                if (me.Occupant <= 0)
                {
                    ret.ret_code = CODE_NO_USES;
                }
                else if (req.nindex < 1 || req.nindex > city.Length || city[req.nindex - 1] != 0)
                {
                    ret.ret_code = CODE_TAKEN;
                }
                else
                {
                    city[req.nindex - 1] = s.Player.Id;
                    me.Occupant--;
                    me.Score += 10;
                    if (!me.Cities.Contains(req.city_type)) me.Cities.Add(req.city_type);
                    Union u;
                    if (war.Unions.TryGetValue(me.UnionId, out u)) u.Score += 10;
                    war.Records.Add(new BattleRecordMsg { record_id = 48790, record_index = war.Records.Count + 1, ntime = Epoch(DateTime.UtcNow) });
                }
            }
            s.Reply(Faction, (ushort)CmdMainType.ROOTSYSTEM_SC_GRAB_EMPTYCITY, ret);
            if (ret.ret_code != 0)
            {
                return;
            }
            SendStronghold(s, war, me, req.city_type, req.nindex);
            ScoreRank(s);
        }

        /// <summary>After an action on a stronghold: the stronghold, the player's uses and its cities are sent.</summary>
        static void SendStronghold(Session s, War war, Fighter me, int type, int index)
        {
            lock (war)
            {
                s.Reply(Faction, (ushort)CmdMainType.ROOTSYSTEM_SC_UPDATE_UNITCITY_INFO, Unit(s, war, type, index));
            }
            s.Reply(Faction, (ushort)CmdMainType.ROOTSYSTEM_SC_UPDATE_NUM_LIMIT, new UpdateMyNumLimitInfo
            {
                occupant_num = me.Occupant, drive_num = me.Drive, support_num = me.Support, fire_num = me.Fire,
                buy_occupant_num = me.BuyOccupant, buy_drive_num = me.BuyDrive, buy_support_num = me.BuySupport, buy_fire_num = me.BuyFire,
                have_num = me.Cities.Count
            });
            var cities = new UpdateMyCityMsg();
            cities.mycity.AddRange(me.Cities);
            s.Reply(Faction, (ushort)CmdMainType.ROOTSYSTEM_SC_UPDATE_CITY_CHANGE, cities);
        }

        /// <summary>
        /// The stand-in's own roles hold their strongholds while in an alliance: Dara and Emil the
        /// first and second of the second and fourth cities, Faye and Gus those of the third and
        /// fifth; each takes its own again when its city's strongholds are asked and it is empty.
        /// </summary>
        static void Garrison(Session s, War war, int type)
        {
            for (int i = 0; i < StandIns.Length; i++)
            {
                if (type < 2 || type > 5 || (type - i / 2) % 2 != 0) continue;
                Player p = s.World.Login("stand-in " + StandIns[i]);
                if (p.State<Fighter>().UnionId != 0 && war.City(type)[i % 2] == 0) Hand(s, war, type, i % 2 + 1, p.Id);
            }
        }

        /// <summary>
        /// A stronghold's holder changes (0: it is left empty): its supports and fires start over, the
        /// new holder's cities hold its city, and the old holder's no more once it holds nothing there.
        /// </summary>
        static void Hand(Session s, War war, int type, int index, int holder)
        {
            int[] city = war.City(type);
            Player old = s.World.Find(city[index - 1]);
            city[index - 1] = holder;
            war.Count(war.Supported, type)[index - 1] = 0;
            war.Count(war.Fired, type)[index - 1] = 0;
            if (old != null && Array.IndexOf(city, old.Id) < 0) old.State<Fighter>().Cities.Remove(type);
            Player p = s.World.Find(holder);
            if (p != null && !p.State<Fighter>().Cities.Contains(type)) p.State<Fighter>().Cities.Add(type);
        }

        /// <summary>The alliance an occupant is in; 0 for none.</summary>
        static int UnionOf(Session s, int id)
        {
            Player p = s.World.Find(id);
            return p != null ? p.State<Fighter>().UnionId : 0;
        }

        /// <summary>
        /// An action on a stronghold (1-based index of a city) by the asker: refused with the code it
        /// returns (given the war, the asker's uses and the stronghold's holder), else done; the reply
        /// carries the code, and then the stronghold, the asker's uses and cities are sent. The code.
        /// </summary>
        static int CityAction<T>(Session s, ushort command, int type, int index, Func<War, Fighter, int, int> act, Func<int, T> reply)
        {
            War war = WarOf(s);
            Fighter me = s.Player.State<Fighter>();
            int code;
            lock (war)
            {
                int[] city = type >= 1 && type <= 5 ? war.City(type) : new int[0];
                code = index < 1 || index > city.Length ? CODE_NOT_HERE : act(war, me, city[index - 1]);
            }
            s.Reply(Faction, command, reply(code));
            if (code != 0) return code;
            SendStronghold(s, war, me, type, index);
            return code;
        }

        /// <summary>The holder leaves its stronghold, empty again.</summary>
        static void LeaveCity(Session s, ReqLeaveCity req)
        {
            CityAction(s, (ushort)CmdMainType.ROOTSYSTEM_SC_LEAVE_CITY, req.city_type, req.nindex, (war, me, holder) =>
            {
                if (holder != s.Player.Id) return CODE_NOT_HERE;
                Hand(s, war, req.city_type, req.nindex, 0);
                return 0;
            }, code => new RetLeaveCity { ret_code = code });
        }

        /// <summary>
        /// A stronghold held by another alliance taken (refused on one's own alliance's): one
        /// occupation used, ten points for the player and its alliance; then the rank is sent.
        /// </summary>
        static void GrabOtherCity(Session s, ReqGrabOtherCity req)
        {
            int code = CityAction(s, (ushort)CmdMainType.ROOTSYSTEM_SC_GRAB_OTHERCITY, req.city_type, req.nindex, (war, me, holder) =>
            {
                if (holder == 0) return CODE_NOT_HERE;
                if (UnionOf(s, holder) == me.UnionId) return CODE_OWN_CITY;
                if (me.Occupant <= 0) return CODE_NO_USES;
                me.Occupant--;
                me.Score += 10;
                Union u;
                if (war.Unions.TryGetValue(me.UnionId, out u)) u.Score += 10;
                Hand(s, war, req.city_type, req.nindex, s.Player.Id);
                return 0;
            }, c => new RetGrabOtherCity { ret_code = c });
            if (code == 0) ScoreRank(s);
        }

        /// <summary>Another alliance's holder driven out of its stronghold (one drive used), empty then.</summary>
        static void DriveOtherCity(Session s, ReqDriveOtherCity req)
        {
            CityAction(s, (ushort)CmdMainType.ROOTSYSTEM_SC_DRIVE_OTHERCITY, req.city_type, req.nindex, (war, me, holder) =>
            {
                if (holder == 0) return CODE_NOT_HERE;
                if (UnionOf(s, holder) == me.UnionId) return CODE_OWN_DRIVE;
                if (me.Drive <= 0) return CODE_NO_USES;
                me.Drive--;
                Hand(s, war, req.city_type, req.nindex, 0);
                return 0;
            }, code => new RetDriveOtherCity { ret_code = code });
        }

        /// <summary>An ally's stronghold supported: one support used, and one of the STRONGHOLD_SKILLS it takes.</summary>
        static void Support(Session s, SupportFactionElem req)
        {
            CityAction(s, (ushort)CmdMainType.ROOTSYSTEM_SC_SUPPORT_FACTION_ELEM, req.ntype, req.nindex, (war, me, holder) =>
            {
                if (holder == 0 || holder == s.Player.Id || UnionOf(s, holder) != me.UnionId) return CODE_NOT_ALLY;
                if (me.Support <= 0) return CODE_NO_USES;
                if (war.Count(war.Supported, req.ntype)[req.nindex - 1] >= STRONGHOLD_SKILLS) return CODE_NO_SUPPORT;
                me.Support--;
                war.Count(war.Supported, req.ntype)[req.nindex - 1]++;
                return 0;
            }, code => new SupportFactionElemRet { ret_code = code });
        }

        /// <summary>Another alliance's stronghold set on fire: one fire used, and one of the STRONGHOLD_SKILLS it takes.</summary>
        static void Fire(Session s, FireOtherFactionElem req)
        {
            CityAction(s, (ushort)CmdMainType.ROOTSYSTEM_SC_FIRE_OTHERFACTION_ELEM, req.ntype, req.nindex, (war, me, holder) =>
            {
                if (holder == 0) return CODE_NOT_HERE;
                if (UnionOf(s, holder) == me.UnionId) return CODE_OWN_FIRE;
                if (me.Fire <= 0) return CODE_NO_USES;
                if (war.Count(war.Fired, req.ntype)[req.nindex - 1] >= STRONGHOLD_SKILLS) return CODE_NO_FIRE;
                me.Fire--;
                war.Count(war.Fired, req.ntype)[req.nindex - 1]++;
                return 0;
            }, code => new FireOtherFactionElemRet { ret_code = code });
        }

        /// <summary>
        /// Type 1 ranks the alliances by score, type 2 the players of the asker's alliance; each
        /// unit's id is the alliance's or the player's.
        /// </summary>
        static void ScoreRank(Session s)
        {
            War war = WarOf(s);
            var ret = new BattleScoreRankMsg();
            lock (war)
            {
                List<Union> unions = UnionsByScore(war);
                for (int i = 0; i < unions.Count; i++)
                {
                    ret.unit.Add(new BattleScoreRankUnit { ntype = 1, nscore = unions[i].Score, sname = unions[i].Name, nfaction_id = unions[i].Id, nrank = i + 1 });
                }
                Union mine;
                if (war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out mine))
                {
                    List<Player> members = MembersByScore(s, mine);
                    for (int i = 0; i < members.Count; i++)
                    {
                        ret.unit.Add(new BattleScoreRankUnit { ntype = 2, nscore = members[i].State<Fighter>().Score, sname = members[i].Name, nfaction_id = members[i].Id, nrank = i + 1 });
                    }
                }
            }
            s.Reply(Faction, (ushort)CmdMainType.ROOTSYSTEM_SC_RET_BATTLE_SCORERANK, ret);
        }

        /// <summary>The alliances by war score, most first.</summary>
        static List<Union> UnionsByScore(War war)
        {
            var unions = new List<Union>(war.Unions.Values);
            unions.Sort((a, b) => b.Score.CompareTo(a.Score));
            return unions;
        }

        /// <summary>An alliance's members by their war score, most first.</summary>
        static List<Player> MembersByScore(Session s, Union u)
        {
            var members = new List<Player>();
            foreach (int id in u.Members)
            {
                Player p = s.World.Find(id);
                if (p != null) members.Add(p);
            }
            members.Sort((a, b) => b.State<Fighter>().Score.CompareTo(a.State<Fighter>().Score));
            return members;
        }

        static void BattleRecord(Session s, ReqBattleRecord req)
        {
            War war = WarOf(s);
            var ret = new RetBattleRecord { ntype = req.ntype, npage = req.npage };
            lock (war)
            {
                int count = req.ncount > 0 ? req.ncount : war.Records.Count;
                int first = (Math.Max(req.npage, 1) - 1) * count;
                for (int i = first; i < war.Records.Count && i < first + count; i++)
                {
                    ret.record_list.Add(war.Records[i]);
                }
            }
            s.Reply(Faction, (ushort)CmdMainType.ROOTSYSTEM_SC_REQ_BATTLE_RECORD, ret);
        }

        /// <summary>Only the leader appoints (ntype 1) or dismisses (2) a member's war office.</summary>
        static void Appoint(Session s, ReqAppointOffice req)
        {
            War war = WarOf(s);
            var ret = new RetAppointOffice { ntype = req.ntype, role_id = req.role_id, office = req.office };
            lock (war)
            {
                Union u;
                if (!war.Unions.TryGetValue(s.Player.State<Fighter>().UnionId, out u) || !u.Members.Contains(req.role_id))
                {
                    ret.ret_code = CODE_NO_FACTION;
                }
                else if (u.LeaderId != s.Player.Id)
                {
                    ret.ret_code = 40243;
                }
                else if (req.ntype == 1)
                {
                    u.Offices[req.role_id] = req.office;
                }
                else
                {
                    u.Offices.Remove(req.role_id);
                }
            }
            s.Reply(Faction, (ushort)CmdMainType.ROOTSYSTEM_SC_BEFORE_WAR_APPOINT, ret);
        }

        /// <summary>
        /// One more use of a type; a drive (2) is paid with the diamonds of price rule 32 at the count
        /// bought, scaled by the Expel percent of the role's alliance rank's Appoint row, up to the
        /// DRIVE_BUYS the window offers; refused (ret_code) past them or short of diamonds.
        /// </summary>
        static void BuyUses(Session s, BuyLimitNum req)
        {
            Fighter me = s.Player.State<Fighter>();
            var ret = new BuyLimitNumRet();
            switch (req.ntype)
            {
                case 1: me.Occupant++; me.BuyOccupant++; break;
                case 2: ret.ret_code = BuyDrive(s, me); break;
                case 3: me.Support++; me.BuySupport++; break;
                case 4: me.Fire++; me.BuyFire++; break;
            }
            s.Reply(Faction, (ushort)CmdMainType.ROOTSYSTEM_SC_RET_BUY_LIMITNUM, ret);
            s.Reply(Faction, (ushort)CmdMainType.ROOTSYSTEM_SC_UPDATE_NUM_LIMIT, new UpdateMyNumLimitInfo
            {
                occupant_num = me.Occupant, drive_num = me.Drive, support_num = me.Support, fire_num = me.Fire,
                buy_occupant_num = me.BuyOccupant, buy_drive_num = me.BuyDrive, buy_support_num = me.BuySupport, buy_fire_num = me.BuyFire,
                have_num = me.Cities.Count
            });
        }

        /// <summary>The drives the war window offers to buy (its buys left are this less those bought).</summary>
        const int DRIVE_BUYS = 999;

        static int BuyDrive(Session s, Fighter me)
        {
            if (me.BuyDrive >= DRIVE_BUYS) return CODE_NO_BUYS;
            War war = WarOf(s);
            int rank;
            lock (war)
            {
                Union u;
                rank = war.Unions.TryGetValue(me.UnionId, out u) ? u.Position(s.Player.Id) : 4;
            }
            int price = HeroesHandlers.PriceRule(32, me.BuyDrive);
            var appoint = Tables.Row("Appoint", rank);
            if (appoint != null) price = (int)(Tables.Int(appoint, "Expel") / 100f * price);
            if (!PayDiamonds(s, s.Player.State<HeroesState>(), price)) return CODE_SHORT_DIAMONDS;
            me.Drive++;
            me.BuyDrive++;
            return 0;
        }

        /// <summary>
        /// Type 1 the player's rank reward (the UnionBattleReward rows of type 2, by the player's
        /// place in its alliance's score rank), 2 the alliance's (rows of type 1, by the alliance's
        /// place); each once, the goods of the row holding the place given.
        /// </summary>
        static void GetRankAward(Session s, ReqGetAward req)
        {
            War war = WarOf(s);
            Fighter me = s.Player.State<Fighter>();
            var ret = new ReqGetAwardRet { ntype = req.ntype };
            if (req.ntype == 1)
            {
                if (me.MyReward != 0) ret.ret_code = CODE_CLAIMED; else me.MyReward = 1;
            }
            else
            {
                if (me.TeamReward != 0) ret.ret_code = CODE_CLAIMED; else me.TeamReward = 1;
            }
            int place = 0;
            lock (war)
            {
                Union u;
                if (war.Unions.TryGetValue(me.UnionId, out u)) place = req.ntype == 1 ? MembersByScore(s, u).IndexOf(s.Player) + 1 : UnionsByScore(war).IndexOf(u) + 1;
            }
            foreach (int id in Tables.Ids("UnionBattleReward"))
            {
                var row = Tables.Row("UnionBattleReward", id);
                if (ret.ret_code != 0 || Tables.Int(row, "Type") != 3 - req.ntype || place < Tables.Int(row, "Rewardleft") || place > Tables.Int(row, "RewardRight")) continue;
                HeroesHandlers.GiveAll(s, s.Player.State<HeroesState>(), HeroesHandlers.Goods(row["Reward"]));
            }
            s.Reply(Faction, (ushort)CmdMainType.ROOTSYSTEM_SC_RET_GET_RANKAWARD, ret);
        }
        #endregion
        /// <summary>
        /// A rival's army for a fight (id as the client's list has it): three lanes (infantry, ranged,
        /// cavalry), each the first hero of the shipped general table standing in that lane's Array,
        /// if one does, at the rival's level, and a stack of the lane's first soldier; its portrait the rival lists' (icon 1).
        /// </summary>
        internal static MatchUnitProp Opponent(int id, int level)
        {
            var unit = new MatchUnitProp { id = id, icon = 1 };
            for (int lane = 1; lane <= 3; lane++)
            {
                var data = new WujiangData { pos = lane };
                int hero = First("general", lane);
                if (hero != 0) data.wujiang_unit.Add(new WujiangUnit { id = hero, ngrade = level, npos = lane });
                unit.wujiang_array_data.Add(data);
                unit.soldier_list.Add(new SoldierUnit { id = First("soldier", lane), nlevel = 1 });
            }
            return unit;
        }

        /// <summary>The first row of a shipped table (general, soldier) standing in that Array (1 infantry, 2 ranged, 3 cavalry); 0 if none does.</summary>
        static int First(string table, int array)
        {
            foreach (int row in Tables.Ids(table)) if (Tables.Int(Tables.Row(table, row), "Array") == array) return row;
            return 0;
        }

        #region 演武场
        /// <summary>A player's arena day: challenges used and bought, rival lists bought, wins chests taken, rivals beaten, the fights' reports, the rank reward taken; and the arena prestige; the role's level its rivals were last listed at.</summary>
        public class Arena : Daily
        {
            public int Used, Bought, Wins, Prestige, Refreshes, Chests, Level;
            public bool Awarded;
            public readonly List<int> Beaten = new List<int>();
            public readonly List<WarReport> Reports = new List<WarReport>();

            /// <summary>A new day: its challenges and buys, rival lists, wins, rivals beaten and wins chests anew.</summary>
            protected override void Renew()
            {
                Used = Bought = Refreshes = Wins = Chests = 0;
                Beaten.Clear();
            }
        }

        /// <summary>The role's place on the arena board (by arena prestige, as ArenaRank sorts it), from 1.</summary>
        static int ArenaPlace(Session s)
        {
            return Ranked(s, p => p.State<Arena>().Prestige).IndexOf(s.Player) + 1;
        }

        /// <summary>The Pvp_rank row whose places (Rewardleft to RewardRight) hold the role's place, or null.</summary>
        static Dictionary<string, string> ArenaRankRow(Session s)
        {
            return PlaceRow("Pvp_rank", ArenaPlace(s));
        }

        /// <summary>Four rivals, one rank apart above the player's; each list bought brings the next four.</summary>
        static List<AraneRankProp> Rivals(Session s)
        {
            Arena me = s.Player.State<Arena>();
            var rivals = new List<AraneRankProp>();
            for (int i = 1; i <= 4; i++)
            {
                int id = 900000 + 4 * me.Refreshes + i;
                rivals.Add(new AraneRankProp { league_id = id, league_name = "Rival " + (id - 900000), lev = me.Level + i, icon = 1, power = 1000 * i, rank = 100 - i, state = me.Beaten.Contains(id) ? 1 : 0 });
            }
            return rivals;
        }

        static void ArenaList(Session s)
        {
            SendArenaList(s, 0);
        }

        /// <summary>The rivals and the day's counts (retcode 0; another shows the client's refresh refused).</summary>
        static void SendArenaList(Session s, int retcode)
        {
            Arena me = s.Player.State<Arena>();
            var ret = new ArenaChallengeListReturn { retcode = retcode, remain_count = me.Used, buy_count = me.Bought, buy_listount = me.Refreshes, award1_index = me.Chests, win_num = me.Wins, create_time = Epoch(DateTime.UtcNow) };
            ret.award_rank = ArenaPlace(s);
            ret.award_flag = me.Awarded || ArenaRankRow(s) == null ? 1 : 0;      // 0: a rank reward to take
            ret.data_1.AddRange(me.Reports);
            me.Level = s.Player.Level;      // the rivals' levels as listed, kept for their reports
            ret.data_2.AddRange(Rivals(s));
            s.Reply(Pvp, (ushort)CmdMainType.GAMESERVER_SC_ROOTPVP_ARENACHALLENGELIST_RETURN, ret);
        }

        /// <summary>
        /// Other rivals bought for the diamonds of price rule 132 at the count of lists bought (the
        /// list sent); refused when they are short (the list sent as it was, retcode 40167).
        /// </summary>
        static void ArenaRefresh(Session s)
        {
            Arena me = s.Player.State<Arena>();
            HeroesState st = s.Player.State<HeroesState>();
            int price = HeroesHandlers.PriceRule(132, me.Refreshes);
            if (!PayDiamonds(s, st, price))
            {
                SendArenaList(s, CODE_NO_DIAMONDS);
                return;
            }
            me.Refreshes++;
            SendArenaList(s, 0);
        }

        /// <summary>
        /// The wins chest: its n-th take (n from 1) needs 2n²-2n more than Pvp_victory row 1's
        /// Daily_victory wins and gives its Reward good, (n-1) times its count past the first
        /// (retcode 1, the chests taken as the next index); refused (retcode 0) short of the wins.
        /// </summary>
        static void ArenaChest(Session s, RquestAwardRezult req)
        {
            Arena me = s.Player.State<Arena>();
            var row = Tables.Row("Pvp_victory", 1);
            int n = me.Chests + 1;
            var ret = new AwardRezultReturn { award_index = me.Chests };
            if (row != null && me.Wins >= 2 * n * n - 2 * n + Tables.Int(row, "Daily_victory"))
            {
                int[] good = HeroesHandlers.Goods(row["Reward"])[0];
                ret.reward_id = good[0];
                ret.reward_num = Math.Max(1, n - 1) * good[1];
                HeroesHandlers.Give(s, s.Player.State<HeroesState>(), ret.reward_id, ret.reward_num);
                ret.award_index = ++me.Chests;
                ret.retcode = 1;
            }
            s.Reply(Pvp, (ushort)CmdMainType.GAMESERVER_SC_ROOTPVP_ARENA_GET_REWARD_RET, ret);
        }

        static void ArenaChallenge(Session s, ArenaChallengeRequest req)
        {
            Challenge(s, req, ref s.Player.State<Arena>().Used, ARENA_TIMES, (ushort)CmdMainType.GAMESERVER_SC_ROOTPVP_ARENACHALLENGE_NUM, (ushort)CmdMainType.GAMESERVER_SC_ROOTPVP_ARENACHALLENGE_RETURN);
        }

        /// <summary>
        /// An arena or ladder challenge: refused (retcode 1) with the day's times used; else one is
        /// used (the count used sent) and the fight's opponent sent.
        /// </summary>
        static void Challenge(Session s, ArenaChallengeRequest req, ref int used, int times, ushort numCommand, ushort command)
        {
            var ret = new ArenaChallengeReturn();
            if (used >= times)
            {
                ret.retcode = 1;
            }
            else
            {
                used++;
                ret.unit_data.Add(Opponent(req.league_id, s.Player.Level));
                s.Reply(Pvp, numCommand, new UpdateChangeNum { num = used });
            }
            s.Reply(Pvp, command, ret);
        }

        /// <summary>
        /// The fight's end: retcode 1 is a win, which marks the rival beaten. Won or lost, it gives
        /// the arena prestige that the Officer row of the player's post gives (Win_active,
        /// Fail_active), shown as the result's reward.
        /// </summary>
        static void ArenaResult(Session s, SendChangeResult req)
        {
            Arena me = s.Player.State<Arena>();
            AraneRankProp rival = Rivals(s).Find(r => r.league_id == req.objectid);
            if (rival != null)
            {
                var report = new WarReport { win = req.retcode == 1 ? 1 : 0, ntime = Epoch(DateTime.UtcNow), league_id = rival.league_id, league_name = rival.league_name, lev = rival.lev, icon = rival.icon, power = rival.power };
                me.Reports.Add(report);
                s.Reply(Pvp, (ushort)CmdMainType.GAMESERVER_SC_ROOTPVP_WAR_REPORT_ADD, report);
            }
            if (req.retcode == 1 && !me.Beaten.Contains(req.objectid))
            {
                me.Beaten.Add(req.objectid);
                me.Wins++;
            }
            var post = Reached("Officer", "Fame", me.Prestige);
            int prestige = post == null ? 0 : Tables.Int(post, req.retcode == 1 ? "Win_active" : "Fail_active");
            me.Prestige += prestige;
            SendPrestige(s);
            HeroesHandlers.CountChallenge(s, CountActivityType.Count_Activity_Operation);
            s.Reply(Pvp, (ushort)CmdMainType.GAMESERVER_SC_ROOTPVP_ARENACHALLENGE_RESULT_RET, new RezultReturn { retcode = req.retcode, objectid = req.objectid, reward_id = ARENA_PRESTIGE, reward_num = prestige });
        }

        /// <summary>The rank reward: the goods of the Pvp_rank row holding the role's place, given once; refused (retcode 38030) after.</summary>
        static void ArenaAward(Session s, GetArenaAwardRequest req)
        {
            Arena me = s.Player.State<Arena>();
            var row = ArenaRankRow(s);
            var ret = new GetArenaAwardReturn();
            if (me.Awarded || row == null)
            {
                ret.retcode = CODE_CLAIMED;
            }
            else
            {
                me.Awarded = true;
                HeroesHandlers.GiveAll(s, s.Player.State<HeroesState>(), HeroesHandlers.Goods(row["Reward"]));
            }
            s.Reply(Pvp, (ushort)CmdMainType.GAMESERVER_SC_ROOTPVP_GETARENAAWARD_RETURN, ret);
        }

        /// <summary>The role's arena prestige, as the league data update carries it.</summary>
        static void SendPrestige(Session s)
        {
            var update = new UpdateLeagueData();
            update.update_info.Add(new UpdateLeagueInfo { type_id = LeagueInfoType.league_basic_info_type_TitleLevel, value = s.Player.State<Arena>().Prestige });
            s.Reply((ushort)CmdRootType.CMD_ROOT_LEAGUE, (ushort)CmdMainType.ROOTLEAGUE_SC_MAIN_CHANGE_INFO, update);
        }

        /// <summary>
        /// A bought challenge gives one more for the day (past the day's eight when none is used),
        /// for the diamonds of price rule 172 at the count bought; refused when they are short.
        /// </summary>
        static void ArenaBuy(Session s)
        {
            Arena me = s.Player.State<Arena>();
            HeroesState st = s.Player.State<HeroesState>();
            int price = HeroesHandlers.PriceRule(172, me.Bought);
            var ret = new BuyArenaCountReturn();
            if (!PayDiamonds(s, st, price))
            {
                ret.retcode = CODE_NO_DIAMONDS;
            }
            else
            {
                me.Bought++;
                me.Used--;
            }
            ret.remain_count = me.Used;
            ret.had_buy_count = me.Bought;
            s.Reply(Pvp, (ushort)CmdMainType.GAMESERVER_SC_ROOTPVP_BUYARENACOUNT_RETURN, ret);
        }
        #endregion
        #region 排行切磋
        /// <summary>
        /// A ranked role's data, asked by its name (the King statue's type 401, else a rank board's
        /// spar): its army as it stands; refused (retcode 1) when no role has that name.
        /// </summary>
        static void RankChallenge(Session s, ReqRankChange req)
        {
            var ret = new ArenaChallengeReturn { object_type = req.object_type };
            Player role = Roles(s).Find(p => p.Name == req.object_name);
            if (role == null) ret.retcode = 1; else ret.unit_data.Add(Army(role));
            s.Reply(Pvp, (ushort)CmdMainType.GAMESERVER_SC_ROOTPVP_RANKPVPCHALLENGE_RETURN, ret);
        }

        /// <summary>
        /// A role's army as its state holds it: in each lane (general and soldier Array) its heroes on
        /// the battle line at their stand position, and its soldier on the battle line (id 0 when
        /// none); its equipment with their properties.
        /// </summary>
        internal static MatchUnitProp Army(Player role)
        {
            HeroesState st = role.State<HeroesState>();
            var unit = new MatchUnitProp { id = role.Id, lev = role.Level, icon = Math.Max(1, role.Icon), sname = role.Name };
            for (int lane = 1; lane <= 3; lane++)
            {
                var data = new WujiangData { pos = st.ArrayPos[lane - 1] };
                foreach (ScSingleHero hero in st.Heroes.Values)
                {
                    if (hero.on_fight_satue > 0 && Tables.Int(Tables.Row("general", hero.hero_id), "Array") == lane) data.wujiang_unit.Add(new WujiangUnit { id = hero.hero_id, ngrade = hero.grade, nstrong_grade = hero.strong_grade, npos = hero.on_fight_satue });
                }
                unit.wujiang_array_data.Add(data);
                var soldier = new SoldierUnit();
                foreach (SoldierProp prop in st.Soldiers.Values)
                {
                    if (prop.on_battle == 1 && Tables.Int(Tables.Row("soldier", prop.soldier_id), "Array") == lane) soldier = new SoldierUnit { id = prop.soldier_id, nlevel = prop.soldier_level, ntrain_lev = prop.train_level };
                }
                unit.soldier_list.Add(soldier);
            }
            foreach (OneEquipProp equip in st.Equips.Values)
            {
                var data = new WujiangEquipUnitData { nequip_id = equip.equip_id, nstrong_grade = equip.equip_lv, nbreak_grade = equip.equip_break_lv };
                foreach (EquipProp prop in equip.equip_prop) data.ness_array.Add(new RandomNessData { TypePro = prop.prop_id, Property = prop.prop_value });
                unit.equip_data.Add(data);
            }
            return unit;
        }
        #endregion
        #region 天梯
        /// <summary>Ladder challenges a day (the client's STAIRSCHANLLENGETIMES).</summary>
        const int STAIRS_TIMES = 8;
        /// <summary>Points a ladder win gains and a loss costs.</summary>
        const int STAIRS_POINTS = 20;

        /// <summary>A player's ladder: points, last week's points (none played: 0), challenges used and bought, climbers bought, wins, losses, rivals beaten, the fights' reports; the daily and the season award taken.</summary>
        public class Stairs : Daily
        {
            public int Score = 1000;
            public int LastScore;
            public int Used, Bought, Refreshes, Wins, Losses;
            public bool DailyTaken, SeasonTaken;
            public readonly List<int> Beaten = new List<int>();
            public readonly List<WeekWarReport> Reports = new List<WeekWarReport>();

            /// <summary>A new day: its challenges, their buys and the daily award anew.</summary>
            protected override void Renew()
            {
                Used = Bought = 0;
                DailyTaken = false;
            }
        }

        /// <summary>The ladder's climber n (from 1; each four bought bring the next), ten points a place above the player.</summary>
        static AraneWeekRankProp Climber(Session s, Stairs me, int n)
        {
            int id = 700000 + n, i = (n - 1) % 4 + 1;
            return new AraneWeekRankProp { league_id = id, league_name = "Climber " + n, lev = s.Player.Level + i, icon = 1, power = 900 * i, score = me.Score + 10 * i, rank = 10 - i, model_id = 100001, state = me.Beaten.Contains(id) ? 1 : 0 };
        }

        /// <summary>The Stair row of a grade reached by those points (the most points not above them), or null.</summary>
        static Dictionary<string, string> StairRow(int score)
        {
            return Reached("Stair", "Stair_point", score);
        }

        /// <summary>The row of a table reached by a value: the one whose column is the highest not above it (the first of a tie), or null.</summary>
        static Dictionary<string, string> Reached(string table, string column, int value)
        {
            Dictionary<string, string> reached = null;
            foreach (int id in Tables.Ids(table))
            {
                var row = Tables.Row(table, id);
                if (Tables.Int(row, column) <= value && (reached == null || Tables.Int(row, column) > Tables.Int(reached, column))) reached = row;
            }
            return reached;
        }

        /// <summary>The Stair row id whose award (daily by the points, the season's by last week's) is still to take; 0 none.</summary>
        static int AwardRow(Stairs me, bool season)
        {
            var row = StairRow(season ? me.LastScore : me.Score);
            return row == null || (season ? me.SeasonTaken : me.DailyTaken) ? 0 : Tables.Int(row, "Id");
        }

        static void StairsList(Session s)
        {
            Stairs me = s.Player.State<Stairs>();
            var ret = new WeekArenaListReturn
            {
                create_time = Epoch(DateTime.UtcNow), remain_count = me.Used, buy_count = me.Bought, nscore = me.Score,
                nwin_num = me.Wins, nlose_num = me.Losses, npower = s.Player.Level * 100, nrank = LadderPlace(s),
                old_score = me.LastScore, award_flag = AwardRow(me, false), weekaward_flag = AwardRow(me, true)
            };
            for (int i = 1; i <= 4; i++)
            {
                ret.data_2.Add(Climber(s, me, 4 * me.Refreshes + i));
            }
            ret.data_1.AddRange(me.Reports);
            s.Reply(Pvp, (ushort)CmdMainType.GAMESERVER_SC_ROOTPVP_GETWEEKARENA_RETURN, ret);
        }

        static void StairsChallenge(Session s, ArenaChallengeRequest req)
        {
            Challenge(s, req, ref s.Player.State<Stairs>().Used, STAIRS_TIMES, (ushort)CmdMainType.GAMESERVER_SC_ROOTPVP_WEEKARENACHALLENGE_NUM, (ushort)CmdMainType.GAMESERVER_SC_ROOTPVP_WEEKARENACHALLENGE_RETURN);
        }

        /// <summary>
        /// A bought challenge gives one more for the day (past the day's eight when none is used),
        /// for the diamonds of price rule 166 at the count bought, up to the role's VIP row's
        /// TianTiLimit; refused when past it or short of diamonds.
        /// </summary>
        static void StairsBuy(Session s)
        {
            Stairs me = s.Player.State<Stairs>();
            HeroesState st = s.Player.State<HeroesState>();
            var ret = new BuyArenaCountReturn { retcode = BuyOne(s, st, me.Bought, "TianTiLimit", 166) };
            if (ret.retcode == 0)
            {
                me.Bought++;
                me.Used--;
            }
            ret.remain_count = me.Used;
            ret.had_buy_count = me.Bought;
            s.Reply(Pvp, (ushort)CmdMainType.GAMESERVER_SC_ROOTPVP_BUYWEEKARENACOUNT_RETURN, ret);
        }

        /// <summary>The fight's end: retcode 1 a win (points gained, rival beaten), else a loss (points lost, not below 0); its report is kept and sent.</summary>
        static void StairsResult(Session s, SendChangeResult req)
        {
            Stairs me = s.Player.State<Stairs>();
            AraneWeekRankProp rival = Climber(s, me, req.objectid - 700000);
            var report = new WeekWarReport { win = req.retcode == 1 ? 1 : 0, ntime = Epoch(DateTime.UtcNow), league_id = rival.league_id, league_name = rival.league_name, lev = rival.lev, icon = rival.icon, power = rival.power };
            me.Reports.Add(report);
            s.Reply(Pvp, (ushort)CmdMainType.GAMESERVER_SC_ROOTPVP_WEEKWAR_REPORT_ADD, report);
            if (req.retcode == 1)
            {
                me.Wins++;
                me.Score += STAIRS_POINTS;
                if (!me.Beaten.Contains(req.objectid)) me.Beaten.Add(req.objectid);
            }
            else
            {
                me.Losses++;
                me.Score = Math.Max(0, me.Score - STAIRS_POINTS);
            }
            HeroesHandlers.CountChallenge(s, CountActivityType.Count_Activity_Tianti);
            s.Reply(Pvp, (ushort)CmdMainType.GAMESERVER_SC_ROOTPVP_WEEKARENACHALLENGE_RESULT_RET, new RezultReturn { retcode = req.retcode, objectid = req.objectid });
        }

        /// <summary>Other climbers bought for price 249's diamonds (the list sent); with the diamonds short the list is sent as it was.</summary>
        static void StairsRefresh(Session s)
        {
            Stairs me = s.Player.State<Stairs>();
            HeroesState st = s.Player.State<HeroesState>();
            var price = Tables.PairRow("Price", 249, 0);
            int diamonds = price == null ? 0 : Tables.Int(price, "Price");
            if (PayDiamonds(s, st, diamonds)) me.Refreshes++;
            StairsList(s);
        }

        /// <summary>
        /// The daily award (the Daily_reward of the Stair row of the role's points) or the season's
        /// (the Season_reward of last week's points' row), each given once; refused (retcode 38030) after.
        /// </summary>
        static void StairsAward(Session s, bool season)
        {
            Stairs me = s.Player.State<Stairs>();
            int id = AwardRow(me, season);
            var ret = new GetArenaAwardReturn();
            if (id == 0)
            {
                ret.retcode = CODE_CLAIMED;
            }
            else
            {
                if (season) me.SeasonTaken = true; else me.DailyTaken = true;
                // its goods as a level's rewards are given: the prestige (700001) as the role's experience
                BattleHandlers.Give(s, HeroesHandlers.Goods(Tables.Row("Stair", id)[season ? "Season_reward" : "Daily_reward"]).ConvertAll(g => new PokerItem { item_id = g[0], num = g[1] }));
            }
            s.Reply(Pvp, season ? (ushort)CmdMainType.GAMESERVER_SC_ROOTPVP_GETWEEKARENAWEEKAWARD_RETURN : (ushort)CmdMainType.GAMESERVER_SC_ROOTPVP_GETWEEKARENAAWARD_RETURN, ret);
        }
        #endregion
        #region 世界Boss
        /// <summary>Attacks on the world boss a day, and the seconds between two.</summary>
        const int BOSS_ATTACKS = 3, BOSS_CD = 60;
        /// <summary>Attacks a player may buy a day (price rule 192), inspires (price rule 191) and the damage each adds.</summary>
        const int BOSS_BUYS = 5, BOSS_INSPIRES = 5;
        const float BOSS_INSPIRE = 0.05f;

        /// <summary>The world boss (a monster row of the shipped table), its first level (its WorldBoss row) and its health.</summary>
        const int BOSS_MONSTER = 1001, BOSS_LEV = 1, BOSS_HP = 5000;

        /// <summary>The world boss: its level, health and last killer; once killed the next level's boss comes, while a WorldBoss row has it.</summary>
        public class Boss
        {
            public int Level = BOSS_LEV;
            public int Hp = BOSS_HP;
            public string Killer = "";
            /// <summary>The damage each attacker has done, by role.</summary>
            public readonly Dictionary<int, int> Damage = new Dictionary<int, int>();
        }

        static readonly ConditionalWeakTable<World, Boss> bosses = new ConditionalWeakTable<World, Boss>();

        /// <summary>A player's attacks on the world boss: used, and when the last one was.</summary>
        public class BossAttacks : Daily
        {
            public int Used, Bought, Inspires;
            /// <summary>The boss levels whose Join_Reward the player has taken.</summary>
            public int Awards;
            public DateTime Last = DateTime.MinValue;

            public int Cooldown
            {
                get { return Math.Max(0, BOSS_CD - (int)(DateTime.UtcNow - Last).TotalSeconds); }
            }

            /// <summary>A new day: its attacks, their buys and the inspires anew.</summary>
            protected override void Renew()
            {
                Used = Bought = Inspires = 0;
            }
        }

        /// <summary>The world boss's state, as entering its map and the main scene ask for it.</summary>
        public static void BossActive(Session s)
        {
            Boss boss = bosses.GetValue(s.World, w => new Boss());
            s.Reply((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_SC_REQ_BOSSACTIVE_INFO, new ReqBossActiveInfo { is_active = boss.Hp > 0, boss_uid = 1, boss_model_id = BOSS_MONSTER, boss_name = Tables.Row("monster", BOSS_MONSTER)["Name"], boss_icon = "icon_1", boss_lev = boss.Level, boss_hp = boss.Hp, boss_max_hp = BOSS_HP });
        }

        static void BossMap(Session s)
        {
            BossAttacks me = s.Player.State<BossAttacks>();
            BossActive(s);
            s.Reply((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_SC_ENTER_MAP, new enterBossMap
            {
                att_num = BOSS_ATTACKS + me.Bought - me.Used, cd_time = me.Cooldown, buy_att_num = me.Bought, buy_att_max_num = BOSS_BUYS,
                add_lev = me.Inspires, add_inspire_data = BOSS_INSPIRE, add_inspire_max_num = BOSS_INSPIRES, award_index = me.Awards,
                kill_name = bosses.GetValue(s.World, w => new Boss()).Killer
            });
            BossRank(s);
        }

        /// <summary>The damage rank: the attackers by their damage, most first, and the player's own line and place.</summary>
        static void BossRank(Session s)
        {
            Boss boss = bosses.GetValue(s.World, w => new Boss());
            var ret = new UpdateBossDamageRank();
            War war = WarOf(s);
            lock (boss)
            {
                var ids = new List<int>(boss.Damage.Keys);
                ids.Sort((a, b) => boss.Damage[b].CompareTo(boss.Damage[a]));
                foreach (int id in ids)
                {
                    Player p = s.World.Find(id);
                    Union u;
                    lock (war) war.Unions.TryGetValue(p.State<Fighter>().UnionId, out u);
                    var line = new WorldBossRankUnit { s_name = p.Name, faction_name = u != null ? u.Name : "", nvalue = boss.Damage[id] };
                    ret.rank_list.Add(line);
                    if (id == s.Player.Id)
                    {
                        ret.my_rank = line;
                        ret.my_rank_lv = ret.rank_list.Count;
                    }
                }
            }
            s.Reply((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_UPDATE_KILL_RANK, ret);
        }

        /// <summary>
        /// A fight's damage lowers the boss's health and counts to the attacker's; the answer carries
        /// both, then the damage rank; the fight that kills the boss gets its WorldBoss row's Kill_Reward,
        /// and the next level's boss comes (at its full health, asked for with the boss's state).
        /// </summary>
        static void BossResult(Session s, EndAttBossRet req)
        {
            Boss boss = bosses.GetValue(s.World, w => new Boss());
            bool killed;
            int level, hp;
            lock (boss)
            {
                int done;
                boss.Damage.TryGetValue(s.Player.Id, out done);
                boss.Damage[s.Player.Id] = done + Math.Max(0, req.damage);
                killed = boss.Hp > 0 && boss.Hp <= req.damage;
                boss.Hp = hp = Math.Max(0, boss.Hp - Math.Max(0, req.damage));
                level = boss.Level;
                if (killed)
                {
                    boss.Killer = s.Player.Name;
                    if (Tables.Row("WorldBoss", level + 1) != null)
                    {
                        boss.Level++;
                        boss.Hp = BOSS_HP;
                    }
                }
            }
            s.Reply((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_SC_END_BATTLE_RET, new EndAttBossRet { damage = req.damage, boss_hp = hp });
            BossRank(s);
            var row = Tables.Row("WorldBoss", level);
            if (killed && row != null)
            {
                var award = new KillBossAwardTips { boss_lev = level, kill_name = s.Player.Name };
                var goods = HeroesHandlers.Goods(row["Kill_Reward"]);
                foreach (int[] good in goods) award.award.Add(new ShowItem { item_id = good[0], item_num = good[1] });
                HeroesHandlers.GiveAll(s, s.Player.State<HeroesState>(), goods);
                s.Reply((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_SC_SEND_KILL_AWARD, award);
            }
        }

        /// <summary>The cooldown cleared for its price (Price row 226) in diamonds, while there is one and the role has them.</summary>
        static void BossClearCD(Session s)
        {
            BossAttacks me = s.Player.State<BossAttacks>();
            HeroesState st = s.Player.State<HeroesState>();
            var price = Tables.Row("Price", 226);
            if (me.Cooldown > 0 && price != null && PayDiamonds(s, st, Tables.Int(price, "Price"))) me.Last = DateTime.MinValue;
            s.Reply((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_SC_REQ_CLEAR_CD, new ClearBossCDRet { cd_time = me.Cooldown });
        }

        /// <summary>An attack uses one of the day's and starts the cooldown; with none left or in the cooldown nothing changes.</summary>
        static void BossAttack(Session s)
        {
            BossAttacks me = s.Player.State<BossAttacks>();
            if (me.Used < BOSS_ATTACKS + me.Bought && me.Cooldown == 0)
            {
                me.Used++;
                me.Last = DateTime.UtcNow;
            }
            s.Reply((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_SC_START_BATTLE_RET, new StartAttBoss { att_num = BOSS_ATTACKS + me.Bought - me.Used, cd_time = me.Cooldown });
        }

        /// <summary>
        /// An attack bought, up to BOSS_BUYS a day, for the diamonds of price rule 192 at the count
        /// bought before; refused (the counts unchanged) past the limit or when short.
        /// </summary>
        static void BossBuy(Session s)
        {
            BossAttacks me = s.Player.State<BossAttacks>();
            HeroesState st = s.Player.State<HeroesState>();
            int price = HeroesHandlers.PriceRule(192, me.Bought);
            if (me.Bought < BOSS_BUYS && PayDiamonds(s, st, price)) me.Bought++;
            s.Reply((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_SC_BUY_BOSS_ATTNUM, new BuyAttBossNumRet { att_num = BOSS_ATTACKS + me.Bought - me.Used, buy_att_num = me.Bought });
        }

        /// <summary>
        /// An inspire (each adds BOSS_INSPIRE of the damage), up to BOSS_INSPIRES, for the diamonds of
        /// price rule 191 at the count before; the client counts one on any answer, so a refused one
        /// (past the limit or short) gets none.
        /// </summary>
        static void BossInspire(Session s)
        {
            BossAttacks me = s.Player.State<BossAttacks>();
            HeroesState st = s.Player.State<HeroesState>();
            int price = HeroesHandlers.PriceRule(191, me.Inspires);
            if (me.Inspires < BOSS_INSPIRES && PayDiamonds(s, st, price))
            {
                me.Inspires++;
                s.Reply((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_SC_ADD_BOSS_DAMAGE);
            }
        }

        /// <summary>
        /// The next level's Join_Reward (its WorldBoss row), given once that level's boss is beaten
        /// (the boss now of a higher level); the answer tells the levels taken, unchanged when refused.
        /// </summary>
        static void BossAward(Session s, GetWorldBossAward req)
        {
            BossAttacks me = s.Player.State<BossAttacks>();
            Boss boss = bosses.GetValue(s.World, w => new Boss());
            var row = Tables.Row("WorldBoss", me.Awards + 1);
            if (row != null && me.Awards + 1 < boss.Level)
            {
                me.Awards++;
                HeroesHandlers.GiveAll(s, s.Player.State<HeroesState>(), HeroesHandlers.Goods(row["Join_Reward"]));
            }
            s.Reply((ushort)CmdRootType.CMD_ROOT_WORLD_BOSS, (ushort)CmdMainType.WORLD_BOSS_SC_GET_BOSS_AWARD, new GetWorldBossAward { award_index = me.Awards });
        }
        #endregion
        #region 客栈
        /// <summary>The role's hotel: the generals visiting it (by hero id, until when) and how many were sent away today.</summary>
        public class Hotel : Daily
        {
            public readonly Dictionary<int, DateTime> Visitors = new Dictionary<int, DateTime>();
            public int Driven;
            public bool Opened;
            /// <summary>Each general's favour (gained by its visits' tasks) and the tasks its visits finished, by hero id.</summary>
            public readonly Dictionary<int, int> Love = new Dictionary<int, int>();
            public readonly Dictionary<int, int> TasksDone = new Dictionary<int, int>();

            /// <summary>A new day: the visitors sent away today anew.</summary>
            protected override void Renew()
            {
                Driven = 0;
            }
        }

        public static int Of(Dictionary<int, int> counts, int id)
        {
            int n;
            return counts.TryGetValue(id, out n) ? n : 0;
        }

        /// <summary>
        /// A visitor as the client shows it: its favour, its stay, and its task: Hotel_Task row n+1
        /// after n finished, while fewer than its Hotel_General Task_Num (5 without) were; each gives
        /// Favor_Max / Task_Num favour.
        /// </summary>
        static OneVisitHeroData Visit(Hotel hotel, int heroId)
        {
            var row = Tables.Row("Hotel_General", heroId);
            int tasks = row == null || Tables.Int(row, "Task_Num") == 0 ? 5 : Tables.Int(row, "Task_Num");
            int done = Of(hotel.TasksDone, heroId);
            var visit = new OneVisitHeroData { hero_id = heroId, love_value = Of(hotel.Love, heroId), task_index = done };
            DateTime end;
            if (hotel.Visitors.TryGetValue(heroId, out end)) visit.end_time = Epoch(end);
            if (row != null && done < tasks && Tables.Row("Hotel_Task", done + 1) != null)
            {
                visit.task_id = done + 1;
                visit.task_love = Tables.Int(row, "Favor_Max") / tasks;
            }
            return visit;
        }

        /// <summary>On entering the game: the hotel's visitors, a general of the shipped table staying an hour on the first day.</summary>
        static void Visitors(Session s)
        {
            Hotel hotel = s.Player.State<Hotel>();
            if (!hotel.Opened)
            {
                hotel.Opened = true;
                hotel.Visitors[100001] = DateTime.UtcNow.AddHours(1);
            }
            var ret = new SendAllVisitHeroData { drive_hero_num = hotel.Driven };
            foreach (var visitor in hotel.Visitors)
            {
                ret.hero_data.Add(Visit(hotel, visitor.Key));
            }
            s.Reply((ushort)CmdRootType.CMD_ROOT_HERO_MODEUL, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_RET_ALL_VISITHERO, ret);
        }

        /// <summary>
        /// A visiting general sent away, paid in diamonds by price rule 190 at the count sent
        /// before (refused when short): its room is cleared (its visit updated with no end time);
        /// the reply tells how many were.
        /// </summary>
        static void Drive(Session s, ChangeVisitHeroProp req)
        {
            Hotel hotel = s.Player.State<Hotel>();
            HeroesState st = s.Player.State<HeroesState>();
            int price = HeroesHandlers.PriceRule(190, hotel.Driven);
            if (hotel.Visitors.ContainsKey(req.hero_id) && PayDiamonds(s, st, price))
            {
                hotel.Visitors.Remove(req.hero_id);
                hotel.Driven++;
                s.Reply((ushort)CmdRootType.CMD_ROOT_HERO_MODEUL, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_ADD_HERO_TASK, new UpdateOneVisitHeroData { hero_data = new OneVisitHeroData { hero_id = req.hero_id } });
            }
            s.Reply((ushort)CmdRootType.CMD_ROOT_HERO_MODEUL, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_DRIVE_HERO, new DriveHeroRet { drive_hero_num = hotel.Driven });
        }

        /// <summary>
        /// A visitor's task finished: handed in (its Hotel_Task GoodsID, Times plus Quality_Coefficient a
        /// quality and Level_Coefficient a role level of them, taken from the bag) or at once for price
        /// 183 to 186's diamonds by the visitor's quality. Its favour grows, its Reward goods (each plus
        /// its Reward_Coefficient a role level) are given and its next task follows. Refused (short of
        /// the goods or the diamonds, or no such task), nothing is answered.
        /// </summary>
        static void FinishVisitorTask(Session s, int heroId, bool atOnce)
        {
            Hotel hotel = s.Player.State<Hotel>();
            HeroesState st = s.Player.State<HeroesState>();
            OneVisitHeroData visit = hotel.Visitors.ContainsKey(heroId) ? Visit(hotel, heroId) : null;
            var task = visit == null ? null : Tables.Row("Hotel_Task", visit.task_id);
            if (task == null) return;
            int quality = Tables.Int(Tables.Row("general", heroId), "Quality");
            if (atOnce)
            {
                int price = Tables.Int(Tables.PairRow("Price", 182 + Math.Max(1, Math.Min(4, quality)), 0) ?? new Dictionary<string, string>(), "Price");
                if (!PayDiamonds(s, st, price)) return;
            }
            else
            {
                int needed = Tables.Int(task, "Times") + (int)(quality * Number(task, "Quality_Coefficient")) + (int)(s.Player.Level * Number(task, "Level_Coefficient"));
                if (!HeroesHandlers.PayGoods(s, st, new List<int[]> { new[] { Tables.Int(task, "GoodsID"), needed } }, 0)) return;
            }
            hotel.Love[heroId] = visit.love_value + visit.task_love;
            hotel.TasksDone[heroId] = visit.task_index + 1;
            var ret = new CompVisitHeroTaskRet { hero_id = heroId, add_love = visit.task_love };
            List<int[]> rewards = HeroesHandlers.Goods(task["Reward"]);
            string[] coefficients = task.ContainsKey("Reward_Coefficient") ? task["Reward_Coefficient"].Split(',') : new string[0];
            for (int i = 0; i < rewards.Count; i++)
            {
                int count = rewards[i][1] + (int)(s.Player.Level * (i < coefficients.Length ? double.Parse(coefficients[i], System.Globalization.CultureInfo.InvariantCulture) : 0));
                HeroesHandlers.Give(s, st, rewards[i][0], count);
                ret.item_list.Add(new ShowItem { item_id = rewards[i][0], item_num = count });
            }
            s.Reply((ushort)CmdRootType.CMD_ROOT_HERO_MODEUL, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_ADD_HERO_TASK, new UpdateOneVisitHeroData { hero_data = Visit(hotel, heroId) });
            if (atOnce) s.Reply((ushort)CmdRootType.CMD_ROOT_HERO_MODEUL, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_COMP_HERO_TASK, ret);
        }

        static double Number(Dictionary<string, string> row, string column)
        {
            string text;
            double value;
            return row.TryGetValue(column, out text) && double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>
        /// A visitor promoted for price 187, 188 or 189's diamonds (quality 1 to 3; 217 for 4): in its
        /// room, for the rest of its stay, comes the first Hotel_General general of the next quality
        /// (of quality 4 another) whose Wildmap the role has passed and who is not visiting. Refused,
        /// nothing is answered.
        /// </summary>
        static void PromoteVisitor(Session s, ChangeVisitHeroProp req)
        {
            Hotel hotel = s.Player.State<Hotel>();
            HeroesState st = s.Player.State<HeroesState>();
            DateTime end;
            if (!hotel.Visitors.TryGetValue(req.hero_id, out end)) return;
            int quality = Tables.Int(Tables.Row("general", req.hero_id), "Quality");
            int next = 0;
            foreach (int id in Tables.Ids("Hotel_General"))
            {
                if (next == 0 && !hotel.Visitors.ContainsKey(id) && Tables.Int(Tables.Row("general", id), "Quality") == Math.Min(4, quality + 1)
                    && s.Player.MapId > Tables.Int(Tables.Row("Hotel_General", id), "Wildmap")) next = id;
            }
            var price = quality >= 1 && quality <= 4 ? Tables.PairRow("Price", quality < 4 ? 186 + quality : 217, 0) : null;
            if (next == 0 || price == null || !PayDiamonds(s, st, Tables.Int(price, "Price"))) return;
            hotel.Visitors.Remove(req.hero_id);
            hotel.Visitors[next] = end;
            s.Reply((ushort)CmdRootType.CMD_ROOT_HERO_MODEUL, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_UP_HERO_QUALITY, new UpVisitHeroQualityRet { old_hero_id = req.hero_id, hero_data = Visit(hotel, next) });
        }

        /// <summary>
        /// A Hotel_General general whose favour reached its Favor_Max, and whose Wildmap the role has
        /// passed, recruited for its CostType's Price: it joins the role's heroes. Refused (a general
        /// already held, short of favour or of the price), nothing is answered.
        /// </summary>
        static void RecruitVisitor(Session s, ChangeVisitHeroProp req)
        {
            Hotel hotel = s.Player.State<Hotel>();
            HeroesState st = s.Player.State<HeroesState>();
            var row = Tables.Row("Hotel_General", req.hero_id);
            if (row == null || st.Holds(req.hero_id) || Of(hotel.Love, req.hero_id) < Tables.Int(row, "Favor_Max") || s.Player.MapId <= Tables.Int(row, "Wildmap") || !HeroesHandlers.Pay(s, st, row, 1)) return;
            HeroesHandlers.Give(s, st, req.hero_id, 1);
        }
        #endregion
        #region 巡逻
        /// <summary>The role's heroes on patrol.</summary>
        public class Patrols
        {
            public readonly HashSet<long> Heroes = new HashSet<long>();
        }

        /// <summary>One of the role's heroes goes on patrol (1) or comes back (0); the reply tells its state.</summary>
        static void Patrol(Session s, OnHeroWalkStatue req)
        {
            var patrols = s.Player.State<Patrols>().Heroes;
            var ret = new OnHeroWalkStatue { uid = req.uid };
            if (s.Player.State<HeroesState>().Heroes.ContainsKey(req.uid))
            {
                if (req.on_walk_statue != 0) patrols.Add(req.uid); else patrols.Remove(req.uid);
            }
            ret.on_walk_statue = patrols.Contains(req.uid) ? 1 : 0;
            s.Reply((ushort)CmdRootType.CMD_ROOT_HERO_MODEUL, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_ONWALK, ret);
        }
        #endregion
        #region 国战
        /// <summary>Seconds from the first ask until sign-up closes, then until the battle starts, then until it ends (each no longer than the Time row that CountryBattleConfig row 1 names for it).</summary>
        public static int SignUpLasts = 600, PrepareLasts = 600, BattleLasts = 3600;

        const int CODE_NOT_SIGNUP_TIME = 48617;    //不在报名时间
        const int CODE_SIGNED = 48616;             //已报名
        /// <summary>Small attacks on a city a player has.</summary>
        const int COUNTRY_ATTACKS = 3;
        /// <summary>Defences of its own cities a player has.</summary>
        const int COUNTRY_DEFENCES = 3;
        /// <summary>Defences a player needs left to buy its clone (the client's check), of which the buy uses one.</summary>
        const int IMAGE_DEFENCES = 2;
        const int CODE_FEW_DEFENCES = 3190;     //至少需要2次防守

        /// <summary>The country battle's schedule, set by the first player to ask.</summary>
        public class CountryWar
        {
            public DateTime SignUpFrom = DateTime.MaxValue;
            /// <summary>The commander's notice, and the chat's lines: all countries' (type 0), the country's (type 1).</summary>
            public string Notice = "";
            public readonly List<ChatInfoStoC>[] Chat = { new List<ChatInfoStoC>(), new List<ChatInfoStoC>() };

            /// <summary>1 sign-up, 2 preparing, 0 fighting, 5 over.</summary>
            public int Phase(DateTime now)
            {
                if (now < SignUpFrom.AddSeconds(SignUpLasts)) return 1;
                if (now < SignUpFrom.AddSeconds(SignUpLasts + PrepareLasts)) return 2;
                if (now < SignUpFrom.AddSeconds(SignUpLasts + PrepareLasts + BattleLasts)) return 0;
                return 5;
            }
        }

        /// <summary>A player's place in the country battle.</summary>
        public class Citizen
        {
            public bool Signed;
            public int Exploit, Attacks;
            /// <summary>Attacks, defences and clones bought, and defences used.</summary>
            public int AttacksBought, DefencesBought, ImagesBought, Defences;
            /// <summary>The cities defended (the player, from the first ask its country's first city, and a clone), held up (two), last fought and last opened.</summary>
            public int DefCity, ImageCity, Holed1, Holed2, FightCity, OpenCity;
            public bool OfficeAwardTaken;
            /// <summary>The player's fights, as the records list them.</summary>
            public readonly List<CrossBattleRecordProp> Records = new List<CrossBattleRecordProp>();

            /// <summary>The attacks left: the day's and those bought, less those used.</summary>
            public int AttacksLeft
            {
                get { return COUNTRY_ATTACKS + AttacksBought - Attacks; }
            }

            /// <summary>The defences left: the day's and those bought, less those used.</summary>
            public int DefencesLeft
            {
                get { return COUNTRY_DEFENCES + DefencesBought - Defences; }
            }
        }

        /// <summary>A record's text (Language): {0} the time, {1} the city fought, {2} the damage.</summary>
        const int RECORD_CITY_FIGHT = 39270;

        /// <summary>Whether a city is of the first country, the players' (its CountryBattleCity row).</summary>
        static bool Ours(int city)
        {
            var row = Tables.Row("CountryBattleCity", city);
            return row != null && Tables.Int(row, "Country") == 1;
        }

        /// <summary>The commander: first in the country's exploit rank (the earlier role on a tie).</summary>
        static Player Leader(Session s)
        {
            List<Player> ranked = Ranked(s, p => p.State<Citizen>().Exploit);
            return ranked.Count > 0 ? ranked[0] : null;
        }

        /// <summary>
        /// A player's office: the first CountryBattleOffice row whose ConditionExploit the player's
        /// exploit reaches and whose ConditionRank (0: any) its place in the exploit rank is within.
        /// </summary>
        static int Office(Session s, Player p)
        {
            Citizen me = p.State<Citizen>();
            int place = Ranked(s, q => q.State<Citizen>().Exploit).IndexOf(p) + 1;
            foreach (int id in Tables.Ids("CountryBattleOffice"))
            {
                var row = Tables.Row("CountryBattleOffice", id);
                int rank = Tables.Int(row, "ConditionRank");
                if (me.Exploit >= Tables.Int(row, "ConditionExploit") && (rank == 0 || place <= rank)) return id;
            }
            return 0;
        }

        static readonly ConditionalWeakTable<World, CountryWar> countryWars = new ConditionalWeakTable<World, CountryWar>();

        static CountryWar CountryWarOf(Session s)
        {
            var war = countryWars.GetValue(s.World, w => new CountryWar());
            lock (war)
            {
                if (war.SignUpFrom == DateTime.MaxValue) war.SignUpFrom = DateTime.UtcNow;
            }
            return war;
        }

        /// <summary>
        /// A city at peace, its npc whole; the players who defend it its defenders, the players whose
        /// clone defends it its clones, and the players whose last opened city it is (the requester
        /// among them, as it opens it) those in it.
        /// </summary>
        static void CityInfo(Session s, ReqCrossCityInfo req)
        {
            s.Player.State<Citizen>().OpenCity = req.city_id;
            var ret = new RetCrossCityInfo { city_id = req.city_id, npc_hp = 100 };
            foreach (Player p in Roles(s))
            {
                Citizen c = p.State<Citizen>();
                if (c.DefCity == req.city_id) ret.actor_info.Add(Actor(p));
                if (c.ImageCity == req.city_id) ret.image_info.Add(Actor(p));
                if (c.OpenCity == req.city_id) ret.other_info.Add(Actor(p));
            }
            s.Reply(Cross, 5, ret);
        }

        /// <summary>A player as a city's lists show it: whole, with its defences and attacks left.</summary>
        static CrossActorInfo Actor(Player p)
        {
            Citizen c = p.State<Citizen>();
            return new CrossActorInfo { server_id = 1, actor_id = p.Id, actor_name = p.Name, hp = 100, life_num = c.DefencesLeft, att_num = c.AttacksLeft, country = 1 };
        }

        /// <summary>A city's fight: a player holding it, its teams and the attacker's at full hp (in hundredths).</summary>
        static void CityBattle(Session s, ReqCrossCityBattle req)
        {
            s.Player.State<Citizen>().FightCity = req.city_id;
            var ret = new RetCrossCityBattle
            {
                object_type = 2, battle_type = req.battle_type, server_id = 1, object_id = 800000 + req.city_id, country_id = 1,
                hp1 = 100, hp2 = 100, hp3 = 100, atthp1 = 100, atthp2 = 100, atthp3 = 100, nlev = s.Player.Level, sname = "Defender " + req.city_id, icon = 1
            };
            ret.unit_data.Add(Opponent(ret.object_id, s.Player.Level));
            s.Reply(Cross, 6, ret);
        }

        /// <summary>
        /// A fight's result is taken (ret_code 1) while the player has an attack left, which it
        /// uses: the damage done, and exploit of a hundredth of it, which the player keeps.
        /// </summary>
        static void CityBattleResult(Session s, SubCrossBattleRezult req)
        {
            Citizen me = s.Player.State<Citizen>();
            if (me.AttacksLeft <= 0)
            {
                s.Reply(Cross, 7, new RetCrossBattleRezult { ret_code = CODE_NO_USES });
                return;
            }
            me.Attacks++;
            me.Exploit += req.diamage / 100;
            var record = new CrossBattleRecordProp { record_id = RECORD_CITY_FIGHT, ntime = Epoch(DateTime.UtcNow), record_uid = me.Records.Count + 1 };
            record.param_list.Add(new CrossBattlePrarm { ntype = 1, ntransform = 1, nvalue = me.FightCity });
            record.param_list.Add(new CrossBattlePrarm { ntype = 1, ntransform = 0, nvalue = req.diamage });
            me.Records.Add(record);
            s.Reply(Cross, 7, new RetCrossBattleRezult
            {
                ret_code = 1, object_type = req.object_type, battle_type = req.battle_type, server_id = req.server_id, object_id = req.object_id, diamage = req.diamage, exploit = req.diamage / 100
            });
            CountTaskFight(s, me.FightCity);
        }

        /// <summary>
        /// The phase and its time left, the clock at which the phase's Time row (CountryBattleConfig
        /// row 1's Apply, Prepare or Battle) ends as far ahead, the player's sign-up, exploit and
        /// attacks left, and each city's country as the CountryBattleCity rows give it (no city
        /// held for a time: no city reward is due).
        /// </summary>
        static void CrossInfo(Session s)
        {
            CountryWar war = CountryWarOf(s);
            DateTime now = DateTime.UtcNow;
            int phase = war.Phase(now);
            Citizen me = s.Player.State<Citizen>();
            foreach (int id in Tables.Ids("CountryBattleCity"))
            {
                if (me.DefCity == 0 && Ours(id)) me.DefCity = id;
            }
            DateTime next = war.SignUpFrom.AddSeconds(phase == 1 ? SignUpLasts : phase == 2 ? SignUpLasts + PrepareLasts : SignUpLasts + PrepareLasts + BattleLasts);
            // the row's end is a minute of today, local as the client reads it; the clock a second behind, as the
            // client's count ticks whole seconds and may end one early: its ask at the end then finds the next phase;
            // but not before the row's start, where the client would find a phase just begun not begun yet
            int time = Tables.Int(Tables.Row("CountryBattleConfig", 1), phase == 1 ? "Apply" : phase == 2 ? "Prepare" : "Battle");
            DateTime clock = DateTime.Today.AddMinutes(Tables.Int(Tables.Row("Time", time), "EndTime")).ToUniversalTime() - (next - now) - TimeSpan.FromSeconds(1);
            DateTime start = DateTime.Today.AddMinutes(Tables.Int(Tables.Row("Time", time), "BeginTime")).ToUniversalTime();
            if (clock < start) clock = start;
            var ret = new RetCrossInfo
            {
                state = phase,
                remaining_time = Math.Max(0, (int)Math.Ceiling((next - now).TotalSeconds)),
                is_sign_up = s.Player.State<Citizen>().Signed ? 1 : 0,
                feats = s.Player.State<Citizen>().Exploit,
                server_id = 1,
                country = 1,        // this server's players are of the first country
                server_time = Epoch(clock),
                average_lev = s.Player.Level,
                n_small_num = me.AttacksLeft,
                buy_small_num = me.AttacksBought,
                n_def_num = me.DefencesLeft,
                buy_def_num = me.DefencesBought,
                office = Office(s, s.Player),
                every_award = me.OfficeAwardTaken ? 1 : 0,
                myself_pos = me.DefCity,
                image_pos = me.ImageCity,
                holed_one = me.Holed1,
                holed_two = me.Holed2,
                notice = war.Notice
            };
            Player leader = Leader(s);
            if (leader != null)
            {
                ret.leader_server = 1;
                ret.leader_actor = leader.Id;
                ret.leader_name = leader.Name;
            }
            foreach (int id in Tables.Ids("CountryBattleCity"))
            {
                ret.ascription.Add(Tables.Int(Tables.Row("CountryBattleCity", id), "Country"));
                ret.city_time.Add(0);
            }
            s.Reply(Cross, 4, ret);
        }

        /// <summary>
        /// One more small attack (type 1) or defence (type 4) bought (ret_code 1), for the diamonds
        /// of price rule 233 or 234 at the count bought, up to the role's VIP row's AttackLimit or
        /// DefenseLimit; or the clone revived (type 3) in a city of the country while the player has
        /// none, for price rule 231's at the clones bought, using one of at least two defences left.
        /// Refused with the tip of the reason. No other buy is sold here (ret_code 0).
        /// </summary>
        static void BuyCrossAction(Session s, ReqBuyCrossActionNum req)
        {
            Citizen me = s.Player.State<Citizen>();
            HeroesState st = s.Player.State<HeroesState>();
            var ret = new RetBuyCrossActionNum { a_type = req.a_type, city_id = req.city_id };
            bool attack = req.a_type == CrossActionType.CROSS_ACTION_ATTSMALL;
            if (attack || req.a_type == CrossActionType.CROSS_ACTION_DEFSMALL)
            {
                ret.ret_code = BuyOne(s, st, attack ? me.AttacksBought : me.DefencesBought, attack ? "AttackLimit" : "DefenseLimit", attack ? 233 : 234);
                if (ret.ret_code == 0)
                {
                    if (attack) me.AttacksBought++; else me.DefencesBought++;
                    ret.ret_code = 1;
                }
            }
            else if (req.a_type == CrossActionType.CROSS_ACTION_BUYIMAGE && me.ImageCity == 0 && Ours(req.city_id))
            {
                if (me.DefencesLeft < IMAGE_DEFENCES) ret.ret_code = CODE_FEW_DEFENCES;
                else if (!PayDiamonds(s, st, HeroesHandlers.PriceRule(231, me.ImagesBought))) ret.ret_code = CODE_NO_DIAMONDS;
                else
                {
                    me.ImagesBought++;
                    me.Defences++;
                    me.ImageCity = req.city_id;
                    ret.ret_code = 1;
                }
            }
            s.Reply(Cross, 10, ret);
        }

        /// <summary>Sign-up is taken once, in the sign-up phase only.</summary>
        static void SignUp(Session s)
        {
            Citizen me = s.Player.State<Citizen>();
            var ret = new GlobalSignUpRetMsg();
            if (CountryWarOf(s).Phase(DateTime.UtcNow) != 1)
            {
                ret.ret_id = CODE_NOT_SIGNUP_TIME;
            }
            else if (me.Signed)
            {
                ret.ret_id = CODE_SIGNED;
            }
            else
            {
                me.Signed = true;
            }
            s.Reply(Cross, 3, ret);
        }

        /// <summary>
        /// Type 1, the country's rank: the players with a role by exploit, most first (all of this
        /// server, of the first country). The cities' ranks (types 2 to 4) hold no one: no city
        /// keeps its fighters here.
        /// </summary>
        static void CountryRank(Session s, ReqCrossRankListMsg req)
        {
            var ret = new RetCrossRankListMsg { ntype = req.ntype };
            List<Player> players = req.ntype == 1 ? Ranked(s, p => p.State<Citizen>().Exploit) : new List<Player>();
            foreach (Player p in players)
            {
                ret.rank_list.Add(new CrossRankUnit { country = 1, server_id = 1, s_name = p.Name, n_lev = p.Level, n_value = p.State<Citizen>().Exploit, office = Office(s, p) });
            }
            s.Reply(Cross, 14, ret);
        }

        /// <summary>
        /// The player (type 2) or its clone (3) moves to defend a city of its country, in the
        /// fighting phase, the player's move using one of its defences; refused (ret_code 0) for another
        /// country's city, the one it defends, or the player's move with no defence left.
        /// </summary>
        static void ChangeDefCity(Session s, ReqChangeDefCity req)
        {
            Citizen me = s.Player.State<Citizen>();
            var ret = new RetChangeDefCity { city_id = req.city_id, object_type = req.object_type };
            int now = req.object_type == 2 ? me.DefCity : req.object_type == 3 ? me.ImageCity : -1;
            bool left = req.object_type != 2 || me.DefencesLeft > 0;
            if (CountryWarOf(s).Phase(DateTime.UtcNow) == 0 && Ours(req.city_id) && now >= 0 && now != req.city_id && left)
            {
                if (req.object_type == 2) { me.DefCity = req.city_id; me.Defences++; } else me.ImageCity = req.city_id;
                ret.ret_code = 1;
            }
            s.Reply(Cross, 9, ret);
        }

        /// <summary>
        /// A hold-up city (type 1 or 2) set to a pass or capital of the player's country that it
        /// neither defends nor holds up already, or cleared (city 0); refused (nret_code 0) otherwise.
        /// </summary>
        static void HoleUp(Session s, SetHoledUpMsg req)
        {
            Citizen me = s.Player.State<Citizen>();
            var city = Tables.Row("CountryBattleCity", req.nvalue);
            bool fits = req.nvalue == 0 || (Ours(req.nvalue) && Tables.Int(city, "Type") != 3 && req.nvalue != me.DefCity && req.nvalue != me.Holed1 && req.nvalue != me.Holed2);
            var ret = new SetHoledUpRetMsg { ntype = req.ntype, nvalue = req.nvalue };
            if ((req.ntype == 1 || req.ntype == 2) && fits)
            {
                if (req.ntype == 1) me.Holed1 = req.nvalue; else me.Holed2 = req.nvalue;
                ret.nret_code = 1;
            }
            s.Reply(Cross, 17, ret);
        }

        /// <summary>The country chat's lines of a type (0 all countries, 1 the country's).</summary>
        static void CountryChatList(Session s, ReqCrossChatInfoList req)
        {
            CountryWar war = CountryWarOf(s);
            var ret = new RetCrossChatInfoList { chat_type = req.chat_type };
            lock (war)
            {
                if (req.chat_type == 0 || req.chat_type == 1) ret.chat_list.AddRange(war.Chat[req.chat_type]);
            }
            s.Reply(Cross, 11, ret);
        }

        /// <summary>A country chat line (type 0 or 1), kept and sent to every role in the game (all of the first country).</summary>
        static void CountryChat(Session s, SendCrossChatInfo req)
        {
            if (req.chat_type != 0 && req.chat_type != 1) return;
            CountryWar war = CountryWarOf(s);
            var line = new ChatInfoStoC { server_id = 1, szSender = s.Player.Name, county = 1, sender_office = Office(s, s.Player), szContent = req.chat_info, ntime = Epoch(DateTime.UtcNow) };
            lock (war) war.Chat[req.chat_type].Add(line);
            var add = new AddCrossChatInfo { chat_type = req.chat_type };
            add.chat_info.Add(line);
            foreach (Player p in Roles(s))
            {
                Session other = p.Session;
                if (other != null) other.Reply(Cross, 12, add);
            }
        }

        static RetCrossBattleRecord CountryRecords(Session s)
        {
            var ret = new RetCrossBattleRecord();
            ret.record_list.AddRange(s.Player.State<Citizen>().Records);
            return ret;
        }

        /// <summary>
        /// The office's reward (type 1: its CountryBattleOffice row's Reward), given once; no city is
        /// held for a time nor has a battle ended, so the other awards are refused (nret_code 0).
        /// </summary>
        static void CountryAward(Session s, GetCrossAwardMsg req)
        {
            Citizen me = s.Player.State<Citizen>();
            var ret = new GetCrossAwardRetMsg { ntype = req.ntype };
            var row = Tables.Row("CountryBattleOffice", Office(s, s.Player));
            if (req.ntype == 1 && row != null && !me.OfficeAwardTaken)
            {
                me.OfficeAwardTaken = true;
                HeroesHandlers.GiveAll(s, s.Player.State<HeroesState>(), HeroesHandlers.Goods(row["Reward"]));
                ret.nret_code = 1;
            }
            else if (req.ntype == 1 && me.OfficeAwardTaken)
            {
                ret.nret_code = CODE_CLAIMED;
            }
            s.Reply(Cross, 16, ret);
        }

        /// <summary>A player's country tasks: the fights counted for each, and those whose reward is taken.</summary>
        public class CountryTasks
        {
            public readonly Dictionary<int, int> Counts = new Dictionary<int, int>();
            public readonly HashSet<int> Taken = new HashSet<int>();
        }

        /// <summary>A Country_Task row's Type: a city fight on one of its City cells.</summary>
        const int TASK_CITY_FIGHT = 1;
        const int CODE_TASK_NOT_DONE = 1;       //任务未完成

        /// <summary>The Country_Task rows of the players' country (1) and of every country (0).</summary>
        static List<int> OurTasks()
        {
            var ids = new List<int>();
            foreach (int id in Tables.Ids("Country_Task"))
            {
                int country = Tables.Int(Tables.Row("Country_Task", id), "Country");
                if (country == 0 || country == 1) ids.Add(id);
            }
            return ids;
        }

        /// <summary>A task's count and state: 1 under way, 2 done (its Times reached), 3 its reward taken.</summary>
        static CrossTaskUnitDB TaskOf(Player p, int id)
        {
            CountryTasks tasks = p.State<CountryTasks>();
            int num;
            tasks.Counts.TryGetValue(id, out num);
            int state = tasks.Taken.Contains(id) ? 3 : num >= Tables.Int(Tables.Row("Country_Task", id), "Times") ? 2 : 1;
            return new CrossTaskUnitDB { task_id = id, task_num = num, task_state = state };
        }

        static void CountryTaskList(Session s)
        {
            var ret = new Req_CrossTaskList_Msg_Ret();
            foreach (int id in OurTasks()) ret.task_list.Add(TaskOf(s.Player, id));
            s.Reply(Cross, 23, ret);
        }

        /// <summary>A city fight counted by each city fight task naming the city, up to its Times; each task moved is sent.</summary>
        static void CountTaskFight(Session s, int city)
        {
            CountryTasks tasks = s.Player.State<CountryTasks>();
            foreach (int id in OurTasks())
            {
                var row = Tables.Row("Country_Task", id);
                CrossTaskUnitDB task = TaskOf(s.Player, id);
                if (Tables.Int(row, "Type") != TASK_CITY_FIGHT || task.task_state != 1 || Array.IndexOf(row["City"].Split(','), city.ToString()) < 0) continue;
                tasks.Counts[id] = task.task_num + 1;
                task = TaskOf(s.Player, id);
                s.Reply(Cross, 25, new Update_CrossTaskState_Msg { task_id = id, task_num = task.task_num, task_state = task.task_state });
            }
        }

        /// <summary>A done task's Reward given once (nret_code 0); refused while under way or once taken.</summary>
        static void CountryTaskAward(Session s, Req_CrossTaskAward_Msg req)
        {
            var ret = new Req_CrossTaskAward_Msg_Ret { ntask_id = req.task_id, nret_code = CODE_TASK_NOT_DONE };
            if (OurTasks().Contains(req.task_id))
            {
                int state = TaskOf(s.Player, req.task_id).task_state;
                if (state == 2)
                {
                    s.Player.State<CountryTasks>().Taken.Add(req.task_id);
                    HeroesHandlers.GiveAll(s, s.Player.State<HeroesState>(), HeroesHandlers.Goods(Tables.Row("Country_Task", req.task_id)["Reward"]));
                    ret.nret_code = 0;
                }
                else if (state == 3)
                {
                    ret.nret_code = CODE_CLAIMED;
                }
            }
            s.Reply(Cross, 24, ret);
        }

        /// <summary>The commander's notice, set (ret 0) and sent to every role in the game; refused to others.</summary>
        static void CountryNotice(Session s, Change_Notice_Msg req)
        {
            CountryWar war = CountryWarOf(s);
            if (Leader(s) != s.Player)
            {
                s.Reply(Cross, 22, new Change_Notice_Msg_ret { ret = CODE_NO_RIGHT });
                return;
            }
            lock (war) war.Notice = req.msg;
            s.Reply(Cross, 22, new Change_Notice_Msg_ret());
            foreach (Player p in Roles(s))
            {
                Session other = p.Session;
                if (other != null) other.Reply(Cross, 21, new Update_Notice_Msg { msg = req.msg });
            }
        }
        #endregion
        #region 抢粮
        /// <summary>A player's granary: its grain, raids used and bought, target lists refreshed and won (four targets a list), achievements (RobAchieve rows from 1) taken, the rank reward taken; the target last raided and those won.</summary>
        public class Granary : Daily
        {
            public int Grain = 1000;
            public int Used, Bought, Revenges, BoughtRevenges, Refreshes, Cleared, Achieved, Target;
            public bool RankTaken;
            public readonly List<int> Won = new List<int>();

            /// <summary>The number of the target before the list's first: the list's four follow it.</summary>
            public int ListStart
            {
                get { return 4 * (Refreshes + Cleared); }
            }

            /// <summary>A new day: its raids, revenges, their buys and the target lists (the targets won among them) anew.</summary>
            protected override void Renew()
            {
                Used = Bought = Revenges = BoughtRevenges = Refreshes = 0;
                Won.Clear();
            }
        }

        static void GrainList(Session s)
        {
            Granary me = s.Player.State<Granary>();
            var ret = new RetRobGrainListMsg
            {
                my_grain_num = me.Grain, att_num = me.Used, buy_num = me.Bought,
                revenge_num = me.Revenges, buy_revenge_num = me.BoughtRevenges, refresh_num = me.Refreshes,
                // seconds from now, as the client counts them down: opened a minute ago, an hour left
                start_time = -60, end_time = 3600
            };
            for (int i = 1; i <= 4; i++)
            {
                int n = me.ListStart + i;
                ret.grain_list.Add(new RobGrainUnitMsg { object_id = 800000 + n, object_name = "Granary " + n, object_lev = s.Player.Level + i, object_icon = 1, model_id = 100001, object_power = 800 * i, num = 200 * i, nwin = me.Won.Contains(800000 + n) ? 1 : 0 });
            }
            s.Reply(Activity, 43, ret);
        }

        /// <summary>Refused (retcode 1) once the day's and the bought raids are used; else the fight's opponent is sent.</summary>
        static void StartRob(Session s, ReqStartGrainMsg req)
        {
            Granary me = s.Player.State<Granary>();
            var ret = new ArenaChallengeReturn { object_type = req.ntype };
            if (req.ntype == 0 && me.Used >= ROB_TIMES + me.Bought)
            {
                ret.retcode = 1;
            }
            else
            {
                if (req.ntype == 0) me.Used++; else me.Revenges++;
                me.Target = req.object_id;
                ret.unit_data.Add(Opponent(req.object_id, s.Player.Level));
            }
            s.Reply(Activity, 44, ret);
        }

        /// <summary>A won raid (ret_code 1) adds its grain and marks its target won, the list's fourth bringing the next list; the system adds none.</summary>
        static void RobResult(Session s, Sub_GrainRezultMsg req)
        {
            Granary me = s.Player.State<Granary>();
            if (req.ret_code == 1) me.Grain += ROB_GRAIN;
            if (req.ret_code == 1 && req.ntype == 0 && !me.Won.Contains(me.Target))
            {
                me.Won.Add(me.Target);
                int first = 800000 + me.ListStart;
                if (me.Won.FindAll(id => id > first).Count == 4) me.Cleared++;
            }
            s.Reply(Activity, 45, new RezultRetMsg { ret_code = req.ret_code, ntype = req.ntype, my_count = me.Grain, rob_num = req.ret_code == 1 ? ROB_GRAIN.ToString() : "0", sys_num = "0", object_id = me.Target });
        }

        /// <summary>The players with a role by grain, most first (the earlier role on a tie).</summary>
        static void GrainRank(Session s)
        {
            List<Player> players = Ranked(s, p => p.State<Granary>().Grain);
            var ret = new RetRobGrainRankListMsg();
            for (int i = 0; i < players.Count; i++)
            {
                ret.rank_list.Add(new RobGrainRankUnitMsg { rank = i + 1, league_id = players[i].Id, league_name = players[i].Name, league_lev = players[i].Level, league_icon = Math.Max(1, players[i].Icon), grain_count = players[i].State<Granary>().Grain, faction_name = AllianceName(s, players[i]) });
            }
            s.Reply(Activity, 49, ret);
        }

        /// <summary>
        /// Other targets (the list sent): free for WorldBossConfig row 3's Refresh a day, then for
        /// the diamonds of price rule 22 at the count past those; refused (recode 1) when they are short.
        /// </summary>
        static void RefreshGrains(Session s)
        {
            Granary me = s.Player.State<Granary>();
            HeroesState st = s.Player.State<HeroesState>();
            int free = Tables.Int(Tables.Row("WorldBossConfig", 3), "Refresh");
            int price = me.Refreshes < free ? 0 : HeroesHandlers.PriceRule(22, me.Refreshes - free);
            if (price > 0 && !PayDiamonds(s, st, price))
            {
                s.Reply(Activity, 48, new ReqRefreshRobGrainListMsg { recode = 1, refresh_num = me.Refreshes });
                return;
            }
            me.Refreshes++;
            s.Reply(Activity, 48, new ReqRefreshRobGrainListMsg { refresh_num = me.Refreshes });
            GrainList(s);
        }

        /// <summary>The role's place by grain (as GrainRank sorts), from 1.</summary>
        static int GrainPlace(Session s)
        {
            return Ranked(s, p => p.State<Granary>().Grain).IndexOf(s.Player) + 1;
        }

        /// <summary>The RobReward row whose places (Rewardleft to RewardRight) hold the role's grain place, or null.</summary>
        static Dictionary<string, string> GrainRankRow(Session s)
        {
            return PlaceRow("RobReward", GrainPlace(s));
        }

        /// <summary>The grain held, the achievements taken and whether a rank reward waits (is_get 1).</summary>
        static void GrainAwardInfo(Session s)
        {
            Granary me = s.Player.State<Granary>();
            s.Reply(Activity, 52, new RetGrainAwardInfoMsg { max_num = me.Grain, nindex = me.Achieved, is_get = !me.RankTaken && GrainRankRow(s) != null ? 1 : 0 });
        }

        /// <summary>
        /// Type 1 the next achievement (RobAchieve row after those taken), given once the grain
        /// reaches its Num; type 2 the rank reward of the RobReward row holding the role's place,
        /// given once. Refused (recode 1) otherwise.
        /// </summary>
        static void GrainAward(Session s, ReqRobGrainAwardMsg req)
        {
            Granary me = s.Player.State<Granary>();
            var ret = new RetRobGrainAwardMsg { ntype = req.ntype, index_id = me.Achieved, recode = 1 };
            var row = req.ntype == 1 ? Tables.Row("RobAchieve", me.Achieved + 1) : GrainRankRow(s);
            if (row != null && (req.ntype == 1 ? me.Grain >= Tables.Int(row, "Num") : req.ntype == 2 && !me.RankTaken))
            {
                if (req.ntype == 1) ret.index_id = ++me.Achieved; else me.RankTaken = true;
                HeroesHandlers.GiveAll(s, s.Player.State<HeroesState>(), HeroesHandlers.Goods(row["Reward"]));
                ret.recode = 0;
            }
            s.Reply(Activity, 50, ret);
        }

        /// <summary>Type 1 buys a raid, 2 a revenge.</summary>
        static void BuyRobs(Session s, ReqBuyRobGrainNumMsg req)
        {
            Granary me = s.Player.State<Granary>();
            if (req.ntype == 1) me.Bought++; else me.BoughtRevenges++;
            s.Reply(Activity, 51, new RetBuyRobGrainNumMsg { att_num = me.Used, buy_att_num = me.Bought, revenge_num = me.Revenges, buy_revenge_num = me.BoughtRevenges });
        }
        #endregion
        #region 排行
        /// <summary>The players with a role, the earliest first.</summary>
        static List<Player> Roles(Session s)
        {
            var players = new List<Player>();
            for (int id = 10001; ; id++)
            {
                Player p = s.World.Find(id);
                if (p == null) break;
                if (p.HasRole) players.Add(p);
            }
            return players;
        }

        /// <summary>The players with a role by a score, highest first (the earlier role on a tie).</summary>
        static List<Player> Ranked(Session s, Func<Player, int> score)
        {
            List<Player> players = Roles(s);
            players.Sort((a, b) => score(a) != score(b) ? score(b).CompareTo(score(a)) : a.Id.CompareTo(b.Id));
            return players;
        }

        /// <summary>The row of a rank reward table whose places (Rewardleft to RewardRight) hold the place, or null.</summary>
        static Dictionary<string, string> PlaceRow(string table, int place)
        {
            foreach (int id in Tables.Ids(table))
            {
                var row = Tables.Row(table, id);
                if (place >= Tables.Int(row, "Rewardleft") && place <= Tables.Int(row, "RewardRight")) return row;
            }
            return null;
        }

        /// <summary>The name of the player's alliance; empty when it has none.</summary>
        static string AllianceName(Session s, Player p)
        {
            War war = WarOf(s);
            lock (war)
            {
                Union u;
                return war.Unions.TryGetValue(p.State<Fighter>().UnionId, out u) ? u.Name : "";
            }
        }

        /// <summary>The players with a role, highest level first; rank is the asker's place from 1.</summary>
        static void LevelRank(Session s)
        {
            var ret = new Send_RankLev_List_ToC();
            List<Player> players = Ranked(s, p => p.Level);
            for (int i = 0; i < players.Count; i++)
            {
                ret.elem.Add(new RankLev { lev = players[i].Level, icon_id = Math.Max(1, players[i].Icon), league_name = players[i].Name, league_yihui = AllianceName(s, players[i]) });
                if (players[i] == s.Player) ret.rank = i + 1;
            }
            s.Reply((ushort)CmdRootType.CMD_ROOT_RANK, (ushort)CmdMainType.GAMESERVER_SC_ROOTRANK_LEV_ARENAAWARD_RET, ret);
            ArenaRank(s);
        }

        /// <summary>
        /// The arena board, by arena prestige, most first: the answer under the request's own id (the
        /// arena board's request has the level board's id, so one request gets both boards).
        /// </summary>
        static void ArenaRank(Session s)
        {
            List<Player> players = Ranked(s, p => p.State<Arena>().Prestige);
            var ret = new Send_Arena_List_ToC { prestige = s.Player.State<Arena>().Prestige };
            for (int i = 0; i < players.Count; i++)
            {
                ret.elem.Add(new RankErena { lev = players[i].Level, icon_id = Math.Max(1, players[i].Icon), league_name = players[i].Name, league_yihui = AllianceName(s, players[i]), prestige = players[i].State<Arena>().Prestige });
                if (players[i] == s.Player) ret.rank = i + 1;
            }
            s.Reply((ushort)CmdRootType.CMD_ROOT_RANK, (ushort)CmdMainType.GAMESERVER_SC_ROOTRANK_ROOTRANK_WEAPONRANK_RET, ret);
        }

        /// <summary>The role's place by ladder points, from 1.</summary>
        static int LadderPlace(Session s)
        {
            return Ranked(s, p => p.State<Stairs>().Score).IndexOf(s.Player) + 1;
        }

        /// <summary>The ladder board by this week's points.</summary>
        static void LadderRank(Session s)
        {
            LadderBoard(s, p => p.State<Stairs>().Score, (ushort)CmdMainType.GAMESERVER_SC_ROOTRANK_LEAGUEARENA_RET);
        }

        /// <summary>Last week's ladder: the players with a role by last week's points, highest first (the earlier role on a tie).</summary>
        static void LastLadderRank(Session s)
        {
            LadderBoard(s, p => p.State<Stairs>().LastScore, (ushort)CmdMainType.GAMESERVER_SC_ROOTRANK_LEAGUEWEEKARENA_OLDRET);
        }

        /// <summary>A ladder board by the given points, answered under the given command; rank is the asker's place from 1.</summary>
        static void LadderBoard(Session s, Func<Player, int> points, ushort command)
        {
            var ret = new Send_WeekArena_List_ToC();
            List<Player> players = Ranked(s, points);
            for (int i = 0; i < players.Count; i++)
            {
                ret.elem.Add(new WeekRankErena { league_id = players[i].Id, lev = players[i].Level, icon_id = Math.Max(1, players[i].Icon), league_name = players[i].Name, league_yihui = AllianceName(s, players[i]), npower = points(players[i]) });
                if (players[i] == s.Player) ret.rank = i + 1;
            }
            s.Reply((ushort)CmdRootType.CMD_ROOT_RANK, command, ret);
        }
        #endregion
    }
}
