// The game server's stand-in: the heroes part's requests (soldiers and their training, sign-in, the
// bag, research, the role's name) and what that part's managers get when a role enters the game.
using System;
using System.Collections.Generic;
using HeroEraProto;
using cmd;

namespace GameServer
{
    /// <summary>A player's soldiers, training, bag, research, sign-in days and currencies.</summary>
    public class HeroesState : Daily
    {
        public int Gold = 20000;
        /// <summary>The role's diamonds; each take of them counts in DiamondsUsed (the gift window's diamond use).</summary>
        public int Diamond { get { return diamond; } set { DiamondsUsed += Math.Max(0, diamond - value); diamond = value; } }
        private int diamond = 300;
        public int DiamondsUsed;
        /// <summary>Hero experience, spent on hero levels.</summary>
        public int WujiangExp = 2000;
        /// <summary>Army experience, spent on soldier levels.</summary>
        public int ArmyExp = 1000;
        /// <summary>General souls, which a recruited hero already held becomes, spent on exchanged heroes.</summary>
        public int GeneralSoul;
        /// <summary>Owned heroes by uid: two to begin with, the first on the battle line.</summary>
        public readonly Dictionary<long, ScSingleHero> Heroes = new Dictionary<long, ScSingleHero>();
        /// <summary>The heroes' stand position (HeroPosType) of each army type, 1 to 3.</summary>
        public readonly List<int> ArrayPos = new List<int> { 2, 2, 2 };
        /// <summary>Owned soldiers by id: one of each array on the battle line to begin with, and the Militia off it.</summary>
        public readonly Dictionary<int, SoldierProp> Soldiers = new Dictionary<int, SoldierProp>();
        public readonly Dictionary<int, RequestStartTrain_Ret> Training = new Dictionary<int, RequestStartTrain_Ret>();
        public int ImmediatelyNum;
        public readonly Dictionary<long, CommonItemPropp> Items = new Dictionary<long, CommonItemPropp>();
        public readonly Dictionary<int, Research_Camp_OneData> Research = new Dictionary<int, Research_Camp_OneData>();
        /// <summary>Equipment by id: the six pieces (the Iron Sword first) at level 1.</summary>
        public readonly Dictionary<int, OneEquipProp> Equips = new Dictionary<int, OneEquipProp>();
        /// <summary>A refine's rolled property, waiting to be kept or dropped.</summary>
        public RequstEquipChangeProp_ret RolledProp;
        /// <summary>How many of each server-listed shop good (mystery_shop id) were bought, by shop (the mystery and material shops list the same rows).</summary>
        public readonly Dictionary<ShopType, Dictionary<int, int>> ShopBought = new Dictionary<ShopType, Dictionary<int, int>>();
        /// <summary>The server-listed shops' refreshes made, by shop.</summary>
        public readonly Dictionary<ShopType, int> ShopRefreshes = new Dictionary<ShopType, int>();
        /// <summary>Today's tasks by id with their state: 1 under way, 2 done (its reward waits), 3 reward taken.</summary>
        public readonly Dictionary<int, TaskInfoProp> TodayTasks = new Dictionary<int, TaskInfoProp>();
        /// <summary>Today's task points (a done task's reward adds its Daily_Task Vitality) and the points boxes (Vitality rows) opened.</summary>
        public int TaskPoints;
        public int BoxesOpened;
        /// <summary>The seven-day and achievement tasks whose rewards were taken.</summary>
        public readonly HashSet<int> TasksTaken = new HashSet<int>();
        /// <summary>When the role first entered the game: the seven-day tasks' first day.</summary>
        public readonly DateTime FirstDay = DateTime.Now;
        /// <summary>Seven-day login rewards taken, and whether today's was.</summary>
        public int SevenDaysFetched;
        public bool SevenDayFetchedToday;
        /// <summary>Days of this month signed in.</summary>
        public readonly HashSet<int> SignedDays = new HashSet<int>();
        /// <summary>The accrued sign-in rewards taken (their Accrued_sign days: 3, 7, 15, 28) and the missed days made up.</summary>
        public readonly HashSet<int> SignRewards = new HashSet<int>();
        public int SignMadeUp;
        /// <summary>How many of each diamond shop good (shop table) were bought, for its limit.</summary>
        public readonly Dictionary<int, int> DiamondShopBought = new Dictionary<int, int>();
        /// <summary>Online (money tree) rewards taken, and when the next is ready (unix seconds).</summary>
        public int OnlineRewardsTaken;
        public int OnlineRewardReady;
        /// <summary>Recharges ordered from the recharge windows (order id: Recharge row); none is paid here.</summary>
        public readonly Dictionary<string, int> Orders = new Dictionary<string, int>();
        /// <summary>Archery: free arrows left, arrows bought, bubbles hit, their score and the hit-count rewards (ShootingCount rows) taken.</summary>
        public int ShootFree = 10;
        public int Arrows;
        public int ShootHits;
        public int ShootScore;
        public int ShootStagesTaken;
        /// <summary>Since when (unix seconds) the role stands by: its standby reward's last taking, or its first entry.</summary>
        public int StandbySince = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        /// <summary>The treasure dig's score and the role's digs, the latest first.</summary>
        public int DigScore;
        public readonly List<WabaoRecordUnit> Digs = new List<WabaoRecordUnit>();
        /// <summary>The holiday's days signed (Holiday_Login rows given), the last day signed, and each exchange's (PieceChange row) times made.</summary>
        public int HolidayDays;
        public DateTime HolidaySigned;
        public readonly Dictionary<int, int> HolidayExchanged = new Dictionary<int, int>();
        /// <summary>The operate activities' challenge rewards (Enbu rows) taken, by challenge type.</summary>
        public readonly Dictionary<int, int> ChallengesTaken = new Dictionary<int, int>();
        /// <summary>The role's play that the operate activities' challenges count, by challenge type: arena fights (1), ladder fights (2), levels passed (3).</summary>
        public readonly Dictionary<int, int> ChallengeCounts = new Dictionary<int, int>();
        /// <summary>The lucky slots' spins made: the LuckyLaBa rows used, in order.</summary>
        public int SlotSpins;
        /// <summary>The role's topped-up total: 0, as no recharge is ever paid here.</summary>
        public int ToppedUp;
        /// <summary>The reward questions' team (QuestionOpen row) the role is on.</summary>
        public int QuestionTeam = 1;
        /// <summary>Lucky wheel spins made, free spins left, and spins bought with diamonds.</summary>
        public int WheelSpins;
        public int WheelFree = 1;
        public int WheelBought;
        /// <summary>The wheel's luck (a spin at price 247's full luck lands on a rare slot) and its spin-count rewards (LuckyZhuanPanCount rows) taken.</summary>
        public int WheelLuck;
        public int WheelStagesTaken;
        /// <summary>The role's VIP level: 0, as no recharge is ever paid here.</summary>
        public int VipLevel;
        /// <summary>The VIP levels whose gift was bought.</summary>
        public readonly HashSet<int> VipGifts = new HashSet<int>();

        public HeroesState()
        {
            Heroes[1] = new ScSingleHero { hero_uid = 1, hero_id = 100001, grade = 1, strong_grade = 1, on_fight_satue = 1 };
            Heroes[2] = new ScSingleHero { hero_uid = 2, hero_id = 100002, grade = 1, strong_grade = 1 };
            foreach (int id in new[] { 270011, 270012, 270014 })
            {
                Soldiers[id] = new SoldierProp { soldier_id = id, soldier_level = 1, on_battle = 1 };
            }
            Soldiers[270031] = new SoldierProp { soldier_id = 270031, soldier_level = 1 };
            for (int id = 401001; id <= 401006; id++)
            {
                Equips[id] = new OneEquipProp { equip_id = id, equip_lv = 1, equip_break_lv = 0 };
            }
            Equips[401001].equip_prop.Add(new EquipProp { prop_id = 101, prop_value = 50 });
            TodayTasks[101001] = new TaskInfoProp { task_id = 101001, cur_num = 0, task_state = 1 };
            TodayTasks[101002] = new TaskInfoProp { task_id = 101002, cur_num = 0, task_state = 1 };
            Items[1] = new CommonItemPropp { iterm_uid = 1, item_id = 510001, num = 5 };
            Items[2] = new CommonItemPropp { iterm_uid = 2, item_id = 520001, num = 3 };
            Items[3] = new CommonItemPropp { iterm_uid = 3, item_id = 520002, num = 2 };
            Items[4] = new CommonItemPropp { iterm_uid = 4, item_id = 520003, num = 3 };
            Items[5] = new CommonItemPropp { iterm_uid = 5, item_id = 519001, num = 3 };
            Items[6] = new CommonItemPropp { iterm_uid = 6, item_id = 520004, num = 3 };
            Items[7] = new CommonItemPropp { iterm_uid = 7, item_id = 530001, num = 4 };
            Items[8] = new CommonItemPropp { iterm_uid = 8, item_id = 530002, num = 2 };
            // food (item ids 6xxxxx), kept in the bag as the food list
            Items[9] = new CommonItemPropp { iterm_uid = 9, item_id = 600001, num = 10 };
            Items[10] = new CommonItemPropp { iterm_uid = 10, item_id = 600002, num = 10 };
            Items[11] = new CommonItemPropp { iterm_uid = 11, item_id = 600003, num = 10 };
            for (int type = 1; type <= 6; type++)
            {
                Research[type] = new Research_Camp_OneData { ntype = type, nlev = 0, ntime = 0 };
            }
        }

        /// <summary>Whether the role holds a general of that id.</summary>
        public bool Holds(int heroId)
        {
            foreach (ScSingleHero hero in Heroes.Values)
            {
                if (hero.hero_id == heroId) return true;
            }
            return false;
        }

        /// <summary>A new day: today's seven-day login reward, tasks, their points and boxes, and instant finishes anew; in a new month its sign-ins too.</summary>
        protected override void Renew()
        {
            if (Day.Month != DateTime.Today.Month || Day.Year != DateTime.Today.Year)
            {
                SignedDays.Clear();
                SignRewards.Clear();
                SignMadeUp = 0;
            }
            SevenDayFetchedToday = false;
            foreach (TaskInfoProp task in TodayTasks.Values)
            {
                task.cur_num = 0;
                task.task_state = 1;
            }
            TaskPoints = BoxesOpened = ImmediatelyNum = 0;
        }
    }

    public static class HeroesHandlers
    {
        const ushort League = (ushort)CmdRootType.CMD_ROOT_LEAGUE;
        const ushort MainSystem = (ushort)CmdRootType.CMD_ROOT_MAINSYSTEM;
        const ushort Activity = (ushort)CmdRootType.CMD_ROOT_ACTIVITY;
        const ushort Bag = (ushort)CmdRootType.CMD_ROOT_PACKDD_MODEUL;
        const ushort Hero = (ushort)CmdRootType.CMD_ROOT_DDHERO;
        const ushort Equip = (ushort)CmdRootType.CMD_ROOT_Equip_System;
        const ushort Shop = (ushort)CmdRootType.CMD_ROOT_SHOP;
        const ushort Task = (ushort)CmdRootType.CMD_ROOT_TASK;
        const ushort Wild = (ushort)CmdRootType.CMD_ROOT_WILD_MONSTER;
        const ushort Soldier = 37;
        const ushort Train = 39;
        /// <summary>The Daily_Task Types counted: a good bought in a shop (its row jumps to the shop), a soldier's training (to the training window).</summary>
        const int BuyTask = 8, TrainTask = 12;
        /// <summary>How long a research runs, in seconds.</summary>
        const int ResearchSeconds = 600;

