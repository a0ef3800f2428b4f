/*
 * Wraps a hero's battle stats: Init builds a JL_Hero from a WujiangUnit record, and
 * GetDataAttribute copies its combat values out through ref parameters.
 */
namespace Race
{
    // --------------------------武将信息-------------------------------------
    public class BeHeroData
    {
        public JL_Hero HeroData;

        public BeHeroData() { }

        /// <summary>
        /// Returns false without touching HeroData for null data or an id of 0 or less. Otherwise
        /// it copies grade and bonus stats into a ScSingleHero, applies them with the friendship
        /// value, and registers the hero through HeroDataManager.HeroRelationAdd.
        /// </summary>
        public bool Init(HeroEraProto.WujiangUnit data)
        {
            if (data == null || data.id <= 0)
                return false;

            HeroEraProto.ScSingleHero scSingleHero = new HeroEraProto.ScSingleHero();
            scSingleHero.hero_id = data.id;
            scSingleHero.grade = data.ngrade;
            scSingleHero.strong_grade = data.nstrong_grade;
            scSingleHero.Hit = data.nadd_hit;
            scSingleHero.Def = data.nadd_def;
            scSingleHero.life = data.nadd_life;
            scSingleHero.pow = data.nadd_pow;
            scSingleHero.sta = data.nadd_sta;

            HeroData = new JL_Hero(data.id);
            HeroData.SetHeroData(scSingleHero, data.friend_ship);
			
            MonoSingleton<HeroDataManager>.instance.HeroRelationAdd(HeroData, false);

            return true;
        }

        /// <summary>
        /// Needs a successful Init first, since HeroData is null until then.
        /// </summary>
        public void GetDataAttribute(ref float iATT, ref float iHp, ref float iDef, ref float iDamADD, ref float iDamSub)
        {
			iATT = HeroData.Hero_ATT;
			iDef = HeroData.Hero_DEF;
			iHp = HeroData.Hero_HP;
			iDamADD = HeroData.Hero_AmplifyDamage;
			iDamSub = HeroData.Hero_DamageReduction;
		}
    }
}
