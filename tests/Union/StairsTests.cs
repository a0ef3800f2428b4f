using com.zalvevex.conquer.model.helper;
using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>
    /// The stairs (the ladder), from the main window's stairs button: the climbers come from the
    /// server, shown by points, a challenge fights one in the battle engine, and the ladder rank
    /// then places the role by its points (first after a win, last after a loss); the record
    /// window lists the fight.
    /// </summary>
    public class StairsTests
    {
        const string StairsButton = "MainPanel/BottomFunctionModel/SecondPage/StairsBtn";

        static PvpDataManager Pvp
        {
            get { return MonoSingleton<PvpDataManager>.instance; }
        }

        [Fact]
        public void A_ladder_fight_moves_the_role_to_the_top_or_the_bottom_of_the_ladder_rank()
        {
            Player.LogIn();
            Assert.True(Device.Click(StairsButton));
            Assert.True(Game.RunUntil(() => Game.Window("JL_Stairs") != null && Pvp.StairsChallengeList.Count == 4, 30f));
            Assert.True(Pvp.StairsChallengeList[0].stairsScore < Pvp.StairsChallengeList[3].stairsScore);
            Assert.Equal(Pvp.StairsChallengeList[0].name, Device.Find("JL_Stairs/BG/Hero_1/Info/Name").GetComponent<UILabel>().text);
            int times = Pvp.StairsChallengeTimes;
            Assert.Equal(times.ToString(), Device.Find("JL_Stairs/BG/LeftLayer/RemainTimes").GetComponent<UILabel>().text);
            // No season played: score 0 is the lowest grade (by its points, not its row id); the
            // first bought challenge costs the price table's start price (the next, once some are bought, 20 more each).
            Assert.Equal("Bronze", Device.Find("JL_Stairs/BG/LeftLayer/LastSeason").GetComponent<UILabel>().text);
            Assert.Equal("Bronze", Device.Find("JL_Stairs/BG/LeftLayer/NowGrand").GetComponent<UILabel>().text);
            Assert.Equal((20 + 20 * Pvp.StairsBuyTimes).ToString(), Device.Find("JL_Stairs/BG/BottomLayer/PurchaseCost").GetComponent<UILabel>().text);

            string rival = Pvp.StairsChallengeList[0].name;
            Assert.True(Device.Click("JL_Stairs/BG/Hero_1/WidgetBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("PlayerInfoPanel") != null));
            Assert.True(Device.Click("PlayerInfoPanel/Layer/ConfirmBtn"));
            bool won = Fight.RunToTheResult();
            Assert.Equal(times - 1, Pvp.StairsChallengeTimes);

            Pvp.AskServerRankData_TianTi();
            Assert.True(Game.RunUntil(() => Pvp.RankList_TianTi.Count > 1 && Pvp.RankList_TianTi[won ? 0 : Pvp.RankList_TianTi.Count - 1].RoleName == MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name, 30f));
            Assert.Equal(won ? 1 : Pvp.RankList_TianTi.Count, Pvp.NowPlayerRank_TianTi);
            Fight.Leave();

            // the fight's report heads the record window
            Assert.True(Game.RunUntil(() => Game.Window("JL_Stairs") != null));
            Assert.True(Device.Click("JL_Stairs/BG/BottomLayer/RecordBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("StairsRecordPanel") != null));
            Assert.Equal(rival, Device.Find("StairsRecordPanel/Layer/ScrollView/WrapContent/0/Name/Label").GetComponent<UILabel>().text);
            Assert.True(Device.Click("StairsRecordPanel/Layer/CloseBtn"));
        }

        [Fact]
        public void Each_climber_of_a_level_5_role_is_fought_to_a_result_for_one_challenge()
        {
            // a role at the second page's level: its climbers stand up to four levels above, each
            // lane's army sized by its climber's level (the battle lays out no more than it can)
            Player.LogIn();
            GameServer.Player me = global::Tests.Home.Home.Player;
            int level = me.Level;
            me.Level = 5;
            // the day's ladder as the role starts it: no challenge used, no climber beaten
            GameServer.UnionHandlers.Stairs stairs = me.State<GameServer.UnionHandlers.Stairs>();
            stairs.Used = 0;
            stairs.Beaten.Clear();
            OpenTheStairs();
            int times = Pvp.STAIRSCHANLLENGETIMES;
            for (int i = 1; i <= 4; i++)
            {
                Assert.True(Game.RunUntil(() => Game.Window("JL_Stairs") != null && Pvp.StairsChallengeTimes == times, 30f));
                Assert.True(Device.Click("JL_Stairs/BG/Hero_" + i + "/WidgetBtn"));
                Assert.True(Game.RunUntil(() => Game.Window("PlayerInfoPanel") != null));
                Assert.True(Device.Click("PlayerInfoPanel/Layer/ConfirmBtn"));
                Fight.RunToTheResult();
                Assert.Equal(--times, Pvp.StairsChallengeTimes);
                Fight.Leave();
            }
            // the ladder left as the role starts it, for the other stairs test
            stairs.Used = 0;
            stairs.Beaten.Clear();
            me.Level = level;
        }

        /// <summary>
        /// The shop button opens the ladder's shop window (ShopUIManage builds it in UIShop_2): its
        /// tab and its ShopGoods goods; one is bought for its price, taken on the server, its buys
        /// left one fewer; its close button closes it, back to the stairs.
        /// </summary>
        [Fact]
        public void A_ladder_shop_good_is_bought_for_its_price_and_the_shop_closes()
        {
            const string panel = "UIShop_2/ShopCommonPanel(Clone)/MainContainer/";
            const string good = panel + "ShopGoods/GoodsContent/ShopCommonItem(Clone)/TopItem/";
            Player.LogIn();
            Assert.True(Device.Click(StairsButton));
            Assert.True(Game.RunUntil(() => Game.Window("JL_Stairs") != null && Pvp.StairsChallengeList.Count == 4, 30f));
            Assert.True(Device.Click("JL_Stairs/BG/BottomLayer/ShopBtn"));
            Assert.True(Game.RunUntil(() => Device.Find(good + "ConfirmBtn") != null));
            Assert.Equal("Ladder Shop", Device.Find(panel + "TabsList/TabsContent/0/Label").GetComponent<UILabel>().text);
            ShopItem item = new ShopItem(6001);
            Assert.Equal(item.GoodsDiscountPrice.ToString(), Device.Find(good + "ConfirmBtn/Label").GetComponent<UILabel>().text);
            Assert.Equal("Buys left today: " + item.GoodsSingleLimited, Device.Find(good + "RemainTimes").GetComponent<UILabel>().text);

            var role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            var held = global::Tests.Home.Home.Player.State<GameServer.HeroesState>();
            int gold = role.Gold;
            Assert.True(Device.Click(good + "ConfirmBtn"));
            Assert.True(Game.RunUntil(() => role.Gold == gold - item.GoodsDiscountPrice, 30f));
            Assert.Equal(gold - item.GoodsDiscountPrice, held.Gold);
            Assert.True(Game.RunUntil(() => Device.Find(good + "RemainTimes").GetComponent<UILabel>().text == "Buys left today: " + (item.GoodsSingleLimited - 1)));
            Assert.True(Device.Click(panel + "CloseBtn"));
            Assert.Null(Game.Window("UIShop_2"));
            Assert.NotNull(Game.Window("JL_Stairs"));
            UIManager.Instance().CloseAll();
        }

        /// <summary>
        /// The purchase button buys a fight for the diamonds its label shows (price rule 166 at the
        /// count bought), taken on the server, up to the VIP row's limit; past it the tip points to
        /// the VIP window and nothing is sent.
        /// </summary>
        [Fact]
        public void Fights_are_bought_for_their_price_up_to_the_vip_limit()
        {
            Player.LogIn();
            Assert.True(Device.Click(StairsButton));
            Assert.True(Game.RunUntil(() => Game.Window("JL_Stairs") != null && Pvp.StairsChallengeList.Count == 4, 30f));
            var role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            var held = global::Tests.Home.Home.Player.State<GameServer.HeroesState>();
            int limit = role.VipPower.StairsTimes;
            Assert.True(limit > Pvp.StairsBuyTimes);
            while (Pvp.StairsBuyTimes < limit)
            {
                int bought = Pvp.StairsBuyTimes, times = Pvp.StairsChallengeTimes, diamonds = role.Diamond;
                int price = int.Parse(Device.Find("JL_Stairs/BG/BottomLayer/PurchaseCost").GetComponent<UILabel>().text);
                Assert.Equal(MonoSingleton<ShopUIManage>.instance.GetBuyPrice(166, bought), price);
                Assert.True(Device.Click("JL_Stairs/BG/BottomLayer/PurchaseBtn"));
                Assert.True(Game.RunUntil(() => Pvp.StairsBuyTimes == bought + 1 && role.Diamond == diamonds - price, 30f));
                Assert.Equal(diamonds - price, held.Diamond);
                Assert.Equal(times + 1, Pvp.StairsChallengeTimes);
                Assert.Equal((times + 1).ToString(), Device.Find("JL_Stairs/BG/LeftLayer/RemainTimes").GetComponent<UILabel>().text);
                Game.Frames(60);    // the button greyed a moment after each buy
            }
            int left = held.Diamond;
            Assert.True(Device.Click("JL_Stairs/BG/BottomLayer/PurchaseBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("PopupsPanel") != null));
            Assert.Equal(Config.instance.GetTipsTextById(37169), Device.Find("PopupsPanel/Content").GetComponent<UILabel>().text);
            Game.Frames(30);
            Assert.Equal(left, held.Diamond);
            Assert.Equal(limit, Pvp.StairsBuyTimes);
            UIManager.Instance().CloseAll();
        }

        /// <summary>The window asks for the ladder anew on opening, once the ask's cool-down (a second and a half) since an earlier test's ask is over.</summary>
        static void OpenTheStairs()
        {
            float since = UnityEngine.Time.time;
            Assert.True(Game.RunUntil(() => UnityEngine.Time.time > since + 1.5f));
            Assert.True(Device.Click(StairsButton));
            Assert.True(Game.RunUntil(() => Game.Window("JL_Stairs") != null && Pvp.StairsChallengeList.Count == 4, 30f));
        }

        /// <summary>
        /// The rewards window's daily award is the Stair grade of the role's points: its take gives
        /// its goods, once (the button goes); a second take is refused.
        /// </summary>
        [Fact]
        public void The_daily_award_of_the_roles_grade_is_taken_once()
        {
            const string day = "StairsRewardPanel/Layer/PerReward/DayReward/";
            Player.LogIn();
            GameServer.UnionHandlers.Stairs stairs = global::Tests.Home.Home.Player.State<GameServer.UnionHandlers.Stairs>();
            var held = global::Tests.Home.Home.Player.State<GameServer.HeroesState>();
            stairs.DailyTaken = false;
            OpenTheStairs();
            Assert.True(Game.RunUntil(() => Pvp.DayRankId > 0, 30f));
            Property grade, next;
            Utils.GetStairByScore(stairs.Score, out grade, out next);
            Assert.True(Device.Click("JL_Stairs/BG/BottomLayer/RewardBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("StairsRewardPanel") != null));
            Assert.Equal(grade.GetProperty<string>(PID.Stair_grading), Device.Find(day + "Grand").GetComponent<UILabel>().text);

            int[] gold = grade.GetProperty<System.Collections.Generic.List<int[]>>(PID.Daily_reward)[0];     // the gold, its first good
            int held0 = held.Gold;
            Assert.True(Device.Click(day + "DailyBtn"));
            Assert.True(Game.RunUntil(() => MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold == held0 + gold[1], 30f));
            Assert.Null(Device.Find(day + "DailyBtn"));
            Pvp.ROOTPVP_CS_GETWEEKARENAAWARD_REQ(HeroEraProto.YesterdayType.yesterday_type_1);
            Game.Frames(30);
            Assert.Equal(held0 + gold[1], held.Gold);
            UIManager.Instance().CloseAll();
        }

        /// <summary>The last season button's board lists the roles by last week's points, most first, the role's place under it.</summary>
        [Fact]
        public void Last_weeks_ladder_lists_the_roles_by_last_weeks_points()
        {
            Player.LogIn();
            GameServer.UnionHandlers.Stairs stairs = global::Tests.Home.Home.Player.State<GameServer.UnionHandlers.Stairs>();
            stairs.LastScore = 30;      // the role's points as last week ended; the others' 0
            OpenTheStairs();
            Assert.True(Device.Click("JL_Stairs/BG/LeftLayer/LastSeasonBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("CommonRankPanel") != null && Pvp.PlayerRank_LastTianTi == 1 && Pvp.RankList_LastTianTi.Count > 1, 30f));
            Assert.Equal(MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name, Pvp.RankList_LastTianTi[0].RoleName);
            Assert.Equal(0, Pvp.RankList_LastTianTi[1].Ranking_Value);
            Assert.Equal("30", Device.Find("CommonRankPanel/RankingList/ScrollView/Wrap/0/PrestigeValue").GetComponent<UILabel>().text);
            Assert.EndsWith(":1", Device.Find("CommonRankPanel/MyRankData").GetComponent<UILabel>().text);
            stairs.LastScore = 0;
            UIManager.Instance().CloseAll();
        }
    }
}
