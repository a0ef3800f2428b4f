using System;
using System.Linq;
using com.zalvevex.conquer.model.helper;
using Start;
using UnityEngine;
using Xunit;
using static Tests.Heroes.WindowTests;

namespace Tests.Heroes
{
    /// <summary>
    /// The gift window's free activities, each from its tab (GiftPanel's activities, one an
    /// Activity_Gift row): diamond use, the level reward, the recruit hall, the flash sale, free
    /// energy, the wish well and the level resources, as a player takes them. And its paid ones,
    /// shown and refused to a VIP 0 lord who paid nothing: the accumulated pay, the growth fund, the
    /// daily recharge, the VIP cards and the daily gifts.
    /// </summary>
    public class GiftTests : IDisposable
    {
        const string gift = "GiftPanel/MainContainer/", right = gift + "BoxRight/", rows = right + "ScrollView/Warp";
        static readonly string zone = Environment.GetEnvironmentVariable("TZ");

        public GiftTests()
        {
            Lord.Start();
        }

        /// <summary>The clock zone and the client's clock back as they were.</summary>
        public void Dispose()
        {
            Environment.SetEnvironmentVariable("TZ", zone);
            TimeZoneInfo.ClearCachedData();
            MonoSingleton<C_GameTimer>.instance.InitDateTime((DateTime.UtcNow - CGameTimer.ORIGINTIME).TotalSeconds);
        }

        static PlayerAttributeEntity Role
        {
            get { return MonoSingleton<CPlayerDataManger>.instance.AttributeData; }
        }

        static GameServer.GiftState Gifts
        {
            get { return Lord.Player.State<GameServer.GiftState>(); }
        }

        /// <summary>
        /// The gift window opened from the main panel, its tab of that name picked, its panel shown; picked once
        /// the recruit hall's general, asked on opening, came in (the hall is drawn from it when its tab is picked).
        /// </summary>
        static void OpenTab(string tab, string panel)
        {
            Lord.LogIn();
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/ActiveBtn", () => Game.Window("GiftPanel") != null && MonoSingleton<ActivityDataManage>.instance.HeroId != 0, 30f));
            Assert.True(Lord.Click(Row(gift + "BoxLeft/ScrollView/TabList", "TabName", tab), () => Shown(gift + "BoxRight", panel)));
        }

        /// <summary>The recruit hall's general refreshed for price 239's diamonds, its confirmation answered.</summary>
        static void RefreshRecruit()
        {
            int diamonds = Role.Diamond;
            Assert.True(Lord.Click(right + "RecruitPanel/HeroNameBg/FreshenBtn", () => Game.Window("PopupsPanel") != null));
            // the diamonds used come in a reply of their own, after the diamonds held
            Assert.True(Lord.Click("PopupsPanel/RightBtn", () => Role.Diamond == diamonds - 20 && MonoSingleton<ActivityDataManage>.instance.GemUseNum == Lord.State.DiamondsUsed, 30f));
        }

        /// <summary>
        /// The local time (of the device and of the server, one process here) put in that hour of
        /// today's clock, by the clock zone; the client's clock set again, so many seconds ahead.
        /// </summary>
        static void LocalHour(int hour, int ahead = 0)
        {
            DateTime now = DateTime.UtcNow;
            int offset = ((hour - now.Hour) % 24 + 24) % 24;
            if (offset > 14) offset -= 24;
            Environment.SetEnvironmentVariable("TZ", "Etc/GMT" + (offset > 0 ? "-" : "+") + Math.Abs(offset));
            TimeZoneInfo.ClearCachedData();
            MonoSingleton<C_GameTimer>.instance.InitDateTime((now - CGameTimer.ORIGINTIME).TotalSeconds + ahead);
        }

