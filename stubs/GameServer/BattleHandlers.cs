// The game server's stand-in: the battle part's requests: starting a level's fight (it costs the
// level's energy, sent with the role's data and the levels passed on entering the game), its result (the level passed and
// its rewards given on a win), sweeping a passed level and buying more fights, the fight panel's
// attack states (kept, sent in the role's info); the main map's wild
// monsters (sent on entering the game) and their fights, which give the monster's rewards, and the
// map's progress (its small and great legions beaten).
using System.Collections.Generic;
using HeroEraProto;
using cmd;

namespace GameServer
{
    public static class BattleHandlers
    {
        const ushort Fb = (ushort)CmdRootType.CMD_ROOT_FB;
        /// <summary>Fights a level allows a day.</summary>
        const int TimesADay = 5;
        const ushort League = (ushort)CmdRootType.CMD_ROOT_LEAGUE;
        /// <summary>The role's experience (prestige) as a reward's item id.</summary>
        const int Prestige = 700001;
        const ushort Wild = (ushort)CmdRootType.CMD_ROOT_WILD_MONSTER;
        const ushort MainSystem = (ushort)CmdRootType.CMD_ROOT_MAINSYSTEM;

        /// <summary>A player's wild monsters on its map (their wildevent id by uid) and the ones under attack.</summary>
        public class WildState
        {
            public readonly Dictionary<int, int> Monsters = new Dictionary<int, int>();
            public readonly HashSet<int> Attacked = new HashSet<int>();
            /// <summary>The monsters beaten, counted by their wildevent row's Event_Type.</summary>
            public readonly Dictionary<int, int> Beaten = new Dictionary<int, int>();
            public int NextUid = 1;
            /// <summary>Whether the map's monsters (its Event list) are all beaten: the way to the next map is open.</summary>
            public bool Cleared;
        }

        /// <summary>A player's levels: the ones passed and the fights left on each.</summary>
        public class LevelState : Daily
        {
            public readonly HashSet<int> Passed = new HashSet<int>();
            public readonly Dictionary<int, int> Remain = new Dictionary<int, int>();
            public readonly Dictionary<int, int> Bought = new Dictionary<int, int>();
            public int Fighting;
            /// <summary>The last fight's result, told again when the client asks again.</summary>
            public int LastResult;
            /// <summary>The role's energy (PVE), which a level's fight costs.</summary>
            public int Energy = 100;

            public int RemainOf(int level)
            {
                int times;
                return Remain.TryGetValue(level, out times) ? times : TimesADay;
            }

            public int BoughtOf(int level)
            {
                int times;
                return Bought.TryGetValue(level, out times) ? times : 0;
            }

            /// <summary>A new day: each level's day of fights, and its buys, anew.</summary>
            protected override void Renew()
            {
                Remain.Clear();
                Bought.Clear();
            }
        }

        /// <summary>
        /// A player's attack states, one a battle skill kind the fight panel offers (BeBattleSkillType
        /// 1 to 6, kept at its number less one) as the panel last set it (0 while never set); sent
        /// in the role's info, whence each fight starts its battle skills.
        /// </summary>
        public class SkillState
        {
            public readonly List<int> States = new List<int>(new int[System.Enum.GetValues(typeof(Race.BeBattleSkillType)).Length]);
        }

        public static void Register(Registry r)
        {
            r.EnterGame.Add(SendEnergy);
            r.EnterGame.Add(SendLevels);
            r.EnterGame.Add(SendWild);
            r.On<AttackMonster_ToS>(Wild, (ushort)CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM, AttackMonster);
            r.On<KillMonster_ToS>(Wild, (ushort)CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE, KillMonster);
            r.On(Wild, (ushort)CmdMainType.ROOTFRIEND_CS_FETCH, SendProgress);
            r.On(Wild, (ushort)CmdMainType.ROOTFRIEND_CS_DEL, NextMap);
            r.On<FBBattleRequest>(Fb, (ushort)CmdMainType.ROOTFB_CS_FB_BATTLE, StartFight);
            r.On<QuitFBBattleRequest>(Fb, (ushort)CmdMainType.ROOTFB_CS_QUIT_FB_BATTLE_REQUEST, QuitFight);
            r.On<UseCDFBBattleRequest>(Fb, (ushort)CmdMainType.ROOTFB_CS_USE_CD_FB_BATTLE_REQUEST, Sweep);
            r.On<UserFBNumBuyRequest>(Fb, (ushort)CmdMainType.ROOTFB_CS_FB_BUYNUM, BuyFights);
            r.On<Request_Change_Skill>(MainSystem, (ushort)CmdMainType.ROOTSYSTEM_CS_MAIN_CHANGE_SKILL, ChangeSkill);
        }

