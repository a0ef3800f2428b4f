using System.Linq;
using com.zalvevex.conquer.model.helper;
using Start;
using UnityEngine;
using Xunit;

namespace Tests.Heroes
{
    /// <summary>
    /// The heroes part's jobs as a player does them: from the main panel's buttons, through the
    /// windows, to the game server stand-in and back.
    /// </summary>
    public partial class WindowTests
    {
        internal static string Text(string path)
        {
            return Device.Find(path).GetComponent<UILabel>().text;
        }

        /// <summary>The hero window, opened from the main panel's general button through the formation's hero tab.</summary>
        internal static void OpenHeroWindow()
        {
            Assert.True(Lord.Click("MainPanel/BottomFunctionModel/FirstPage/GeneralBtn", () => Game.Window("JL_Formation") != null));
            Device.Click("JL_Formation/MainContainer/BoxLeft/TabLeft/TabHero");
            Assert.True(Lord.Click("JL_Formation/MainContainer/BoxLeft/Hero/BtnGoToHero", () => Game.Window("JL_HeroControl") != null));
        }

        /// <summary>Whether the object at the path under the (shown) parent is shown.</summary>
        internal static bool Shown(string parent, string path)
        {
            var child = Device.Find(parent).transform.Find(path);
            return child != null && child.gameObject.activeSelf;
        }

        /// <summary>The path of the first row of a list whose label at the row's sub-path holds the text.</summary>
        internal static string Row(string list, string label, string text)
        {
            foreach (Transform row in Device.Find(list).transform)
            {
                if (row.gameObject.activeSelf && row.Find(label).GetComponent<UILabel>().text.Contains(text))
                {
                    return list + "/" + row.name;
                }
            }
            return null;
        }

        [Fact]
        public void The_hero_list_shows_the_heroes_and_a_hero_levels_up_to_the_lords_level()
        {
            Lord.LogIn();
            const string list = "JL_HeroControl/MainContainer/BoxLeft/RolesScrollView/HeroList";
            OpenHeroWindow();

            string marshal = Row(list, "Info/Name", "Marshal Ardan");
            Assert.NotNull(marshal);
            Assert.NotNull(Row(list, "Info/Name", "Archer Lise"));
            Assert.True(Lord.Click(marshal, () => Text("JL_HeroControl/MainContainer/BoxRight/RolePanel/RoleInfo/BaseInfo/Name").Contains("Marshal Ardan")));

            JL_Hero hero = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(1);
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            int gold = lord.Gold;
            const string levelUp = "JL_HeroControl/MainContainer/BoxRight/RolePanel/Control/LeveUp/LeveUpPanel/";
            Assert.True(Lord.Click(levelUp + "Btn1", () => hero.Hreo_LV == 2, 60f));
            Assert.True(Game.RunUntil(() => Text("JL_HeroControl/MainContainer/BoxRight/RolePanel/RoleInfo/BaseInfo/Name").Contains("Marshal Ardan  Lv.2")));

            // five levels asked, three made: a hero stops at the lord's level (5); each level costs
            // its row's gold (100 a level of the level left)
            Game.Frames(40);
            Assert.True(Lord.Click(levelUp + "Btn2", () => hero.Hreo_LV == Lord.Level, 60f));
            Assert.True(Game.RunUntil(() => lord.Gold == gold - 1000));
            // the window's currency bar follows the gold
            Assert.Equal((gold - 1000).ToString(), Text("JL_HeroControl/CurrencyLayer(Clone)/Grid/Currency_1/Label"));
            Game.Frames(40);
            Device.Click(levelUp + "Btn1");
            Assert.True(Game.RunUntil(() => global::Tests.Home.Home.Tips("Cannot pass the lord's level") > 0));
            Game.Frames(100);
            Assert.Equal(Lord.Level, Lord.State.Heroes[1].grade);
        }

        /// <summary>
        /// From the hero window's feed tab: Marshal Ardan fed a vegetable (HP +20, its item row's
        /// Attr_Id) by a tap on the selected food, then the rest of his limit (10) by the feed button;
        /// his food then refreshed for price 169's diamonds, his vegetables' count and HP back to none.
        /// </summary>
        [Fact]
        public void A_hero_is_fed_to_his_limit_and_his_food_refreshed()
        {
            Lord.LogIn();
            var st = Lord.State;
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            st.Diamond += 50;
            CurrenciesSent();
            const string list = "JL_HeroControl/MainContainer/BoxLeft/RolesScrollView/HeroList", feed = "JL_HeroControl/MainContainer/BoxRight/RolePanel/Control/Feed/";
            const string food = feed + "FoodList/Scroll View/FoodGrid/0/0";
            OpenHeroWindow();
            Assert.True(Lord.Click(Row(list, "Info/Name", "Marshal Ardan"), () => Text("JL_HeroControl/MainContainer/BoxRight/RolePanel/RoleInfo/BaseInfo/Name").Contains("Marshal Ardan")));
            JL_Hero hero = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(1);
            int hp = hero.Hero_HP;
            Assert.True(Lord.Click("JL_HeroControl/MainContainer/BoxRight/TabTop/TabFeed", () => Device.Find(food + "/FoodName") != null && Text(food + "/FoodName").Contains("Vegetables")));
            Assert.Equal("0/10", Text(feed + "Limit/Limit1"));
            Assert.Equal("HP+20", Text(feed + "DESC"));

            Assert.True(Lord.Click(food, () => Text(feed + "Limit/Limit1") == "1/10", 30f));
            Assert.Equal(hp + 20, hero.Hero_HP);
            Assert.True(Lord.Click(feed + "Btn", () => Text(feed + "Limit/Limit1") == "10/10", 30f));
            Assert.Equal(hp + 200, hero.Hero_HP);
            Assert.True(Game.RunUntil(() => MonoSingleton<BagDataManager>.instance.GetPropNum(600001) == 0));

            int diamonds = lord.Diamond;
            Assert.True(Lord.Click("JL_HeroControl/MainContainer/BoxRight/RolePanel/ResetButton", () => Game.Window("PopupsPanel") != null));
            Assert.True(Lord.Click("PopupsPanel/RightBtn", () => Text(feed + "Limit/Limit1") == "0/10", 30f));
            Assert.Equal(hp, hero.Hero_HP);
            Assert.Equal(diamonds - 50, lord.Diamond);
            UIManager.Instance().CloseAll();
        }

        [Fact]
        public void Todays_sign_in_is_taken_from_the_sign_in_window_once()
        {
            Lord.LogIn();
            var signIn = MonoSingleton<JL_SignInDataManage>.instance;
            int today = MonoSingleton<CGameTimer>.instance.ServerCurDate.Day;
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/SiginBtn", () => Game.Window("JL_UISignIn") != null));
            Assert.True(Game.RunUntil(() => signIn.SignInDataList[today - 1].DignChange == DignInChange.CanSignIn, 60f));
            // today's sign row gives its goods (gold, or crates to the bag)
            var row = Config.instance.GetRow(Config.Table.sign, today);
            System.Func<int> held = () => row.GetProperty<int>(PID.GoodsID) == 700005 ? MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold : MonoSingleton<BagDataManager>.instance.GetPropNum(row.GetProperty<int>(PID.GoodsID));
            int before = held();

            // today's day is signed (shown as signed, or as a day whose VIP part is still to take)
            Assert.True(Lord.Click("JL_UISignIn/BG/SignBtn", () => signIn.SignInDataList[today - 1].DignChange != DignInChange.CanSignIn, 60f));
            Assert.Contains(signIn.SignInDataList[today - 1].DignChange, new[] { DignInChange.SignIn, DignInChange.ContinueSignIn });
            Assert.Contains(today, Lord.State.SignedDays);
            Assert.True(Game.RunUntil(() => held() == before + row.GetProperty<int>(PID.Number)));
            int signed = signIn.EveryDaySign.SignDay;
            // signed today: the button asks nothing more of the server
            Device.Click("JL_UISignIn/BG/SignBtn");
            Game.Frames(60);
            Assert.Equal(signed, signIn.EveryDaySign.SignDay);
            Assert.Single(Lord.State.SignedDays);
        }

