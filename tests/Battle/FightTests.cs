using System.Collections.Generic;
using System.Linq;
using com.zalvevex.conquer.model.helper;
using Race;
using UnityEngine;
using Xunit;
using Device = Start.Device;

namespace Tests.Battle
{
    /// <summary>
    /// A fight as the game joins it: a guide level chosen on the level map, the fight scene's battle started with its
    /// windows, and the player loop running it frame by frame to its end; a bare engine replaying
    /// it from its seed (as the fight window's skip does) ends the same.
    /// </summary>
    public class FightTests
    {
        const string Map = "JL_LevelChoose/Layer/ScrollView/UIWrapContent/Map/NormalLevelBtn_";

        /// <summary>A level of the first chapter (a guide level shows its tutorial fight's name) fought from the main screen's level button to its result window.</summary>
        static GeMain FightLevel(int index, string guideName = null)
        {
            global::Tests.Union.Player.FirstPage();
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/FirstPage/LevelBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_LevelChoose") != null));
            Game.Frames(1);   // the map's last buttons go at the frame's end
            Transform name = Device.Find(Map + index).transform.Find("Name");
            Assert.Equal(guideName != null, name.gameObject.activeSelf);
            if (guideName != null)
            {
                Assert.Equal(guideName, name.GetComponent<UILabel>().text);
            }
            Assert.True(Device.Click(Map + index));
            Assert.True(Game.RunUntil(() => Game.Window("JL_FightPrepare") != null));
            Assert.True(Device.Click("JL_FightPrepare/Panel/ConfirmBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("FightPanel") != null, 30f));
            GeMain main = JL_FightScene.instance.GetGeMain;
            if (guideName != null)
            {
                // its story line, shown as the fight starts; its mask covers the screen, so the tap on the
                // drummers' battle skill button (which gives the battle a command) lands on it too
                Assert.True(Game.RunUntil(() => TheLine() != null));
                Assert.True(Game.RunUntil(() => Device.Find("FightPanel/Container/BottomLayer/InfantryTargetBtn") != null));
                Assert.True(Device.Click("FightPanel/Container/BottomLayer/InfantryTargetBtn"));
                Assert.Null(TheLine());
                Assert.Contains(main.CommandList, command => command.cmdType == BeCommandType.BattileSkill && command.BattleIndex == 0);
            }
            Assert.True(RunTheFight(main));
            Assert.True(Game.RunUntil(() => Game.Window("FightResultPanel") != null, 30f));
            return main;
        }

        /// <summary>
        /// The tutorial fight, as the level map's guide level (chapter_map Type 2, named after
        /// Newly_Fight 2) starts it once the levels before it are passed.
        /// </summary>
        static GeMain FightToItsEnd()
        {
            global::Tests.Home.Home.LogIn();
            LevelDataManager levels = MonoSingleton<LevelDataManager>.instance;
            if (!levels.CheckPassLevel(102))
            {
                // locked until the level before it is passed: its click says so
                global::Tests.Union.Player.FirstPage();
                Assert.True(Device.Click("MainPanel/BottomFunctionModel/FirstPage/LevelBtn"));
                Assert.True(Game.RunUntil(() => Game.Window("JL_LevelChoose") != null));
                Game.Frames(1);
                Assert.True(Device.Click(Map + 2));
                Assert.Equal("Pass the level before this one first", Device.Find("UIManager/UITipText/Label").GetComponent<UILabel>().text);
                Assert.True(Device.Click("JL_LevelChoose/Layer/CloseBtn"));
            }
            for (int i = 0; i < 2; i++)
            {
                if (!levels.CheckPassLevel(101 + i))
                {
                    Assert.True(FightLevel(i).IsWin);
                    LeaveTheFight();
                }
            }
            Assert.Equal(103, levels.CurrentMaxLevelId);
            GeMain main = FightLevel(2, "Drums at the border");
            Assert.Equal(RaceType.TeacherFight, NoSingleton<BeRaceData>.Instance().Race_Type);
            Assert.Contains(main.m_akCampMy[0].UnitList.Cast<BeUnit>(), unit => unit != null && unit.IsWuJiang && unit.TypeID == 11);
            return main;
        }

        const string Line = "JL_StroyPanel/Stroy/Mask";

        /// <summary>The guide fight's story line if one shows (its speaker and text under it), else null.</summary>
        static Transform TheLine()
        {
            GameObject panel = Game.Window("JL_StroyPanel");
            Transform line = panel == null ? null : panel.transform.Find("Stroy");
            return line != null && line.gameObject.activeSelf ? line : null;
        }

        /// <summary>The fight run to its end, each story line tapped as it shows; whether it ended.</summary>
        static bool RunTheFight(GeMain main)
        {
            return Game.RunUntil(() =>
            {
                if (TheLine() != null)
                {
                    Assert.True(Device.Click(Line));
                }
                return main.GameIsOver;
            }, 60f);
        }

        /// <summary>Back to the main scene by the result window's confirm button after a win.</summary>
        static void LeaveTheFight()
        {
            Assert.True(Game.RunUntil(() => Device.Find("FightResultPanel/UIPanel/VictoryLayer/Layer/BtnConfirm") != null));
            Assert.True(Device.Click("FightResultPanel/UIPanel/VictoryLayer/Layer/BtnConfirm"));
            Assert.True(Game.RunUntil(() => Game.Window("MainPanel") != null && !NoSingleton<BeRaceData>.Instance().IsInFighting && GameObject.Find("FightScene") == null && Game.Window("FightPanel") == null, 30f));
        }

        [Fact]
        public void ATutorialFightRunsInThePlayerLoopUntilOneSideWinsAndItsReplayEndsAlike()
        {
            GeMain main = FightToItsEnd();
            Assert.True(main.RoundGameNum > 1);
            Assert.True(main.IsWin);   // my captain's army is the stronger one
            Assert.True(Game.RunUntil(() => MonoSingleton<LevelDataManager>.instance.CheckPassLevel(103)));

            // the fight window's skip replays the fight in a bare engine from its seed and commands
            Assert.True(NoSingleton<BeRaceData>.Instance().InitDataFromNewGuide(2));
            BeMain replay = new BeMain();
            replay.FightModel = main.FightModel;
            replay.Initialize(main.GetRandom().GetSeed());
            replay.ActiveCommand = new List<BeCommand>(main.CommandList);
            replay.StartTime = main.StartTime;
            replay.MyBattleState = new List<int>(main.MyBattleState);
            replay.UpdateMyBattleSkillInitState();
            for (int i = 0; i < 20000 && !replay.GameIsOver; i++)
            {
                replay.Update(replay.FreamTime);
            }
            Assert.Equal(main.FrameCount, replay.FrameCount);
            Assert.Equal(main.IsWin, replay.IsWin);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(main.m_akCampMy[i].GetTeamCurHp(), replay.m_akCampMy[i].GetTeamCurHp());
                Assert.Equal(main.m_akCampEnemy[i].GetTeamCurHp(), replay.m_akCampEnemy[i].GetTeamCurHp());
            }
            LeaveTheFight();

            // the guide list marks the tutorial fight passed with its guide level
            OpenTheGuideList();
            Assert.True(Device.Find("GuideFightPanel/ScrollView/warp/Item (1)").transform.Find("Pass").gameObject.activeSelf);
            Assert.True(Device.Click("GuideFightPanel/CloseBtn"));
        }

        /// <summary>The formation's guide list, from the level choice.</summary>
        static void OpenTheGuideList()
        {
            global::Tests.Union.Player.FirstPage();
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/FirstPage/LevelBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_LevelChoose") != null));
            Assert.True(Device.Click("JL_LevelChoose/BtnFormation"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_Formation") != null));
            Assert.True(Device.Click("JL_Formation/MainContainer/BtnGuide"));
            Assert.True(Game.RunUntil(() => Game.Window("GuideFightPanel") != null));
            Game.Frames(1);
        }

        /// <summary>
        /// A level's fight with no series tip (each lane's soldiers of its series), then its statistics:
        /// each of my units with its damage and its share of my side's in percent.
        /// </summary>
        [Fact]
        public void AFightsStatisticsListEachUnitWithItsDamageAndShare()
        {
            global::Tests.Home.Home.LogIn();
            GeMain main = FightLevel(0);
            Assert.Null(Game.Window("PopupsPanel"));
            Assert.True(Device.Click("FightResultPanel/UIPanel/BtnFightDate"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_FightDate") != null));
            float share = 0;
            foreach (Transform row in Device.Find("JL_FightDate/Left/ScrollView/UIWrapContent").transform)
            {
                if (row.gameObject.activeSelf)
                {
                    StatiticsData unit = main.m_kFightStatiticsData.MyStatiticsData.Values.First(x => x.Name == row.Find("Name").GetComponent<UILabel>().text);
                    Assert.Equal(unit.AttackDamage.ToString(), row.Find("Data/Attack/Value").GetComponent<UILabel>().text);
                    share += float.Parse(row.Find("Data/Attack/Percentage").GetComponent<UILabel>().text.TrimEnd('%'));
                }
            }
            Assert.InRange(share, 99.5f, 100.5f);
            Assert.True(Device.Click("JL_FightDate/Close_Button"));
            LeaveTheFight();
        }

        [Fact]
        public void APassedLevelIsSweptOnceFromItsPrepareWindow()
        {
            global::Tests.Home.Home.LogIn();
            LevelEntity level = TheFirstLevelPassed();
            int remain = level.RemainChanllengeTimes;
            int energy = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Energy;
            int gold = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold;
            OpenTheFirstLevel();
            // its reward preview: the reward row's good, the role's experience and the gold
            Assert.Equal(new[] { "Item_510001", "HBIcon_Prestige", "HBIcon_Gold" }, Device.Find("JL_FightPrepare/Panel/BottomPanel/ScrollView/WrapContent").transform.Cast<Transform>()
                .Where(row => row.gameObject.activeSelf).Select(row => row.GetComponent<UISprite>().spriteName));

            Assert.True(Device.Click("JL_FightPrepare/Panel/CleanOneBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_Sweep") != null));
            Assert.Equal(remain - 1, level.RemainChanllengeTimes);
            Assert.True(Game.RunUntil(() => MonoSingleton<CPlayerDataManger>.instance.AttributeData.Energy == energy - level.EnergyCost));
            Assert.True(Game.RunUntil(() => MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold == gold + 100));   // the level's reward gold
            Assert.True(Device.Click("JL_Sweep/Panel/CloseBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_Sweep") == null));
            Assert.True(Device.Click("JL_FightPrepare/Panel/CloseBtn"));
            Assert.True(Device.Click("JL_LevelChoose/Layer/CloseBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_LevelChoose") == null && Game.Window("JL_FightPrepare") == null));
        }

        /// <summary>A sweep again from the sweep window lists that sweep's goods alone: the totals count one sweep, not the ones before.</summary>
        [Fact]
        public void ASweepAgainFromTheSweepWindowTotalsItsOwnGoods()
        {
            global::Tests.Home.Home.LogIn();
            LevelEntity level = TheFirstLevelPassed();
            GameServer.Player player = global::Tests.Home.Home.Player;
            int fights = level.RemainChanllengeTimes;
            player.State<GameServer.BattleHandlers.LevelState>().Remain[101] = level.RemainChanllengeTimes = 2;   // two fights left
            OpenTheFirstLevel();
            Assert.True(Device.Click("JL_FightPrepare/Panel/CleanOneBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_Sweep") != null && level.RemainChanllengeTimes == 1 && SweepDone()));
            Assert.True(Device.Click("JL_Sweep/Panel/SweepOne"));
            Assert.True(Game.RunUntil(() => level.RemainChanllengeTimes == 0 && SweepDone()));
            Assert.Equal(new[] { "1", "50", "100" }, Device.Find("JL_Sweep/Panel/BottomPanel/ScrollView/Grid").transform.Cast<Transform>()
                .Select(cell => cell.Find("Label").GetComponent<UILabel>().text));
            Assert.True(Device.Click("JL_Sweep/Panel/CloseBtn"));
            Assert.True(Device.Click("JL_FightPrepare/Panel/CloseBtn"));
            Assert.True(Device.Click("JL_LevelChoose/Layer/CloseBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_LevelChoose") == null && Game.Window("JL_FightPrepare") == null));
            player.State<GameServer.BattleHandlers.LevelState>().Remain[101] = level.RemainChanllengeTimes = fights;   // as they were, for the tests after this one
        }

