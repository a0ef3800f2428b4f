/*
 * Builds one battle formation of units from player or race data, lays it out on a fixed 4 by 6
 * grid, and then runs team-wide battle actions on the units in that grid. InitUnitData fills two
 * lists, m_akUnitList and m_akWujiangList, and checks their series types. ResetTeamInitPos or
 * UpdateTeamUnitPos then copies those units into UnitList in a pattern chosen by WuJiangPos and
 * moves each one to its world position. From then on most methods (buffers, damage, removal,
 * advancing rows, hit checks) read only the grid, while UpdateUnitData moves grid units back into
 * the lists and empties the grid so the layout can be run again.
 */
using System;
using System.Collections.Generic;
using DataManage;
using UnityEngine;

namespace Race
{
	public class BeTeam
	{
		/// <summary>
		/// Grid size in rows and columns; every grid loop below and the bounds check in GetUnit use
		/// these two constants.
		/// </summary>
		public const int Const_MAX_ROW = 4;
		public const int Const_MAX_Col = 6;
		protected BeMain m_pkMain;
		/// <summary>
		/// True while the team still has units. The repositioning methods set it when either list
		/// is non-empty, CheckEmpty clears it once the grid is empty, and SetTempHp and
		/// CleanShiBingData reset it.
		/// </summary>
		private bool bIsNoDeath;
		/// <summary>
		/// Number of rows used by the last layout, as returned by UpdateUnitInitData; the
		/// effect-centering methods derive the middle row from it.
		/// </summary>
		private int m_iCurRow;
		private int m_iInitRowNum;
		/// <summary>
		/// Columns per soldier row in the non-hero layouts. It is used as an integer divisor there,
		/// so zero makes those layouts throw DivideByZeroException.
		/// </summary>
		private int m_iInitColNum;
		private float m_iInitPosX;
		private float m_iInitPosY;
		private float m_iInitPosZ;
		/// <summary>
		/// World spacing of the grid: a unit at [row, col] is placed at InitPosX + row * Row_Space
		/// * RowDir and InitPosZ + col * Col_Space.
		/// </summary>
		public int Col_Space = 11;
		public int Row_Space = 6;
		public int RowDir = -1;
		protected BeTeamFlag m_kTeamFlag;
		protected BeTeamCamp m_eCamp;
		/// <summary>
		/// Grid indexed [row, col], with the same size as the two constants. FightTeamRank and
		/// InnerForWardUnit move units toward row 0.
		/// </summary>
		public BeUnit[,] UnitList = new BeUnit[4,6];
		private int m_iSeriesType;
		/// <summary>
		/// Units built by the init methods, split by whether they are wujiang; after a layout the
		/// grid holds the same objects.
		/// </summary>
		private List<BeUnit> unitList = new List<BeUnit>();
		private List<BeUnit> wujiangList = new List<BeUnit>();
		/// <summary>
		/// Chooses the layout in UpdateUnitInitData: 1 uses UpdateUnitPosWuJiangQian, 3 uses
		/// UpdateUnitPosWuJiangHou, and 2 uses Zhong when there are more than 6 soldiers and Hou
		/// otherwise.
		/// </summary>
		private int m_iWuJiangPos = 2;
		/// <summary>
		/// Set by SetTempHp to the summed team HP, and by CleanShiBingData to the summed MaxHp of
		/// the remaining wujiang.
		/// </summary>
		private int m_fRoundDamage;
		private int m_fMaxHp;
		private string m_TextureEffectPath = string.Empty;
		public BeTeam(BeMain gMain)
		{
			m_pkMain = gMain;
		}
		public bool IsNoDeath
		{
			get
			{
				return bIsNoDeath;
			}
			set
			{
				bIsNoDeath = value;
			}
		}

		public int CurRow
		{
			get
			{
				return m_iCurRow;
			}
		}
		/// <summary>
		/// Returns the configured column count, the same value as InitColNum.
		/// </summary>
		public int CurCol
		{
			get
			{
				return m_iInitColNum;
			}
		}
		public int InitRowNum
		{
			get
			{
				return m_iInitRowNum;
			}
			set
			{
				m_iInitRowNum = value;
			}
		}
		public int InitColNum
		{
			get
			{
				return m_iInitColNum;
			}
			set
			{
				m_iInitColNum = value;
			}
		}
		public float InitPosX
		{
			get
			{
				return m_iInitPosX;
			}
		}
		public float InitPosY
		{
			get
			{
				return m_iInitPosY;
			}
		}
		public float InitPosZ
		{
			get
			{
				return m_iInitPosZ;
			}
		}
		public BeTeamFlag Team_Flag
		{
			get
			{
				return m_kTeamFlag;
			}
		}
		public BeTeamCamp Camp
		{
			get
			{
				return m_eCamp;
			}
		}
		public int SeriesType
		{
			get
			{
				return m_iSeriesType;
			}
		}

		public List<BeUnit> m_akUnitList
		{
			get
			{
				return unitList;
			}
			private set
			{
				unitList = value;
			}
		}
		public List<BeUnit> m_akWujiangList
		{
			get
			{
				return wujiangList;
			}
			private set
			{
				wujiangList = value;
			}
		}

		public int RoundDamage
		{
			get
			{
				return m_fRoundDamage;
			}
			set
			{
				m_fRoundDamage = value;
			}
		}

		public int MaxHp
		{
			get
			{
				return m_fMaxHp;
			}
			set
			{
				m_fMaxHp = value;
			}
		}
		public int WuJiangPos
		{
			get
			{
				return m_iWuJiangPos;
			}
			set
			{
				m_iWuJiangPos = value;
			}
		}

		public string TextureEffectPath
		{
			get
			{
				return m_TextureEffectPath;
			}
		}

		/// <summary>
		/// Entry point for building the team; it must run before any layout. Flag and camp are
		/// stored first because both the builders and CheckSer read them.
		/// </summary>
		public void InitUnitData(BeTeamFlag teamFlag, BeTeamCamp camp,int iRowNum, int iColNum)
		{
			m_kTeamFlag=teamFlag;
			m_eCamp=camp;
			m_iInitRowNum=iRowNum;
			m_iInitColNum = iColNum;
			InitTeamUnit();
		}

		/// <summary>
		/// A camp other than My or Enemy builds no units. CheckSer still runs, on empty lists.
		/// </summary>
		private void InitTeamUnit()
		{
			if(Camp==BeTeamCamp.TeamCamp_My)
			{
				InitMyTeamUnit();
			}
			else if(Camp==BeTeamCamp.TeamCamp_Enemy)
			{
				InitEnemyTeamUnit();
			}
			CheckSer();
		}

		/// <summary>
		/// Maps the flag to a base series (1, 3 or 5) and shows a tip for each unit whose
		/// SeriesType is not the base or base + 1. For example, a TeamFlag_2 team accepts 3 or 4,
		/// so a unit with series 5 gets a tip. Units are reported but never changed or removed.
		/// </summary>
		private void CheckSer()
		{
			int iSeri = 0;
			string typeStr = string.Empty;
			switch (m_kTeamFlag)
			{
			case BeTeamFlag.TeamFlag_1:
				iSeri = 1;
				typeStr = "步兵";
				break;
			case BeTeamFlag.TeamFlag_2:
				iSeri = 3;
				typeStr = "远射";
				break;
			case BeTeamFlag.TeamFlag_3:
				iSeri = 5;
				typeStr = "骑战";
				break;
			default:
				break;
			}
			//士兵
			for(int index=0;index<m_akUnitList.Count;index++)
			{
				BeUnit pkUnit = m_akUnitList[index];
				if (pkUnit != null)
				{
					int tempSeri = pkUnit.SeriesType;
					if (tempSeri < iSeri || tempSeri > (iSeri + 1))
					{
						string str = string.Format("士兵:{0}是{1},seriesType为:{2}!!!", pkUnit.TypeID, typeStr, tempSeri);
						UITipManager.Instance().ShowTip(str, null);
					}	
				}
			}
			//武将
			for (int index = 0; index < m_akWujiangList.Count; index++)
			{
				BeUnit pkUnit = m_akWujiangList[index];
				if (pkUnit != null)
				{
					int tempSeri = pkUnit.SeriesType;
					if (tempSeri < iSeri || tempSeri > (iSeri + 1))
					{
						string str = string.Format("武将:{0}是{1},seriesType为:{2}!!!", pkUnit.TypeID, typeStr, tempSeri);
						UITipManager.Instance().ShowTip(str, null);
					}	
				}
			}
		}

