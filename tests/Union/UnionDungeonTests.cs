using System.Linq;
using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>
    /// The alliance dungeon, from the alliance window's dungeon button, while the activity hall
    /// (opened from the main window) shows it running: the window opens on its first level and
    /// the day's attacks.
    /// </summary>
    public class UnionDungeonTests
    {
        [Fact]
        public void The_dungeon_opens_while_its_activity_runs()
        {
            AllianceTests.Founded();
            Assert.True(Device.Click("MainPanel/TopFunctionModel/ActivityHallBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("ActivityHallPanel") != null));
            Assert.True(MonoSingleton<UnionDataManager>.instance.IsOpenActive());
            UIManager.Instance().CloseWindow(WinID.ActivityHallPanel);

            Assert.True(Device.Click("MainPanel/BottomFunctionModel/SecondPage/UnionBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") != null));
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/MainContainer/BtnMain/BtnUnionEctype"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionEctype") != null, 30f));
            Assert.Equal(1, MonoSingleton<UnionDataManager>.instance.UnionLevelDataArr.GetLength(0));
            Assert.True(Game.RunUntil(() => MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.AttNum == 3, 30f));
            Assert.Equal(0, MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.Id);
            Player.LogIn();
        }

        /// <summary>
        /// An attack on the first boss (its icon on the level, then the level panel's start button)
        /// fights it in the battle engine, and the fight's damage reaches the server: the boss's
        /// health that the dungeon shows next is lower by it, and the attack's and kill's rewards
        /// are given; the killed boss shows its killer, and its chest gives a box once.
        /// </summary>
        [Fact]
        public void An_attack_fights_the_boss_and_its_damage_lowers_the_boss_health()
        {
            AllianceTests.Founded();
            var union = MonoSingleton<UnionDataManager>.instance;
            Assert.True(Device.Click("MainPanel/TopFunctionModel/ActivityHallBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("ActivityHallPanel") != null && union.IsOpenActive()));
            UIManager.Instance().CloseWindow(WinID.ActivityHallPanel);
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/SecondPage/UnionBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") != null));
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/MainContainer/BtnMain/BtnUnionEctype"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionEctype") != null && union.NowUnionLevelData.AttNum == 3, 30f));
            int hp = union.UnionLevelDataArr[0, 0].BossNowHP;
            Assert.True(hp > 0);
            GameServer.Player me = global::Tests.Home.Home.Player;
            int gold = me.State<GameServer.HeroesState>().Gold, exp = me.Exp, level = me.Level;

            Assert.True(Device.Click("UnionEctype/Layer/ScrollView/UIWrapContent/Level/Boss1"));
            Assert.True(Device.Click("UnionEctype/LevelInfoPanel/Layer/StartBtn"));
            Fight.RunToTheResult();
            Fight.Leave();

            union.ROOTSYSTEM_CS_QEQ_FACIONT_FB_INFO();
            Assert.True(Game.RunUntil(() => union.UnionLevelDataArr[0, 0].BossNowHP < hp, 30f));
            Assert.Equal(2, union.NowUnionLevelData.AttNum);
            // the attack's reward (InstanceAchieve Join_Reward: 10 gold), and the kill's (50 gold, 5 prestige) when it killed the boss
            bool killed = union.UnionLevelDataArr[0, 0].BossNowHP <= 0;
            Assert.True(Game.RunUntil(() => MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold == gold + (killed ? 60 : 10), 30f));
            Assert.True(!killed || me.Exp > exp || me.Level > level);

            // the kill names its killer, and its chest gives one box (an InstanceBox row's gold), a second refused
            Assert.True(killed);
            const string Boss1 = "UnionEctype/Layer/ScrollView/UIWrapContent/Level/Boss1/Kill/", Page = "UnionEctype/RewardPreview/ScrollViewDrag/ScrollView/WrapContent/Page/Row1/";
            Assert.True(Game.RunUntil(() => Device.Find(Boss1 + "Name")?.GetComponent<UILabel>().text == global::Tests.Home.Home.RoleName, 30f));
            gold = me.State<GameServer.HeroesState>().Gold;
            Assert.True(Device.Click(Boss1 + "Box"));
            Assert.True(Game.RunUntil(() => Device.Find(Page + "Box1/Num/RewardBox") != null, 30f));
            Assert.True(Device.Click(Page + "Box1/Num/RewardBox"));
            Assert.True(Game.RunUntil(() => Device.Find(Page + "Box1/Open/Name")?.GetComponent<UILabel>().text == global::Tests.Home.Home.RoleName, 30f));
            int box = me.State<GameServer.HeroesState>().Gold - gold;
            Assert.Contains(box, new[] { 100, 200, 300, 400 });
            Assert.True(Device.Click(Page + "Box2/Num/RewardBox"));
            Game.Frames(30);
            Assert.Equal(gold + box, me.State<GameServer.HeroesState>().Gold);
            Assert.NotNull(Device.Find(Page + "Box2/Num/RewardBox"));
            Player.LogIn();
        }

        /// <summary>
        /// The damage button lists the alliance's members (Emil, Faye and Gus let in) by their damage
        /// to the bosses, a row each (the role's as the server holds it, and its own row); a reset rule
        /// the leader picks on the reset panel is the one the dungeon shows when it opens again.
        /// </summary>
        [Fact]
        public void The_damage_rank_lists_the_members_and_the_leaders_reset_rule_holds()
        {
            AllianceTests.Refounded();
            AllianceTests.OpenManage();
            foreach (string name in new[] { "Emil", "Faye", "Gus" }) AllianceTests.LetIn(name);
            Player.LogIn();
            var union = MonoSingleton<UnionDataManager>.instance;
            Open();
            Assert.True(union.NowUnionLevelData.AttNum > 0);

            int damage = global::Tests.Home.Home.Player.State<GameServer.UnionHandlers.Dungeon>().Damage.Values.Sum();
            Assert.True(Device.Click("UnionEctype/BG/CombatGain/CombatGainBtn"));
            Assert.True(Game.RunUntil(() => union.RankList.Count == 4 && union.RankList.Any(r => r.Name == global::Tests.Home.Home.RoleName && r.Damage == damage), 30f));
            for (int i = 0; i < union.RankList.Count; i++)
            {
                Assert.Equal(union.RankList[i].Name, Device.Find("UnionEctype/Damage_ranking/ScrollView/Warp/" + i + "/Name").GetComponent<UILabel>().text);
            }
            Assert.Equal(damage.ToString(), Device.Find("UnionEctype/Damage_ranking/rank_Me/Damage").GetComponent<UILabel>().text);

            int rule = 1 - union.NowUnionLevelData.Reset_Nums;
            Assert.True(Device.Click("UnionEctype/BG/Reset/ResetBtn"));
            Assert.True(Device.Click("UnionEctype/LevelRecharge/Layer/" + (rule == 1 ? "Right" : "Left") + "/Btn"));
            Assert.True(Device.Click("UnionEctype/LevelRecharge/CloseBtn"));
            Assert.True(Game.RunUntil(() => union.NowUnionLevelData.Reset_Nums == rule, 30f));
            Assert.True(Device.Click("UnionEctype/Layer/CloseBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionEctype") == null));
            Game.Frames(60);    // (the dungeon's request waits out its cooldown)
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/MainContainer/BtnMain/BtnUnionEctype"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionEctype") != null && union.NowUnionLevelData.Reset_Nums == rule, 30f));
            Player.LogIn();
            AllianceTests.Refounded();
        }

        const string Level = "UnionEctype/Layer/ScrollView/UIWrapContent/Level/";

        /// <summary>
        /// A VIP 0 role's level, from a fresh dungeon: three bosses fall to the day's three attacks,
        /// one more is bought for price rule 230's diamonds (a second past the VIP row's
        /// InstanceLimit refused with its tip, nothing taken), the fourth falls to it; the level
        /// shows passed, and the reward window's row takes its InstanceAchieve Reward once (marked
        /// taken then, and when the window opens again; a second take sent is refused).
        /// </summary>
        [Fact]
        public void A_bought_attack_fells_the_fourth_boss_and_the_passed_level_gives_its_reward_once()
        {
            AllianceTests.Founded();
            var dungeon = NewDungeon();
            var union = MonoSingleton<UnionDataManager>.instance;
            var role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            var held = global::Tests.Home.Home.Player.State<GameServer.HeroesState>();
            Open();
            Assert.Equal(3, union.NowUnionLevelData.AttNum);
            Assert.Equal(0, role.VipLevel);
            for (int boss = 1; boss <= 3; boss++) Attack(boss);
            Assert.True(Game.RunUntil(() => union.NowUnionLevelData.AttNum == 0, 30f));

            int diamonds = held.Diamond = role.Diamond = 300, price = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(230, 0);
            Assert.True(Device.Click("UnionEctype/BG/OccupyTimes/PlusBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("PopupsPanel") != null));
            Assert.Contains(price.ToString(), Device.Find("PopupsPanel/Content").GetComponent<UILabel>().text);
            Assert.True(Device.Click("PopupsPanel/RightBtn"));
            Assert.True(Game.RunUntil(() => union.NowUnionLevelData.AttNum == 1 && union.NowUnionLevelData.BuyAttNum == 1 && role.Diamond == diamonds - price, 30f));
            Assert.Equal(diamonds - price, held.Diamond);
            Player.TipsGone();
            Assert.True(Device.Click("UnionEctype/BG/OccupyTimes/PlusBtn"));
            Assert.True(Game.RunUntil(() => Player.TipShown(1113)));
            Game.Frames(30);
            Assert.Equal(1, dungeon.Bought);
            Assert.Equal(diamonds - price, held.Diamond);

            Attack(4);
            Assert.True(Game.RunUntil(() => Device.Find(Level + "Finished") != null && union.NowUnionLevelData.Max_Level == 2, 30f));
            const string Row = "UnionEctypeReward/MainContainer/Control/ScrollView/warp/0/";
            int gold = held.Gold, shown = role.Gold;
            Assert.True(Device.Click("UnionEctype/BG/Reward/RewardBtn"));
            Assert.True(Game.RunUntil(() => Device.Find(Row + "PassCustom") != null, 30f));
            Assert.True(Device.Click(Row + "QuestStatus/BtnGet"));
            Assert.True(Game.RunUntil(() => Device.Find(Row + "QuestStatus/Finish") != null && role.Gold == shown + 100, 30f));
            Assert.Null(Device.Find(Row + "QuestStatus/BtnGet"));
            union.ROOTSYSTEM_CS_QEQ_FACIONT_FB_GETAWARD(1, 1, 0, 0);
            Game.Frames(30);
            Assert.Equal(gold + 100, held.Gold);
            UIManager.Instance().CloseAll();
            Player.LogIn();
            Open();
            Assert.True(Device.Click("UnionEctype/BG/Reward/RewardBtn"));
            Assert.True(Game.RunUntil(() => Device.Find(Row + "QuestStatus/Finish") != null, 30f));
            Assert.Null(Device.Find(Row + "QuestStatus/BtnGet"));
            NewDungeon();
            Player.LogIn();
            Game.Frames(60);    // a next test's dungeon info not within the cooldown of this one's
        }

        /// <summary>On a new day the day's attacks come back, and the buys start anew.</summary>
        [Fact]
        public void A_new_day_gives_the_attacks_back()
        {
            AllianceTests.Founded();
            var dungeon = NewDungeon();
            dungeon.Used = 4;
            dungeon.Bought = 1;
            dungeon.Day = System.DateTime.Today.AddDays(-1);
            Open();
            Assert.Equal(3, MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.AttNum);
            Assert.Equal(0, MonoSingleton<UnionDataManager>.instance.NowUnionLevelData.BuyAttNum);
            Player.LogIn();
        }

        /// <summary>The role's dungeon on the server as a new one (each test's attacks and kills its own).</summary>
        static GameServer.UnionHandlers.Dungeon NewDungeon()
        {
            var dungeon = global::Tests.Home.Home.Player.State<GameServer.UnionHandlers.Dungeon>();
            dungeon.Damage.Clear();
            dungeon.Killers.Clear();
            dungeon.Boxes.Clear();
            dungeon.Used = dungeon.Bought = dungeon.Taken = 0;
            return dungeon;
        }

        /// <summary>The dungeon window, from the alliance window while the activity hall shows it running, its info answered.</summary>
        static void Open()
        {
            var union = MonoSingleton<UnionDataManager>.instance;
            Assert.True(Device.Click("MainPanel/TopFunctionModel/ActivityHallBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("ActivityHallPanel") != null && union.IsOpenActive()));
            UIManager.Instance().CloseWindow(WinID.ActivityHallPanel);
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/SecondPage/UnionBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") != null));
            union.NowUnionLevelData.AttNum = -1;
            Game.Frames(60);    // the dungeon's info is asked at most once in a second and a half
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/MainContainer/BtnMain/BtnUnionEctype"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionEctype") != null && union.NowUnionLevelData.AttNum >= 0, 30f));
        }

        /// <summary>A boss attacked from its icon and the level panel's start button, its fight run and left: the boss killed.</summary>
        static void Attack(int boss)
        {
            Assert.True(Device.Click(Level + "Boss" + boss));
            Assert.True(Device.Click("UnionEctype/LevelInfoPanel/Layer/StartBtn"));
            Fight.RunToTheResult();
            Fight.Leave();
            Assert.True(Game.RunUntil(() => Device.Find(Level + "Boss" + boss + "/Kill") != null, 30f));
        }
    }
}