        [Fact]
        public void The_diamonds_used_count_and_a_reached_diamond_use_reward_is_taken_once()
        {
            Lord.LogIn();
            Lord.State.Diamond += 20;
            CurrenciesSent();
            OpenTab("Recruit Hall", "RecruitPanel");
            int used = Lord.State.DiamondsUsed;
            RefreshRecruit();
            Assert.Equal(used + 20, Lord.State.DiamondsUsed);
            Assert.True(Lord.Click(Row(gift + "BoxLeft/ScrollView/TabList", "TabName", "Diamond Use"), () => Shown(gift + "BoxRight", "ScrollView")));
            string row = Row(rows, "QuestName", "Use 20 diamonds");
            Assert.Equal(used + 20 + "/20", Text(row + "/Progress"));
            // its row's 1000 gold, once: its button gone
            int gold = Role.Gold;
            Assert.True(Lord.Click(row + "/Btn", () => Role.Gold == gold + 1000, 30f));
            Assert.True(Game.RunUntil(() => Shown(Row(rows, "QuestName", "Use 20 diamonds"), "Finish") && !Shown(Row(rows, "QuestName", "Use 20 diamonds"), "Btn")));
            Assert.Contains(20, Gifts.DiamondUseTaken);
        }

        [Fact]
        public void The_level_reward_of_the_lords_level_is_taken_and_a_higher_one_refused()
        {
            OpenTab("Level Reward", "ScrollView");
            Assert.True(Game.RunUntil(() => Text(Row(rows, "QuestName", "Reach level 5") + "/Progress") == Lord.Level + "/5"));
            // level 5's 2000 gold and Supply Crate
            int gold = Role.Gold, crates = MonoSingleton<BagDataManager>.instance.GetPropNum(510001);
            Assert.True(Lord.Click(Row(rows, "QuestName", "Reach level 5") + "/Btn", () => Role.Gold == gold + 2000, 30f));
            Assert.True(Game.RunUntil(() => MonoSingleton<BagDataManager>.instance.GetPropNum(510001) == crates + 1 && Shown(Row(rows, "QuestName", "Reach level 5"), "Finish")));
            // level 10 is not reached: refused with its tip, no diamonds given
            int diamonds = Role.Diamond;
            Assert.True(Lord.Click(Row(rows, "QuestName", "Reach level 10") + "/Btn", () => global::Tests.Home.Home.Tips("This reward cannot be taken yet") > 0, 30f));
            Game.Frames(30);
            Assert.Equal(diamonds, Role.Diamond);
            Assert.DoesNotContain(10, Gifts.LevelRewardsTaken);
        }

        [Fact]
        public void A_recruit_halls_general_is_refreshed_and_recruited_into_the_hero_list()
        {
            Lord.LogIn();
            Lord.State.Diamond += 200;
            CurrenciesSent();
            OpenTab("Recruit Hall", "RecruitPanel");
            const string hall = right + "RecruitPanel/";
            // a refresh offers the next Recruit row's general the lord lacks, its favor from none
            RefreshRecruit();
            string name = Config.Instance.GetRow(Config.Table.general, Config.Instance.GetColumn<int>(Config.Table.Recruit, Gifts.RecruitRow, PID.HeroId)).GetProperty<string>(PID.Name);
            Assert.True(Game.RunUntil(() => Text(hall + "HeroNameBg/HeroName").Contains(name) && Text(hall + "FavorLabel") == "0"));
            // each recruit (price 240) raises the favor by the row's bottom (30); past its top (50) the general joins
            int diamonds = Role.Diamond;
            for (int favor = 30; favor <= 60; favor += 30)
            {
                Assert.True(Lord.Click(hall + "RecruitBtn", () => Text(hall + "FavorLabel") == favor.ToString(), 30f));
            }
            Assert.True(Lord.Click(hall + "RecruitBtn", () => Text(hall + "RecruitBtn/Label") == "Recruited", 30f));
            Assert.Equal(diamonds - 90, Role.Diamond);
            Device.Click(gift + "BtnClose");
            const string list = "JL_HeroControl/MainContainer/BoxLeft/RolesScrollView/HeroList";
            OpenHeroWindow();
            Assert.NotNull(Row(list, "Info/Name", name));
        }

        [Fact]
        public void A_flash_sale_good_is_bought_once_for_its_diamonds()
        {
            Lord.LogIn();
            Lord.State.Diamond += 60;
            CurrenciesSent();
            OpenTab("Flash Sale", "FlashSale");
            const string good = "UIShop_6/ShopCommonPanel(Clone)/MainContainer/ShopGoods/GoodsContent/ShopCommonItem(Clone)/TopItem";
            Assert.True(Lord.Click(right + "FlashSale/RecruitBtn", () => Device.Find(good + "/ConfirmBtn") != null));
            Assert.Equal("Buys left today: 1", Text(good + "/RemainTimes"));
            // shop 111's good: 5 Supply Crates for 60 diamonds, once
            int diamonds = Role.Diamond, crates = MonoSingleton<BagDataManager>.instance.GetPropNum(510001);
            Assert.True(Lord.Click(good + "/ConfirmBtn", () => Role.Diamond == diamonds - 60, 30f));
            Assert.True(Game.RunUntil(() => MonoSingleton<BagDataManager>.instance.GetPropNum(510001) == crates + 5 && Text(good + "/RemainTimes") == "Buys left today: 0"));
            Assert.False(Shown(good, "ConfirmBtn"));
        }

