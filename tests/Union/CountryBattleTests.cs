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
    /// the map is fought, and its exploit ranks the role.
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

        /// <summary>The activity hall's country battle card: it asks for the phase and opens by the one held, so it is clicked until the window opens.</summary>
        static void OpenTheCountryBattle(string window)
        {
            const string cells = "ActivityHallPanel/RoomContainer/ScrollView/WrapUnion/Generals";
            Assert.True(Device.Click("MainPanel/TopFunctionModel/ActivityHallBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("ActivityHallPanel") != null));
            int card = System.Linq.Enumerable.First(new[] { 1, 2, 3, 4 }, i => Device.Find(cells + i + "/Name").GetComponent<UISprite>().spriteName == "ActivityName_Country");
            Assert.True(Game.RunUntil(() => Game.Window(window) != null || !Device.Click(cells + card + "/BtnBG"), 30f));
            Assert.NotNull(Game.Window(window));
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
        /// battle engine; the result uses an attack and gives exploit, which the rank list shows.
        /// </summary>
        [Fact]
        public void A_city_tapped_on_the_map_is_fought_and_its_exploit_ranks_the_role()
        {
            int signUpLasts = UnionHandlers.SignUpLasts, prepareLasts = UnionHandlers.PrepareLasts;
            try
            {
                UnionHandlers.SignUpLasts = 0;
                UnionHandlers.PrepareLasts = 0;
                Player.LogIn();
                Assert.True(Game.RunUntil(() => { Country.CROSS_SERVER_CS_REQCROSSINFO(); return Country.MyData.State == 0; }, 30f));
                OpenTheCountryBattle("CountryBattlePanel");
                Assert.True(Device.Click("CountryBattleMap(Clone)/2"));
                Assert.True(Game.RunUntil(() => Game.Window("HarryPanel") != null, 30f));
                int attacks = Country.MyData.SmallAttackNum;
                Assert.True(attacks > 0);
                Assert.True(Device.Click("HarryPanel/ATT/ATTButton"));
                Fight.RunToTheResult();
                Assert.True(Game.RunUntil(() => Country.MyData.SmallAttackNum == attacks - 1, 30f));
                int exploit = global::Tests.Home.Home.Player.State<UnionHandlers.Citizen>().Exploit;
                Assert.True(exploit > 0);
                Assert.StartsWith("Damage: ", Label("FightResultPanel/UIPanel/Damage"));
                Fight.Leave();

                // back on the map from the city's window
                Assert.True(Game.RunUntil(() => Game.Window("FightPanel") == null && Game.Window("HarryPanel") != null, 30f));
                Assert.True(Device.Click("HarryPanel/CurrencyLayer(Clone)/CloseBtn"));
                Assert.True(Game.RunUntil(() => Game.Window("CountryBattlePanel") != null, 30f));
                Assert.True(Device.Click("CountryBattlePanel/BoxBtn/BtnRank"));
                string row = "CountryRankPanel/MainContainer/ScoreRank/ScrollView/Warp/0/";
                Assert.True(Game.RunUntil(() => Game.Window("CountryRankPanel") != null && Country.ExploitRankList.Count > 0, 30f));
                Assert.Equal(exploit.ToString(), Label(row + "Score"));
                Assert.Equal(MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name + "[S1]", Label(row + "Name"));
                Assert.True(Device.Click("CountryRankPanel/CloseBtn"));
                UIManager.Instance().CloseAll();
            }
            finally
            {
                UnionHandlers.SignUpLasts = signUpLasts;
                UnionHandlers.PrepareLasts = prepareLasts;
            }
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
            int signUpLasts = UnionHandlers.SignUpLasts, prepareLasts = UnionHandlers.PrepareLasts;
            try
            {
                UnionHandlers.SignUpLasts = 0;
                UnionHandlers.PrepareLasts = 0;
                Player.LogIn();
                var role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
                var held = global::Tests.Home.Home.Player.State<GameServer.HeroesState>();
                Assert.True(Game.RunUntil(() => { Country.CROSS_SERVER_CS_REQCROSSINFO(); return Country.MyData.State == 0; }, 30f));
                OpenTheCountryBattle("CountryBattlePanel");
                foreach (int city in new[] { 2, 1 })     // Xuchang, the enemy's, then Luoyang, the own
                {
                    bool own = city == 1;
                    Assert.True(Device.Click("CountryBattleMap(Clone)/" + city));
                    Assert.True(Game.RunUntil(() => Game.Window("HarryPanel") != null, 30f));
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
                    Assert.True(Device.Click("HarryPanel/ATT/Times/ATTTimes"));
                    Assert.True(Game.RunUntil(() => Player.TipShown(1113)));
                    Assert.Null(Game.Window("PopupsPanel"));
                    Assert.Equal(left, held.Diamond);
                    Assert.True(Device.Click("HarryPanel/CurrencyLayer(Clone)/CloseBtn"));
                    Assert.True(Game.RunUntil(() => Game.Window("CountryBattlePanel") != null && Game.Window("HarryPanel") == null, 30f));
                }
                UIManager.Instance().CloseAll();
            }
            finally
            {
                UnionHandlers.SignUpLasts = signUpLasts;
                UnionHandlers.PrepareLasts = prepareLasts;
            }
        }
    }
}
