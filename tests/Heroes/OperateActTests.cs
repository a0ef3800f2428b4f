using System.Linq;
using Start;
using UnityEngine;
using Xunit;
using static Tests.Heroes.WindowTests;

namespace Tests.Heroes
{
    /// <summary>
    /// The operate activities window (OperateActPanel) from the main panel's button: its six
    /// activities' tabs, a challenge counting the role's play, the King's list and the lucky slots.
    /// </summary>
    public class OperateActTests
    {
        const string Tabs = "OperateActPanel/MainContainer/BoxLeft/ScrollView/TabList";
        const string Grid = "OperateActPanel/MainContainer/BoxRight/ScrollView/Warp";
        const string Slots = "OperateActPanel/MainContainer/BoxRight/LuckySlots/";

        static void Open(string tab, System.Func<bool> shown)
        {
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/OperateActBtn", () => Game.Window("OperateActPanel") != null));
            Assert.True(Lord.Click(Row(Tabs, "TabName", tab), shown, 30f));
        }

        [Fact]
        public void The_operate_window_lists_its_six_activities_each_tab_showing_its_own_rows()
        {
            Lord.LogIn();
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/OperateActBtn", () => Game.Window("OperateActPanel") != null));
            var tabs = Device.Find(Tabs).transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).ToList();
            Assert.Equal(new[] { "Wheel Challenge", "Arena Challenge", "Ladder Challenge", "Level Challenge", "The King's List", "Lucky Slots" }, tabs.Select(t => t.Find("TabName").GetComponent<UILabel>().text));

            // the level challenge: its own Enbu rows, the tab alone selected
            Assert.True(Lord.Click(Row(Tabs, "TabName", "Level Challenge"), () => Row(Grid, "QuestName", "Pass a level once") != null));
            Assert.Null(Row(Grid, "QuestName", "wheel"));
            Assert.Equal(new[] { "Level Challenge" }, tabs.Where(t => t.GetComponent<UISprite>().spriteName == "BUT_01").Select(t => t.Find("TabName").GetComponent<UILabel>().text));

            // the King's list: each place's rewards, with no count nor claim
            Assert.True(Lord.Click(Row(Tabs, "TabName", "The King's List"), () => Row(Grid, "QuestName", "first on the ladder") != null));
            string king = Row(Grid, "QuestName", "first on the ladder");
            Assert.Equal(new[] { "500", "20000" }, Device.Find(king + "/AwardList").transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.Find("Num").GetComponent<UILabel>().text));
            Assert.NotNull(Row(Grid, "QuestName", "Third"));
            Assert.False(Shown(king, "Btn"));
            Assert.False(Shown(king, "Num"));

