// The game server's stand-in: the generals' recruit window's requests: its draws (tokens or
// diamonds, a free diamond draw a day), the recent recruits it lists and the heroes exchanged for
// general souls; on entering the game, the heroes the role holds and its free draw.
using System;
using System.Collections.Generic;
using HeroEraProto;
using cmd;

namespace GameServer
{
    public static class RecruitHandlers
    {
        const ushort MainSystem = (ushort)CmdRootType.CMD_ROOT_MAINSYSTEM;
        const ushort Hero = (ushort)CmdRootType.CMD_ROOT_HERO_MODEUL;
        /// <summary>The recruit token, which the token draws take.</summary>
        const int Token = 504001;
        /// <summary>How many recent recruits the window lists.</summary>
        const int RecordsKept = 20;

        /// <summary>Whether a player's free diamond draw of the day was drawn.</summary>
        public class RecruitState : Daily
        {
            public bool FreeDrawn;

            /// <summary>A new day: its free draw anew.</summary>
            protected override void Renew()
            {
                FreeDrawn = false;
            }
        }

        /// <summary>Every role's recent recruits, newest last.</summary>
        static readonly List<LotteryRecord> records = new List<LotteryRecord>();
        static readonly Random random = new Random();

        public static void Register(Registry r)
        {
            r.EnterGame.Add(EnterGame);
            r.On(Hero, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_LOTTERYRECORD, Records);
            r.On<ClientLotteryToS>(MainSystem, (ushort)SCPackMSG_SYSTEM_SUB.ROOTSYSTEM_CS_LOTTERY, Draw);
            r.On<RequstChangeHero>(MainSystem, (ushort)SCPackMSG_SYSTEM_SUB.ROOTSYSTEM_CS_QUEST_CHANGE_HERO, Exchange);
        }

        /// <summary>The heroes the role holds (their templates got) and when its free diamond draw comes.</summary>
        static void EnterGame(Session s)
        {
            var held = new SendAllHeroTempStoC();
            foreach (ScSingleHero hero in s.Player.State<HeroesState>().Heroes.Values) held.hero_temp.Add(hero.hero_id);
            s.Reply(MainSystem, (ushort)SCPackMSG_SYSTEM_SUB.ROOTSYSTEM_SC_SENDALLHEROTEMP, held);
            SendFreeDraw(s);
        }

        /// <summary>Seconds until the free diamond draw (0: ready now), till the next day once today's is used.</summary>
        static void SendFreeDraw(Session s)
        {
            int left = s.Player.State<RecruitState>().FreeDrawn ? (int)(DateTime.Today.AddDays(1) - DateTime.Now).TotalSeconds + 1 : 0;
            s.Reply(MainSystem, (ushort)SCPackMSG_SYSTEM_SUB.ROOTSYSTEM_SC_UPDATE_FREE_TIMER, new UpdateFreeTimerToC { ntime = left });
        }

        static void Records(Session s)
        {
            var ret = new LotteryRecordGet();
            lock (records) ret.info.AddRange(records);
            s.Reply(Hero, (ushort)SCPackSCMSG_ROOT_HERO.ROOTDDHERO_SC_LOTTERYRECORD_RET, ret);
        }

        /// <summary>
        /// A draw, one or ten: the token draws take Price 137's (one) or 154's (ten) tokens, the
        /// diamond draws Price 112's or 113's diamonds, the first single diamond draw of a day free.
        /// Each draw lands on one Roll_General_Show hero: a hero the role has not got joins it, one
        /// it holds becomes its quality's divide goods. Refused (no goods) when short.
        /// </summary>
        static void Draw(Session s, ClientLotteryToS req)
        {
            HeroesState st = s.Player.State<HeroesState>();
            RecruitState recruit = s.Player.State<RecruitState>();
            LotteryType type = req.types;
            bool ten = type == LotteryType.Lottery_Diamond_10 || type == LotteryType.Lottery_GOLD_10;
            var ret = new ClientLotteryToC { types = (int)req.types };
            var pool = new List<int>();
            foreach (int id in Tables.Ids("Roll_General_Show")) pool.Add(Tables.Int(Tables.Row("Roll_General_Show", id), "General_List"));
            bool paid = false;
            if (type == LotteryType.Lottery_GOLD_1 || type == LotteryType.Lottery_GOLD_10)
            {
                var cost = new List<int[]> { new[] { Token, Tables.Int(Tables.Row("Price", ten ? 154 : 137), "Price") } };
                paid = HeroesHandlers.PayGoods(s, st, cost, 0);
            }
            else if (type == LotteryType.Lottery_Diamond_1 && !recruit.FreeDrawn)
            {
                recruit.FreeDrawn = true;
                SendFreeDraw(s);
                paid = true;
            }
            else if (type == LotteryType.Lottery_Diamond_1 || type == LotteryType.Lottery_Diamond_10)
            {
                var price = new Dictionary<string, string>(Tables.Row("Price", ten ? 113 : 112)) { ["CostType"] = "700006" };
                paid = HeroesHandlers.Pay(s, st, price, 1);
            }
            for (int i = 0; paid && pool.Count > 0 && i < (ten ? 10 : 1); i++)
            {
                int heroId;
                lock (random) heroId = pool[random.Next(pool.Count)];
                bool held = st.Holds(heroId);
                ret.items.Add(new LotteryItemProp { item_id = heroId, num = 1, is_fenjie = held });
                if (held)
                {
                    var divide = Tables.Row("divide", Tables.Int(Tables.Row("general", heroId), "Quality"));
                    if (divide != null) HeroesHandlers.Give(s, st, Tables.Int(divide, "GoodsID"), Tables.Int(divide, "Number"));
                }
                else
                {
                    HeroesHandlers.Give(s, st, heroId, 1);
                }
                lock (records)
                {
                    records.Add(new LotteryRecord { timeid = records.Count == 0 ? 1 : records[records.Count - 1].timeid + 1, heroid = heroId, username = s.Player.Name });
                    if (records.Count > RecordsKept) records.RemoveAt(0);
                }
            }
            s.Reply(MainSystem, (ushort)SCPackMSG_SYSTEM_SUB.ROOTSYSTEM_SC_LOTTERY, ret);
        }

        /// <summary>
        /// A hero of the exchange table joins the role for its Price in its CostType currency, while
        /// the role has not got it and holds its Level_Limit; else refused (tip 3012).
        /// </summary>
        static void Exchange(Session s, RequstChangeHero req)
        {
            HeroesState st = s.Player.State<HeroesState>();
            var row = Tables.Row("exchange", req.item_id);
            bool held = st.Holds(req.item_id);
            bool done = row != null && !held && s.Player.Level >= Tables.Int(row, "Level_Limit") && HeroesHandlers.Pay(s, st, row, 1);
            if (done) HeroesHandlers.Give(s, st, req.item_id, 1);
            s.Reply(MainSystem, (ushort)SCPackMSG_SYSTEM_SUB.ROOTSYSTEM_SC_QUEST_CHANGE_HERO_RET, new RequstChangeHeroRet { is_succuss = done ? 1 : 3012 });
        }
    }
}
