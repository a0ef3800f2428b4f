using System;
using System.Linq;
using HeroEraProto;
using Start;
using UnityEngine;
using Xunit;
using static Tests.Heroes.WindowTests;

namespace Tests.Heroes
{
    /// <summary>
    /// Rewards by the day: the seven-day login (ActivityDataManage), its days' states as the
    /// server's replies set them; the activities, gifts, trees and quests as a player takes them.
    /// </summary>
    public class ActivityTests : IDisposable
    {
        public ActivityTests()
        {
            Lord.Start();
        }

        /// <summary>The server's clock put back to now and the clock zone as it was for the tests after these, and the seven-day days asked again at the activity window's next opening.</summary>
        public void Dispose()
        {
            MonoSingleton<CGameTimer>.instance.SyncServerTime((DateTime.UtcNow - CGameTimer.ORIGINTIME).TotalSeconds);
            Zone(zone);
            MonoSingleton<ActivityDataManage>.instance.IsAskSevenData = false;
        }

        static readonly string zone = Environment.GetEnvironmentVariable("TZ");

        /// <summary>The local clock (of the device and of the server, one process here) put in that clock zone; the client's clock set again.</summary>
        static void Zone(string name)
        {
            Environment.SetEnvironmentVariable("TZ", name);
            TimeZoneInfo.ClearCachedData();
            MonoSingleton<C_GameTimer>.instance.InitDateTime((DateTime.UtcNow - CGameTimer.ORIGINTIME).TotalSeconds);
        }

        static int Gold
        {
            get { return MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold; }
        }

        [Fact]
        public void The_seven_day_login_reward_and_the_first_days_task_are_taken_and_day_2s_on_another_day()
        {
            Lord.LogIn();
            const string gift = "GiftPanel/MainContainer/";
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/ActiveBtn", () => Game.Window("GiftPanel") != null));
            // (day 1's button is taken once the days' states came in, the reply to the login's asking)
            string day1 = null;
            Assert.True(Lord.Click(Row(gift + "BoxLeft/ScrollView/TabList", "TabName", "Seven-Day"), () => (day1 = Row(gift + "BoxRight/ScrollView/Warp", "QuestName", "Day 1")) != null && Device.Find(day1 + "/Btn").GetComponent<UISprite>().spriteName == "BUT_01", 60f));
            // a row for each of its seven days
            Assert.All(Enumerable.Range(1, 7), day => Assert.NotNull(Row(gift + "BoxRight/ScrollView/Warp", "QuestName", "Day " + day)));
            // day 1's SevenDays_Login row: 1000 gold
            int gold = Gold;
            Assert.True(Lord.Click(day1 + "/Btn", () => Lord.State.SevenDaysFetched == 1, 60f));
            Assert.True(Game.RunUntil(() => Gold == gold + 1000));
            Device.Click(gift + "BtnClose");

            // the seven-day window's day 1 task (logged in on day 1): its 1000 gold
            const string task = "SevenDaysPanel/MainContainer/BG/BoxRight1/ScrollView/Warp/0";
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/SevenBtn", () => Game.Window("SevenDaysPanel") != null));
            Assert.True(Game.RunUntil(() => Text(task + "/DESC") == "Log in on day 1" && Shown(task, "Btn"), 60f));
            Assert.True(Lord.Click(task + "/Btn", () => Lord.State.TasksTaken.Contains(1001), 60f));
            Assert.True(Game.RunUntil(() => Gold == gold + 2000 && Shown(task, "Finish"), 60f));

            // another day (the clock zone of UTC+14, or of UTC-12 while UTC+14's is still today), the
            // account switched and logged in again: day 2's row (a Supply Crate) is taken
            Zone(DateTime.UtcNow.AddHours(14).Date > DateTime.Today ? "Etc/GMT-14" : "Etc/GMT+12");
            LogInAgain();
            int crates = MonoSingleton<BagDataManager>.instance.GetPropNum(510001);
            string day2 = null;
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/ActiveBtn", () => (day2 = Row(gift + "BoxRight/ScrollView/Warp", "QuestName", "Day 2")) != null && Device.Find(day2 + "/Btn").GetComponent<UISprite>().spriteName == "BUT_01", 60f));
            Assert.True(Lord.Click(day2 + "/Btn", () => Lord.State.SevenDaysFetched == 2, 60f));
            Assert.True(Game.RunUntil(() => MonoSingleton<BagDataManager>.instance.GetPropNum(510001) == crates + 1));
            // today again, for the tests after
            Zone(zone);
            LogInAgain();
        }