		/// <summary>
		/// Returns 1 to 3 for the three flags and -1 otherwise. Callers subtract 1 where race data
		/// is indexed from zero.
		/// </summary>
		private int GetArryIndexByFlag()
		{
			int Index=-1;
			switch (m_kTeamFlag)
			{
			case BeTeamFlag.TeamFlag_1:
				Index = 1;
				break;
			case BeTeamFlag.TeamFlag_2:
				Index = 2;
				break;
			case BeTeamFlag.TeamFlag_3:
				Index = 3;
				break;
			default:
				break;
			}
			return Index;
		}
		/// <summary>
		/// Builds the player's own team from soldier, hero, league and equipment data, except in
		/// guide and teacher races, which use preset race data instead.
		/// </summary>
		private void InitMyTeamUnit()
		{
			int iArryIndex = GetArryIndexByFlag();
			if (iArryIndex <= 0 || iArryIndex > 3)
			{
				Logger.LogError("TeamFlag is error, the logic wrong!!!!");
				return;
			}
			if (NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.NewGuideType || NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.TeacherFight)
			{
				InitMyTeamUnitFromRaceData();
				return;
			}
			// This must run before the stat math, because UpdateDataByWuJiangPos below reads
			// WuJiangPos.
			SetMyWuJiangPos();
			BaseSoldier baseSodier = MonoSingleton<ShiBingDataManage>.Instance().GetShangZhenShiBingBaseSolider(iArryIndex);
			m_akUnitList.Clear();
			int iModelID = MonoSingleton<ShiBingDataManage>.Instance().GetChuZhenShiBingModel(baseSodier.ShiBing_ID);
			m_iSeriesType = baseSodier.ShiBing_Series;
			// The soldier count comes from the LeaguePrestige row for the player's level; when no
			// row exists, it stays 0 and no soldiers are created.
			int iCanChuZhenNum = 0;
			Property pdata_solderNum = Config.Instance.GetRow(Config.Table.LeaguePrestige,
				MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level);
			if (pdata_solderNum != null)
			{
				iCanChuZhenNum = pdata_solderNum.GetProperty<int>(PID.SoldierMax);
			}
			float iOrigAttack = baseSodier.ShiBing_ATT;
			float iOrigHp = baseSodier.ShiBing_HP;
			float iOrigDef = baseSodier.ShiBing_DEF;
			float add_baseData = baseSodier.ShiBing_ATT_BaseADD;
			float dele_baseData = baseSodier.ShiBing_ATT_BaseDEL;
			// temp_* receives the union adjustment and oun_* receives the position adjustment.
			// Both start from the base values so each can be read as a change from base.
			float temp_att = iOrigAttack;
			float temp_Hp = iOrigHp;
			float temp_def = iOrigDef;
			float oun_att = iOrigAttack;
			float oun_Hp = iOrigHp;
			float oun_def = iOrigDef;
			// The union bonus applies only when the player belongs to a faction (Faction_id > 0).
			if (MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Faction_id > 0)
			{
				CUtilityFunction.GetAttributeByUnion(
					MonoSingleton<LeagueDataManage>.Instance().LeagueSkillDataList, false, iArryIndex, baseSodier.ShiBing_Series, ref temp_att, ref temp_def, ref add_baseData, ref dele_baseData, ref temp_Hp);
			}
			// add_baseData and dele_baseData are passed by ref to both calls, so this call sees
			// whatever the union call left in them.
			CUtilityFunction.UpdateDataByWuJiangPos(ref oun_att, ref oun_Hp, ref oun_def, ref add_baseData, ref dele_baseData,
				WuJiangPos, baseSodier.ShiBing_Branch);
			// Because iOrigAttack still equals the base, this sums both changes: base 100, union
			// 120 and position 110 give 100 + 10 + 20 = 130. HP and defence below use the same
			// formula.
			iOrigAttack += (oun_att - iOrigAttack) + (temp_att - baseSodier.ShiBing_ATT);
			iOrigHp += (oun_Hp - iOrigHp) + (temp_Hp - baseSodier.ShiBing_HP);
			iOrigDef += (oun_def - iOrigDef) + (temp_def - baseSodier.ShiBing_DEF);
			float equipAttack = 0;
			float equipDef = 0;
			float add_eqData = 0;
			float dele_eqData = 0;
			float equipHp = 0;
			// Equipment bonuses are read once with the soldier flag false and applied to every
			// soldier alike, so all created soldiers share identical stats.
			CUtilityFunction.GetEquipeAttributeForTypeUnit(MonoSingleton<EquipDataManager>.instance.EquipList,
				MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level, false, iArryIndex, baseSodier.ShiBing_Series, ref equipAttack
				, ref equipDef, ref add_eqData, ref dele_eqData, ref equipHp);
			m_TextureEffectPath = baseSodier.ShiBing_Icon;
			for (int iSeds = 0; iSeds < iCanChuZhenNum; iSeds++)
			{
				BeUnit pkUnit = CreateUnit();
				if (pkUnit != null)
				{
					// The float HP sum is truncated to int by the cast.
					pkUnit.SetInitHp((int) (iOrigHp + equipHp));
					pkUnit.Attack = iOrigAttack + equipAttack;
					pkUnit.Defense = iOrigDef + equipDef;
					pkUnit.SeriesType = baseSodier.ShiBing_Series;
					pkUnit.BranchType = baseSodier.ShiBing_Branch;
					pkUnit.ModelID = iModelID;
					pkUnit.Name = baseSodier.ShiBing_Name;
					pkUnit.Icon = baseSodier.ShiBing_Icon;
					pkUnit.Quality = baseSodier.ShiBing_Quality;
					pkUnit.TypeID = baseSodier.ShiBing_ID;
					pkUnit.DamageAdd = add_baseData + add_eqData + baseSodier.ShiBing_ATT_ADD;
					pkUnit.DamageSub = dele_baseData + dele_eqData + baseSodier.ShiBing_ATT_DEL;
					pkUnit.OwnSkillIDList = baseSodier.ShiBingOwnSkilllList;
					pkUnit.BattileSkillID = baseSodier.BattileSkillID;
					pkUnit.ReductionCoef = baseSodier.ReductionCoef;
					m_akUnitList.Add(pkUnit);
				}
			}

			//武将数据
			List<JL_Hero> herolist = new List<JL_Hero>();
			MonoSingleton<HeroDataManager>.instance.GetHeroDataByArr(iArryIndex, herolist);
			// At most 6 heroes are built, but every layout places only the first four after
			// sorting, so any others stay in the list without a grid cell.
			int iHeroCount = herolist.Count <= 6 ? herolist.Count : 6;
			if (iHeroCount <= 0)
			{
				return;
			}
			for (int iOn = 0; iOn < iHeroCount; iOn++)
			{
				BeUnit pkUnit = CreateUnit();
				if (pkUnit != null)
				{
					JL_Hero tmpWj = herolist[iOn];
					iOrigAttack = tmpWj.Hero_ATT;
					iOrigHp = tmpWj.Hero_HP;
					iOrigDef = tmpWj.Hero_DEF;
					add_baseData = tmpWj.Hero_AmplifyDamage;
					dele_baseData = tmpWj.Hero_DamageReduction;
					// Each hero restarts from its own base values, so bonuses from the soldier
					// pass or an earlier hero do not carry over.
					temp_att = iOrigAttack;
					temp_Hp = iOrigHp;
					temp_def = iOrigDef;
					oun_att = iOrigAttack;
					oun_Hp = iOrigHp;
					oun_def = iOrigDef;
					if (MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Faction_id > 0)
					{
						CUtilityFunction.GetAttributeByUnion(
							MonoSingleton<LeagueDataManage>.Instance().LeagueSkillDataList, true, iArryIndex, tmpWj.Hero_Series, ref temp_att, ref temp_def, ref add_baseData, ref dele_baseData, ref temp_Hp);
					}
					CUtilityFunction.UpdateDataByWuJiangPos(ref oun_att, ref oun_Hp, ref oun_def, ref add_baseData, ref dele_baseData,
						WuJiangPos, tmpWj.Hero_Branch);
					iOrigAttack += (oun_att - iOrigAttack) + (temp_att - tmpWj.Hero_ATT);
					iOrigHp += (oun_Hp - iOrigHp) + (temp_Hp - tmpWj.Hero_HP);
					iOrigDef += (oun_def - iOrigDef) + (temp_def - tmpWj.Hero_DEF);
					pkUnit.StrengthLv = tmpWj.Hreo_StrengLV;
					pkUnit.Level = tmpWj.Hreo_LV;
					// The equipment outputs are reset before each hero's call so values from the
					// previous hero are not mixed in.
					equipAttack = 0;
					equipDef = 0;
					add_eqData = 0;
					dele_eqData = 0;
					equipHp = 0;
					CUtilityFunction.GetEquipeAttributeForTypeUnit(
						MonoSingleton<EquipDataManager>.instance.EquipList,
						MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level, true, iArryIndex, tmpWj.Hero_Series, ref equipAttack
						, ref equipDef, ref add_eqData, ref dele_eqData, ref equipHp);
					// This position drives the sort order used by every layout when placing
					// wujiang.
					pkUnit.WuJiangPosistion = MonoSingleton<HeroDataManager>.Instance().GetWuJiangPosByUID(tmpWj.uID);
					pkUnit.SetInitHp((int)(iOrigHp + equipHp));
					pkUnit.Attack = iOrigAttack + equipAttack;
					pkUnit.Defense = iOrigDef + equipDef;
					pkUnit.SeriesType = tmpWj.Hero_Series;
					pkUnit.BranchType = tmpWj.Hero_Branch;
					pkUnit.ModelID = tmpWj.Hero_Model;
					pkUnit.Name = tmpWj.Hero_Name;
					pkUnit.Icon = tmpWj.Hero_Icon;
					pkUnit.Quality = tmpWj.Hero_Quality;
					pkUnit.TypeID = tmpWj.ID;
					pkUnit.Sound = tmpWj.Hero_Sound;
					pkUnit.DamageAdd = add_baseData + add_eqData;
					pkUnit.DamageSub = dele_baseData + dele_eqData;
					pkUnit.OwnSkillIDList = tmpWj.HeroOwnSkilllList;
					pkUnit.ReductionCoef = tmpWj.ReductionCoef;
					pkUnit.DeleSkillBufers = tmpWj.DeleSkillBufers;
					m_akWujiangList.Add(pkUnit);
				}
			}
		}