        [Fact]
        public void Free_energy_is_given_in_its_hours_and_refused_outside_them()
        {
            // lunch (12:00-14:00, Time row 1001), an hour before its end at least
            LocalHour(DateTime.UtcNow.Minute < 2 ? 13 : 12);
            OpenTab("Free Energy", "GetPower");
            const string power = right + "GetPower";
            Assert.True(Game.RunUntil(() => Shown(power, "Open")));
            int energy = Role.Energy;
            Assert.True(Lord.Click(power + "/GetBtn", () => Role.Energy == energy + 30, 30f));
            Assert.True(Game.RunUntil(() => !Shown(power, "Open")));
            // taken in this window: the button takes no click
            Assert.False(Device.Click(power + "/GetBtn"));

            // at ten the window shows it closed; a device's clock two and a half hours ahead asks, and the server refuses
            Device.Click(gift + "BtnClose");
            LocalHour(10);
            OpenTab("Free Energy", "GetPower");
            Assert.False(Shown(power, "Open"));
            Device.Click(gift + "BtnClose");
            LocalHour(10, 9000);
            OpenTab("Free Energy", "GetPower");
            Game.Frames(45);   // the taking is asked at most once in 1.5 s
            Assert.True(Shown(power, "Open"));
            Assert.True(Lord.Click(power + "/GetBtn", () => global::Tests.Home.Home.Tips("There is no reward to take") > 0, 30f));
            Game.Frames(30);
            Assert.Equal(energy + 30, Role.Energy);
        }

        [Fact]
        public void The_wish_well_shows_its_pool_and_gives_the_picks_the_next_day_once()
        {
            OpenTab("Wish Well", "WishWill");
            const string well = right + "WishWill/";
            // the pool: the six XuYuanChi rows, the slots named by them
            Assert.True(Game.RunUntil(() => Enumerable.Range(1, 6).All(id => Shown(well + "RewardList", id.ToString()))));
            Assert.Equal("1000", Text(well + "RewardList/1/Num"));
            foreach (int id in new[] { 1, 2, 6 })
            {
                Device.Click(well + "RewardList/" + id + "/Item");
            }
            Assert.True(Lord.Click(well + "ConfirmBtn", () => Gifts.Wishes.Count == 3, 30f));
            Assert.True(Game.RunUntil(() => Text(well + "ConfirmBtn/label") == "Wished today"));

            // the next day (the wish a day older): taken for its 1000 gold, Supply Crate and 10 diamonds
            Gifts.WishMade -= 86400;
            Device.Click(gift + "BtnClose");
            Game.Frames(45);   // the well's info is asked at most once in 1.5 s
            OpenTab("Wish Well", "WishWill");
            Assert.True(Game.RunUntil(() => Text(well + "ConfirmBtn/label") == "Take the wish", 30f));
            int gold = Role.Gold, diamonds = Role.Diamond, crates = MonoSingleton<BagDataManager>.instance.GetPropNum(510001);
            Assert.True(Lord.Click(well + "ConfirmBtn", () => Role.Gold == gold + 1000 && Role.Diamond == diamonds + 10, 30f));
            Assert.True(Game.RunUntil(() => MonoSingleton<BagDataManager>.instance.GetPropNum(510001) == crates + 1 && Text(well + "ConfirmBtn/label") == "Make a wish"));
            Assert.Empty(Gifts.Wishes);
        }