        /// <summary>The account switched from the role's window, and the role logged in again.</summary>
        static void LogInAgain()
        {
            Game.SwitchAccount();
            Lord.LogIn();
        }

        [Fact]
        public void An_achievement_is_listed_and_taken_and_the_next_of_its_chain_follows()
        {
            Lord.LogIn();
            const string list = "QuestPanel/MainContainer/Control/Achievement/AchievementList/ScrollView/warp";
            const string strip = "MainPanel/MainTask/ScrollView/Grid/0";
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            // the main panel's task strip shows it done, and its row opens the quests
            Assert.True(Game.RunUntil(() => Device.Find(strip) != null && Text(strip + "/TaskDESC") == "Reach lord level 1" && Shown(strip, "Sprite"), 60f));
            Assert.True(Lord.Click(strip, () => Game.Window("QuestPanel") != null));
            Assert.True(Lord.Click("QuestPanel/MainContainer/TabTop/TabAchievement", () => Row(list, "QuestName", "level 1") != null && Shown(Row(list, "QuestName", "level 1"), "QuestStatus/BtnGet"), 60f));
            int diamonds = lord.Diamond;
            Assert.True(Lord.Click(Row(list, "QuestName", "level 1") + "/QuestStatus/BtnGet", () => Lord.State.TasksTaken.Contains(201001), 60f));
            // its 20 diamonds; then "level 10", under way at the lord's level
            Assert.True(Game.RunUntil(() => lord.Diamond == diamonds + 20 && Row(list, "QuestName", "level 10") != null, 60f));
            Assert.Equal("5/10", Text(Row(list, "QuestName", "level 10") + "/Progress"));
            Assert.True(Game.RunUntil(() => Text(strip + "/TaskDESC") == "Reach lord level 10" && Text(strip + "/Progress") == "5/10"));
        }

        [Fact]
        public void The_holiday_window_shows_its_days_and_signs_the_first_once_a_day()
        {
            Lord.LogIn();
            const string days = "HolidayPanel/MainContainer/BoxRight/GameObject/ScrollView/Warp";
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/HolidayBtn", () => Row(days, "QuestName", "Day 3") != null, 60f));
            // day 1 (Holiday_Login 1): 2000 gold and 10 diamonds
            int gold = Gold;
            Assert.True(Lord.Click(Row(days, "QuestName", "Day 1") + "/Btn", () => Lord.State.HolidayDays == 1, 60f));
            Assert.True(Game.RunUntil(() => Gold == gold + 2000 && Shown(Row(days, "QuestName", "Day 1"), "Finish")));
            Device.Click(Row(days, "QuestName", "Day 2") + "/Btn");
            Game.Frames(60);
            Assert.Equal(1, Lord.State.HolidayDays);
        }

        [Fact]
        public void The_activity_hall_shows_its_four_activities_named_with_their_help()
        {
            Lord.LogIn();
            const string cells = "ActivityHallPanel/RoomContainer/ScrollView/WrapUnion/Generals";
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/ActivityHallBtn", () => Game.Window("ActivityHallPanel") != null));
            var names = Enumerable.Range(1, 4).Select(i => Device.Find(cells + i + "/Name").GetComponent<UISprite>().spriteName).OrderBy(n => n);
            Assert.Equal(new[] { "ActivityName_Country", "ActivityName_Rob", "ActivityName_UnionEctype", "ActivityName_WorldBoss" }, names);
            Assert.NotEqual("", Text(cells + "4/DESC"));
            Assert.True(Lord.Click(cells + "4/HelpBtn", () => Game.Window("QuestionPanel") != null));
            Assert.NotEqual("", Text("QuestionPanel/BG/ScrollView/Content"));
        }

        [Fact]
        public void The_reward_questions_are_answered_and_their_teams_reward_taken_once()
        {
            Lord.LogIn();
            const string answer = "RewardQuestions/MainContainer/Acontent1/BoxContent";
            Assert.True(Game.RunUntil(() => Shown("MainPanel/TopFunctionModel", "RewardQuestionBtn"), 60f));
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/RewardQuestionBtn", () => Game.Window("RewardQuestions") != null));
            // both questions of team 1 answered (the first answer is right; a second tap in the
            // right answer's pause skips no question), then its reward taken
            Device.Click(answer);
            Assert.True(Lord.Click(answer, () => Text("RewardQuestions/MainContainer/BoxQuestions/Qcontent").Contains("heroes"), 30f));
            Device.Click(answer);
            Game.Frames(30);
            int gold = Gold;
            Assert.True(Lord.Click("RewardQuestions/AnswerEnd/BG/ReceiveButton", () => Lord.State.QuestionTeam == 2, 60f));
            Assert.True(Game.RunUntil(() => Gold == gold + 1000 && !Shown("MainPanel/TopFunctionModel", "RewardQuestionBtn"), 60f));
        }