		/// <summary>
		/// Only for country fights and non-My camps: it rescales every unit's HP to a percentage
		/// read from CountryFightData for this team's flag. In FightType 1, enemy teams use
		/// EnemyHp1 for every flag.
		/// </summary>
		public void SetTempHp(int NpcUnitMaxHp = 99999)
		{
			if (NoSingleton<BeRaceData>.instance.Race_Type == RaceType.CountryFight && Camp != BeTeamCamp.TeamCamp_My)
			{
				int hp = 0;
				switch (Team_Flag)
				{
					case BeTeamFlag.TeamFlag_1:
						if (NoSingleton<BeRaceData>.instance.CountryFightData.FightType == 1 && Camp == BeTeamCamp.TeamCamp_Enemy)
						{
							hp = NoSingleton<BeRaceData>.instance.CountryFightData.EnemyHp1;
						}
						else
						{
							hp = Camp == BeTeamCamp.TeamCamp_My ? NoSingleton<BeRaceData>.instance.CountryFightData.MyHp1 : NoSingleton<BeRaceData>.instance.CountryFightData.EnemyHp1;
						}
						break;
					case BeTeamFlag.TeamFlag_2:
						if (NoSingleton<BeRaceData>.instance.CountryFightData.FightType == 1 && Camp == BeTeamCamp.TeamCamp_Enemy)
						{
							hp = NoSingleton<BeRaceData>.instance.CountryFightData.EnemyHp1;
						}
						else
						{
							hp = Camp == BeTeamCamp.TeamCamp_My ? NoSingleton<BeRaceData>.instance.CountryFightData.MyHp2 : NoSingleton<BeRaceData>.instance.CountryFightData.EnemyHp2;
						}
						break;
					case BeTeamFlag.TeamFlag_3:
						if (NoSingleton<BeRaceData>.instance.CountryFightData.FightType == 1 && Camp == BeTeamCamp.TeamCamp_Enemy)
						{
							hp = NoSingleton<BeRaceData>.instance.CountryFightData.EnemyHp1;
						}
						else
						{
							hp = Camp == BeTeamCamp.TeamCamp_My ? NoSingleton<BeRaceData>.instance.CountryFightData.MyHp3 : NoSingleton<BeRaceData>.instance.CountryFightData.EnemyHp3;
						}
						break;
					default:
						break;
				}

				// A zero or negative percentage wipes the team: both lists are emptied, the flag
				// is cleared and a fresh empty grid is created.
				if (hp <= 0)
				{
					m_akUnitList.Clear();
					m_akWujiangList.Clear();
					IsNoDeath = false;
					UnitList = new BeUnit[Const_MAX_ROW, Const_MAX_Col];
					return;
				}

				int sumHp = 0;
				List<BeUnit> totalList = new List<BeUnit>();
				for (int i = 0; i < m_akUnitList.Count; i++)
				{
					// In FightType 1, enemy units each count as NpcUnitMaxHp (default 99999)
					// instead of their real Hp, and the redistribution below is skipped for them.
					if (NoSingleton<BeRaceData>.instance.CountryFightData.FightType == 1 && Camp == BeTeamCamp.TeamCamp_Enemy)
					{
						sumHp += NpcUnitMaxHp;
					}
					else
					{
						sumHp += m_akUnitList[i].Hp;
					}

					totalList.Add(m_akUnitList[i]);
				}
				for (int i = 0; i < m_akWujiangList.Count; i++)
				{
					if (NoSingleton<BeRaceData>.instance.CountryFightData.FightType == 1 && Camp == BeTeamCamp.TeamCamp_Enemy)
					{
						sumHp += NpcUnitMaxHp;
					}
					else
					{
						sumHp += m_akWujiangList[i].Hp;
					}

					totalList.Add(m_akWujiangList[i]);
				}
			if (NoSingleton<BeRaceData>.instance.CountryFightData.FightType != 1 || Camp == BeTeamCamp.TeamCamp_My)
			{
				// When BattaleType is 1, the sum grows by a bonus rate. For the player it is
				// inspire count times the inspire rate; for others it is the defence count times
				// the defence rate.
				if (NoSingleton<BeRaceData>.Instance().CountryFightData.BattaleType == 1)
				{
					if (Camp == BeTeamCamp.TeamCamp_My)
							sumHp += (int)(sumHp * (MonoSingleton<CountryBattleManage>.instance.MyData.InspireNum * MonoSingleton<CountryBattleManage>.instance.CountryData.InspireAddHp));
						else
							sumHp += (int)(sumHp * (NoSingleton<BeRaceData>.instance.CountryFightData.DefAddHp * MonoSingleton<CountryBattleManage>.instance.CountryData.DefenseAddHp));
				}

				int count = totalList.Count;
				// The scaled total is split evenly across all units. For example, sumHp 1000, hp
				// 50 and 3 units give 500 / 3 = 166.67.
				float fHp = sumHp * (hp / 100f);
				fHp = fHp / count;
				// Rounds half up for non-negative values, so 166.67 becomes 167 and 166.4 becomes
				// 166.
				int eachHp = (fHp >= ((int)fHp + 0.5f)) ? (int)fHp + 1 : (int)fHp;

				for (int index = 0; index < totalList.Count; index++)
				{
					totalList[index].SetInitHp(eachHp);
				}
			}
				// Set in both branches; for FightType 1 enemies this equals the unit count times
				// NpcUnitMaxHp.
				MaxHp = sumHp;

			}
		}	

