// The game server's stand-in: the gift window's free activities (GiftPanel): diamond use, the level
// reward, the recruit hall, free energy and the wish well. (Its flash sale is the ShopGoods shop 111,
// bought as the shops' goods are; its level resources only show the LevelAdd table.) And its paid
// ones: the accumulated pay, the growth fund, the daily recharge and the daily gifts, reckoned from
// the recharge orders paid (none in play: the payment stand-in pays none). (Its VIP cards are the
// Recharge rows of Type 1 and 2, ordered from the VIP window as the other recharges are.)
using System;
using System.Collections.Generic;
using System.Linq;
using HeroEraProto;
using cmd;

namespace GameServer
{
    /// <summary>A player's gift window activities.</summary>
    public class GiftState
    {
        /// <summary>The diamond-use and level-reward rows taken, by their Condition.</summary>
        public readonly HashSet<int> DiamondUseTaken = new HashSet<int>();
        public readonly HashSet<int> LevelRewardsTaken = new HashSet<int>();
        /// <summary>The recruit hall's Recruit row offered (0: none chosen yet) and its general's favor.</summary>
        public int RecruitRow;
        public int Favor;
        /// <summary>When the free energy was last taken (seconds since 1970; 0 never).</summary>
        public int EnergyTaken;
        /// <summary>The wish well's picks (XuYuanChi ids), when they were wished and when a wish's goods were last taken (seconds since 1970).</summary>
        public readonly List<int> Wishes = new List<int>();
        public int WishMade;
        public int WishTaken;
        /// <summary>The recharge orders (HeroesState.Orders) paid, by when (seconds since 1970): the payment stand-in pays none, only a test's own call sets one.</summary>
        public readonly Dictionary<string, int> Paid = new Dictionary<string, int>();
        /// <summary>The accumulated pay and growth fund rows taken, by their Condition; whether the growth fund was bought.</summary>
        public readonly HashSet<int> AccuPayTaken = new HashSet<int>();
        public readonly HashSet<int> FundTaken = new HashSet<int>();
        public bool FundBought;
        /// <summary>The daily recharge tiers taken (DailyCharge ids) and when a daily gift was last taken (seconds since 1970; 0 never).</summary>
        public readonly HashSet<int> DailyChargeTaken = new HashSet<int>();
        public int DailyGiftTaken;
    }

    public static class GiftHandlers
    {
        const ushort Activity = (ushort)CmdRootType.CMD_ROOT_ACTIVITY;
        /// <summary>The free energy's Activity_Gift row (its Id is its ActiveType).</summary>
        const int FreeEnergy = 10;
        /// <summary>The refusals' tips: not reached yet, taken before; no energy due, a wish made today, no wish to take.</summary>
        const int NotYet = 3115, Taken = 38030, NoEnergy = 40172, Wished = 40174, NoWish = 40175;
        /// <summary>The growth fund's refusals: the VIP level too low, the diamonds short.</summary>
        const int VipShort = 3148, NoDiamonds = 1003;