        [Fact]
        public void The_mystery_tree_is_opened_from_its_building_and_a_fruit_picked_and_recorded()
        {
            Lord.LogIn();
            const string tree = "MysteryTreePanel/";
            var home = Lord.Player.State<GameServer.HomeHandlers.HomeState>();
            Device.Click("JL_MainScene/Map/Build_7");
            Assert.True(Game.RunUntil(() => Game.Window("MysteryTreePanel") != null));
            Assert.True(Lord.Click(tree + "OpenSystem/OpenBtn", () => !MonoSingleton<MysteryTreeDataManage>.instance.IsShowOpanPanal && Shown(tree + "MainContainer/FruitList", "fruit2"), 60f));
            Assert.Equal(3, home.Fruits.Count);
            // a fruit picked (ripe: grown MysteryTreeStage 1's 30 minutes): its MysteryTree row's 1000 gold and 10 a minute grown, a new one planted, the pick recorded
            int gold = Gold;
            Assert.True(Lord.Click(tree + "MainContainer/FruitList/fruit0", () => Shown("MysteryTreePanel", "FruitInfo2")));
            Assert.True(Lord.Click(tree + "FruitInfo2/PickButton", () => home.Picks == 1, 60f));
            Assert.True(Game.RunUntil(() => Gold == gold + 1300));
            Assert.True(Lord.Click(tree + "MainContainer/BoxRight/FunctionButton", () => Game.Window("RecordPanel") != null));
            Assert.True(Game.RunUntil(() => Device.Find("RecordPanel/MainContainer/ScrollView/Warp/0") != null && Text("RecordPanel/MainContainer/ScrollView/Warp/0").Contains("Gold Fruit"), 60f));
        }

        [Fact]
        public void A_bubble_hit_in_archery_counts_for_its_rewards_and_rank()
        {
            Lord.LogIn();
            const string shoot = "GiftPanel/MainContainer/BoxRight/Shoot/";
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/ActiveBtn", () => Game.Window("GiftPanel") != null));
            Assert.True(Lord.Click(Row("GiftPanel/MainContainer/BoxLeft/ScrollView/TabList", "TabName", "Archery"), () => Shown("GiftPanel/MainContainer/BoxRight", "Shoot")));
            Assert.True(Lord.Click(shoot + "RecruitBtn", () => Game.Window("ActivityShoot") != null));
            // shots until one meets a bubble: the arrows taken, the hit and its score kept
            Assert.True(Game.RunUntil(() => { Device.Click("ActivityShoot/BoxTrigger"); Game.Frames(30); return Lord.State.ShootHits > 0; }, 60f));
            Assert.True(Game.RunUntil(() => MonoSingleton<ActivityDataManage>.instance.ShootNum == Lord.State.ShootHits));   // the client's count of hits comes back too
            Assert.True(Lord.State.ShootScore > 0 && Lord.State.ShootFree < 10);
            Assert.True(Lord.Click("ActivityShoot/CloseBtn", () => Game.Window("GiftPanel") != null));
            int gold = Gold;
            Assert.True(Lord.Click(Row(shoot + "Task/ScrollView/Warp", "QuestName", "Hit a bubble") + "/Btn", () => Lord.State.ShootStagesTaken == 1, 60f));
            Assert.True(Game.RunUntil(() => Gold == gold + 1000));
            Assert.True(Lord.Click(shoot + "RankBtn", () => Game.Window("RewardRankPanel") != null));
            const string rank = "RewardRankPanel/RankingList/ScrollView/Wrap/0/PrestigeValue";
            Assert.True(Game.RunUntil(() => Device.Find(rank) != null && Text(rank) == Lord.State.ShootScore.ToString(), 60f));
        }

