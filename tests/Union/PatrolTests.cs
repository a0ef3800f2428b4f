using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>
    /// The patrol, from the main window's soldier button: a hero sent on patrol by its row in the
    /// patrol window walks the main map, and comes back by the same row.
    /// </summary>
    public class PatrolTests
    {
        const string Row = "PatrolPanel/LeftLayer/ScrollView/WrapContent/General";

        static HeroDataManager Heroes
        {
            get { return MonoSingleton<HeroDataManager>.instance; }
        }

        [Fact]
        public void A_hero_goes_on_patrol_and_comes_back()
        {
            Player.LogIn();
            Player.FirstPage();
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/FirstPage/SoldierBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("PatrolPanel") != null));
            Assert.NotEmpty(Heroes.MyHeroDataList);
            JL_Hero hero = Heroes.MyHeroDataList[0];
            Assert.Equal(0, hero.Hero_IsPatrol);

            Assert.True(Device.Click(Row));
            Assert.True(Game.RunUntil(() => hero.Hero_IsPatrol == 1, 30f));
            // on patrol, its row comes first
            Assert.True(Device.Click(Row));
            Assert.True(Game.RunUntil(() => hero.Hero_IsPatrol == 0, 30f));
            UIManager.Instance().CloseWindow(WinID.PatrolPanel);
        }
    }
}