        /// <summary>The role's energy, as the league data update carries it.</summary>
        public static void SendEnergy(Session s)
        {
            var data = new UpdateLeagueData();
            data.update_info.Add(new UpdateLeagueInfo { type_id = LeagueInfoType.league_basic_info_type_PVEEnergy, value = s.Player.State<LevelState>().Energy });
            s.Reply(League, (ushort)CmdMainType.ROOTLEAGUE_SC_MAIN_CHANGE_INFO, data);
        }

        /// <summary>The levels the role has passed, each in its chapter (Map_Id) with its fights left and bought, so that logging in again shows them passed.</summary>
        static void SendLevels(Session s)
        {
            var state = s.Player.State<LevelState>();
            var data = new AreaFBDataReturn();
            var passed = new List<int>(state.Passed);
            passed.Sort();
            foreach (int id in passed)
            {
                int area = Tables.Int(Tables.Row("chapter_map", id), "Map_Id");
                var chapter = data.all_area_fb_data.Find(a => a.area_fb_id == area);
                if (chapter == null) data.all_area_fb_data.Add(chapter = new AreaFBDetailProp { area_fb_id = area });
                chapter.fb.Add(new FBProp { fb_id = id, fb_star = 3, remain_times = state.RemainOf(id), buy_times = state.BoughtOf(id) });
            }
            s.Reply(Fb, (ushort)CmdMainType.ROOTFB_SC_AREA_FB_DATA_SEND, data);
        }

        /// <summary>A fight starts (retcode 0) while the level has fights left and the role the level's energy (Vit_Cost).</summary>
        static void StartFight(Session s, FBBattleRequest req)
        {
            var state = s.Player.State<LevelState>();
            var level = Tables.Row("chapter_map", req.fb_id);
            int cost = level == null ? 0 : Tables.Int(level, "Vit_Cost");
            var ret = new FBBattleReturn { fb_id = req.fb_id, retcode = level != null && state.RemainOf(req.fb_id) > 0 && state.Energy >= cost ? 0 : 1 };
            if (ret.retcode == 0)
            {
                state.Fighting = req.fb_id;
                state.Energy -= cost;
                SendEnergy(s);
            }
            s.Reply(Fb, (ushort)CmdMainType.ROOTFB_SC_FB_BATTLE, ret);
        }

        /// <summary>
        /// The fight's end: a win (battle_rezult 1) passes the level, told first as the level's
        /// new state, and gives the level's rewards, listed in the reply; the reply counts the
        /// fight off the level's fights left.
        /// </summary>
        static void QuitFight(Session s, QuitFBBattleRequest req)
        {
            var state = s.Player.State<LevelState>();
            if (state.Fighting != req.fb_id)
            {
                s.Reply(Fb, (ushort)CmdMainType.ROOTFB_SC_QUIT_FB_BATTLE_RETURN, new QuitFBBattleReturn { retcode = state.LastResult, area_fb_id = req.area_fb_id, fb_id = req.fb_id, fb_times = state.RemainOf(req.fb_id), fb_buytimes = state.BoughtOf(req.fb_id) });
                return;
            }
            state.Fighting = 0;
            state.LastResult = req.battle_rezult == 1 ? 1 : 0;
            int remain = state.RemainOf(req.fb_id) - 1;
            state.Remain[req.fb_id] = remain;
            var ret = new QuitFBBattleReturn
            {
                retcode = state.LastResult,
                area_fb_id = req.area_fb_id,
                fb_id = req.fb_id,
                fb_times = remain,
                fb_buytimes = state.BoughtOf(req.fb_id)
            };
            if (req.battle_rezult == 1)
            {
                state.Passed.Add(req.fb_id);
                HeroesHandlers.CountChallenge(s, CountActivityType.Count_Activity_PassFB);
                s.Reply(Fb, (ushort)CmdMainType.ROOTFB_SC_PASS_ONE_FB_SEND, new FBProp { fb_id = req.fb_id, fb_star = 3, remain_times = remain, buy_times = state.BoughtOf(req.fb_id) });
                ret.fb_reward.AddRange(Rewards(req.fb_id));
                Give(s, ret.fb_reward);
            }
            s.Reply(Fb, (ushort)CmdMainType.ROOTFB_SC_QUIT_FB_BATTLE_RETURN, ret);
        }

