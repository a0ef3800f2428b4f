using GameServer;
using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>
    /// The country battle, from the activity hall's entry: in the sign-up phase the preparation
    /// window takes one sign-up; once sign-up closes (the server's phase moves on) it shows the
    /// preparing phase with no sign-up button.
    /// </summary>
    public class CountryBattleTests
    {
        const string SignUp = "CountryPrepar/ColdDownTime/BtnEnter";

        static CountryBattleManage Country
        {
            get { return MonoSingleton<CountryBattleManage>.instance; }
        }

        static void OpenTheCountryBattle()
        {
            ActivityData country = MonoSingleton<ActivityDataManage>.instance.ActivityDataList.Find(a => a.ActivePanal == "CountryBattlePanel");
            MonoSingleton<ActivityDataManage>.instance.OpenWindInName(country, true);
            Assert.True(Game.RunUntil(() => Game.Window("CountryPrepar") != null, 30f));
        }

        [Fact]
        public void Sign_up_is_taken_once_in_its_phase_and_closes_with_it()
        {
            int signUpLasts = UnionHandlers.SignUpLasts;
            try
            {
                Player.LogIn();
                Assert.True(Game.RunUntil(() => Country.MyData.State == 1, 30f));
                OpenTheCountryBattle();
                Assert.True(Device.Find(SignUp).activeSelf);
                Assert.Equal(0, Country.MyData.IsSign);

                Assert.True(Device.Click(SignUp));
                Assert.True(Game.RunUntil(() => Country.MyData.IsSign == 1, 30f));
                // the button stays, greyed; a second click sends nothing
                Assert.True(Device.Find(SignUp).activeSelf);
                Assert.True(Device.Click(SignUp));

                // sign-up closes: the server's next answer is the preparing phase, without the button
                UnionHandlers.SignUpLasts = 0;
                // (asked again until the request's cooldown lets it go)
                Assert.True(Game.RunUntil(() => { Country.CROSS_SERVER_CS_REQCROSSINFO(); return Country.MyData.State == 2; }, 30f));
                UIManager.Instance().CloseWindow(WinID.CountryPrepar);
                OpenTheCountryBattle();
                Assert.False(Game.Window("CountryPrepar").transform.Find("ColdDownTime/BtnEnter").gameObject.activeSelf);
                Assert.Equal(1, Country.MyData.IsSign);
                UIManager.Instance().CloseWindow(WinID.CountryPrepar);
            }
            finally
            {
                UnionHandlers.SignUpLasts = signUpLasts;
            }
        }

        /// <summary>
        /// A city's fight (as the city window's attack asks for it) runs in the battle engine and
        /// its result reaches the server: the answer takes one small attack and carries the
        /// damage the fight did.
        /// </summary>
        [Fact]
        public void A_city_fight_sends_its_result_and_uses_an_attack()
        {
            Player.LogIn();
            Assert.True(Game.RunUntil(() => { Country.CROSS_SERVER_CS_REQCROSSINFO(); return Country.MyData.State == 1; }, 30f));
            int attacks = Country.MyData.SmallAttackNum;
            HeroEraProto.RetCrossBattleRezult answer = null;
            CSystemEventManager.EventCallBack<HeroEraProto.RetCrossBattleRezult> got = m => answer = m;
            CSystemEventManager.AddEventListener(ESystemEventType.BattleRezultBack, got);
            try
            {
                Country.CROSS_SERVER_CS_REQCITYBATTLE(1, 0);
                Fight.RunToTheResult();
                Assert.True(Game.RunUntil(() => answer != null, 30f));
                Assert.Equal(1, answer.ret_code);
                Assert.Equal(800001, answer.object_id);
                Assert.True(answer.diamage > 0);
                Assert.Equal(attacks - 1, Country.MyData.SmallAttackNum);
                Fight.Leave();
            }
            finally
            {
                CSystemEventManager.RemoveEventListener(ESystemEventType.BattleRezultBack, got);
            }
        }
    }
}
