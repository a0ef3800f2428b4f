using com.zalvevex.conquer.model.helper;
using Sellelio.Unity.Net.Client;
using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>
    /// The arena, from the main window's arena button: the rivals come from the server, a
    /// challenge starts a fight in the battle engine, and its end tells the server the result,
    /// which the records list; the rank reward is taken from its window.
    /// </summary>
    public class ArenaTests
    {
        const string ArenaButton = "MainPanel/BottomFunctionModel/SecondPage/ArenaBtn";

        static PvpDataManager Pvp
        {
            get { return MonoSingleton<PvpDataManager>.instance; }
        }

        /// <summary>The arena window, from the main window's arena button, its rivals listed.</summary>
        static void OpenTheArena()
        {
            Assert.True(Device.Click(ArenaButton));
            Assert.True(Game.RunUntil(() => Game.Window("ArenaPanel") != null && Pvp.ArenaChallengeList.Count == 4, 30f));
        }

        [Fact]
        public void A_challenge_fights_a_rival_and_a_win_marks_it_beaten()
        {
            Player.LogIn();
            Assert.True(Device.Click(ArenaButton));
            Assert.True(Game.RunUntil(() => Game.Window("ArenaPanel") != null && Pvp.ArenaChallengeList.Count == 4, 120f));
            int times = Pvp.ArenaChallengeTimes;
            // no prestige yet: the first post and the next; a bought challenge's start price
            Assert.Equal("Private", Device.Find("ArenaPanel/TopLayer/NowOfficePostLabel").GetComponent<UILabel>().text);
            Assert.Equal("Sergeant", Device.Find("ArenaPanel/TopLayer/NextOfficePostLabel").GetComponent<UILabel>().text);
            Assert.Equal("20", Device.Find("ArenaPanel/BottomLayer/BtnPurchase/CostPurchase").GetComponent<UILabel>().text);

            Assert.True(Device.Click("ArenaPanel/MiddleRightLayer/Challenge/Rival_1"));
            Assert.True(Game.RunUntil(() => Game.Window("PlayerInfoPanel") != null));
            Assert.True(Device.Click("PlayerInfoPanel/Layer/ConfirmBtn"));
            int prestige = MonoSingleton<CPlayerDataManger>.instance.AttributeData.ArenaPrestige;
            bool won = Fight.RunToTheResult();
            Assert.Equal(times - 1, Pvp.ArenaChallengeTimes);
            // won or lost, the prestige that the role's post gives, shown as the result's reward
            Property post, next;
            Utils.GetPostByFame(prestige, out post, out next);
            int gain = post.GetProperty<int>(won ? PID.Win_active : PID.Fail_active);
            Assert.True(Game.RunUntil(() => MonoSingleton<CPlayerDataManger>.instance.AttributeData.ArenaPrestige == prestige + gain, 30f));
            Assert.Equal(gain.ToString(), Device.Find("FightResultPanel/UIPanel/" + (won ? "VictoryLayer" : "FailureLayer") + "/Layer/ItemList/ReWardItem(Clone)").GetComponent<UILabel>().text);
            // the server's answer to the fight's end marks a beaten rival
            RoleEntity rival = Pvp.ArenaChallengeList[0];
            Assert.True(Game.RunUntil(() => rival.arenaIsPass == won && Pvp.ArenaWinTimes == (won ? 1 : 0), 30f));
            Fight.Leave();

            // back in the main scene the arena window opens again; its records list the fight first, its rival and result
            Assert.True(Game.RunUntil(() => Game.Window("ArenaPanel") != null));
            const string report = "ArenaRecordPanel/Layer/ScrollView/WrapContent/0/";
            Assert.True(Device.Click("ArenaPanel/BottomLayer/BtnRecord"));
            Assert.True(Game.RunUntil(() => Game.Window("ArenaRecordPanel") != null));
            Assert.Equal("Rival 1", Device.Find(report + "Name/Label").GetComponent<UILabel>().text);
            Assert.Equal(won ? "TianTi_IconShengLi" : "TianTi_ShiBai", Device.Find(report + "IsWinFlag").GetComponent<UISprite>().spriteName);
            Assert.True(Device.Click("ArenaRecordPanel/Layer/CloseBtn"));
            Assert.Null(Game.Window("ArenaRecordPanel"));
            // its currency bar's back closes it
            Assert.True(Device.Click("ArenaPanel/CurrencyLayer(Clone)/CloseBtn"));
            Assert.Null(Game.Window("ArenaPanel"));
        }

        /// <summary>
        /// The reward button's window shows the role's place on the arena board and the goods of
        /// the Pvp_rank row holding it; its take gives them, once: the button goes, the taken mark
        /// shows and the arena's red mark on the button goes when the window closes.
        /// </summary>
        [Fact]
        public void The_rank_reward_of_the_roles_place_is_taken_once()
        {
            const string mine = "ArenaRulePanel/Layer/MyReward/";
            Player.LogIn();
            OpenTheArena();
            Assert.NotNull(Device.Find("ArenaPanel/BottomLayer/BtnRule/Prompt"));
            Assert.True(Device.Click("ArenaPanel/BottomLayer/BtnRule"));
            Assert.True(Game.RunUntil(() => Game.Window("ArenaRulePanel") != null));
            int rank = Pvp.AwardRank;
            Property row = System.Linq.Enumerable.First(Config.instance.GetTable(Config.Table.Pvp_rank).Values, r => rank >= r.GetProperty<int>(PID.Rewardleft) && rank <= r.GetProperty<int>(PID.RewardRight));
            int[] good = row.GetProperty<System.Collections.Generic.List<int[]>>(PID.Reward)[0];
            Assert.Equal("My rank: " + rank, Device.Find(mine + "Rank").GetComponent<UILabel>().text);
            Assert.Equal("x" + good[1], Device.Find(mine + "RewardList/RewardItem(Clone)/Num").GetComponent<UILabel>().text);

            var bag = MonoSingleton<BagDataManager>.instance;
            int held = bag.GetPropNum(good[0]);
            Assert.True(Device.Click(mine + "BtnGet"));
            Assert.True(Game.RunUntil(() => bag.GetPropNum(good[0]) == held + good[1] && Device.Find(mine + "Finish") != null, 30f));
            Assert.Null(Device.Find(mine + "BtnGet"));
            Assert.True(Device.Click("ArenaRulePanel/Layer/CloseBtn"));
            Assert.Null(Game.Window("ArenaRulePanel"));
            Assert.Null(Device.Find("ArenaPanel/BottomLayer/BtnRule/Prompt"));
            UIManager.Instance().CloseAll();
        }

        /// <summary>
        /// The purchase button buys a challenge for the diamonds its label shows (price 172 at the
        /// count bought), taken on the server; with fewer diamonds than that nothing is bought.
        /// </summary>
        [Fact]
        public void A_challenge_is_bought_for_its_price_and_not_without_the_diamonds()
        {
            const string buy = "ArenaPanel/BottomLayer/BtnPurchase/BtnPurchase";
            Player.LogIn();
            OpenTheArena();
            var role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            var held = global::Tests.Home.Home.Player.State<GameServer.HeroesState>();
            int bought = Pvp.ArenaBuyTimes, diamonds = role.Diamond;
            int price = int.Parse(Device.Find("ArenaPanel/BottomLayer/BtnPurchase/CostPurchase").GetComponent<UILabel>().text);

            held.Diamond = role.Diamond = price - 1;
            Assert.True(Device.Click(buy));
            Game.Frames(30);
            Assert.Equal(bought, Pvp.ArenaBuyTimes);
            Assert.Equal(price - 1, held.Diamond);
            held.Diamond = role.Diamond = diamonds;

            global::Tests.Home.Home.Player.State<GameServer.UnionHandlers.Arena>().Used = 0;
            Assert.True(Device.Click(buy));
            Assert.True(Game.RunUntil(() => Pvp.ArenaBuyTimes == bought + 1 && role.Diamond == diamonds - price, 30f));
            Assert.Equal(diamonds - price, held.Diamond);
            Assert.Equal(9, Pvp.ArenaChallengeTimes);   // the day's eight and the one bought
            UIManager.Instance().CloseAll();
        }

        /// <summary>
        /// The shop button's window lists the arena's goods (the server's mystery_shop rows) with
        /// their prices; one is bought for its price (the server takes it, the bag gets the good,
        /// its buys left drop to none), one dearer than the gold held is refused; its button closes it.
        /// </summary>
        [Fact]
        public void An_arena_good_is_bought_for_its_price_and_one_past_the_gold_held_is_refused()
        {
            const string goods = "ArenaShopPanel/Layer/ScrollView/WrapContent/";
            Player.LogIn();
            var shops = MonoSingleton<ShopDataManager>.instance;
            Assert.True(Device.Click(ArenaButton));
            Assert.True(Game.RunUntil(() => Game.Window("ArenaPanel") != null && shops.ArenaShopData.Count == 4, 30f));
            Assert.True(Device.Click("ArenaPanel/BottomLayer/BtnShop"));
            Assert.True(Game.RunUntil(() => Game.Window("ArenaShopPanel") != null));
            ShopItemEntity good = shops.ArenaShopData[0], dear = shops.ArenaShopData[2];
            Assert.Equal(good.Price.ToString(), Device.Find(goods + "0/ConfirmBtn/Label").GetComponent<UILabel>().text);
            Assert.Equal("x" + good.ItemEntity.Count, Device.Find(goods + "0/Item/Label").GetComponent<UILabel>().text);
            // the Forge Stone drawn with its item row's icon and border
            int stone = shops.ArenaShopData.FindIndex(g => g.ItemEntity.Id == 520001);
            Assert.Equal("Item_520001", Device.Find(goods + stone + "/Item").GetComponent<UISprite>().spriteName);
            Assert.Equal("DK_WuPin_2", Device.Find(goods + stone + "/Item/BG").GetComponent<UISprite>().spriteName);

            var role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            var held = global::Tests.Home.Home.Player.State<GameServer.HeroesState>();
            var bag = MonoSingleton<BagDataManager>.instance;
            int gold = role.Gold, count = bag.GetPropNum(good.ItemEntity.Id);
            Assert.True(Device.Click(goods + "0/ConfirmBtn"));
            Assert.True(Game.RunUntil(() => role.Gold == gold - good.Price && bag.GetPropNum(good.ItemEntity.Id) == count + good.ItemEntity.Count, 30f));
            Assert.Equal(gold - good.Price, held.Gold);
            Assert.True(Game.RunUntil(() => Device.Find(goods + "0/RemainTimes").GetComponent<UILabel>().text == "Buys left today: 0"));
            Assert.Null(Device.Find(goods + "0/ConfirmBtn"));

            Assert.True(role.Gold < dear.Price);
            Assert.True(Device.Click(goods + "2/ConfirmBtn"));
            Game.Frames(30);
            Assert.Equal(0, dear.RemainNum);
            Assert.Equal(gold - good.Price, held.Gold);
            Assert.False(held.ShopBought[HeroEraProto.ShopType.PVPARENA_SHOP].ContainsKey(dear.Id));
            Assert.True(Device.Click("ArenaShopPanel/Layer/CloseBtn"));
            Assert.Null(Game.Window("ArenaShopPanel"));
            UIManager.Instance().CloseAll();
        }

        /// <summary>
        /// The refresh button, confirmed, buys four other rivals for the diamonds its label shows
        /// (price 132 at the lists bought), taken on the server; the label then shows the next price.
        /// </summary>
        [Fact]
        public void Other_rivals_are_bought_for_the_refresh_price()
        {
            Player.LogIn();
            OpenTheArena();
            var role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            var server = global::Tests.Home.Home.Player;
            int diamonds = role.Diamond;
            int price = int.Parse(Device.Find("ArenaPanel/BottomLayer/BtnExchange/CostExchange").GetComponent<UILabel>().text);
            string rival = Pvp.ArenaChallengeList[0].name;

            Assert.True(Device.Click("ArenaPanel/BottomLayer/BtnExchange/BtnExchange"));
            Assert.True(Game.RunUntil(() => Game.Window("PopupsPanel") != null));
            Assert.True(Device.Click("PopupsPanel/RightBtn"));
            Assert.True(Game.RunUntil(() => Pvp.ArenaChallengeList.Count == 4 && Pvp.ArenaChallengeList[0].name != rival && role.Diamond == diamonds - price, 30f));
            Assert.Equal(diamonds - price, server.State<GameServer.HeroesState>().Diamond);
            Assert.Equal(Pvp.ArenaChallengeList[0].name, Device.Find("ArenaPanel/MiddleRightLayer/Challenge/Rival_1/Info/Name").GetComponent<UILabel>().text);
            Assert.Equal(MonoSingleton<ShopUIManage>.instance.GetBuyPrice(132, 1).ToString(), Device.Find("ArenaPanel/BottomLayer/BtnExchange/CostExchange").GetComponent<UILabel>().text);
            // the day's first rivals again, for the tests after this one
            server.State<GameServer.UnionHandlers.Arena>().Refreshes = 0;
            Assert.True(Game.RunUntil(() => { Pvp.ROOTPVP_CS_ARENACHALLENGELIST_REQ(); return Pvp.ArenaChallengeList[0].name == rival; }, 30f));
            UIManager.Instance().CloseAll();
        }

        /// <summary>
        /// The wins chest is taken once the day's wins reach its first count (Pvp_victory's
        /// Daily_victory): its gold given and the next count shown; a take short of that is refused.
        /// </summary>
        [Fact]
        public void The_wins_chest_is_taken_at_its_wins_and_refused_short_of_them()
        {
            Player.LogIn();
            OpenTheArena();
            var arena = global::Tests.Home.Home.Player.State<GameServer.UnionHandlers.Arena>();
            var held = global::Tests.Home.Home.Player.State<GameServer.HeroesState>();
            Property victory = Config.instance.GetRow(Config.Table.Pvp_victory, 1);
            int first = victory.GetProperty<int>(PID.Daily_victory);
            int[] reward = victory.GetProperty<int[]>(PID.Reward);
            // the day's wins, as the server counts them from the fights
            int wins = arena.Wins;
            arena.Wins = first;
            Assert.True(Game.RunUntil(() => { Pvp.ROOTPVP_CS_ARENACHALLENGELIST_REQ(); return Pvp.ArenaWinTimes == first; }, 30f));

            int gold = held.Gold;
            Assert.True(Device.Click("ArenaPanel/MiddleLeftLayer/FourReward"));
            Assert.True(Game.RunUntil(() => Pvp.ArenaEasyReward == 2 && MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold == gold + reward[1], 30f));
            Assert.Equal(gold + reward[1], held.Gold);
            Assert.Equal((4 + first).ToString(), Device.Find("ArenaPanel/MiddleLeftLayer/Num").GetComponent<UILabel>().text);
            // the next chest, short of its wins
            Pvp.ROOTPVP_CS_ARENA_GET_REWARD(1);
            Game.Frames(30);
            Assert.Equal(gold + reward[1], held.Gold);
            Assert.Equal(2, Pvp.ArenaEasyReward);

            arena.Wins = wins;
            arena.Chests = 0;
            Assert.True(Game.RunUntil(() => { Pvp.ROOTPVP_CS_ARENACHALLENGELIST_REQ(); return Pvp.ArenaEasyReward == 1 && Pvp.ArenaWinTimes == wins; }, 30f));
            UIManager.Instance().CloseAll();
        }

        [Fact]
        public void With_no_challenge_left_a_rival_is_not_fought()
        {
            Player.LogIn();
            OpenTheArena();
            // the server's list with the day's challenges used
            var list = new HeroEraProto.ArenaChallengeListReturn { remain_count = 8 };     // the day's eight challenges
            list.data_2.Add(new HeroEraProto.AraneRankProp { league_id = 900001, league_name = "Rival 1", lev = 2, icon = 1, power = 1000, rank = 99 });
            PackageHandler.Do(cmd.CmdRootType.CMD_ROOT_PVP, cmd.CmdMainType.GAMESERVER_SC_ROOTPVP_ARENACHALLENGELIST_RETURN, new ProtobufCommand(new MessageHead(28, 2), list));
            Assert.Equal(0, Pvp.ArenaChallengeTimes);

            Assert.True(Device.Click("ArenaPanel/MiddleRightLayer/Challenge/Rival_1"));
            Assert.True(Game.RunUntil(() => Game.Window("PlayerInfoPanel") != null));
            Assert.True(Device.Click("PlayerInfoPanel/Layer/ConfirmBtn"));
            Game.Frames(30);
            Assert.Null(Game.Window("FightPanel"));
            Assert.False(NoSingleton<Race.BeRaceData>.Instance().IsInFighting);
            UIManager.Instance().CloseAll();
            // the server's own list again, for the tests after this one
            Assert.True(Game.RunUntil(() => { Pvp.ROOTPVP_CS_ARENACHALLENGELIST_REQ(); return Pvp.ArenaChallengeList.Count == 4; }, 30f));
        }
    }
}