        [Fact]
        public void The_idle_reward_is_taken_from_the_bulletin_for_the_minutes_idle()
        {
            Lord.LogIn();
            // ten minutes more idle, on the server's clock and the client's, to the half minute: whole
            // minutes count, reckoned by the window on opening and by the server on taking
            int idle = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() - Lord.State.StandbySince, more = 600 + (90 - idle % 60) % 60;
            Lord.State.StandbySince -= more;
            MonoSingleton<CGameTimer>.instance.SyncServerTime(MonoSingleton<CGameTimer>.instance.ServerUtcTime + more);
            Assert.True(Lord.Click("JL_MainScene/Map/Build_18", () => Game.Window("JL_MainBulletinInFo") != null));
            Assert.True(Lord.Click("JL_MainBulletinInFo/BG/ShowRewardsButton", () => Game.Window("JL_UIStandbyReward") != null));
            // wildmap's 120 and wild_reward_add's 100 gold a minute, 10% more
            int gold = Gold, total = int.Parse(Text("JL_UIStandbyReward/BG/Content4/Gold"));
            Assert.True(total >= 2420);
            Assert.True(Lord.Click("JL_UIStandbyReward/BG/GetRewardsButton", () => Gold == gold + total, 60f));
        }

        [Fact]
        public void A_dig_with_a_shovel_finds_its_gold_and_is_recorded_and_ranked()
        {
            Lord.LogIn();
            const string dig = "GiftPanel/MainContainer/BoxRight/WaBao/main/";
            // (the dig's info, asked at the opening behind the window's other requests, is asked again
            // after a dig at most once in 1.5 s of its last asking: the opening's answer is waited for,
            // then those 1.5 s; an asking before the opening is as long past)
            bool answered = false;
            CSystemEventManager.EventCallBack answer = () => answered = true;
            Game.Frames(45);
            CSystemEventManager.AddEventListener(ESystemEventType.UpdateWaBaoRankData, answer);
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/ActiveBtn", () => Game.Window("GiftPanel") != null));
            Assert.True(Lord.Click(Row("GiftPanel/MainContainer/BoxLeft/ScrollView/TabList", "TabName", "Treasure Dig"), () => Shown("GiftPanel/MainContainer/BoxRight", "WaBao")));
            Assert.True(Game.RunUntil(() => answered, 60f));
            CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateWaBaoRankData, answer);
            Game.Frames(45);
            // an Iron Shovel: its row's 300 gold found, its quality (1) scored, the dig recorded
            int gold = Gold, score = Lord.State.DigScore + 1;
            Assert.True(Lord.Click(dig + "ConfirmBtn", () => Gold == gold + 300 && Lord.State.DigScore == score, 60f));
            Assert.True(Game.RunUntil(() => Text(dig + "BoxRank/RankList/me/Point") == score.ToString() && Text(dig + "WarpScrollView/Warp/0/Name2").Contains("Iron Shovel"), 60f));
            Assert.True(Lord.Click(dig + "RankBtn", () => Game.Window("RewardRankPanel") != null));
            const string rank = "RewardRankPanel/RankingList/ScrollView/Wrap/0/PrestigeValue";
            Assert.True(Game.RunUntil(() => Device.Find(rank) != null && Text(rank) == score.ToString(), 60f));
        }

        /// <summary>The server's clock at noon of 5 March 2026 (UTC).</summary>
        static void FifthOfMarch()
        {
            MonoSingleton<CGameTimer>.instance.SyncServerTime((new DateTime(2026, 3, 5, 12, 0, 0, DateTimeKind.Utc) - CGameTimer.ORIGINTIME).TotalSeconds);
        }

        [Fact]
        public void ClaimTheSevenDayLoginReward()
        {
            FifthOfMarch();
            var activities = MonoSingleton<ActivityDataManage>.instance;
            Server.Sends(30, 5, new SevenDayPresntInfoReturn { if_fetch = false, total_fetch_day = 2 });
            var days = activities.ActivityDataDic[ActiveType.Active_3];
            // Today's (day 3) first, then the locked days, then the claimed ones.
            Assert.Equal(new[] { 3, 4, 5, 6, 7, 1, 2 }, days.Select(d => d.ID).ToArray());
            Assert.Equal(new[] { 1, 2, 2, 2, 2, 0, 0 }, days.Select(d => d.SevenActive).ToArray());
            Assert.True(days.Single(d => d.ID == 1).IsGet);

            Server.Sends(30, 6, new SevenDayFetchReturn { retcode = 0, total_fetch_day = 3 });
            Assert.Equal(0, days.Single(d => d.ID == 3).SevenActive);
            Assert.DoesNotContain(days, d => d.SevenActive == 1);
        }
    }
}