        /// <summary>The currencies the server holds (a test's own grant) sent, and shown by the client.</summary>
        internal static void CurrenciesSent()
        {
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            var st = Lord.State;
            GameServer.HeroesHandlers.SendCurrencies(Lord.Player.Session, st);
            Assert.True(Game.RunUntil(() => lord.Diamond == st.Diamond && lord.Gold == st.Gold));
        }

        /// <summary>The role's VIP level, as the server's league update tells it (a test's own call: nothing is paid here).</summary>
        static void SetVip(int level)
        {
            Lord.State.VipLevel = level;
            var update = new HeroEraProto.UpdateLeagueData();
            update.update_info.Add(new HeroEraProto.UpdateLeagueInfo { type_id = HeroEraProto.LeagueInfoType.league_basic_info_type_VIPLevel, value = level });
            Lord.Player.Session.Reply((ushort)cmd.CmdRootType.CMD_ROOT_LEAGUE, (ushort)cmd.CmdMainType.ROOTLEAGUE_SC_MAIN_CHANGE_INFO, update);
            Game.RunUntil(() => MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevel == level);
        }

        [Fact]
        public void Missed_days_are_made_up_for_diamonds_and_the_three_days_reward_taken()
        {
            Lord.LogIn();
            int today = MonoSingleton<CGameTimer>.instance.ServerCurDate.Day;
            if (today < 4) return; // days 1 to 3 are not missed yet
            var st = Lord.State;
            var signIn = MonoSingleton<JL_SignInDataManage>.instance;
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            const string grid = "JL_UISignIn/BG/ScrollView/Grid";
            SetVip(1);
            // the make-ups' 60 diamonds, whatever earlier tests spent
            st.Diamond += 60;
            CurrenciesSent();
            try
            {
                Assert.True(Lord.Click("MainPanel/TopFunctionModel/SiginBtn", () => Game.Window("JL_UISignIn") != null && signIn.SignInDataList[0].DignChange == DignInChange.Recover_SignIn, 60f));
                int signed = signIn.EveryDaySign.SignDay;
                // short of three days: the reward is refused
                Device.Click("JL_UISignIn/BG/BG/SignButton");
                Game.Frames(30);
                Assert.Empty(st.SignRewards);

                // days 1 to 3 made up (their rows), for price 127's rising price (10, 20, 30 diamonds); day 1's row gives 1000 gold
                int gold = lord.Gold, diamonds = lord.Diamond;
                for (int day = 1; day <= 3; day++)
                {
                    Device.Find(grid).transform.GetChild(day - 1).gameObject.SendMessage("OnClick");
                    Assert.True(Game.RunUntil(() => Device.Find("JL_UISignIn/GoodsTips/BuQianTips") != null));
                    Assert.Equal("Make up a missed sign-in for " + day * 10 + " diamonds? Make-ups used: " + (day - 1), Text("JL_UISignIn/GoodsTips/BuQianTips/TipsInfo"));
                    int d = day;
                    Assert.True(Lord.Click("JL_UISignIn/GoodsTips/BuQianTips/YesButton", () => signIn.SignInDataList[d - 1].DignChange == DignInChange.SignIn, 60f));
                    Lord.Click("JL_UISignIn/GoodsTips/GetGoodsTips/YesButton", () => Device.Find("JL_UISignIn/GoodsTips") == null);
                }
                Assert.Equal(diamonds - 60, lord.Diamond);
                Assert.True(Game.RunUntil(() => lord.Gold == gold + 2000));
                Assert.Equal(signed + 3, signIn.EveryDaySign.SignDay);

                // three days: Accrued_sign row 3's 1000 gold, once
                Assert.True(Lord.Click("JL_UISignIn/BG/BG/SignButton", () => signIn.EveryDaySign.reward_3, 60f));
                Assert.True(Game.RunUntil(() => lord.Gold == gold + 3000));
                Assert.Contains(3, st.SignRewards);
            }
            finally
            {
                SetVip(0);
                st.SignedDays.ExceptWith(new[] { 1, 2, 3 });
                st.SignRewards.Clear();
                st.SignMadeUp = 0;
            }
        }

        /// <summary>
        /// The hotel's visitor (Marshal Ardan) promoted (price 188) to the next quality's Hotel_General
        /// general (Rider Cato), its first task handed in (two forge stones) and its second finished at
        /// once (price 185): its favour full (50 a task of its two), it is recruited for its Price.
        /// </summary>
        [Fact]
        public void A_hotel_visitor_is_promoted_its_tasks_handed_in_and_finished_and_it_is_recruited()
        {
            Lord.LogIn();
            var st = Lord.State;
            var heroes = MonoSingleton<HeroDataManager>.instance;
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            // what earlier tests spent: diamonds and gold for the prices, two forge stones for the task
            st.Diamond += 200;
            st.Gold += 2000;
            GameServer.HeroesHandlers.Give(Lord.Player.Session, st, 520001, 2);
            CurrenciesSent();
            const string room = "HotelPanel/RoomContainer/ScrollView/WrapUnion/Room", task = "HotelPanel/TaskPanal/";
            Device.Click("JL_MainScene/Map/Build_4");
            Assert.True(Game.RunUntil(() => Game.Window("HotelPanel") != null && Text(room + "/Visitor/Name") == "Marshal Ardan"));

            int diamonds = lord.Diamond, gold = lord.Gold, stones = MonoSingleton<BagDataManager>.instance.GetPropNum(520001);
            Assert.True(Lord.Click(room + "/PromoteBtn", () => Game.Window("PopupsPanel") != null));
            Assert.True(Lord.Click("PopupsPanel/RightBtn", () => Text(room + "/Visitor/Name") == "Rider Cato", 30f));
            Assert.Equal(diamonds - 100, lord.Diamond);

            Assert.True(Lord.Click(room, () => Shown("HotelPanel", "TaskPanal")));
            Assert.Equal("Bring me two forge stones", Text(task + "TaskDESC/DESC"));
            Assert.Equal("0/100", Text(task + "HeroInfo/Favor"));
            Assert.True(Lord.Click(task + "TaskContent/BtnSubmit", () => Text(task + "HeroInfo/Favor") == "50/100", 30f));
            Assert.Equal("1/2", Text(task + "TaskProgress/Progress"));
            Assert.True(Game.RunUntil(() => lord.Gold == gold + 500 && MonoSingleton<BagDataManager>.instance.GetPropNum(520001) == stones - 2));

            Assert.True(Lord.Click(task + "TaskProgress/BtnComplete", () => Game.Window("PopupsPanel") != null));
            Assert.True(Lord.Click("PopupsPanel/RightBtn", () => !Shown("HotelPanel", "TaskPanal") && Shown(room + "/Visitor", "Completed"), 30f));
            Assert.True(Game.RunUntil(() => lord.Diamond == diamonds - 100 - 60 + 10));

            const string cato = "HotelPanel/HotelGeneralPanal/ScrollView/WrapContent/1/TopItem";
            Assert.True(Lord.Click("HotelPanel/RoomContainer/RecruitBtn", () => Text(cato + "/Condition") == "Favour: 100/100"));
            Assert.True(Lord.Click(cato + "/BtnRecruit", () => heroes.MyHeroDataList.Any(h => h.ID == 100003), 30f));
            Assert.True(Game.RunUntil(() => lord.Gold == gold + 500 - 2000));
            UIManager.Instance().CloseAll();
        }