        /// <summary>
        /// A won level's rewards, as its chapter_map row gives them: the role's experience
        /// (Reward_EXPRole1), the gold (Reward_Gold) and the goods of its reward row (Reward: the
        /// reward table's Goods_List, Number of each).
        /// </summary>
        static List<PokerItem> Rewards(int levelId)
        {
            var rewards = new List<PokerItem>();
            var level = Tables.Row("chapter_map", levelId);
            if (level == null) return rewards;
            if (Tables.Int(level, "Reward_EXPRole1") > 0) rewards.Add(new PokerItem { item_id = Prestige, num = Tables.Int(level, "Reward_EXPRole1") });
            if (Tables.Int(level, "Reward_Gold") > 0) rewards.Add(new PokerItem { item_id = 700005, num = Tables.Int(level, "Reward_Gold") });
            rewards.AddRange(RewardGoods(Tables.Int(level, "Reward")));
            return rewards;
        }

        /// <summary>The goods of a reward row: the reward table's Goods_List, Number of each.</summary>
        static List<PokerItem> RewardGoods(int rewardId)
        {
            var rewards = new List<PokerItem>();
            var row = Tables.Row("reward", rewardId);
            if (row == null) return rewards;
            string[] goods = row["Goods_List"].Split(','), counts = row["Number"].Split(',');
            for (int i = 0; i < goods.Length; i++)
            {
                rewards.Add(new PokerItem { item_id = int.Parse(goods[i]), num = int.Parse(counts[i]) });
            }
            return rewards;
        }

        /// <summary>Gives rewards: the experience to the role, its level and experience then sent (and the buildings it opened); the rest as the shops give their goods.</summary>
        public static void Give(Session s, List<PokerItem> rewards)
        {
            int before = s.Player.Level;
            foreach (PokerItem reward in rewards)
            {
                if (reward.item_id == Prestige) s.Player.GainExp(reward.num);
                else HeroesHandlers.Give(s, s.Player.State<HeroesState>(), reward.item_id, reward.num);
            }
            SendLevel(s);
            HomeHandlers.SendOpened(s, before);
        }

        /// <summary>The role's level and experience, as the league data update carries them.</summary>
        public static void SendLevel(Session s)
        {
            var data = new UpdateLeagueData();
            data.update_info.Add(new UpdateLeagueInfo { type_id = LeagueInfoType.league_basic_info_type_LeagueLevel, value = s.Player.Level });
            data.update_info.Add(new UpdateLeagueInfo { type_id = LeagueInfoType.league_basic_info_type_Prestige, value = s.Player.Exp });
            s.Reply(League, (ushort)CmdMainType.ROOTLEAGUE_SC_MAIN_CHANGE_INFO, data);
        }

