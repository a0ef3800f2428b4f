using GameServer;
using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>
    /// The country battle, from the activity hall's entry: in the sign-up phase the preparation
    /// window counts down to the server's close of it and takes one sign-up; once sign-up closes
    /// (the server's phase moves on) it shows the preparing phase with no sign-up button, counting
    /// down to the battle's start. In the fighting phase a city tapped on
    /// the map is fought, its exploit ranks the role and the records list it; the player holds up a
    /// pass and moves to defend it, a city lists the players in it and its clone, bought there with a
    /// defence and moved, and the country chat, the office's award and the commander's
    /// notice are answered; the tasks window lists the country's tasks, a city fight counts them
    /// and a done task's reward is taken once.
    /// </summary>
    public class CountryBattleTests
    {
        const string SignUp = "CountryPrepar/ColdDownTime/BtnEnter";

        static CountryBattleManage Country
        {
            get { return MonoSingleton<CountryBattleManage>.instance; }
        }

        static string Label(string path)
        {
            return Device.Find(path).GetComponent<UILabel>().text;
        }

        /// <summary>The preparation window counts down the stand-in's time left of its phase (within a few seconds).</summary>
        static bool CountsTheStandInsTime()
        {
            System.TimeSpan left;
            return System.TimeSpan.TryParse(Label("CountryPrepar/ColdDownTime"), out left) && System.Math.Abs(left.TotalSeconds - Country.MyData.RemainingTime) <= 3;
        }

        /// <summary>
        /// The activity hall's country battle card, clicked once: it asks for the phase and opens the
        /// window of the one held (the caller has it answered), once the country's cities are known
        /// (until then it tries again each second, each click its own tries, so it is not clicked again).
        /// </summary>
        static void OpenTheCountryBattle(string window)
        {
            Player.OpenActivity("ActivityName_Country", window);
        }

        /// <summary>The phase held as the stand-in answers the ask for it now, not one held from before: the battle's.</summary>
        static void TheBattlePhaseHeld()
        {
            Country.MyData.State = -1;
            Assert.True(Game.RunUntil(() => { Country.CROSS_SERVER_CS_REQCROSSINFO(); return Country.MyData.State == 0; }, 30f));
        }

        /// <summary>
        /// With the phases set short (as they were again after), logged in, the battle's phase held and
        /// its map opened from the activity hall: the steps run there, and all is closed after them.
        /// </summary>
        static void OnTheBattleMap(System.Action steps)
        {
            int signUpLasts = UnionHandlers.SignUpLasts, prepareLasts = UnionHandlers.PrepareLasts;
            try
            {
                UnionHandlers.SignUpLasts = 0;
                UnionHandlers.PrepareLasts = 0;
                Player.LogIn();
                TheBattlePhaseHeld();
                OpenTheCountryBattle("CountryBattlePanel");
                steps();
                UIManager.Instance().CloseAll();
            }
            finally
            {
                UnionHandlers.SignUpLasts = signUpLasts;
                UnionHandlers.PrepareLasts = prepareLasts;
            }
        }

        /// <summary>
        /// On the battle map with the role's place as at the battle's start, whatever the tests before
        /// left: defending Luoyang with that many defences left, no clone bought, 300 diamonds; the
        /// client told so. All is put back after the steps.
        /// </summary>
        static void FromTheBattlesStart(int defences, System.Action steps)
        {
            OnTheBattleMap(() =>
            {
                var me = global::Tests.Home.Home.Player.State<UnionHandlers.Citizen>();
                var held = global::Tests.Home.Home.Player.State<GameServer.HeroesState>();
                var role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
                int city = me.DefCity, image = me.ImageCity, bought = me.ImagesBought, used = me.Defences, diamonds = held.Diamond;
                try
                {
                    me.DefCity = 1;
                    me.ImageCity = me.ImagesBought = 0;
                    me.Defences += me.DefencesLeft - defences;
                    held.Diamond = role.Diamond = 300;
                    TheBattlePhaseHeld();
                    steps();
                }
                finally
                {
                    me.DefCity = city;
                    me.ImageCity = image;
                    me.ImagesBought = bought;
                    me.Defences = used;
                    held.Diamond = role.Diamond = diamonds;
                }
            });
        }

        /// <summary>The window of the city tapped on the map, opened.</summary>
        static void OpenTheCity(int city)
        {
            Assert.True(Device.Click("CountryBattleMap(Clone)/" + city));
            Assert.True(Game.RunUntil(() => Game.Window("HarryPanel") != null, 30f));
        }

        /// <summary>Back on the map from the city's window, by its close button.</summary>
        static void BackToTheMap()
        {
            Assert.True(Device.Click("HarryPanel/CurrencyLayer(Clone)/CloseBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("CountryBattlePanel") != null && Game.Window("HarryPanel") == null, 30f));
        }

        /// <summary>The tasks window's row showing a task, by its description.</summary>
        static string TaskRow(string description)
        {
            const string rows = "TaskPanel/MainContainer/Control/AchievementList/ScrollView/warp/";
            string row = System.Linq.Enumerable.FirstOrDefault(new[] { rows + 0, rows + 1 }, r => Device.Find(r + "/QuestName") != null && Label(r + "/QuestName") == description);
            return row == null ? null : row + "/";
        }

        [Fact]
        public void Sign_up_counts_down_is_taken_once_in_its_phase_and_closes_with_it()
        {
            int signUpLasts = UnionHandlers.SignUpLasts;
            try
            {
                Player.LogIn();
                // the activity hall asks for the phase as it opens: sign-up is then set to close in a few
                // seconds, and the hall opened again is told so
                Game.Frames(45);    // (the ask's cooldown)
                Country.MyData.State = -1;    // (the hall's answer awaited, not one a test before had)
                Assert.True(Device.Click("MainPanel/TopFunctionModel/ActivityHallBtn"));
                Assert.True(Game.RunUntil(() => Country.MyData.State == 1, 30f));
                UnionHandlers.SignUpLasts -= Country.MyData.RemainingTime - 20;
                Assert.True(Device.Click("ActivityHallPanel/ColseButton"));
                Game.Frames(45);
                Assert.True(Device.Click("MainPanel/TopFunctionModel/ActivityHallBtn"));
                Assert.True(Game.RunUntil(() => Country.MyData.RemainingTime <= 20, 30f));
                OpenTheCountryBattle("CountryPrepar");
                Assert.True(Device.Find(SignUp).activeSelf);
                Assert.Equal(0, Country.MyData.IsSign);
                Assert.Equal("Sign up", Label(SignUp + "/BtnName"));
                Assert.True(Game.RunUntil(CountsTheStandInsTime));

                Assert.True(Device.Click(SignUp));
                Assert.True(Game.RunUntil(() => Country.MyData.IsSign == 1, 30f));
                // the button stays, greyed and named so; a second click sends nothing
                Assert.True(Device.Find(SignUp).activeSelf);
                Assert.Equal("Signed up", Label(SignUp + "/BtnName"));
                Assert.True(Device.Click(SignUp));

                // at the count's end the window moves on by itself to the preparing phase, without the
                // button, counting down to the battle
                Assert.True(Game.RunUntil(() => Label("CountryPrepar/ColdDownTime") == "00:00:00", 30f));
                System.Threading.Thread.Sleep(1500);    // the second the window waits before it asks, as a device's frames take it
                Assert.True(Game.RunUntil(() => Country.MyData.State == 2 && Game.Window("CountryPrepar") != null && Device.Find(SignUp) == null, 30f));
                Assert.Equal("The battle begins in", Label("CountryPrepar/ColdDownTime/Tips"));
                Assert.True(Game.RunUntil(CountsTheStandInsTime));
                Assert.Equal(1, Country.MyData.IsSign);
                Assert.True(Device.Click("CountryPrepar/BtnBack"));
            }
            finally
            {
                UnionHandlers.SignUpLasts = signUpLasts;
            }
        }

        /// <summary>
        /// With the phases set short the battle is on: Xuchang, of the second country beside the
        /// first's Luoyang, tapped on the map opens its window, whose attack fights it in the
        /// battle engine; the result uses an attack and gives exploit, which the rank list shows (each row its role's office), and
        /// the city's records list the fight.
        /// </summary>
        [Fact]
        public void A_city_tapped_on_the_map_is_fought_and_its_exploit_ranks_the_role()
        {
            OnTheBattleMap(() =>
            {
                OpenTheCity(2);
                int attacks = Country.MyData.SmallAttackNum;
                Assert.True(attacks > 0);
                Assert.True(Device.Click("HarryPanel/ATT/ATTButton"));
                Fight.RunToTheResult();
                Assert.True(Game.RunUntil(() => Country.MyData.SmallAttackNum == attacks - 1, 30f));
                int exploit = global::Tests.Home.Home.Player.State<UnionHandlers.Citizen>().Exploit;
                Assert.True(exploit > 0);
                Assert.StartsWith("Damage: ", Label("FightResultPanel/UIPanel/Damage"));
                string damage = Label("FightResultPanel/UIPanel/Damage").Split(' ')[1];
                Fight.Leave();

                // the city's records list the fight
                Assert.True(Game.RunUntil(() => Game.Window("FightPanel") == null && Game.Window("HarryPanel") != null, 30f));
                Assert.True(Device.Click("HarryPanel/BoxBtn/BtnRecord"));
                Assert.True(Game.RunUntil(() => Device.Find("RecordPanel/MainContainer/ScrollView/Warp/0") != null && Country.CountryLogDataList.Count == 1, 30f));
                Assert.EndsWith("You attacked Xuchang and did " + damage + " damage", Label("RecordPanel/MainContainer/ScrollView/Warp/0"));
                Assert.True(Device.Click("RecordPanel/CloseBtn"));

                // back on the map from the city's window
                BackToTheMap();
                // each row shows its role's office: the role's exploit raised to a Sergeant's (CountryBattleOffice row 5), the next role's a Soldier's
                var citizen = global::Tests.Home.Home.Player.State<UnionHandlers.Citizen>();
                citizen.Exploit += 200;
                Assert.True(Device.Click("CountryBattlePanel/BoxBtn/BtnRank"));
                string row = "CountryRankPanel/MainContainer/ScoreRank/ScrollView/Warp/0/";
                Assert.True(Game.RunUntil(() => Game.Window("CountryRankPanel") != null && Country.ExploitRankList.Count > 0, 30f));
                Assert.Equal((exploit + 200).ToString(), Label(row + "Score"));
                Assert.Equal(MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name + "[S1]", Label(row + "Name"));
                Assert.Equal("Sergeant", Label(row + "Official"));
                Assert.Equal("Soldier", Label("CountryRankPanel/MainContainer/ScoreRank/ScrollView/Warp/1/Official"));
                citizen.Exploit -= 200;
                Assert.True(Device.Click("CountryRankPanel/CloseBtn"));
            });
        }

        /// <summary>
        /// A city's rank window closed on its defenders' tab opens again on its attackers' tab, the
        /// one whose list it shows.
        /// </summary>
        [Fact]
        public void A_city_rank_window_closed_on_its_defenders_tab_opens_again_on_its_attackers()
        {
            OnTheBattleMap(() =>
            {
                System.Func<int, bool> selected = tab => Game.Window("CountryRankPanel").transform.Find("MainContainer/BtnList/Btn" + tab + "/selected").gameObject.activeSelf;
                OpenTheCity(2);
                Game.Frames(30);    // (the city's later answers come while its window is open)
                Assert.True(Device.Click("HarryPanel/BoxBtn/BtnRank"));
                Assert.True(Game.RunUntil(() => Game.Window("CountryRankPanel") != null));
                Assert.True(Device.Click("CountryRankPanel/MainContainer/BtnList/Btn2"));
                Assert.True(selected(2));
                Assert.True(Device.Click("CountryRankPanel/CloseBtn"));
                Assert.True(Device.Click("HarryPanel/BoxBtn/BtnRank"));
                Assert.True(Game.RunUntil(() => Game.Window("CountryRankPanel") != null));
                Assert.True(selected(1));
                Assert.False(selected(2));
                Assert.True(Device.Click("CountryRankPanel/CloseBtn"));
                BackToTheMap();
            });
        }

        /// <summary>
        /// In the battle the country chat carries a line, the office's award is taken once, the
        /// commander (the role, first in the exploit rank) sets the notice; the player, defending its
        /// country's first city Luoyang, holds up the pass Hulao there and moves to defend it, listed among its defenders.
        /// </summary>
        [Fact]
        public void The_chat_award_notice_hold_up_and_defended_city_are_answered()
        {
            OnTheBattleMap(() =>
            {
                Assert.True(Device.Click("CountryBattlePanel/BtnChat"));
                Assert.True(Game.RunUntil(() => Game.Window("Talk_Button") != null));
                Device.Type("Talk_Button/BG/Content", "For the country!");
                Assert.True(Device.Click("Talk_Button/BG/SendButton"));
                Assert.True(Game.RunUntil(() => Device.Find("Talk_Button/BG/ScrollView/Container/0/Content") != null
                    && Label("Talk_Button/BG/ScrollView/Container/0/Content").Contains("For the country!"), 30f));
                Assert.True(Device.Click("Talk_Button/BG/Close_Button"));
                Assert.True(Game.RunUntil(() => Game.Window("Talk_Button") == null));

                Assert.True(Device.Click("CountryBattlePanel/NoticeBtn"));
                Assert.True(Device.Click("CountryBattlePanel/AffichePanel/AmendBtn"));
                Device.Type("CountryBattlePanel/UnionManagePanel/MainContainer/BoxRight/InputContent", "Hold Luoyang");
                Assert.True(Device.Click("CountryBattlePanel/UnionManagePanel/MainContainer/BoxRight/BtnConfirm"));
                Assert.True(Game.RunUntil(() => Label("CountryBattlePanel/AffichePanel/Label") == "Hold Luoyang", 30f));
                Assert.True(Device.Click("CountryBattlePanel/AffichePanel/BtnBack"));

                // the office's reward (its CountryBattleOffice row's gold) given once
                GameServer.HeroesState me = global::Tests.Home.Home.Player.State<GameServer.HeroesState>();
                int gold = me.Gold;
                int reward = Country.GetCountryOfficeData(Country.MyData.OfficeId).RewardsData.Find(r => r[0] == 700005)[1];
                Assert.True(Device.Click("CountryBattlePanel/BoxBtn/BtnOffice"));
                Assert.True(Device.Click("CountryBattlePanel/Office/MainContainer/OfficeMy/BtnGet"));
                Assert.True(Game.RunUntil(() => Country.MyData.IsGetOfficeReward == 1, 30f));
                Assert.Equal(gold + reward, me.Gold);
                Assert.False(Device.Click("CountryBattlePanel/Office/MainContainer/OfficeMy/BtnGet"));
                Assert.True(Device.Click("CountryBattlePanel/Office/CloseBtn"));

                // Luoyang's defence setup: the pass Hulao held up
                OpenTheCity(1);
                Assert.True(Device.Click("HarryPanel/BoxBtn/BtnShop"));
                Assert.Equal("Luoyang", Label("HarryPanel/Set/MainContainer/City"));
                Assert.True(Device.Click("HarryPanel/Set/MainContainer/Choose1/BtnChange"));
                Assert.True(Game.RunUntil(() => Device.Find("HarryPanel/SetChoose/Scroll View/Warp/0/City") != null));
                Assert.Equal("Hulao", Label("HarryPanel/SetChoose/Scroll View/Warp/0/City"));
                Assert.True(Device.Click("HarryPanel/SetChoose/Scroll View/Warp/0/BtnChoose"));
                Assert.True(Game.RunUntil(() => Country.MyData.FirHoledCity == 3, 30f));

                // Hulao defended
                BackToTheMap();
                OpenTheCity(3);
                Assert.True(Game.RunUntil(() => Label("HarryPanel/Info/CityName") == "Hulao", 30f));
                Assert.True(Device.Click("HarryPanel/ATT/ATTButton"));
                Assert.True(Game.RunUntil(() => Country.MyData.OccupyReallyID == 3, 30f));
                Assert.True(Device.Click("HarryPanel/BoxBtn/BtnShop"));
                Assert.Equal("Hulao", Label("HarryPanel/Set/MainContainer/City"));
                Assert.Equal("Hulao", Label("HarryPanel/Set/MainContainer/Choose1/City"));
                // its defenders, opened again, list the player
                BackToTheMap();
                OpenTheCity(3);
                Assert.True(Game.RunUntil(() => Device.Find("HarryPanel/PlayerInfo/Scroll View/Wrap/0/Name") != null, 30f));
                Assert.StartsWith(MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name, Label("HarryPanel/PlayerInfo/Scroll View/Wrap/0/Name"));
            });
        }

        /// <summary>
        /// In the battle the tasks window lists the Country_Task rows of the role's country and of every
        /// country with their progress; a fight on Xuchang counts both of its tasks (sent as it ends), the
        /// one done gives its 20 gold once: its button goes and the server refuses a second take.
        /// </summary>
        [Fact]
        public void The_country_tasks_are_listed_counted_by_a_city_fight_and_their_reward_taken_once()
        {
            OnTheBattleMap(() =>
            {
                var counts = global::Tests.Home.Home.Player.State<UnionHandlers.CountryTasks>().Counts;
                int once, thrice;
                counts.TryGetValue(1, out once);
                counts.TryGetValue(2, out thrice);
                Assert.True(Device.Click("CountryBattlePanel/BoxBtn/BtnTask"));
                Assert.True(Game.RunUntil(() => TaskRow("Attack Xuchang three times") != null, 30f));
                Assert.Equal(thrice + "/3", Label(TaskRow("Attack Xuchang three times") + "Progress"));
                Assert.Equal(once + "/1", Label(TaskRow("Attack Xuchang once") + "Progress"));
                Assert.True(Device.Click("TaskPanel/MainContainer/CloseBtn"));

                // a fight on Xuchang: the tasks' new counts come with its result
                OpenTheCity(2);
                Assert.True(Device.Click("HarryPanel/ATT/ATTButton"));
                Fight.RunToTheResult();
                Assert.True(Game.RunUntil(() => Country.CountryTask.Exists(t => t.task_id == 2 && t.task_num == thrice + 1), 30f));
                Assert.Equal(2, Country.CountryTask.Find(t => t.task_id == 1).task_state);
                Fight.Leave();
                Assert.True(Game.RunUntil(() => Game.Window("FightPanel") == null && Game.Window("HarryPanel") != null, 30f));
                BackToTheMap();

                // the done task's 20 gold taken once
                GameServer.HeroesState me = global::Tests.Home.Home.Player.State<GameServer.HeroesState>();
                int gold = me.Gold;
                Assert.True(Device.Click("CountryBattlePanel/BoxBtn/BtnTask"));
                Assert.True(Game.RunUntil(() => TaskRow("Attack Xuchang once") != null && Device.Find(TaskRow("Attack Xuchang once") + "QuestStatus/BtnGet") != null, 30f));
                Assert.Equal((thrice + 1) + "/3", Label(TaskRow("Attack Xuchang three times") + "Progress"));
                Assert.True(Device.Click(TaskRow("Attack Xuchang once") + "QuestStatus/BtnGet"));
                Assert.True(Game.RunUntil(() => Device.Find(TaskRow("Attack Xuchang once") + "QuestStatus/Finish") != null, 30f));
                Assert.Equal(gold + 20, me.Gold);
                Assert.False(Device.Click(TaskRow("Attack Xuchang once") + "QuestStatus/BtnGet"));
                Country.CROSS_SERVER_CS_REQ_TASK_AWARD(1);      // (the take asked again, as a second tap before the answer would)
                Game.Frames(30);
                Assert.Equal(gold + 20, me.Gold);
            });
        }

        /// <summary>
        /// A city's count button buys one more attack (an enemy city, price rule 233) or defence
        /// (the own city, 234) for the diamonds its tip names, taken on the server, up to the VIP
        /// row's limits; past them no purchase is offered. The own city shows the server's defences
        /// left, and its Defend, while they last, defends without offering a buy.
        /// </summary>
        [Fact]
        public void Attacks_and_defences_are_bought_for_their_price_up_to_the_vip_limits()
        {
            OnTheBattleMap(() =>
            {
                var role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
                var held = global::Tests.Home.Home.Player.State<GameServer.HeroesState>();
                foreach (int city in new[] { 2, 1 })     // Xuchang, the enemy's, then Luoyang, the own
                {
                    bool own = city == 1;
                    OpenTheCity(city);
                    System.Func<int> count = () => own ? Country.MyData.DefNum : Country.MyData.SmallAttackNum;
                    System.Func<int> bought = () => own ? Country.MyData.DefBuyNum : Country.MyData.SmallAttBuyNum;
                    Assert.Equal(Config.instance.GetTextById(own ? 4378 : 4379), Label("HarryPanel/ATT/Times/Tips"));
                    Assert.Equal(count().ToString(), Label("HarryPanel/ATT/Times"));
                    if (own)
                    {
                        Assert.True(count() > 0);
                        Assert.True(Device.Click("HarryPanel/ATT/ATTButton"));   // Defend
                        Game.Frames(10);
                        Assert.Null(Game.Window("PopupsPanel"));
                    }
                    int limit = own ? role.VipPower.DefenseLimit : role.VipPower.AttackLimit;
                    Assert.True(limit > bought());
                    while (bought() < limit)
                    {
                        int before = count(), was = bought(), diamonds = role.Diamond;
                        int price = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(own ? 234 : 233, was);
                        Assert.True(Device.Click("HarryPanel/ATT/Times/ATTTimes"));
                        Assert.True(Game.RunUntil(() => Game.Window("PopupsPanel") != null));
                        Assert.Equal(string.Format(Config.instance.GetTipsTextById(own ? 3177 : 3176), price, limit - was), Label("PopupsPanel/Content"));
                        Assert.True(Device.Click("PopupsPanel/RightBtn"));
                        Assert.True(Game.RunUntil(() => bought() == was + 1 && count() == before + 1 && role.Diamond == diamonds - price, 30f));
                        Assert.Equal(diamonds - price, held.Diamond);
                        Assert.True(Game.RunUntil(() => Label("HarryPanel/ATT/Times") == (before + 1).ToString()));
                    }
                    int left = held.Diamond;
                    Player.TipsGone();
                    Assert.True(Device.Click("HarryPanel/ATT/Times/ATTTimes"));
                    Assert.True(Game.RunUntil(() => Player.TipShown(1113)));
                    Assert.Null(Game.Window("PopupsPanel"));
                    Assert.Equal(left, held.Diamond);
                    BackToTheMap();
                }
            });
        }

        /// <summary>
        /// A city's window lists the players in it, the role that opened it; Defend there shows its tip
        /// and the open window's defenders list the role, a second Defend is told it already does; the
        /// clone, none yet, is bought there for price 231's diamonds with a defence, drawn among the
        /// defenders, and moved by the Mirror button to Luoyang.
        /// </summary>
        [Fact]
        public void A_city_lists_its_players_defends_and_the_clone_is_bought_there_and_moved()
        {
            FromTheBattlesStart(3, () =>
            {
                string name = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name + "[S1]";
                OpenTheCity(3);
                Assert.Equal("Online: 1 / 0 / 0", Label("HarryPanel/Info/CityInfo1/Country"));
                Assert.True(Device.Click("HarryPanel/PlayerInfo/Btn2"));
                Assert.Equal(name, Label("HarryPanel/PlayerInfo/Scroll View/Wrap/0/Name"));

                Player.TipsGone();
                Assert.True(Device.Click("HarryPanel/ATT/ATTButton"));
                Assert.True(Game.RunUntil(() => Player.TipShown(3182), 30f));
                Assert.Equal(name, Label("HarryPanel/DefenseList/Defense1/Name"));
                Assert.True(Device.Click("HarryPanel/PlayerInfo/Btn1"));
                Assert.Equal(name, Label("HarryPanel/PlayerInfo/Scroll View/Wrap/0/Name"));
                Assert.True(Device.Click("HarryPanel/ATT/ATTButton"));
                Assert.True(Game.RunUntil(() => Player.TipShown(3194), 30f));

                var held = global::Tests.Home.Home.Player.State<GameServer.HeroesState>();
                var me = global::Tests.Home.Home.Player.State<UnionHandlers.Citizen>();
                int defences = me.DefencesLeft, shown = int.Parse(Label("HarryPanel/ATT/Times"));
                Assert.True(Device.Click("HarryPanel/BoxBtn/Mirror"));
                Assert.True(Game.RunUntil(() => Game.Window("PopupsPanel") != null));
                Assert.Equal("Buy this for 20 diamonds?", Label("PopupsPanel/Content"));
                Assert.True(Device.Click("PopupsPanel/RightBtn"));
                Assert.True(Game.RunUntil(() => Device.Find("HarryPanel/DefenseList/Defense2/Name") != null, 30f));
                Assert.Equal(name, Label("HarryPanel/DefenseList/Defense2/Name"));
                Assert.Equal(280, held.Diamond);
                Assert.Equal(defences - 1, me.DefencesLeft);
                Assert.Equal((shown - 1).ToString(), Label("HarryPanel/ATT/Times"));

                BackToTheMap();
                OpenTheCity(1);
                Assert.True(Device.Click("HarryPanel/BoxBtn/Mirror"));
                Assert.True(Game.RunUntil(() => Country.MyData.OccupyMirrorID == 1 && Device.Find("HarryPanel/DefenseList/Defense1/Name") != null, 30f));
                Assert.Equal(name, Label("HarryPanel/DefenseList/Defense1/Name"));
                Assert.Equal(1, me.ImageCity);
            });
        }

        /// <summary>
        /// With two defences left, Defend on Hulao uses one (the window still counts two), and the
        /// clone's buy is refused by the server with its tip, taking nothing.
        /// </summary>
        [Fact]
        public void The_clone_is_refused_with_fewer_than_two_defences_left()
        {
            FromTheBattlesStart(2, () =>
            {
                OpenTheCity(3);
                Assert.True(Device.Click("HarryPanel/ATT/ATTButton"));
                Assert.True(Game.RunUntil(() => Country.MyData.OccupyReallyID == 3, 30f));
                Player.TipsGone();
                Assert.True(Device.Click("HarryPanel/BoxBtn/Mirror"));
                Assert.True(Game.RunUntil(() => Game.Window("PopupsPanel") != null));
                Assert.True(Device.Click("PopupsPanel/RightBtn"));
                Assert.True(Game.RunUntil(() => Player.TipShown(3190), 30f));
                Assert.Equal(300, global::Tests.Home.Home.Player.State<GameServer.HeroesState>().Diamond);
                Assert.Equal(0, global::Tests.Home.Home.Player.State<UnionHandlers.Citizen>().ImageCity);
            });
        }
    }
}