        public static void Register(Registry r)
        {
            r.On<ReqFetchTotalConsume>(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_FETCH_TOTAL_CONSUME, (s, req) => s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_FETCH_TOTAL_CONSUME, new RetFetchTotalConsume { fetch_num = req.reward_id, ret_code = Reward(s, "Activity_DiamondUse", req.reward_id, Heroes(s).DiamondsUsed, State(s).DiamondUseTaken) }));
            r.On<ReqFetchDiamondInvestActive>(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_FECTH_LEVAWARD, (s, req) => s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_FECTH_LEVAWARD, new RetFetchLevVipExp { fetch_num = req.reward_id, ret_code = Reward(s, "Activity_VIPExp", req.reward_id, s.Player.Level, State(s).LevelRewardsTaken) }));
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_CRERUIT_INFO, s => s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_REQ_CRERUIT_INFO, RecruitInfo(s)));
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_REFRESH_CRERUIT_HERO, RefreshRecruit);
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_CRERUIT_HERO, Recruit);
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_PREPARE_ENEMY_INFO, s => s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_PREPARE_ENEMY_INFO_RETURN, new Prerpare_enmy_return { get_time = State(s).EnergyTaken }));
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_PREPARE_ENEMY_GET, TakeEnergy);
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_WISHPOOL_INFO, WishInfo);
            r.On<Wishpool_Award>(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_SURE_WISHPOOL, Wish);
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_WISHPOOL_GET, TakeWish);
            r.On<ReqFetchTotalRecharge>(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_FETCH_TOTAL_RECHARGE, (s, req) => s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_FETCH_TOTAL_RECHARGE, new RetFetchTotalRecharge { fetch_num = req.reward_id, ret_code = Reward(s, "Activity_AccuPay", req.reward_id, RechargeDays(s).Values.Sum(), State(s).AccuPayTaken) }));
            r.On<ReqFetchDiamondInvestActive>(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_FECTH_DIAMONDAWARD, (s, req) => s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_FECTH_DIAMONDAWARD, new RetFetchDiamondInvestActive { fetch_num = req.reward_id, ret_code = Reward(s, "Activity_GrowthFund", req.reward_id, State(s).FundBought ? s.Player.Level : 0, State(s).FundTaken) }));
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_BUY_DIAMONDAWARD, BuyFund);
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_DAYS_RECHARGE_INFO, s => s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_DAYS_RECHARGE_INFO, DailyCharge(s)));
            r.On<Days_Award_Req>(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_REQ_DAYS, TakeDailyCharge);
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_GET_EVERYCHANGEINFO, PaidInfo);
            r.On(Activity, (ushort)CmdMainType.ROOTSYSTEM_CS_GET_EVERYCHANGEAWARD, TakeDailyGift);
        }

        static GiftState State(Session s)
        {
            return s.Player.State<GiftState>();
        }

        static HeroesState Heroes(Session s)
        {
            return s.Player.State<HeroesState>();
        }

        static DateTime Local(int seconds)
        {
            return DateTimeOffset.FromUnixTimeSeconds(seconds).LocalDateTime;
        }

        /// <summary>A refusal told as the server's error tip, where the client's answer has no refusal.</summary>
        static void Refuse(Session s, int tip)
        {
            s.Reply((ushort)CmdRootType.CMD_ROOT_TIPS, 1, new retcode.TipsData { tips_id = tip });
        }

        /// <summary>The diamonds the role used and the diamond-use rows taken, as the server pushes them.</summary>
        public static void SendDiamondUse(Session s)
        {
            var ret = new RetTotalConsumeInfo { total_consume = Heroes(s).DiamondsUsed };
            ret.fetch_num.AddRange(State(s).DiamondUseTaken);
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_TOTAL_CONSUME_INFO, ret);
        }

        /// <summary>
        /// A listed activity's row (Activity_DiamondUse, Activity_VIPExp) whose Condition the claim
        /// names: its ItemId goods (ItemNum of each) given once the value reaches the Condition, 0
        /// then; else the refusal's tip, NotYet or Taken.
        /// </summary>
        static int Reward(Session s, string table, int condition, int value, HashSet<int> taken)
        {
            Dictionary<string, string> row = null;
            foreach (int id in Tables.Ids(table))
            {
                if (Tables.Int(Tables.Row(table, id), "Condition") == condition) row = Tables.Row(table, id);
            }
            if (row == null || value < condition) return NotYet;
            if (!taken.Add(condition)) return Taken;
            HeroesHandlers.GiveAll(s, Heroes(s), HeroesHandlers.Pairs(row["ItemId"], row["ItemNum"]));
            return 0;
        }

        /// <summary>The Recruit row after the given one (0: before the first), going round the table, whose general the role does not hold; the given one (else the first) when none.</summary>
        static int NextRecruit(Session s, int after)
        {
            var ids = new List<int>(Tables.Ids("Recruit"));
            int start = ids.IndexOf(after);
            for (int i = 1; i <= ids.Count; i++)
            {
                int id = ids[(start + i + ids.Count) % ids.Count];
                if (!Heroes(s).Holds(Tables.Int(Tables.Row("Recruit", id), "HeroId"))) return id;
            }
            return after == 0 && ids.Count > 0 ? ids[0] : after;
        }

        /// <summary>The recruit hall's general (the offered Recruit row's, the first the role lacks until a refresh) and its favor; record 1 with no Recruit row.</summary>
        static Creruit_Info RecruitInfo(Session s)
        {
            GiftState g = State(s);
            if (g.RecruitRow == 0) g.RecruitRow = NextRecruit(s, 0);
            var row = Tables.Row("Recruit", g.RecruitRow);
            return row == null ? new Creruit_Info { record = 1 } : new Creruit_Info { hero_id = Tables.Int(row, "HeroId"), love_value = g.Favor };
        }

        /// <summary>Another general offered (the next Recruit row's the role lacks), its favor from none, for price 239's diamonds; refused (record 1) when they are short.</summary>
        static void RefreshRecruit(Session s)
        {
            GiftState g = State(s);
            var ret = new Creruit_Info { record = 1 };
            if (RecruitInfo(s).record == 0 && UnionHandlers.PayDiamonds(s, Heroes(s), HeroesHandlers.Price(239, 0)))
            {
                g.RecruitRow = NextRecruit(s, g.RecruitRow);
                g.Favor = 0;
                ret = RecruitInfo(s);
            }
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_REQ_REFRESH_CRERUIT_HERO, ret);
        }

        /// <summary>
        /// A recruit of the offered general for price 240's diamonds: past its row's top favor
        /// (FavorValue: bottom, top) the general joins the role's heroes, else the favor grows by the
        /// bottom. Refused (record 1) for a general held or when the diamonds are short.
        /// </summary>
        static void Recruit(Session s)
        {
            GiftState g = State(s);
            Creruit_Info ret = RecruitInfo(s);
            var row = Tables.Row("Recruit", g.RecruitRow);
            if (ret.record != 0 || Heroes(s).Holds(ret.hero_id) || !UnionHandlers.PayDiamonds(s, Heroes(s), HeroesHandlers.Price(240, 0)))
            {
                ret = new Creruit_Info { record = 1 };
            }
            else
            {
                string[] favor = row["FavorValue"].Split(',');
                if (g.Favor > int.Parse(favor[1])) HeroesHandlers.Give(s, Heroes(s), ret.hero_id, 1);
                else g.Favor += int.Parse(favor[0]);
                ret.love_value = g.Favor;
            }
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_REQ_CRERUIT_HERO, ret);
        }

        /// <summary>
        /// Whether the free energy is due now: the local time of day strictly inside one of its
        /// Activity_Gift row's Time windows (BeginTime to EndTime minutes), and not taken in that
        /// window today, as the gift window reckons it.
        /// </summary>
        static bool EnergyDue(Dictionary<string, string> row, int taken)
        {
            DateTime now = DateTime.Now, last = Local(taken);
            int minute = now.Hour * 60 + now.Minute, lastMinute = last.Hour * 60 + last.Minute;
            foreach (string id in row["Time"].Split(','))
            {
                var time = Tables.Row("Time", int.Parse(id));
                if (time == null) continue;
                int begin = Tables.Int(time, "BeginTime"), end = Tables.Int(time, "EndTime");
                if (minute > begin && minute < end && (last.Date != now.Date || lastMinute < begin || lastMinute > end)) return true;
            }
            return false;
        }

        /// <summary>The free energy taken when due: its row's Reward goods given; else refused. The time of the last taking is sent back either way.</summary>
        static void TakeEnergy(Session s)
        {
            GiftState g = State(s);
            var row = Tables.Row("Activity_Gift", FreeEnergy);
            if (row != null && EnergyDue(row, g.EnergyTaken))
            {
                g.EnergyTaken = HeroesHandlers.Now();
                HeroesHandlers.GiveAll(s, Heroes(s), HeroesHandlers.Goods(row["Reward"]));
            }
            else Refuse(s, NoEnergy);
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_PREPARE_ENEMY_GET_RETURN, new Prerpare_enmy_get_return { get_time = g.EnergyTaken });
        }

        /// <summary>
        /// The wish well: its pool (every XuYuanChi row), the picks wished and when, when a wish was
        /// last taken. Before it go the states the server pushes and no request asks (the diamonds
        /// used, the level rewards taken), as the main panel and the gift window ask it on opening.
        /// </summary>
        static void WishInfo(Session s)
        {
            GiftState g = State(s);
            SendDiamondUse(s);
            var levels = new RetLevVipExpInfo();
            levels.fetch_num.AddRange(g.LevelRewardsTaken);
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_LEVAWARD_INFO, levels);
            var ret = new Wishpool_info_return { sure_time = g.WishMade, award_time = g.WishTaken };
            ret.item_list.AddRange(Tables.Ids("XuYuanChi"));
            ret.award_list.AddRange(g.Wishes);
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_WISHPOOL_INFO_RETURN, ret);
        }

        /// <summary>A wish of picks from the pool, kept until taken; refused while a wish waits.</summary>
        static void Wish(Session s, Wishpool_Award req)
        {
            GiftState g = State(s);
            if (g.WishMade > g.WishTaken || req.award_list.Count == 0 || !req.award_list.TrueForAll(id => Tables.Row("XuYuanChi", id) != null))
            {
                Refuse(s, Wished);
                return;
            }
            g.Wishes.Clear();
            g.Wishes.AddRange(req.award_list);
            g.WishMade = HeroesHandlers.Now();
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_SURE_WISHPOOL_RETURN, new Wishpool_Sure_return { sure_time = g.WishMade, award_time = g.WishTaken });
        }

        /// <summary>A waiting wish taken on a later day than it was made: each pick's ItemId goods (Num of it) given, once; refused otherwise.</summary>
        static void TakeWish(Session s)
        {
            GiftState g = State(s);
            if (g.WishMade <= g.WishTaken || Local(g.WishMade).Date >= DateTime.Now.Date)
            {
                Refuse(s, NoWish);
                return;
            }
            foreach (int id in g.Wishes)
            {
                var row = Tables.Row("XuYuanChi", id);
                HeroesHandlers.Give(s, Heroes(s), Tables.Int(row, "ItemId"), Tables.Int(row, "Num"));
            }
            g.Wishes.Clear();
            g.WishTaken = HeroesHandlers.Now();
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_WISHPOOL_GET_RETURN, new Wishpool_Get_return { sure_time = g.WishMade, award_time = g.WishTaken });
        }

        /// <summary>The diamonds the role recharged (each paid order's Recharge row Quantity), by the local day they were paid on, the earliest first.</summary>
        static SortedDictionary<DateTime, int> RechargeDays(Session s)
        {
            var days = new SortedDictionary<DateTime, int>();
            foreach (KeyValuePair<string, int> paid in State(s).Paid)
            {
                int recharge, sum;
                if (!Heroes(s).Orders.TryGetValue(paid.Key, out recharge)) continue;
                DateTime day = Local(paid.Value).Date;
                days.TryGetValue(day, out sum);
                days[day] = sum + Tables.Int(Tables.Row("Recharge", recharge), "Quantity");
            }
            return days;
        }

        static int RechargedToday(Session s)
        {
            int today;
            RechargeDays(s).TryGetValue(DateTime.Now.Date, out today);
            return today;
        }

        /// <summary>Whether the growth fund was bought, and its rows taken.</summary>
        static RetDiamondInvestActiveInfo Fund(Session s)
        {
            var ret = new RetDiamondInvestActiveInfo { is_invest = State(s).FundBought ? 1 : 0 };
            ret.fetch_num.AddRange(State(s).FundTaken);
            return ret;
        }

        /// <summary>
        /// The growth fund bought for price 225's diamonds, once the role's VIP level reaches Union row
        /// 1's GrowthFund; refused (its tip) below it or short of the diamonds. Its state sent back.
        /// </summary>
        static void BuyFund(Session s)
        {
            GiftState g = State(s);
            if (Heroes(s).VipLevel < Tables.Int(Tables.Row("Union", 1), "GrowthFund")) Refuse(s, VipShort);
            else if (!g.FundBought && !UnionHandlers.PayDiamonds(s, Heroes(s), HeroesHandlers.Price(225, 0))) Refuse(s, NoDiamonds);
            else g.FundBought = true;
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_BUY_DIAMONDAWARD, Fund(s));
        }

        /// <summary>
        /// The daily recharge: the days the role recharged on (up to the DailyCharge tiers, day n
        /// the tier of id n), each day's state (2 taken, 1 its recharge reached its tier's Charge,
        /// else 0) and today's recharge.
        /// </summary>
        static Days_Award_RetData DailyCharge(Session s)
        {
            var ret = new Days_Award_RetData { nday_money = RechargedToday(s) };
            foreach (int money in RechargeDays(s).Values)
            {
                var tier = Tables.Row("DailyCharge", ret.nstate.Count + 1);
                if (tier == null) break;
                ret.nstate.Add(State(s).DailyChargeTaken.Contains(ret.nstate.Count + 1) ? 2 : money >= Tables.Int(tier, "Charge") ? 1 : 0);
            }
            ret.total_day = ret.nstate.Count;
            return ret;
        }

        /// <summary>
        /// A daily recharge tier whose day is ready taken: its Reward goods given and its HeroFavor
        /// favour added to that general's in the hotel; else refused (NotYet, or Taken).
        /// </summary>
        static void TakeDailyCharge(Session s, Days_Award_Req req)
        {
            List<int> days = DailyCharge(s).nstate;
            int state = req.days_get >= 1 && req.days_get <= days.Count ? days[req.days_get - 1] : 0;
            var ret = new Days_Award_Ret { days_get = req.days_get, ret_code = NotYet };
            if (state == 2) ret.ret_code = Taken;
            else if (state == 1)
            {
                var tier = Tables.Row("DailyCharge", req.days_get);
                State(s).DailyChargeTaken.Add(req.days_get);
                HeroesHandlers.GiveAll(s, Heroes(s), HeroesHandlers.Goods(tier["Reward"]));
                string[] favor = tier["HeroFavor"].Split(',');
                var hotel = s.Player.State<UnionHandlers.Hotel>();
                hotel.Love[int.Parse(favor[0])] = UnionHandlers.Of(hotel.Love, int.Parse(favor[0])) + int.Parse(favor[1]);
                ret.ret_code = 0;
            }
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_REQ_DAYS, ret);
        }

        /// <summary>Today's recharge and whether today's daily gift was taken.</summary>
        static GetEveryChangeInfoRetMsg DailyGift(Session s)
        {
            return new GetEveryChangeInfoRetMsg { change_count = RechargedToday(s), is_get = Local(State(s).DailyGiftTaken).Date == DateTime.Now.Date ? 1 : 0 };
        }

        /// <summary>
        /// The daily gifts' state. Before it go the states the server pushes and no request asks
        /// (the accumulated recharge and its rows taken, the growth fund's), as the main panel and
        /// the gift window ask it on opening.
        /// </summary>
        static void PaidInfo(Session s)
        {
            var pay = new RetTotalRechargeInfo { total_charge_num = RechargeDays(s).Values.Sum() };
            pay.fetch_num.AddRange(State(s).AccuPayTaken);
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_TOTAL_RECHARGE_INFO, pay);
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_DIAMONDAWARD_INFO, Fund(s));
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_GET_EVERYCHANGEINFO, DailyGift(s));
        }

        /// <summary>
        /// Today's daily gift (the DailyGift row of the weekday, Monday 1 to Sunday 7) taken once
        /// today's recharge reaches its Charge: its Reward goods given; else refused (NotYet, or
        /// Taken). The state sent back either way.
        /// </summary>
        static void TakeDailyGift(Session s)
        {
            GiftState g = State(s);
            int weekday = (int)DateTime.Now.DayOfWeek;
            var row = Tables.Row("DailyGift", weekday == 0 ? 7 : weekday);
            if (row == null || RechargedToday(s) < Tables.Int(row, "Charge")) Refuse(s, NotYet);
            else if (DailyGift(s).is_get == 1) Refuse(s, Taken);
            else
            {
                g.DailyGiftTaken = HeroesHandlers.Now();
                HeroesHandlers.GiveAll(s, Heroes(s), HeroesHandlers.Goods(row["Reward"]));
            }
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_GET_EVERYCHANGEAWARD, DailyGift(s));
        }
    }
}