        /// <summary>
        /// A passed level can be swept once or ten times (as many as its fights left and the
        /// role's energy allow), each sweep costing the level's energy and giving the level's rewards.
        /// </summary>
        static void Sweep(Session s, UseCDFBBattleRequest req)
        {
            var state = s.Player.State<LevelState>();
            var level = Tables.Row("chapter_map", req.fb_id);
            int cost = level == null ? 0 : Tables.Int(level, "Vit_Cost");
            int remain = state.RemainOf(req.fb_id);
            int times = req.sweep_type == FBSweepType.fb_sweep_type_ten ? System.Math.Min(remain, cost > 0 ? state.Energy / cost : remain) : 1;
            var ret = new UseCDFBBattleReturn { area_fb_id = req.area_fb_id, fb_id = req.fb_id, remain_times = remain };
            if (!state.Passed.Contains(req.fb_id) || times < 1 || remain < times || state.Energy < cost * times)
            {
                ret.retcode = 1;
            }
            else
            {
                ret.remain_times = remain - times;
                state.Remain[req.fb_id] = ret.remain_times;
                state.Energy -= cost * times;
                SendEnergy(s);
                for (int i = 0; i < times; i++)
                {
                    var sweep = new FBSweepRewardInfo();
                    sweep.fb_sweep_reward.AddRange(Rewards(req.fb_id));
                    Give(s, sweep.fb_sweep_reward);
                    ret.sweep_reward.Add(sweep);
                }
            }
            s.Reply(Fb, (ushort)CmdMainType.ROOTFB_SC_USE_CD_FB_BATTLE_RETURN, ret);
        }

        /// <summary>
        /// More fights bought for a level, each for the diamonds of price rule 171 at the count
        /// bought before it, up to the role's VIP row's GuanQiaLimit: its fights left and bought
        /// count grow by num; refused (retcode 1), taking nothing, past the limit or short of diamonds.
        /// </summary>
        static void BuyFights(Session s, UserFBNumBuyRequest req)
        {
            var state = s.Player.State<LevelState>();
            HeroesState st = s.Player.State<HeroesState>();
            int num = req.num > 0 ? req.num : 1;
            int bought = state.BoughtOf(req.fb_id), price = 0;
            for (int i = 0; i < num; i++) price += HeroesHandlers.PriceRule(171, bought + i);
            var vip = Tables.Row("VIP", st.VipLevel);
            var ret = new UserFBNumBuyReturn { area_fb_id = req.area_fb_id, fb_id = req.fb_id, remain_times = state.RemainOf(req.fb_id), buy_times = bought };
            if (vip == null || bought + num > Tables.Int(vip, "GuanQiaLimit") || st.Diamond < price)
            {
                ret.retcode = 1;
            }
            else
            {
                st.Diamond -= price;
                HeroesHandlers.SendCurrencies(s, st);
                state.Bought[req.fb_id] = ret.buy_times = bought + num;
                state.Remain[req.fb_id] = ret.remain_times = ret.remain_times + num;
            }
            s.Reply(Fb, (ushort)CmdMainType.ROOTFB_SC_FB_BUYNUMRET, ret);
        }

        /// <summary>An attack state switched on the fight panel (skill_type its battle skill's kind), kept for the role's next fights; the protocol has no answer to it.</summary>
        static void ChangeSkill(Session s, Request_Change_Skill req)
        {
            var states = s.Player.State<SkillState>().States;
            if (req.skill_type >= 1 && req.skill_type <= states.Count) states[req.skill_type - 1] = req.skill_state;
        }

        /// <summary>
        /// The role's wild monsters on its map; when none is left, the map's events (its wildmap
        /// row's Event list) come anew, each a monster of its own uid, unless the map was cleared:
        /// then none comes and the map is told ready to leave (is_change_map).
        /// </summary>
        static void SendWild(Session s)
        {
            var wild = s.Player.State<WildState>();
            var map = Tables.Row("wildmap", s.Player.MapId);
            string events;
            if (wild.Monsters.Count == 0 && !wild.Cleared && map != null && map.TryGetValue("Event", out events))
            {
                foreach (string id in events.Split(',')) wild.Monsters[wild.NextUid++] = int.Parse(id);
            }
            var data = new SendAllWildData { map_id = s.Player.MapId, is_change_map = wild.Cleared ? 1 : 0 };
            foreach (var monster in wild.Monsters) data.all_monster_data.Add(new WildMonsterProp { WildMonster_uid = monster.Key, WildMonster_id = monster.Value });
            s.Reply(Wild, 1, data);
        }