        public static void Register(Registry r)
        {
            r.EnterGame.Add(EnterGame);
            r.EnterGame.Add(Standby);
            r.On<RequstEquipUpProp>(Equip, (ushort)EQUIP_SYSTEM.CS_REQUEST_UPLEV, EquipLvUp);
            r.On<RequstEquipUpProp>(Equip, (ushort)EQUIP_SYSTEM.CS_REQUEST_BREAK, EquipBreak);
            r.On<RequstEquipUpProp>(Equip, (ushort)EQUIP_SYSTEM.CS_REQUEST_LEACH, EquipRefine);
            r.On<RequstEquipChangeProp>(Equip, (ushort)EQUIP_SYSTEM.CS_REQUEST_CHANGEPROP, EquipRollProp);
            r.On<RequstReplaceProp>(Equip, (ushort)EQUIP_SYSTEM.CS_REPLACE_PROP, EquipKeepProp);
            r.On<reqBuyGoods>(Shop, (ushort)CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE, BuyGoods);
            r.On(Shop, (ushort)CmdMainType.ROOTSHOP_CS_REQUEST_MYSTERYSHOP, s => s.Reply(Shop, (ushort)CmdMainType.ROOTSHOP_SC_REQUEST_MYSTERYSHOP, ShopList<MysteryShopItemList>(s, ShopType.MYSTERY_SHOP)));
            r.On(Shop, (ushort)CmdMainType.ROOTSHOP_CS_REQUEST_MATERIALSHOP, s => s.Reply(Shop, (ushort)CmdMainType.ROOTSHOP_SC_REQUEST_MATERIALSHOP, ShopList<MaterialShopItemList>(s, ShopType.MATERIAL_SHOP)));
            r.On(Shop, (ushort)CmdMainType.ROOTSHOP_CS_DIAMONDREQUEST_MYSTERYSHOP, s => RefreshShop<MysteryShopItemList>(s, ShopType.MYSTERY_SHOP, (ushort)CmdMainType.ROOTSHOP_SC_DIAMONDREQUEST_MYSTERYSHOP));
            r.On(Shop, (ushort)CmdMainType.ROOTSHOP_CS_DIAMONDREQUEST_MATERIALSHOP, s => RefreshShop<MaterialShopItemList>(s, ShopType.MATERIAL_SHOP, (ushort)CmdMainType.ROOTSHOP_SC_DIAMONDREQUEST_MATERIALSHOP));
            r.On<RequestBuyItemFromShop>(Shop, (ushort)CmdMainType.ROOTSHOP_CS_REQUEST_BUY_ITEM, BuyItem);
            r.On<TaskDataRequest>(Task, 1, Tasks);
            r.On<FetchTaskRewardRequest>(Task, 2, TaskReward);
            r.On(Task, 4, OpenPointsBox);
            r.On(Wild, 15, Standby);
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_SEVENDAY_PRSENT_INFO, s => s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_SEVENDAY_PRESNT_INFO, new SevenDayPresntInfoReturn { if_fetch = State(s).SevenDayFetchedToday, total_fetch_day = State(s).SevenDaysFetched }));
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_SEVENDAY_PRESNT_FETCH, SevenDayFetch);
            r.On<Start_LuckyZhuanPan>(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_STATR_LUCKY_ZHUANPAN, SpinWheel);
            r.On<GetLuckyAwardMsg>(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_GETLUCKY_AWARD, WheelCountReward);
            r.On<RequestSoldierLvUp>(Soldier, 4, SoldierLvUp);
            r.On<RequestEvolveSoldier>(Soldier, 5, EvolveSoldier);
            r.On<CsHeroUid>(Hero, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_GRADEDATA, HeroLvUp);
            r.On<CsHeroUid>(Hero, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_STRONGDATA, HeroStrengthen);
            r.On<UseFoodHeroCs>(Hero, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_FEETDATA, FeedHero);
            r.On<UseFoodHeroCs>(Hero, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_HERO_MODEUL, RefreshFood);
            r.On<ResolveHeroMsg>(Hero, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_CS_HERO_RESOLVEMY, RecycleHero);
            r.On<SaveFormationData>(Hero, 13, SaveFormation);
            r.On<RequestStartTrain>(Train, 2, StartTrain);
            r.On<RequestEndTrain>(Train, 3, EndTrain);
            r.On(Activity, 1, SignInfo);
            r.On(Activity, 2, SignToday);
            r.On<EveryDayFetchRewardRequest>(Activity, 3, SignReward);
            r.On<EveryDayAddSignRequest>(Activity, 4, MakeUpSign);
            r.On<Send_UseItem_ToSS>(Bag, (ushort)CmdMainType.ROOTPACKETITEM_CS_USE, UseItem);
            r.On<Send_SellItem_ToSS>(Bag, (ushort)CmdMainType.ROOTPACKETITEM_CS_SMELL, SellItems);
            r.On<StartResearch_Camp>(MainSystem, 24, StartResearch);
            r.On<ChangeName>(MainSystem, (ushort)CmdMainType.ROOTFRIEND_CS_BATTLE, Rename);
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_ONLINE_REWARD_INFO, s => s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_ONLINE_REWARD_INFO, OnlineRewardInfo(State(s))));
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_ONLINE_REWARD_FETCH, OnlineRewardFetch);
            // No purchase is ever paid here, so the first recharge reward is never due.
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_FIRST_RECHARGE_INFO, s => s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_FIRST_RECHARGE_INFO, new FirstRechargeInfoRet { is_fetch = false }));
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_FETCH_FIRST_REWARD, s => s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_FETCH_FIRST_REWARD, new FetchFirstRewardRet { ret_code = 1 }));
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_SHOOT_COUNT, s => s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_REQ_SHOOT_COUNT, ShootCount(State(s))));
            r.On<ShootDataReq>(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_SHOOT, Shoot);
            r.On<GetShootAwardMsg>(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_GETSHOOT_AWARD, ShootCountReward);
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_SHOOT_GETINFO, ShootRank);
            r.On<Operation_Challeng_Count_req>(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_OPERATION_CHALLENG_COUNT, (s, req) => s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_OPERATION_CHALLENG_COUNT, ChallengeCount(State(s), (int)req.ntype)));
            r.On<Operation_Challeng_Award_Req>(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_OPERATION_CHALLENG_AWARD, ChallengeReward);
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_LUCKYPA_INFO_GET, s => s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_LUCKYPA_INFO_RETURN, SlotsInfo(State(s))));
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_LUCKYPA_PULL_INFO_GET, SlotWins);
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_LUCKYPA_START, SpinSlots);
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_LUCKY_GETNUM, s => s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_LUCKY_UPDATE_NUM, WheelNum(State(s))));
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_WABAO_GETINFO, DigInfo);
            r.On(Shop, (ushort)CmdMainType.ROOTSHOP_CS_SHOPINFO_REQUEST, ShopInfo);
            r.On<ReqBuyDiamondFromTecent>(Shop, (ushort)CmdMainType.ROOTSHOP_CS_REQUEST_BUYDIAMOND, OrderRecharge);
            r.On<FetchVipRewardRequest>(MainSystem, (ushort)CmdMainType.ROOTSYSTEM_CS_FETCH_VIP_REWARD, VipGift);
            // The recharges whose first purchase was paid (its double used up): none, as none is paid here.
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_FIRST_DOUBLE, s => s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_REQ_FIRST_DOUBLE, new RetReqFirstDouble()));
            r.On(Shop, (ushort)CmdMainType.ROOTSHOP_CS_REQUEST_PVPSHOPDATA, s => s.Reply(Shop, (ushort)CmdMainType.ROOTSHOP_SC_REQUEST_PVPSHOPDATA, new PvpShopItemList()));
            r.On(Shop, (ushort)CmdMainType.ROOTSHOP_CS_REQUEST_PVPARENASHOP, s => s.Reply(Shop, (ushort)CmdMainType.ROOTSHOP_SC_REQUEST_PVPARENASHOP, ShopList<PvpArenaShopItemList>(s, ShopType.PVPARENA_SHOP)));
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_FESTIVAL_INFO, s => s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_REQ_FESTIVAL_INFO, FestivalInfo(State(s))));
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_FESTIVAL_SIGN, FestivalSign);
            r.On<Festival_Exchange>(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_FESTIVAL_EXCHANGE, FestivalExchange);
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_QUESTIONS_INFO, s => s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_REQ_QUESTIONS_INFO, new ReqQuestionsInfoMsg { team_id = State(s).QuestionTeam, is_show = QuestionsOpen(s) }));
            r.On<ReqQuestionsInfoMsg>(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_FECTH_QUESTIONS_LEVAWARD, QuestionsReward);
        }

        static HeroesState State(Session s)
        {
            return s.Player.State<HeroesState>();
        }

        public static int Now()
        {
            return (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        static void EnterGame(Session s)
        {
            HeroesState st = State(s);
            var heroes = new ScHeroAll { hero_exp = s.Player.Exp };
            var patrols = s.Player.State<UnionHandlers.Patrols>().Heroes;
            foreach (ScSingleHero hero in st.Heroes.Values) hero.walk_statue = patrols.Contains(hero.hero_uid);
            heroes.hero_array.AddRange(st.Heroes.Values);
            heroes.hero_pos.AddRange(st.ArrayPos);
            s.Reply(Hero, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_ALLDATA, heroes);
            var equips = new AllEquipData();
            equips.equip_data.AddRange(st.Equips.Values);
            s.Reply(Equip, (ushort)EQUIP_SYSTEM.SC_SEND_ALLDATA, equips);
            var all = new AllSoldierForType();
            all.soldier_list.AddRange(st.Soldiers.Values);
            s.Reply(Soldier, 1, all);
            var train = new SendAllTrainData();
            train.train_list.AddRange(st.Training.Values);
            s.Reply(Train, 1, train);
            s.Reply(Train, 4, new OneTrainData { immediately_num = st.ImmediatelyNum });
            var items = new Send_CommonItem_ToCC();
            var foods = new Send_Food_ToCC();
            foreach (CommonItemPropp item in st.Items.Values)
            {
                if (IsFood(item.item_id)) foods.food_arr.Add(new FoodPropss { item_id = item.item_id, item_uid = item.iterm_uid, num = item.num });
                else items.common_item_arr.Add(item);
            }
            s.Reply(Bag, (ushort)CmdMainType.ROOTPACKETITEMDD_SC_COMMONITEM, items);
            s.Reply(Bag, (ushort)CmdMainType.ROOTPACKETITEMDD_SC_FOOD, foods);
            var research = new Research_Camp_AllData();
            research.research_data.AddRange(st.Research.Values);
            s.Reply(MainSystem, 25, research);
            SendCurrencies(s, st);
        }

        /// <summary>The role's gold and diamonds, as the league data update carries them (and, once diamonds were used, the diamond use).</summary>
        public static void SendCurrencies(Session s, HeroesState st)
        {
            var data = new UpdateLeagueData();
            data.update_info.Add(new UpdateLeagueInfo { type_id = LeagueInfoType.league_basic_info_type_Gold, value = st.Gold });
            data.update_info.Add(new UpdateLeagueInfo { type_id = LeagueInfoType.league_basic_info_type_Diamond, value = st.Diamond });
            data.update_info.Add(new UpdateLeagueInfo { type_id = LeagueInfoType.league_basic_info_type_WujiangExp, value = st.WujiangExp });
            data.update_info.Add(new UpdateLeagueInfo { type_id = LeagueInfoType.league_basic_info_type_ArmyExp, value = st.ArmyExp });
            data.update_info.Add(new UpdateLeagueInfo { type_id = LeagueInfoType.league_basic_info_type_GeneralSoul, value = st.GeneralSoul });
            s.Reply(League, (ushort)CmdMainType.ROOTLEAGUE_SC_MAIN_CHANGE_INFO, data);
            if (st.DiamondsUsed > 0) GiftHandlers.SendDiamondUse(s);
        }

        /// <summary>
        /// An equipment goes one level up, paid in gold by the equip_str row of the level it leaves;
        /// not past the role's level, nor when the gold is short.
        /// </summary>
        static void EquipLvUp(Session s, RequstEquipUpProp req)
        {
            HeroesState st = State(s);
            OneEquipProp equip;
            if (!st.Equips.TryGetValue(req.equip_id, out equip) || equip.equip_lv >= s.Player.Level) return;
            var cost = Tables.Row("equip_str", equip.equip_lv);
            if (cost == null || Tables.Int(cost, "Gold") > st.Gold) return;
            st.Gold -= Tables.Int(cost, "Gold");
            SendCurrencies(s, st);
            equip.equip_lv += 1;
            s.Reply(Equip, (ushort)EQUIP_SYSTEM.SC_UPDATE_ONEDATE, equip);
        }

        /// <summary>
        /// An equipment breaks through one step, paid by its Equip_Break row at the step it leaves
        /// (Id1 the equipment, Id2 the step): the Break_cost goods from the bag and the gold. Refused
        /// when one is short, and when the row asks mineral (the role holds none here).
        /// </summary>
        static void EquipBreak(Session s, RequstEquipUpProp req)
        {
            HeroesState st = State(s);
            OneEquipProp equip;
            if (!st.Equips.TryGetValue(req.equip_id, out equip)) return;
            var row = Tables.PairRow("Equip_Break", equip.equip_id, equip.equip_break_lv);
            if (row == null || Tables.Int(row, "Mineral") > 0 || !PayGoods(s, st, Goods(row["Break_cost"]), Tables.Int(row, "Gold"))) return;
            equip.equip_break_lv += 1;
            s.Reply(Equip, (ushort)EQUIP_SYSTEM.SC_UPDATE_ONEDATE, equip);
        }

        /// <summary>
        /// Refines an equipment's properties, each to a random value from its own up to its
        /// equip_breed Max_Number at the break level; the refines made (n) set the price the window
        /// shows: price 223's mineral (refused when asked, none is held here) and price 222's gold,
        /// from the sixth refine price 224's diamonds at n - 5.
        /// </summary>
        static void EquipRefine(Session s, RequstEquipUpProp req)
        {
            HeroesState st = State(s);
            OneEquipProp equip;
            if (!st.Equips.TryGetValue(req.equip_id, out equip) || equip.equip_prop.Count == 0) return;
            int n = equip.equip_leach_num;
            int gold = n < 5 ? PriceRule(222, n) : 0;
            int diamonds = n < 5 ? 0 : PriceRule(224, n - 5);
            if (PriceRule(223, n) > 0 || gold > st.Gold || diamonds > st.Diamond) return;
            st.Gold -= gold;
            st.Diamond -= diamonds;
            SendCurrencies(s, st);
            foreach (EquipProp prop in equip.equip_prop)
            {
                prop.prop_value = Random.Shared.Next(prop.prop_value, Math.Max(prop.prop_value, BreedMax(prop.prop_id, equip.equip_break_lv)) + 1);
            }
            equip.equip_leach_num = n + 1;
            s.Reply(Equip, (ushort)EQUIP_SYSTEM.SC_REQUEST_LEACH_RET, equip);
        }

        /// <summary>
        /// Rolls a new property for one the equipment holds: one of its equip_random_attr pool at
        /// its break level that it holds no other way, at a random value up to that one's
        /// Max_Number. The roll waits to be kept.
        /// </summary>
        static void EquipRollProp(Session s, RequstEquipChangeProp req)
        {
            HeroesState st = State(s);
            OneEquipProp equip;
            EquipProp old = st.Equips.TryGetValue(req.equip_id, out equip) ? equip.equip_prop.Find(p => p.prop_id == req.prop_id) : null;
            var pool = old == null ? null : Tables.PairRow("equip_random_attr", equip.equip_id, equip.equip_break_lv);
            if (pool == null) return;
            var ids = new List<int>();
            foreach (int[] attr in Goods(pool["Random_Attr"]))
            {
                if (!equip.equip_prop.Exists(p => p.prop_id == attr[0] && p != old)) ids.Add(attr[0]);
            }
            int id = ids[Random.Shared.Next(ids.Count)];
            st.RolledProp = new RequstEquipChangeProp_ret { equip_id = equip.equip_id, prop_id = old.prop_id, prop_value = old.prop_value, prop_id_new = id, prop_value_new = Random.Shared.Next(1, BreedMax(id, equip.equip_break_lv) + 1) };
            s.Reply(Equip, (ushort)EQUIP_SYSTEM.SC_REQUEST_CHANGEPROP, st.RolledProp);
        }

        /// <summary>The rolled property kept (is_replace) in the old one's place, the equipment sent; or dropped.</summary>
        static void EquipKeepProp(Session s, RequstReplaceProp req)
        {
            HeroesState st = State(s);
            RequstEquipChangeProp_ret roll = st.RolledProp;
            st.RolledProp = null;
            OneEquipProp equip;
            EquipProp prop = roll != null && req.is_replace && st.Equips.TryGetValue(roll.equip_id, out equip) ? equip.equip_prop.Find(p => p.prop_id == roll.prop_id) : null;
            if (prop == null) return;
            prop.prop_id = roll.prop_id_new;
            prop.prop_value = roll.prop_value_new;
            s.Reply(Equip, (ushort)EQUIP_SYSTEM.SC_UPDATE_ONEDATE, st.Equips[roll.equip_id]);
            s.Reply(Equip, (ushort)EQUIP_SYSTEM.SC_REPLACE_PROP);
        }

        /// <summary>The most a refine gives a property at a break level: its equip_breed row's Max_Number.</summary>
        static int BreedMax(int propId, int breakLevel)
        {
            var row = Tables.PairRow("equip_breed", propId, breakLevel);
            return row == null ? 0 : Tables.Int(row, "Max_Number");
        }

        /// <summary>
        /// Takes a good's price from the currency it is paid in (Discount 1: DiscountPrice percent of
        /// Price), as the shop row gives it; false, taking nothing, when the role has too little.
        /// </summary>
        public static bool Pay(Session s, HeroesState st, Dictionary<string, string> row, int count)
        {
            int price = Tables.Int(row, "Price");
            if (Tables.Int(row, "Discount") == 1) price = price * Tables.Int(row, "DiscountPrice") / 100;
            price *= count;
            int currency = Tables.Int(row, "CostType");
            if (currency == 700005 && st.Gold >= price) st.Gold -= price;
            else if (currency == 700006 && st.Diamond >= price) st.Diamond -= price;
            else if (currency == 700008 && st.GeneralSoul >= price) st.GeneralSoul -= price;
            else return false;
            SendCurrencies(s, st);
            return true;
        }

        /// <summary>The goods given (bought or rewarded) go to the bag, stacked on a stack of the same item; a general (general table) joins the role's heroes.</summary>
        public static void Give(Session s, HeroesState st, int itemId, int count)
        {
            if (itemId == 700001) { BattleHandlers.Give(s, new List<PokerItem> { new PokerItem { item_id = itemId, num = count } }); return; }   // the role's experience
            if (itemId == 700003) { st.ArmyExp += count; SendCurrencies(s, st); return; }
            if (itemId == 700004) { s.Player.State<BattleHandlers.LevelState>().Energy += count; BattleHandlers.SendEnergy(s); return; }
            if (itemId == 700005) { st.Gold += count; SendCurrencies(s, st); return; }
            if (itemId == 700006) { st.Diamond += count; SendCurrencies(s, st); return; }
            if (itemId == 700002) { st.WujiangExp += count; SendCurrencies(s, st); return; }
            if (itemId == 700008) { st.GeneralSoul += count; SendCurrencies(s, st); return; }
            if (Tables.Row("general", itemId) != null)
            {
                long heroUid = 1;
                foreach (long key in st.Heroes.Keys) heroUid = Math.Max(heroUid, key + 1);
                var hero = new ScSingleHero { hero_uid = heroUid, hero_id = itemId, grade = 1, strong_grade = 1 };
                st.Heroes[heroUid] = hero;
                s.Reply(Hero, (ushort)SCPackSCMSG_ROOT_HERO.ROOTHERO_SC_ADD_HEROMES, hero);
                s.Reply(MainSystem, (ushort)SCPackMSG_SYSTEM_SUB.ROOTSYSTEM_SC_SENDONEHEROTEMP, new SendOneHeroTempStoC { hero_temp = itemId });
                return;
            }
            foreach (CommonItemPropp stack in st.Items.Values)
            {
                if (stack.item_id != itemId) continue;
                stack.num += count;
                s.Reply(Bag, (ushort)CmdMainType.ROOTPACKETITEM_SC_NUM, new Send_ItemChangeNum_ToCC { item_id = itemId, item_uid = stack.iterm_uid, num = stack.num });
                return;
            }
            long uid = 1;
            foreach (long key in st.Items.Keys) uid = Math.Max(uid, key + 1);
            var item = new CommonItemPropp { iterm_uid = uid, item_id = itemId, num = count };
            st.Items[uid] = item;
            if (IsFood(itemId)) s.Reply(Bag, (ushort)CmdMainType.ROOTPACKETITEM_SC_FOOD, new FoodPropss { item_id = itemId, item_uid = uid, num = count });
            else s.Reply(Bag, (ushort)CmdMainType.ROOTPACKETITEM_SC_COMMONITEM, item);
        }

        /// <summary>Whether the item is a food (ids 6xxxxx), which the bag keeps apart from its goods.</summary>
        static bool IsFood(int itemId)
        {
            return itemId / 100000 == 6;
        }

        /// <summary>Gives goods as pairs of item id and count.</summary>
        public static void GiveAll(Session s, HeroesState st, List<int[]> goods)
        {
            foreach (int[] good in goods) Give(s, st, good[0], good[1]);
        }

        /// <summary>Goods written as two cells, the item ids "a,b" and their counts "x,y", as their pairs.</summary>
        public static List<int[]> Pairs(string ids, string counts)
        {
            var goods = new List<int[]>();
            string[] items = ids.Split(','), nums = counts.Split(',');
            for (int i = 0; i < items.Length && i < nums.Length; i++) goods.Add(new[] { int.Parse(items[i]), int.Parse(nums[i]) });
            return goods;
        }

        /// <summary>
        /// A diamond shop good (shop table, or a ShopGoods good: the main shop's bought one at a time at
        /// its price rule): refused past its SingleLimited count (0: no limit), else paid, then given,
        /// and the count bought sent back.
        /// </summary>
        static void BuyGoods(Session s, reqBuyGoods req)
        {
            HeroesState st = State(s);
            var row = Tables.Row("shop", req.shopid);
            int bought;
            st.DiamondShopBought.TryGetValue(req.shopid, out bought);
            if (row == null && Tables.Row("ShopGoods", req.shopid) != null)
            {
                // a ShopGoods good at its DiscountPrice; the main shop's (101) each one dearer by its price rule (price row of its id)
                row = new Dictionary<string, string>(Tables.Row("ShopGoods", req.shopid));
                row["Price"] = (Tables.Int(row, "Shop_Id") == 101 ? PriceRule(req.shopid, bought) : Tables.Int(row, "DiscountPrice")).ToString();
                row["Discount"] = "0";
            }
            int limit = row == null ? 0 : Tables.Int(row, "SingleLimited");
            bool paid = row != null && req.num > 0 && (limit == 0 || bought + req.num <= limit) && Pay(s, st, row, req.num);
            if (paid)
            {
                st.DiamondShopBought[req.shopid] = bought + req.num;
                Give(s, st, Tables.Int(row, "GoodsID"), Tables.Int(row, "Quantity") * req.num);
                s.Reply(Shop, (ushort)CmdMainType.ROOTSHOP_SC_UPDATE_LIMITNUM, new updateLimitNumInfo { type = (int)LimitType.MYSELF_LIMIT, shopid = req.shopid, num = bought + req.num });
                CountTasks(s, st, BuyTask);
            }
            s.Reply(Shop, (ushort)CmdMainType.ROOTSHOP_SC_RET_BUYGOODS, new retBuyGoods { type = paid ? 1 : 0 });
        }

        /// <summary>
        /// A recharge (Recharge row) ordered: the order and its price in cents go back for the
        /// payment service to take; payment is a stand-in that never pays, so no diamonds follow.
        /// </summary>
        static void OrderRecharge(Session s, ReqBuyDiamondFromTecent req)
        {
            HeroesState st = State(s);
            var row = Tables.Row("Recharge", req.shopid);
            if (row == null) return;
            string order = s.Player.Id + "-" + (st.Orders.Count + 1);
            st.Orders[order] = req.shopid;
            float price;
            float.TryParse(row["Show"], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out price);
            s.Reply(Shop, (ushort)CmdMainType.ROOTSHOP_SC_RET_BUYDIAMOND, new ReqBuyDiamondRet { shopid = req.shopid, orderid = order, nrmb = (int)Math.Round(price * 100) });
        }

        /// <summary>
        /// A VIP level's gift (VIP_gifts row) bought once for its Price in diamonds, its goods given;
        /// refused with the tip of the reason: 37154 above the role's VIP level, 37155 bought
        /// already, 9 too few diamonds.
        /// </summary>
        static void VipGift(Session s, FetchVipRewardRequest req)
        {
            HeroesState st = State(s);
            var row = Tables.Row("VIP_gifts", req.lvl);
            var ret = new FetchVipRewardReturn { lvl = req.lvl };
            if (row == null || req.lvl > st.VipLevel) ret.ret_code = 37154;
            else if (st.VipGifts.Contains(req.lvl)) ret.ret_code = 37155;
            else if (st.Diamond < Tables.Int(row, "Price")) ret.ret_code = 9;
            else
            {
                st.Diamond -= Tables.Int(row, "Price");
                SendCurrencies(s, st);
                st.VipGifts.Add(req.lvl);
                GiveAll(s, st, Pairs(row["GoodsID"], row["Number"]));
            }
            s.Reply(MainSystem, (ushort)CmdMainType.ROOTSYSTEM_SC_FETCH_VIP_REWARD, ret);
        }

        /// <summary>The diamond shop's counts bought, and the server's clock.</summary>
        static void ShopInfo(Session s)
        {
            var info = new sendShopInfo { serverTime = Now() };
            foreach (var bought in State(s).DiamondShopBought)
            {
                info.myselfLimit.Add(new reqBuyGoods { shopid = bought.Key, num = bought.Value });
            }
            s.Reply(Shop, (ushort)CmdMainType.ROOTSHOP_SC_SHOPINFO_SEND, info);
        }

        /// <summary>
        /// The online reward: how many were taken (the Money_Tree row Id1 of the next) and the
        /// seconds until the next is ready.
        /// </summary>
        static OnlineRewardInfoReturn OnlineRewardInfo(HeroesState st)
        {
            return new OnlineRewardInfoReturn { fetch_id = st.OnlineRewardsTaken, left_time = Math.Max(0, st.OnlineRewardReady - Now()) };
        }

        /// <summary>
        /// Takes the ready online reward (the Money_Tree row whose Id1 is the count taken, of the level
        /// range (Id2, its first level) the role is in): its goods given, the next ready after that
        /// row's Time in seconds; refused (retcode 1) before then.
        /// </summary>
        static void OnlineRewardFetch(Session s)
        {
            HeroesState st = State(s);
            Dictionary<string, string> row = null;
            foreach (int id in Tables.Ids("Money_Tree"))
            {
                var r = Tables.Row("Money_Tree", id);
                bool inRange = Tables.Int(r, "Id2") <= Math.Max(1, s.Player.Level) && (row == null || Tables.Int(r, "Id2") > Tables.Int(row, "Id2"));
                if (Tables.Int(r, "Id1") == st.OnlineRewardsTaken && inRange) row = r;
            }
            var ret = new OnlineRewardFetchReturn { retcode = 1 };
            if (row != null && st.OnlineRewardReady <= Now())
            {
                Give(s, st, Tables.Int(row, "GoodsID"), Tables.Int(row, "Number"));
                st.OnlineRewardsTaken++;
                st.OnlineRewardReady = Now() + Tables.Int(row, "Time");
                ret.retcode = 0;
            }
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_ONLINE_REWARD_FETCH, ret);
        }

        /// <summary>How many goods a server-listed shop shows.</summary>
        const int ShopListSize = 4;

        /// <summary>The mystery_shop rows' Type of the arena's goods; the mystery and material shops list the rows of none.</summary>
        const int ArenaGoods = 3;

        /// <summary>The counts bought of a server-listed shop's goods.</summary>
        static Dictionary<int, int> ShopBought(HeroesState st, ShopType shop)
        {
            Dictionary<int, int> bought;
            if (!st.ShopBought.TryGetValue(shop, out bought)) st.ShopBought[shop] = bought = new Dictionary<int, int>();
            return bought;
        }

        /// <summary>
        /// The goods a server-listed shop shows and how many of each were bought: ShopListSize
        /// mystery_shop rows of the shop's Type in the table's order, the next ones after each of the shop's refreshes.
        /// </summary>
        static T ShopList<T>(Session s, ShopType shop) where T : new()
        {
            HeroesState st = State(s);
            int refreshes;
            st.ShopRefreshes.TryGetValue(shop, out refreshes);
            var ids = new List<int>(Tables.Ids("mystery_shop"));
            ids.RemoveAll(id => Tables.Int(Tables.Row("mystery_shop", id), "Type") != (shop == ShopType.PVPARENA_SHOP ? ArenaGoods : 0));
            var units = new List<ShopUnit>();
            for (int i = 0; i < Math.Min(ShopListSize, ids.Count); i++)
            {
                int id = ids[(refreshes * ShopListSize + i) % ids.Count];
                int bought;
                ShopBought(st, shop).TryGetValue(id, out bought);
                units.Add(new ShopUnit { shopid = id, already_buynum = bought });
            }
            object list = new T();
            if (list is MysteryShopItemList mystery) { mystery.fresh_time = Now(); mystery.fresh_num = refreshes; mystery.item_unit.AddRange(units); }
            if (list is MaterialShopItemList material) { material.fresh_time = Now(); material.fresh_num = refreshes; material.item_unit.AddRange(units); }
            if (list is PvpArenaShopItemList arena) arena.item_unit.AddRange(units);
            return (T)list;
        }

        /// <summary>
        /// A server-listed shop refreshed for diamonds at its price rule for the refreshes made (price
        /// 227 the mystery shop's, 226 the material shop's; the first free), up to the role's VIP row's
        /// count (SSDLimit, CLDLimit): its new goods, none bought, go back; refused, the list unchanged.
        /// </summary>
        static void RefreshShop<T>(Session s, ShopType shop, ushort command) where T : new()
        {
            HeroesState st = State(s);
            int refreshes;
            st.ShopRefreshes.TryGetValue(shop, out refreshes);
            int price = PriceRule(shop == ShopType.MYSTERY_SHOP ? 227 : 226, refreshes);
            var vip = Tables.Row("VIP", st.VipLevel);
            int limit = vip == null ? 0 : Tables.Int(vip, shop == ShopType.MYSTERY_SHOP ? "SSDLimit" : "CLDLimit");
            if (refreshes < limit && st.Diamond >= price)
            {
                st.Diamond -= price;
                SendCurrencies(s, st);
                st.ShopRefreshes[shop] = refreshes + 1;
                ShopBought(st, shop).Clear();
            }
            s.Reply(Shop, command, ShopList<T>(s, shop));
        }

        /// <summary>A mystery, material or arena shop good: once each in each shop; refused (recode 1) when bought already there or unpaid.</summary>
        static void BuyItem(Session s, RequestBuyItemFromShop req)
        {
            HeroesState st = State(s);
            var row = Tables.Row("mystery_shop", req.shop_item_id);
            Dictionary<int, int> shopBought = ShopBought(st, req.shop_type);
            int bought;
            shopBought.TryGetValue(req.shop_item_id, out bought);
            var ret = new RequestBuyItemFromShopReturn { shop_type = req.shop_type, shop_item_id = req.shop_item_id, recode = 1 };
            if (row != null && bought == 0 && Pay(s, st, row, 1))
            {
                bought = 1;
                shopBought[req.shop_item_id] = bought;
                Give(s, st, Tables.Int(row, "GoodsID"), Tables.Int(row, "Quantity"));
                ret.recode = 0;
                CountTasks(s, st, BuyTask);
            }
            ret.shop_item_num = bought;
            s.Reply(Shop, (ushort)CmdMainType.ROOTSHOP_SC_REQUEST_BUY_ITEM, ret);
        }

        /// <summary>
        /// The tasks of a kind, with today's points and boxes opened: today's tasks as kept; the
        /// seven-day tasks (Activity_SevenDaysTask, of type 1: the days logged in); the achievements
        /// (Achieve_Task, of type 2: the role's level), each chain at its first task not taken.
        /// </summary>
        static void Tasks(Session s, TaskDataRequest req)
        {
            HeroesState st = State(s);
            var ret = new SendAllTaskInfo { task_type = req.task_type, startsrv_time = (int)new DateTimeOffset(st.FirstDay).ToUnixTimeSeconds(), active_num = st.TaskPoints, award_index = st.BoxesOpened };
            if (req.task_type == TaskType.Today_Task_Type) ret.task_info.AddRange(st.TodayTasks.Values);
            if (req.task_type == TaskType.SevenDay_Task_Type)
            {
                foreach (int id in Tables.Ids("Activity_SevenDaysTask")) ret.task_info.Add(TableTask(s, st, "Activity_SevenDaysTask", id));
            }
            if (req.task_type == TaskType.Achieve_Task_Type)
            {
                foreach (int id in Tables.Ids("Achieve_Task"))
                {
                    int task = id;
                    while (st.TasksTaken.Contains(task) && Tables.Int(Tables.Row("Achieve_Task", task), "Behind_Id") != 0) task = Tables.Int(Tables.Row("Achieve_Task", task), "Behind_Id");
                    if (Tables.Int(Tables.Row("Achieve_Task", id), "Initial") == 1) ret.task_info.Add(TableTask(s, st, "Achieve_Task", task));
                }
            }
            s.Reply(Task, 1, ret);
        }

        /// <summary>
        /// Today's tasks of the Daily_Task Type that an action names (the window its row jumps to)
        /// count it once, up to their Times; at their Completion they are done (2). The changed
        /// tasks are sent.
        /// </summary>
        static void CountTasks(Session s, HeroesState st, int type)
        {
            var ret = new UpdateTaskInfo { task_type = TaskType.Today_Task_Type };
            foreach (TaskInfoProp task in st.TodayTasks.Values)
            {
                var row = Tables.Row("Daily_Task", task.task_id);
                if (Tables.Int(row, "Type") != type || task.cur_num >= Tables.Int(row, "Times")) continue;
                task.cur_num++;
                if (task.task_state == 1 && task.cur_num >= Tables.Int(row, "Completion")) task.task_state = 2;
                ret.task_info.Add(task);
            }
            if (ret.task_info.Count > 0) s.Reply(Task, 3, ret);
        }

        /// <summary>A seven-day task (its progress the days logged in) or an achievement (the role's level): 1 under way, 2 done, 3 its reward taken.</summary>
        static TaskInfoProp TableTask(Session s, HeroesState st, string table, int id)
        {
            int progress = table == "Achieve_Task" ? s.Player.Level : (DateTime.Now.Date - st.FirstDay.Date).Days + 1;
            int state = st.TasksTaken.Contains(id) ? 3 : progress >= Tables.Int(Tables.Row(table, id), "Completion") ? 2 : 1;
            return new TaskInfoProp { task_id = id, cur_num = progress, task_state = state };
        }

        /// <summary>
        /// A done task's reward is taken once. Today's: the DailyTask_Reward row of the task (Type)
        /// for the role's level, and the task's Vitality added to today's points. A seven-day task:
        /// its Reward and Num; an achievement: its Reward, then the next of its chain (Behind_Id) follows.
        /// </summary>
        static void TaskReward(Session s, FetchTaskRewardRequest req)
        {
            HeroesState st = State(s);
            TaskInfoProp task = null;
            string table = req.task_type == TaskType.SevenDay_Task_Type ? "Activity_SevenDaysTask" : req.task_type == TaskType.Achieve_Task_Type ? "Achieve_Task" : null;
            if (table == null && st.TodayTasks.TryGetValue(req.task_id, out task) && task.task_state == 2)
            {
                Dictionary<string, string> reward = null;
                foreach (int id in Tables.Ids("DailyTask_Reward"))
                {
                    var r = Tables.Row("DailyTask_Reward", id);
                    bool fits = Tables.Int(r, "Level") >= s.Player.Level && (reward == null || Tables.Int(r, "Level") < Tables.Int(reward, "Level"));
                    if (Tables.Int(r, "Type") == req.task_id && fits) reward = r;
                }
                if (reward != null) GiveAll(s, st, Goods(reward["Reward"]));
                st.TaskPoints += Tables.Int(Tables.Row("Daily_Task", req.task_id), "Vitality");
                s.Reply(Task, 5, new UpdateTaskActiveInfo { active = st.TaskPoints });
                task.task_state = 3;
            }
            else if (table != null && Tables.Row(table, req.task_id) != null && TableTask(s, st, table, req.task_id).task_state == 2)
            {
                var row = Tables.Row(table, req.task_id);
                if (table == "Achieve_Task") GiveAll(s, st, Goods(row["Reward"]));
                else GiveAll(s, st, Pairs(row["Reward"], row["Num"]));
                st.TasksTaken.Add(req.task_id);
                task = TableTask(s, st, table, req.task_id);
            }
            if (task == null || task.task_state != 3) return;
            var ret = new UpdateTaskInfo { task_type = req.task_type };
            ret.task_info.Add(task);
            s.Reply(Task, 3, ret);
            int next = table == "Achieve_Task" ? Tables.Int(Tables.Row(table, req.task_id), "Behind_Id") : 0;
            if (next == 0) return;
            s.Reply(Task, 6, new DelTask { task_id = req.task_id });
            var follow = new UpdateTaskInfo { task_type = req.task_type };
            follow.task_info.Add(TableTask(s, st, table, next));
            s.Reply(Task, 3, follow);
        }

        /// <summary>Opens today's next points box (Vitality row), its Reward given, when today's points reach its Vitality; refused below.</summary>
        static void OpenPointsBox(Session s)
        {
            HeroesState st = State(s);
            var box = Tables.Row("Vitality", st.BoxesOpened + 1);
            if (box == null || st.TaskPoints < Tables.Int(box, "Vitality")) return;
            st.BoxesOpened++;
            GiveAll(s, st, Goods(box["Reward"]));
            s.Reply(Task, 4, new UpdateTaskAwardInfo { award_index = st.BoxesOpened });
        }

        /// <summary>
        /// The standby reward, on entering the game and when taken: for each whole minute since the
        /// role stood by (a day at most), the gold, hero and soldier experience (Gold, Exp,
        /// Exp_Soldier) of its map's wildmap row and of the squad's wild_reward_add row (the first:
        /// the stand-in does not reckon the squad's power), raised by the map's YWCoinAdd, WJExpAdd
        /// and SBExpAdd percents and researches 1 to 3's Addition percents, as the standby window
        /// reckons them; given, and the role stands by from now. Under a minute gives nothing.
        /// </summary>
        static void Standby(Session s)
        {
            HeroesState st = State(s);
            int away = Math.Min(Now() - st.StandbySince, 24 * 3600);
            var ret = new Request_HangUp_Reward_Ret { continue_time = away / 60 * 60, last_reward_tiem = st.StandbySince };
            var map = Tables.Row("wildmap", s.Player.MapId);
            var squad = Tables.Row("wild_reward_add", 1);
            if (away >= 60 && map != null && squad != null)
            {
                st.StandbySince = ret.last_reward_tiem = Now();
                string[] kinds = { "Gold", "Exp", "Exp_Soldier" }, adds = { "YWCoinAdd", "WJExpAdd", "SBExpAdd" };
                int[] goods = { 700005, 700002, 700003 };
                for (int i = 0; i < 3; i++)
                {
                    float research = 0;
                    var row = Tables.PairRow("research", i + 1, st.Research[i + 1].nlev);
                    if (row != null) float.TryParse(row["Addition"], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out research);
                    int num = (int)((Tables.Int(map, kinds[i]) + Tables.Int(squad, kinds[i])) * (1f + Tables.Int(map, adds[i]) / 100f + research / 100f) * (away / 60));
                    if (num <= 0) continue;
                    Give(s, st, goods[i], num);
                    ret.item_list.Add(new MonsterReward { item_id = goods[i], item_num = num });
                }
            }
            s.Reply(Wild, 15, ret);
        }

        /// <summary>One seven-day login reward a day, the SevenDays_Login row of the next day given; a second the same day is refused.</summary>
        static void SevenDayFetch(Session s)
        {
            HeroesState st = State(s);
            var ret = new SevenDayFetchReturn { retcode = 1 };
            if (!st.SevenDayFetchedToday && st.SevenDaysFetched < 7)
            {
                st.SevenDayFetchedToday = true;
                st.SevenDaysFetched++;
                ret.retcode = 0;
                var row = Tables.Row("SevenDays_Login", st.SevenDaysFetched);
                if (row != null) GiveAll(s, st, Pairs(row["ItemId"], row["ItemNum"]));
            }
            ret.total_fetch_day = st.SevenDaysFetched;
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_SEVENDAY_PRESNT_FETCH, ret);
        }

        static readonly Random wheel = new Random();

        /// <summary>A price row's value: the Price table's row of price id Id1 at index Id2.</summary>
        public static int Price(int id, int index)
        {
            var row = Tables.PairRow("Price", id, index);
            return row == null ? 0 : Tables.Int(row, "Price");
        }

        /// <summary>The price of the count-th purchase by a price id's rule: its values 1 to 4 are the start, the step, the rise a step and the cap.</summary>
        public static int PriceRule(int id, int count)
        {
            return Math.Min(Price(id, 1) + count / Math.Max(1, Price(id, 2)) * Price(id, 3), Price(id, 4));
        }

        /// <summary>The wheel's counters: free spins left, spins still to buy (price 244 less those bought), spins made, the luck and the spin-count rewards taken.</summary>
        static Update_LuckyZhuanPan_Num WheelNum(HeroesState st)
        {
            return new Update_LuckyZhuanPan_Num { ncount = st.WheelFree, nbuynum = Price(244, 0) - st.WheelBought, nzhuannum = st.WheelSpins, nlubcky = st.WheelLuck, nawardindex = st.WheelStagesTaken };
        }

        /// <summary>The next spin-count reward (LuckyZhuanPanCount row nindex), given once the spins made reach its Num; refused (ret_code 0) otherwise.</summary>
        static void WheelCountReward(Session s, GetLuckyAwardMsg req)
        {
            HeroesState st = State(s);
            var row = Tables.Row("LuckyZhuanPanCount", req.nindex);
            var ret = new GetLuckyAwardRetMsg { nindex = st.WheelStagesTaken };
            if (row != null && req.nindex == st.WheelStagesTaken + 1 && st.WheelSpins >= Tables.Int(row, "Num"))
            {
                GiveAll(s, st, Goods(row["Reward"]));
                ret.nindex = ++st.WheelStagesTaken;
                ret.ret_code = 1;
            }
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_GETLUCKY_AWARD, ret);
        }

        /// <summary>
        /// The lucky wheel: one spin takes a free spin, else is bought with diamonds at price 243's
        /// rule for the spins bought (start, step, rise, cap); five spins are bought at price 243's
        /// fifth value. Each spin lands on one slot of the LuckyZhuanPan table, its goods given, and
        /// adds price 247's second value to the luck; at full luck (its first value) a spin lands on
        /// a rare slot (Type 1) and the luck starts again.
        /// Refused past the spins to buy or the diamonds held (the counters are sent back).
        /// </summary>
        static void SpinWheel(Session s, Start_LuckyZhuanPan req)
        {
            HeroesState st = State(s);
            int spins = req.ntype == 5 ? 5 : 1;
            int left = Price(244, 0) - st.WheelBought;
            if (spins == 1 && st.WheelFree > 0)
            {
                st.WheelFree--;
            }
            else
            {
                int price = spins == 5 ? Price(243, 5) : PriceRule(243, st.WheelBought);
                if (left < spins || st.Diamond < price)
                {
                    s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_LUCKY_UPDATE_NUM, WheelNum(st));
                    return;
                }
                st.Diamond -= price;
                st.WheelBought += spins;
                SendCurrencies(s, st);
            }
            var slots = new List<int>(Tables.Ids("LuckyZhuanPan"));
            var ret = new Notice_LuckyZhuanPan_Award();
            for (int i = 0; i < spins && slots.Count > 0; i++)
            {
                var rare = slots.FindAll(id => Tables.Int(Tables.Row("LuckyZhuanPan", id), "Type") == 1);
                bool lucky = st.WheelLuck >= Price(247, 0) && rare.Count > 0;
                int slot;
                lock (wheel) slot = lucky ? rare[wheel.Next(rare.Count)] : slots[wheel.Next(slots.Count)];
                st.WheelLuck = lucky ? 0 : Math.Min(Price(247, 0), st.WheelLuck + Price(247, 1));
                string[] goods = Tables.Row("LuckyZhuanPan", slot)["Goods"].Split(',');
                var award = new LuckyZhuanPan_Award { item_id = int.Parse(goods[0]), item_num = int.Parse(goods[1]) };
                ret.item_list.Add(award);
                Give(s, st, award.item_id, award.item_num);
                st.WheelSpins++;
            }
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_LUCKY_UPDATE_NUM, WheelNum(st));
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_LUCKY_NOTICE_AWARD, ret);
        }

        static ShootCount_ret ShootCount(HeroesState st)
        {
            return new ShootCount_ret { free_num = st.ShootFree, shoot_count = st.Arrows, shoot_num = st.ShootHits, shoot_index = st.ShootStagesTaken };
        }

        /// <summary>
        /// A bubble hit at the shot's multiplier: as many arrows taken (free ones first), one hit
        /// more and the bubble's score (its ShootReward row, shoot_id counting the rows from 0) times
        /// the multiplier; refused (ret_code 1) when the arrows are short or no row is there.
        /// </summary>
        static void Shoot(Session s, ShootDataReq req)
        {
            HeroesState st = State(s);
            var bubbles = new List<int>(Tables.Ids("ShootReward"));
            int mul = Math.Max(1, req.shoot_mul);
            var ret = new ShootData_ret { ret_code = 1 };
            if (req.shoot_id >= 0 && req.shoot_id < bubbles.Count && st.ShootFree + st.Arrows >= mul)
            {
                int free = Math.Min(st.ShootFree, mul);
                st.ShootFree -= free;
                st.Arrows -= mul - free;
                st.ShootHits++;
                st.ShootScore += Tables.Int(Tables.Row("ShootReward", bubbles[req.shoot_id]), "Num") * mul;
                ret.ret_code = 0;
            }
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_REQ_SHOOT, ret);
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_REQ_SHOOT_COUNT, ShootCount(st));
        }

        /// <summary>The next hit-count reward (ShootingCount row nindex), given once the hits reach its Num; refused (ret_code 0) otherwise.</summary>
        static void ShootCountReward(Session s, GetShootAwardMsg req)
        {
            HeroesState st = State(s);
            var row = Tables.Row("ShootingCount", req.nindex);
            var ret = new GetShootAwardRetMsg { nindex = st.ShootStagesTaken };
            if (row != null && req.nindex == st.ShootStagesTaken + 1 && st.ShootHits >= Tables.Int(row, "Num"))
            {
                GiveAll(s, st, Goods(row["Reward"]));
                ret.nindex = ++st.ShootStagesTaken;
                ret.ret_code = 1;
            }
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_GETSHOOT_AWARD, ret);
        }

        /// <summary>The archery rank: the role, once it has scored (the stand-in's other roles do not shoot).</summary>
        static void ShootRank(Session s)
        {
            HeroesState st = State(s);
            var ret = new ShootGetInfoMsg();
            if (st.ShootScore > 0) ret.rank_list.Add(new WabaoRankUnit { actor_id = s.Player.Id, actor_name = s.Player.Name, score = st.ShootScore });
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_SHOOT_GETINFORET, ret);
        }

        /// <summary>The holiday's days signed, whether today's is, and the exchanges made.</summary>
        static Festival_Info_ret FestivalInfo(HeroesState st)
        {
            var ret = new Festival_Info_ret { sign_day = st.HolidayDays, is_sign = st.HolidaySigned == DateTime.Now.Date ? 1 : 0 };
            foreach (var made in st.HolidayExchanged) ret.exchange_list.Add(new FestivalExchangeProp { item_id = made.Key, exc_num = made.Value });
            return ret;
        }

        /// <summary>Signs the holiday's next day once a day, its Holiday_Login row given; refused (ret_code 1) a second time the same day or past the last row.</summary>
        static void FestivalSign(Session s)
        {
            HeroesState st = State(s);
            var row = Tables.Row("Holiday_Login", st.HolidayDays + 1);
            var ret = new Festival_Sign_ret { ret_code = 1 };
            if (row != null && st.HolidaySigned != DateTime.Now.Date)
            {
                GiveAll(s, st, Pairs(row["ItemId"], row["ItemNum"]));
                st.HolidayDays++;
                st.HolidaySigned = DateTime.Now.Date;
                ret.ret_code = 0;
            }
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_REQ_FESTIVAL_SIGN, ret);
        }

        /// <summary>A holiday exchange (PieceChange row): its pieces taken from the bag for its goods, up to Count times; refused (ret_code 1) when a piece is short or the times are used.</summary>
        static void FestivalExchange(Session s, Festival_Exchange req)
        {
            HeroesState st = State(s);
            var row = Tables.Row("PieceChange", req.item_id);
            int made;
            st.HolidayExchanged.TryGetValue(req.item_id, out made);
            var ret = new Festival_Exchange_ret { item_id = req.item_id, ret_code = 1 };
            if (row != null && made < Tables.Int(row, "Count"))
            {
                if (PayGoods(s, st, Pairs(row["PiecesId"], row["PiecesNumber"]), 0))
                {
                    Give(s, st, Tables.Int(row, "ItemId"), Tables.Int(row, "ItemNumber"));
                    st.HolidayExchanged[req.item_id] = made + 1;
                    ret.ret_code = 0;
                }
            }
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_REQ_FESTIVAL_EXCHANGE, ret);
        }

        /// <summary>
        /// An operate activity's challenge: its count (the lottery challenge's, the wheel's spins; the
        /// others' as CountChallenge counts them) and its rewards taken.
        /// </summary>
        static Operation_Challeng_Count_ret ChallengeCount(HeroesState st, int type)
        {
            int taken;
            st.ChallengesTaken.TryGetValue(type, out taken);
            int count;
            if (type == (int)CountActivityType.Count_Activity_Lottery) count = st.WheelSpins;
            else st.ChallengeCounts.TryGetValue(type, out count);
            return new Operation_Challeng_Count_ret { ntype = type, challeng_count = count, award_index = taken };
        }

        /// <summary>The next reward of a challenge (the Enbu row of its Type and Id1 award_index), given once its count reaches the row's MeNum; refused (ret_code 0) otherwise.</summary>
        static void ChallengeReward(Session s, Operation_Challeng_Award_Req req)
        {
            HeroesState st = State(s);
            Operation_Challeng_Count_ret count = ChallengeCount(st, (int)req.ntype);
            var ret = new Operation_Challeng_Award_Ret { ntype = (int)req.ntype, award_index = count.award_index };
            foreach (int id in Tables.Ids("Enbu"))
            {
                var row = Tables.Row("Enbu", id);
                if (Tables.Int(row, "Type") != (int)req.ntype || Tables.Int(row, "Id1") != req.award_index) continue;
                if (req.award_index != count.award_index + 1 || count.challeng_count < Tables.Int(row, "MeNum")) break;
                GiveAll(s, st, Goods(row["Reward"]));
                st.ChallengesTaken[(int)req.ntype] = req.award_index;
                ret.award_index = req.award_index;
                ret.ret_code = 1;
            }
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_OPERATION_CHALLENG_AWARD, ret);
        }

        /// <summary>One more of the role's play that a challenge counts (an arena fight, a ladder fight, a level passed), its new count sent.</summary>
        public static void CountChallenge(Session s, CountActivityType type)
        {
            HeroesState st = State(s);
            int count;
            st.ChallengeCounts.TryGetValue((int)type, out count);
            st.ChallengeCounts[(int)type] = ++count;
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_UPDATE_ACTIVEFOUR_NUM, new Update_ActiveFourToOne_Count { ntype = type, challeng_count = count });
        }

        /// <summary>The lucky slots' counters: the spins made and the topped-up total.</summary>
        static Luckpa_info_Return SlotsInfo(HeroesState st)
        {
            return new Luckpa_info_Return { award_num = st.SlotSpins, change_count = st.ToppedUp };
        }

        /// <summary>How many of every role's recent slot wins the lucky slots list.</summary>
        const int SlotWinsKept = 20;
        /// <summary>Every role's recent slot wins, the latest first.</summary>
        static readonly List<Luckpa_Getinfo> slotWins = new List<Luckpa_Getinfo>();

        static void SlotWins(Session s)
        {
            var ret = new Luckpa_GetinfoRet();
            lock (slotWins) ret.info.AddRange(slotWins);
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_LUCKYPA_PULL_INFO_RETURN, ret);
        }

        /// <summary>
        /// The lucky slots: each spin uses the next LuckyLaBa row, open while the role's topped-up
        /// total reaches its Limit; it takes the row's MeNum diamonds and wins from its LeastNum to
        /// twice its MeNum, listed among the recent wins. Refused past the rows, the Limit or the
        /// diamonds held: the reels stop on nothing won and the slots' counters are sent back.
        /// </summary>
        static void SpinSlots(Session s)
        {
            HeroesState st = State(s);
            var rows = new List<int>(Tables.Ids("LuckyLaBa"));
            rows.Sort();
            var row = st.SlotSpins < rows.Count ? Tables.Row("LuckyLaBa", rows[st.SlotSpins]) : null;
            if (row == null || Tables.Int(row, "Limit") > st.ToppedUp || st.Diamond < Tables.Int(row, "MeNum"))
            {
                s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_LUCKYPA_START_RETURN, new Luckpa_Start_Return());
                s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_LUCKYPA_INFO_RETURN, SlotsInfo(st));
                return;
            }
            int win = Random.Shared.Next(Tables.Int(row, "LeastNum"), 2 * Tables.Int(row, "MeNum") + 1);
            st.Diamond -= Tables.Int(row, "MeNum");   // the price taken (diamonds used), then the win given
            st.Diamond += win;
            st.SlotSpins++;
            SendCurrencies(s, st);
            lock (slotWins)
            {
                slotWins.Insert(0, new Luckpa_Getinfo { username = s.Player.Name, diamond = win });
                if (slotWins.Count > SlotWinsKept) slotWins.RemoveAt(SlotWinsKept);
            }
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_LUCKYPA_START_RETURN, new Luckpa_Start_Return { diamond_count = win });
        }

        /// <summary>Whether the role's questions team (QuestionOpen row) is there and open at the role's level.</summary>
        static bool QuestionsOpen(Session s)
        {
            var team = Tables.Row("QuestionOpen", State(s).QuestionTeam);
            return team != null && s.Player.Level >= Tables.Int(team, "Level");
        }

        /// <summary>The reward of the role's questions team, whose questions were answered: given once, and the role goes on to the next team; another team refused.</summary>
        static void QuestionsReward(Session s, ReqQuestionsInfoMsg req)
        {
            HeroesState st = State(s);
            var ret = new RetQuestionsAwardMsg { retcode = 1, team_id = st.QuestionTeam };
            if (req.team_id == st.QuestionTeam && QuestionsOpen(s))
            {
                GiveAll(s, st, Goods(Tables.Row("QuestionOpen", st.QuestionTeam)["Reward"]));
                ret.retcode = 0;
                ret.team_id = ++st.QuestionTeam;
            }
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_FECTH_QUESTIONS_LEVAWARD, ret);
        }

        /// <summary>
        /// Levels a soldier up_num times, each level paid in gold and army experience by the
        /// soldier_upgrade row of its class (Id1) and the level it leaves (Id2); it stops at the
        /// role's level, its Lv_Max or when the cost is short, and is sent back.
        /// </summary>
        static void SoldierLvUp(Session s, RequestSoldierLvUp req)
        {
            HeroesState st = State(s);
            SoldierProp soldier;
            if (!st.Soldiers.TryGetValue(req.soldier_id, out soldier)) return;
            var kind = Tables.Row("soldier", soldier.soldier_id);
            for (int i = 0; i < Math.Max(1, req.up_num) && kind != null && soldier.soldier_level < Math.Min(s.Player.Level, Tables.Int(kind, "Lv_Max")); i++)
            {
                var cost = Tables.PairRow("soldier_upgrade", Tables.Int(kind, "Class"), soldier.soldier_level);
                if (cost == null || Tables.Int(cost, "Gold") > st.Gold || Tables.Int(cost, "Exp") > st.ArmyExp) break;
                st.Gold -= Tables.Int(cost, "Gold");
                st.ArmyExp -= Tables.Int(cost, "Exp");
                soldier.soldier_level += 1;
            }
            SendCurrencies(s, st);
            s.Reply(Soldier, 6, soldier);
        }

        /// <summary>The goal soldier becomes owned; its values come before the evolve reply the request waits on.</summary>
        static void EvolveSoldier(Session s, RequestEvolveSoldier req)
        {
            HeroesState st = State(s);
            SoldierProp source;
            if (!st.Soldiers.TryGetValue(req.soldier_sourceid, out source) || st.Soldiers.ContainsKey(req.soldier_goalid)) return;
            // paid by the goal's soldier_evolve row (soldier's Evolve): the source's level (Condition), the goods and the gold
            var soldier = Tables.Row("soldier", req.soldier_goalid);
            var row = soldier == null ? null : Tables.Row("soldier_evolve", Tables.Int(soldier, "Evolve"));
            if (row != null)
            {
                List<int[]> condition = Goods(row["Condition"]);
                if (source.soldier_level < condition[0][1] || !PayGoods(s, st, Goods(row["Goods"]), Tables.Int(row, "Gold"))) return;
            }
            var goal = new SoldierProp { soldier_id = req.soldier_goalid, soldier_level = 1 };
            st.Soldiers[goal.soldier_id] = goal;
            s.Reply(Soldier, 2, goal);
            s.Reply(Soldier, 5, goal);
        }

        static readonly string[] QualityNames = { "green", "blue", "purple", "orange" };

        /// <summary>
        /// Levels a hero up_num times, each level paid in gold and hero experience by the
        /// general_upgrade_(quality) row of the level it leaves; a hero stops at the role's level or
        /// when the cost is short, and the levels made are sent back.
        /// </summary>
        static void HeroLvUp(Session s, CsHeroUid req)
        {
            HeroesState st = State(s);
            ScSingleHero hero;
            if (!st.Heroes.TryGetValue(req.uid, out hero)) return;
            var general = Tables.Row("general", hero.hero_id);
            int quality = general == null ? 0 : Tables.Int(general, "Quality");
            string table = quality >= 1 && quality <= QualityNames.Length ? "general_upgrade_" + QualityNames[quality - 1] : null;
            for (int i = 0; i < Math.Max(1, req.up_num) && table != null && hero.grade < s.Player.Level; i++)
            {
                var cost = Tables.Row(table, hero.grade);
                if (cost == null || Tables.Int(cost, "Gold") > st.Gold || Tables.Int(cost, "Exp") > st.WujiangExp) break;
                st.Gold -= Tables.Int(cost, "Gold");
                st.WujiangExp -= Tables.Int(cost, "Exp");
                hero.grade += 1;
            }
            SendCurrencies(s, st);
            s.Reply(Hero, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_GRADEDATA, new UpGradeHeroSc { uid = req.uid, up_grade = hero.grade });
        }

        /// <summary>
        /// A hero eats foodnum of a food from the bag: the food's item row Type (1 to 3) counts toward
        /// the hero's limit of that kind (its general row's Food_Limit), and its Attr_Id (attribute,
        /// value) adds value a food to the hero's HP (101), attack (102), defence (103), strength (104)
        /// or stamina (105). Refused (not held, or past the limit), nothing is answered.
        /// </summary>
        static void FeedHero(Session s, UseFoodHeroCs req)
        {
            HeroesState st = State(s);
            ScSingleHero hero;
            var food = Tables.Row("item", req.foodid);
            var general = st.Heroes.TryGetValue(req.uid, out hero) ? Tables.Row("general", hero.hero_id) : null;
            int kind = food == null ? 0 : Tables.Int(food, "Type"), num = Math.Max(1, req.foodnum);
            if (general == null || !IsFood(req.foodid) || kind < 1 || kind > 3 || Held(st, req.foodid) < num) return;
            int[] limits = { hero.limit1, hero.limit2, hero.limit3 };
            string[] limit = general["Food_Limit"].Split(',');
            if (limits[kind - 1] + num > int.Parse(limit[kind - 1])) return;
            Take(s, st, req.foodid, num);
            if (kind == 1) hero.limit1 += num; else if (kind == 2) hero.limit2 += num; else hero.limit3 += num;
            string[] attr = food["Attr_Id"].Split(',');
            int value = int.Parse(attr[1]) * num;
            switch (int.Parse(attr[0]))
            {
                case 101: hero.life += value; break;
                case 102: hero.Hit += value; break;
                case 103: hero.Def += value; break;
                case 104: hero.pow += value; break;
                case 105: hero.sta += value; break;
            }
            s.Reply(Hero, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_FEETDATA, Fed(hero));
        }

        static UseFoodHeroSc Fed(ScSingleHero hero)
        {
            return new UseFoodHeroSc { uid = (int)hero.hero_uid, Hit = hero.Hit, Def = hero.Def, pow = hero.pow, sta = hero.sta, life = hero.life, limit1 = hero.limit1, limit2 = hero.limit2, limit3 = hero.limit3 };
        }

        /// <summary>A hero's food refreshed for price 169's diamonds: what it ate and gained is cleared, so it may eat anew. Refused (none eaten, or short of the diamonds), nothing is answered.</summary>
        static void RefreshFood(Session s, UseFoodHeroCs req)
        {
            HeroesState st = State(s);
            ScSingleHero hero;
            int price = Price(169, 0);
            if (!st.Heroes.TryGetValue(req.uid, out hero) || hero.limit1 + hero.limit2 + hero.limit3 == 0 || st.Diamond < price) return;
            st.Diamond -= price;
            SendCurrencies(s, st);
            hero.limit1 = hero.limit2 = hero.limit3 = 0;
            hero.Hit = hero.Def = hero.pow = hero.sta = hero.life = 0;
            s.Reply(Hero, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_FEETDATA, Fed(hero));
            s.Reply(Hero, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_HERO_MODEUL, new ShowItemSc());
        }

        static readonly string[] StrengthenTables = { "general_str_infantry", "general_str_Archers", "general_str_cavalry" };

        /// <summary>
        /// A hero's strengthen level goes one up (to 20 at most), paid by the general_str row of its
        /// array (general's Array) at the level it leaves: the goods from the bag, and the gold.
        /// Refused when a good or the gold is short.
        /// </summary>
        static void HeroStrengthen(Session s, CsHeroUid req)
        {
            HeroesState st = State(s);
            ScSingleHero hero;
            if (!st.Heroes.TryGetValue(req.uid, out hero) || hero.strong_grade >= 20) return;
            var general = Tables.Row("general", hero.hero_id);
            int array = general == null ? 0 : Tables.Int(general, "Array");
            var row = array >= 1 && array <= 3 ? Tables.Row(StrengthenTables[array - 1], hero.strong_grade) : null;
            if (row == null || !PayGoods(s, st, Goods(row["Goods"]), Tables.Int(row, "Gold"))) return;
            hero.strong_grade += 1;
            s.Reply(Hero, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_STRONGDATA, new UpStrongHeroSc { uid = req.uid, strong_grade = hero.strong_grade });
        }

        /// <summary>
        /// A hero goes back to level 1 and strengthen 1 for price 219's diamonds (its first value,
        /// the second a strengthen level, the third a level), giving back price 220's percent of
        /// each good and currency its strengthen (general_str rows) and levels (general_upgrade rows)
        /// cost, each summed then cut to whole units; refused when the diamonds are short.
        /// </summary>
        static void RecycleHero(Session s, ResolveHeroMsg req)
        {
            HeroesState st = State(s);
            ScSingleHero hero;
            if (!st.Heroes.TryGetValue(req.hero_id, out hero)) return;
            int price = Price(219, 1) + Price(219, 2) * hero.strong_grade + Price(219, 3) * hero.grade;
            if (st.Diamond < price) return;
            st.Diamond -= price;
            var general = Tables.Row("general", hero.hero_id);
            int array = general == null ? 0 : Tables.Int(general, "Array");
            int quality = general == null ? 0 : Tables.Int(general, "Quality");
            var back = new Dictionary<int, int>();
            Action<string, int> add = (table, below) =>
            {
                for (int level = 1; level < below; level++)
                {
                    var row = Tables.Row(table, level);
                    if (row == null) continue;
                    var costs = row.ContainsKey("Goods") ? Goods(row["Goods"]) : new List<int[]>();
                    costs.Add(new[] { 700005, Tables.Int(row, "Gold") });
                    costs.Add(new[] { 700006, Tables.Int(row, "Gem") });
                    costs.Add(new[] { 700002, Tables.Int(row, "Exp") });
                    foreach (int[] cost in costs)
                    {
                        int sum;
                        back.TryGetValue(cost[0], out sum);
                        back[cost[0]] = sum + cost[1];
                    }
                }
            };
            // as the window counts them: an unknown array's as infantry's, an unknown quality's as green's
            add(StrengthenTables[array >= 1 && array <= 3 ? array - 1 : 0], hero.strong_grade);
            add("general_upgrade_" + QualityNames[quality >= 1 && quality <= 4 ? quality - 1 : 0], hero.grade);
            foreach (var good in back)
            {
                int count = (int)(good.Value * (Price(220, 0) / 100f));
                if (count > 0) Give(s, st, good.Key, count);
            }
            hero.grade = 1;
            hero.strong_grade = 1;
            SendCurrencies(s, st);
            var ret = new ResolveHeroRetMsg { hero_id = hero.hero_uid, hero_lev = hero };
            ret.hero_strong_lev.AddRange(hero.friend_ship);
            s.Reply(Hero, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_HERO_RESOLVEMY, ret);
        }

        /// <summary>A cell of goods "id,count;id,count" as its pairs.</summary>
        public static List<int[]> Goods(string cell)
        {
            var goods = new List<int[]>();
            foreach (string pair in cell.Split(';'))
            {
                string[] cells = pair.Split(',');
                goods.Add(new[] { int.Parse(cells[0]), int.Parse(cells[1]) });
            }
            return goods;
        }

        /// <summary>Takes the goods from the bag and the gold when all are held, the new currencies sent; whether they were.</summary>
        public static bool PayGoods(Session s, HeroesState st, List<int[]> goods, int gold)
        {
            if (gold > st.Gold) return false;
            foreach (int[] good in goods)
            {
                if (Held(st, good[0]) < good[1]) return false;
            }
            foreach (int[] good in goods)
            {
                Take(s, st, good[0], good[1]);
            }
            st.Gold -= gold;
            SendCurrencies(s, st);
            return true;
        }

        /// <summary>How many of an item the bag holds.</summary>
        static int Held(HeroesState st, int itemId)
        {
            int count = 0;
            foreach (CommonItemPropp stack in st.Items.Values)
            {
                if (stack.item_id == itemId) count += stack.num;
            }
            return count;
        }

        /// <summary>Takes items from the bag's stacks of the item, each stack's new count sent (an emptied stack goes).</summary>
        static void Take(Session s, HeroesState st, int itemId, int count)
        {
            foreach (CommonItemPropp stack in new List<CommonItemPropp>(st.Items.Values))
            {
                if (stack.item_id != itemId || count == 0) continue;
                int taken = Math.Min(stack.num, count);
                stack.num -= taken;
                count -= taken;
                if (stack.num == 0)
                {
                    st.Items.Remove(stack.iterm_uid);
                    s.Reply(Bag, (ushort)CmdMainType.ROOTPACKETITEM_SC_DEL, new Send_DeleteItem_ToCC { item_id = itemId, item_uid = stack.iterm_uid });
                }
                else
                {
                    s.Reply(Bag, (ushort)CmdMainType.ROOTPACKETITEM_SC_NUM, new Send_ItemChangeNum_ToCC { item_id = itemId, item_uid = stack.iterm_uid, num = stack.num });
                }
            }
        }

        /// <summary>
        /// The formation as saved: the reply carries it back whole, the heroes listed standing in
        /// their slots (on_fight_satue, 0 off the line) and the soldiers listed being the ones on the battle line.
        /// </summary>
        static void SaveFormation(Session s, SaveFormationData req)
        {
            HeroesState st = State(s);
            foreach (SoldierProp soldier in st.Soldiers.Values)
            {
                soldier.on_battle = req.soldier_id.Contains(soldier.soldier_id) ? 1 : 0;
            }
            foreach (ScSingleHero hero in st.Heroes.Values)
            {
                HeroPostion pos = req.hero_pos.Find(p => p.uid == hero.hero_uid);
                hero.on_fight_satue = pos == null ? 0 : pos.postion;
            }
            foreach (ChangeHeroPosCS pos in req.arr_pos)
            {
                if (pos.array_id >= 1 && pos.array_id <= st.ArrayPos.Count) st.ArrayPos[pos.array_id - 1] = pos.pos_id;
            }
            var ret = new SaveFormationDataRet { ret = 1 };
            ret.hero_pos.AddRange(req.hero_pos);
            ret.arr_pos.AddRange(req.arr_pos);
            ret.soldier_id.AddRange(req.soldier_id);
            s.Reply(Hero, 13, ret);
        }

        /// <summary>
        /// A soldier starts a training plan (training_model row) of the row's Time in minutes, paid
        /// by the plan's price; refused (rezult 0) for a soldier already training or when the role
        /// has too little.
        /// </summary>
        static void StartTrain(Session s, RequestStartTrain req)
        {
            HeroesState st = State(s);
            var ret = new RequestStartTrain_Ret { soldier_id = req.soldier_id, model_id = req.model_id };
            var plan = Tables.Row("training_model", req.model_id);
            if (st.Soldiers.ContainsKey(req.soldier_id) && !st.Training.ContainsKey(req.soldier_id) && plan != null && Pay(s, st, plan, 1))
            {
                ret.rezult = 1;
                ret.end_time = Now() + Tables.Int(plan, "Time") * 60;
                st.Training[req.soldier_id] = ret;
            }
            s.Reply(Train, 2, ret);
            if (ret.rezult == 1) CountTasks(s, st, TrainTask);
        }

        /// <summary>
        /// Ends a training, giving the plan's Time x Reward training experience; each training row's
        /// TrainingPoint reached (from the soldier's training level, up to its Training_LvMax) is one
        /// level more. An end at once (end_type 2) is one of today's instant finishes and costs the
        /// diamonds the window shows: Minute_Price a minute left, Completed_Price_Max at most;
        /// refused when they are short.
        /// </summary>
        static void EndTrain(Session s, RequestEndTrain req)
        {
            HeroesState st = State(s);
            SoldierProp soldier;
            RequestStartTrain_Ret train;
            if (!st.Training.TryGetValue(req.soldier_id, out train) || !st.Soldiers.TryGetValue(req.soldier_id, out soldier)) return;
            var plan = Tables.Row("training_model", train.model_id);
            int minutes = Tables.Int(plan, "Time");
            if (req.end_type == 2)
            {
                int left = minutes - (minutes * 60 - Math.Max(0, train.end_time - Now())) / 60;
                int price = Math.Min((int)Math.Ceiling(left * double.Parse(plan["Minute_Price"], System.Globalization.CultureInfo.InvariantCulture)), Tables.Int(plan, "Completed_Price_Max"));
                if (st.Diamond < price) return;
                st.Diamond -= price;
                st.ImmediatelyNum++;
                SendCurrencies(s, st);
            }
            st.Training.Remove(req.soldier_id);
            soldier.train_exp += minutes * Tables.Int(plan, "Reward");
            var kind = Tables.Row("soldier", soldier.soldier_id);
            var row = Tables.Row("training", soldier.train_level);
            while (row != null && soldier.train_level < Tables.Int(kind, "Training_LvMax") && soldier.train_exp >= Tables.Int(row, "TrainingPoint"))
            {
                soldier.train_exp -= Tables.Int(row, "TrainingPoint");
                soldier.train_level += 1;
                row = Tables.Row("training", soldier.train_level);
            }
            s.Reply(Train, 5, new UpdateTrainingNum { soldier_id = soldier.soldier_id, train_level = soldier.train_level, train_exp = soldier.train_exp, immediately_num = st.ImmediatelyNum });
        }

        /// <summary>This month's sign-in days: 1 signed, 0 not, for the days up to today.</summary>
        static void SignInfo(Session s)
        {
            HeroesState st = State(s);
            var ret = new EveryDaySignInfoReturn { total_sign_day = st.SignedDays.Count, total_buysign_day = st.SignMadeUp };
            ret.reward_3 = st.SignRewards.Contains(3);
            ret.reward_7 = st.SignRewards.Contains(7);
            ret.reward_15 = st.SignRewards.Contains(15);
            ret.reward_28 = st.SignRewards.Contains(28);
            for (int day = 1; day <= DateTime.Now.Day; day++)
            {
                ret.if_sign.Add(st.SignedDays.Contains(day) ? 1 : 0);
            }
            s.Reply(Activity, 1, ret);
        }

        /// <summary>Signs today in once, giving today's sign row's goods; a second sign-in the same day is refused.</summary>
        static void SignToday(Session s)
        {
            HeroesState st = State(s);
            var ret = new EveryDayTodaySignReturn();
            var row = Tables.Row("sign", DateTime.Now.Day);
            if (!st.SignedDays.Add(DateTime.Now.Day))
            {
                ret.retcode = 1;
            }
            else
            {
                ret.sign_state = 1;
                if (row != null) GiveSignGoods(s, st, row, ret.sign_reward);
            }
            s.Reply(Activity, 2, ret);
        }

        /// <summary>
        /// An accrued sign-in reward (fetch_type 1 to 4: 3, 7, 15 or 28 days signed this month), its
        /// Accrued_sign row's goods given once; refused (tip 37156) short of its days or taken before.
        /// </summary>
        static void SignReward(Session s, EveryDayFetchRewardRequest req)
        {
            HeroesState st = State(s);
            int[] days = { 0, 3, 7, 15, 28 };
            int day = req.fetch_type >= 1 && req.fetch_type <= 4 ? days[req.fetch_type] : 0;
            var row = Tables.Row("Accrued_sign", day);
            var ret = new EveryDayFetchRewardReturn { fetch_type = req.fetch_type, retcode = 37156 };
            if (row != null && st.SignedDays.Count >= day && st.SignRewards.Add(day))
            {
                ret.retcode = 0;
                ret.fetch_state = 2;
                GiveAll(s, st, Pairs(row["GoodsID"], row["Number"]));
            }
            s.Reply(Activity, 3, ret);
        }

        /// <summary>
        /// A missed day of this month (before today, not signed) made up at VIP 1 and up, for price
        /// 127's diamonds by the make-ups made (its rule), giving the day's sign row goods; refused
        /// below VIP 1 (tip 37152), short of the diamonds (9) or for a day that is not missed (37156).
        /// </summary>
        static void MakeUpSign(Session s, EveryDayAddSignRequest req)
        {
            HeroesState st = State(s);
            int price = PriceRule(127, st.SignMadeUp);
            var row = Tables.Row("sign", req.sign_day);
            var ret = new EveryDayAddSignReturn { sign_day = req.sign_day, total_buysign_day = st.SignMadeUp };
            if (st.VipLevel < 1) ret.retcode = 37152;
            else if (row == null || req.sign_day < 1 || req.sign_day >= DateTime.Now.Day || st.SignedDays.Contains(req.sign_day)) ret.retcode = 37156;
            else if (st.Diamond < price) ret.retcode = 9;
            else
            {
                st.Diamond -= price;
                SendCurrencies(s, st);
                st.SignedDays.Add(req.sign_day);
                ret.total_buysign_day = ++st.SignMadeUp;
                GiveSignGoods(s, st, row, ret.sign_reward);
            }
            s.Reply(Activity, 4, ret);
        }

        /// <summary>A sign row's goods (Number of GoodsID) given and listed among the sign-in's rewards.</summary>
        static void GiveSignGoods(Session s, HeroesState st, Dictionary<string, string> row, List<SignRewardItem> rewards)
        {
            rewards.Add(new SignRewardItem { item_id = Tables.Int(row, "GoodsID"), item_num = Tables.Int(row, "Number") });
            Give(s, st, Tables.Int(row, "GoodsID"), Tables.Int(row, "Number"));
        }

        /// <summary>
        /// Uses item_num of a bag stack, not more than it holds: the stack goes down and what the
        /// item's row holds (EffectValue of EffectID each) is given.
        /// </summary>
        static void UseItem(Session s, Send_UseItem_ToSS req)
        {
            HeroesState st = State(s);
            CommonItemPropp item;
            if (!st.Items.TryGetValue(req.item_uid, out item) || req.item_num <= 0 || req.item_num > item.num) return;
            Take(s, st, item.item_id, req.item_num);
            var row = Tables.Row("item", item.item_id);
            if (row != null && Tables.Int(row, "EffectID") > 0) Give(s, st, Tables.Int(row, "EffectID"), Tables.Int(row, "EffectValue") * req.item_num);
            if (row != null && item.item_id >= 519001 && item.item_id <= 519004) Dig(s, st, row, req.item_num);
        }

        /// <summary>
        /// A dig with a shovel (the dig tab's 519001 to 519004): what its row holds was found (given
        /// above), its Quality scored for each shovel, the dig kept in the role's records and sent.
        /// </summary>
        static void Dig(Session s, HeroesState st, Dictionary<string, string> shovel, int count)
        {
            st.DigScore += Tables.Int(shovel, "Quality") * count;
            var dig = new WabaoRecordUnit { actor_name = s.Player.Name, item_id = Tables.Int(shovel, "Id"), award_id = Tables.Int(shovel, "EffectID"), award_num = Tables.Int(shovel, "EffectValue") * count };
            st.Digs.Insert(0, dig);
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_START_WABAORET, dig);
        }

        /// <summary>The treasure dig's score, its rank (the role, once it has scored: the stand-in's other roles do not dig) and the role's digs.</summary>
        static void DigInfo(Session s)
        {
            HeroesState st = State(s);
            var ret = new WabaoGetInfoMsg { my_score = st.DigScore };
            if (st.DigScore > 0) ret.rank_list.Add(new WabaoRankUnit { actor_id = s.Player.Id, actor_name = s.Player.Name, score = st.DigScore });
            ret.record_list.AddRange(st.Digs);
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_WABAO_GETINFORET, ret);
        }

        /// <summary>Sells bag stacks, each not past what it holds, for the item row's Sell_Num of its Sell good each.</summary>
        static void SellItems(Session s, Send_SellItem_ToSS req)
        {
            HeroesState st = State(s);
            foreach (SellItem_New sale in req.item_sell)
            {
                CommonItemPropp item;
                var row = st.Items.TryGetValue(sale.item_uid, out item) ? Tables.Row("item", item.item_id) : null;
                if (row == null || Tables.Int(row, "Sell") == 0 || sale.item_num <= 0 || sale.item_num > item.num) continue;
                Take(s, st, item.item_id, sale.item_num);
                Give(s, st, Tables.Int(row, "Sell"), Tables.Int(row, "Sell_Num") * sale.item_num);
            }
        }

        /// <summary>
        /// A research goes one level up, paid by the research row of that type (Id1) and level (Id2),
        /// and runs ResearchSeconds (its end, ntime, sent); refused, taking nothing, while that type's
        /// research still runs or when the role has too little.
        /// </summary>
        static void StartResearch(Session s, StartResearch_Camp req)
        {
            HeroesState st = State(s);
            Research_Camp_OneData research;
            if (!st.Research.TryGetValue(req.ntype, out research) || research.ntime > Now()) return;
            var row = Tables.PairRow("research", req.ntype, research.nlev + 1);
            if (row == null || !Pay(s, st, row, 1)) return;
            research.nlev += 1;
            research.ntime = Now() + ResearchSeconds;
            s.Reply(MainSystem, 24, research);
        }

        static void Rename(Session s, ChangeName req)
        {
            var ret = new ChangeName_ret { league_name = req.league_name };
            if (string.IsNullOrEmpty(req.league_name))
            {
                ret.retcode = 1;
            }
            else
            {
                s.Player.Name = req.league_name;
            }
            s.Reply(MainSystem, (ushort)CmdMainType.ROOTFRIEND_CS_BATTLE, ret);
        }
    }
}
