using System.Collections;
using System.Collections.Generic;
using BeCoroutineDLL;
using DataManage;

namespace Race
{
	/// <summary>
	/// The battle engine's logic, without any view: GeMain builds on it for the scene, and a bare
	/// BeMain replays a fight (skip) from the same seed and commands. Time is cut into fixed logic
	/// frames; each frame runs the commands due on it, the engine's routines, the pending attacks,
	/// the effects and the units. A round is three phases: infantry (flag 1), bowmen (flag 2) and
	/// cavalry (flag 3), each for both camps at once.
	/// </summary>
	public class BeMain
	{
		/// <summary>Seconds of one logic frame.</summary>
		public const float Const_FreamTime = 0.05f;
		/// <summary>Rounds after which a fight that nobody has won counts as lost.</summary>
		public const int Const_MaxRoundNum = 30;
		/// <summary>Logic frames the infantry spends marching out (and again coming back).</summary>
		private const int Const_MarchFrames = 16;
		/// <summary>Logic frames a phase may last at most, so a stuck phase cannot hold the fight.</summary>
		private const int Const_PhaseMaxFrames = 200;

		public static int GuideFightID;

		protected int m_FrameCount;
		private float m_fLeftTime;
		private int m_iStartTime;

		protected List<BeCommand> m_akCommandList = new List<BeCommand>();
		protected List<BeCommand> m_akActiveCommand = new List<BeCommand>();
		protected List<int> m_akMyBattleState = new List<int>();
		protected List<string> m_akBarrageList = new List<string>();

		protected List<BeBattleSkill> m_akBattleSkillMy = new List<BeBattleSkill>();
		protected List<BeBattleSkill> m_akBattleSkillEnemy = new List<BeBattleSkill>();
		public BeTeam[] m_akCampMy;
		public BeTeam[] m_akCampEnemy;

		protected List<BeSkillData> m_akSkillDataMy = new List<BeSkillData>();
		protected List<BeSkillData> m_akSkillDataEnemy = new List<BeSkillData>();
		/// <summary>Strategy skills chosen by hand, used when their team's phase begins.</summary>
		protected List<BeSkillData> m_akSkillDataActiveMy;
		protected List<BeSkillData> m_akSkillDataActiveEnemy;
		protected int[][] m_SkillindexArray = new int[3][];

		protected bool m_bAutoSkill = true;
		protected bool m_bIsGe;
		protected bool m_bPauseGame;
		protected bool m_ShowFollwHp;
		protected FightTimeScaleType m_eCurScaleType = FightTimeScaleType.Time_1;
		protected float m_fTimeScale = 1f;
		private float m_fScale = 1f;
		protected BeFightModel m_eFightModel = BeFightModel.TeamFight;
		protected BeSkillUseType m_eSkillUseType = BeSkillUseType.Priority;
		protected int m_iColNum = BeTeam.Const_MAX_Col;

		public FightStatiticsData m_kFightStatiticsData = new FightStatiticsData();

		protected BeCoroutineManager m_pkCoroutineManager;
		protected BeEffectManager m_pkEffectManager;
		protected BeUnitManager m_pkUnitManager;
		protected BeRandom m_pkRandom = new BeRandom();

		private List<BeAttackDef> m_akAttackDefList = new List<BeAttackDef>();
		private bool m_bNeedFightRank;
		private bool m_bGameOver;
		private bool m_bWin;
		private int m_iRoundGameNum;
		private int m_iBuBingRoundNum;
		private int m_iBowManRoundNum;
		private int m_iCavalryRoundNum;
		private FightCondition m_eNowFightCondition = FightCondition.NoWork;

		public BeMain()
		{
		}

		public int FrameCount { get { return m_FrameCount; } }
		public float FreamTime { get { return Const_FreamTime; } }
		public bool GameIsOver { get { return m_bGameOver; } }
		public bool IsWin { get { return m_bWin; } }
		public int RoundGameNum { get { return m_iRoundGameNum; } }
		public int BuBingRoundNum { get { return m_iBuBingRoundNum; } }
		public int BowManRoundNum { get { return m_iBowManRoundNum; } }
		public int CavalryRoundNum { get { return m_iCavalryRoundNum; } }
		public List<BeCommand> CommandList { get { return m_akCommandList; } }
		public List<BeCommand> ActiveCommand { get { return m_akActiveCommand; } set { m_akActiveCommand = value; } }
		public List<int> MyBattleState { get { return m_akMyBattleState; } set { m_akMyBattleState = value; } }
		public int StartTime { get { return m_iStartTime; } set { m_iStartTime = value; } }
		public BeFightModel FightModel { get { return m_eFightModel; } set { m_eFightModel = value; } }
		public FightCondition NowFightCondition { get { return m_eNowFightCondition; } set { m_eNowFightCondition = value; } }
		public float TimeScale { get { return m_fScale; } set { m_fScale = value; } }

		/// <summary>
		/// Starts a bare battle from the race data: same seed, same fight.
		/// </summary>
		public void Initialize(int seed)
		{
			m_pkUnitManager = new BeUnitManager();
			m_pkEffectManager = new BeEffectManager();
			m_pkCoroutineManager = new BeCoroutineManager();
			m_pkRandom.Initialize(seed);
			m_bAutoSkill = MonoSingleton<JL_GameSetDataManage>.Instance().AutoSkill > 0;
			m_SkillindexArray[0] = new int[] { 0, 2, 1 };
			m_SkillindexArray[1] = new int[] { 1, 0, 2 };
			m_SkillindexArray[2] = new int[] { 2, 1, 0 };
			CreateTeam();
			for (int i = 0; i < 3; i++)
			{
				m_akCampEnemy[i].SetTeamHpPercet(NoSingleton<BeRaceData>.Instance().HpPercent);
				m_akCampMy[i].EffctDeleteBuffer();
				m_akCampEnemy[i].EffctDeleteBuffer();
			}
			for (int i = 2; i >= 0; i--)
			{
				List<BeSkillData> datas = new List<BeSkillData>();
				m_akCampMy[i].GetCeLvSkillDatas(datas);
				datas.Sort(BeSkillData.CompareFunc);
				m_akSkillDataMy.AddRange(datas);
				datas = new List<BeSkillData>();
				m_akCampEnemy[i].GetCeLvSkillDatas(datas);
				datas.Sort(BeSkillData.CompareFunc);
				m_akSkillDataEnemy.AddRange(datas);
			}
			RegisterBeginGame();
		}

