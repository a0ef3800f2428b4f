using System.Linq;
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
        static JL_Hero Marshal()
        {
            Game.Start();
            var all = new ScHeroAll();
            all.hero_array.Add(new ScSingleHero { hero_uid = 91, hero_id = 100001, grade = 1, strong_grade = 1 });
            Server.Sends(35, 1, all);
            return MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(91);
        }

        [Fact]
        public void TheServersHeroesAreListedThenLevelledAndStrengthened()
        {
            JL_Hero hero = Marshal();
            Assert.Contains(hero, MonoSingleton<HeroDataManager>.instance.MyHeroDataList);
            Assert.Contains(hero, MonoSingleton<HeroDataManager>.instance.MyHeroDataList_B);
            Assert.Equal("Marshal Ardan", hero.Hero_Name);

            Server.Sends(35, 3, new UpGradeHeroSc { uid = 91, up_grade = 5 });
            Assert.Equal(5, hero.Hreo_LV);
            Server.Sends(35, 5, new UpStrongHeroSc { uid = 91, strong_grade = 2 });
            Assert.Equal(2, hero.Hreo_StrengLV);
        }

        [Fact]
        public void LevelsAddGrowthAndStrengthenLevelsRaiseTheGrowth()
        {
            JL_Hero hero = Marshal();
            Server.Sends(35, 3, new UpGradeHeroSc { uid = 91, up_grade = 5 });
            Server.Sends(35, 5, new UpStrongHeroSc { uid = 91, strong_grade = 1 });
            // Four levels of growth: strength 10 + 4 x 2, stamina 8 + 4 x 1.5, HP 500 + 4 x 30;
            // strength adds to attack, stamina to defence.
            Assert.Equal(18, hero.Hero_Str);
            Assert.Equal(60 + 18, hero.Hero_ATT);
            Assert.Equal(40 + 14, hero.Hero_DEF);
            Assert.Equal(620, hero.Hero_HP);
            Assert.Equal(78 + 54 + 62 + (18 + 14) * 2, hero.Hero_FightATT);

            // Strengthen level 2 adds each growth's Add once: strength grows 2.5 a level, HP 35,
            // and defence gains its own 2.
            Server.Sends(35, 5, new UpStrongHeroSc { uid = 91, strong_grade = 2 });
            Assert.Equal(20, hero.Hero_Str);
            Assert.Equal(80, hero.Hero_ATT);
            Assert.Equal(40 + 2 + 16, hero.Hero_DEF);
            Assert.Equal(640, hero.Hero_HP);
        }
    }
}