            // the lucky slots: their board in the rows' place
            Assert.True(Lord.Click(Row(Tabs, "TabName", "Lucky Slots"), () => Shown("OperateActPanel/MainContainer/BoxRight", "LuckySlots")));
            Assert.False(Shown("OperateActPanel/MainContainer/BoxRight", "ScrollView"));
        }

        [Fact]
        public void A_ladder_fight_counts_for_the_ladder_challenge_whose_reached_reward_is_taken_once()
        {
            Lord.LogIn();
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            int fights;
            Lord.State.ChallengeCounts.TryGetValue(2, out fights);
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/PagBtn"));
            Assert.True(Lord.Click("MainPanel/BottomFunctionModel/SecondPage/StairsBtn", () => Game.Window("JL_Stairs") != null && MonoSingleton<PvpDataManager>.instance.StairsChallengeList.Count == 4, 30f));
            Assert.True(Lord.Click("JL_Stairs/BG/Hero_1/WidgetBtn", () => Game.Window("PlayerInfoPanel") != null));
            Assert.True(Device.Click("PlayerInfoPanel/Layer/ConfirmBtn"));
            global::Tests.Union.Fight.RunToTheResult();
            global::Tests.Union.Fight.Leave();
            // the stairs window back, as the main scene's return brings it, then closed
            Assert.True(Game.RunUntil(() => Game.Window("JL_Stairs") != null && Game.Window("FightPanel") == null, 30f));
            Assert.True(Device.Click("JL_Stairs/CurrencyLayer(Clone)/CloseBtn"));
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/PagBtn"));

            Open("Ladder Challenge", () => Row(Grid, "QuestName", "ladder once") != null && Text(Row(Grid, "QuestName", "ladder once") + "/Num") == (fights + 1) + "/1");
            string once = Row(Grid, "QuestName", "ladder once");
            int gold = lord.Gold;
            Assert.True(Lord.Click(once + "/Btn", () => lord.Gold == gold + 500 && Shown(Row(Grid, "QuestName", "ladder once"), "Finish"), 60f));
            Assert.Equal(1, Lord.State.ChallengesTaken[2]);
            Assert.False(Shown(Row(Grid, "QuestName", "ladder once"), "Btn"));

            // opened again: on its first tab with the wheel's rows, and the ladder's reward stays taken
            Device.Click("OperateActPanel/MainContainer/BtnClose");
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/OperateActBtn", () => Game.Window("OperateActPanel") != null && Row(Grid, "QuestName", "wheel") != null));
            Assert.Null(Row(Grid, "QuestName", "ladder"));
            Assert.Equal("BUT_01", Device.Find(Tabs + "/0").GetComponent<UISprite>().spriteName);
            Assert.True(Lord.Click(Row(Tabs, "TabName", "Ladder Challenge"), () => Row(Grid, "QuestName", "ladder once") != null));
            Assert.True(Shown(Row(Grid, "QuestName", "ladder once"), "Finish"));
            Assert.Equal(gold + 500, lord.Gold);
        }

        [Fact]
        public void The_lucky_slots_spin_for_their_price_within_the_roles_tier_and_are_refused_past_it()
        {
            Lord.LogIn();
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            var slots = MonoSingleton<OpearteActManager>.instance;
            // LuckyLaBa row 1: 50 diamonds, a win of 20 or more, open at 0 topped up
            // (the recent wins, asked as the tab opened, come back before the spin: their answer
            // redraws the slots, and one coming during a spin would spin them again)
            bool listed = false;
            CSystemEventManager.EventCallBack list = () => listed = true;
            CSystemEventManager.AddEventListener(ESystemEventType.SetLuckySlot, list);
            Open("Lucky Slots", () => Text(Slots + "label_0") == "50");
            Assert.Equal("20", Text(Slots + "label_1"));
            Assert.Equal("Topped up: 0", Text(Slots + "Num"));
            Assert.True(Game.RunUntil(() => listed, 30f));
            CSystemEventManager.RemoveEventListener(ESystemEventType.SetLuckySlot, list);
            int diamonds = lord.Diamond, used = Lord.State.DiamondsUsed;
            Assert.True(Lord.Click(Slots + "StartBtn", () => Lord.State.SlotSpins == 1 && Row(Slots + "WarpScrollView/Warp", "Name", "Ardan") != null, 60f));
            int won = slots.LuckySlotNum;
            Assert.InRange(won, 20, 100);
            Assert.Equal(won.ToString(), Text(Row(Slots + "WarpScrollView/Warp", "Name", "Ardan") + "/label"));
            Assert.True(Game.RunUntil(() => lord.Diamond == diamonds - 50 + won, 30f));
            Assert.Equal(used + 50, Lord.State.DiamondsUsed);   // the price counts as diamonds used, whatever the win

            // row 2 needs 100 topped up: refused with its tip, nothing spun nor paid
            Assert.True(Game.RunUntil(() => Text(Slots + "label_0") == "100"));
            Assert.True(Lord.Click(Slots + "StartBtn", () => global::Tests.Union.Player.TipShown(40080)));
            Game.Frames(200);
            Assert.Equal(1, Lord.State.SlotSpins);
            Assert.Equal(diamonds - 50 + won, lord.Diamond);
        }
    }
}