		/// <summary>
		/// Builds an enemy team from race data. Each BeUnitData entry yields Num identical units,
		/// and a null list leaves the team empty.
		/// </summary>
		private void InitEnemyTeamUnit()
		{
			int iArryIndex = GetArryIndexByFlag();
			List<BeUnitData> pkList=NoSingleton<BeRaceData>.Instance().GetUnitDataListByIndex(iArryIndex-1);
			if(pkList == null)
			{
				return;
			}
			WuJiangPos = NoSingleton<BeRaceData>.Instance().GetWuJiangPos(iArryIndex - 1);
			for (int iSeds = 0; iSeds < pkList.Count; iSeds++)
			{
				BeUnitData pkData = pkList[iSeds];
				for (int iOn = 0; iOn < pkData.Num; iOn++)
				{
					BeUnit pkUnit = CreateUnit();
					pkUnit.TypeID= pkData.TypeID;
					pkUnit.SetInitHp(pkData.Hp);
					pkUnit.SeriesType = pkData.SeriType;
					pkUnit.BranchType = pkData.BranchType;
					pkUnit.Attack = pkData.Attack;
					pkUnit.Defense = pkData.Defense;
					pkUnit.ModelID = pkData.ModelID;
					pkUnit.Name = pkData.Name;
					pkUnit.Icon = pkData.Icon;
					pkUnit.Quality= pkData.Quality;
					pkUnit.AttTarget = pkData.AttTarget;
					pkUnit.IsWuJiang = pkData.IsWuJiang;
					pkUnit.StrengthLv = pkData.StrengthLv;
					pkUnit.OwnSkillIDList = pkData.OwnSkillIDList;
					pkUnit.BattileSkillID = pkData.BattileSkillID;
					pkUnit.ReductionCoef = pkData.ReductionCoef;
					pkUnit.DamageAdd = pkData.DamageAdd;
					pkUnit.DamageSub = pkData.DamageSub;
					pkUnit.DeleSkillBufers = pkData.DeleSkillBufers;
					pkUnit.WuJiangPosistion = pkData.WuJiangPos;
					pkUnit.Level = pkData.Level;
					if (pkData.IsWuJiang)
					{
						m_akWujiangList.Add(pkUnit);
					}
					else
					{
						// The team series ends up as the series of the last non-wujiang unit
						// created.
						m_iSeriesType = pkUnit.SeriesType;
						m_akUnitList.Add(pkUnit);
					}
				}
			}
			// List.Sort is not stable, so wujiang with equal positions can end up in either order;
			// the loop after it shows a tip for each adjacent equal pair.
			m_akWujiangList.Sort((BeUnit a, BeUnit b) => a.WuJiangPosistion.CompareTo(b.WuJiangPosistion));
			for (int i = 1; i < m_akWujiangList.Count; i++)
			{
				if (m_akWujiangList[i - 1].WuJiangPosistion == m_akWujiangList[i].WuJiangPosistion)
				{
					UITipManager.Instance().ShowTip("敌方武将站位重复，会导致排序不稳定");
				}
			}
		}

		/// <summary>
		/// Same construction as the enemy path but reads the player's preset race data, position
		/// and effect path. It does no duplicate-position check, although the layouts still sort.
		/// </summary>
		private void InitMyTeamUnitFromRaceData()
		{
			int iArryIndex = GetArryIndexByFlag();
			List<BeUnitData> pkList = NoSingleton<BeRaceData>.Instance().GetMyUnitDataListByIndex(iArryIndex - 1);
			if (pkList == null)
			{
				return;
			}
			WuJiangPos = NoSingleton<BeRaceData>.Instance().GetOwnWuJiangPos(iArryIndex - 1);
			m_TextureEffectPath = NoSingleton<BeRaceData>.Instance().GetOwnTextureEffectPath(iArryIndex - 1);
			for (int iSeds = 0; iSeds < pkList.Count; iSeds++)
			{
				BeUnitData pkData = pkList[iSeds];
				for (int iOn = 0; iOn < pkData.Num; iOn++)
				{
					BeUnit pkUnit = CreateUnit();
					pkUnit.TypeID = pkData.TypeID;
					pkUnit.SetInitHp(pkData.Hp);
					pkUnit.SeriesType = pkData.SeriType;
					pkUnit.BranchType = pkData.BranchType;
					pkUnit.Attack = pkData.Attack;
					pkUnit.Defense = pkData.Defense;
					pkUnit.ModelID = pkData.ModelID;
					pkUnit.Name = pkData.Name;
					pkUnit.Icon = pkData.Icon;
					pkUnit.Quality = pkData.Quality;
					pkUnit.AttTarget = pkData.AttTarget;
					pkUnit.IsWuJiang = pkData.IsWuJiang;
					pkUnit.StrengthLv = pkData.StrengthLv;
					pkUnit.OwnSkillIDList = pkData.OwnSkillIDList;
					pkUnit.BattileSkillID = pkData.BattileSkillID;
					pkUnit.ReductionCoef = pkData.ReductionCoef;
					pkUnit.DamageAdd = pkData.DamageAdd;
					pkUnit.DamageSub = pkData.DamageSub;
					pkUnit.DeleSkillBufers = pkData.DeleSkillBufers;
					pkUnit.WuJiangPosistion = pkData.WuJiangPos;
					pkUnit.Level = pkData.Level;
					if (pkData.IsWuJiang)
					{
						m_akWujiangList.Add(pkUnit);
					}
					else
					{
						m_iSeriesType = pkUnit.SeriesType;
						m_akUnitList.Add(pkUnit);
					}
				}
			}
		}

		/// <summary>
		/// Every unit path goes through this, so each unit is bound to this team, its camp and its
		/// flag before stats are set.
		/// </summary>
		protected BeUnit CreateUnit()
		{
			BeUnit pkNewUnit = m_pkMain.GetUnitManager().CreateUnit(m_pkMain);
			pkNewUnit.TeamInfo = this;
			pkNewUnit.Camp = Camp;
			pkNewUnit.TeamFlags = Team_Flag;
			return pkNewUnit;
		}

		/// <summary>
		/// Stores origin and spacing, then lays out the grid. It returns the rows used, or 0 when
		/// the team has no units. Non-empty lists force IsNoDeath to true, but empty lists leave
		/// the flag's earlier value unchanged.
		/// </summary>
		public int ResetTeamInitPos(float iInitX, float iInitY, float iInitZ,int iRow_Space,int iCol_Space,int iRowDir)
		{
			m_iInitPosX = iInitX;
			m_iInitPosY = iInitY ;
			m_iInitPosZ = iInitZ;
			Col_Space = iCol_Space;
			Row_Space = iRow_Space;
			RowDir = iRowDir;
			if (m_akUnitList.Count>0 || m_akWujiangList.Count > 0)
			{
				IsNoDeath = true;
			}
			if(!IsNoDeath)
			{
				return 0;
			}

			return UpdateUnitInitData();		
		}

