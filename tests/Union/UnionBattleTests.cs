using System.Linq;
using GameServer;
using Xunit;
using Device = Start.Device;
using RankType = com.zalvevex.conquer.model.RankType;

namespace Tests.Union
{
    /// <summary>
    /// The alliance war, from the alliance window's battle button: before the war opens the
    /// preparation window shows the time left, the rank reward of the role's place is taken
    /// once, an office appointed and dismissed, and the score ranks list each alliance and member; once it opens its enter button opens the battle window, whose bar's rewards list each
    /// rank's goods, an empty stronghold taken
    /// uses an occupation, scores for the alliance and shows in its own cell, whole, and is left again.
    /// </summary>
    public class UnionBattleTests
    {
        static LeagueFightDatamanage War
        {
            get { return MonoSingleton<LeagueFightDatamanage>.instance; }
        }

        [Fact]
        public void The_war_opens_on_time_and_a_taken_stronghold_scores()
        {
            int opensIn = UnionHandlers.WarOpensIn;
            try
            {
                UnionHandlers.WarOpensIn = 3600;
                AllianceTests.Founded();
                Assert.True(Device.Click("MainPanel/BottomFunctionModel/SecondPage/UnionBtn"));
                Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") != null));
                Game.Frames(46);    // (the entry's request waits out its cooldown since an earlier test's entry)
                Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/MainContainer/BtnMain/BtnUnionBattle"));
                Assert.True(Game.RunUntil(() => Game.Window("UnionPreparPanel") != null, 30f));
                Assert.Equal(0, War.IsOpenLeagueFight);
                Assert.InRange(War.OpenLeagueFightTime, 1, 3600);

                // the role's rank reward: the goods of its place's row reach the bag
                Assert.True(Game.RunUntil(() => War.LeagueRankData_My.RankLv > 0, 30f));
                int[] reward = War.GetGiftReward(2, War.LeagueRankData_My.RankLv)[0];
                long held = MonoSingleton<BagDataManager>.instance.GetPropNum(reward[0]);
                string mine = "UnionBattleRewardPanel/MainContainer/GetGift/PerReward/IsGift/";
                Assert.True(Device.Click("UnionPreparPanel/MainContainer/BoxLock/BoxBtn/BtnReward"));
                Assert.True(Game.RunUntil(() => Game.Window("UnionBattleRewardPanel") != null));
                Assert.True(Device.Click(mine + "BtnGet"));
                Assert.True(Game.RunUntil(() => MonoSingleton<BagDataManager>.instance.GetPropNum(reward[0]) == held + reward[1] && Device.Find(mine + "Finish") is UnityEngine.GameObject finish && finish.activeSelf, 30f));
                Assert.True(Device.Click("UnionBattleRewardPanel/CloseBtn"));

                // an office of the war: the offices list's first appointed to the member picked, then dismissed
                const string offices = "UnionPreparPanel/MainContainer/UBAppointmentPanel/", first = offices + "MainContainer/ScrollView/Warp/0/";
                Assert.True(Device.Click("UnionPreparPanel/MainContainer/BoxLock/BoxBtn/BtnRecord"));
                Assert.True(Device.Click(first + "BtnChange"));
                string picked = Label(offices + "Member/ScrollView/Warp/0/MemberInfo/Name");
                Assert.True(Device.Click(offices + "Member/ScrollView/Warp/0"));
                Assert.True(Device.Click(offices + "Member/BtnConfirm"));
                Assert.True(Game.RunUntil(() => Device.Find(first + "BtnDismiss") != null && Label(first + "Player") == picked, 30f));
                Assert.True(Device.Click(first + "BtnDismiss"));
                Assert.True(Game.RunUntil(() => Device.Find(first + "BtnChange") != null && War.AppointmentDataList[0].RoleID < 1, 30f));
                Assert.True(Device.Click(offices + "CloseBtn"));

                // the score rank: the alliances, and by its tab the alliance's members, a row each
                Assert.True(Device.Click("UnionPreparPanel/MainContainer/BoxLock/BoxBtn/BtnRank"));
                Assert.True(Game.RunUntil(() => Game.Window("UBRankPanel") != null && War.LeagueRankDataDic.ContainsKey(RankType.MyLeagueRank), 30f));
                foreach (var type in new[] { RankType.LeagueRank, RankType.MyLeagueRank })
                {
                    Assert.True(Device.Click("UBRankPanel/MainContainer/BtnList/" + (type == RankType.LeagueRank ? "BtnAll" : "BtnUnion")));
                    var ranked = War.LeagueRankDataDic[type];
                    Assert.Contains(ranked, r => r.RankName == (type == RankType.LeagueRank ? AllianceTests.League.MySelfLeagueData.LeagueName : MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name));
                    for (int i = 0; i < ranked.Count; i++)
                    {
                        Assert.Equal(ranked[i].RankName, Label("UBRankPanel/MainContainer/ScoreRank/ScrollView/Warp/" + i + "/Name"));
                    }
                }
                Assert.True(Device.Click("UBRankPanel/CloseBtn"));

                // the war's time comes: the enter button opens the battle
                UnionHandlers.WarOpensIn = 0;
                Game.Frames(46);    // (the entry's request waits out its cooldown, a second and a half since the last entry's)
                Assert.True(Device.Click("UnionPreparPanel/MainContainer/BoxLock/BtnEnter"));
                Assert.True(Game.RunUntil(() => Game.Window("UnionBattlePanel") != null && War.MyFightData.OccupantNum > 0, 30f));
                Assert.Equal(1, War.IsOpenLeagueFight);

                // the war bar's rewards list each rank bracket's goods: the alliance's, then by its tab the player's
                const string rows = "UBRankRewardPanel/MainContainer/ScrollView/Warp/";
                Assert.True(Device.Click("UnionBattlePanel/MainContainer/UBBoxButtom(Clone)/BoxBtn/BtnReward"));
                Assert.True(Game.RunUntil(() => Game.Window("UBRankRewardPanel") != null));
                foreach (int type in new[] { 1, 2 })
                {
                    Assert.True(type == 1 || Device.Click("UBRankRewardPanel/MainContainer/BtnList/BtnMy"));
                    var brackets = War.GetALLGiftReward(type);
                    brackets.Sort((a, b) => a.Rewardleft.CompareTo(b.Rewardleft));
                    Assert.Equal("1", Device.Find(rows + "0/Rank").GetComponent<UILabel>().text);
                    Assert.Equal(brackets[1].Rewardleft + "-" + brackets[1].RewardRight, Device.Find(rows + "1/Rank").GetComponent<UILabel>().text);
                    for (int i = 0; i < brackets.Count; i++)
                    {
                        Assert.Equal("x" + brackets[i].RewardsData[0][1], Device.Find(rows + i + "/RewardList/RewardItem(Clone)/Num").GetComponent<UILabel>().text);
                    }
                }
                Assert.True(Device.Click("UBRankRewardPanel/CloseBtn"));
                Assert.Null(Game.Window("UBRankRewardPanel"));

                // an empty stronghold taken: the city on the map, its first stronghold
                int uses = War.MyFightData.OccupantNum;
                Assert.Equal("Luoyang", Device.Find("UnionBattlePanel/MainContainer/MainPanel/MainMap/City1/Name").GetComponent<UILabel>().text);
                Assert.True(Device.Click("UnionBattlePanel/MainContainer/MainPanel/MainMap/City" + (int)LeagueFightCity.LuoYang));
                Assert.True(Game.RunUntil(() => Game.Window("UBCityPanel") != null && War.GetStrongholdData(LeagueFightCity.LuoYang).Count > 0, 30f));
                Assert.True(Device.Click(Cell + "Stronghold_1"));
                Assert.True(Game.RunUntil(() => War.MyFightData.OccupantNum == uses - 1 && War.LeagueRankData_All.RankScore == 10, 30f));
                LeagueFightData taken = War.GetStrongholdData(LeagueFightCity.LuoYang).Find(d => d.StrongholdID == 1);
                Assert.Equal(MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id, taken.OccupyRoleID);
                Assert.True(Game.RunUntil(() => Device.Find("UBCityPanel/MainContainer/ScrollView/Warp/Stronghold(Clone)/Stronghold_1/Occupy/RoleName") != null));
                Assert.Equal(MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name, Device.Find("UBCityPanel/MainContainer/ScrollView/Warp/Stronghold(Clone)/Stronghold_1/Occupy/RoleName").GetComponent<UILabel>().text);
                Assert.Equal("100%", Device.Find("UBCityPanel/MainContainer/ScrollView/Warp/Stronghold(Clone)/Stronghold_1/Occupy/HP/Value").GetComponent<UILabel>().text);
                Assert.Equal(1, War.MyFightData.HaveCityNum);

                // left: empty again, and no city held
                Assert.True(Device.Click(Cell + "Stronghold_1"));
                Assert.True(Device.Click(Cell + "Stronghold_1/Occupy/BtnSkill/My/Skill_Retreat"));
                Assert.True(Game.RunUntil(() => taken.StrongholdState == 0 && War.MyFightData.HaveCityNum == 0, 30f));
                Player.LogIn();
            }
            finally
            {
                UnionHandlers.WarOpensIn = opensIn;
            }
        }

