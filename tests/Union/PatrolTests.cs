using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>
    /// The patrol, from the main window's soldier button: both heroes sent on patrol by their rows
    /// in the patrol window, and brought back by them.
    /// </summary>
    public class PatrolTests
    {
        const string Row = "PatrolPanel/LeftLayer/ScrollView/WrapContent/General";

        static HeroDataManager Heroes
        {
            get { return MonoSingleton<HeroDataManager>.instance; }
        }

        [Fact]
        public void Both_heroes_go_on_patrol_and_come_back()
        {
            Player.LogIn();
            Player.FirstPage();
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/FirstPage/SoldierBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("PatrolPanel") != null));
            Assert.Equal(2, Heroes.MyHeroDataList.Count);
            Assert.All(Heroes.MyHeroDataList, hero => Assert.Equal(0, hero.Hero_IsPatrol));

            // each hero's row sends it on patrol (the patrolling one listed first)
            Assert.True(Device.Click(Row));
            Assert.True(Game.RunUntil(() => Heroes.MyHeroDataList[0].Hero_IsPatrol == 1, 30f));
            Assert.True(Device.Click(Row + "1"));
            Assert.True(Game.RunUntil(() => Heroes.MyHeroDataList.TrueForAll(hero => hero.Hero_IsPatrol == 1), 30f));
            // and the first row, a patrolling hero's each time, brings them back
            Assert.True(Device.Click(Row));
            Assert.True(Game.RunUntil(() => Heroes.MyHeroDataList.Exists(hero => hero.Hero_IsPatrol == 0), 30f));
            Assert.True(Device.Click(Row));
            Assert.True(Game.RunUntil(() => Heroes.MyHeroDataList.TrueForAll(hero => hero.Hero_IsPatrol == 0), 30f));
            UIManager.Instance().CloseWindow(WinID.PatrolPanel);
        }
    }
}