		/// <summary>
		/// Re-runs the layout with the existing origin and spacing, under the same IsNoDeath rule
		/// as ResetTeamInitPos.
		/// </summary>
		public void UpdateTeamUnitPos()
		{
			if (m_akUnitList.Count > 0 || m_akWujiangList.Count > 0)
			{
				IsNoDeath = true;
			}
			if (!IsNoDeath)
			{
				return;
			}
			UpdateUnitInitData();
		}
		/// <summary>
		/// Writes list units into grid cells without clearing the grid first; UpdateUnitData is the
		/// method here that empties it. Returns the rows used, which also becomes CurRow.
		/// </summary>
		public int UpdateUnitInitData()
		{
			BeFightModel fightModel = this.m_pkMain.FightModel;
			int rowCount;
			if (fightModel == BeFightModel.HeroFight)
			{
                // Hero fights place only wujiang, all in row 0. Sorted by position, they go to
                // columns 1, 2, 0, 3 in that order. Soldiers get no cell.
                m_akWujiangList.Sort((BeUnit a, BeUnit b) => a.WuJiangPosistion.CompareTo(b.WuJiangPosistion));
                int[] heroCols = new int[]
                {
                    1,
                    2,
                    0,
                    3
                };
				int heroIndex = 0;
				for (int i = 0; i < 4; i++)
				{
					if (heroIndex < this.m_akWujiangList.Count)
					{
						int col = heroCols[i];
						this.UnitList[0, col] = this.m_akWujiangList[heroIndex];
						this.UnitList[0, col].IsWuJiang = true;
						this.UnitList[0, col].SetShowName(true);
						heroIndex++;
					}
				}
				this.m_iCurRow = 1;
				this.UpdateInitUnitPos();
				rowCount = 1;
			}
			else
			{
				int curRow = -1;
				// A WuJiangPos outside 1 to 3 matches no case, so CurRow becomes -1 and nothing
				// new is placed.
				switch (this.WuJiangPos)
				{
				case 1:
					curRow = this.UpdateUnitPosWuJiangQian();
					break;
				case 2:
					if (this.m_akUnitList.Count > 6)
					{
						curRow = this.UpdateUnitPosWuJiangZhong();
					}
					else
					{
						curRow = this.UpdateUnitPosWuJiangHou();
					}
					break;
				case 3:
					curRow = this.UpdateUnitPosWuJiangHou();
					break;
				}
				this.m_iCurRow = curRow;
				this.UpdateInitUnitPos();
				rowCount = curRow;
			}
			return rowCount;
		}
		/// <summary>
		/// Wujiang go to row 0 in columns 2, 3, 1, 4; soldiers follow in full rows, and a partial
		/// last row is centred. With 6 columns and 14 soldiers, rows 1 and 2 are full, row 3 holds
		/// 2 soldiers in columns 2 and 3, and 4 is returned.
		/// </summary>
		private int UpdateUnitPosWuJiangQian()
		{
			int row = 0;
			int unitIndex = 0;
			if (this.m_akWujiangList.Count > 0)
			{
				this.m_akWujiangList.Sort((BeUnit a, BeUnit b) => a.WuJiangPosistion.CompareTo(b.WuJiangPosistion));
				unitIndex = 0;
				int[] heroCols = new int[]
				{
					2,
					3,
					1,
					4
				};
				for (int i = 0; i < 4; i++)
				{
					if (unitIndex < this.m_akWujiangList.Count)
					{
						int col = heroCols[i];
						this.UnitList[0, col] = this.m_akWujiangList[unitIndex];
						this.UnitList[0, col].IsWuJiang = true;
						this.UnitList[0, col].SetShowName(true);
						unitIndex++;
					}
				}
                row++;
			}
            unitIndex = 0;

			// Ceiling of soldiers divided by columns; all but the last of these rows are filled
			// completely in the loop below.
			int soldierRows = this.m_akUnitList.Count / this.m_iInitColNum;
			if (this.m_akUnitList.Count % this.m_iInitColNum != 0)
			{
				soldierRows++;
			}
			for (int i = 0; i < soldierRows - 1; i++)
			{
				for (int j = 0; j < this.m_iInitColNum; j++)
				{
					this.UnitList[row, j] = this.m_akUnitList[unitIndex];
					this.UnitList[row, j].IsWuJiang = false;
					this.UnitList[row, j].SetShowName(false);
					unitIndex++;
				}
				row++;
			}
			// Counts the last row only when soldiers remain. The remainder goes into row - 1, so
			// with 12 soldiers and 6 columns the last full row is placed here with startCol 0.
			if (unitIndex < this.m_akUnitList.Count)
			{
				row++;
			}

			// Centres the remainder: 6 columns and 2 left over give startCol 2. With 18 soldiers
			// plus the wujiang row, all four grid rows are used.
			int startCol = (this.m_iInitColNum - (this.m_akUnitList.Count - unitIndex)) / 2;
			for (int j = startCol; j < this.m_iInitColNum; j++)
			{
				if (unitIndex < this.m_akUnitList.Count)
				{
					this.UnitList[row - 1, j] = this.m_akUnitList[unitIndex];
					this.UnitList[row - 1, j].IsWuJiang = false;
					this.UnitList[row - 1, j].SetShowName(false);
					unitIndex++;
				}
			}
			this.UnitNameShow();
			return row;
		}
		/// <summary>
		/// Soldiers fill all rows but the last, the wujiang take the next row, and the remaining
		/// soldiers move one row further back. With 8 soldiers and 6 columns, row 0 holds 6
		/// soldiers, row 1 the wujiang, row 2 the last 2 soldiers, and 3 is returned.
		/// </summary>
		private int UpdateUnitPosWuJiangZhong()
		{
			int row = this.m_akUnitList.Count / this.m_iInitColNum;
			if (this.m_akUnitList.Count % this.m_iInitColNum != 0)
			{
				row++;
			}
			int unitIndex = 0;
			for (int i = 0; i < row - 1; i++)
			{
				for (int j = 0; j < this.m_iInitColNum; j++)
				{
					this.UnitList[i, j] = this.m_akUnitList[unitIndex];
					this.UnitList[i, j].IsWuJiang = false;
					this.UnitList[i, j].SetShowName(false);
					unitIndex++;
				}
			}
			if (this.m_akWujiangList.Count > 0)
			{
				// Keeps row - 1 from becoming -1 when there are no soldiers.
				if (row == 0)
				{
					row = 1;
				}
				this.m_akWujiangList.Sort((BeUnit a, BeUnit b) => a.WuJiangPosistion.CompareTo(b.WuJiangPosistion));
				int heroIndex = 0;
				int[] heroCols = new int[]
				{
					2,
					3,
					1,
					4
				};
				for (int i = 0; i < 4; i++)
				{
					if (heroIndex < this.m_akWujiangList.Count)
					{
						int col = heroCols[i];
						this.UnitList[row - 1, col] = this.m_akWujiangList[heroIndex];
						this.UnitList[row - 1, col].IsWuJiang = true;
						this.UnitList[row - 1, col].SetShowName(true);
						heroIndex++;
					}
				}
				row++;
			}
			
			// unitIndex stops after the full rows, so this always places the last row of soldiers,
			// behind the wujiang row.
			int startCol = (this.m_iInitColNum - (this.m_akUnitList.Count - unitIndex)) / 2;
			for (int j = startCol; j < this.m_iInitColNum; j++)
			{
				if (unitIndex < this.m_akUnitList.Count)
				{
					this.UnitList[row - 1, j] = this.m_akUnitList[unitIndex];
					this.UnitList[row - 1, j].IsWuJiang = false;
					this.UnitList[row - 1, j].SetShowName(false);
					unitIndex++;
				}
			}
			this.UnitNameShow();
			return row;
		}
		/// <summary>
		/// Soldiers fill rows from 0 with a centred last row, and then the wujiang take the next
		/// row. With 8 soldiers and 6 columns, row 1 holds 2 soldiers in columns 2 and 3, the
		/// wujiang take row 2, and 3 is returned.
		/// </summary>
		private int UpdateUnitPosWuJiangHou()
		{
			int row = this.m_akUnitList.Count / this.m_iInitColNum;
			if (this.m_akUnitList.Count % this.m_iInitColNum != 0)
			{
				row++;
			}
			int unitIndex = 0;
			for (int i = 0; i < row - 1; i++)
			{
				for (int j = 0; j < this.m_iInitColNum; j++)
				{
					this.UnitList[i, j] = this.m_akUnitList[unitIndex];
					this.UnitList[i, j].IsWuJiang = false;
					this.UnitList[i, j].SetShowName(false);
					unitIndex++;
				}
			}
			// With no soldiers, row is 0 and the guard keeps row - 1 from being read, so the
			// wujiang land in row 0.
			int startCol = (this.m_iInitColNum - (this.m_akUnitList.Count - unitIndex)) / 2;
			for (int j = startCol; j < this.m_iInitColNum; j++)
			{
				if (unitIndex < this.m_akUnitList.Count)
				{
					this.UnitList[row - 1, j] = this.m_akUnitList[unitIndex];
					this.UnitList[row - 1, j].IsWuJiang = false;
					this.UnitList[row - 1, j].SetShowName(false);
					unitIndex++;
				}
			}
			// Runs before the wujiang are placed, so the wujiang row gets its names from the
			// SetShowName(true) calls below.
			this.UnitNameShow();
			if (this.m_akWujiangList.Count > 0)
			{
				this.m_akWujiangList.Sort((BeUnit a, BeUnit b) => a.WuJiangPosistion.CompareTo(b.WuJiangPosistion));
				unitIndex = 0;
				int[] heroCols = new int[]
				{
					2,
					3,
					1,
					4
				};
				for (int i = 0; i < 4; i++)
				{
					if (unitIndex < this.m_akWujiangList.Count)
					{
						int col = heroCols[i];
						this.UnitList[row, col] = this.m_akWujiangList[unitIndex];
						this.UnitList[row, col].IsWuJiang = true;
						this.UnitList[row, col].SetShowName(true);
						unitIndex++;
					}
				}
				row++;
			}
			return row;
		}
		