        [Fact]
        public void A_done_tasks_reward_is_taken_from_the_quest_window()
        {
            Lord.LogIn();
            const string list = "MainContainer/Control/DailyQuest/QuestList/ScrollView/Warp";
            var tasks = MonoSingleton<DayGuideDataManager>.instance;
            // today's tasks as a new role's, whatever an earlier test trained or bought: none counted
            foreach (var task in Lord.State.TodayTasks.Values) { task.cur_num = 0; task.task_state = 1; }
            Assert.True(Lord.Click("MainPanel/BottomFunctionModel/FirstPage/QuestBtn", () => Game.Window("QuestPanel") != null));
            Assert.True(Lord.Click("QuestPanel/MainContainer/TabTop/TabDailyQuest", () => Shown("QuestPanel/MainContainer/Control", "DailyQuest") && tasks.ToDayTaskDictionary[101001].TaskIsFinish == 1, 60f));
            string train = Row("QuestPanel/" + list, "QuestName", "Train a soldier once");
            Assert.Equal("0/1", Text(train + "/Progress"));
            Assert.False(Shown(train, "QuestStatus/BtnGet"));

            // a soldier's training on the training ground counts it, its update sent at once
            Assert.True(Lord.Click("QuestPanel/MainContainer/CloseBtn", () => Game.Window("QuestPanel") == null));
            Device.Click("JL_MainScene/Map/Build_8");
            Assert.True(Game.RunUntil(() => Game.Window("JL_UITrain") != null));
            Assert.True(Lord.Click("JL_UITrain/change/startBut", () => Device.Find("JL_UITrain/TrainSelect") != null));
            Assert.True(Lord.Click("JL_UITrain/TrainSelect/BG/ScrollView/Grid/0/Button", () => Device.Find("JL_UITrain/Tips") != null));
            Assert.True(Lord.Click("JL_UITrain/Tips/BG/Affirm_Button", () => tasks.ToDayTaskDictionary[101001].TaskIsFinish == 2, 60f));
            Assert.True(Lord.Click("JL_UITrain/Close_Button", () => Game.Window("JL_UITrain") == null));
            Assert.True(Lord.Click("MainPanel/BottomFunctionModel/FirstPage/QuestBtn", () => Game.Window("QuestPanel") != null));
            Assert.True(Lord.Click("QuestPanel/MainContainer/TabTop/TabDailyQuest", () => Shown("QuestPanel/MainContainer/Control", "DailyQuest") && Text(Row("QuestPanel/" + list, "QuestName", "Train a soldier once") + "/Progress") == "1/1", 60f));

            string done = Row("QuestPanel/" + list, "QuestName", "Train a soldier once");
            Assert.True(Shown(done, "QuestStatus/BtnGet"));
            Assert.False(Shown(Row("QuestPanel/" + list, "QuestName", "Buy a good"), "QuestStatus/BtnGet"));
            // no points yet: the first points box (10) stays shut
            const string box = "QuestPanel/MainContainer/Control/DailyQuest/DailyBonus/BtnAcquire";
            Device.Click(box);
            Game.Frames(60);
            Assert.Equal(0, Lord.State.BoxesOpened);
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            int gold = lord.Gold;
            Assert.True(Lord.Click(done + "/QuestStatus/BtnGet", () => tasks.ToDayTaskDictionary[101001].TaskIsFinish == 3, 60f));
            Assert.Equal(3, Lord.State.TodayTasks[101001].task_state);
            Assert.True(Game.RunUntil(() => Shown(Row("QuestPanel/" + list, "QuestName", "Train a soldier once"), "QuestStatus/Finish")));
            // its DailyTask_Reward row (500 gold) and its 10 points, at which the box opens (1000 gold);
            // the points shown at once, as the reward's request no longer holds the send queue for 3 s
            Assert.True(Game.RunUntil(() => lord.Gold == gold + 500 && Text("QuestPanel/MainContainer/Control/DailyQuest/DailyBonus/TodayScore") == "10", 2f));
            Assert.True(Lord.Click(box, () => lord.Gold == gold + 1500, 60f));
            Assert.Equal(1, Lord.State.BoxesOpened);
        }

        [Fact]
        public void The_role_is_renamed_when_the_server_takes_the_name_and_an_empty_name_is_refused()
        {
            Lord.LogIn();
            var player = MonoSingleton<CPlayerDataManger>.instance;
            string name = player.AttributeData.Name;
            bool? accepted = null;

            player.ReqRename("", ok => accepted = ok);
            Assert.True(Game.RunUntil(() => accepted != null, 60f));
            Assert.False(accepted);
            Assert.Equal(name, player.AttributeData.Name);

            // the request waits its two seconds' cooldown
            Game.Frames(100);
            accepted = null;
            player.ReqRename("Ardan II", ok => accepted = ok);
            Assert.True(Game.RunUntil(() => accepted != null, 60f));
            Assert.True(accepted);
            Assert.Equal("Ardan II", Lord.Player.Name);
            Assert.Equal("Ardan II", Text("MainPanel/RoleInfo/NameLabel"));
        }

        [Fact]
        public void A_mystery_shop_good_is_bought_once_and_one_dearer_than_the_diamonds_held_is_refused()
        {
            Lord.LogIn();
            var shops = MonoSingleton<ShopDataManager>.instance;
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            var bag = MonoSingleton<BagDataManager>.instance;
            Assert.True(Game.RunUntil(() => shops.MysteryShopData.Count == 4, 60f));
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/ShopBtn", () => Game.Window("JL_Shop") != null));
            Assert.True(Lord.Click("JL_Shop/Layer/MysteryBtn", () => Device.Find("JL_Shop/Layer/ScrollView") != null));

            // two goods a cell: 301 and 302 in the first, 303 and 304 in the second
            const string cells = "JL_Shop/Layer/ScrollView/WrapContent/ShopItem(Clone)";
            int diamonds = lord.Diamond;
            int tokens = bag.GetItemByOnlyID(1).ItemNowNum;
            Assert.EndsWith("x5", Text(cells + "0/BottomItem/Item/Label"));
            Assert.True(Lord.Click(cells + "0/BottomItem/ConfirmBtn", () => shops.MysteryShopData[1].RemainNum == 0, 60f));
            Assert.True(Game.RunUntil(() => lord.Diamond == diamonds - 60 && bag.GetItemByOnlyID(1).ItemNowNum == tokens + 5));
            Assert.False(Shown(cells + "0/BottomItem", "ConfirmBtn"));
            // today's task "Buy a good in a shop" done by it
            Assert.True(Game.RunUntil(() => MonoSingleton<DayGuideDataManager>.instance.ToDayTaskDictionary[101002].TaskIsFinish == 2));

            // 500 diamonds asked, fewer held: refused before any request
            Assert.EndsWith("x10", Text(cells + "1/BottomItem/Item/Label"));
            Device.Click(cells + "1/BottomItem/ConfirmBtn");
            Game.Frames(100);
            Assert.Equal(1, shops.MysteryShopData[3].RemainNum);
            Assert.False(Lord.State.ShopBought[HeroEraProto.ShopType.MYSTERY_SHOP].ContainsKey(304));
            Assert.Equal(diamonds - 60, lord.Diamond);
        }

