using Sellelio.Unity.Net.Client;
using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>
    /// Robbing granaries, from the activity hall's entry: the targets come from the server, a raid
    /// (of the day's limit) fights one in the battle engine and its end brings the grain; with no
    /// raids left a target opens no raid.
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
            Assert.True(Game.RunUntil(() => { Loot.ROOTSYSTEM_CS_REQ_ROBGRAINLIST(); return Loot.FightData.Count == 3 && Loot.IsOpenActive; }, 30f));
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
            Assert.True(Game.RunUntil(() => Loot.FightFactionData.FoodNum != grain || !won, 30f));
            Assert.Equal(won, Loot.FightFactionData.FoodNum > grain);
            Fight.Leave();
            Assert.True(Game.RunUntil(() => Game.Window("RobGranary") != null));
            Assert.Equal(raids - 1, Loot.FightFactionData.NowAttNum);
        }

        /// <summary>The achievement window lists the RobAchieve rows, the rank reward window the RobReward rows, and the grain rank the role's place.</summary>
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
