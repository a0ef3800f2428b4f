using com.zalvevex.conquer.model.helper;
using Sellelio.Unity.Net.Client;
using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>
    /// Robbing granaries, from the activity hall's entry: the targets come from the server, a raid
    /// (of the day's limit) fights one in the battle engine and its end brings the grain, a won one
    /// raided no more and the list's four won bringing the next; with no raids left a target opens no raid.
    /// </summary>
    public class GranaryTests
    {
        static LootFoodDataManage Loot
        {
            get { return MonoSingleton<LootFoodDataManage>.instance; }
        }

        /// <summary>The activity hall's granary card.</summary>
        static void OpenTheGranaries()
        {
            Player.OpenActivity("ActivityName_Rob", "RobGranary");
            // the server's targets (asked again until the request's cooldown lets it go: a test
            // before may have handed the window another list)
            Assert.True(Game.RunUntil(() => { Loot.ROOTSYSTEM_CS_REQ_ROBGRAINLIST(); return Loot.FightData.Count == 4 && Loot.IsOpenActive; }, 30f));
        }

        [Fact]
        public void A_raid_fights_a_granary_and_a_win_brings_its_grain()
        {
            Player.LogIn();
            OpenTheGranaries();
            int raids = Loot.FightFactionData.NowAttNum;
            int grain = Loot.FightFactionData.FoodNum;
            Assert.True(raids > 0);
            // the raids left count against the day's limit (WorldBossConfig row 3), the server's
            Assert.Equal(5, raids + global::Tests.Home.Home.Player.State<GameServer.UnionHandlers.Granary>().Used);
            Assert.Equal(raids.ToString(), Device.Find("RobGranary/MainContainer/MainMap/RightButton/OccupyTimes").GetComponent<UILabel>().text);
            Assert.Contains(Loot.FightData[0].Name, Device.Find("RobGranary/MainContainer/MainMap/Icon0/Name").GetComponent<UILabel>().text);
            Assert.Equal("Granary Raids", Device.Find("RobGranary/CurrencyLayer(Clone)/Title").GetComponent<UILabel>().text);

            Assert.True(Device.Click("RobGranary/MainContainer/MainMap/Icon0"));
            Assert.True(Game.RunUntil(() => Game.Window("PlayerInfoPanel") != null));
            Assert.True(Device.Click("PlayerInfoPanel/Layer/ConfirmBtn"));
            bool won = Fight.RunToTheResult();
            // the rival's portrait, the target's icon
            Assert.Equal(Config.instance.GetRoleIconInId(Loot.FightData[0].RoleIcon), Device.Find("FightPanel/Container/TopLayer/RivalInfo/Icon").GetComponent<UISprite>().spriteName);
            Assert.True(Game.RunUntil(() => Loot.FightFactionData.FoodNum != grain || !won, 30f));
            Assert.Equal(won, Loot.FightFactionData.FoodNum > grain);
            Fight.Leave();
            Assert.True(Game.RunUntil(() => Game.Window("RobGranary") != null));
            Assert.Equal(raids - 1, Loot.FightFactionData.NowAttNum);

            // won, the granary is marked, its preview shows three times its grain and the window raids it no more (tip 40209)
            Assert.True(won);
            Assert.NotNull(Device.Find("RobGranary/MainContainer/MainMap/Icon0/IsWin"));
            Assert.True(Device.Click("RobGranary/MainContainer/MainMap/Icon0"));
            Assert.True(Game.RunUntil(() => Game.Window("PlayerInfoPanel") != null));
            Assert.Equal("Grain: " + 3 * Loot.FightData[0].LootFoodNum, Device.Find("PlayerInfoPanel/Layer/RightInfoLayer/RobGrade").GetComponent<UILabel>().text);
            Assert.True(Device.Click("PlayerInfoPanel/Layer/ConfirmBtn"));
            Assert.True(Game.RunUntil(() => Player.TipShown(40209)));
            Assert.Equal(raids - 1, Loot.FightFactionData.NowAttNum);
            Assert.True(Device.Click("PlayerInfoPanel/Layer/CancelBtn"));

            // the list's second and third won on the server too (the list sent again marks them), its fourth won brings the next list
            var granary = global::Tests.Home.Home.Player.State<GameServer.UnionHandlers.Granary>();
            granary.Won.AddRange(new[] { Loot.FightData[1].RoleID, Loot.FightData[2].RoleID });
            Assert.True(Game.RunUntil(() => { Loot.ROOTSYSTEM_CS_REQ_ROBGRAINLIST(); return Loot.FightData.FindAll(t => t.IsWin).Count == 3; }, 30f));
            int next = Loot.FightData[3].RoleID + 1;
            Assert.True(Device.Click("RobGranary/MainContainer/MainMap/Icon3"));
            Assert.True(Game.RunUntil(() => Game.Window("PlayerInfoPanel") != null));
            Assert.True(Device.Click("PlayerInfoPanel/Layer/ConfirmBtn"));
            Assert.True(Fight.RunToTheResult());
            Fight.Leave();
            Assert.True(Game.RunUntil(() => Game.Window("RobGranary") != null && Loot.FightData[0].RoleID == next, 30f));
            Assert.Null(Device.Find("RobGranary/MainContainer/MainMap/Icon0/IsWin"));
            Assert.EndsWith("Granary " + (next - 800000), Device.Find("RobGranary/MainContainer/MainMap/Icon0/Name").GetComponent<UILabel>().text);
            UIManager.Instance().CloseAll();
        }

        /// <summary>The achievement window lists the RobAchieve rows, the rank reward window the RobReward rows, and the grain rank the role's place and each role's alliance.</summary>
        [Fact]
        public void The_achievement_and_rank_windows_list_their_rows()
        {
            Player.LogIn();
            OpenTheGranaries();
            Assert.True(Device.Click("RobGranary/MainContainer/BoxBtn/BtnReward"));
            Assert.True(Game.RunUntil(() => Game.Window("RobAchivePanel") != null));
            Assert.Equal("Hold 2000 grain", Device.Find("RobAchivePanel/MainContainer/Control/ScrollView/warp/2/QuestName").GetComponent<UILabel>().text);
            Assert.True(Device.Click("RobAchivePanel/MainContainer/CloseBtn"));
            Assert.True(Device.Click("RobGranary/MainContainer/BoxBtn/BtnRankReward"));
            Assert.True(Game.RunUntil(() => Game.Window("RobRankPanel") != null));
            Assert.Equal("Fourth to tenth", Device.Find("RobRankPanel/RankingAward/ScrollView/WrapContent/2/Grand").GetComponent<UILabel>().text);
            Assert.True(Device.Click("RobRankPanel/BG/Close_Button"));
            Assert.True(Device.Click("RobGranary/MainContainer/BoxBtn/BtnRank"));
            Assert.True(Game.RunUntil(() => Game.Window("CommonRankPanel") != null && Loot.FightFactionData.NowRank > 0));
            Assert.EndsWith(":" + Loot.FightFactionData.NowRank, Device.Find("CommonRankPanel/MyRankData").GetComponent<UILabel>().text);
            // each row names its role's alliance: Dara's Northwind
            int dara = MonoSingleton<PvpDataManager>.instance.RankList_LootFood.FindIndex(r => r.RoleName == "Dara");
            Assert.Equal("Northwind", Device.Find("CommonRankPanel/RankingList/ScrollView/Wrap/" + dara + "/LeagueName").GetComponent<UILabel>().text);
            UIManager.Instance().CloseAll();
        }

        /// <summary>
        /// With the day's free refreshes used, the refresh button, confirmed, brings other targets
        /// for the diamonds its label shows (price 22 past the free ones), taken on the server.
        /// </summary>
        [Fact]
        public void Other_targets_are_bought_for_the_refresh_price_once_the_free_ones_are_used()
        {
            const string refresh = "RobGranary/MainContainer/MainMap/RightButton/";
            Player.LogIn();
            GameServer.UnionHandlers.Granary granary = global::Tests.Home.Home.Player.State<GameServer.UnionHandlers.Granary>();
            var held = global::Tests.Home.Home.Player.State<GameServer.HeroesState>();
            granary.Refreshes = Loot.FightFactionData.FreeNum;
            OpenTheGranaries();
            Assert.True(Game.RunUntil(() => { Loot.ROOTSYSTEM_CS_REQ_ROBGRAINLIST(); return Loot.FightFactionData.NowRefreshNum == 0; }, 30f));
            int price = int.Parse(Device.Find(refresh + "Diamond").GetComponent<UILabel>().text);
            int diamonds = held.Diamond;
            string target = Loot.FightData[0].Name;

            Assert.True(Device.Click(refresh + "ExchangeBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("PopupsPanel") != null));
            Assert.True(Device.Click("PopupsPanel/RightBtn"));
            Assert.True(Game.RunUntil(() => Loot.FightData.Count == 4 && Loot.FightData[0].Name != target, 30f));
            Assert.Equal(diamonds - price, held.Diamond);
            Assert.Contains(Loot.FightData[0].Name, Device.Find("RobGranary/MainContainer/MainMap/Icon0/Name").GetComponent<UILabel>().text);
            Assert.Equal(MonoSingleton<ShopUIManage>.instance.GetBuyPrice(ShopID.refreshrRobbery, 1).ToString(), Device.Find(refresh + "Diamond").GetComponent<UILabel>().text);
            granary.Refreshes = 0;
            UIManager.Instance().CloseAll();
        }

        /// <summary>
        /// The first achievement, its grain held, is taken from its window once: its goods given, its
        /// row marked done; a second take (the next one's grain not held) is refused.
        /// </summary>
        [Fact]
        public void An_achievement_is_taken_once_its_grain_is_held()
        {
            const string first = "RobAchivePanel/MainContainer/Control/ScrollView/warp/0/";
            Player.LogIn();
            GameServer.UnionHandlers.Granary granary = global::Tests.Home.Home.Player.State<GameServer.UnionHandlers.Granary>();
            var held = global::Tests.Home.Home.Player.State<GameServer.HeroesState>();
            var row = Config.instance.GetRow(Config.Table.RobAchieve, 1);
            int grain = granary.Grain;
            granary.Grain = row.GetProperty<int>(PID.Num);
            granary.Achieved = 0;
            OpenTheGranaries();
            Assert.True(Device.Click("RobGranary/MainContainer/BoxBtn/BtnReward"));
            // its state asked again until the request's cooldown lets it go (a test before may have asked)
            Assert.True(Game.RunUntil(() => { Loot.ROOTSYSTEM_CS_REQ_ROBGRAINAWARDINFO(); return Game.Window("RobAchivePanel") != null && Device.Find(first + "QuestStatus/BtnGet") != null; }, 30f));
            Assert.Equal(row.GetProperty<string>(PID.Description), Device.Find(first + "QuestName").GetComponent<UILabel>().text);

            int[] gold = row.GetProperty<System.Collections.Generic.List<int[]>>(PID.Reward)[0];
            int gold0 = held.Gold;
            Assert.True(Device.Click(first + "QuestStatus/BtnGet"));
            Assert.True(Game.RunUntil(() => Loot.AchieveData.Find(a => a.Id == 1).IsGet && MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold == gold0 + gold[1], 30f));
            Assert.Equal(gold0 + gold[1], held.Gold);
            Loot.ROOTSYSTEM_CS_REQ_ROBGRAINAWARD(1);
            Game.Frames(30);
            Assert.Equal(gold0 + gold[1], held.Gold);
            Assert.Equal(1, granary.Achieved);

            granary.Grain = grain;
            granary.Achieved = 0;
            UIManager.Instance().CloseAll();
        }

        [Fact]
        public void With_every_raid_used_a_target_opens_no_raid()
        {
            Player.LogIn();
            OpenTheGranaries();
            var list = new HeroEraProto.RetRobGrainListMsg { my_grain_num = Loot.FightFactionData.FoodNum, att_num = Loot.FightFactionData.AttNum, start_time = 1, end_time = int.MaxValue };
            list.grain_list.Add(new HeroEraProto.RobGrainUnitMsg { object_id = 800001, object_name = "Granary 1", object_lev = 2, object_icon = 1, num = 200 });
            PackageHandler.Do(cmd.CmdRootType.CMD_ROOT_ACTIVITY, (cmd.CmdMainType)43, new ProtobufCommand(new MessageHead(30, 43), list));
            Assert.Equal(0, Loot.FightFactionData.NowAttNum);

            Assert.True(Device.Click("RobGranary/MainContainer/MainMap/Icon0"));
            Game.Frames(5);
            Assert.Null(Game.Window("PlayerInfoPanel"));
        }
    }
}