        static string Label(string path)
        {
            return Device.Find(path).GetComponent<UILabel>().text;
        }

        const string Cell = "UBCityPanel/MainContainer/ScrollView/Warp/Stronghold(Clone)/";

        const string Drive = "UnionBattlePanel/MainContainer/UBBoxButtom(Clone)/BattleSkill/SkillList/Skill2";

        /// <summary>The open war's battle window, from the alliance window of the role's alliance (its leader).</summary>
        static void OpenWar()
        {
            AllianceTests.Founded();
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/SecondPage/UnionBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") != null && AllianceTests.League.MyPos == 1, 30f));
            Game.Frames(46);    // (the entry's request waits out its cooldown since an earlier test's entry)
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/MainContainer/BtnMain/BtnUnionBattle"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionBattlePanel") != null && War.MyFightData.DriveNum > 0, 30f));
        }

        /// <summary>The drive's buy asked and confirmed: the price its question shows.</summary>
        static int BuyDrive()
        {
            int bought = War.MyFightData.BuyDriveNum;
            int price = (int)(Config.instance.GetRow(Config.Table.Appoint, 1).GetProperty<int>(com.zalvevex.conquer.model.helper.PID.Expel) / 100f
                * MonoSingleton<ShopUIManage>.instance.GetBuyPrice((int)EShopID.League_Drive, bought));
            Assert.True(Device.Click(Drive + "/BtnAdd"));
            Assert.True(Game.RunUntil(() => Game.Window("PopupsPanel") != null));
            Assert.Equal(string.Format(Config.instance.GetTipsTextById(39101), price, 999 - bought), Device.Find("PopupsPanel/Content").GetComponent<UILabel>().text);
            Assert.True(Device.Click("PopupsPanel/RightBtn"));
            return price;
        }

        /// <summary>
        /// The leader buys a drive in the war window for price rule 32's diamonds at its rank's
        /// Appoint Expel percent, the next one dearer by the rule's step.
        /// </summary>
        [Fact]
        public void A_drive_is_bought_for_the_price_rules_diamonds_at_the_leaders_percent()
        {
            int opensIn = UnionHandlers.WarOpensIn;
            try
            {
                UnionHandlers.WarOpensIn = 0;
                OpenWar();
                var role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
                for (int step = 0; step < 2; step++)
                {
                    int drives = War.MyFightData.DriveNum, diamonds = role.Diamond;
                    // price rule 32: 20, 10 more a drive bought, 100 at most; the leader's Expel 50%
                    int price = System.Math.Min(20 + 10 * War.MyFightData.BuyDriveNum, 100) / 2;
                    Assert.Equal(price, BuyDrive());
                    Assert.True(Game.RunUntil(() => War.MyFightData.DriveNum == drives + 1 && role.Diamond == diamonds - price, 30f));
                    Assert.Equal(role.Diamond, global::Tests.Home.Home.Player.State<HeroesState>().Diamond);
                    Assert.Equal((drives + 1).ToString(), Device.Find(Drive).GetComponent<UILabel>().text);
                }
                Player.LogIn();
            }
            finally
            {
                UnionHandlers.WarOpensIn = opensIn;
            }
        }

        /// <summary>
        /// A drive's buy is refused past the buys the window offers, and by the server when the role
        /// holds fewer diamonds than its price: neither takes diamonds nor gives a drive.
        /// </summary>
        [Fact]
        public void A_drive_buy_is_refused_past_its_limit_or_the_diamonds_held()
        {
            int opensIn = UnionHandlers.WarOpensIn;
            UnionHandlers.Fighter fighter = null;
            HeroesState held = null;
            int bought = 0, diamonds = 0;
            try
            {
                UnionHandlers.WarOpensIn = 0;
                OpenWar();
                fighter = global::Tests.Home.Home.Player.State<UnionHandlers.Fighter>();
                held = global::Tests.Home.Home.Player.State<HeroesState>();
                bought = fighter.BuyDrive;
                diamonds = held.Diamond;
                int drives = War.MyFightData.DriveNum;
                Player.TipsGone();
                fighter.BuyDrive = 999;
                BuyDrive();
                Assert.True(Game.RunUntil(() => Player.TipShown(1113), 30f));
                Assert.Equal(diamonds, held.Diamond);
                Assert.Equal(999, fighter.BuyDrive);

                // short on the server only: the client holds the dearest price it may ask (the leader's 50% of
                // 100), so its own check lets the buy go whatever the tests before spent
                fighter.BuyDrive = bought;
                held.Diamond = 5;
                MonoSingleton<CPlayerDataManger>.instance.AttributeData.Diamond = 50;
                BuyDrive();
                Assert.True(Game.RunUntil(() => Player.TipShown(37227), 30f));
                Assert.Equal(5, held.Diamond);
                Assert.Equal(bought, fighter.BuyDrive);
                Assert.Equal(drives, War.MyFightData.DriveNum);
                Player.LogIn();
            }
            finally
            {
                UnionHandlers.WarOpensIn = opensIn;
                if (fighter != null)
                {
                    fighter.BuyDrive = bought;
                    held.Diamond = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Diamond = diamonds;
                }
            }
        }


        /// <summary>A city's window from the battle map, its strongholds listed; the stronghold at that position.</summary>
        static LeagueFightData City(int city, int position)
        {
            if (Game.Window("UBCityPanel") != null) Assert.True(Device.Click("UBCityPanel/MainContainer/UnionCityPanel/CurrencyLayer(Clone)/CloseBtn"));
            Assert.True(Game.RunUntil(() => Device.Click("UnionBattlePanel/MainContainer/MainPanel/MainMap/City" + city)));
            Assert.True(Game.RunUntil(() => Game.Window("UBCityPanel") != null && War.GetStrongholdData((LeagueFightCity)city).Count > 0, 30f));
            return War.GetStrongholdData((LeagueFightCity)city).Find(d => d.StrongholdID == position);
        }

        /// <summary>A city whose loaded strongholds are odd in number shows the last one too, alone in its row.</summary>
        [Fact]
        public void The_last_of_an_odd_number_of_strongholds_shows_in_a_row_of_its_own()
        {
            int opensIn = UnionHandlers.WarOpensIn;
            try
            {
                UnionHandlers.WarOpensIn = 0;
                OpenWar();
                City(1, 1);
                var loaded = War.GetStrongholdData(LeagueFightCity.LuoYang);
                loaded.RemoveRange(7, loaded.Count - 7);   // seven loaded
                City(1, 7);
                var rows = Device.Find("UBCityPanel/MainContainer/ScrollView/Warp").transform.Cast<UnityEngine.Transform>().Where(t => t.gameObject.activeSelf).ToList();
                Assert.Equal(4, rows.Count);
                Assert.Single(rows, t => !t.Find("Stronghold_2").gameObject.activeSelf);
                Player.LogIn();
            }
            finally
            {
                UnionHandlers.WarOpensIn = opensIn;
            }
        }

        /// <summary>
        /// In the open war, the stand-in's roles hold their strongholds: Dara of Northwind's (the first
        /// of the second and fourth cities) is set on fire, taken and left, and driven from; Gus's (the
        /// second of the third), let into the role's alliance, is supported. Each uses one of the role's uses.
        /// </summary>
        [Fact]
        public void Another_alliances_stronghold_is_fired_at_taken_and_driven_from_and_an_allys_supported()
        {
            int opensIn = UnionHandlers.WarOpensIn;
            try
            {
                UnionHandlers.WarOpensIn = 0;
                AllianceTests.Founded();
                AllianceTests.OpenManage();
                AllianceTests.LetIn("Gus");
                Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/UnionManagePanel/BtnClose"));
                Game.Frames(46);    // (the entry's request waits out its cooldown since an earlier test's entry)
                Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/MainContainer/BtnMain/BtnUnionBattle"));
                Assert.True(Game.RunUntil(() => Game.Window("UnionBattlePanel") != null && War.MyFightData.FiretNum > 0, 30f));
                int me = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id;

                LeagueFightData dara = City(2, 1);
                Assert.Equal("Dara", dara.OccupyRoleName);
                int fires = War.MyFightData.FiretNum, uses = War.MyFightData.OccupantNum;
                Assert.True(Device.Click(Cell + "Stronghold_1"));
                Assert.True(Device.Click(Cell + "Stronghold_1/Occupy/BtnSkill/Enemy/Skill_Fire"));
                Assert.True(Game.RunUntil(() => War.MyFightData.FiretNum == fires - 1 && dara.StrongholSkill_FireNum == 2, 30f));
                Assert.True(Device.Click(Cell + "Stronghold_1/Occupy/BtnSkill/Enemy/Skill_Occupy"));
                Assert.True(Game.RunUntil(() => dara.OccupyRoleID == me && War.MyFightData.OccupantNum == uses - 1 && War.MyFightData.HaveCityNum == 1, 30f));
                // left (the first click drops the selection the taking left)
                Assert.True(Device.Click(Cell + "Stronghold_1"));
                Assert.True(Device.Click(Cell + "Stronghold_1"));
                Assert.True(Device.Click(Cell + "Stronghold_1/Occupy/BtnSkill/My/Skill_Retreat"));
                Assert.True(Game.RunUntil(() => dara.StrongholdState == 0 && War.MyFightData.HaveCityNum == 0, 30f));

                dara = City(4, 1);
                int drives = War.MyFightData.DriveNum;
                Assert.True(Device.Click(Cell + "Stronghold_1"));
                Assert.True(Device.Click(Cell + "Stronghold_1/Occupy/BtnSkill/Enemy/Skill_Expel"));
                Assert.True(Game.RunUntil(() => dara.StrongholdState == 0 && War.MyFightData.DriveNum == drives - 1, 30f));

                LeagueFightData gus = City(3, 2);
                Assert.Equal("Gus", gus.OccupyRoleName);
                int supports = War.MyFightData.SupportNum;
                Assert.True(Device.Click(Cell + "Stronghold_2"));
                Assert.True(Device.Click(Cell + "Stronghold_2/Occupy/BtnSkill/Enemy/Skill_Support"));
                Assert.True(Game.RunUntil(() => War.MyFightData.SupportNum == supports - 1 && gus.StrongholSkill_HelpNum == 2, 30f));
                Player.LogIn();
                AllianceTests.Refounded();
            }
            finally
            {
                UnionHandlers.WarOpensIn = opensIn;
            }
        }
    }
}
