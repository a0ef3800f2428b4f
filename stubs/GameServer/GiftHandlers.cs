// The game server's stand-in: the gift window's free activities (GiftPanel): diamond use, the level
// reward, the recruit hall, free energy and the wish well. (Its flash sale is the ShopGoods shop 111,
// bought as the shops' goods are; its level resources only show the LevelAdd table.)
using System;
using System.Collections.Generic;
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
    }

    public static class GiftHandlers
    {
        const ushort Activity = (ushort)CmdRootType.CMD_ROOT_ACTIVITY;
        /// <summary>The free energy's Activity_Gift row (its Id is its ActiveType).</summary>
        const int FreeEnergy = 10;
        /// <summary>The refusals' tips: not reached yet, taken before; no energy due, a wish made today, no wish to take.</summary>
        const int NotYet = 3115, Taken = 38030, NoEnergy = 40172, Wished = 40174, NoWish = 40175;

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
        }

        static GiftState State(Session s)
        {
            return s.Player.State<GiftState>();
        }

        static HeroesState Heroes(Session s)
        {
            return s.Player.State<HeroesState>();
        }

        static int Now()
        {
            return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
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

        static bool Holds(Session s, int heroId)
        {
            foreach (ScSingleHero hero in Heroes(s).Heroes.Values)
            {
                if (hero.hero_id == heroId) return true;
            }
            return false;
        }

        /// <summary>The Recruit row after the given one (0: before the first), going round the table, whose general the role does not hold; the given one (else the first) when none.</summary>
        static int NextRecruit(Session s, int after)
        {
            var ids = new List<int>(Tables.Ids("Recruit"));
            int start = ids.IndexOf(after);
            for (int i = 1; i <= ids.Count; i++)
            {
                int id = ids[(start + i + ids.Count) % ids.Count];
                if (!Holds(s, Tables.Int(Tables.Row("Recruit", id), "HeroId"))) return id;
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
            if (ret.record != 0 || Holds(s, ret.hero_id) || !UnionHandlers.PayDiamonds(s, Heroes(s), HeroesHandlers.Price(240, 0)))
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
                g.EnergyTaken = Now();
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
            g.WishMade = Now();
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
            g.WishTaken = Now();
            s.Reply(Activity, (ushort)CmdMainType.ROOTSYSTEM_SC_WISHPOOL_GET_RETURN, new Wishpool_Get_return { sure_time = g.WishMade, award_time = g.WishTaken });
        }
    }
}