		protected virtual void CreateTeam()
		{
			m_akCampMy = new BeTeam[3];
			m_akCampEnemy = new BeTeam[3];
			for (int i = 0; i < 3; i++)
			{
				m_akCampMy[i] = new BeTeam(this);
				m_akCampEnemy[i] = new BeTeam(this);
			}
			// my teams first, then the enemy's, as GeMain builds them: each unit draws from the
			// seeded random as it is made, so the order keeps a replay the same as the live fight
			for (int i = 0; i < 3; i++)
			{
				m_akCampMy[i].InitUnitData((BeTeamFlag)i, BeTeamCamp.TeamCamp_My, 3, m_iColNum);
			}
			for (int i = 0; i < 3; i++)
			{
				m_akCampEnemy[i].InitUnitData((BeTeamFlag)i, BeTeamCamp.TeamCamp_Enemy, 3, m_iColNum);
			}
			if (m_eFightModel == BeFightModel.HeroFight)
			{
				for (int i = 0; i < 3; i++)
				{
					m_akCampMy[i].CleanShiBingData();
					m_akCampEnemy[i].CleanShiBingData();
				}
				m_akBattleSkillMy = null;
				m_akBattleSkillEnemy = null;
			}
			ResetTeamInitPos();
			m_eSkillUseType = NoSingleton<BeRaceData>.Instance().RaceSkillUseType;
			SkillDataPrcoess();
			UpdateUnitBufferState(BeTeamFlag.TeamFlag_1);
			UpdateUnitBufferState(BeTeamFlag.TeamFlag_2);
			UpdateUnitBufferState(BeTeamFlag.TeamFlag_3);
		}

		/// <summary>
		/// Lays the teams out: each team is a lane along Z, my camp on the negative X side facing
		/// the enemy camp on the positive side, rows going backwards from the front.
		/// </summary>
		protected void ResetTeamInitPos()
		{
			for (int i = 0; i < 3; i++)
			{
				float fLaneZ = (i - 1) * 80f - 27f;
				m_akCampMy[i].ResetTeamInitPos(-30f, 0f, fLaneZ, 6, 11, -1);
				m_akCampEnemy[i].ResetTeamInitPos(30f, 0f, fLaneZ, 6, 11, 1);
			}
		}

		/// <summary>
		/// Hands each unit its skills (tactics and passives act at once, strategies wait for use),
		/// then applies the battle skill states the player had set.
		/// </summary>
		protected void SkillDataPrcoess()
		{
			List<BeUnit> akWuJiang = new List<BeUnit>();
			for (int i = 0; i < 3; i++)
			{
				m_akCampMy[i].SkillDataProcess();
				m_akCampEnemy[i].SkillDataProcess();
				m_akCampMy[i].GetWuJiangList(akWuJiang);
				m_akCampEnemy[i].GetWuJiangList(akWuJiang);
			}
			for (int i = 0; i < akWuJiang.Count; i++)
			{
				BeSkillData pkData = akWuJiang[i].GetCeLveSkill();
				if (pkData != null && pkData.State == SkillState.Idle)
				{
					pkData.State = SkillState.Free;
				}
			}
			CreateBattleSkills(m_akCampMy, BeTeamCamp.TeamCamp_My, m_akBattleSkillMy);
			CreateBattleSkills(m_akCampEnemy, BeTeamCamp.TeamCamp_Enemy, m_akBattleSkillEnemy);
			UpdateMyBattleSkillInitState();
		}

		/// <summary>
		/// A camp's battle skills, one a team (null for a team without one): the team's first
		/// soldier with a battle skill names its skill_array row, whose Type is the kind of skill
		/// and whose BufferList holds its buffers, each a buffer id and its add mode.
		/// </summary>
		private void CreateBattleSkills(BeTeam[] akTeam, BeTeamCamp eCamp, List<BeBattleSkill> akSkill)
		{
			if (akSkill == null)
			{
				return;
			}
			akSkill.Clear();
			for (int i = 0; i < akTeam.Length; i++)
			{
				BeUnit pkUnit = akTeam[i].GetBattleSkillID();
				Property row = pkUnit == null ? null : Config.Instance.GetRow(Config.Table.skill_array, pkUnit.BattileSkillID);
				List<int[]> akBuffer = row == null ? null : row.GetProperty<List<int[]>>(PID.BufferList);
				BeBattleSkill pkSkill = null;
				if (akBuffer != null && akBuffer.Count > 0)
				{
					int[] akSecond = akBuffer.Count > 1 ? akBuffer[1] : new int[0];
					switch ((BeBattleSkillType)row.GetProperty<int>(PID.Type, 0))
					{
						case BeBattleSkillType.Surpport:
							SurpportBattleSkill pkSurpport = new SurpportBattleSkill();
							pkSkill = pkSurpport.Init(eCamp, akBuffer[0]) ? pkSurpport : null;
							break;
						case BeBattleSkillType.LiGun:
							LiGunBattleSkill pkLiGun = new LiGunBattleSkill();
							pkSkill = pkLiGun.Init(eCamp, akBuffer[0], akSecond) ? pkLiGun : null;
							break;
						case BeBattleSkillType.FixFire:
							FixFireBattleSkill pkFixFire = new FixFireBattleSkill();
							pkSkill = pkFixFire.Init(eCamp, akBuffer[0], akSecond) ? pkFixFire : null;
							break;
						case BeBattleSkillType.Sunder:
							SunderBattleSkill pkSunder = new SunderBattleSkill();
							pkSkill = pkSunder.Init(eCamp, akBuffer[0], akSecond) ? pkSunder : null;
							break;
						case BeBattleSkillType.Projectile:
							ProjectileBattleSkill pkProjectile = new ProjectileBattleSkill();
							pkSkill = pkProjectile.Init(eCamp, akBuffer[0], akSecond) ? pkProjectile : null;
							break;
						case BeBattleSkillType.Collide:
							CollideBatteleSkill pkCollide = new CollideBatteleSkill();
							pkSkill = pkCollide.Init(eCamp, akBuffer[0], akSecond) ? pkCollide : null;
							break;
					}
				}
				if (pkSkill != null)
				{
					pkSkill.ID = pkUnit.BattileSkillID;
					pkSkill.Name = row.GetProperty<string>(PID.Name, string.Empty);
					pkSkill.Icon = row.GetProperty<string>(PID.Icon, string.Empty);
					pkSkill.Descriptor = row.GetProperty<string>(PID.Descriptor, string.Empty);
				}
				akSkill.Add(pkSkill);
			}
		}

