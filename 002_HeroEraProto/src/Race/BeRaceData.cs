/*
 * Builds and holds the setup for one battle: for each of three lanes (index 0 infantry, 1 archer,
 * 2 cavalry, matching the order of the soldier and general id columns) it fills a list of
 * BeUnitData for the enemy and, in guide fights, for the player, together with enemy name, icon,
 * level, stance positions, skill state and a starting HP fraction. Most Init methods take their
 * data either from monster rows in the config tables (levels, wild events, robots, bosses, guide
 * fights) or from a server protobuf lineup (arena, ladder, friend and alliance fights). They hand
 * each row or proto unit to a private builder that returns one BeUnitData. The Init methods
 * overwrite shared fields in place and leave untouched the ones they do not use, so values from an
 * earlier battle stay readable until replaced. Battle code then reads the result through the lane
 * getters and the properties.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Race
{
    /// <summary>
    /// All race state lives in instance fields here. The lane getters accept only indexes 0 to 2,
    /// and every lane loop in this class runs over three lanes or fewer.
    /// </summary>
    public class BeRaceData : NoSingleton<BeRaceData>
    {
        /// <summary>
        /// Replaced with the Fight_Guide table by InitDataFromNewGuide and TeacherFightGuide;
        /// otherwise it keeps the empty dictionary created here.
        /// </summary>
        public Dictionary<int, Property> GuideFightDataDic = new Dictionary<int, Property>();
        /// <summary>
        /// Enemy skill state returned by GetEnemySkillInitState. The level, wild event, robot and
        /// guide paths set it to null; the arena and friend paths take it from the role data, and
        /// the alliance paths from the server unit.
        /// </summary>
        private List<int> m_akEnemySkill_list;
        /// <summary>
        /// One enemy list per lane. The Init methods that fill it allocate a new array of three
        /// first, and a lane stays null when the source supplies fewer lanes.
        /// </summary>
        private List<BeUnitData>[] m_akEnemyDataList;
        /// <summary>
        /// Player lists per lane, allocated and filled only by the guide fight paths; other fights
        /// leave whatever was there.
        /// </summary>
        private List<BeUnitData>[] m_akMyDataList;
        /// <summary>
        /// Three texture paths, one per lane, written only by SetGuideData.
        /// </summary>
        private string[] m_kOwnTextureEffectPath;
        private bool m_bIsInFighting;
        /// <summary>
        /// Set to 1 by both guide entry points; nothing else in this class writes it.
        /// </summary>
        public int FightType;
        private int m_iEnemyLevel;
        /// <summary>
        /// Every assignment in this class, this initializer included, uses Priority.
        /// </summary>
        private BeSkillUseType m_eRaceSkillUseType = BeSkillUseType.Priority;
        /// <summary>
        /// Enemy stance position per lane, default 3 each. Table-driven fights replace the whole
        /// array with the monster's General_Stance column, proto-driven fights overwrite it slot by
        /// slot with 0 mapped to 3, and HeroFight mode forces slots to 2. Each lane's value is
        /// passed to every unit builder for that lane.
        /// </summary>
        private int[] m_akWuJiangPos = new int[] { 3, 3, 3 };
        /// <summary>
        /// Player stance per lane, replaced only by SetGuideData and read through GetOwnWuJiangPos.
        /// </summary>
        private int[] m_akOwnWuJiangPos = new int[] { 3, 3, 3 };
        private string m_kEnemyName = string.Empty;
        private string m_kEnemyIcon = string.Empty;
        /// <summary>
        /// City type and slot index from the last alliance reply, read through AlliaceType and
        /// AlliacePosID.
        /// </summary>
        private int m_kAlliaceType;
        private int m_kAlliacePosID;
        private int m_kEnemyId;
        /// <summary>
        /// Fraction of full HP the enemy starts with: 1 for most fights, data.hp / 100 for alliance
        /// fights, so hp 75 gives 0.75.
        /// </summary>
        private float m_kHpPercent = 1f;
        /// <summary>
        /// Raw Boss_Hp given to InitBossData, kept as passed even after it is split across units.
        /// </summary>
        private int m_kWordBossHp;
        /// <summary>
        /// Stored by InitBossData; InitCountryNPC always passes 0 for both.
        /// </summary>
        private int m_bossLevel;
        private int m_bossType;
        /// <summary>
        /// Copy made by InitCountryNPC or InitDataRole; the other Init methods leave it unchanged.
        /// </summary>
        private FightPerSonData m_FightPerSonData;
        private RaceType m_eRaceType;
        private int m_iRaceID;
        /// <summary>
        /// True after InitDataFromNewGuide and false after TeacherFightGuide; no other method here
        /// writes it.
        /// </summary>
        public bool IsStroy;
        private bool m_bWin;

        /// <summary>
        /// Builds one general from a server unit, or returns null when BeHeroData.Init rejects it;
        /// every caller skips null results. Attack, HP and defense are the base values plus the
        /// union skill bonus, the stance bonus and the equipment bonus, each counted once. Damage
        /// add and sub pick up the union and stance changes directly, and the equipment values are
        /// added at the end.
        /// </summary>
        private BeUnitData GetPVPHeroData(HeroEraProto.WujiangUnit iHeroUnit, int heroSeriPos, List<EquipEntity> equipList, List<LeagueSkill> UnionSkillList, int level, int teamIndex)
        {
            BeHeroData heroData = new BeHeroData();
            if (!heroData.Init(iHeroUnit))
            {
                return null;
            }
            BeUnitData unitData = new BeUnitData {
                Num = 1,
                IsWuJiang = true,
                TypeID = iHeroUnit.id,
                WuJiangPos = iHeroUnit.npos,
                StrengthLv = iHeroUnit.nstrong_grade,
                Level = iHeroUnit.ngrade
            };
            // The hero's series type selects which union and equipment bonuses apply.
            int heroSeriesType = heroData.HeroData.Hero_Series;
            float outADD = 0f;
            float outHP = 0f;
            float outDEF = 0f;
            float outDamageAdd = 0f;
            float outDamageSub = 0f;
            // Base values. They are kept unchanged so that the union pass and the stance pass
            // below can each start from them.
            heroData.GetDataAttribute(ref outADD, ref outHP, ref outDEF, ref outDamageAdd, ref outDamageSub);
            // The union pass works on copies of the base values. Damage add and sub are passed by
            // reference with no copy, so both this pass and the stance pass accumulate into them.
            float inoutADD = outADD;
            float inoutHP = outHP;
            float inoutDEF = outDEF;
            CUtilityFunction.GetAttributeByUnion(UnionSkillList, true, teamIndex, heroSeriesType, ref inoutADD, ref inoutDEF, ref outDamageAdd, ref outDamageSub, ref inoutHP);
            // The stance pass works on a second set of copies of the base values, using this
            // lane's stance position and the hero's branch.
            float inoutADD2 = outADD;
            float inoutHP2 = outHP;
            float inoutDEF2 = outDEF;
            CUtilityFunction.UpdateDataByWuJiangPos(ref inoutADD2, ref inoutHP2, ref inoutDEF2, ref outDamageAdd, ref outDamageSub, heroSeriPos, heroData.HeroData.Hero_Branch);
            // Combines the two passes without counting the base twice: union result plus stance
            // result minus base. For base attack 100, union 110 and stance 120, attack becomes 110
            // + 120 - 100 = 130.
            outADD = (inoutADD + inoutADD2) - outADD;
            outHP = (inoutHP + inoutHP2) - outHP;
            outDEF = (inoutDEF + inoutDEF2) - outDEF;
            // The equipment pass starts from zero, so its outputs are pure additions to the
            // combined values.
            float outADD2 = 0f;
            float outDEF2 = 0f;
            float outDamageAdd2 = 0f;
            float outDamageSub2 = 0f;
            float outHP2 = 0f;
            CUtilityFunction.GetEquipeAttributeForTypeUnit(equipList, level, true, teamIndex, heroSeriesType, ref outADD2, ref outDEF2, ref outDamageAdd2, ref outDamageSub2, ref outHP2);
            // HP is truncated to int after summing, so 150.7 plus 20 gives 170.
            unitData.Hp = (int) (outHP + outHP2);
            unitData.Attack = outADD + outADD2;
            unitData.Defense = outDEF + outDEF2;
            unitData.SeriType = heroSeriesType;
            unitData.BranchType = heroData.HeroData.Hero_Branch;
            unitData.ModelID = heroData.HeroData.Hero_Model;
            unitData.Name = heroData.HeroData.Hero_Name;
            unitData.Icon = heroData.HeroData.Hero_Icon;
            unitData.Quality = heroData.HeroData.Hero_Quality;
            unitData.DamageAdd = outDamageAdd + outDamageAdd2;
            unitData.DamageSub = outDamageSub + outDamageSub2;
            // Skill lists and the reduction coefficient come straight from the hero row.
            unitData.OwnSkillIDList = heroData.HeroData.HeroOwnSkilllList;
            unitData.ReductionCoef = heroData.HeroData.ReductionCoef;
            unitData.DeleSkillBufers = heroData.HeroData.DeleSkillBufers;
            return unitData;
        }

        /// <summary>
        /// Builds one soldier stack from a server unit. It returns null when BeSoliderData.Init
        /// rejects the unit or when the soldier table has no row for its id. The stat path matches
        /// GetPVPHeroData, except that the stack size is iSoliderNum and the display fields, skills
        /// and coefficients come from the soldier table row.
        /// </summary>
        private BeUnitData GetPVPSoliderData(HeroEraProto.SoldierUnit iSoldierUnit, int heroSeriPos, List<EquipEntity> equipList, List<LeagueSkill> UnionSkillList, int level, int teamIndex, int iSoliderNum)
        {
            BeSoliderData soliderData = new BeSoliderData();
            Property property = Config.Instance.GetRow(Config.Table.soldier, iSoldierUnit.id);
            if (!soliderData.Init(iSoldierUnit) || (property == null))
            {
                return null;
            }
            BeUnitData unitData = new BeUnitData {
                Num = iSoliderNum,
                IsWuJiang = false,
                TypeID = iSoldierUnit.id
            };
            // Series from the soldier row, default 0, selects the union and equipment bonuses.
            int heroSeriesType = property.GetProperty<int>(PID.Series, 0);
            float outADD = 0f;
            float outHp = 0f;
            float outDEF = 0f;
            float outDamageAdd_TwoP = 0f;
            float outDamageSub_ThreeP = 0f;
            float outDamageAdd = 0f;
            float outDamageSub = 0f;
            // Seven outputs: three base stats, two stance-related damage terms, and two plain
            // damage terms. The union pass below adds into the plain damage terms and the stance
            // pass into the stance-related ones, so the sources stay apart until the final sums.
            soliderData.GetShiBingAttribute(ref outADD, ref outHp, ref outDEF, ref outDamageAdd_TwoP, ref outDamageSub_ThreeP, ref outDamageAdd, ref outDamageSub);
            float inoutADD = outADD;
            float inoutHp = outHp;
            float inoutDef = outDEF;
            CUtilityFunction.GetAttributeByUnion(UnionSkillList, false, teamIndex, heroSeriesType, ref inoutADD, ref inoutDef, ref outDamageAdd, ref outDamageSub, ref inoutHp);
            float inoutADD2 = outADD;
            float inoutHp2 = outHp;
            float inoutDEF2 = outDEF;
            CUtilityFunction.UpdateDataByWuJiangPos(ref inoutADD2, ref inoutHp2, ref inoutDEF2, ref outDamageAdd_TwoP, ref outDamageSub_ThreeP, heroSeriPos, soliderData.SoldierData.ShiBing_Branch);
            // Same union plus stance minus base rule as for generals: base HP 500, union 550,
            // stance 600 gives 650.
            outADD = (inoutADD + inoutADD2) - outADD;
            outHp = (inoutHp + inoutHp2) - outHp;
            outDEF = (inoutDef + inoutDEF2) - outDEF;
            float outADD2 = 0f;
            float outDEF2 = 0f;
            float outDamageAdd2 = 0f;
            float outDamageSub2 = 0f;
            float outHP2 = 0f;
            CUtilityFunction.GetEquipeAttributeForTypeUnit(equipList, level, false, teamIndex, heroSeriesType, ref outADD2, ref outDEF2, ref outDamageAdd2, ref outDamageSub2, ref outHP2);
            unitData.Hp = (int) (outHp + outHP2);
            unitData.Attack = outADD + outADD2;
            unitData.Defense = outDEF + outDEF2;
            unitData.SeriType = heroSeriesType;
            unitData.BranchType = property.GetProperty<int>(PID.Branch, 0);
            unitData.ModelID = property.GetProperty<int>(PID.Model, 0);
            unitData.Name = property.GetProperty<string>(PID.Name, string.Empty);
            unitData.Icon = property.GetProperty<string>(PID.Icon, string.Empty);
            // Quality falls back to 2 when the soldier row has no value.
            unitData.Quality = property.GetProperty<int>(PID.Quality, 2);
            // Damage add is the stance term plus the equipment term plus the union-adjusted plain
            // term; damage sub is summed the same way.
            unitData.DamageAdd = ((outDamageAdd_TwoP + outDamageAdd2) + outDamageAdd);
            unitData.DamageSub = ((outDamageSub_ThreeP + outDamageSub2) + outDamageSub);
            unitData.OwnSkillIDList = property.GetProperty<int[]>(PID.Skill);
            unitData.BattileSkillID = property.GetProperty<int>(PID.Skill_Array, 0);
            unitData.ReductionCoef = property.GetProperty<float>(PID.Counter_Factor, 0f);
            return unitData;
        }

        /// <summary>
        /// Builds one soldier stack from a monster_attr row, reading stats directly from the row,
        /// or returns null for a null row. Quality comes from the strength level, not from the row,
        /// and the stance adjustment is applied by BeUnitData after all fields are set.
        /// </summary>
        private BeUnitData GetNPCSoliderData(Property property, int heroSeriPos)
        {
            if (property == null)
            {
                return null;
            }
            BeUnitData unitData = new BeUnitData {
                Num = property.GetProperty<int>(PID.Number, 0),
                TypeID = property.GetProperty<int>(PID.Id, 0),
                IsWuJiang = false,
                Hp = (int) property.GetProperty<float>(PID.Hp, 0f),
                Attack = property.GetProperty<float>(PID.Atk, 0f),
                Defense = property.GetProperty<float>(PID.Def, 0f),
                SeriType = property.GetProperty<int>(PID.Series_Type, 0),
                BranchType = property.GetProperty<int>(PID.Branch, 0),
                ModelID = property.GetProperty<int>(PID.Model),
                Name = property.GetProperty<string>(PID.Name, string.Empty),
                Icon = property.GetProperty<string>(PID.Icon, string.Empty),
                DamageAdd = property.GetProperty<float>(PID.Amplify_Damage, 0f),
                DamageSub = property.GetProperty<float>(PID.Damage_Reduction, 0f),
                OwnSkillIDList = property.GetProperty<int[]>(PID.Skill),
                BattileSkillID = property.GetProperty<int>(PID.Skill_Array, 0),
                ReductionCoef = property.GetProperty<float>(PID.Counter_Factor, 0f),
                StrengthLv = property.GetProperty<int>(PID.Str_Level, 1),
                Level = property.GetProperty<int>(PID.Level, 1),
                AttTarget = property.GetProperty<int>(PID.Formation_Skill, -1)
            };
            // Quality needs StrengthLv, so it is set after the initializer has read it; strength 4
            // gives quality 2.
            unitData.Quality = this.GetSoliderQualityByStrLv(unitData.StrengthLv);
            // The stance adjustment runs last so that it acts on the stats loaded above.
            unitData.UpdateDataByWuJiangPos(heroSeriPos, property.GetProperty<int>(PID.Branch, 0));
            return unitData;
        }

        /// <summary>
        /// Builds one general from a monster_attr row, or returns null for a null row. It differs
        /// from the soldier builder in several ways: Num is fixed at 1, and WuJiangPos and
        /// DeleSkillBufers are read from the row. It sets no battle skill or attack target, and it
        /// takes quality from the hero strength table.
        /// </summary>
        private BeUnitData GetNPCHeroData(Property property, int heroSeriPos)
        {
            if (property == null)
            {
                return null;
            }
            BeUnitData unitData = new BeUnitData {
                Num = 1,
                IsWuJiang = true,
                TypeID = property.GetProperty<int>(PID.Id, 0),
                Hp = (int) property.GetProperty<float>(PID.Hp, 0f),
                Attack = property.GetProperty<float>(PID.Atk, 0f),
                Defense = property.GetProperty<float>(PID.Def, 0f),
                SeriType = property.GetProperty<int>(PID.Series_Type, 0),
                BranchType = property.GetProperty<int>(PID.Branch, 0),
                ModelID = property.GetProperty<int>(PID.Model),
                Name = property.GetProperty<string>(PID.Name, string.Empty),
                Icon = property.GetProperty<string>(PID.Icon, string.Empty),
                DamageAdd = property.GetProperty<float>(PID.Amplify_Damage, 0f),
                DamageSub = property.GetProperty<float>(PID.Damage_Reduction, 0f),
                OwnSkillIDList = property.GetProperty<int[]>(PID.Skill),
                ReductionCoef = property.GetProperty<float>(PID.Counter_Factor, 0f),
                DeleSkillBufers = property.GetProperty<int[]>(PID.DeleSkillBuffer),
                WuJiangPos = property.GetProperty<int>(PID.Position, 1),
                StrengthLv = property.GetProperty<int>(PID.Str_Level, 1),
                Level = property.GetProperty<int>(PID.Level, 1)
            };
            // Stance adjustment with this lane's position and the row's branch.
            unitData.UpdateDataByWuJiangPos(heroSeriPos, property.GetProperty<int>(PID.Branch, 0));
            unitData.Quality = this.GetHeroQualityByStrLv(unitData.StrengthLv);
            return unitData;
        }

        /// <summary>
        /// Maps a general's strength level to a quality tier: below 5 gives 1, 5 to 7 gives 2, 8 to
        /// 14 gives 3, and 15 and above gives 4. Zero and negative levels fall into the first
        /// branch. Example: level 10 fails the first two tests and returns 3.
        /// </summary>
        private int GetHeroQualityByStrLv(int StrLv)
        {
            if (StrLv < 5)
            {
                return 1;
            }
            if ((StrLv > 4) && (StrLv < 8))
            {
                return 2;
            }
            if ((StrLv > 7) && (StrLv < 15))
            {
                return 3;
            }
            if (StrLv > 14)
            {
                return 4;
            }
            return 1;
        }

        /// <summary>
        /// Soldier tiers are narrower: below 3 gives 1, 3 to 4 gives 2, 5 to 6 gives 3, and 7 and
        /// above gives 4. Example: level 6 returns 3 and level 7 returns 4.
        /// </summary>
        private int GetSoliderQualityByStrLv(int StrLv)
        {
            if (StrLv < 3)
            {
                return 1;
            }
            if ((StrLv > 2) && (StrLv < 5))
            {
                return 2;
            }
            if ((StrLv > 4) && (StrLv < 7))
            {
                return 3;
            }
            if (StrLv > 6)
            {
                return 4;
            }
            return 1;
        }

        /// <summary>
        /// Drops the enemy lists and resets the race type. All other fields, including the player
        /// lists, positions and header values, keep their values. Until an Init method allocates a
        /// new array, GetUnitDataListByIndex has no array to index.
        /// </summary>
        public void Clean()
        {
            this.m_akEnemyDataList = null;
            this.m_eRaceType = RaceType.None;
        }

        /// <summary>
        /// Returns the enemy list for lane 0 to 2, or null outside that range. The list itself can
        /// also be null for a lane that the last Init did not fill.
        /// </summary>
        public List<BeUnitData> GetUnitDataListByIndex(int iIndex)
        {
            if ((iIndex < 0) || (iIndex >= 3))
            {
                return null;
            }
            return this.m_akEnemyDataList[iIndex];
        }

        /// <summary>
        /// Lanes outside 0 to 2 get position 2, while the field's default per lane is 3. In range,
        /// the value comes from the current array, which table-driven fights replace with the
        /// monster's stance column.
        /// </summary>
        public int GetWuJiangPos(int iIndex)
        {
            if ((iIndex < 0) || (iIndex >= 3))
            {
                return 2;
            }
            return this.m_akWuJiangPos[iIndex];
        }

        /// <summary>
        /// Same range rule as GetWuJiangPos, read from the player stance array.
        /// </summary>
        public int GetOwnWuJiangPos(int iIndex)
        {
            if ((iIndex < 0) || (iIndex >= 3))
            {
                return 2;
            }
            return this.m_akOwnWuJiangPos[iIndex];
        }

        /// <summary>
        /// Player list for a lane; only the guide fight paths fill it.
        /// </summary>
        public List<BeUnitData> GetMyUnitDataListByIndex(int iIndex)
        {
            if ((iIndex < 0) || (iIndex >= 3))
            {
                return null;
            }
            return this.m_akMyDataList[iIndex];
        }

        /// <summary>
        /// Returns the stored reference, which is null after the table-driven and guide paths.
        /// </summary>
        public List<int> GetEnemySkillInitState()
        {
            return this.m_akEnemySkill_list;
        }

        /// <summary>
        /// Empty string for lanes outside 0 to 2; inside that range, the path stored by
        /// SetGuideData.
        /// </summary>
        public string GetOwnTextureEffectPath(int iIndex)
        {
            if ((iIndex < 0) || (iIndex >= 3))
            {
                return string.Empty;
            }
            return this.m_kOwnTextureEffectPath[iIndex];
        }

        /// <summary>
        /// Records only the race type and id, leaves the enemy lists untouched, and returns false.
        /// </summary>
        public bool IntDataFromMaterialEvents(int id)
        {
            this.m_eRaceType = RaceType.MaterialEventsType;
            this.m_iRaceID = id;
            return false;
        }

        /// <summary>
        /// Records only the race type and id, like IntDataFromMaterialEvents, and returns false.
        /// </summary>
        public bool InitDataFromAnimals(int id)
        {
            this.m_eRaceType = RaceType.AnimalsType;
            this.m_iRaceID = id;
            return false;
        }

        /// <summary>
        /// Sets up a wild event fight. It looks up the event row in the wildevent table, follows
        /// its Monster_Id into the monster table, and then builds each lane from monster_attr rows.
        /// It logs and returns false when a table, the event row, the monster id column or the
        /// monster row is missing; in that case the enemy array is newly allocated but holds only
        /// null lanes.
        /// </summary>
        public bool InitDataFromFiledType(int id, BeMain pkMain)
        {
            this.m_akEnemyDataList = new List<BeUnitData>[3];
            this.m_eRaceType = RaceType.FiledType;
            this.m_iRaceID = id;
            this.m_akEnemySkill_list = null;
            Dictionary<int, Property> wildEventTable = Config.Instance.GetTable(Config.Table.wildevent);
            if (wildEventTable == null)
            {
                Logger.LogError("find fail about chapter_map.txt table!!!");
                return false;
            }
            if (!wildEventTable.ContainsKey(id))
            {
                Logger.LogError("Don't find id ==" + id + "in chapter_map.txt");
                return false;
            }
            Property wildEvent = wildEventTable[id];
            int battleMode = wildEvent.GetProperty<int>(PID.Battle_Mode, 0);
            // Battle mode 2 switches the shared BeMain to HeroFight; any other value leaves its
            // fight model as it was.
            if (battleMode == 2)
            {
                pkMain.FightModel = BeFightModel.HeroFight;
            }
            bool hasMonster = wildEvent.HasProperty(PID.Monster_Id);
            if (!hasMonster)
            {
                Logger.LogError("id ==" + id + "do not have monster_id in chapter_map.txt");
                return false;
            }
            int monsterId = wildEvent.GetProperty<int>(PID.Monster_Id, 0);
            Dictionary<int, Property> monsterTable = Config.Instance.GetTable(Config.Table.monster);
            if (monsterTable == null)
            {
                Logger.LogError("monster.txt is wrong ");
                return false;
            }
            if (!monsterTable.ContainsKey(monsterId))
            {
                Logger.LogError("monster.txt do not have monster_id=" + monsterId + "data");
                return false;
            }
            Property monster = monsterTable[monsterId];
            // Enemy header info comes from the monster row, with level defaulting to 1.
            this.m_iEnemyLevel = monster.GetProperty<int>(PID.Level, 1);
            this.m_kEnemyIcon = monster.GetProperty<string>(PID.Icon, string.Empty);
            this.m_kEnemyName = monster.GetProperty<string>(PID.Name, string.Empty);
            // The stance array is replaced by the monster's column and is then read by lane index
            // in the loop below.
            this.m_akWuJiangPos = monster.GetProperty<int[]>(PID.General_Stance);
            this.m_kHpPercent = 1f;
            // In HeroFight every lane's position becomes 2. The check reads pkMain.FightModel, so
            // it also applies when the model was already HeroFight before this call.
            if (pkMain.FightModel == BeFightModel.HeroFight)
            {
                for (int pos = 0; pos < this.m_akWuJiangPos.Length; pos++)
                {
                    this.m_akWuJiangPos[pos] = 2;
                }
            }
            // The three PID columns line up with the lane indexes: 0 infantry, 1 archer, 2
            // cavalry.
            PID[] soldierPids = new PID[] { PID.Soldier_Infantry, PID.Soldier_Archer, PID.Soldier_Cavalry };
            PID[] generalPids = new PID[] { PID.General_Infantry, PID.General_Archer, PID.General_Cavalry };
            Dictionary<int, Property> monsterAttrTable = Config.Instance.GetTable(Config.Table.monster_attr);
            // Returns false without a log when monster_attr is missing; the enemy array stays
            // allocated with null lanes.
            if (monsterAttrTable == null)
            {
                return false;
            }
            this.m_eRaceSkillUseType = BeSkillUseType.Priority;
            // For each lane the soldier stack is added first, then each general whose id is found
            // in monster_attr, so a lane's list starts with its soldier whenever one exists. Ids
            // missing from monster_attr are skipped without a log, and a null general id array
            // leaves the lane with only its soldier.
            for (int i = 0; i < 3; i++)
            {
                this.m_akEnemyDataList[i] = new List<BeUnitData>();
                int soldierId = monster.GetProperty<int>(soldierPids[i]);
                int[] generalIds = monster.GetProperty<int[]>(generalPids[i]);
                if (monsterAttrTable.ContainsKey(soldierId))
                {
                    Property soldierProp = monsterAttrTable[soldierId];
                    if (soldierProp != null)
                    {
                        BeUnitData soldierData = this.GetNPCSoliderData(soldierProp, this.m_akWuJiangPos[i]);
                        this.m_akEnemyDataList[i].Add(soldierData);
                    }
                }
                if (generalIds != null)
                {
                    foreach (int generalId in generalIds)
                    {
                        if (monsterAttrTable.ContainsKey(generalId))
                        {
                            Property generalProp = monsterAttrTable[generalId];
                            BeUnitData generalData = this.GetNPCHeroData(generalProp, this.m_akWuJiangPos[i]);
                            this.m_akEnemyDataList[i].Add(generalData);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a robot opponent for arena and ladder lineups whose server id is negative. bArena
        /// picks the robot table over robot1; the robot row's Monster column names a monster row,
        /// whose lanes are built as in the other table-driven paths. It writes into
        /// m_akEnemyDataList without allocating it, so the caller must create the array first, as
        /// InitDataFromArenaLadder does. Enemy name, icon and level are not read here, so the
        /// values set by InitData remain.
        /// </summary>
        private bool InitDataFromRobot(int id, bool bArena, BeMain pkMain)
        {
            Dictionary<int, Property> robotTable;
            Property robot;
            int monsterId;
            Dictionary<int, Property> monsterTable;
            if (bArena)
            {
                robotTable = Config.Instance.GetTable(Config.Table.robot);
                if (robotTable == null)
                {
                    Logger.LogError("机器人ID错误：" + id);
                    return false;
                }
            }
            else
            {
                robotTable = Config.Instance.GetTable(Config.Table.robot1);
                if (robotTable == null)
                {
                    Logger.LogError("机器人1ID错误：" + id);
                    return false;
                }
            }
            // The id looked up is the negative unit id from the server lineup.
            if (!robotTable.ContainsKey(id))
            {
                Logger.LogError("Don't find the current chapter in chapter_table!!!");
                return false;
            }
            robot = robotTable[id];
            this.m_akEnemySkill_list = null;
            monsterId = robot.GetProperty<int>(PID.Monster, 0);
            monsterTable = Config.Instance.GetTable(Config.Table.monster);
            if (monsterTable == null)
            {
                Logger.LogError("find fail about Monster table!!!");
                return false;
            }
            if (!monsterTable.ContainsKey(monsterId))
            {
                Logger.LogError("don't find the current monster information in monster table!!!");
                return false;
            }
            Property monster = monsterTable[monsterId];
            // Same stance replacement and HeroFight override as the other monster-driven paths.
            this.m_akWuJiangPos = monster.GetProperty<int[]>(PID.General_Stance);
            this.m_kHpPercent = 1f;
            if (pkMain.FightModel == BeFightModel.HeroFight)
            {
                for (int pos = 0; pos < this.m_akWuJiangPos.Length; pos++)
                {
                    this.m_akWuJiangPos[pos] = 2;
                }
            }
            PID[] soldierPids = new PID[] { PID.Soldier_Infantry, PID.Soldier_Archer, PID.Soldier_Cavalry };
            PID[] generalPids = new PID[] { PID.General_Infantry, PID.General_Archer, PID.General_Cavalry };
            Dictionary<int, Property> monsterAttrTable = Config.Instance.GetTable(Config.Table.monster_attr);
            if (monsterAttrTable == null)
            {
                return false;
            }
            this.m_eRaceSkillUseType = BeSkillUseType.Priority;
            // Lanes are filled exactly as in InitDataFromFiledType: the soldier first, then the
            // generals found in monster_attr.
            for (int i = 0; i < 3; i++)
            {
                this.m_akEnemyDataList[i] = new List<BeUnitData>();
                int soldierId = monster.GetProperty<int>(soldierPids[i]);
                int[] generalIds = monster.GetProperty<int[]>(generalPids[i]);
                if (monsterAttrTable.ContainsKey(soldierId))
                {
                    Property soldierProp = monsterAttrTable[soldierId];
                    if (soldierProp != null)
                    {
                        BeUnitData soldierData = this.GetNPCSoliderData(soldierProp, this.m_akWuJiangPos[i]);
                        this.m_akEnemyDataList[i].Add(soldierData);
                    }
                }
                if (generalIds != null)
                {
                    foreach (int generalId in generalIds)
                    {
                        if (monsterAttrTable.ContainsKey(generalId))
                        {
                            Property generalProp = monsterAttrTable[generalId];
                            BeUnitData generalData = this.GetNPCHeroData(generalProp, this.m_akWuJiangPos[i]);
                            this.m_akEnemyDataList[i].Add(generalData);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Sets up a chapter level fight from a chapter_map row. It queues the row's tip texts as
        /// barrage lines on BeMain, applies the battle mode, and then builds the lanes from the
        /// row's monster as the wild event path does. On success it fires ShowHiddenRetreatBtn,
        /// which no other Init path here does.
        /// </summary>
        public bool InitDataFromLevel(int id, BeMain pkMain)
        {
            this.m_akEnemyDataList = new List<BeUnitData>[3];
            this.m_eRaceType = RaceType.LevelType;
            this.m_iRaceID = id;
            this.m_akEnemySkill_list = null;
            Property row = Config.Instance.GetRow(Config.Table.chapter_map, id);
            if (row == null)
            {
                Logger.LogError("关卡ID错误：" + id);
                return false;
            }
            // Each tip id is looked up in the Language table, and missing rows or empty values are
            // skipped. For tips 101 and 102 where only 101 has text, one barrage line is added.
            int[] tips = row.GetProperty<int[]>(PID.Tips);
            if (tips != null)
            {
                int tipIndex;
                for (tipIndex = 0; tipIndex < tips.Length; tipIndex++)
                {
                    Property language = Config.Instance.GetRow(Config.Table.Language, tips[tipIndex]);
                    if (language != null)
                    {
                        string str = language.GetProperty<string>(PID.Value);
                        if (!string.IsNullOrEmpty(str))
                        {
                            pkMain.AddBarrageText(str);
                        }
                    }
                }
            }
            int battleMode = row.GetProperty<int>(PID.Battle_Mode, 0);
            if (battleMode == 2)
            {
                pkMain.FightModel = BeFightModel.HeroFight;
            }
            // Monster_Id defaults to 0; a missing monster row logs and returns false, after the
            // tips and fight model have already been applied.
            int monsterId = row.GetProperty<int>(PID.Monster_Id, 0);
            Property monster = Config.Instance.GetRow(Config.Table.monster, monsterId);
            if (monster == null)
            {
                Logger.LogError("获取不到正确的monster，iMonster 数据");
                return false;
            }
            this.m_iEnemyLevel = monster.GetProperty<int>(PID.Level, 1);
            this.m_kEnemyIcon = monster.GetProperty<string>(PID.Icon, string.Empty);
            this.m_kEnemyName = monster.GetProperty<string>(PID.Name, string.Empty);
            this.m_akWuJiangPos = monster.GetProperty<int[]>(PID.General_Stance);
            this.m_kHpPercent = 1f;
            if (pkMain.FightModel == BeFightModel.HeroFight)
            {
                for (int pos = 0; pos < this.m_akWuJiangPos.Length; pos++)
                {
                    this.m_akWuJiangPos[pos] = 2;
                }
            }
            PID[] soldierPids = new PID[] { PID.Soldier_Infantry, PID.Soldier_Archer, PID.Soldier_Cavalry };
            PID[] generalPids = new PID[] { PID.General_Infantry, PID.General_Archer, PID.General_Cavalry };
            Dictionary<int, Property> monsterAttrTable = Config.Instance.GetTable(Config.Table.monster_attr);
            if (monsterAttrTable == null)
            {
                return false;
            }
            this.m_eRaceSkillUseType = BeSkillUseType.Priority;
            for (int i = 0; i < 3; i++)
            {
                this.m_akEnemyDataList[i] = new List<BeUnitData>();
                int soldierId = monster.GetProperty<int>(soldierPids[i]);
                int[] generalIds = monster.GetProperty<int[]>(generalPids[i]);
                if (monsterAttrTable.ContainsKey(soldierId))
                {
                    Property soldierProp = monsterAttrTable[soldierId];
                    if (soldierProp != null)
                    {
                        BeUnitData soldierData = this.GetNPCSoliderData(soldierProp, this.m_akWuJiangPos[i]);
                        this.m_akEnemyDataList[i].Add(soldierData);
                    }
                }
                if (generalIds != null)
                {
                    foreach (int generalId in generalIds)
                    {
                        if (monsterAttrTable.ContainsKey(generalId))
                        {
                            Property generalProp = monsterAttrTable[generalId];
                            BeUnitData generalData = this.GetNPCHeroData(generalProp, this.m_akWuJiangPos[i]);
                            this.m_akEnemyDataList[i].Add(generalData);
                        }
                    }
                }
            }
            // Fired only after every lane has been built.
            CSystemEventManager.Trigger(ESystemEventType.ShowHiddenRetreatBtn, new object[0]);
            return true;
        }

        /// <summary>
        /// Builds an enemy from another player's lineup for a friend fight, using only the first
        /// MatchUnitProp. Header info and race id come from the RoleEntity. FriendLearn_Hero
        /// switches BeMain to HeroFight; here lane positions keep the server value (0 mapped to 3)
        /// rather than being set to 2. Returns false for an empty list or when the soldier list
        /// does not hold exactly three entries.
        /// </summary>
        public bool InitDataFromFriendLearn(List<HeroEraProto.MatchUnitProp> matchUnitPropList, RaceType type, RoleEntity data, BeMain pkMain)
        {
            this.m_iEnemyLevel = data.level;
            this.m_kEnemyIcon = data.icon;
            this.m_kEnemyName = data.name;
            this.m_iRaceID = data.id;
            this.m_akEnemyDataList = new List<BeUnitData>[3];
            this.m_eRaceType = type;
            if (this.m_eRaceType == RaceType.FriendLearn_Hero)
            {
                pkMain.FightModel = BeFightModel.HeroFight;
            }
            // The header fields and the fight model above are already set when this returns false.
            if (matchUnitPropList.Count < 1)
            {
                return false;
            }
            this.m_kHpPercent = 1f;
            HeroEraProto.MatchUnitProp item = matchUnitPropList[0];
            // Union skills are rebuilt as LeagueSkill id and level pairs for the stat builders.
            List<LeagueSkill> skillList = new List<LeagueSkill>();
            for (int skillIndex = 0; skillIndex < item.skill_list.Count; skillIndex++)
            {
                LeagueSkill skill = new LeagueSkill(item.skill_list[skillIndex].skill_id, item.skill_list[skillIndex].skill_lev);
                skillList.Add(skill);
            }
            this.m_akEnemySkill_list = data.skillList;
            this.m_eRaceSkillUseType = BeSkillUseType.Priority;
            // One lane per wujiang_array_data entry. The lane's list is created here, and its
            // stance position comes from the entry, with 0 treated as the default 3.
            for (int i = 0; i < item.wujiang_array_data.Count; i++)
            {
                this.m_akEnemyDataList[i] = new List<BeUnitData>();
                HeroEraProto.WujiangData wujiangData = item.wujiang_array_data[i];
                this.m_akWuJiangPos[i] = wujiangData.pos;
                if (this.m_akWuJiangPos[i] == 0)
                {
                    this.m_akWuJiangPos[i] = 3;
                }
                for (int unitIndex = 0; unitIndex < wujiangData.wujiang_unit.Count; unitIndex++)
                {
                    HeroEraProto.WujiangUnit iHeroUnit = wujiangData.wujiang_unit[unitIndex];
                    // The team index is the lane plus one, so lane 0 passes 1.
                    BeUnitData heroData = this.GetPVPHeroData(iHeroUnit, this.m_akWuJiangPos[i], data.equipList, skillList, data.level, i + 1);
                    if (heroData != null)
                    {
                        this.m_akEnemyDataList[i].Add(heroData);
                    }
                }
            }
            // Soldiers go into the lists created by the general loop above, one soldier per lane
            // in order, so this step needs exactly three soldiers.
            if (item.soldier_list.Count != 3)
            {
                return false;
            }
            // Stack size defaults to 12 and is replaced by the LeaguePrestige SoldierMax for the
            // enemy level when that row exists; the value read is 0 if the row lacks the column.
            int soldierMax = 12;
            Property row = Config.Instance.GetRow(Config.Table.LeaguePrestige, this.m_iEnemyLevel);
            if (row != null)
            {
                soldierMax = row.GetProperty<int>(PID.SoldierMax, 0);
            }
            for (int j = 0; j < item.soldier_list.Count; j++)
            {
                HeroEraProto.SoldierUnit iSoldierUnit = item.soldier_list[j];
                BeUnitData soldierData = this.GetPVPSoliderData(iSoldierUnit, this.m_akWuJiangPos[j], data.equipList, skillList, data.level, j + 1, soldierMax);
                if (soldierData != null)
                {
                    this.m_akEnemyDataList[j].Add(soldierData);
                }
            }
            return true;
        }

        /// <summary>
        /// Entry point for arena and ladder fights. Enemy level, icon and name are set first
        /// because InitDataFromArenaLadder reads the level for the soldier cap, and the robot path
        /// keeps these values. The race id and HP fraction are set afterwards. The boolean from the
        /// inner call is not returned.
        /// </summary>
        public void InitData(List<HeroEraProto.MatchUnitProp> matchUnitPropList, RaceType type, RoleEntity data, BeMain pkMain)
        {
            this.m_iEnemyLevel = data.level;
            this.m_kEnemyIcon = data.icon;
            this.m_kEnemyName = data.name;
            this.InitDataFromArenaLadder(matchUnitPropList, type, data, pkMain);
            this.m_iRaceID = data.id;
            this.m_kHpPercent = 1f;
        }

        /// <summary>
        /// Loads the fight scene, then builds the enemy from the first MatchUnitProp. A negative
        /// unit id hands off to InitDataFromRobot, which chooses the arena table when the race type
        /// is ArenaType. Lineups with more than three lanes return false. Otherwise the lanes are
        /// filled as in InitDataFromFriendLearn, except that HeroFight forces each position to 2.
        /// </summary>
        private bool InitDataFromArenaLadder(List<HeroEraProto.MatchUnitProp> matchUnitPropList, RaceType raceType, RoleEntity data, BeMain pkMain)
        {
            this.m_akEnemyDataList = new List<BeUnitData>[3];
            this.m_eRaceType = raceType;
            // Scene loading happens before any check, so it runs even when this returns false.
            JL_FightScene.instance.LoadScene();
            this.m_kHpPercent = 1f;
            if (this.m_eRaceType == RaceType.ArenaType)
            {
                pkMain.FightModel = BeFightModel.HeroFight;
            }
            if (matchUnitPropList.Count < 1)
            {
                return false;
            }
            HeroEraProto.MatchUnitProp item = matchUnitPropList[0];
            List<LeagueSkill> skillList = new List<LeagueSkill>();
            for (int skillIndex = 0; skillIndex < item.skill_list.Count; skillIndex++)
            {
                LeagueSkill skill = new LeagueSkill(item.skill_list[skillIndex].skill_id, item.skill_list[skillIndex].skill_lev);
                skillList.Add(skill);
            }
            // The robot path is chosen after the union skills have been built, but those skills
            // are not passed to it.
            if (item.id < 0)
            {
                return this.InitDataFromRobot(item.id, this.m_eRaceType == RaceType.ArenaType, pkMain);
            }
            if (item.wujiang_array_data.Count > 3)
            {
                return false;
            }
            this.m_akEnemySkill_list = data.skillList;
            this.m_eRaceSkillUseType = BeSkillUseType.Priority;
            for (int i = 0; i < item.wujiang_array_data.Count; i++)
            {
                this.m_akEnemyDataList[i] = new List<BeUnitData>();
                HeroEraProto.WujiangData wujiangData = item.wujiang_array_data[i];
                this.m_akWuJiangPos[i] = wujiangData.pos;
                if (this.m_akWuJiangPos[i] == 0)
                {
                    this.m_akWuJiangPos[i] = 3;
                }
                // HeroFight overrides both the server value and the 0 default, so a lane sent as 1
                // still ends at 2.
                if (pkMain.FightModel == BeFightModel.HeroFight)
                {
                    this.m_akWuJiangPos[i] = 2;
                }
                for (int unitIndex = 0; unitIndex < wujiangData.wujiang_unit.Count; unitIndex++)
                {
                    HeroEraProto.WujiangUnit iHeroUnit = wujiangData.wujiang_unit[unitIndex];
                    BeUnitData heroData = this.GetPVPHeroData(iHeroUnit, this.m_akWuJiangPos[i], data.equipList, skillList, data.level, i + 1);
                    if (heroData != null)
                    {
                        this.m_akEnemyDataList[i].Add(heroData);
                    }
                }
            }
            if (item.soldier_list.Count != 3)
            {
                return false;
            }
            // Same soldier cap rule as the friend path: 12 unless the LeaguePrestige row supplies
            // SoldierMax.
            int soldierMax = 12;
            Property row = Config.Instance.GetRow(Config.Table.LeaguePrestige, this.m_iEnemyLevel);
            if (row != null)
            {
                soldierMax = row.GetProperty<int>(PID.SoldierMax, 0);
            }
            for (int j = 0; j < item.soldier_list.Count; j++)
            {
                HeroEraProto.SoldierUnit iSoldierUnit = item.soldier_list[j];
                BeUnitData soldierData = this.GetPVPSoliderData(iSoldierUnit, this.m_akWuJiangPos[j], data.equipList, skillList, data.level, j + 1, soldierMax);
                if (soldierData != null)
                {
                    this.m_akEnemyDataList[j].Add(soldierData);
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the enemy for an AllianceOccupy fight from a RetGrabOtherCity reply. Header
        /// fields come from the arguments, city type and slot from the reply, and the HP fraction
        /// from data.hp read as a percentage. Equipment is rebuilt from the unit's equip_data into
        /// a fresh RoleEntity, and skill state comes from the unit rather than from role data.
        /// </summary>
        public bool InitAlliaceOccupy(HeroEraProto.RetGrabOtherCity data, int Level, string Name, string Icon, BeMain pkMain)
        {
            this.m_akEnemyDataList = new List<BeUnitData>[3];
            this.m_eRaceType = RaceType.AllianceOccupy;
            this.m_iEnemyLevel = Level;
            this.m_kEnemyIcon = Icon;
            this.m_kEnemyName = Name;
            this.m_kAlliaceType = data.city_type;
            this.m_kAlliacePosID = data.nindex;
            // hp is read as a percentage: 80 gives 0.8.
            this.m_kHpPercent = data.hp / 100f;
            if (data.unit_data.Count < 1)
            {
                return false;
            }
            HeroEraProto.MatchUnitProp item = data.unit_data[0];
            List<LeagueSkill> skillList = new List<LeagueSkill>();
            for (int skillIndex = 0; skillIndex < item.skill_list.Count; skillIndex++)
            {
                LeagueSkill skill = new LeagueSkill(item.skill_list[skillIndex].skill_id, item.skill_list[skillIndex].skill_lev);
                skillList.Add(skill);
            }
            // Stored so that EnemyId can report the opposing unit's id.
            this.m_kEnemyId = item.id;
            RoleEntity entity = new RoleEntity();
            // Each equip_data entry becomes an EquipEntity; this list feeds the equipment bonus of
            // every unit built below.
            for (int i = 0; i < item.equip_data.Count; i++)
            {
                entity.equipList.Add(new EquipEntity(item.equip_data[i]));
            }
            this.m_akEnemySkill_list = item.skill_state;
            this.m_eRaceSkillUseType = BeSkillUseType.Priority;
            // Lanes follow the same rules as the friend path: positions come from the server value
            // with 0 mapped to 3, and the Level argument drives the equipment bonus.
            for (int j = 0; j < item.wujiang_array_data.Count; j++)
            {
                this.m_akEnemyDataList[j] = new List<BeUnitData>();
                HeroEraProto.WujiangData wujiangData = item.wujiang_array_data[j];
                this.m_akWuJiangPos[j] = wujiangData.pos;
                if (this.m_akWuJiangPos[j] == 0)
                {
                    this.m_akWuJiangPos[j] = 3;
                }
                for (int unitIndex = 0; unitIndex < wujiangData.wujiang_unit.Count; unitIndex++)
                {
                    HeroEraProto.WujiangUnit iHeroUnit = wujiangData.wujiang_unit[unitIndex];
                    BeUnitData heroData = this.GetPVPHeroData(iHeroUnit, this.m_akWuJiangPos[j], entity.equipList, skillList, Level, j + 1);
                    if (heroData != null)
                    {
                        this.m_akEnemyDataList[j].Add(heroData);
                    }
                }
            }
            if (item.soldier_list.Count != 3)
            {
                return false;
            }
            // The default cap here is 14, not the 12 used by the arena and friend paths; a
            // LeaguePrestige row still takes precedence.
            int soldierMax = 14;
            Property row = Config.Instance.GetRow(Config.Table.LeaguePrestige, this.m_iEnemyLevel);
            if (row != null)
            {
                soldierMax = row.GetProperty<int>(PID.SoldierMax, 0);
            }
            for (int k = 0; k < item.soldier_list.Count; k++)
            {
                HeroEraProto.SoldierUnit iSoldierUnit = item.soldier_list[k];
                BeUnitData soldierData = this.GetPVPSoliderData(iSoldierUnit, this.m_akWuJiangPos[k], entity.equipList, skillList, Level, k + 1, soldierMax);
                if (soldierData != null)
                {
                    this.m_akEnemyDataList[k].Add(soldierData);
                }
            }
            return true;
        }

        /// <summary>
        /// Same build as InitAlliaceOccupy, taking a RetDriveOtherCity reply and tagging the race
        /// AllianceExpulsion.
        /// </summary>
        public bool InitAlliaceExpulsion(HeroEraProto.RetDriveOtherCity data, int Level, string Name, string Icon, BeMain pkMain)
        {
            this.m_akEnemyDataList = new List<BeUnitData>[3];
            this.m_eRaceType = RaceType.AllianceExpulsion;
            this.m_iEnemyLevel = Level;
            this.m_kEnemyIcon = Icon;
            this.m_kEnemyName = Name;
            this.m_kAlliaceType = data.city_type;
            this.m_kAlliacePosID = data.nindex;
            // Cast to float before dividing, so hp 50 gives 0.5.
            this.m_kHpPercent = ((float) data.hp) / 100f;
            if (data.unit_data.Count < 1)
            {
                return false;
            }
            HeroEraProto.MatchUnitProp item = data.unit_data[0];
            List<LeagueSkill> skillList = new List<LeagueSkill>();
            for (int skillIndex = 0; skillIndex < item.skill_list.Count; skillIndex++)
            {
                LeagueSkill skill = new LeagueSkill(item.skill_list[skillIndex].skill_id, item.skill_list[skillIndex].skill_lev);
                skillList.Add(skill);
            }
            this.m_kEnemyId = item.id;
            RoleEntity entity = new RoleEntity();
            for (int i = 0; i < item.equip_data.Count; i++)
            {
                entity.equipList.Add(new EquipEntity(item.equip_data[i]));
            }
            this.m_akEnemySkill_list = item.skill_state;
            this.m_eRaceSkillUseType = BeSkillUseType.Priority;
            for (int j = 0; j < item.wujiang_array_data.Count; j++)
            {
                this.m_akEnemyDataList[j] = new List<BeUnitData>();
                HeroEraProto.WujiangData wujiangData = item.wujiang_array_data[j];
                this.m_akWuJiangPos[j] = wujiangData.pos;
                if (this.m_akWuJiangPos[j] == 0)
                {
                    this.m_akWuJiangPos[j] = 3;
                }
                for (int unitIndex = 0; unitIndex < wujiangData.wujiang_unit.Count; unitIndex++)
                {
                    HeroEraProto.WujiangUnit iHeroUnit = wujiangData.wujiang_unit[unitIndex];
                    BeUnitData heroData = this.GetPVPHeroData(iHeroUnit, this.m_akWuJiangPos[j], entity.equipList, skillList, Level, j + 1);
                    if (heroData != null)
                    {
                        this.m_akEnemyDataList[j].Add(heroData);
                    }
                }
            }
            // As in the occupy path, the three soldiers fill the lanes created by the general
            // loop.
            if (item.soldier_list.Count != 3)
            {
                return false;
            }
            int soldierMax = 14;
            Property row = Config.Instance.GetRow(Config.Table.LeaguePrestige, this.m_iEnemyLevel);
            if (row != null)
            {
                soldierMax = row.GetProperty<int>(PID.SoldierMax, 0);
            }
            for (int k = 0; k < item.soldier_list.Count; k++)
            {
                HeroEraProto.SoldierUnit iSoldierUnit = item.soldier_list[k];
                BeUnitData soldierData = this.GetPVPSoliderData(iSoldierUnit, this.m_akWuJiangPos[k], entity.equipList, skillList, Level, k + 1, soldierMax);
                if (soldierData != null)
                {
                    this.m_akEnemyDataList[k].Add(soldierData);
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a boss fight from a monster row given directly by id, with lanes built as in the
        /// level path. Boss level and type are stored for their properties, and Boss_Hp is kept as
        /// passed. For WordBoss and UnionLevel fights, the configured HP of every unit is replaced
        /// by an even share of Boss_Hp.
        /// </summary>
        public bool InitBossData(int Boss_Id, int Boss_Hp, BeMain pkMain, RaceType FightType, int bossLevel = 0, int bossType = 0)
        {
            this.m_bossLevel = bossLevel;
            this.m_bossType = bossType;
            this.m_kWordBossHp = Boss_Hp;
            this.m_akEnemyDataList = new List<BeUnitData>[3];
            this.m_eRaceType = FightType;
            Dictionary<int, Property> monsterTable = Config.Instance.GetTable(Config.Table.monster);
            if (monsterTable == null)
            {
                Logger.LogError("find fail about Monster table!!!");
                return false;
            }
            if (!monsterTable.ContainsKey(Boss_Id))
            {
                Logger.LogError("don't find the current monster information in monster table!!!");
                return false;
            }
            Property monster = monsterTable[Boss_Id];
            this.m_iEnemyLevel = monster.GetProperty<int>(PID.Level, 1);
            this.m_kEnemyIcon = monster.GetProperty<string>(PID.Icon, string.Empty);
            this.m_kEnemyName = monster.GetProperty<string>(PID.Name, string.Empty);
            // Same stance replacement and HeroFight override to 2 as the other monster-driven
            // paths.
            this.m_akWuJiangPos = monster.GetProperty<int[]>(PID.General_Stance);
            this.m_kHpPercent = 1f;
            if (pkMain.FightModel == BeFightModel.HeroFight)
            {
                for (int pos = 0; pos < this.m_akWuJiangPos.Length; pos++)
                {
                    this.m_akWuJiangPos[pos] = 2;
                }
            }
            PID[] soldierPids = new PID[] { PID.Soldier_Infantry, PID.Soldier_Archer, PID.Soldier_Cavalry };
            PID[] generalPids = new PID[] { PID.General_Infantry, PID.General_Archer, PID.General_Cavalry };
            Dictionary<int, Property> monsterAttrTable = Config.Instance.GetTable(Config.Table.monster_attr);
            if (monsterAttrTable == null)
            {
                return false;
            }
            this.m_eRaceSkillUseType = BeSkillUseType.Priority;
            for (int i = 0; i < 3; i++)
            {
                this.m_akEnemyDataList[i] = new List<BeUnitData>();
                int soldierId = monster.GetProperty<int>(soldierPids[i]);
                int[] generalIds = monster.GetProperty<int[]>(generalPids[i]);
                if (monsterAttrTable.ContainsKey(soldierId))
                {
                    Property soldierProp = monsterAttrTable[soldierId];
                    if (soldierProp != null)
                    {
                        BeUnitData soldierData = this.GetNPCSoliderData(soldierProp, this.m_akWuJiangPos[i]);
                        this.m_akEnemyDataList[i].Add(soldierData);
                    }
                }
                if (generalIds != null)
                {
                    foreach (int generalId in generalIds)
                    {
                        if (monsterAttrTable.ContainsKey(generalId))
                        {
                            Property generalProp = monsterAttrTable[generalId];
                            BeUnitData generalData = this.GetNPCHeroData(generalProp, this.m_akWuJiangPos[i]);
                            this.m_akEnemyDataList[i].Add(generalData);
                        }
                    }
                }
            }
            // totalNum sums Num over every entry in all lanes. Each entry then gets Boss_Hp /
            // totalNum as its Hp, and the first entry visited also gets the remainder. Example:
            // Boss_Hp 1000 over entries with Num 2 and 1 gives totalNum 3, quotient 333 and
            // remainder 1, so the first entry gets 334 and the second 333.
            if ((FightType == RaceType.WordBoss) || (FightType == RaceType.UnionLevel))
            {
                int totalNum = 0;
                for (int j = 0; j < 3; j++)
                {
                    for (int n = 0; n < this.m_akEnemyDataList[j].Count; n++)
                    {
                        BeUnitData unitData = this.m_akEnemyDataList[j][n];
                        totalNum += unitData.Num;
                    }
                }
                int hpPerUnit = Boss_Hp / totalNum;
                int unitIndex = 0;
                for (int k = 0; k < 3; k++)
                {
                    foreach (BeUnitData unitData in this.m_akEnemyDataList[k])
                    {
                        // unitIndex counts entries across all lanes, so only the very first entry
                        // receives the remainder.
                        if (unitIndex == 0)
                        {
                            unitData.Hp = hpPerUnit + (Boss_Hp % totalNum);
                        }
                        else
                        {
                            unitData.Hp = hpPerUnit;
                        }
                        unitIndex++;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Stores a copy of the country fight data, then runs the boss build with boss level and
        /// type both 0.
        /// </summary>
        public bool InitCountryNPC(int Boss_Id, int Boss_Hp, BeMain pkMain, RaceType FightType, FightPerSonData countryFightData)
        {
            this.m_FightPerSonData = new FightPerSonData(countryFightData);
            return this.InitBossData(Boss_Id, Boss_Hp, pkMain, FightType, 0, 0);
        }

        /// <summary>
        /// Stores a copy of the country fight data, then runs the arena and ladder build through
        /// InitData.
        /// </summary>
        public void InitDataRole(List<HeroEraProto.MatchUnitProp> matchUnitPropList, RaceType type, RoleEntity data, BeMain pkMain, FightPerSonData countryFightData)
        {
            this.m_FightPerSonData = new FightPerSonData(countryFightData);
            this.InitData(matchUnitPropList, type, data, pkMain);
        }

        /// <summary>
        /// Starts a scripted guide fight from a Newly_Fight row. It allocates both the enemy and
        /// player arrays and marks the race TeacherFight with FightType 1 and IsStroy true. It then
        /// loads the Fight_Guide table and sets the static BeMain.GuideFightID to the row id before
        /// SetGuideData builds the lanes. When the table or row is missing it returns false, with
        /// those flags and arrays already set.
        /// </summary>
        public bool InitDataFromNewGuide(int id)
        {
            this.m_akEnemyDataList = new List<BeUnitData>[3];
            this.m_akMyDataList = new List<BeUnitData>[3];
            this.m_eRaceType = RaceType.TeacherFight;
            this.m_iRaceID = id;
            this.m_akEnemySkill_list = null;
            this.FightType = 1;
            this.m_kHpPercent = 1f;
            this.IsStroy = true;
            Dictionary<int, Property> dictionary = Config.Instance.GetTable(Config.Table.Newly_Fight);
            if (dictionary == null)
            {
                Logger.LogError("find fail about chapter_map table!!!");
                return false;
            }
            if (!dictionary.ContainsKey(id))
            {
                Logger.LogError("Don't find the current chapter in chapter_table!!!");
                return false;
            }
            // GuideFightID and the guide table are both set before SetGuideData, which fires the
            // TeacherFight event.
            this.GuideFightDataDic = Config.instance.GetTable(Config.Table.Fight_Guide);
            BeMain.GuideFightID = id;
            this.SetGuideData(dictionary[id]);
            return true;
        }

        /// <summary>
        /// Starts a guide fight from a row the caller already holds, with IsStroy false and the
        /// race id left unchanged. GuideFightID is derived from the row id: 0x186a0 is 100000, so
        /// row id 7 gives 700001.
        /// </summary>
        public void TeacherFightGuide(Property newGuide)
        {
            this.IsStroy = false;
            this.m_akEnemyDataList = new List<BeUnitData>[3];
            this.m_akMyDataList = new List<BeUnitData>[3];
            this.m_eRaceType = RaceType.TeacherFight;
            this.m_akEnemySkill_list = null;
            this.m_kHpPercent = 1f;
            this.GuideFightDataDic = Config.instance.GetTable(Config.Table.Fight_Guide);
            this.FightType = 1;
            BeMain.GuideFightID = (newGuide.GetProperty<int>(PID.Id) * 0x186a0) + 1;
            this.SetGuideData(newGuide);
        }

        /// <summary>
        /// Fills both sides of a guide fight from one row; the caller must have allocated both list
        /// arrays. It fires the TeacherFight event first, then reads the enemy stance from
        /// En_General_Stance, the player stance from General_Stance, the enemy header from the En_
        /// columns and three lane texture paths. Units on both sides come from monster_attr, and
        /// both loops pass m_akWuJiangPos, the enemy stance, to the stance adjustment.
        /// </summary>
        private void SetGuideData(Property newGuide)
        {
            CSystemEventManager.Trigger(ESystemEventType.TeacherFight, new object[0]);
            this.m_akWuJiangPos = newGuide.GetProperty<int[]>(PID.En_General_Stance);
            this.m_akOwnWuJiangPos = newGuide.GetProperty<int[]>(PID.General_Stance);
            this.m_iEnemyLevel = newGuide.GetProperty<int>(PID.En_Lv, 1);
            this.m_kEnemyIcon = newGuide.GetProperty<string>(PID.En_Icon, string.Empty);
            this.m_kEnemyName = newGuide.GetProperty<string>(PID.En_Name, string.Empty);
            this.m_kOwnTextureEffectPath = new string[3];
            this.m_kOwnTextureEffectPath[0] = newGuide.GetProperty<string>(PID.Infantry_Icon, string.Empty);
            this.m_kOwnTextureEffectPath[1] = newGuide.GetProperty<string>(PID.Archer_Icon, string.Empty);
            this.m_kOwnTextureEffectPath[2] = newGuide.GetProperty<string>(PID.Cavalry_Icon, string.Empty);
            PID[] soldierPids = new PID[] { PID.Soldier_Infantry, PID.Soldier_Archer, PID.Soldier_Cavalry };
            PID[] generalPids = new PID[] { PID.General_Infantry, PID.General_Archer, PID.General_Cavalry };
            Dictionary<int, Property> dictionary = Config.Instance.GetTable(Config.Table.monster_attr);
            // If monster_attr is missing, both sides stay as the caller allocated them, with null
            // lanes.
            if (dictionary != null)
            {
                for (int i = 0; i < 3; i++)
                {
                    this.m_akMyDataList[i] = new List<BeUnitData>();
                    int soldierId = newGuide.GetProperty<int>(soldierPids[i]);
                    int[] generalIds = newGuide.GetProperty<int[]>(generalPids[i]);
                    Property prop = null;
                    // A lane's generals are read only when its soldier id is found, so a lane
                    // without a soldier stays empty.
                    if (dictionary.TryGetValue(soldierId, out prop))
                    {
                        BeUnitData soldierData = new BeUnitData {
                            Num = prop.GetProperty<int>(PID.Number, 0),
                            IsWuJiang = false,
                            TypeID = prop.GetProperty<int>(PID.Id, 0),
                            Hp = (int) prop.GetProperty<float>(PID.Hp, 0f),
                            Attack = prop.GetProperty<float>(PID.Atk, 0f),
                            Defense = prop.GetProperty<float>(PID.Def, 0f),
                            SeriType = prop.GetProperty<int>(PID.Series_Type, 0),
                            BranchType = prop.GetProperty<int>(PID.Branch, 0),
                            ModelID = prop.GetProperty<int>(PID.Model),
                            Name = prop.GetProperty<string>(PID.Name, string.Empty),
                            Icon = prop.GetProperty<string>(PID.Icon, string.Empty),
                            DamageAdd = prop.GetProperty<float>(PID.Amplify_Damage, 0f),
                            DamageSub = prop.GetProperty<float>(PID.Damage_Reduction, 0f),
                            OwnSkillIDList = prop.GetProperty<int[]>(PID.Skill),
                            BattileSkillID = prop.GetProperty<int>(PID.Skill_Array, 0),
                            ReductionCoef = prop.GetProperty<float>(PID.Counter_Factor, 0f),
                            StrengthLv = prop.GetProperty<int>(PID.Str_Level, 1),
                            Level = prop.GetProperty<int>(PID.Level, 1)
                        };
                        // Player soldiers take quality from the soldier strength table, while
                        // enemy soldiers below get a fixed 2.
                        soldierData.Quality = this.GetSoliderQualityByStrLv(soldierData.StrengthLv);
                        soldierData.UpdateDataByWuJiangPos(this.m_akWuJiangPos[i], prop.GetProperty<int>(PID.Branch, 0));
                        this.m_akMyDataList[i].Add(soldierData);
                        if (generalIds != null)
                        {
                            foreach (int generalId in generalIds)
                            {
                                BeUnitData generalData = new BeUnitData {
                                    Num = 1,
                                    IsWuJiang = true
                                };
                                // Generals are looked up with the indexer, so every id in the
                                // column must exist in monster_attr.
                                prop = dictionary[generalId];
                                if (prop != null)
                                {
                                    generalData.WuJiangPos = prop.GetProperty<int>(PID.Position, 1);
                                    generalData.TypeID = prop.GetProperty<int>(PID.Id, 0);
                                    generalData.Hp = (int) prop.GetProperty<float>(PID.Hp, 0f);
                                    generalData.Attack = prop.GetProperty<float>(PID.Atk, 0f);
                                    generalData.Defense = prop.GetProperty<float>(PID.Def, 0f);
                                    generalData.SeriType = prop.GetProperty<int>(PID.Series_Type, 0);
                                    generalData.BranchType = prop.GetProperty<int>(PID.Branch, 0);
                                    generalData.ModelID = prop.GetProperty<int>(PID.Model);
                                    generalData.Name = prop.GetProperty<string>(PID.Name, string.Empty);
                                    generalData.Icon = prop.GetProperty<string>(PID.Icon, string.Empty);
                                    generalData.DamageAdd = prop.GetProperty<float>(PID.Amplify_Damage, 0f);
                                    generalData.DamageSub = prop.GetProperty<float>(PID.Damage_Reduction, 0f);
                                    generalData.OwnSkillIDList = prop.GetProperty<int[]>(PID.Skill);
                                    generalData.DeleSkillBufers = prop.GetProperty<int[]>(PID.DeleSkillBuffer);
                                    generalData.ReductionCoef = prop.GetProperty<float>(PID.Counter_Factor, 0f);
                                    generalData.StrengthLv = prop.GetProperty<int>(PID.Str_Level, 1);
                                    generalData.Level = prop.GetProperty<int>(PID.Level, 1);
                                    // Quality from the hero strength table; for example, strength
                                    // 15 gives 4.
                                    generalData.Quality = this.GetHeroQualityByStrLv(generalData.StrengthLv);
                                    generalData.UpdateDataByWuJiangPos(this.m_akWuJiangPos[i], prop.GetProperty<int>(PID.Branch, 0));
                                    this.m_akMyDataList[i].Add(generalData);
                                }
                            }
                        }
                    }
                }
                {
                    // The enemy side uses the En_ columns in the same infantry, archer, cavalry
                    // order.
                    PID[] enSoldierPids = new PID[] { PID.En_Soldier_Infantry, PID.En_Soldier_Archer, PID.En_Soldier_Cavalry };
                    PID[] enGeneralPids = new PID[] { PID.En_General_Infantry, PID.En_General_Archer, PID.En_General_Cavalry };
                    for (int i = 0; i < 3; i++)
                    {
                        this.m_akEnemyDataList[i] = new List<BeUnitData>();
                        int enSoldierId = newGuide.GetProperty<int>(enSoldierPids[i]);
                        int[] enGeneralIds = newGuide.GetProperty<int[]>(enGeneralPids[i]);
                        Property enProp = null;
                        if (dictionary.TryGetValue(enSoldierId, out enProp))
                        {
                            BeUnitData enSoldierData = new BeUnitData {
                                Num = enProp.GetProperty<int>(PID.Number, 0),
                                TypeID = enProp.GetProperty<int>(PID.Id, 0),
                                Hp = (int) enProp.GetProperty<float>(PID.Hp, 0f),
                                SeriType = enProp.GetProperty<int>(PID.Series_Type, 0),
                                BranchType = enProp.GetProperty<int>(PID.Branch, 0),
                                Attack = enProp.GetProperty<float>(PID.Atk, 0f),
                                Defense = enProp.GetProperty<float>(PID.Def, 0f),
                                ModelID = enProp.GetProperty<int>(PID.Model),
                                Name = enProp.GetProperty<string>(PID.Name, string.Empty),
                                Icon = enProp.GetProperty<string>(PID.Icon, string.Empty),
                                DamageAdd = enProp.GetProperty<float>(PID.Amplify_Damage, 0f),
                                DamageSub = enProp.GetProperty<float>(PID.Damage_Reduction, 0f),
                                OwnSkillIDList = enProp.GetProperty<int[]>(PID.Skill),
                                BattileSkillID = enProp.GetProperty<int>(PID.Skill_Array, 0),
                                ReductionCoef = enProp.GetProperty<float>(PID.Counter_Factor, 0f)
                            };
                            // Enemy units get fixed qualities, 2 for soldiers and 3 for generals,
                            // instead of the strength tables.
                            enSoldierData.UpdateDataByWuJiangPos(this.m_akWuJiangPos[i], enProp.GetProperty<int>(PID.Branch, 0));
                            enSoldierData.Quality = 2;
                            enSoldierData.IsWuJiang = false;
                            this.m_akEnemyDataList[i].Add(enSoldierData);
                            // Needs a non-null En_General array for every lane whose soldier is
                            // found; ids not present in monster_attr are skipped by TryGetValue.
                            foreach (int enGeneralId in enGeneralIds)
                            {
                                BeUnitData enGeneralData = new BeUnitData {
                                    Num = 1,
                                    IsWuJiang = true
                                };
                                // enProp is reused for the general lookup; on a miss the new
                                // general is dropped without being added.
                                if (dictionary.TryGetValue(enGeneralId, out enProp))
                                {
                                    enGeneralData.TypeID = enProp.GetProperty<int>(PID.Id, 0);
                                    enGeneralData.Hp = (int) enProp.GetProperty<float>(PID.Hp, 0f);
                                    enGeneralData.Attack = enProp.GetProperty<float>(PID.Atk, 0f);
                                    enGeneralData.Defense = enProp.GetProperty<float>(PID.Def, 0f);
                                    enGeneralData.SeriType = enProp.GetProperty<int>(PID.Series_Type, 0);
                                    enGeneralData.BranchType = enProp.GetProperty<int>(PID.Branch, 0);
                                    enGeneralData.ModelID = enProp.GetProperty<int>(PID.Model);
                                    enGeneralData.Name = enProp.GetProperty<string>(PID.Name, string.Empty);
                                    enGeneralData.Icon = enProp.GetProperty<string>(PID.Icon, string.Empty);
                                    enGeneralData.DamageAdd = enProp.GetProperty<float>(PID.Amplify_Damage, 0f);
                                    enGeneralData.DamageSub = enProp.GetProperty<float>(PID.Damage_Reduction, 0f);
                                    enGeneralData.OwnSkillIDList = enProp.GetProperty<int[]>(PID.Skill);
                                    enGeneralData.ReductionCoef = enProp.GetProperty<float>(PID.Counter_Factor, 0f);
                                    enGeneralData.DeleSkillBufers = enProp.GetProperty<int[]>(PID.DeleSkillBuffer);
                                    enGeneralData.WuJiangPos = enProp.GetProperty<int>(PID.Position, 1);
                                    enGeneralData.StrengthLv = enProp.GetProperty<int>(PID.Str_Level, 1);
                                    enGeneralData.Level = enProp.GetProperty<int>(PID.Level, 1);
                                    enGeneralData.Quality = 3;
                                    enGeneralData.UpdateDataByWuJiangPos(this.m_akWuJiangPos[i], enProp.GetProperty<int>(PID.Branch, 0));
                                    this.m_akEnemyDataList[i].Add(enGeneralData);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plain flag written and read by callers; no Init method changes it.
        /// </summary>
        public bool IsInFighting
        {
            get
            {
                return this.m_bIsInFighting;
            }
            set
            {
                this.m_bIsInFighting = value;
            }
        }

        /// <summary>
        /// Settable from outside, so callers can change the race type after an Init method has set
        /// it.
        /// </summary>
        public RaceType Race_Type
        {
            get
            {
                return this.m_eRaceType;
            }
            set
            {
                this.m_eRaceType = value;
            }
        }

        /// <summary>
        /// Id from the last Init that set it: a level, wild event, guide or material id, or the
        /// enemy role id in player fights.
        /// </summary>
        public int RaceID
        {
            get
            {
                return this.m_iRaceID;
            }
        }

        /// <summary>
        /// Result flag written by callers; nothing in this class resets it.
        /// </summary>
        public bool Win
        {
            get
            {
                return this.m_bWin;
            }
            set
            {
                this.m_bWin = value;
            }
        }

        /// <summary>
        /// Always Priority, because every assignment in this class uses that value.
        /// </summary>
        public BeSkillUseType RaceSkillUseType
        {
            get
            {
                return this.m_eRaceSkillUseType;
            }
        }

        /// <summary>
        /// Enemy level from the monster row, the role data or the alliance arguments; it also
        /// selects the LeaguePrestige row that caps soldier stacks.
        /// </summary>
        public int EnemyLevel
        {
            get
            {
                return this.m_iEnemyLevel;
            }
        }

        public string EnemyName
        {
            get
            {
                return this.m_kEnemyName;
            }
        }

        public string EnemyIcon
        {
            get
            {
                return this.m_kEnemyIcon;
            }
        }

        /// <summary>
        /// City type from the last alliance reply; other fights leave it unchanged.
        /// </summary>
        public int AlliaceType
        {
            get
            {
                return this.m_kAlliaceType;
            }
        }

        public int AlliacePosID
        {
            get
            {
                return this.m_kAlliacePosID;
            }
        }

        /// <summary>
        /// Unit id from the last alliance reply.
        /// </summary>
        public int EnemyId
        {
            get
            {
                return this.m_kEnemyId;
            }
        }

        /// <summary>
        /// 1 except in alliance fights, where it comes from the reply's hp percentage.
        /// </summary>
        public float HpPercent
        {
            get
            {
                return this.m_kHpPercent;
            }
        }

        /// <summary>
        /// Total boss HP as passed, before it was split across units.
        /// </summary>
        public int WordBossHp
        {
            get
            {
                return this.m_kWordBossHp;
            }
        }

        public int BossLevel
        {
            get
            {
                return this.m_bossLevel;
            }
        }

        public int BossType
        {
            get
            {
                return this.m_bossType;
            }
        }

        /// <summary>
        /// Copy stored by InitCountryNPC or InitDataRole.
        /// </summary>
        public FightPerSonData CountryFightData
        {
            get
            {
                return this.m_FightPerSonData;
            }
        }
    }
}