        [Fact]
        public void A_research_is_started_from_the_research_building_paid_in_gold_and_its_next_level_waits_for_its_time()
        {
            Lord.LogIn();
            const string list = "BG/ScrollView/WarpContent";
            var research = MonoSingleton<ResearchDataManage>.instance;
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            // the research building's tap
            Device.Click("JL_MainScene/Map/Build_15");
            Assert.True(Game.RunUntil(() => Game.Window("JL_UIResearch") != null));

            string drill = Row("JL_UIResearch/" + list, "Name", "Drill Yard");
            Assert.Equal("500", Text(drill + "/Money"));
            Assert.Contains("Lord level 1", Text(drill + "/Content2"));
            // its detail: a line for each level
            Assert.True(Lord.Click(drill, () => Shown("JL_UIResearch/BG", "ResearchDataPanel")));
            Assert.Equal("Drill Yard level 3", Text("JL_UIResearch/BG/ResearchDataPanel/BG/ScrollView/WarpContent/2"));
            Device.Click("JL_UIResearch/BG/ResearchDataPanel/BG/CloseButton");
            int gold = lord.Gold;
            Assert.True(Lord.Click(drill + "/Button", () => research.WaitResearchDictionary.ContainsKey(1) && research.WaitResearchDictionary[1].ResearchLv == 1, 60f));
            Assert.True(Game.RunUntil(() => lord.Gold == gold - 500));
            Assert.Equal(1, Lord.State.Research[1].nlev);
            System.Func<string, bool> tip = text => UITipManager.Instance().transform.Cast<Transform>().Any(t => t.gameObject.activeSelf && t.GetComponent<UITipText>() != null && t.Find("Label").GetComponent<UILabel>().text.Contains(text));
            Assert.True(Game.RunUntil(() => tip("it runs 10 minutes")));

            // the next level (1000 gold) is refused while the research runs, started once it has run
            Assert.Equal("1000", Text(drill + "/Money"));
            Game.Frames(100);
            Device.Click(drill + "/Button");
            Game.Frames(100);
            Assert.Equal(1, Lord.State.Research[1].nlev);
            Lord.State.Research[1].ntime -= 600;
            Assert.True(Lord.Click(drill + "/Button", () => Lord.State.Research[1].nlev == 2, 60f));

            // too little gold for the next (1500): refused in the window, with a tip saying so
            Game.RunUntil(() => lord.Gold == gold - 1500);
            lord.Gold = 100;
            Device.Click(drill + "/Button");
            Assert.True(Game.RunUntil(() => tip("Gold 100/1500")));
            lord.Gold = gold - 1500;
        }

        [Fact]
        public void A_recharge_from_the_VIP_window_is_ordered_and_stays_unpaid()
        {
            Lord.LogIn();
            const string list = "BG/ScrollView/Warp";
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            int diamonds = lord.Diamond;
            int vipExp = lord.VipLevelEXP, orders = Lord.State.Orders.Count;
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/VipBtn", () => Game.Window("JL_VIPPanal") != null));

            string pack = "JL_VIPPanal/" + list + "/0/VIPChongZhi_1";
            Assert.Equal("60 Diamonds", Text(pack + "/GemNum"));
            Assert.Equal("$0.99", Text(pack + "/RMBNum"));
            Assert.True(Lord.Click(pack, () => Lord.State.Orders.Count == orders + 1, 60f));
            // no payment service here: the order ends in a popup saying so
            Assert.True(Game.RunUntil(() => Game.Window("PopupsPanel") != null && Text("PopupsPanel/Content").Contains("nothing was charged")));
            Assert.True(Lord.Click("PopupsPanel/MiddleBtn", () => Game.Window("PopupsPanel") == null));
            Game.Frames(100);
            Assert.Equal(1, Lord.State.Orders.Values.Last());
            Assert.Equal(diamonds, lord.Diamond);
            Assert.Equal(vipExp, lord.VipLevelEXP);
            Assert.Equal(0, lord.VipLevel);
        }

        [Fact]
        public void A_soldier_is_trained_on_the_training_ground_by_a_plan_paid_in_gold()
        {
            Lord.LogIn();
            var soldiers = MonoSingleton<ShiBingDataManage>.instance;
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            // the training ground's tap
            Device.Click("JL_MainScene/Map/Build_8");
            Assert.True(Game.RunUntil(() => Game.Window("JL_UITrain") != null));
            // the infantry tab lists Pikemen and Militia; Militia, the second, chosen from its row
            Device.Click("JL_UITrain/tags/Button_1");
            Assert.True(Lord.Click(Row("JL_UITrain/ScrollView/UIWrapContent", "Name", "Militia"), () => true));
            // at training level 0 no bonus nor reduction yet, and the first training row's 1% to gain
            Assert.Equal(new[] { "0%", "1%", "0%", "1%" }, TrainBonus());

            int gold = lord.Gold;
            Assert.True(Lord.Click("JL_UITrain/change/startBut", () => Device.Find("JL_UITrain/TrainSelect") != null));
            // the first plan (201): an hour for 1000 gold, confirmed in its tips
            Assert.Equal("x1000", Text("JL_UITrain/TrainSelect/BG/ScrollView/Grid/0/Money"));
            Assert.True(Lord.Click("JL_UITrain/TrainSelect/BG/ScrollView/Grid/0/Button", () => Device.Find("JL_UITrain/Tips") != null));
            Assert.True(Lord.Click("JL_UITrain/Tips/BG/Affirm_Button", () => Lord.State.Training.Count == 1, 60f));
            Assert.True(Game.RunUntil(() => soldiers.NowShiBingDrillNum_B + soldiers.NowShiBingDrillNum_G + soldiers.NowShiBingDrillNum_Q == 1));
            Assert.True(Game.RunUntil(() => lord.Gold == gold - 1000));
            var soldier = Lord.State.Soldiers[Lord.State.Training.Keys.Single()];
            Assert.Equal(270031, soldier.soldier_id);
            Assert.InRange(Lord.State.Training[soldier.soldier_id].end_time - System.DateTimeOffset.UtcNow.ToUnixTimeSeconds(), 3590, 3600);

            // finished at once: a diamond a minute left, 20 at most; the plan's 60 minutes x 5 points
            // make training level 1 (100 points) and 200 over
            int diamonds = lord.Diamond;
            Assert.True(Lord.Click("JL_UITrain/change/stopContainer/endBut", () => Game.Window("PopupsPanel") != null));
            Assert.True(Lord.Click("PopupsPanel/RightBtn", () => soldiers.NowShiBingDrillNum_B + soldiers.NowShiBingDrillNum_G + soldiers.NowShiBingDrillNum_Q == 0, 60f));
            Assert.True(Game.RunUntil(() => lord.Diamond == diamonds - 20));
            Assert.Equal(1, soldier.train_level);
            Assert.Equal(200, soldier.train_exp);
            // training level 1 holds its row's 1% each, and row 2's 2% is 1% more
            Assert.True(Game.RunUntil(() => Text("JL_UITrain/change/changeBG/TrainLv") == "1"));
            Assert.Equal(new[] { "1%", "1%", "1%", "1%" }, TrainBonus());
        }

        static string[] TrainBonus()
        {
            return new[] { "Amplify_Damage_old", "Amplify_Damage_new", "Damage_Reduction_old", "Damage_Reduction_new" }.Select(l => Text("JL_UITrain/change/" + l)).ToArray();
        }

        [Fact]
        public void A_bag_item_is_chosen_in_the_grid_a_crate_used_gives_its_gold_and_one_sold_its_price()
        {
            Lord.LogIn();
            const string grid = "BeiBao_Button/BG/ScrollView/Warp/0/";
            var bag = MonoSingleton<BagDataManager>.instance;
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            Assert.True(Game.RunUntil(() => bag.GetItemByOnlyID(1) != null, 60f));
            int crates = bag.GetItemByOnlyID(1).ItemNowNum;
            Assert.True(Lord.Click("MainPanel/BottomFunctionModel/FirstPage/BagBtn", () => Game.Window("BeiBao_Button") != null));

            // each stack has its cell (named by its uid): the forge stones can be neither used nor sold
            Assert.True(Lord.Click(grid + "2", () => Text("BeiBao_Button/BG/GoodsInfo_BG/GoodsName").Contains("Forge Stone")));
            Assert.False(Shown("BeiBao_Button/BG", "UserButton") || Shown("BeiBao_Button/BG", "SellButton"));
            Assert.True(Lord.Click(grid + "1", () => Text("BeiBao_Button/BG/GoodsInfo_BG/GoodsName").Contains("Supply Crate")));

            // more than one held, so the amount panel asks how many; a crate holds 500 gold (its EffectID and EffectValue)
            int gold = lord.Gold;
            Assert.True(Lord.Click("BeiBao_Button/BG/UserButton", () => Device.Find("BeiBao_Button/UserPanal") != null));
            Assert.True(Lord.Click("BeiBao_Button/UserPanal/BG/ConfirmButton", () => bag.GetItemByOnlyID(1).ItemNowNum == crates - 1, 60f));
            Assert.True(Game.RunUntil(() => lord.Gold == gold + 500));
            // and one sold for its Sell_Num of gold
            Assert.True(Lord.Click("BeiBao_Button/BG/SellButton", () => Shown("BeiBao_Button", "UserPanal")));
            Assert.True(Lord.Click("BeiBao_Button/UserPanal/BG/ConfirmButton", () => bag.GetItemByOnlyID(1).ItemNowNum == crates - 2, 60f));
            Assert.True(Game.RunUntil(() => lord.Gold == gold + 600));
            Assert.Equal(crates - 2, Lord.State.Items[1].num);
        }