        /// <summary>The role's generals reach a wild monster: its fight starts (told back) while the monster stands.</summary>
        static void AttackMonster(Session s, AttackMonster_ToS req)
        {
            var wild = s.Player.State<WildState>();
            if (!wild.Monsters.ContainsKey(req.WildMonster_uid)) return;
            wild.Attacked.Add(req.WildMonster_uid);
            s.Reply(Wild, (ushort)CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM, new AttackMonster_ToC { WildMonster_uid = req.WildMonster_uid });
        }

        /// <summary>
        /// A wild monster's fight ends, won by the role's generals that fought it: the monster goes
        /// (told as its removal) and gives its monster row's Reward_certain goods, told as the
        /// fight's reward and the map's record. Nothing for a monster not under attack or with
        /// none of the role's generals.
        /// </summary>
        static void KillMonster(Session s, KillMonster_ToS req)
        {
            var wild = s.Player.State<WildState>();
            int eventId;
            if (!wild.Attacked.Contains(req.WildMonster_uid) || !wild.Monsters.TryGetValue(req.WildMonster_uid, out eventId)
                || !req.hero_id.Exists(id => s.Player.State<HeroesState>().Heroes.ContainsKey(id))) return;
            wild.Monsters.Remove(req.WildMonster_uid);
            wild.Attacked.Remove(req.WildMonster_uid);
            var wildEvent = Tables.Row("wildevent", eventId);
            if (wildEvent != null) { int type = Tables.Int(wildEvent, "Event_Type"), beaten; wild.Beaten.TryGetValue(type, out beaten); wild.Beaten[type] = beaten + 1; }
            var monster = wildEvent == null ? null : Tables.Row("monster", Tables.Int(wildEvent, "Monster_Id"));
            List<PokerItem> rewards = monster == null ? new List<PokerItem>() : RewardGoods(Tables.Int(monster, "Reward_certain"));
            Give(s, rewards);
            var ret = new KillMonster_ToC { WildMonster_uid = req.WildMonster_uid };
            foreach (PokerItem reward in rewards) ret.item_list.Add(new MonsterReward { item_id = reward.item_id, item_num = reward.num });
            s.Reply(Wild, (ushort)CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE, ret);
            s.Reply(Wild, 14, ret);
            s.Reply(Wild, 3, new DelMonster { WildMonster_uid = req.WildMonster_uid });
            if (wild.Monsters.Count == 0)
            {
                wild.Cleared = true;
                SendWild(s);
            }
        }

        /// <summary>
        /// The way to the next map taken, once the map is cleared and the wildmap table has the next
        /// map's row: the role's map id goes one up (told as its league data), the map's progress
        /// starts anew and its monsters are sent. Refused, nothing is answered.
        /// </summary>
        static void NextMap(Session s)
        {
            var wild = s.Player.State<WildState>();
            if (!wild.Cleared || Tables.Row("wildmap", s.Player.MapId + 1) == null) return;
            s.Player.MapId++;
            wild.Cleared = false;
            wild.Beaten.Clear();
            var data = new UpdateLeagueData();
            data.update_info.Add(new UpdateLeagueInfo { type_id = LeagueInfoType.league_basic_info_type_MapID, value = s.Player.MapId });
            s.Reply(League, (ushort)CmdMainType.ROOTLEAGUE_SC_MAIN_CHANGE_INFO, data);
            SendWild(s);
        }

        /// <summary>The map's progress: the small legions (Event_Type 2) and great legions (3) beaten.</summary>
        static void SendProgress(Session s)
        {
            var wild = s.Player.State<WildState>();
            int small, big;
            wild.Beaten.TryGetValue(2, out small);
            wild.Beaten.TryGetValue(3, out big);
            s.Reply(Wild, (ushort)CmdMainType.ROOTFRIEND_CS_FETCH, new WildNotice_Info_ToC { small_wild = small, big_wild = big });
        }
    }
}
