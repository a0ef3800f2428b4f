using Xunit;
using static Tests.Heroes.WindowTests;

namespace Tests.Heroes
{
    /// <summary>
    /// A hero's stats as JL_Hero works them out from the general table's growth, its level and its
    /// strengthen level; and the hero window, open as a hero's patrol changes.
    /// </summary>
    public class HeroTests
    {
        [Fact]
        public void LevelsAddGrowthAndStrengthenLevelsRaiseTheGrowth()
        {
            Lord.Start();
            var hero = new JL_Hero(100001);
            hero.SetHeroData(new HeroEraProto.ScSingleHero { hero_uid = 91, hero_id = 100001 });
            hero.SetHeroData(5, 1);
            // Four levels of growth: strength 10 + 4 x 2, stamina 8 + 4 x 1.5, HP 500 + 4 x 30;
            // strength adds to attack, stamina to defence.
            Assert.Equal(18, hero.Hero_Str);
            Assert.Equal(60 + 18, hero.Hero_ATT);
            Assert.Equal(40 + 14, hero.Hero_DEF);
            Assert.Equal(620, hero.Hero_HP);

            // Strengthen level 2 adds each growth's Add once: strength grows 2.5 a level, HP 35,
            // and defence gains its own 2.
            hero.SetHeroData(5, 2);
            Assert.Equal(20, hero.Hero_Str);
            Assert.Equal(80, hero.Hero_ATT);
            Assert.Equal(40 + 2 + 16, hero.Hero_DEF);
            Assert.Equal(640, hero.Hero_HP);
        }

        /// <summary>
        /// A general sent on patrol from the patrol window, the hero window open under it: the
        /// patrol window marks him on patrol; he is called back after.
        /// </summary>
        [Fact]
        public void A_general_sent_on_patrol_with_the_hero_window_open_shows_on_patrol()
        {
            Lord.LogIn();
            const string general = "PatrolPanel/LeftLayer/ScrollView/WrapContent/General";
            OpenHeroWindow();
            Assert.True(Lord.Click("MainPanel/BottomFunctionModel/FirstPage/SoldierBtn", () => Game.Window("PatrolPanel") != null));
            Assert.False(Shown(general, "Patrol"));

            Assert.True(Lord.Click(general, () => Shown(general, "Patrol"), 30f));
            Assert.NotEqual("0", Text("PatrolPanel/RightLayer/Power"));
            Assert.True(Lord.Click(general, () => !Shown(general, "Patrol"), 30f));
        }
    }
}