        /// <summary>
        /// The bag's way button shows for an item with a Skip row (the fletching), not for one
        /// without (the crate); the item's detail lists its Skip row's levels and shops, a level's
        /// way opens that level's fight window and a shop's way the shop on its tab.
        /// </summary>
        [Fact]
        public void An_items_ways_list_its_levels_and_shops_and_each_opens_its_window()
        {
            Lord.LogIn();
            const string grid = "BeiBao_Button/BG/ScrollView/Warp/0/", ways = "Detail/JumpLayer/ScrollView/WrapContent/";
            Assert.True(Game.RunUntil(() => MonoSingleton<BagDataManager>.instance.GetItemByOnlyID(4) != null, 60f));
            Assert.True(Lord.Click("MainPanel/BottomFunctionModel/FirstPage/BagBtn", () => Game.Window("BeiBao_Button") != null));
            Assert.True(Lord.Click(grid + "1", () => Text("BeiBao_Button/BG/GoodsInfo_BG/GoodsName").Contains("Supply Crate")));
            Assert.False(Shown("BeiBao_Button/BG", "WayBtn"));
            Assert.True(Lord.Click(grid + "4", () => Text("BeiBao_Button/BG/GoodsInfo_BG/GoodsName").Contains("Fletching")));
            Assert.True(Lord.Click("BeiBao_Button/BG/WayBtn", () => Game.Window("Detail") != null));

            // Skip row 1: the levels 101 and 102 by name, then the diamond and the material shop
            Assert.Equal(new[] { "Bandit camp", "Bandit hold", "Diamonds", "Materials" }, new[] { "0/0", "0/1", "0/2", "1/0" }.Select(way => Text(ways + way + "/DESC")).ToArray());
            Assert.Equal(Config.instance.GetTextById(48758), Text(ways + "1/0/Num"));
            Assert.True(Lord.Click(ways + "0/0", () => Game.Window("JL_FightPrepare") != null));
            Assert.Equal("Bandit camp", Text("JL_FightPrepare/Panel/LevelName"));
            Assert.True(Lord.Click("JL_FightPrepare/Panel/CloseBtn", () => Game.Window("Detail") != null));
            Assert.True(Lord.Click(ways + "1/0", () => Game.Window("JL_Shop") != null));
            Assert.True(Device.Find("JL_Shop/Layer/MaterialBtn").GetComponent<UIToggle>().value);
            Assert.True(Lord.Click("JL_Shop/Layer/CloseBtn", () => Game.Window("JL_Shop") == null));
        }

        [Fact]
        public void An_equipment_is_strengthened_in_the_equipment_window_up_to_the_lords_level()
        {
            Lord.LogIn();
            var equips = MonoSingleton<EquipDataManager>.instance;
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            System.Func<int> sword = () => equips.EquipList.Single(e => e.equipId == 401001).equipLevel;
            Assert.True(Game.RunUntil(() => equips.EquipList.Count == 6, 60f));
            // the smithy's tap (the main panel's equipment button shows only once its module opens)
            Device.Click("JL_MainScene/Map/Build_5");
            Assert.True(Game.RunUntil(() => Game.Window("EquipPanel") != null));

            // the Iron Sword is shown first; a level costs the equip_str row's gold (200 a level)
            int gold = lord.Gold;
            Assert.Equal("200", Text("EquipPanel/EquipLayer/Cost"));
            for (int level = 2; level <= Lord.Level; level++)
            {
                Assert.True(Lord.Click("EquipPanel/EquipLayer/UpgradeBtn", () => sword() == level, 60f));
                Game.Frames(40);
            }
            Assert.True(Game.RunUntil(() => lord.Gold == gold - 2000));
            // not past the lord's level: refused before any request
            Device.Click("EquipPanel/EquipLayer/UpgradeBtn");
            Game.Frames(100);
            Assert.Equal(Lord.Level, Lord.State.Equips[401001].equip_lv);
        }

        [Fact]
        public void The_first_recharge_window_sends_a_role_that_never_paid_to_the_recharges()
        {
            Lord.LogIn();
            var signIn = MonoSingleton<JL_SignInDataManage>.instance;
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/ChargeBtn", () => Game.Window("FirstChargePanel") != null));
            Assert.True(Game.RunUntil(() => signIn.IsGetData, 60f));
            Assert.False(signIn.isGetAward);
            Assert.Equal(0, MonoSingleton<CPlayerDataManger>.instance.AttributeData.CumulativeDiamond);
            Assert.Equal("x60", Text("FirstChargePanel/MainContainer/ItemList/0/NumLabel"));

            // nothing paid, nothing to claim: the button leads to the recharges
            Assert.True(Lord.Click("FirstChargePanel/MainContainer/BtnConfirm", () => Game.Window("JL_VIPPanal") != null));
        }

        [Fact]
        public void The_money_trees_ready_reward_is_taken_and_the_next_waits_its_time()
        {
            Lord.LogIn();
            var tree = MonoSingleton<MoneyTreeDataManager>.instance;
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            Assert.True(Game.RunUntil(() => tree.CanGetReward, 60f));
            // a tap on the map's ground (no collider) opens nothing; the Town Hall's opens its window
            Assert.True(Device.Click("JL_MainScene/Map"));
            Game.Frames(30);
            Assert.Null(Game.Window("MoneyTreePanel"));
            Device.Click("JL_MainScene/Map/Build_1");
            Assert.True(Game.RunUntil(() => Game.Window("MoneyTreePanel") != null));
            Assert.Equal("500", Text("MoneyTreePanel/Layer/Reward/Currency"));
            Assert.True(Shown("MoneyTreePanel/Layer", "CanReward"));

            int gold = lord.Gold;
            Assert.True(Lord.Click("MoneyTreePanel/Layer/ConfirmBtn", () => lord.Gold == gold + 500, 60f));
            // the next (800 gold) is ready a minute later
            Assert.True(Game.RunUntil(() => !tree.CanGetReward && Shown("MoneyTreePanel/Layer", "ScheduleReward"), 60f));
            Assert.Equal("800", Text("MoneyTreePanel/Layer/Reward/Currency"));
        }

        /// <summary>The diamonds the wheel's last spin gave.</summary>
        static int Won(ActivityDataManage activities)
        {
            var award = activities.LuckyPanRewardList.Single();
            return award.RewardID == 700006 ? award.RewardNum : 0;
        }