        /// <summary>Whether the sweep window's replay is over: its sweep button takes clicks again.</summary>
        static bool SweepDone()
        {
            return Device.Find("JL_Sweep/Panel/SweepOne/Label").GetComponent<UILabel>().text == "Sweep once";
        }

        /// <summary>The first level, passed (fought and won if it was not).</summary>
        static LevelEntity TheFirstLevelPassed()
        {
            LevelDataManager levels = MonoSingleton<LevelDataManager>.instance;
            if (!levels.CheckPassLevel(101))
            {
                Assert.True(FightLevel(0).IsWin);
                LeaveTheFight();
            }
            return levels.ChapterDataList[0].LevelDataList[0];
        }

        /// <summary>The first level's prepare window, from the main screen's level button and the level map.</summary>
        static void OpenTheFirstLevel()
        {
            global::Tests.Union.Player.FirstPage();
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/FirstPage/LevelBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_LevelChoose") != null));
            Game.Frames(1);
            Assert.True(Device.Click(Map + 0));
            Assert.True(Game.RunUntil(() => Game.Window("JL_FightPrepare") != null));
        }

        /// <summary>
        /// A VIP 0 role with a passed level's fights used up: sweeping it offers more, bought for the
        /// diamonds of price rule 171 up to the VIP row's limit; past it the tip points to the VIP
        /// window and the server refuses a buy. Several sweeps at once name the VIP level that allows them.
        /// </summary>
        [Fact]
        public void A_levels_fights_are_bought_for_their_price_up_to_the_vip_limit()
        {
            global::Tests.Home.Home.LogIn();
            LevelEntity level = TheFirstLevelPassed();
            PlayerAttributeEntity role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            GameServer.Player player = global::Tests.Home.Home.Player;
            int fights = level.RemainChanllengeTimes;
            player.State<GameServer.BattleHandlers.LevelState>().Remain[101] = level.RemainChanllengeTimes = 0;   // the day's fights used
            int limit = role.VipPower.ChapterTimes;
            Assert.True(limit > level.BuyTimes);
            OpenTheFirstLevel();

            string button = "JL_FightPrepare/Panel/CleanOneBtn";
            while (level.BuyTimes < limit)
            {
                int bought = level.BuyTimes, diamonds = role.Diamond, remain = level.RemainChanllengeTimes;
                int price = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(171, bought);
                Assert.True(Device.Click(button));
                Assert.True(Game.RunUntil(() => Game.Window("BuyPanal2") != null));
                Assert.Equal(price.ToString(), Device.Find("BuyPanal2/BG/SellPrice").GetComponent<UILabel>().text);
                Assert.Equal((limit - bought).ToString(), Device.Find("BuyPanal2/BG/MaxNum").GetComponent<UILabel>().text);
                Assert.True(Device.Click("BuyPanal2/BG/ConfirmButton"));
                Assert.True(Game.RunUntil(() => level.BuyTimes == bought + 1 && role.Diamond == diamonds - price, 30f));
                Assert.Equal(remain + 1, level.RemainChanllengeTimes);
                Assert.Equal(diamonds - price, player.State<GameServer.HeroesState>().Diamond);
                button = "JL_FightPrepare/Panel/ShopBtn";
            }
            Assert.True(Device.Click(button));
            Assert.True(Game.RunUntil(() => Game.Window("PopupsPanel") != null));
            Assert.Null(Game.Window("BuyPanal2"));
            Assert.Equal(Config.instance.GetTipsTextById(37169), Device.Find("PopupsPanel/Content").GetComponent<UILabel>().text);
            Assert.True(Device.Click("PopupsPanel/LeftBtn"));
            int held = role.Diamond, remainNow = level.RemainChanllengeTimes;
            MonoSingleton<LevelDataManager>.instance.ROOTFB_CS_FB_BUYNUM(level.ChapterId, level.LevelId, 1);   // a buy past the limit sent all the same
            Game.Frames(30);
            Assert.Equal(held, player.State<GameServer.HeroesState>().Diamond);
            Assert.Equal(remainNow, player.State<GameServer.BattleHandlers.LevelState>().RemainOf(101));

            Assert.True(Device.Click("JL_FightPrepare/Panel/CleanMoreBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("PopupsPanel") != null));
            Assert.Equal(string.Format(Config.instance.GetTipsTextById(37170), 1), Device.Find("PopupsPanel/Content").GetComponent<UILabel>().text);
            Assert.True(Device.Click("PopupsPanel/LeftBtn"));
            Assert.True(Device.Click("JL_FightPrepare/Panel/CloseBtn"));
            Assert.True(Device.Click("JL_LevelChoose/Layer/CloseBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_LevelChoose") == null && Game.Window("JL_FightPrepare") == null));
            player.State<GameServer.BattleHandlers.LevelState>().Remain[101] = level.RemainChanllengeTimes = fights;   // as they were, for the tests after this one
        }

        /// <summary>
        /// Levels won in the map's order (the guide level once the others are passed) give their
        /// chapter_map rewards, shown in the result window, until the role goes a level up, to 5 at
        /// least (three won levels take a new role there): the level-up window opens, the player
        /// info shows the server's level and experience, the page button opens the second page and the
        /// Market (opened at level 3) the arena.
        /// </summary>
        [Fact]
        public void WonLevelsGiveTheirRewardsUntilTheRoleLevelsUpAndTheSecondPageOpens()
        {
            global::Tests.Home.Home.LogIn();
            LevelDataManager levels = MonoSingleton<LevelDataManager>.instance;
            PlayerAttributeEntity role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            int start = role.Level;
            for (int fights = 0; role.Level <= start || role.Level < 5; fights++)
            {
                Assert.True(fights < 3);
                int index = !levels.CheckPassLevel(101) ? 0 : !levels.CheckPassLevel(102) ? 1 : 2;
                int gold = role.Gold, level = role.Level;
                Assert.True(FightLevel(index, index == 2 ? "Drums at the border" : null).IsWin);
                Assert.True(Game.RunUntil(() => role.Gold == gold + Config.Instance.GetColumn<int>(Config.Table.chapter_map, 101 + index, PID.Reward_Gold)));
                Assert.Equal(3, Device.Find("FightResultPanel/UIPanel/VictoryLayer/Layer/ItemList").transform.childCount);   // experience, gold, a good
                if (role.Level > level)
                {
                    Assert.Equal(role.Level.ToString(), Device.Find("RoleUpgrade/BoxLeft/LevelLabel").GetComponent<UILabel>().text);
                    // its notes: the systems the level opens and those coming (Upgrade_Prompt_Index), the Arena's at level 10 last
                    Transform[] notes = Device.Find("RoleUpgrade/ScrollView/WrapContent").transform.Cast<Transform>().Where(row => row.gameObject.activeSelf).ToArray();
                    Assert.Equal(role.Level == 2 ? 2 : 1, notes.Length);
                    Assert.Equal("Arena", notes.Last().Find("Name").GetComponent<UILabel>().text);
                    Assert.Equal("10", notes.Last().Find("Lock").GetComponent<UILabel>().text);
                }
                LeaveTheFight();
            }
            GameServer.Player player = global::Tests.Home.Home.Player;
            Assert.True(Device.Click("MainPanel/RoleInfo/Icon"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_PlayerInfo") != null));
            Assert.Equal(player.Level.ToString(), Device.Find("JL_PlayerInfo/BG/LV").GetComponent<UILabel>().text);
            Assert.Equal(player.Exp + "/" + Config.Instance.GetColumn<int>(Config.Table.LeaguePrestige, player.Level, PID.LevelUpPrestige), Device.Find("JL_PlayerInfo/BG/EXP_Slide/EXP").GetComponent<UILabel>().text);
            Assert.True(Device.Click("JL_PlayerInfo/BG/CloseButton"));
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/PagBtn"));
            Assert.NotNull(Device.Find("MainPanel/BottomFunctionModel/SecondPage"));
            // the Market opens at its level 3 in the same session, not on entering anew: its tap opens the arena
            Assert.True(Device.Click("JL_MainScene/Map/Build_3"));
            Assert.True(Game.RunUntil(() => Game.Window("ArenaPanel") != null));
            global::Tests.Home.Home.BackToMain();
        }

        /// <summary>
        /// The guide list's first fight (TeacherFightGuide, its Fight_Guide rows numbered apart from a guide
        /// level's): each story line shows at its round and lane with its speaker, the fight goes on
        /// without a blow until the line is tapped; the result shows without a server reply, then the
        /// list opens again.
        /// </summary>
        [Fact]
        public void ATutorialFightFromTheFormationsGuideListWaitsOnEachStoryLineUntilTappedAndEndsInItsResult()
        {
            global::Tests.Home.Home.LogIn();
            global::Tests.Union.Player.FirstPage();
            OpenTheGuideList();
            Assert.Equal("Border skirmish", Device.Find("GuideFightPanel/ScrollView/warp/Item/Name").GetComponent<UILabel>().text);
            Assert.True(Device.Click("GuideFightPanel/ScrollView/warp/Item"));
            Assert.True(Game.RunUntil(() => Game.Window("FightPanel") != null, 30f));
            GeMain main = JL_FightScene.instance.GetGeMain;
            Assert.True(Game.RunUntil(() => TheLine() != null));
            Assert.Equal(1, main.RoundGameNum);   // the infantry's line, before the first blow
            Assert.Equal("Captain", TheLine().Find("Name").GetComponent<UILabel>().text);
            Assert.Equal(Config.Instance.GetTextById(56002), TheLine().Find("Label").GetComponent<UILabel>().text);
            TheLaneWaits(main);
            TapTheLine(main, 0);
            Assert.True(Game.RunUntil(() => TheLine() != null, 60f));
            Assert.Equal(2, main.RoundGameNum);   // the bowmen's, at its round: their lane of round 1 went on
            Assert.Equal(Config.Instance.GetTextById(56004), TheLine().Find("Label").GetComponent<UILabel>().text);
            TheLaneWaits(main);
            TapTheLine(main, 1);
            Assert.True(RunTheFight(main));
            Assert.True(Game.RunUntil(() => Game.Window("FightResultPanel") != null, 30f));
            LeaveTheFight();
            Assert.True(Game.RunUntil(() => Game.Window("GuideFightPanel") != null));
            Assert.True(Device.Click("GuideFightPanel/CloseBtn"));
        }

        /// <summary>Frames go on while a line shows, and no lane begins nor any team loses hp.</summary>
        static void TheLaneWaits(GeMain main)
        {
            float[] hp = TeamsHp(main);
            int[] lanes = LanesBegun(main);
            int frame = main.FrameCount;
            Assert.True(Game.RunUntil(() => main.FrameCount > frame + 60));
            Assert.Equal(hp, TeamsHp(main));
            Assert.Equal(lanes, LanesBegun(main));
            Assert.NotNull(TheLine());
        }

        /// <summary>The line tapped away: the lane that waited on it (0 infantry, 1 bowmen, 2 cavalry) begins, and no other.</summary>
        static void TapTheLine(GeMain main, int lane)
        {
            int[] lanes = LanesBegun(main);
            Assert.True(Device.Click(Line));
            Assert.Null(TheLine());
            lanes[lane]++;
            Assert.True(Game.RunUntil(() => LanesBegun(main)[lane] == lanes[lane]));
            Assert.Equal(lanes, LanesBegun(main));
        }

        static int[] LanesBegun(GeMain main)
        {
            return new[] { main.BuBingRoundNum, main.BowManRoundNum, main.CavalryRoundNum };
        }

        static float[] TeamsHp(GeMain main)
        {
            return Enumerable.Range(0, 3).SelectMany(i => new[] { main.m_akCampMy[i].GetTeamCurHp(), main.m_akCampEnemy[i].GetTeamCurHp() }).ToArray();
        }

        /// <summary>
        /// The bowmen's line marked End lets the cavalry of its round begin at once, though the row
        /// it leads to is that cavalry's line; unmarked, the cavalry waits on it. (The guide list's
        /// first fight with these rows in place of its own.)
        /// </summary>
        [Fact]
        public void ABowmensLineMarkedEndLetsTheCavalryOfItsRoundBeginWithoutItsLine()
        {
            global::Tests.Home.Home.LogIn();
            Dictionary<int, Property> rows = Config.Instance.GetTable(Config.Table.Fight_Guide);
            var shipped = new Dictionary<int, Property>(rows);
            rows[100001] = GuideRow(1, 2, 100002, 0, 56004);
            rows[100002] = GuideRow(1, 3, 100003, 0, 56003);
            rows[100003] = GuideRow(2, 2, 100004, 1, 56004);
            rows[100004] = GuideRow(2, 3, 0, 0, 56002);
            try
            {
                OpenTheGuideList();
                Assert.True(Device.Click("GuideFightPanel/ScrollView/warp/Item"));
                Assert.True(Game.RunUntil(() => Game.Window("FightPanel") != null, 30f));
                GeMain main = JL_FightScene.instance.GetGeMain;
                var seen = new List<string>();
                Assert.True(Game.RunUntil(() =>
                {
                    if (TheLine() != null)
                    {
                        seen.Add(main.RoundGameNum + " " + TheLine().Find("Label").GetComponent<UILabel>().text);
                        Assert.True(Device.Click(Line));
                    }
                    return main.GameIsOver;
                }, 60f));
                Assert.True(main.RoundGameNum > 2);
                Assert.Equal(new[] { 56004, 56003, 56004 }.Select((id, i) => (i < 2 ? 1 : 2) + " " + Config.Instance.GetTextById(id)), seen);
                LeaveTheFight();
                Assert.True(Game.RunUntil(() => Game.Window("GuideFightPanel") != null));
                Assert.True(Device.Click("GuideFightPanel/CloseBtn"));
            }
            finally
            {
                rows.Clear();
                foreach (var row in shipped)
                {
                    rows.Add(row.Key, row.Value);
                }
            }
        }

        /// <summary>
        /// A guard of the main map's wall on a model the pool gives back with its navigation agent (as
        /// the patrol window gives its generals' back) walks to its first corner, where its patrol begins.
        /// </summary>
        [Fact]
        public void AGuardOnAPooledModelWalksToItsFirstCorner()
        {
            global::Tests.Home.Home.LogIn();
            Model.Spawn(270003, null, GamePoolType.ShowModel, model =>
            {
                model.gameObject.AddComponent<NavMeshAgent>();
                ResourceMgr.Instance.DespawnByPool(model.gameObject, GamePoolType.ShowModel);
            });
            Transform wall = JL_MainScene.instance.transform.Find("MainScene_GVG");
            SiegeRole guard = new SiegeEnemyTeamOne(270003, wall, new Vector3(10, 0, 0), Vector3.zero, wall.Find("EnemyBowTarge"));
            guard.LoadModel();
            Vector3 corner = JL_MainScene.instance.transform.Find("Map/Build_17/A").position;
            try
            {
                Assert.True(Game.RunUntil(() =>
                {
                    guard.UpdateData(com.zalvevex.conquer.serverdata.PlayerState.StatePatrol);
                    return Vector3.Distance(corner, guard.PlayerModel.position) <= 0.7f;
                }));
            }
            finally
            {
                Object.Destroy(guard.PlayerModel.gameObject);
            }
        }

        static Property GuideRow(int round, int lane, int next, int end, int word)
        {
            return new Property(new Dictionary<PID, string> { { PID.Rounds, round.ToString() }, { PID.Array, lane.ToString() }, { PID.Next, next.ToString() }, { PID.End, end.ToString() }, { PID.NPCName, "56001" }, { PID.Word, word.ToString() } });
        }

        const string DrumsButton = "FightPanel/Container/BottomLayer/InfantryTargetBtn";

        /// <summary>The drums tutorial fight from the guide list, started with its drummers' battle skill button.</summary>
        static GeMain FightTheDrums()
        {
            global::Tests.Union.Player.FirstPage();
            OpenTheGuideList();
            Assert.True(Device.Click("GuideFightPanel/ScrollView/warp/Item (1)"));
            Assert.True(Game.RunUntil(() => Game.Window("FightPanel") != null && Device.Find(DrumsButton) != null, 30f));
            return JL_FightScene.instance.GetGeMain;
        }

        static void EndTheDrums(GeMain main)
        {
            Assert.True(RunTheFight(main));
            LeaveTheFight();
            Assert.True(Game.RunUntil(() => Game.Window("GuideFightPanel") != null));
            Assert.True(Device.Click("GuideFightPanel/CloseBtn"));
        }

        /// <summary>
        /// The drummers' attack state switched (at least once) until closed: the next fight starts
        /// with it closed, and so does one after the player info's account switch and logging in again
        /// (which keeps the levels passed).
        /// </summary>
        [Fact]
        public void AnAttackStateSwitchedInAFightIsTheOneTheNextFightsStartWithAlsoAfterLoggingInAgain()
        {
            global::Tests.Home.Home.LogIn();
            GeMain main = FightTheDrums();
            do
            {
                int frame = main.FrameCount;
                Assert.True(Device.Click(DrumsButton));
                Assert.True(Game.RunUntil(() => main.FrameCount > frame + 1));   // the battle has taken the switch
            } while (MonoSingleton<CPlayerDataManger>.instance.AttributeData.SkillList[0] != (int)BeOpenState.Close);
            EndTheDrums(main);

            main = FightTheDrums();
            Assert.Equal("battle_JiNeng_BZJ_ZhuZ", Device.Find(DrumsButton + "/Button").GetComponent<UISprite>().spriteName);
            EndTheDrums(main);

            int[] levels = { 101, 102, 103 };
            int[] passed = levels.Where(MonoSingleton<LevelDataManager>.instance.CheckPassLevel).ToArray();
            Game.SwitchAccount();
            global::Tests.Home.Home.LogIn();
            Assert.True(Game.RunUntil(() => passed.SequenceEqual(levels.Where(MonoSingleton<LevelDataManager>.instance.CheckPassLevel)), 30f));   // the levels passed before stay passed (once the login's level list is in)
            main = FightTheDrums();
            Assert.Equal("battle_JiNeng_BZJ_ZhuZ", Device.Find(DrumsButton + "/Button").GetComponent<UISprite>().spriteName);
            EndTheDrums(main);
        }
    }
}
