using HeroEraProto;
using Xunit;

namespace Tests.Heroes
{
    /// <summary>
    /// Heroes as HeroDataManager keeps them: the server's heroes on entering the game, their level
    /// and strengthening, and the stats the general table's growth gives them.
    /// </summary>
    public class HeroTests
    {
        static dynamic Marshal()
        {
            dynamic heroes = Heroes.Manager("HeroDataManager");
            var all = new ScHeroAll();
            all.hero_array.Add(new ScSingleHero { hero_uid = 91, hero_id = 100001, grade = 1, strong_grade = 1 });
            Heroes.Sends(35, 1, all);
            return heroes.GetGeneralDataIn_uID(91L);
        }

        [Fact]
        public void TheServersHeroesAreListedThenLevelledAndStrengthened()
        {
            if (!Heroes.Ready) return;
            dynamic hero = Marshal();
            dynamic heroes = Heroes.Manager("HeroDataManager");
            Assert.True((bool)heroes.MyHeroDataList.Contains(hero));
            Assert.True((bool)heroes.MyHeroDataList_B.Contains(hero));
            Assert.Equal("Marshal Ardan", (string)hero.Hero_Name);

            Heroes.Sends(35, 3, new UpGradeHeroSc { uid = 91, up_grade = 5 });
            Assert.Equal(5, (int)hero.Hreo_LV);
            Heroes.Sends(35, 5, new UpStrongHeroSc { uid = 91, strong_grade = 2 });
            Assert.Equal(2, (int)hero.Hreo_StrengLV);
        }

        [Fact]
        public void LevelsAddGrowthAndStrengthenLevelsRaiseTheGrowth()
        {
            if (!Heroes.Ready) return;
            dynamic hero = Marshal();
            Heroes.Sends(35, 3, new UpGradeHeroSc { uid = 91, up_grade = 5 });
            Heroes.Sends(35, 5, new UpStrongHeroSc { uid = 91, strong_grade = 1 });
            // Four levels of growth: strength 10 + 4 x 2, stamina 8 + 4 x 1.5, HP 500 + 4 x 30;
            // strength adds to attack, stamina to defence.
            Assert.Equal(18, (int)hero.Hero_Str);
            Assert.Equal(60 + 18, (int)hero.Hero_ATT);
            Assert.Equal(40 + 14, (int)hero.Hero_DEF);
            Assert.Equal(620, (int)hero.Hero_HP);
            Assert.Equal(78 + 54 + 62 + (18 + 14) * 2, (int)hero.Hero_FightATT);

            // Strengthen level 2 adds each growth's Add once: strength grows 2.5 a level, HP 35,
            // and defence gains its own 2.
            Heroes.Sends(35, 5, new UpStrongHeroSc { uid = 91, strong_grade = 2 });
            Assert.Equal(20, (int)hero.Hero_Str);
            Assert.Equal(80, (int)hero.Hero_ATT);
            Assert.Equal(40 + 2 + 16, (int)hero.Hero_DEF);
            Assert.Equal(640, (int)hero.Hero_HP);
        }
    }
}