        [Fact]
        public void The_level_resources_show_the_week_with_today_marked()
        {
            OpenTab("Level Resources", "LevelResources");
            const string week = right + "LevelResources/Warp/";
            int today = MonoSingleton<C_GameTimer>.instance.GetTimeWeek();
            Assert.StartsWith("Monday", Text(week + "0/Name"));
            Assert.Contains("Gold", Text(week + "0/Name"));
            Assert.Equal("+10%", Text(week + "0/num"));
            Assert.StartsWith("Sunday", Text(week + "6/Name"));
            for (int day = 1; day <= 7; day++)
            {
                Assert.Equal(day == today, Shown(week + (day - 1), "selectbg"));
            }
        }

        [Fact]
        public void The_accumulated_pay_shows_its_rows_with_nothing_recharged()
        {
            OpenTab("Accumulated Pay", "ScrollView");
            string row = Row(rows, "QuestName", "Recharge 500 diamonds");
            Assert.Equal("0/500", Text(row + "/Progress"));
            Assert.Equal("100", Text(row + "/AwardList/0/Num"));
            Assert.Equal("3", Text(row + "/AwardList/0(Clone)/Num"));
            Assert.Equal("0/60", Text(Row(rows, "QuestName", "Recharge 60 diamonds") + "/Progress"));
        }

        [Fact]
        public void Only_a_paid_order_counts_toward_the_accumulated_pay()
        {
            // two orders of the 60 diamonds, one of them paid by the test
            Lord.LogIn();
            Lord.State.Orders["unpaid"] = 1;
            Lord.State.Orders["paid"] = 1;
            Gifts.Paid["paid"] = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            try
            {
                Game.Frames(45);   // the gift window's state is asked at most once in 1.5 s
                OpenTab("Accumulated Pay", "ScrollView");
                Assert.True(Game.RunUntil(() => Text(Row(rows, "QuestName", "Recharge 500 diamonds") + "/Progress") == "60/500"));
                int gold = Role.Gold;
                Assert.True(Lord.Click(Row(rows, "QuestName", "Recharge 60 diamonds") + "/Btn", () => Role.Gold == gold + 5000, 30f));
                Assert.True(Game.RunUntil(() => Shown(Row(rows, "QuestName", "Recharge 60 diamonds"), "Finish")));
            }
            finally
            {
                Lord.State.Orders.Remove("unpaid");
                Lord.State.Orders.Remove("paid");
                Gifts.Paid.Clear();
            }
        }

        [Fact]
        public void The_growth_fund_shows_its_price_its_VIP_level_and_its_rows()
        {
            OpenTab("Growth Fund", "ScrollView");
            Assert.Equal("Buy", Text(right + "Bg/BtnBuy/BtnName"));
            Assert.Equal("500", Text(right + "Bg/Tips1/Cost"));
            Assert.Equal("VIP 3 needed", Text(right + "Bg/Tips1/Cost/VipTips"));
            string row = Row(rows, "QuestName", "Reach level 10");
            Assert.Equal(Lord.Level + "/10", Text(row + "/Progress"));
            Assert.Equal("500", Text(row + "/AwardList/0/Num"));
        }

        [Fact]
        public void The_daily_recharge_shows_each_days_tier_and_rewards_with_nothing_recharged()
        {
            OpenTab("Daily Recharge", "RechargePanel");
            const string panel = right + "RechargePanel/";
            Assert.Equal("Day 1", Text(panel + "BoxTop/ScrollView/Grid/0/label"));
            Assert.Equal("Recharge 60 diamonds to take this reward", Text(panel + "Description"));
            Assert.Equal("1000", Text(panel + "RewardList/0/Num"));
            Assert.Equal("Recharged: 0", Text(panel + "Tips"));
            // day 2's tier: 300 diamonds for 5000 gold and a Supply Crate
            Device.Click(panel + "BoxTop/ScrollView/Grid/1");
            Assert.Equal("Recharge 300 diamonds to take this reward", Text(panel + "Description"));
            Assert.Equal("5000", Text(panel + "RewardList/0/Num"));
            Assert.Equal("1", Text(panel + "RewardList/0(Clone)/Num"));
        }