		/// <summary>
		/// For rows 0 to 2, a row with a running wujiang shows every name. Otherwise, only the
		/// occupied cell with the highest column index shows one.
		/// </summary>
		private void UnitNameShow()
		{
			for (int i = 0; i < 3; i++)
			{
				int col = this.m_iInitColNum - 1;
				bool hasWuJiang = this.CheckHasWuJiang(i);
				if (hasWuJiang)
				{
					for (int j = 0; j < this.m_iInitColNum; j++)
					{
						if (this.UnitList[i, j] != null)
						{
							this.UnitList[i, j].SetShowName(true);
						}
					}
				}
				else
				{
					while (col >= 0)
					{
						if (this.UnitList[i, col] != null)
						{
							this.UnitList[i, col].SetShowName(true);
							break;
						}
						col--;
					}
				}
			}
		}
		/// <summary>
		/// Only units in BeState_Running count, so a wujiang in any other state does not make its
		/// row show all names.
		/// </summary>
		private bool CheckHasWuJiang(int index)
		{
			for (int i = 0; i < this.m_iInitColNum; i++)
			{
				if (this.UnitList[index, i] != null && this.UnitList[index, i].IsWuJiang && this.UnitList[index, i].States == BeState.BeState_Running)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Moves every grid unit to its cell's world position. With InitPosX 10, Row_Space 6 and
		/// RowDir -1, row 2 lands at X = -2. The pos-change effect gets the new X and Z before
		/// SetPos, and My camp faces 90 degrees while other camps face -90.
		/// </summary>
		public void UpdateInitUnitPos()
		{
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if (null != pkUnit)
					{
						float fPosX = InitPosX + index * Row_Space * RowDir;
						float fPosY = InitPosY;
						float fPosZ = InitPosZ + jndex * Col_Space;
						pkUnit.PlayPosChangeEffect(fPosX, fPosZ);
						pkUnit.SetPos(fPosX, fPosY, fPosZ);
						pkUnit.SetAngle(0, -90, 0);
						if (Camp == BeTeamCamp.TeamCamp_My)
						{
							pkUnit.SetAngle(0, 90, 0);
						}
					}
				}
			}
		}