        [Fact]
        public void The_lucky_wheel_spins_free_first_then_for_the_diamonds_of_the_spins_bought()
        {
            Lord.LogIn();
            const string tabs = "MainContainer/BoxLeft/ScrollView/TabList";
            var activities = MonoSingleton<ActivityDataManage>.instance;
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/ActiveBtn", () => Game.Window("GiftPanel") != null));
            Assert.True(Lord.Click(Row("GiftPanel/" + tabs, "TabName", "Lucky Wheel"), () => Shown("GiftPanel/MainContainer/BoxRight", "TurntableLottery")));
            Assert.True(Game.RunUntil(() => activities.LuckyPanNum == 1, 60f));

            // the day's free spin: no diamonds; the wheel turns to the slot won, then takes clicks again
            const string wheel = "GiftPanel/MainContainer/BoxRight/TurntableLottery/";
            int diamonds = lord.Diamond;
            // a spin's price under price 243's cap: the one middle button
            Assert.True(Shown("GiftPanel/MainContainer/BoxRight/TurntableLottery", "BtnMiddle"));
            Assert.True(Lord.Click(wheel + "BtnMiddle", () => Lord.State.WheelSpins == 1, 60f));
            Assert.True(Game.RunUntil(() => !activities.IsLotteryDraw && activities.LuckyPanNum == 0, 120f));
            Assert.Equal(diamonds + Won(activities), lord.Diamond);
            // then, from the popup's spin again, bought at price 243's rule: 20 diamonds the first
            diamonds = lord.Diamond;
            Assert.True(Lord.Click("JL_PopupRewardPanel/BG/BtnLeft", () => Lord.State.WheelSpins == 2, 60f));
            Assert.True(Game.RunUntil(() => !activities.IsLotteryDraw && activities.LuckyPanBuyNum == 9 && Game.Window("JL_PopupRewardPanel") != null, 120f));
            Assert.Equal(diamonds - 20 + Won(activities), lord.Diamond);
            Assert.Equal(1, Lord.State.WheelBought);
            // the popup, opened anew, holds this spin's item only; the luck rose by price 247's step a spin
            Assert.Single(Device.Find("JL_PopupRewardPanel/BG/Rewards").transform.Cast<Transform>());
            Assert.Equal("20/100", Text(wheel + "Luck/EXP"));

            // the one-spin reward (LuckyZhuanPanCount 1), and the operate activities' wheel challenge of one spin
            Device.Click("JL_PopupRewardPanel/BG/BtnRight");
            Assert.True(Lord.Click(wheel + "BtnCountReward", () => Row(wheel + "CountReward/ScrollView/Warp", "QuestName", "once") != null));
            Assert.True(Lord.Click(Row(wheel + "CountReward/ScrollView/Warp", "QuestName", "once") + "/Btn", () => Lord.State.WheelStagesTaken == 1, 60f));
            Device.Click("GiftPanel/MainContainer/BtnClose");
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/OperateActBtn", () => Game.Window("OperateActPanel") != null));
            string challenge = Row("OperateActPanel/MainContainer/BoxRight/ScrollView/Warp", "QuestName", "once");
            Assert.True(Game.RunUntil(() => Text(challenge + "/Num") == "2/1", 60f));
            int gold = lord.Gold;
            Assert.True(Lord.Click(challenge + "/Btn", () => lord.Gold == gold + 1000, 60f));
            Assert.Equal(1, Lord.State.ChallengesTaken[4]);
        }

        [Fact]
        public void A_hero_is_strengthened_from_the_hero_windows_evolve_tab_with_its_arrays_goods_and_gold()
        {
            Lord.LogIn();
            const string list = "JL_HeroControl/MainContainer/BoxLeft/RolesScrollView/HeroList";
            const string evolve = "MainContainer/BoxRight/RolePanel/Control/Evoluation/";
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            // Rider Cato, the cavalry general, joins as a draw gives him (unless a draw did)
            var cato = Lord.State.Heroes.Values.FirstOrDefault(h => h.hero_id == 100003) ?? new HeroEraProto.ScSingleHero { hero_uid = 9, hero_id = 100003, grade = 1, strong_grade = 1 };
            Lord.State.Heroes[cato.hero_uid] = cato;
            Server.Sends((ushort)MsgSpace.SCMSG_ROOT_HERO, (ushort)SCPackSCMSG_ROOT_HERO.ROOTHERO_SC_ADD_HEROMES, cato);
            OpenHeroWindow();
            string marshal = Row(list, "Info/Name", "Marshal Ardan");
            Assert.True(Lord.Click(marshal, () => Text("JL_HeroControl/MainContainer/BoxRight/RolePanel/RoleInfo/BaseInfo/Name").Contains("Marshal Ardan")));
            Assert.True(Lord.Click("JL_HeroControl/MainContainer/BoxRight/TabTop/TabEvo", () => true));

            // an infantry hero at strengthen 1: two forge stones of three held, and 500 gold
            JL_Hero hero = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(1);
            Assert.Equal(1, hero.Hreo_StrengLV);
            Assert.True(Game.RunUntil(() => Text("JL_HeroControl/" + evolve + "ItemList/0/ItemCount") == "3/2", 30f));
            Assert.Equal("500", Text("JL_HeroControl/" + evolve + "Price/Gold"));
            int gold = lord.Gold;
            Assert.True(Lord.Click("JL_HeroControl/" + evolve + "Btn", () => hero.Hreo_StrengLV == 2, 60f));
            Assert.True(Game.RunUntil(() => lord.Gold == gold - 500 && Text("JL_HeroControl/" + evolve + "ItemList/0/ItemCount") == "1/4"));
            Assert.Equal(1, Lord.State.Items[2].num);

            // four asked, one held: refused before any request
            Game.Frames(60);
            Device.Click("JL_HeroControl/" + evolve + "Btn");
            Game.Frames(100);
            Assert.Equal(2, Lord.State.Heroes[1].strong_grade);

            // Cato from the rider tab: his general_str_cavalry row, two horseshoes of three and 700 gold; Marshal stays +2
            Assert.True(Lord.Click("JL_HeroControl/MainContainer/BoxLeft/TabLeft/TabRider", () => Text("JL_HeroControl/MainContainer/BoxRight/RolePanel/RoleInfo/BaseInfo/Name").Contains("Rider Cato")));
            Assert.True(Game.RunUntil(() => Text("JL_HeroControl/" + evolve + "ItemList/0/ItemCount") == "3/2", 30f));
            Assert.Equal("700", Text("JL_HeroControl/" + evolve + "Price/Gold"));
            gold = lord.Gold;
            Assert.True(Lord.Click("JL_HeroControl/" + evolve + "Btn", () => cato.strong_grade == 2 && lord.Gold == gold - 700, 60f));
            Assert.Equal(1, Lord.State.Items[6].num);
            Assert.Equal(2, Lord.State.Heroes[1].strong_grade);
            Game.Frames(60);
            Device.Click("JL_HeroControl/" + evolve + "Btn");
            Game.Frames(100);
            Assert.Equal(2, cato.strong_grade);
        }

        [Fact]
        public void An_archer_is_strengthened_with_her_arrays_goods_and_recycled_for_diamonds_giving_half_her_costs_back()
        {
            Lord.LogIn();
            const string list = "JL_HeroControl/MainContainer/BoxLeft/RolesScrollView/HeroList";
            const string evolve = "JL_HeroControl/MainContainer/BoxRight/RolePanel/Control/Evoluation/";
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            OpenHeroWindow();
            Assert.True(Lord.Click(Row(list, "Info/Name", "Archer Lise"), () => Text("JL_HeroControl/MainContainer/BoxRight/RolePanel/RoleInfo/BaseInfo/Name").Contains("Archer Lise")));
            Assert.True(Lord.Click("JL_HeroControl/MainContainer/BoxRight/TabTop/TabEvo", () => true));

            // her general_str_Archers row: two Fletching of three held and 600 gold
            JL_Hero lise = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(2);
            Assert.True(Game.RunUntil(() => Text(evolve + "ItemList/0/ItemCount") == "3/2", 30f));
            Assert.Equal("600", Text(evolve + "Price/Gold"));
            int gold = lord.Gold;
            Assert.True(Lord.Click(evolve + "Btn", () => lise.Hreo_StrengLV == 2, 60f));

            // recycled for price 219's diamonds (10, 2 a strengthen level, 1 a level); price 220's half of the Fletching and gold back
            Assert.True(Lord.Click("JL_HeroControl/MainContainer/BoxRight/RolePanel/ResetButton", () => Game.Window("GeneralRecycle") != null));
            Assert.Equal("15", Text("GeneralRecycle/Recycle/Diamond"));
            int diamonds = lord.Diamond;
            Assert.True(Lord.Click("GeneralRecycle/Recycle/Btn", () => Row(list, "Info/Name", "Archer Lise +1") != null, 60f));
            Assert.True(Game.RunUntil(() => lord.Diamond == diamonds - 15 && lord.Gold == gold - 300));
            Assert.Equal(2, Lord.State.Items[4].num);
        }