		public void UpdateMyBattleSkillInitState()
		{
			if (m_akBattleSkillMy == null)
			{
				return;
			}
			for (int i = 0; i < m_akBattleSkillMy.Count && i < m_akMyBattleState.Count; i++)
			{
				if (m_akBattleSkillMy[i] == null)
				{
					continue;
				}
				m_akBattleSkillMy[i].SetOpenState((BeOpenState)m_akMyBattleState[i]);
				m_akBattleSkillMy[i].DoAction(this);
			}
		}

		protected void UpdateUnitBufferState(BeTeamFlag teamFlag)
		{
			for (int i = 0; i < 3; i++)
			{
				m_akCampMy[i].UpdateBufferState(teamFlag);
				m_akCampEnemy[i].UpdateBufferState(teamFlag);
			}
		}

		public BeRandom GetRandom()
		{
			return m_pkRandom;
		}

		public float RandRange(float fMin, float fMax)
		{
			return m_pkRandom.RandomFloat(fMin, fMax);
		}

		public int RandRange(int iMin, int iMax)
		{
			return m_pkRandom.RandomInt(iMin, iMax);
		}

		public BeUnitManager GetUnitManager()
		{
			return m_pkUnitManager;
		}

		public BeEffectManager GetEffectManager()
		{
			return m_pkEffectManager;
		}

		public BeTeam GetTeam(BeTeamCamp camp, BeTeamFlag flag)
		{
			BeTeam[] akTeam = camp == BeTeamCamp.TeamCamp_My ? m_akCampMy : m_akCampEnemy;
			int iIndex = (int)flag;
			if (akTeam == null || iIndex < 0 || iIndex >= akTeam.Length)
			{
				return null;
			}
			return akTeam[iIndex];
		}

		public void AddBarrageText(string text)
		{
			m_akBarrageList.Add(text);
		}

		public void RegisterTrigger(IEnumerator routine)
		{
			m_pkCoroutineManager.StartCoroutine(routine);
		}

		public void RegisterFightRank()
		{
			m_bNeedFightRank = true;
		}

		public BeAttackDef CreateAttackDef(BeUnit pkOwner, FightType eFightType, bool bDefenseAttack = false)
		{
			BeAttackDef pkAttackDef = new BeAttackDef(this);
			pkAttackDef.Owner = pkOwner;
			pkAttackDef.OwnerCamp = pkOwner.Camp;
			pkAttackDef.Fight_Type = eFightType;
			pkAttackDef.DefenseAttack = bDefenseAttack;
			m_akAttackDefList.Add(pkAttackDef);
			return pkAttackDef;
		}

		public void AddTeamBuffer(BeTeam pkTeam, int iBufferId, BeUnit pkAddUnit, int skill_type)
		{
			if (pkTeam != null)
			{
				pkTeam.AddBufferforTeam(iBufferId, pkAddUnit, skill_type);
			}
		}