		/// <summary>
		/// Appends to the caller's list without clearing it first.
		/// </summary>
		public void UpdateLoadModeData(List<BeUnit> loadUnitList)
		{
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if (null != pkUnit)
					{
						loadUnitList.Add(pkUnit);						
					}
				}
			}
		}

		public BeUnit GetUnit(int i, int j)
		{
			if(i<0 || i>=Const_MAX_ROW)
			{
				return null;
			}
			if(j<0 || j>= Const_MAX_Col)
			{
				return null;
			}
			return UnitList[i, j];
		}

		public void SetTeamAnimation(DataManage.PlayerAnimatorChange NowAnimation)
		{
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					if (UnitList[index, jndex] != null)
					{
						UnitList[index, jndex].SetAnimationChange(NowAnimation);
					}
					
				}
			}
		}

		/// <summary>
		/// Clears only the first grid cell whose unit ID matches; the two lists keep the unit.
		/// </summary>
		public void RemoveMember(int iID)
		{
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					if (UnitList[index, jndex] != null && UnitList[index, jndex].ID == iID)
					{
						UnitList[index, jndex] = null;
						CheckEmpty();
						return;
					}

				}
			}
		}
		/// <summary>
		/// Does nothing once the flag is already false. The flag may drop to false after an empty
		/// row and return to true on a later unit, so only the final value matters: false only when
		/// all cells are empty.
		/// </summary>
		protected void CheckEmpty()
		{
			if (!IsNoDeath)
			{
				return;
			}
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for(int jndex=0;jndex<Const_MAX_Col;jndex++)
				{
					if(UnitList[index,jndex]!=null)
					{
						IsNoDeath = true;
						return;
					}
				}
				IsNoDeath = false;
			}
		}

		/// <summary>
		/// Rebuilds both lists from the grid in row-major order and empties the grid, so a layout
		/// must run again before grid-based calls see any units.
		/// </summary>
		public void UpdateUnitData()
		{
			m_akUnitList.Clear();
			m_akWujiangList.Clear();
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					if(UnitList[index, jndex] != null)
					{
						if(UnitList[index, jndex].IsWuJiang)
						{
							m_akWujiangList.Add(UnitList[index, jndex]);
						}
						else
						{
							m_akUnitList.Add(UnitList[index, jndex]);
						}
						UnitList[index, jndex] = null;
					}
				}
			}
		}

		/// <summary>
		/// Moves each unit up one row when the cell above it is empty, and walks it one Row_Space
		/// along X (negated for My camp). One pass moves a unit at most one row, so a two-row gap
		/// closes over two calls. target is only null-checked.
		/// </summary>
		public void FightTeamRank(BeTeam target)
		{
			if(target == null)
			{
				return;
			}
			int fRow_Space = Row_Space;
			if(Camp == BeTeamCamp.TeamCamp_My)
			{
				fRow_Space *= -1;
			}
			bool isChange = false;
			for (int index = 0;index<Const_MAX_ROW - 1;index ++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col;jndex ++)
				{
					if (UnitList[index,jndex] == null)
					{
						if (UnitList[index+1,jndex] != null)
						{
							UnitList[index,jndex] = UnitList[index+1,jndex];
							UnitList[index+1,jndex] = null;

							BeUnit pkUnit = UnitList[index,jndex];
							isChange = true;
							pkUnit.SetAnimationChange(PlayerAnimatorChange.Walk);

							pkUnit.SetMoveTargetPos(pkUnit.PosX - fRow_Space, pkUnit.PosY, pkUnit.PosZ);
						}
					}
				}
			}

			if(isChange)
			{
				UpdateTeamUnitNameShow();
			}
			
		}

		/// <summary>
		/// Acts only when row 0 is entirely empty: it shifts every row up by one and leaves the
		/// last row empty. It changes grid cells only, not unit positions.
		/// </summary>
		public void InnerForWardUnit()
		{
			for(int jdex = 0;jdex < Const_MAX_Col; jdex ++)
			{
				if (UnitList[0,jdex] != null)
				{
					return;
				}
			}
			for (int index = 0;index<Const_MAX_ROW - 1;index ++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col;jndex ++)
				{
					UnitList[index,jndex] = UnitList[index+1,jndex];
					UnitList[index+1,jndex] = null;
				}
			}
			
		}

		public void PlayShowEffect(string effictName)
		{
			// Integer middle of the used rows and columns, counted from 1: CurRow 3 gives 2, that
			// is row index 1, and 6 columns give 3, that is column index 2.
			int iCenterPosY = (CurRow + 1) / 2;
			int iCenterPosZ = (m_iInitColNum + 1) / 2;
			float fPosX = m_iInitPosX + (iCenterPosY-1)*Row_Space * RowDir;
			float fPosZ = m_iInitPosZ + (iCenterPosZ-1)*Col_Space;
			BeEffect fx_effect = m_pkMain.GetEffectManager().CreateGeEffect(m_pkMain, effictName,false,false);
			fx_effect.SetEffectType(EffectType.ET_TIME_DELE);
			fx_effect.LifeTime = 3f;
			fx_effect.SetPos(fPosX, m_iInitPosY, fPosZ);
		}

		/// <summary>
		/// Same centring as PlayShowEffect, with a 5 second life and an optional 180 degree turn;
		/// the effect is returned to the caller.
		/// </summary>
		public virtual BeEffect PlayEffectInCenterPos(string effectID,bool bRotBy180)
		{
			int iCenterPosY = (CurRow+1)/2;
			int iCenterPosZ = (m_iInitColNum + 1) / 2;

			float fPosX = m_iInitPosX + (iCenterPosY-1)*Row_Space * RowDir;
			float fPosZ = m_iInitPosZ + (iCenterPosZ - 1) * Col_Space;
			BeEffect pkEffect = m_pkMain.GetEffectManager().CreateGeEffect(m_pkMain, effectID,false,false);
			pkEffect.SetEffectType(EffectType.ET_TIME_DELE);
			pkEffect.LifeTime = 5f;
			pkEffect.SetPos(fPosX, m_iInitPosY, fPosZ);		
			if(bRotBy180)
			{
				pkEffect.SetAngle(0,180,0,false);
			}
			return pkEffect;
		}

		public virtual void GetTeamFirstCenterPos(ref float fx,ref float fy,ref float fz)
		{
			int iCenterPosY = (CurRow + 1) / 2;
			int iCenterPosZ = (m_iInitColNum + 1) / 2;
			fx = m_iInitPosX + (iCenterPosY - 1) * Row_Space * RowDir;
			fy = m_iInitPosY;
			fz = m_iInitPosZ + (iCenterPosZ - 1) * Col_Space;
		}

		public int GetTeamUnitNum()
		{
			int iLeft = 0;
			for(int index=0;index<Const_MAX_ROW;index++)
			{
				for(int jndex=0;jndex<Const_MAX_Col;jndex ++)
				{
					if(UnitList[index,jndex]!=null)
					{
						iLeft++;
					}
				}
			}
			return iLeft;
		}

		/// <summary>
		/// Moves the fPercent share of the damage onto the highest-HP grid unit: 200 at 0.25 sends
		/// 50 there and leaves 150. If the grid is empty, the diverted share is dropped while
		/// fDamage stays reduced.
		/// </summary>
		public void DoChengShouShang(ref float fDamage,float fPercent)
		{
			float fChengSuan = fDamage * fPercent;
			fDamage = fDamage - fDamage * fPercent;
			BeUnit tUnit = FindMAXHpUnit();
			if(null != tUnit)
			{
				m_pkMain.DoDamamge(tUnit, ref fChengSuan,false,false);
			}
		}

		/// <summary>
		/// Lowest-HP grid unit other than id; ties keep the first found in row-major order.
		/// </summary>
		private BeUnit FindMiniHpUnit(int id)
		{
			BeUnit pkUnit = null;
			float fMaxHp = float.MaxValue;
			for(int index=0;index<Const_MAX_ROW;index++)
			{
				for(int jndex=0;jndex<Const_MAX_Col;jndex ++)
				{
					BeUnit pkTemp = UnitList[index, jndex];
					if (null != pkTemp && pkTemp.ID!=id && pkTemp.Hp<fMaxHp)
					{
						pkUnit = pkTemp;
						fMaxHp = pkTemp.Hp;
					}
				}
			}
			return pkUnit;
		}

		private BeUnit FindMAXHpUnit()
		{
			BeUnit pkUnit = null;
			float fMaxHp = float.MinValue;
			for (int index = 0;index<Const_MAX_ROW;index ++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col;jndex ++)
				{
					BeUnit pkTemp = UnitList[index,jndex];
					// The comparison is strict, so among equal HP the first unit in row-major
					// order wins.
					if (null != pkTemp && pkTemp.Hp>fMaxHp)
					{
						pkUnit = pkTemp;
						fMaxHp = pkTemp.Hp;
					}
				}
			}
			return pkUnit;
		}
		/// <summary>
		/// Hero fights always use 2. Otherwise the stored hero position for this flag is used, and
		/// a stored 0 becomes 3.
		/// </summary>
		private void SetMyWuJiangPos()
		{
			if (m_pkMain.FightModel == BeFightModel.HeroFight)
			{
				WuJiangPos = 2;
				return;
			}
			switch (m_kTeamFlag)
			{
				case BeTeamFlag.TeamFlag_1:
					WuJiangPos = MonoSingleton<HeroDataManager>.Instance().HeroPos[0];
					break;
				case BeTeamFlag.TeamFlag_2:
					WuJiangPos = MonoSingleton<HeroDataManager>.Instance().HeroPos[1];				
					break;
				case BeTeamFlag.TeamFlag_3:
					WuJiangPos = MonoSingleton<HeroDataManager>.Instance().HeroPos[2];
					break;
				default:
					break;
			}
			if (WuJiangPos == 0)
			{
				WuJiangPos = 3;
			}
		}
		public void AddBufferforTeam(int bufferID,BeUnit addUnit,int skill_type)
		{
			for(int index = 0;index<Const_MAX_ROW;index ++)
			{
				for(int jndex = 0;jndex<Const_MAX_Col;jndex ++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if(pkUnit!=null)
					{
						pkUnit.AddBuffer(bufferID,addUnit,skill_type);
					}
				}
			}
		}

		public void CleanShiBingData()
		{
			bIsNoDeath = false;
			m_akUnitList.Clear();
			MaxHp = 0;
			if (m_akWujiangList.Count > 0)
			{
				bIsNoDeath = true;
				for (int i = 0; i < m_akWujiangList.Count; i++)
				{
					MaxHp +=m_akWujiangList[i].MaxHp;
				}
			}
		}

		public void UpdateCycle(int iRoundNum, BeAttackPriority priority)
		{
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if (pkUnit != null)
					{
						pkUnit.UpdateCycle(iRoundNum, priority);
					}
				}
			}
		}

		public void UpdateBufferState(BeTeamFlag teamFlag)
		{
			for(int index = 0;index<Const_MAX_ROW;index ++)
			{
				for(int jndex = 0;jndex<Const_MAX_Col;jndex ++)
				{
					BeUnit pkTemp = UnitList[index,jndex];
					if(pkTemp!=null && pkTemp.States == BeState.BeState_Running)
					{
						pkTemp.UpdateBufferState(teamFlag);
					}
				}
			}
		}

		/// <summary>
		/// Any addmodel other than 0, 1 or 2 adds to no unit.
		/// </summary>
		private bool CheckAddmodeForSeri(BeUnit pkUnit,int addmodel)
		{
			if (pkUnit == null)
			{
                return false;
            }
			if (addmodel == 0)	//全队加
			{
				return true;
			}
			else if (addmodel == 1)	//士兵加
            {
				return !pkUnit.IsWuJiang;
            }
			else if (addmodel == 2)	//同系士兵加
            {
				if (!pkUnit.IsWuJiang) //士兵加
                {
					return true;
                }
				return (pkUnit.SeriesType == SeriesType);	//相同兵种的武将加
            }

			return false;
		}

		public void AddBufferforTeamSeri(BeNewBuffer pkBuffer, BeUnit addUnit, int addmodel)
		{
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if (pkUnit != null && CheckAddmodeForSeri(pkUnit, addmodel))
					{
						pkUnit.AddBuffer(pkBuffer, addUnit);
					}
				}
			}
		}

		public void RemoveBufferforTeam(int iBufferId)
		{
			for(int index = 0;index<Const_MAX_ROW;index ++)
			{
				for(int jndex = 0;jndex<Const_MAX_Col;jndex ++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if(pkUnit!=null)
					{
						pkUnit.RemoveBuffer(iBufferId);
					}
				}
			}
		}
		/// <summary>
		/// Queries only the first occupied cell in row-major order and then stops.
		/// </summary>
		public void GetCelvBufferList(List<BeNewBuffer> bufferList)
		{
			for(int index = 0;index<Const_MAX_ROW;index ++)
			{
				for(int jndex = 0;jndex<Const_MAX_Col;jndex ++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if (pkUnit != null)
					{
						pkUnit.GetCelvBufferList(bufferList);
						return;
					}
				}
			}
		}
		public void AddBufferForTypeUnit(int iTypeID, int[] bufferList, BeUnit pkAddUnit, int skill_type)
		{
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if (pkUnit != null && pkUnit.TypeID == iTypeID)
					{
						pkUnit.AddBufferList(bufferList, pkAddUnit, skill_type);
					}
				}
			}
		}

		public void SkillDataProcess()
		{
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if (pkUnit != null)
					{
						pkUnit.SkillDataProcess();
					}
				}
			}
		}
		public void GetWuJiangList(List<BeUnit> WuJiangList)
		{
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if (pkUnit != null && pkUnit.IsWuJiang)
					{
						WuJiangList.Add(pkUnit);
					}
				}
			}
		}
		public bool CheckHasTypeUnit(int UnitTypeID)
		{
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if (pkUnit != null && pkUnit.TypeID == UnitTypeID)
					{
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Returns the unit rather than an ID. It reads m_akUnitList, not the grid, so units
		/// removed by RemoveMember are still considered until the list is rebuilt.
		/// </summary>
		public BeUnit GetBattleSkillID()
		{
			for(int index=0;index<m_akUnitList.Count;index++)
			{
				BeUnit pkUnit = m_akUnitList[index];
				if(pkUnit!=null && pkUnit.BattileSkillID!=0 && !pkUnit.IsWuJiang)
				{
					return pkUnit;
				}
			}
			return null;
		}
		/// <summary>
		/// Only a series-3 team answers; the first series-3 unit found in the grid, wujiang or not,
		/// gives the result.
		/// </summary>
		public bool CheckHasFixedFireTarget(ref BeTargetType target)
		{
			if(SeriesType!=3)
			{
				return false;
			}
			for(int index=0;index<Const_MAX_ROW;index++)
			{
				for(int jndex=0;jndex<Const_MAX_Col;jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if(pkUnit!=null && pkUnit.SeriesType==3)
					{
						return pkUnit.CheckHasFixedFireTarget(ref target);
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Only a series-5 team answers, and the first non-wujiang series-5 unit in the grid
		/// decides.
		/// </summary>
		public bool CheckShiBingHasXiRao(ref BeTargetType target)
		{
			if (SeriesType != 5)
			{
				return false;
			}
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if (pkUnit != null && pkUnit.SeriesType == 5 && !pkUnit.IsWuJiang)
					{
						return pkUnit.CheckHasProjectileBuffer(ref target);
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Any series-5 wujiang is enough, whatever the team series, and it sets target to QiBing.
		/// </summary>
		public bool CheckHeroHasXiRao(ref BeTargetType target)
		{
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if (pkUnit != null && pkUnit.SeriesType == 5 && pkUnit.IsWuJiang)
					{
						target = BeTargetType.QiBing;
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// The soldier check runs first; the wujiang check is used only when it returns false.
		/// </summary>
		public bool CheckHasProjectileBuffer(ref BeTargetType target)
		{
			if (CheckShiBingHasXiRao(ref target))
			{
				return true;
			}
			return CheckHeroHasXiRao(ref target);
		}

		public void GetCeLvSkillDatas(List<BeSkillData> DataList)
		{
			for(int index=0;index<Const_MAX_ROW;index++)
			{
				for(int jndex=0;jndex<Const_MAX_Col;jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if(pkUnit!=null && pkUnit.IsWuJiang)
					{
						pkUnit.GetCeLvSkillDatas(DataList);
					}
				}
			}
		}

		public void UpdateTeamUnitNameShow()
		{
			UnitNameShow();
		}

		public void SetTeamHpPercet(float percent)
		{
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if (pkUnit != null)
					{
						pkUnit.UpdateHpPercent(percent);
					}
				}
			}
		}

		public void EffctDeleteBuffer()
		{
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if (pkUnit != null)
					{
						pkUnit.EffctDeleteBuffer();
					}
				}
			}
		}

		/// <summary>
		/// Counts only units in BeState_Running, so cells holding units in other states add
		/// nothing.
		/// </summary>
		public float GetTeamCurHp()
		{
			float HpNum = 0;
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if (pkUnit != null && pkUnit.States == BeState.BeState_Running)
					{
						HpNum += pkUnit.Hp;
					}
				}
			}
			return HpNum;
		}

		/// <summary>
		/// 给每个单位的伤害加成增加值
		/// </summary>
		public void AddDamageAdd(float addval)
		{
			// Zero or negative values are ignored.
			if (addval <=0)
			{
				return;
			}
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if (pkUnit != null)
					{
						pkUnit.DamageAdd += addval;
					}
				}
			}
		}

		/// <summary>
		/// 给每个单位的伤害减免增加值
		/// </summary>
		public void AddDamageSub(float subval)
		{
			if (subval <= 0)
			{
				return;
			}
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if (pkUnit != null)
					{
						pkUnit.DamageSub += subval;
					}
				}
			}
		}

		/// <summary>
		/// Multiplies rather than adds: Attack 200 with 0.1 becomes 220, and repeated calls
		/// compound. Zero or negative values are ignored.
		/// </summary>
		public void AdditionAtt(float subval)
		{
			if (subval <= 0)
			{
				return;
			}
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if (pkUnit != null)
					{
						pkUnit.Attack += pkUnit.Attack * subval;
					}
				}
			}
		}

		/// <summary>
		/// Calls CleanAttachTimeEffect on every unit in the grid.
		/// </summary>
		public void CleanAttachTimeEffect()
		{
			for (int index = 0; index < Const_MAX_ROW; index++)
			{
				for (int jndex = 0; jndex < Const_MAX_Col; jndex++)
				{
					BeUnit pkUnit = UnitList[index, jndex];
					if(pkUnit!=null)
					{
						pkUnit.CleanAttachTimeEffect();
					}
					
				}
			}
		}

		/// <summary>
		/// Checks the given column iIndex of this team in every row and stops at the first unit
		/// HitByQiBing accepts. iIndex is not range-checked, so it must be 0 to 5.
		/// </summary>
		public bool CheckHitOther(BeUnit pkUnit,int iIndex,float fDis)
		{
			if(pkUnit==null)
			{
				return false;
			}
			for(int i=0;i<Const_MAX_ROW;i++)
			{
				BeUnit pkTarget = UnitList[i, iIndex];
				if(pkTarget!=null)
				{
					if (HitByQiBing(pkUnit, pkTarget, fDis))
					{
						return true;
					}
				}
			}
			return false;
		}

		private bool CheckHited(List<int> HitedList,int iId)
		{
			if(HitedList==null)
			{
				return false;
			}
			for(int i=0;i<HitedList.Count;i++)
			{
				if(HitedList[i]==iId)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The X distance must be below fDis, and targets already hit or with CanHited false are
		/// skipped. The target ID is recorded before the flag branch, so a pair refused by the
		/// counter check below is not tried again.
		/// </summary>
		private bool HitByQiBing(BeUnit pkUnit,BeUnit pkTarget,float fDis)
		{
			if(Math.Abs(pkUnit.PosX-pkTarget.PosX)>=fDis)
			{
				return false;
			}
			if(CheckHited(pkUnit.QiBingHitIDList,pkTarget.ID) || !pkTarget.CanHited)
			{
				return false;
			}
			if(pkUnit.QiBingHitIDList==null)
			{
				pkUnit.QiBingHitIDList = new List<int>();
			}
			
			pkUnit.QiBingHitIDList.Add(pkTarget.ID);
			// When this team is TeamFlag_3, both units must have a zero hit counter; both then
			// pause 0.3 s, each records the other, and each gets a normal attack on the other.
			if(this.Team_Flag==BeTeamFlag.TeamFlag_3)
			{				
				if(pkUnit.QiBingHitedByQiBingNum>0 || pkTarget.QiBingHitedByQiBingNum>0)
				{
					return false;
				}
				pkUnit.CavalryMove_Type = CavalryMoveType.CMT_STOP_WAIT;
				pkUnit.CavalryStopTime = 0.3f;
				pkTarget.CavalryMove_Type = CavalryMoveType.CMT_STOP_WAIT;
				pkTarget.CavalryStopTime = 0.3f;
				pkUnit.QiBingHitedByQiBingNum += 1;
				pkTarget.QiBingHitedByQiBingNum += 1;
				if(pkTarget.QiBingHitIDList==null)
				{
					pkTarget.QiBingHitIDList = new List<int>();
				}
				pkTarget.QiBingHitIDList.Add(pkUnit.ID);
				pkTarget.AddAttach("hit_nor",AttachType.AT_TIME,0.5f,0,0,0);
				pkUnit.AddAttach("hit_nor",AttachType.AT_TIME,0.5f,0,0,0);

				BeAttackDef pkAttackDefTo = m_pkMain.CreateAttackDef(pkUnit, FightType.FT_Near_Normal_Attack);
				pkAttackDefTo.Type = AttackType.FixedUpdate;
				pkAttackDefTo.Target = pkTarget;
				pkAttackDefTo.UpdateTime = 0.2f;
				
				BeAttackDef pkAttackDefFrom = m_pkMain.CreateAttackDef(pkTarget, FightType.FT_Near_Normal_Attack);
				pkAttackDefFrom.Type = AttackType.FixedUpdate;
				pkAttackDefFrom.Target = pkUnit;
				pkAttackDefFrom.UpdateTime = 0.2f;
			}
			else
			{
				// Otherwise the target plays its attack animation, the charging unit pauses 0.3 s,
				// and the pair get a normal attack and a passive counter-attack, both with a 0.2
				// update time.
				pkTarget.SetAnimationChange(PlayerAnimatorChange.ATT);
				pkTarget.RegisterToStandTrigger(5);
				pkUnit.CavalryMove_Type = CavalryMoveType.CMT_STOP_WAIT;
				pkUnit.CavalryStopTime = 0.3f;
				pkTarget.AddAttach("hit_nor",AttachType.AT_TIME,0.5f,0,0,0);

				BeAttackDef pkAttackDefFrom = m_pkMain.CreateAttackDef(pkUnit, FightType.FT_Near_Normal_Attack);
				pkAttackDefFrom.Type = AttackType.FixedUpdate;
				pkAttackDefFrom.Target = pkTarget;
				pkAttackDefFrom.UpdateTime = 0.2f;
				
				BeAttackDef pkAttackDefTo = m_pkMain.CreateAttackDef(pkTarget, FightType.FT_Passive_DeAttack,true);
				pkAttackDefTo.Type = AttackType.FixedUpdate;
				pkAttackDefTo.Target = pkUnit;
				pkAttackDefTo.UpdateTime = 0.2f;
			}
			return true;
		}
	}
}
