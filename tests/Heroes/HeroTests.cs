using Xunit;

namespace Tests.Heroes
{
    /// <summary>
    /// A hero's stats as JL_Hero works them out from the general table's growth, its level and its
    /// strengthen level.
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
    }
}