        [Fact]
        public void A_VIP_cards_buy_opens_the_recharges_with_the_card_and_its_order_stays_unpaid()
        {
            OpenTab("VIP Cards", "VIPCardPanel");
            int diamonds = Role.Diamond, orders = Lord.State.Orders.Count;
            Assert.True(Lord.Click(right + "VIPCardPanel/MonthCard/BuyBtn", () => Game.Window("JL_VIPPanal") != null));
            const string card = "JL_VIPPanal/BG/ScrollView/Warp/1/VIPChongZhi_2";
            Assert.Equal("Month Card", Text(card + "/GemNum"));
            Assert.Equal("$4.99", Text(card + "/RMBNum"));
            // ordered (Recharge row 4), and the payment stand-in pays nothing
            Assert.True(Lord.Click(card, () => Lord.State.Orders.Count == orders + 1, 60f));
            Assert.Equal(4, Lord.State.Orders.Values.Last());
            Assert.True(Game.RunUntil(() => Game.Window("PopupsPanel") != null && Text("PopupsPanel/Content").Contains("nothing was charged")));
            Assert.True(Lord.Click("PopupsPanel/MiddleBtn", () => Game.Window("PopupsPanel") == null));
            Game.Frames(30);
            Assert.Empty(Gifts.Paid);
            Assert.Equal(diamonds, Role.Diamond);
            Assert.Equal(0, Role.VipLevel);
        }

        [Fact]
        public void Todays_daily_gift_shows_its_rewards_with_nothing_recharged()
        {
            OpenTab("Daily Gifts", "DailyGiftsPanel");
            const string panel = right + "DailyGiftsPanel";
            Property today = Config.Instance.GetRow(Config.Table.DailyGift, MonoSingleton<C_GameTimer>.instance.GetTimeWeek());
            // the state asked on opening: not taken today, the take's button shown
            Assert.True(Game.RunUntil(() => Shown(panel, "GetBtn") && !Shown(panel, "Finish")));
            Assert.Equal("Recharged: 0", Text(panel + "/Tips"));
            Assert.Equal("Recharge " + today.GetProperty<int>(PID.Charge) + " diamonds today to take today's gift", Text(panel + "/Description"));
            Assert.Equal(today.GetProperty<System.Collections.Generic.List<int[]>>(PID.Reward)[0][1].ToString(), Text(panel + "/RewardList/0/Num"));
        }

        [Fact]
        public void Each_paid_reward_is_refused_to_a_VIP_0_lord_who_paid_nothing()
        {
            const string notYet = "This reward cannot be taken yet", tabs = gift + "BoxLeft/ScrollView/TabList";
            OpenTab("Accumulated Pay", "ScrollView");
            int gold = Role.Gold, diamonds = Role.Diamond;
            // the accumulated pay's take: the stand-in refuses it
            Assert.True(Lord.Click(Row(rows, "QuestName", "Recharge 500 diamonds") + "/Btn", () => global::Tests.Home.Home.Tips(notYet) > 0, 30f));

            // the growth fund's buy, refused for the VIP level before its confirmation; its level 5
            // row asked, the stand-in refuses it unbought
            Assert.True(Lord.Click(Row(tabs, "TabName", "Growth Fund"), () => Row(rows, "QuestName", "Reach level 5") != null));
            Assert.True(Lord.Click(right + "Bg/BtnBuy", () => global::Tests.Home.Home.Tips("Your VIP level is too low to buy this") > 0));
            Assert.Null(Game.Window("PopupsPanel"));
            Assert.True(Game.RunUntil(() => global::Tests.Home.Home.Tips(notYet) == 0));
            Assert.True(Lord.Click(Row(rows, "QuestName", "Reach level 5") + "/Btn", () => global::Tests.Home.Home.Tips(notYet) > 0, 30f));

            // the daily recharge offers no take; the daily gift's take is not asked
            Assert.True(Lord.Click(Row(tabs, "TabName", "Daily Recharge"), () => Shown(right, "RechargePanel")));
            Assert.False(Shown(right + "RechargePanel", "GetBtn"));
            Assert.True(Lord.Click(Row(tabs, "TabName", "Daily Gifts"), () => Shown(right + "DailyGiftsPanel", "GetBtn")));
            Device.Click(right + "DailyGiftsPanel/GetBtn");
            Game.Frames(30);
            Assert.True(Shown(right + "DailyGiftsPanel", "GetBtn"));
            Assert.Equal(gold, Role.Gold);
            Assert.Equal(diamonds, Role.Diamond);
            Assert.Empty(Gifts.AccuPayTaken);
            Assert.False(Gifts.FundBought);
            Assert.Empty(Gifts.FundTaken);
            Assert.Equal(0, Gifts.DailyGiftTaken);
        }
    }
}
