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
        /// The damage button lists the alliance's members by their damage to the bosses (the role's
        /// as the server holds it, and its own row); a reset rule the leader picks on the reset panel
        /// is the one the dungeon shows when it opens again.
        /// </summary>
        [Fact]
        public void The_damage_rank_lists_the_members_and_the_leaders_reset_rule_holds()
        {
            AllianceTests.Founded();
            var union = MonoSingleton<UnionDataManager>.instance;
            Assert.True(Device.Click("MainPanel/TopFunctionModel/ActivityHallBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("ActivityHallPanel") != null && union.IsOpenActive()));
            UIManager.Instance().CloseWindow(WinID.ActivityHallPanel);
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/SecondPage/UnionBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") != null));
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/MainContainer/BtnMain/BtnUnionEctype"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionEctype") != null && union.NowUnionLevelData.AttNum > 0, 30f));

            int damage = global::Tests.Home.Home.Player.State<GameServer.UnionHandlers.Dungeon>().Damage.Values.Sum();
            Assert.True(Device.Click("UnionEctype/BG/CombatGain/CombatGainBtn"));
            Assert.True(Game.RunUntil(() => union.RankList.Count == AllianceTests.League.LeagueMemberList.Count && union.RankList.Any(r => r.Name == global::Tests.Home.Home.RoleName && r.Damage == damage), 30f));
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
        }
    }
}