        [Fact]
        public void The_main_shops_diamond_tab_sells_gold_dearer_each_time_up_to_the_vip_levels_count()
        {
            Lord.LogIn();
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/ShopBtn", () => Game.Window("JL_Shop") != null));
            // the tab off as a player finds it on another tab (a blank prefab's tabs share no group)
            Device.Find("JL_Shop/Layer/DiamondBtn").GetComponent<UIToggle>().Set(false, false);
            Assert.True(Lord.Click("JL_Shop/Layer/DiamondBtn", () => Shown("JL_Shop/Layer", "ShopGoods")));

            // the gold good (ShopGoods 1002): 20 diamonds the first, 30 the second (price 1002), two at VIP 0
            const string good = "JL_Shop/Layer/ShopGoods/WrapContent/ShopItem(Clone)0/TopItem/";
            Assert.Equal("20", Text(good + "ConfirmBtn/Label"));
            int diamonds = lord.Diamond;
            int gold = lord.Gold;
            Assert.True(Lord.Click(good + "ConfirmBtn", () => Text(good + "ConfirmBtn/Label") == "30", 60f));
            Assert.True(Game.RunUntil(() => lord.Diamond == diamonds - 20 && lord.Gold == gold + 10000));
            Assert.True(Lord.Click(good + "ConfirmBtn", () => lord.Diamond == diamonds - 50, 60f));
            Assert.True(Game.RunUntil(() => !Shown("JL_Shop/Layer/ShopGoods/WrapContent/ShopItem(Clone)0/TopItem", "ConfirmBtn")));
            Assert.Equal(2, Lord.State.DiamondShopBought[1002]);
        }

        [Fact]
        public void An_equipment_at_its_steps_top_level_breaks_through_in_the_quality_window_paid_in_its_rows_goods()
        {
            Lord.LogIn();
            var equips = MonoSingleton<EquipDataManager>.instance;
            System.Func<EquipEntity> helm = () => equips.EquipList.Single(e => e.equipId == 401002);
            Assert.True(Game.RunUntil(() => equips.EquipList.Count == 6, 60f));
            Device.Click("JL_MainScene/Map/Build_5");
            Assert.True(Game.RunUntil(() => Game.Window("EquipPanel") != null));

            // the Iron Helm at level 1, its first step's top (Equip_Break 401002, 0): no more levels,
            // a break through for one whetstone of two held
            Assert.True(Lord.Click("EquipPanel/EquipLayer/EquipBtnList/Container/Icon_2", () => Shown("EquipPanel/EquipLayer", "CrackBtn")));
            Assert.False(Shown("EquipPanel/EquipLayer", "UpgradeBtn"));
            Assert.True(Lord.Click("EquipPanel/EquipLayer/CrackBtn", () => Game.Window("ImproveQualityPanel") != null));
            Assert.Equal("2/1", Text("ImproveQualityPanel/Panel/Layer/Consume/Item_1/Label"));
            Assert.True(Lord.Click("ImproveQualityPanel/Panel/Layer/ConfirmBtn", () => helm().crackLevel == 1, 60f));
            Assert.Equal(1, Lord.State.Items[3].num);
            Assert.Equal(1, Lord.State.Equips[401002].equip_break_lv);

            // broken through: the window closes and the levels go on to the next step's top (20)
            Assert.True(Game.RunUntil(() => Game.Window("ImproveQualityPanel") == null));
            Assert.Equal(20, helm().maxLevel);
            Assert.True(Game.RunUntil(() => Shown("EquipPanel/EquipLayer", "UpgradeBtn")));
        }

        [Fact]
        public void The_iron_swords_property_is_refined_for_gold_and_a_new_one_rolled_and_kept()
        {
            Lord.LogIn();
            const string property = "EquipPanel/EquipLayer/EquipProperty/";
            var equips = MonoSingleton<EquipDataManager>.instance;
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            System.Func<EquipEntity> sword = () => equips.EquipList.Single(e => e.equipId == 401001);
            Assert.True(Game.RunUntil(() => equips.EquipList.Count == 6, 60f));
            Device.Click("JL_MainScene/Map/Build_5");
            Assert.True(Game.RunUntil(() => Game.Window("EquipPanel") != null));

            // its HP, 50 of the 200 its equip_breed row allows; a first refine for price 222's 1000 gold, the next 1500
            Assert.Equal("HP", Text(property + "Property_1/Name"));
            Assert.Equal("(200)", Text(property + "Property_1/ProgressBar/MaxLabel"));
            Assert.Equal("1000", Text(property + "Currency_2"));
            int gold = lord.Gold;
            Assert.True(Lord.Click(property + "ConfirmBtn", () => sword().extractTimes == 1, 60f));
            Assert.True(Game.RunUntil(() => lord.Gold == gold - 1000 && Text(property + "Currency_2") == "1500"));
            Assert.InRange(sword().equipMyAttr[0].value, 50, 200);

            // a property rolled from the sword's equip_random_attr pool, kept in place of the HP
            Assert.True(Lord.Click(property + "Property_1/ChangeBtn", () => Game.Window("RandomAbilityPanel") != null));
            Assert.True(Lord.Click("RandomAbilityPanel/ConfirmBtn", () => Game.Window("ResetAbilityPanel") != null, 60f));
            int rolled = Lord.State.RolledProp.prop_id_new;
            Assert.True(Lord.Click("ResetAbilityPanel/Layer/ConfirmBtn", () => sword().equipMyAttr[0].id == rolled, 60f));
            Assert.True(Game.RunUntil(() => Game.Window("RandomAbilityPanel") == null));
        }

        [Fact]
        public void The_soldier_list_shows_the_soldiers_and_one_levels_up_to_the_lords_level_paying_its_rows()
        {
            Lord.LogIn();
            const string list = "JL_SoldierControl/MainContainer/BoxLeft/RoleScrollView/SoldierList";
            const string levelUp = "JL_SoldierControl/MainContainer/BoxRight/RolePanel/Control/LevelUp/LeveUpPanel/";
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            Assert.True(Lord.Click("MainPanel/BottomFunctionModel/FirstPage/GeneralBtn", () => Game.Window("JL_Formation") != null));
            Device.Click("JL_Formation/MainContainer/BoxLeft/TabLeft/TabSoldier");
            Assert.True(Lord.Click("JL_Formation/MainContainer/BoxLeft/Soldier/BtnGoToSoldier", () => Game.Window("JL_SoldierControl") != null));
            Assert.NotNull(Row(list, "Info/Name", "Pikemen"));
            Assert.True(Lord.Click(Row(list, "Info/Name", "Militia"), () => Text("JL_SoldierControl/MainContainer/BoxRight/RolePanel/Control/LevelUp/RoleInfo/BaseInfo/RoleName").Contains("Militia")));

            // level 1 to 2 by the soldier_upgrade row of class 1 and level 1: 100 gold, 10 army experience
            int gold = lord.Gold, exp = lord.SoldierExp;
            Assert.Equal("100", Text(levelUp + "Price/Gold"));
            Assert.True(Lord.Click(levelUp + "Btn1", () => lord.Gold == gold - 100 && lord.SoldierExp == exp - 10, 60f));
            // five asked, three made: a soldier stops at the lord's level
            Game.Frames(40);
            Assert.True(Lord.Click(levelUp + "Btn2", () => lord.SoldierExp == exp - 100, 60f));
            Assert.Equal(Lord.Level, Lord.State.Soldiers[270031].soldier_level);
        }