		/// <summary>
		/// True when the camp still holds a living unit of that type.
		/// </summary>
		public bool CheckSubTypeIDUnit(BeTeamCamp camp, int iTypeID)
		{
			BeTeam[] akTeam = camp == BeTeamCamp.TeamCamp_My ? m_akCampMy : m_akCampEnemy;
			for (int i = 0; i < akTeam.Length; i++)
			{
				if (akTeam[i] != null && akTeam[i].IsNoDeath && akTeam[i].CheckHasTypeUnit(iTypeID))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Finds a unit of the camp opposed to the attacker within reach of the point, in the
		/// given column of any team.
		/// </summary>
		public bool FindAlongAttak(BeTeamCamp ownerCamp, float fX, float fY, float fZ, int iColum, out int iUnitID)
		{
			iUnitID = 0;
			BeTeam[] akTeam = ownerCamp == BeTeamCamp.TeamCamp_My ? m_akCampEnemy : m_akCampMy;
			for (int i = 0; i < akTeam.Length; i++)
			{
				if (akTeam[i] == null || !akTeam[i].IsNoDeath || iColum < 0 || iColum >= BeTeam.Const_MAX_Col)
				{
					continue;
				}
				for (int iRow = 0; iRow < BeTeam.Const_MAX_ROW; iRow++)
				{
					BeUnit pkUnit = akTeam[i].UnitList[iRow, iColum];
					if (pkUnit != null && !pkUnit.CheckIsDeath() && System.Math.Abs(pkUnit.PosX - fX) < 3f)
					{
						iUnitID = pkUnit.ID;
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Moves the given share of a damage onto the other camp's strongest team, leaving the
		/// rest in fDamage.
		/// </summary>
		public void TransDamageToTarget(ref float fDamage, BeTeamCamp camp, float fPercent)
		{
			BeTeam[] akTeam = camp == BeTeamCamp.TeamCamp_My ? m_akCampEnemy : m_akCampMy;
			BeTeam pkTarget = null;
			for (int i = 0; i < akTeam.Length; i++)
			{
				if (akTeam[i] != null && akTeam[i].IsNoDeath && (pkTarget == null || akTeam[i].GetTeamCurHp() > pkTarget.GetTeamCurHp()))
				{
					pkTarget = akTeam[i];
				}
			}
			if (pkTarget != null)
			{
				pkTarget.DoChengShouShang(ref fDamage, fPercent);
			}
		}

		/// <summary>
		/// One blow from pkOwner on pkTarget. Attack and defence are the units' values raised by
		/// their buffers; the defence (less what the attacker ignores) is taken off the attack,
		/// leaving at least a tenth of it; the damage bonuses then apply and the target's reduction
		/// coefficient scales what it takes. A parry halves the blow; a counter-attack
		/// (bDefenseAttack) strikes at half strength.
		/// </summary>
		public void DoDamage(BeUnit pkOwner, BeUnit pkTarget, FightType eFightType, bool bDefenseAttack, bool bProjectile)
		{
			if (pkOwner == null || pkTarget == null || pkTarget.CheckIsDeath())
			{
				return;
			}
			float fDamage = CalcDamage(pkOwner, pkTarget, eFightType, bDefenseAttack);
			pkTarget.DoDamageTrans(ref fDamage);
			pkTarget.TransformToEnemy(ref fDamage);
			DoDamamge(pkTarget, ref fDamage, false, true);
			m_kFightStatiticsData.AddAttackDamage(pkOwner, (int)fDamage);
			pkOwner.BackHpByAttackDamage(fDamage);
			if (eFightType == FightType.FT_Near_Normal_Attack && !pkOwner.CheckIsDeath())
			{
				float fFanji = 0f;
				pkTarget.UpdateFanjiShangHai(ref fFanji, fDamage);
				if (fFanji > 0f)
				{
					DoDamamge(pkOwner, ref fFanji, true, false);
				}
			}
		}

		public float CalcDamage(BeUnit pkOwner, BeUnit pkTarget, FightType eFightType, bool bDefenseAttack)
		{
			float fAttackCoef = 1f;
			pkOwner.UpdateAttackCoef(ref fAttackCoef);
			if (eFightType == FightType.FT_Far_Attack)
			{
				pkOwner.UpdateAttackCoefByLR(ref fAttackCoef);
			}
			if (pkOwner.IsWuJiang)
			{
				pkOwner.UpdateWujiAttackCoef(ref fAttackCoef);
			}
			float fAttack = pkOwner.Attack * fAttackCoef;
			pkOwner.UpdateAttackByBuffer(ref fAttack);

			float fDefenseCoef = 1f;
			pkTarget.UpdateDefensePercentByBuffer(ref fDefenseCoef);
			float fDefense = pkTarget.Defense * fDefenseCoef;
			pkTarget.UpdateDefenseNumByBuffer(ref fDefense);
			float fIgnore = 0f;
			pkOwner.UpdateFangYuJianMian(ref fIgnore);
			fDefense *= System.Math.Max(0f, 1f - fIgnore);

			float fDamage = System.Math.Max(fAttack - fDefense, fAttack * 0.1f);
			float fDamageAdd = pkOwner.DamageAdd;
			pkOwner.UpdateDamageAdd(ref fDamageAdd);
			float fDamageSub = pkTarget.DamageSub;
			pkTarget.UpdateDamageSub(ref fDamageSub);
			fDamage *= System.Math.Max(0f, 1f + fDamageAdd - fDamageSub);
			if (pkTarget.ReductionCoef > 0f)
			{
				fDamage *= pkTarget.ReductionCoef;
			}
			if (bDefenseAttack)
			{
				float fDefAttackCoef = 0.5f;
				pkTarget.UpdateDefAttackCoef(ref fDefAttackCoef);
				fDamage *= fDefAttackCoef;
			}
			bool bParry = false;
			float fParry = 1f;
			pkTarget.DamageForOtherFlagParryPercent(ref fParry, ref bParry);
			if (bParry)
			{
				fDamage *= 0.5f;
			}
			float fMaxDamage = 0f;
			if (pkTarget.UpdateMaxDamage(ref fMaxDamage) && fDamage > fMaxDamage)
			{
				fDamage = fMaxDamage;
			}
			return fDamage < 1f ? 1f : fDamage;
		}

		/// <summary>
		/// Takes fDamage off the unit (capped at its hp; fDamage comes back as the amount taken)
		/// and lets it die when nothing is left.
		/// </summary>
		public void DoDamamge(BeUnit pkUnit, ref float fDamage, bool bEWai, bool bShowHit)
		{
			if (pkUnit == null || pkUnit.CheckIsDeath())
			{
				fDamage = 0f;
				return;
			}
			pkUnit.UpdateDamageHp(ref fDamage);
			pkUnit.ShowDamage(fDamage, bEWai);
			if (pkUnit.MaxHp > 0)
			{
				pkUnit.ShowHpPercent((float)pkUnit.Hp / (float)pkUnit.MaxHp);
			}
			if (pkUnit.Hp <= 0)
			{
				UnitDie(pkUnit);
			}
			else if (bShowHit)
			{
				pkUnit.SetAnimationChange(PlayerAnimatorChange.Hit);
				pkUnit.RegisterToStandTrigger(8);
			}
		}

		private void UnitDie(BeUnit pkUnit)
		{
			pkUnit.States = BeUnitState.US_DEATH;
			pkUnit.SetAnimationChange(PlayerAnimatorChange.Death);
			pkUnit.RegisterDeath(20);
			if (pkUnit.TeamInfo != null)
			{
				pkUnit.TeamInfo.RemoveMember(pkUnit.ID);
			}
			m_bNeedFightRank = true;
		}

		/// <summary>
		/// The enemy team that a team attacks: a fixed-fire buffer's type when that team lives,
		/// else the first living team in the team's own order (m_SkillindexArray).
		/// </summary>
		public BeTeam ChooseTargetTeam(BeTeam pkTeam)
		{
			BeTeam[] akTarget = pkTeam.Camp == BeTeamCamp.TeamCamp_My ? m_akCampEnemy : m_akCampMy;
			BeTargetType eTarget = BeTargetType.None;
			if (pkTeam.CheckHasFixedFireTarget(ref eTarget) || pkTeam.CheckHasProjectileBuffer(ref eTarget))
			{
				int iFixed = (int)eTarget - 1;
				if (iFixed >= 0 && iFixed < 3 && akTarget[iFixed].IsNoDeath)
				{
					return akTarget[iFixed];
				}
			}
			int iIndex = (int)pkTeam.Team_Flag;
			int[] aiOrder = m_SkillindexArray[iIndex];
			for (int i = 0; i < aiOrder.Length; i++)
			{
				if (akTarget[aiOrder[i]].IsNoDeath)
				{
					return akTarget[aiOrder[i]];
				}
			}
			return null;
		}

		/// <summary>
		/// The unit of the target team that a unit in the given column strikes: the front-most in
		/// that column, else the front-most in the nearest column.
		/// </summary>
		public BeUnit ChooseTargetUnit(BeTeam pkTarget, int iColum)
		{
			for (int iDis = 0; iDis < BeTeam.Const_MAX_Col; iDis++)
			{
				for (int iSide = 0; iSide < 2; iSide++)
				{
					int iCol = iSide == 0 ? iColum - iDis : iColum + iDis;
					if (iCol < 0 || iCol >= BeTeam.Const_MAX_Col || (iSide == 1 && iDis == 0))
					{
						continue;
					}
					for (int iRow = 0; iRow < BeTeam.Const_MAX_ROW; iRow++)
					{
						BeUnit pkUnit = pkTarget.UnitList[iRow, iCol];
						if (pkUnit != null && !pkUnit.CheckIsDeath())
						{
							return pkUnit;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Starts the first round: the routines count from here.
		/// </summary>
		protected void RegisterBeginGame()
		{
			m_iStartTime = m_FrameCount;
			m_iRoundGameNum = 1;
			NowFightCondition = FightCondition.PlayBeginEffect;
			PlayStartEffect("base_1039");
			NextPhase(0);
		}

		private void NextPhase(int iIndex)
		{
			if (CheckGameOver())
			{
				return;
			}
			if (iIndex > 2)
			{
				m_iRoundGameNum++;
				iIndex = 0;
				if (CheckGameOver())
				{
					return;
				}
			}
			if (m_bIsGe)
			{
				ESystemEventType[] akWait = new ESystemEventType[] { ESystemEventType.FightInfantryWait, ESystemEventType.FightBowmanFightWait, ESystemEventType.FightCavalryWait };
				CSystemEventManager.Trigger(akWait[iIndex]);
				return;
			}
			if (iIndex == 0)
			{
				RegisterTrigger(InfantryBegin());
			}
			else if (iIndex == 1)
			{
				RegisterTrigger(BowmanFightBegin());
			}
			else
			{
				RegisterTrigger(CavalryBegin());
			}
		}

		/// <summary>
		/// Living units of a team with their grid column, front rows first.
		/// </summary>
		private void GetLivingUnits(BeTeam pkTeam, List<BeUnit> akUnit, List<int> akColum)
		{
			if (pkTeam == null || !pkTeam.IsNoDeath)
			{
				return;
			}
			for (int iRow = 0; iRow < BeTeam.Const_MAX_ROW; iRow++)
			{
				for (int iCol = 0; iCol < BeTeam.Const_MAX_Col; iCol++)
				{
					BeUnit pkUnit = pkTeam.UnitList[iRow, iCol];
					if (pkUnit != null && !pkUnit.CheckIsDeath())
					{
						akUnit.Add(pkUnit);
						akColum.Add(iCol);
					}
				}
			}
		}

		/// <summary>
		/// Uses the strategy skills of the team whose phase begins: chosen ones always, and the
		/// rest of a camp when that camp uses skills by itself (the enemy always does).
		/// </summary>
		private void UseCeLveSkill(BeTeamFlag flag)
		{
			UseCeLveSkill(flag, m_akSkillDataMy, m_akSkillDataActiveMy, m_bAutoSkill, true);
			UseCeLveSkill(flag, m_akSkillDataEnemy, m_akSkillDataActiveEnemy, true, false);
		}

		private void UseCeLveSkill(BeTeamFlag flag, List<BeSkillData> akData, List<BeSkillData> akActive, bool bAuto, bool bMy)
		{
			for (int i = 0; i < akData.Count; i++)
			{
				BeSkillData pkData = akData[i];
				if (pkData.OwnerFlag != flag || pkData.State != SkillState.Free || pkData.OwnerUnit == null || pkData.OwnerUnit.CheckIsDeath())
				{
					continue;
				}
				if (!bAuto && (akActive == null || !akActive.Contains(pkData)))
				{
					continue;
				}
				DoCeLveSkill(pkData, bMy);
				if (akActive != null)
				{
					akActive.Remove(pkData);
				}
				if (m_eSkillUseType == BeSkillUseType.Priority)
				{
					break;
				}
			}
		}

		private void DoCeLveSkill(BeSkillData pkData, bool bMy)
		{
			pkData.State = SkillState.SS_USE;
			if (m_bIsGe && bMy)
			{
				List<BeSkillData> akSame = m_akSkillDataMy.FindAll(x => x.OwnerFlag == pkData.OwnerFlag);
				CSystemEventManager.Trigger<int, List<BeSkillData>>(ESystemEventType.Fight_SkillState, (int)pkData.OwnerFlag, akSame);
			}
			BeSkill pkSkill = new BeSkill();
			pkSkill.Data = pkData;
			pkSkill.DoSkillAction(bMy ? BeTeamCamp.TeamCamp_My : BeTeamCamp.TeamCamp_Enemy, true, pkData.OwnerUnit, this, 2);
			ShowSkillTextEffect(pkData, bMy);
			PlayFightSound(pkData.SoundPack, pkData.SoundName, false, bMy);
			ShowBufferInfo();
		}

		/// <summary>
		/// The infantry of both camps marches out, strikes the chosen target team and marches
		/// back.
		/// </summary>
		protected IEnumerator InfantryBegin()
		{
			m_iBuBingRoundNum++;
			NowFightCondition = FightCondition.BuBingMove;
			UseCeLveSkill(BeTeamFlag.TeamFlag_1);
			List<BeUnit> akUnit = new List<BeUnit>();
			List<int> akColum = new List<int>();
			List<BeTeam> akTarget = new List<BeTeam>();
			List<BeTeam> akTeam = new List<BeTeam>() { m_akCampMy[0], m_akCampEnemy[0] };
			for (int i = 0; i < akTeam.Count; i++)
			{
				int iFrom = akUnit.Count;
				GetLivingUnits(akTeam[i], akUnit, akColum);
				BeTeam pkTarget = akTeam[i].IsNoDeath ? ChooseTargetTeam(akTeam[i]) : null;
				for (int j = iFrom; j < akUnit.Count; j++)
				{
					akTarget.Add(pkTarget);
					akUnit[j].InitPosX = akUnit[j].PosX;
				}
			}
			for (int iFrame = 0; iFrame < Const_MarchFrames; iFrame++)
			{
				for (int i = 0; i < akUnit.Count; i++)
				{
					if (!akUnit[i].CheckIsDeath())
					{
						float fGoal = akUnit[i].Camp == BeTeamCamp.TeamCamp_My ? -6f : 6f;
						float fStep = System.Math.Abs(fGoal - akUnit[i].InitPosX) / Const_MarchFrames;
						akUnit[i].InfantryMove(akUnit[i].InitPosX + (fGoal - akUnit[i].InitPosX) * (iFrame + 1) / Const_MarchFrames, akUnit[i].PosY, akUnit[i].PosZ, fStep);
					}
				}
				yield return null;
			}
			for (int i = 0; i < akUnit.Count; i++)
			{
				Strike(akUnit[i], akTarget[i], akColum[i], FightType.FT_Near_Normal_Attack);
			}
			yield return new BeWaitForTime(12);
			for (int iFrame = 0; iFrame < Const_MarchFrames; iFrame++)
			{
				for (int i = 0; i < akUnit.Count; i++)
				{
					if (!akUnit[i].CheckIsDeath())
					{
						float fStep = System.Math.Abs(akUnit[i].PosX - akUnit[i].InitPosX) / (Const_MarchFrames - iFrame);
						akUnit[i].InfantryMove(akUnit[i].InitPosX, akUnit[i].PosY, akUnit[i].PosZ, fStep);
					}
				}
				yield return null;
			}
			for (int i = 0; i < akUnit.Count; i++)
			{
				if (!akUnit[i].CheckIsDeath())
				{
					akUnit[i].SetAnimationChange(PlayerAnimatorChange.Stand);
				}
			}
			EndPhase(0, m_iBuBingRoundNum, BeAttackPriority.Attack_BuZhan);
			NextPhase(1);
		}

		/// <summary>
		/// The bowmen of both camps shoot one arrow each at the chosen target team; the phase ends
		/// when every arrow has landed.
		/// </summary>
		protected IEnumerator BowmanFightBegin()
		{
			m_iBowManRoundNum++;
			NowFightCondition = FightCondition.YuanSheAttack;
			UseCeLveSkill(BeTeamFlag.TeamFlag_2);
			List<BeTeam> akTeam = new List<BeTeam>() { m_akCampMy[1], m_akCampEnemy[1] };
			for (int i = 0; i < akTeam.Count; i++)
			{
				List<BeUnit> akUnit = new List<BeUnit>();
				List<int> akColum = new List<int>();
				GetLivingUnits(akTeam[i], akUnit, akColum);
				BeTeam pkTarget = akTeam[i].IsNoDeath ? ChooseTargetTeam(akTeam[i]) : null;
				for (int j = 0; j < akUnit.Count; j++)
				{
					Strike(akUnit[j], pkTarget, akColum[j], FightType.FT_Far_Attack);
				}
			}
			int iFrame = 0;
			while (m_akAttackDefList.Count > 0 && iFrame < Const_PhaseMaxFrames)
			{
				iFrame++;
				yield return null;
			}
			yield return new BeWaitForTime(6);
			EndPhase(1, m_iBowManRoundNum, BeAttackPriority.Attack_YuanShe);
			NextPhase(2);
		}

		/// <summary>
		/// The cavalry of both camps charges across the field, striking the units it runs into,
		/// and rides back to its place.
		/// </summary>
		protected IEnumerator CavalryBegin()
		{
			m_iCavalryRoundNum++;
			NowFightCondition = FightCondition.CavalryMove;
			UseCeLveSkill(BeTeamFlag.TeamFlag_3);
			List<BeUnit> akUnit = new List<BeUnit>();
			List<int> akColum = new List<int>();
			GetLivingUnits(m_akCampMy[2], akUnit, akColum);
			GetLivingUnits(m_akCampEnemy[2], akUnit, akColum);
			for (int i = 0; i < akUnit.Count; i++)
			{
				akUnit[i].InitPosX = akUnit[i].PosX;
				akUnit[i].CavalryMove_Type = CavalryMoveType.CMT_DEFAULT;
				akUnit[i].CavalryTurnBack = false;
				akUnit[i].QiBingHitIDList = null;
				akUnit[i].QiBingHitedByQiBingNum = 0;
			}
			List<float> akHome = new List<float>();
			for (int i = 0; i < akUnit.Count; i++)
			{
				akHome.Add(akUnit[i].PosX);
			}
			float fTime = 0f;
			int iFrame = 0;
			bool bRunning = akUnit.Count > 0;
			while (bRunning && iFrame < Const_PhaseMaxFrames)
			{
				iFrame++;
				fTime += Const_FreamTime;
				bRunning = false;
				for (int i = 0; i < akUnit.Count; i++)
				{
					BeUnit pkUnit = akUnit[i];
					if (pkUnit.CheckIsDeath() || (pkUnit.CavalryTurnBack && pkUnit.CavalryMove_Type == CavalryMoveType.CMT_ALONG))
					{
						continue;
					}
					bRunning = true;
					if (pkUnit.CavalryMove_Type == CavalryMoveType.CMT_STOP_WAIT)
					{
						pkUnit.CavalryStopTime -= Const_FreamTime;
						if (pkUnit.CavalryStopTime <= 0f)
						{
							pkUnit.CavalryMove_Type = CavalryMoveType.CMT_BACK;
							pkUnit.CavalryTurnBack = true;
						}
						continue;
					}
					if (pkUnit.CavalryMove_Type == CavalryMoveType.CMT_BACK)
					{
						if (pkUnit.CavalryMove(akHome[i], pkUnit.PosY, pkUnit.PosZ, fTime))
						{
							pkUnit.CavalryMove_Type = CavalryMoveType.CMT_ALONG;
							pkUnit.CavalryTurnBack = true;
							pkUnit.SetAnimationChange(PlayerAnimatorChange.Stand);
						}
						continue;
					}
					float fEnd = pkUnit.Camp == BeTeamCamp.TeamCamp_My ? 40f : -40f;
					bool bArrive = pkUnit.CavalryMove(fEnd, pkUnit.PosY, pkUnit.PosZ, fTime);
					BeTeam[] akTarget = pkUnit.Camp == BeTeamCamp.TeamCamp_My ? m_akCampEnemy : m_akCampMy;
					for (int j = 0; j < akTarget.Length; j++)
					{
						if (akTarget[j].IsNoDeath && akTarget[j].CheckHitOther(pkUnit, akColum[i], 2f))
						{
							break;
						}
					}
					if (bArrive && pkUnit.CavalryMove_Type != CavalryMoveType.CMT_STOP_WAIT)
					{
						pkUnit.CavalryMove_Type = CavalryMoveType.CMT_BACK;
						pkUnit.CavalryTurnBack = true;
					}
				}
				yield return null;
			}
			DestroyAllQiBingRunAttach();
			EndPhase(2, m_iCavalryRoundNum, BeAttackPriority.Attack_Qi);
			NextPhase(3);
		}

		/// <summary>
		/// One unit's attack on the target team: a blow landing shortly for close combat, an arrow
		/// flying to its target for the bowmen.
		/// </summary>
		private void Strike(BeUnit pkUnit, BeTeam pkTarget, int iColum, FightType eFightType)
		{
			if (pkUnit.CheckIsDeath() || pkTarget == null)
			{
				return;
			}
			BeUnit pkTargetUnit = ChooseTargetUnit(pkTarget, iColum);
			if (pkTargetUnit == null)
			{
				return;
			}
			pkUnit.SetAnimationChange(PlayerAnimatorChange.ATT);
			pkUnit.RegisterToStandTrigger(12);
			BeAttackDef pkAttackDef = CreateAttackDef(pkUnit, eFightType);
			pkAttackDef.Target = pkTargetUnit;
			pkAttackDef.ColumIndex = iColum;
			if (eFightType == FightType.FT_Far_Attack)
			{
				BeEffect pkEffect = m_pkEffectManager.CreateGeEffect(this, "Arrow_BowLv1", false);
				pkEffect.SetPos(pkUnit.PosX, pkUnit.PosY + 5f, pkUnit.PosZ);
				pkEffect.SetEffectType(EffectType.TT_FLLOWTARGET);
				pkEffect.SetFollowTargetParam(pkTargetUnit.PosX, pkTargetUnit.PosY, pkTargetUnit.PosZ, 60f);
				pkAttackDef.Type = AttackType.SingleUpdate;
				pkAttackDef.Effect = pkEffect;
			}
			else
			{
				pkAttackDef.Type = AttackType.FixedUpdate;
				pkAttackDef.UpdateTime = 0.2f;
			}
		}

		/// <summary>
		/// After a team's phase: its buffers count the round (and expire), the buffers of that
		/// flag act, the ranks close up and the round damage is shown.
		/// </summary>
		private void EndPhase(int iIndex, int iRoundNum, BeAttackPriority priority)
		{
			m_akCampMy[iIndex].UpdateCycle(iRoundNum, priority);
			m_akCampEnemy[iIndex].UpdateCycle(iRoundNum, priority);
			UpdateUnitBufferState((BeTeamFlag)iIndex);
			int iDamageMy = 0;
			int iDamageEnemy = 0;
			for (int i = 0; i < 3; i++)
			{
				iDamageMy += m_akCampEnemy[i].RoundDamage;
				iDamageEnemy += m_akCampMy[i].RoundDamage;
				m_akCampMy[i].RoundDamage = 0;
				m_akCampEnemy[i].RoundDamage = 0;
				if (m_bNeedFightRank)
				{
					m_akCampMy[i].FightTeamRank(m_akCampMy[i]);
					m_akCampEnemy[i].FightTeamRank(m_akCampEnemy[i]);
				}
			}
			m_bNeedFightRank = false;
			ShowRoundSumDamage(iDamageMy, iDamageEnemy);
			TeamAttackUiEffect(-1, -1);
		}

		protected void DestroyAllQiBingRunAttach()
		{
			for (int i = 0; i < 3; i++)
			{
				List<BeUnit> akUnit = new List<BeUnit>();
				List<int> akColum = new List<int>();
				GetLivingUnits(m_akCampMy[i], akUnit, akColum);
				GetLivingUnits(m_akCampEnemy[i], akUnit, akColum);
				for (int j = 0; j < akUnit.Count; j++)
				{
					akUnit[j].DestroyQiRunAttachEffect();
				}
			}
		}

		/// <summary>
		/// Ends the fight once a camp has no living team (or the rounds run out: a loss). A scene
		/// battle then asks the server for the result, again each time this is called until the
		/// reply comes.
		/// </summary>
		public bool CheckGameOver()
		{
			if (!m_bGameOver && m_akCampMy != null)
			{
				bool bMyLive = false;
				bool bEnemyLive = false;
				for (int i = 0; i < 3; i++)
				{
					bMyLive |= m_akCampMy[i].IsNoDeath;
					bEnemyLive |= m_akCampEnemy[i].IsNoDeath;
				}
				if (!bMyLive || !bEnemyLive || m_iRoundGameNum > Const_MaxRoundNum)
				{
					m_bGameOver = true;
					m_bWin = bMyLive && !bEnemyLive;
					NowFightCondition = FightCondition.NoWork;
					m_kFightStatiticsData.CountPercent();
					StopFightSound();
				}
			}
			if (m_bGameOver && m_bIsGe)
			{
				NoSingleton<BeRaceData>.Instance().Win = m_bWin;
				// a guide level's tutorial fight (IsStroy) is the level's fight
				if (NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.LevelType || (NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.TeacherFight && NoSingleton<BeRaceData>.Instance().IsStroy))
				{
					MonoSingleton<LevelDataManager>.Instance().ROOTFB_CS_QUIT_FB_BATTLE(m_bWin);
				}
				else if (NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.ArenaType)
				{
					MonoSingleton<PvpDataManager>.Instance().ROOTPVP_CS_ARENACHALLENGE_RESULT(m_bWin ? 1 : 0, MonoSingleton<PvpDataManager>.Instance().CurrentLeagueId);
				}
				else if (NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.LadderType)
				{
					MonoSingleton<PvpDataManager>.Instance().ROOTPVP_CS_WEEKARENACHALLENGE_RESULT(m_bWin ? 1 : 0, MonoSingleton<PvpDataManager>.Instance().CurrentLeagueId);
				}
				else if (NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.LootFood)
				{
					MonoSingleton<LootFoodDataManage>.Instance().ROOTSYSTEM_CS_SUB_GRAINREZULT(m_bWin ? 1 : 0, 0);
				}
				else if (NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.UnionLevel || NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.WordBoss)
				{
					float bossHp = 0;
					for (int i = 0; i < 3; i++)
					{
						bossHp += m_akCampEnemy[i].GetTeamCurHp();
					}
					int damage = NoSingleton<BeRaceData>.Instance().WordBossHp - (int)bossHp;
					if (NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.WordBoss)
					{
						MonoSingleton<WordBoosDataManage>.Instance().WORLD_BOSS_CS_END_BATTLE(damage);
					}
					else
					{
						MonoSingleton<UnionDataManager>.Instance().ROOTSYSTEM_CS_QEQ_SUB_FACIONT_FB_REZULT(NoSingleton<BeRaceData>.Instance().BossLevel, NoSingleton<BeRaceData>.Instance().BossType, damage);
					}
				}
				else if (NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.CountryFight)
				{
					// the teams' hp left in hundredths of their full hp, as the fight got them (a city
					// npc's teams share one pool: its hundredths stand for all three)
					FightPerSonData data = NoSingleton<BeRaceData>.Instance().CountryFightData;
					int[] hp = new int[6];
					float left = 0, full = 0;
					for (int i = 0; i < 3; i++)
					{
						hp[i] = m_akCampMy[i].MaxHp > 0 ? (int)(m_akCampMy[i].GetTeamCurHp() * 100 / m_akCampMy[i].MaxHp) : 0;
						hp[3 + i] = m_akCampEnemy[i].MaxHp > 0 ? (int)(m_akCampEnemy[i].GetTeamCurHp() * 100 / m_akCampEnemy[i].MaxHp) : 0;
						left += m_akCampEnemy[i].GetTeamCurHp();
						full += m_akCampEnemy[i].MaxHp;
					}
					if (data.FightType == 1)
					{
						hp[3] = hp[4] = hp[5] = full > 0 ? (int)(left * 100 / full) : 0;
					}
					int damage = 0;
					foreach (StatiticsData kData in m_kFightStatiticsData.MyStatiticsData.Values)
					{
						damage += kData.SumDamage;
					}
					MonoSingleton<CountryBattleManage>.Instance().CROSS_SERVER_CS_SUBBATTLEREZULT(data.BattaleType, data.FightType, data.ServerId, data.RoleId, data.NowCountryID, hp[0], hp[1], hp[2], hp[3], hp[4], hp[5], damage);
				}
				else if (NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.TeacherFight || NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.FriendLearn || NoSingleton<BeRaceData>.Instance().Race_Type == RaceType.FriendLearn_Hero)
				{
					// a tutorial fight replayed from the guide list, or a spar with a friend or a ranked
					// player, has no server side: its result shows at once
					UIManager.Instance().OpenWindow(WinID.FightResultPanel, null, new object[] { m_bWin ? 1 : 0 });
					CSystemEventManager.Trigger<List<FightReward>>(ESystemEventType.LevelResultShow, new List<FightReward>());
				}
			}
			return m_bGameOver;
		}

		public void GameOver(bool bRetreat)
		{
			if (m_bGameOver)
			{
				return;
			}
			m_bGameOver = true;
			m_bWin = false;
			m_kFightStatiticsData.CountPercent();
			StopFightSound();
			CheckGameOver();
		}

		/// <summary>
		/// Runs the logic frames that fTime covers.
		/// </summary>
		public virtual void Update(float fTime)
		{
			if (m_bGameOver || m_bPauseGame || m_pkCoroutineManager == null)
			{
				return;
			}
			m_fLeftTime += fTime;
			while (m_fLeftTime >= Const_FreamTime && !m_bGameOver)
			{
				m_fLeftTime -= Const_FreamTime;
				LogicFrame();
			}
		}

		/// <summary>
		/// One logic frame: the commands due on it, then the routines, the attacks, the effects
		/// and the units.
		/// </summary>
		protected void LogicFrame()
		{
			m_FrameCount++;
			for (int i = 0; i < m_akActiveCommand.Count; i++)
			{
				BeCommand kCommand = m_akActiveCommand[i];
				if (kCommand.FrameCount == m_FrameCount)
				{
					DoCommand(kCommand);
				}
			}
			m_akActiveCommand.RemoveAll(x => x.FrameCount <= m_FrameCount);
			m_pkCoroutineManager.ProcessCoroutines();
			m_pkEffectManager.Update(Const_FreamTime);
			for (int i = 0; i < m_akAttackDefList.Count; i++)
			{
				m_akAttackDefList[i].Update(Const_FreamTime);
			}
			m_akAttackDefList.RemoveAll(x => x.Remove);
			m_pkUnitManager.Update(Const_FreamTime);
		}

		protected void DoCommand(BeCommand kCommand)
		{
			if (kCommand.cmdType == BeCommandType.CelveSkill)
			{
				for (int i = 0; i < m_akSkillDataMy.Count; i++)
				{
					if (m_akSkillDataMy[i].SkillID == kCommand.DataId && m_akSkillDataMy[i].State == SkillState.Free)
					{
						DoCeLveSkill(m_akSkillDataMy[i], true);
						return;
					}
				}
			}
			else if (kCommand.cmdType == BeCommandType.BattileSkill)
			{
				if (m_akBattleSkillMy != null && kCommand.BattleIndex >= 0 && kCommand.BattleIndex < m_akBattleSkillMy.Count && m_akBattleSkillMy[kCommand.BattleIndex] != null)
				{
					BeBattleSkill pkSkill = m_akBattleSkillMy[kCommand.BattleIndex];
					pkSkill.SetOpenState(pkSkill.GetNextOpenState());
					pkSkill.SetTargetType(pkSkill.GetNextTargetType());
					pkSkill.DoAction(this);
				}
			}
		}

		public virtual void CleanData()
		{
			if (m_pkCoroutineManager != null)
			{
				m_pkCoroutineManager.Clear();
			}
			m_akAttackDefList.Clear();
		}

		public virtual void Fight_Buff(BeBufferUIData uiBufferData) { }
		public virtual void HideRoundSumDamage(bool bHide) { }
		protected virtual void PlayFightSound(string PackName, string SoundName, bool loop, bool isMy = false) { }
		protected virtual void PlayAttackedSoundEffect(string PackName, string SoundName, bool loop, bool isMy = false) { }
		protected virtual void StopFightSound() { }
		protected virtual void PlayStartEffect(string EffectId) { }
		protected virtual void PlayStartUIEffect(string path) { }
		protected virtual void ShowBufferInfo() { }
		protected virtual void ShowRoundSumDamage(int fDamageMy, int fDamageEnemy) { }
		protected virtual void ShowSkillTextEffect(BeSkillData data, bool isMy) { }
		protected virtual void TeamAttackUiEffect(int iIndexMy, int iIndexEnemy) { }
	}
}