        [Fact]
        public void A_soldier_evolves_from_its_info_window_in_the_evolution_tree_paid_in_its_rows_goods_and_gold()
        {
            Lord.LogIn();
            const string tree = "JL_SoldierControl/MainContainer/BoxRight/RolePanel/Control/Evoluation/ScrollView/";
            const string evolution = "RoleInfoPanel/MainContainer/BoxRight/Evolution/";
            var soldiers = MonoSingleton<ShiBingDataManage>.instance;
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            Assert.True(Lord.Click("MainPanel/BottomFunctionModel/FirstPage/GeneralBtn", () => Game.Window("JL_Formation") != null));
            Device.Click("JL_Formation/MainContainer/BoxLeft/TabLeft/TabSoldier");
            Assert.True(Lord.Click("JL_Formation/MainContainer/BoxLeft/Soldier/BtnGoToSoldier", () => Game.Window("JL_SoldierControl") != null));
            Assert.True(Lord.Click("JL_SoldierControl/MainContainer/BoxRight/TabTop/TabEvo", () => Shown("JL_SoldierControl/MainContainer/BoxRight/RolePanel/Control", "Evoluation")));

            // the infantry tree: the roots (Pikemen, Militia), then what they evolve into; the
            // Guards (soldier_evolve 2) ask the Militia at level 1, a supply crate and 1000 gold
            Assert.Contains("Guards", Text(tree + "3/Name"));
            int crates = Lord.State.Items[1].num;
            Assert.True(Lord.Click(tree + "3", () => Game.Window("RoleInfoPanel") != null));
            Assert.Equal(crates + "/1", Text(evolution + "Cost/Arms/0/Num"));
            Assert.Equal("1000", Text(evolution + "Cost/Currency/Gold"));
            int gold = lord.Gold;
            Assert.True(Lord.Click(evolution + "BtnEvo", () => Game.Window("SoliderEvolvePanel") != null, 60f));
            Assert.Equal(1, soldiers.ShiBingData[270041].ShiBing_IsGet);
            Assert.True(Lord.State.Soldiers.ContainsKey(270041));
            Assert.Equal(crates - 1, Lord.State.Items[1].num);
            Assert.True(Game.RunUntil(() => lord.Gold == gold - 1000));
            Assert.Null(Game.Window("RoleInfoPanel"));
            Device.Click("SoliderEvolvePanel/CloseBtn");

            // the Royal Guards ask 99 crates: refused in the window, before any request
            Assert.True(Lord.Click(tree + "4", () => Game.Window("RoleInfoPanel") != null));
            Assert.Equal(Color.red, Device.Find(evolution + "Cost/Arms/0/Num").GetComponent<UILabel>().color);
            Device.Click(evolution + "BtnEvo");
            Game.Frames(100);
            Assert.NotNull(Game.Window("RoleInfoPanel"));
            Assert.False(Lord.State.Soldiers.ContainsKey(270051));
            Assert.Equal(crates - 1, Lord.State.Items[1].num);

            // with the Halberdiers too (as the Pikemen's evolution gives them) the formation lists
            // the infantry's four, and the Halberdiers' row puts them on the line
            var halberdiers = new HeroEraProto.SoldierProp { soldier_id = 270021, soldier_level = 1 };
            Lord.State.Soldiers[270021] = halberdiers;
            Server.Sends(ShiBingDataManage.SOLDIER_MODULE, 2, halberdiers);
            Device.Click("RoleInfoPanel/BtnBack");
            Assert.True(Lord.Click("JL_SoldierControl/MainContainer/BtnClose", () => Game.Window("JL_SoldierControl") == null));
            Device.Click("JL_Formation/MainContainer/BoxLeft/TabLeft/TabSoldier");
            const string army = "JL_Formation/MainContainer/BoxLeft/Soldier/SoldierScroll/WrapContent";
            Assert.Equal(4, Device.Find(army).transform.Cast<Transform>().Count(row => row.gameObject.activeSelf));
            Assert.True(Lord.Click(Row(army, "Info/Name", "Halberdiers"), () => Device.Find("JL_Formation/MainContainer/BoxRight/RoleSelect/Soldier/Icon").GetComponent<UISprite>().spriteName == "Soldier_270021"));
            Assert.True(Lord.Click("JL_Formation/MainContainer/BtnSave", () => Lord.State.Soldiers[270021].on_battle == 1, 60f));
        }

        [Fact]
        public void The_recruit_buildings_free_draw_gives_a_showcase_general_or_its_souls_and_souls_exchange_a_general()
        {
            Lord.LogIn();
            const string arena = "JL_GeneralsArena/Panel/";
            var heroes = MonoSingleton<HeroDataManager>.instance;
            // the generals' handbook building's tap
            Device.Click("JL_MainScene/Map/Build_14");
            Assert.True(Game.RunUntil(() => Game.Window("JL_GeneralsArena") != null));
            // its showcase of the generals a draw gives (Roll_General_Show)
            Assert.Equal("Hero_100001", Device.Find(arena + "Lottery/ScrollView/HeroList/Grid (1)/Icon").GetComponent<UISprite>().spriteName);
            var held = Lord.State.Heroes.Values.Select(h => h.hero_id).ToList();
            int souls = Lord.State.GeneralSoul, diamonds = Lord.State.Diamond;

            // the day's first diamond draw is free: one showcase general, new or turned into its quality's souls
            Assert.Equal("Free", Text(arena + "Lottery/RightPanel/OneBtn/Sprite"));
            Assert.True(Lord.Click(arena + "Lottery/RightPanel/OneBtn", () => Device.Find(arena + "GetGoodsPanel/OnceGoods") != null, 30f));
            string icon = Device.Find(arena + "GetGoodsPanel/OnceGoods").GetComponent<UISprite>().spriteName;
            JL_Hero drawn = heroes.HeroDataList.Single(h => h.Hero_Icon == icon);
            Assert.Equal(diamonds, Lord.State.Diamond);
            if (held.Contains(drawn.ID))
            {
                Assert.Equal(souls + Config.instance.GetColumn<int>(Config.Table.divide, drawn.Hero_Quality, com.zalvevex.conquer.model.helper.PID.Number), Lord.State.GeneralSoul);
            }
            else
            {
                Assert.True(Game.RunUntil(() => heroes.MyHeroDataList.Any(h => h.ID == drawn.ID)));
            }

            // the exchange tab: Lady Mei, not in the showcase, for her 40 souls (the role given them, as the server tells it)
            Lord.State.GeneralSoul = 40;
            var update = new HeroEraProto.UpdateLeagueData();
            update.update_info.Add(new HeroEraProto.UpdateLeagueInfo { type_id = HeroEraProto.LeagueInfoType.league_basic_info_type_GeneralSoul, value = 40 });
            Server.Sends(3, 3, update);
            Assert.True(Device.Click(arena + "GeneralBtn"));
            string mei = arena + "General/ScrollView/WrapContent/GeneralItem(Clone)0/TopItem";
            Assert.Contains("Lady Mei", Text(mei + "/Name"));
            Assert.True(Lord.Click(mei + "/ConfirmBtn", () => heroes.MyHeroDataList.Any(h => h.ID == 100005) && Shown(mei, "HasGet"), 30f));
            Assert.Equal(0, Lord.State.GeneralSoul);
        }
    }
}
