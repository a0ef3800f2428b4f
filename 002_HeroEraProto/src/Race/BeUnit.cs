/*
 * Holds one battle unit's state: position and angles, combat stats, skills resolved from the skill
 * config table, a list of active buffers and a list of attached effects. The BeMain passed to the
 * constructor supplies frame time, random numbers, per-branch round counters, the two camps' team
 * arrays, fight statistics and coroutine trigger registration. Setting OwnSkillIDList resolves
 * config rows, and SkillDataProcess then sorts them into strategy skill data, self-buffers or
 * trigger-checked passive buffers. Buffers added through AddBuffer are stamped with a round
 * counter. Many query methods fold buffer values into ref parameters, UpdateBufferState runs the
 * per-round heal and damage effects in a fixed order, and UpdateCycle ages buffers and drops
 * expired ones. Movement comes from CavalryMove, InfantryMove and the MoveToTarget coroutine,
 * while the empty virtual hooks leave visuals to subclasses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BeCoroutineDLL;
using UnityEngine;

namespace Race
{

    /// <summary>
    /// Base battle unit. The virtual hooks (SetPos, LoadModel, AddAttach, ShowDamage and others) do
    /// nothing or little here, so a subclass can add models and UI without changing the combat
    /// logic below.
    /// </summary>
    public class BeUnit
    {
        /// <summary>
        /// Shared owner of the battle. It is read for FreamTime, RandRange, the round counters,
        /// m_akCampMy/m_akCampEnemy, fight statistics and RegisterTrigger, so it must not be null
        /// once any of those paths run.
        /// </summary>
        protected BeMain m_pkMain;  //程序主体

        
        private float m_fPosX = 0;
        /// <summary>
        /// Start X used by CavalryMove's closed-form distance formulas; CavalryMove never updates
        /// it, so it has to be set before a charge begins.
        /// </summary>
        private float m_fInitPosX = 0;       //初识坐标
        private float m_fPosY = 0;        
        private float m_fPosZ = 0;

        /// <summary>
        /// Stays 0 until SetScale is called.
        /// </summary>
        private float m_fscale = 0;         

        private float m_fAngleX = 0;
        private float m_fAngleY = 0;
        private float m_fAngleZ = 0;

        /// <summary>
        /// Raw skill ids; assigning through OwnSkillIDList also rebuilds m_ProptSkillIDList from
        /// the config table.
        /// </summary>
        private int[] m_kOwnSkillIDList = null;                //技能组
        /// <summary>
        /// Strategy skills built by SkillDataProcess and read back by GetCeLvSkillDatas and
        /// GetCeLveSkill.
        /// </summary>
        private List<BeSkillData> m_akCeLvSkillList = new List<BeSkillData>();

        /// <summary>
        /// Active buffers in insertion order; every buffer query below scans this list, so removals
        /// during a scan are done with index-aware loops.
        /// </summary>
        protected List<BeNewBuffer> m_akNewBufferList = new List<BeNewBuffer>();//Buffer组

        private int m_iHp = 0;
        private int m_iMaxHp = 0;
        private float m_iAttack = 0;//普通攻击
        private float m_iDef = 0;   //普通防御
        private float m_fDamageAdd = 0;
        private float m_fDamageSub = 0;
        /// <summary>
        /// Starts at 1; nothing in this class changes it.
        /// </summary>
        private float m_fReductionCoef = 1f;//减伤系数
        private int m_iSeriesType = 0;// 势力类型
        private int m_iBranchType = 0;// 兵种类型
        private int m_iID = 0;
        private int m_iModelID = 0;// 模型类型
        private BeTeamCamp m_eCamp;
        private BeTeamFlag m_eTeamFlag;
        protected BeTeam m_kTeam;
        private int m_iTypeID = 0;
        private string m_Sound = string.Empty;  //声音
        /// <summary>
        /// Read by CheckQiCanHitTarget; false makes the unit ignored as a cavalry target.
        /// </summary>
        private bool m_bCanHited = true;

        /// <summary>
        /// US_FREE is the only state CheckIsDeath treats as alive; DeathTrig moves it to US_REMOVE.
        /// </summary>
        private BeUnitState m_eState = BeUnitState.US_FREE;

        /// <summary>
        /// Config rows matching m_kOwnSkillIDList, one per id that resolved at some strength level.
        /// </summary>
        List<Property> m_ProptSkillIDList = new List<Property>();		// 技能 
        private string m_kName;
        private string m_kIcon;
        private float m_fCavalryStopTime = 0.0f;
        private bool m_bCavalryTurnBack = false;
        /// <summary>
        /// Only units with this flag get strategy (type 2) skills in SkillDataProcess.
        /// </summary>
        private bool m_bIsWuJiang = false;

        /// <summary>
        /// Selects the formula branch in CavalryMove; CavalryMove itself switches it to CMT_BACK
        /// after deceleration.
        /// </summary>
        private CavalryMoveType m_eCavalryMoveType;

        /// <summary>
        /// -1 when no target index has been assigned.
        /// </summary>
        private int m_AttTarget = -1;   //攻击目标位置编号

        private int m_iQuality = 0;//武将品阶
        /// <summary>
        /// Cavalry hit bookkeeping; QiBingHitedByQiBingNum and QiBingHitIDList are read by
        /// CheckQiCanHitTarget.
        /// </summary>
        private int m_iQiBingHitNum = 0;
        /// <summary>
        /// No list is created here; CheckHited treats null as "nothing hit yet".
        /// </summary>
        private List<int> m_iQiBingHitIDList;
        private int m_iQiBingHitedByQiBingNum = 0;

        /// <summary>
        /// Effects owned by this unit; Update removes detached ones, CleanAttachTimeEffect removes
        /// timed ones, and Destroy clears the list.
        /// </summary>
        protected List<BeAttach> m_akAttachList  = new List<BeAttach>();

        /// <summary>
        /// Used as the strategy skill Priority and as the number formatted into the English hero
        /// name.
        /// </summary>
        private int m_kWuJiangPosistion = 1;//武将战场位置

        private int m_iStrengthLv = 1;// 武将强化等级
        private int m_iLevel = 1;// 武将等级
        private int m_kBattleSkillID = 0;
        /// <summary>
        /// Only stored and exposed here through DeleSkillBufers.
        /// </summary>
        private int[] m_akDeleSkillBufers = null;//武将技能派生给士兵的Buffer
        /// <summary>
        /// Cavalry run effect; DestroyQiRunAttachEffect and Destroy both destroy it and null it
        /// out.
        /// </summary>
        protected BeAttach m_kQiBingRunEffect = null;

        /// <summary>
        /// Acceleration used by CavalryMove in CMT_DEFAULT and CMT_MIDDLEBCK.
        /// </summary>
        private float m_fQiBingInitAcceleration = 2.0f;//骑兵初始加速度
        /// <summary>
        /// Overwritten in the constructor with a random start speed.
        /// </summary>
        private float m_fQiBingInitSpped = 1.0f;//骑兵初始速度
        /// <summary>
        /// Current cavalry speed, written by the accelerating branch of CavalryMove and read by the
        /// deceleration and constant-speed branches.
        /// </summary>
        private float m_fQiBingStaticSpeed = 0.0f;//骑兵初始速度叠加
        /// <summary>
        /// Speed in units per second for the return branch of CavalryMove.
        /// </summary>
        private float m_fQiBingBackSpeed = 4.0f;//骑兵返回速度

        /// <summary>
        /// Infantry movement constants exposed read-only; only BuBingStaticSpeed has a setter.
        /// </summary>
        private float m_fBuBingMoveInitSpeed = 2.5f;
        private float m_fBuBingMoveAcceler = 0.5f;
        private float m_fBuBingStaticSpeed = 0.0f;

        /// <summary>
        /// Deceleration for CMT_SPEED_TO_ZERO; set from outside through Aceelerate_Zero.
        /// </summary>
        private float m_fAceelerate_Zero = 0.0f;
        /// <summary>
        /// Time spent in CMT_SPEED_TO_ZERO, accumulated per frame; once it reaches 2 the unit turns
        /// back.
        /// </summary>
        private float m_fZero_Time = 0.0f;

        public BeUnit( BeMain gMain)
        {
            m_pkMain = gMain;
            // Each unit draws its own initial cavalry speed from RandRange(1, 3), so charges of
            // different units spread out.
            m_fQiBingInitSpped = gMain.RandRange(1.0f, 3.0f);
        }

        public float PosX { get { return m_fPosX; } }
        public float InitPosX
        {
            get { return m_fInitPosX; }
            set { m_fInitPosX = value; }
        }
        public float PosY { get { return m_fPosY; } }
        public float PosZ { get { return m_fPosZ; } }
        public float ModelScale { get { return m_fscale; } }

        /// <summary>
        /// Virtual so a subclass can move a scene object too; all position changes in this class go
        /// through SetPos or TransLate.
        /// </summary>
        public virtual void SetPos(float fX, float fY, float fZ)
        {
            m_fPosX = fX;
            m_fPosY = fY;
            m_fPosZ = fZ;
        }

        public virtual void SetScale(float fscale)
        {
            m_fscale = fscale;
        }
         
        /// <summary>
        /// Relative move that adds the offsets to the current position without going through
        /// SetPos.
        /// </summary>
        public virtual void TransLate(float fX, float fY, float fZ)
        {
            m_fPosX += fX;
            m_fPosY += fY;
            m_fPosZ += fZ;
        }

        public float AngleX
        {
            get { return m_fAngleX; }
            set { m_fAngleX = value; }
        }
        public float AngleY
        {
            get { return m_fAngleY; }
            set { m_fAngleY = value; }
        }
        public float AngleZ
        {
            get { return m_fAngleZ; }
            set { m_fAngleZ = value; }
        }

        public virtual void SetAngle(float x, float y, float z)
        {
            m_fAngleX = x;
            m_fAngleY = y;
            m_fAngleZ = z;
        }

        /// <summary>
        /// Assigning replaces the resolved skill rows. For each id, lookups start at the current
        /// StrengthLv and step down to 1, and the first row found is kept. Example: StrengthLv 3,
        /// no row at level 3 and a row at level 2, so the level-2 row is added and the search
        /// stops. Ids with no row at any level are skipped. StrengthLv must therefore be set before
        /// this, and the array must not be null because its Length is read.
        /// </summary>
        public int[] OwnSkillIDList
        {
            get { return m_kOwnSkillIDList; }
            set 
            { 
                m_kOwnSkillIDList = value;
                m_ProptSkillIDList.Clear();
                for (int i = 0; i < m_kOwnSkillIDList.Length; i++)
                {
                    int kStrLevel = this.StrengthLv;
                    Property kProp = null;
                    int iSkillId=m_kOwnSkillIDList[i];
                    while (kProp == null && kStrLevel >= 1)
                    {
                        kProp = Config.Instance.GetRow(Config.Table.skill, iSkillId, kStrLevel);
                        if (kProp != null)
                        {
                            m_ProptSkillIDList.Add(kProp);
                        }
                        kStrLevel--;
                    }
                }
            }
        }

        /// <summary>
        /// The setter swaps the resolved list without touching m_kOwnSkillIDList.
        /// </summary>
        public List<Property> ProptSkillIDList
        {
            get { return m_ProptSkillIDList; }
            set { m_ProptSkillIDList = value; }
        }

        public int Hp
        {
            get { return m_iHp; }
            set { m_iHp = value; }
        }
        /// <summary>
        /// Changed only by SetInitHp, UpdateAddMaxHp and the AddHpNum/AddHpByMaxHpPercent buffers.
        /// </summary>
        public int MaxHp
        {
            get { return m_iMaxHp; }
        }
        public float Attack
        {
            get { return m_iAttack; }
            set { m_iAttack = value; }
        }
        public float Defense
        {
            get { return m_iDef; }
            set { m_iDef = value; }
        }
        public float DamageAdd
        {
            get { return m_fDamageAdd; }
            set { m_fDamageAdd = value; }
        }
        public float DamageSub
        {
            get { return m_fDamageSub; }
            set { m_fDamageSub = value; }
        }

        public float ReductionCoef
        {
            get { return m_fReductionCoef; }
            set { m_fReductionCoef = value; }
        }
        public int SeriesType
        {
            get { return m_iSeriesType; }
            set { m_iSeriesType = value; }
        }
        public int BranchType
        {
            get { return m_iBranchType; }
            set { m_iBranchType = value; }
        }
        public int ID
        {
            get { return m_iID; }
            set { m_iID = value; }
        }
        public int ModelID
        {
            get { return m_iModelID; }
            set { m_iModelID = value; }
        }
        public BeTeamCamp Camp
        {
            get { return m_eCamp; }
            set { m_eCamp = value; }
        }
        public BeTeamFlag TeamFlags
        {
            get { return m_eTeamFlag; }
            set { m_eTeamFlag = value; }
        }
        public BeTeam TeamInfo
        {
            get { return m_kTeam; }
            set { m_kTeam = value; }
        }
        public int TypeID
        {
            get { return m_iTypeID; }
            set { m_iTypeID = value; }
        }
        public string Sound
        {
            get { return m_Sound; }
            set { m_Sound = value; }
        }
        public BeUnitState States
        {
            get { return m_eState; }
            set { m_eState = value; }
        }
        public string Name
        {
            get { return m_kName; }
            set { m_kName = value; }
        }
        public string Icon
        {
            get { return m_kIcon; }
            set { m_kIcon = value; }
        }
        public float CavalryStopTime
        {
            get{ return m_fCavalryStopTime; }
            set{ m_fCavalryStopTime = value; }
        }
        public bool CanHited
        {
            get{ return m_bCanHited; }
            set{ m_bCanHited = value; }
        }

        public bool CavalryTurnBack
        {
            get { return m_bCavalryTurnBack; }
            set { m_bCavalryTurnBack = value; }
        }


        public bool IsWuJiang
        {
            get{ return m_bIsWuJiang; }
            set{ m_bIsWuJiang = value; }
        }

        public CavalryMoveType CavalryMove_Type
        {
            get{ return m_eCavalryMoveType; }
            set{ m_eCavalryMoveType = value; }
        }

        public int AttTarget
        {
            get{ return m_AttTarget; }
            set{ m_AttTarget=value; }
        }

        public int Quality
        {
            get { return m_iQuality; }
            set { m_iQuality = value; }
        }

        public int QiBingHitNum
        {
            get { return m_iQiBingHitNum; }
            set { m_iQiBingHitNum = value; }
        }

        public List<int> QiBingHitIDList
        {
            get { return m_iQiBingHitIDList; }
            set { m_iQiBingHitIDList = value; }
        }

        public int QiBingHitedByQiBingNum
        {
            get { return m_iQiBingHitedByQiBingNum; }
            set { m_iQiBingHitedByQiBingNum = value; }
        }
        public int BattileSkillID
        {
            get { return m_kBattleSkillID; }
            set { m_kBattleSkillID = value; }
        }

        public int[] DeleSkillBufers
        {
            get { return m_akDeleSkillBufers; }
            set { m_akDeleSkillBufers = value; }
        }

        public int WuJiangPosistion
        {
            get { return m_kWuJiangPosistion; }
            set { m_kWuJiangPosistion = value; }
        }

        public int StrengthLv
        {
            get { return m_iStrengthLv; }
            set { m_iStrengthLv = value; }
        }

        public int Level
        {
            get { return m_iLevel; }
            set { m_iLevel = value; }
        }

        /// <summary>
        /// Cavalry and infantry motion constants below are read-only except where a setter is
        /// shown.
        /// </summary>
        public float QiBingInitAcceleration
        {
            get { return m_fQiBingInitAcceleration; }
        }

        public float QiBingInitSpped
        {
            get { return m_fQiBingInitSpped; }
        }


        public float QiBingStaticSpeed
        {
            get { return m_fQiBingStaticSpeed; }
        }

        public float QiBingBackSpeed
        {
            get { return m_fQiBingBackSpeed; }
        }

        /// <summary>
        /// Deceleration used by the CMT_SPEED_TO_ZERO branch of CavalryMove.
        /// </summary>
        public float Aceelerate_Zero
        {
            get { return m_fAceelerate_Zero; }
            set { m_fAceelerate_Zero = value; }
        }

        /// <summary>
        /// Elapsed deceleration time; callers that reuse a unit for another charge can reset it
        /// here.
        /// </summary>
        public float Zero_Time
        {
            get { return m_fZero_Time; }
            set { m_fZero_Time = value; }
        }

        public float BuBingMoveInitSpeed
        {
            get{ return m_fBuBingMoveInitSpeed; }
        }

        public float BuBingMoveAcceler
        {
            get { return m_fBuBingMoveAcceler; }
        }

        public float BuBingStaticSpeed
        {
            get { return m_fBuBingStaticSpeed; }
            set { m_fBuBingStaticSpeed = value; }
        }

        /// <summary>
        /// Animation hook; the base unit ignores it.
        /// </summary>
        public virtual void SetAnimationChange(DataManage.PlayerAnimatorChange NowAnimation,float AnimationSpeed=1.0f)
        {

        }

        //骑兵匀速加速运动
        public bool CavalryMove(float targetX, float targetY, float targetZ, float fTime)
        {
            // Per-frame delta from the main loop, used by the branches that step incrementally.
            float fDeltaTime = m_pkMain.FreamTime;       
 
            float fOffsetX = targetX - this.PosX;

            // Direction comes from the target's side; an offset of exactly 0 keeps +1.
            int nDirection = 1;

            float fPosX=0;

            SetAnimationChange(DataManage.PlayerAnimatorChange.Run);
            if (fOffsetX < 0)
            {
                nDirection = -1;
            }
            if (this.CavalryMove_Type == CavalryMoveType.CMT_DEFAULT || this.CavalryMove_Type == CavalryMoveType.CMT_MIDDLEBCK)
            {
                // s = v0*t + a*t*t/2. Example: start speed 2, acceleration 2, fTime 1.5 gives 3 +
                // 2.25 = 5.25 units from InitPosX.
                float fDis = m_fQiBingInitSpped * fTime + 0.5f * m_fQiBingInitAcceleration * fTime * fTime;

                fPosX = InitPosX + nDirection * fDis;
                // Saves the current velocity (2 + 2*1.5 = 5 in the example) so the deceleration
                // and constant-speed branches continue from it.
                m_fQiBingStaticSpeed = m_fQiBingInitSpped + m_fQiBingInitAcceleration * fTime;
            }
            else if (this.CavalryMove_Type == CavalryMoveType.CMT_SPEED_TO_ZERO)
            {
                m_fZero_Time += fDeltaTime;               //时间叠加
                // After 2 seconds of slowing down the unit switches to CMT_BACK and flags a
                // turn-back; this frame it returns false without moving.
                if (m_fZero_Time >= 2.0f)
                {
                    this.CavalryMove_Type = CavalryMoveType.CMT_BACK;
                    this.CavalryTurnBack = true;
                    return false;
                }
                // Deceleration from the saved speed, still measured from InitPosX. Example: speed
                // 5, deceleration 2, 1 second gives 5 - 1 = 4 units.
                float FDis = m_fQiBingStaticSpeed * m_fZero_Time - 0.5f * m_fAceelerate_Zero * m_fZero_Time * m_fZero_Time;

                fPosX = InitPosX + nDirection * FDis;
            }
            else if (this.CavalryMove_Type == CavalryMoveType.CMT_STTAIC_ALONG)
            {
                // Keeps the saved speed, stepping from the current X each frame.
                float fDis = m_fQiBingStaticSpeed * fDeltaTime;

                fPosX = PosX + nDirection * fDis;
            }
            else if (this.CavalryMove_Type == CavalryMoveType.CMT_STOP_WAIT)
            {
                // Waiting: the unit does not move and never reports arrival.
                return false;
            }
            else  //回归原地
            {
                // Return branch: fixed speed of 4 units per second toward the target.
                float fDis = QiBingBackSpeed * fDeltaTime;
                fPosX = PosX + nDirection * fDis;
            }


            // Clamps to the target so a large step never overshoots; the direction decides which
            // side counts as past it.
            if (nDirection == 1)
            {
                if (fPosX >= targetX)
                {
                    fPosX = targetX;
                }
            }
            else
            {
                if (fPosX <= targetX)
                {
                    fPosX = targetX;
                }
            }


            SetPos(fPosX, PosY, PosZ);            

            // Arrival tolerance of half a unit; the clamp above makes an exact hit possible.
            if (Math.Abs(PosX - targetX) <= 0.5f)
            {
                return true;
            }

            return false;


        }

        

        /// <summary>
        /// Model loading is left to subclasses; the base version never calls the callback.
        /// </summary>
        public virtual void LoadModel(VoidCallback callback)
        {
        } 

        /// <summary>
        /// Base version only builds and returns a configured BeAttach; subclasses with a scene can
        /// use the path and track the result.
        /// </summary>
        public virtual BeAttach AddAttach(string kAttachPath,AttachType attachType,float fTime = 0, float localXAngle = 0, float localYAngle = 0, float localZAngle = 0)
        {
            BeAttach kBeAttach = new BeAttach();
            kBeAttach.AttachTime = fTime ;
            kBeAttach.Attach_Type = attachType;
            kBeAttach.SetAngle(localXAngle, localYAngle, localZAngle);
            return kBeAttach;
        }
        /// <summary>
        /// Base units have no run effect and return null.
        /// </summary>
        public virtual BeAttach AddQiRunAttachEffect(string kAttachPath, AttachType attachType, float fTime) { return null; }
        /// <summary>
        /// Nulling after destruction makes a second call do nothing.
        /// </summary>
        public void DestroyQiRunAttachEffect() 
        {
            if (m_kQiBingRunEffect != null)
            {
                m_kQiBingRunEffect.DestroyGameObject();
                m_kQiBingRunEffect = null;
            }

        }
        public virtual void DestroyUI() { }
        public virtual void SetShowName(bool bVal) { }
        public virtual void ShowDamage(float fDamage,bool bEWai) { }
        public virtual void ShowHpPercent(float _Hp) { }
        public virtual void DestroyGameObj() { }
        /// <summary>
        /// Destroys every owned attachment and the run effect; the list is cleared so Update no
        /// longer touches destroyed objects.
        /// </summary>
        public virtual void Destroy()
        {
            if (m_akAttachList.Count > 0)
            {
                for (int i = 0; i < m_akAttachList.Count; i++)
                {
                    BeAttach kBeAttach = m_akAttachList[i];
                    kBeAttach.DestroyGameObject();

                }
                m_akAttachList.Clear();
            }
            if (m_kQiBingRunEffect != null)
            {
                m_kQiBingRunEffect.DestroyGameObject();
                m_kQiBingRunEffect = null;
            }
        }

       // Buffer
       //*****************************************************
       //*****************************************************
        public bool AddBufferNew(int iBufferId, BeUnit addUnit, int skill_type)
        {
            BeNewBuffer pkNewBuffer = new BeNewBuffer();
            if (!pkNewBuffer.FillData(iBufferId))
            {
                return false;
            }

            pkNewBuffer.SkillType = skill_type;
            if (pkNewBuffer.UseEffectData)
            {
                if (addUnit != null)
                {
                    // For effect-data buffers the value is recomputed from the adder's stats by
                    // UpdateBufferData; with no adder the config value stays.
                    float tData = UpdateBufferData(pkNewBuffer, addUnit);
                    pkNewBuffer.Data = tData;
                }
                
            }
            BeAttackPriority kPriority = GetAttackPrioty();
            pkNewBuffer.SetStartData(m_pkMain.RoundGameNum, kPriority);
            m_akNewBufferList.Add(pkNewBuffer);
            return true;
        }

        public void AddPersonalSkill(Property property, BeUnit addUnit, int skill_type)
        {
            // The id is read first only so the error messages can name it; a null property logs
            // with id 0.
            int skillId = property != null ? property.GetProperty<int>(PID.Id) : 0;
            if (property == null)
            {
                Logger.LogError("Do not find the personal skill {0} in skill table", skillId);
                return;
            }
            // Only tactic skills (type 3) are accepted here.
            int skillType = property.GetProperty<int>(PID.Skill_Type, 0);	// 0未开启1主动2策略3战术4被动
            if (skillType != 3)
            {
                Logger.LogError("the skill {0} is not personal skill", skillId);
                return;
            }
            int actionType = property.GetProperty<int>(PID.Action, 0);		// 技能效果
            // The skill's action must be 4, adding buffers to this unit.
            if (actionType != 4)
            {
                Logger.LogError("The Action of the skill {0} is not 4--Add buffer to self", skillId);
                return;
            }
            // A skill with no BufferList1 returns before its effect is attached.
            int[] kBufferIdList = property.GetProperty<int[]>(PID.BufferList1);
            if (kBufferIdList == null)
            {
                return;
            }

            for (int i = 0; i < kBufferIdList.Length; i++)
            {
                int bufferId = kBufferIdList[i];
                AddBufferNew(bufferId, addUnit, skill_type);
            }
            // The skill's visual effect, if any, stays attached for the whole fight (AT_ALWAYS).
            string effect = property.GetProperty<string>(PID.Effect, string.Empty);
            if (!string.IsNullOrEmpty(effect))
            {
                AddAttach(effect, AttachType.AT_ALWAYS, 0f, 0f, 0f, 0f);
            }
            
        }

        /// <summary>
        /// Decides whether a passive skill fires. Always fires, Null never does, and IDGuanLian
        /// needs every id in Trigger_Data to satisfy CheckSubTypeIDUnit for this unit's camp.
        /// Example: ids {5, 8} where 8 fails returns false at 8. An empty id list returns false
        /// because the result starts false. Any other trigger type returns false.
        /// </summary>
        bool CheckTriggerCondition(Property property)
        {
            SkillTrigerType triggerType = (SkillTrigerType)property.GetProperty<int>(PID.Trigger_Type, 0);
            if (triggerType == SkillTrigerType.Null)
            {
                return false;
            }
            if (triggerType == SkillTrigerType.Always)
            {
                return true;
            }
            if (triggerType == SkillTrigerType.IDGuanLian)
            {
                int[] iDList = property.GetProperty<int[]>(PID.Trigger_Data);
                bool sucess = false;
                for (int i = 0; i < iDList.Length; i++)
                {
                    sucess = m_pkMain.CheckSubTypeIDUnit(this.Camp, iDList[i]);
                    if (!sucess)
                    {
                        return false;
                    }
                }
                return sucess;
            }
            return false;
        }

        /// <summary>
        /// Routes a triggered skill's buffers to the whole own team, to units of the linked type
        /// ids, or to this unit; other action types do nothing.
        /// </summary>
        public void DoSkillAction(Property property, SkillActionType eActionType, int[] BufferList, BeUnit pkUnit, int skill_type)
        {
            switch (eActionType)
            {
                case SkillActionType.AddBufferForOwnTeam:
                    AddBufferForOwnTeam(BufferList, pkUnit, skill_type);
                    break;
                case SkillActionType.AddBufferForIDsGuanLian:
                    AddBufferForIDGuanLianUnits(property, BufferList, pkUnit, skill_type);
                    break;
                case SkillActionType.AddBufferForSelf:
                    AddBufferToSelf(BufferList, pkUnit, skill_type);
                    break;
                default:
                    break;
            }
        } 

        /// <summary>
        /// Runs a passive skill: returns quietly when the trigger is not met, and logs and returns
        /// when the action is Null or BufferList1 is empty.
        /// </summary>
        public void AddTriggerSkillDoAction(Property property, BeUnit pkUnit, int skill_type)
        {
            int skillId = property.GetProperty<int>(PID.Id);
            bool isTrigger = CheckTriggerCondition(property);
            if (!isTrigger)
            {                
                return;
            }
            SkillActionType eActionType = (SkillActionType)property.GetProperty<int>(PID.Action, 0);
            if (eActionType == SkillActionType.Null)
            {
                Logger.LogError("the Trigger Skill {0} Action is null", skillId);
                return;
            }
            int[] bufferList = property.GetProperty<int[]>(PID.BufferList1);
            if (bufferList.Length <= 0)
            {
                Logger.LogError("the Trigger Skill {0} BufferList1 count is 0", skillId);
                return;
            }

            DoSkillAction(property,eActionType, bufferList, pkUnit, skill_type);                          
        }

        /// <summary>
        /// Uses AddBuffer, so each buffer records the adder and is stamped with this unit's branch
        /// round counter.
        /// </summary>
        public void AddBufferToSelf(int[] ActionDataList,BeUnit pkUnit,int skill_type)
        {
            for (int i = 0; i < ActionDataList.Length; i++)
            {
                AddBuffer(ActionDataList[i],pkUnit,skill_type);
            }
        }

        /// <summary>
        /// Adds the buffers to units of every type id in Trigger_Data across the three teams of
        /// this unit's own camp. A unit in neither camp adds nothing.
        /// </summary>
        public void AddBufferForIDGuanLianUnits(Property property,int[] BufferList,BeUnit pkUnit,int skill_type)
        {
            int[] iDList = property.GetProperty<int[]>(PID.Trigger_Data);
            BeTeam[] campTeamArray = null;
            if (this.Camp == BeTeamCamp.TeamCamp_My)
            {
                campTeamArray = m_pkMain.m_akCampMy;
            }
            else if (this.Camp == BeTeamCamp.TeamCamp_Enemy)
            {
                campTeamArray = m_pkMain.m_akCampEnemy;
            }
            
            if (campTeamArray == null)
            {
                return;
            }
            for (int i = 0; i < iDList.Length; i++)
            {
                // Each camp is treated as exactly three teams, indexes 0 to 2.
                for (int n = 0; n < 3; n++)
                {
                    campTeamArray[n].AddBufferForTypeUnit(iDList[i], BufferList, pkUnit, skill_type);
                }                 
            }
        }

        /// <summary>
        /// Delegates to BeMain.AddTeamBuffer once per buffer id, for this unit's own team.
        /// </summary>
        public void AddBufferForOwnTeam(int[] bufferList, BeUnit pkUnit, int skill_type)
        {
            for (int i = 0; i < bufferList.Length; i++)
            {
                m_pkMain.AddTeamBuffer(TeamInfo, bufferList[i],pkUnit, skill_type);
            }
        }

        /// <summary>
        /// Linear search by SkillID.
        /// </summary>
        bool CheckSkillExistInList(int iSkillId,List<BeSkillData> skillDataList)
        {
            for (int i = 0; i < skillDataList.Count; i++)
            {
                if (skillDataList[i].SkillID == iSkillId)
                {
                    return true;
                }
            }
            return false;
        }

        // 技能;
        //*****************************************************
        //*****************************************************
        public void GetCeLvSkillDatas(List<BeSkillData> DataList)
        {
            if (States == BeUnitState.US_FREE)
            {
                int iNum = m_akCeLvSkillList.Count;
                while (iNum > 0)
                {
                    BeSkillData pkSkillData = m_akCeLvSkillList[--iNum];
                    if (pkSkillData.State == SkillState.Free)
                    {
                        pkSkillData.Priority = WuJiangPosistion;
                        pkSkillData.OwnerFlag = TeamFlags;
                        DataList.Add(pkSkillData);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the last non-null strategy skill regardless of its state, or null when there are
        /// none.
        /// </summary>
        public BeSkillData GetCeLveSkill()
        {
            int iNum = m_akCeLvSkillList.Count;
            while (iNum > 0)
            {
                BeSkillData pkSkillData = m_akCeLvSkillList[--iNum];
                if (pkSkillData != null)
                {
                    return pkSkillData;
                }
            }
            return null;
        }

        /// <summary>
        /// Sorts the resolved skill rows by type. Closed rows (Open 0) and active skills (type 1)
        /// are skipped, strategy skills (type 2) become BeSkillData on heroes, tactic skills (type
        /// 3) add buffers at once, and passives (type 4) add buffers if their trigger holds. Each
        /// call appends again, so strategy entries and buffers would be duplicated if it ran twice.
        /// </summary>
        public void SkillDataProcess()
        {
            if (m_kOwnSkillIDList == null)
            {
                return;
            }
            for (int i = 0; i < m_ProptSkillIDList.Count; i++)
            {
                int skillId = m_ProptSkillIDList[i].GetProperty<int>(PID.Id);
                int skillType = m_ProptSkillIDList[i].GetProperty<int>(PID.Skill_Type, 0);// 0未开启1主动2策略3战术4被动
                int open = m_ProptSkillIDList[i].GetProperty<int>(PID.Open, 0); //开关:1开 0 关
                if (open == 0)
                {
                    continue;
                }
                if (skillType == 1)//1主动
                {
                    continue;
                }
                else if (skillType == 2)//2策略,武将携带的
                {
                    if (!this.IsWuJiang)
                    {
                        // A soldier configured with a strategy skill only raises an on-screen tip
                        // and gets no skill.
                        string tipString = string.Format("士兵:{0}上面添加了策略技能{1},哦哦，配表的人犯二了!!!", TypeID, skillId);
                        UITipManager.Instance().ShowTip(tipString, null, null); //士兵不应该释放策略技能
                    }
                    else
                    {

                        BeSkillData kSkillData = new BeSkillData();
                        kSkillData.FillSkillData(m_ProptSkillIDList[i],this);
                        // In English the hero name is a localized format text chosen by team flag,
                        // filled with the hero position; for an unknown flag the name is left
                        // unset. Other languages use the unit's Name directly.
                        if (Main.instance.Language_Type == LanguageType.英文) 
                        {
                            string tName = String.Empty;
                            switch (TeamFlags)
                            {
                                case BeTeamFlag.TeamFlag_1:
                                    tName = Config.instance.GetTextById(48854);
                                    break;
                                case BeTeamFlag.TeamFlag_2:
                                    tName = Config.instance.GetTextById(48855);
                                    break;
                                case BeTeamFlag.TeamFlag_3:
                                    tName = Config.instance.GetTextById(48856);
                                    break;
                                default:
                                    break;
                            }
                            if (tName != String.Empty)
                            {
                                kSkillData.WuJiangName = String.Format(tName, m_kWuJiangPosistion);
                            }
                        }
                        else
                        {
                            kSkillData.WuJiangName = Name;
                        }                      
                        kSkillData.WuJiangFlag = TeamFlags;
                        kSkillData.WuJiangQuality = Quality;

                        m_akCeLvSkillList.Add(kSkillData);
                    }

                }
                else if (skillType == 3)//3战术
                {
                    //战术技能嗲用
                    AddPersonalSkill(m_ProptSkillIDList[i],this,3);
                    
                }
                else if(skillType == 4)//4被动
                {
                    AddTriggerSkillDoAction(m_ProptSkillIDList[i],this,4);
                }
                else
                {
                    Logger.LogError("技能类型错误,技能id:" + skillId);
                    continue;
                }
            }
        }



        //"士兵的生命值初始化 "
        public virtual void ShowAddHp(float AddHp)
        {
        }

        /// <summary>
        /// Sets both current and max HP and adds the amount to the team's total, so TeamInfo must
        /// already be set. Calling it twice counts the unit twice in the team total.
        /// </summary>
        public void SetInitHp(int fHp)
        {
            m_iHp = fHp;
            m_iMaxHp = fHp;
            TeamInfo.MaxHp += fHp;
        }

        /// <summary>
        /// Heals up to the missing HP. Example: max 100, current 90, heal 25 is cut to 10. A
        /// negative amount is logged but still applied, and any ForbiddenBackHp buffer blocks the
        /// heal entirely. The HP bar and the heal number both get the clamped value.
        /// </summary>
        public void UpdateAddHp(int fHp)
        {
            if (fHp < 0)
            {
                Logger.LogError("数值出问题了!!!!");
            }
            if (CheckIsForbiddenBackUpHp())
            {
                return;
            }

            if (fHp > (m_iMaxHp - m_iHp))
            {
                fHp = m_iMaxHp - m_iHp;
            }


            m_iHp += fHp;

            // MaxHp must be nonzero for this ratio.
            float tpercent = (float)m_iHp / (float)m_iMaxHp;
            ShowHpPercent(tpercent);
            ShowAddHp(fHp);
        }

        /// <summary>
        /// Raises the max and the team total only; current HP is unchanged.
        /// </summary>
        public void UpdateAddMaxHp(int fMaxHp)
        {
            m_iMaxHp += fMaxHp; //增加新的MaxHp
            TeamInfo.MaxHp += fMaxHp;         
        }

        /// <summary>
        /// Applies damage clamped to current HP and writes the applied amount back. Example: HP 30,
        /// fHp 45.7 gives iHp 45, clamped to 30, so HP becomes 0 and fHp becomes 30. Statistics
        /// record the unclamped integer (45), while the team's round damage gets the clamped one.
        /// </summary>
        public void UpdateDamageHp(ref float fHp)
        {           
            int iHp = (int)fHp;

            if (iHp >= m_iHp)
            {
                iHp = m_iHp;
            }

            m_pkMain.m_kFightStatiticsData.AddBearDamge(this,(int)fHp);
            TeamInfo.RoundDamage += iHp;
            m_iHp -= iHp;
            fHp = iHp;

        }

        /// <summary>
        /// Leaves roughly the given fraction of current HP. Example: HP 200, percent 0.25 removes
        /// 150, leaving 50. It does not touch the team's round damage.
        /// </summary>
        public void UpdateHpPercent(float percent)
        {
            int iHp = (int)(m_iHp*(1 - percent));
            m_pkMain.m_kFightStatiticsData.AddBearDamge(this, iHp);
            m_iHp -= iHp;
        }

        // 一个回合完毕后

        public void UpdateCycle(int iRoundNum, BeAttackPriority priority)
        {
            int iNum = 0;
            while (iNum < m_akNewBufferList.Count)
            {
                BeNewBuffer kBuffe = m_akNewBufferList[iNum];
                kBuffe.UpdateCycle(iRoundNum, priority);
                if (kBuffe.Remove)
                {
                    m_akNewBufferList.RemoveAt(iNum);
                }
                else
                {
                    ++iNum;
                }
            }
        }

        bool CheckBufferInList(List<int> bufferIDList, int iBufferID)
        {
            for (int i = 0; i < bufferIDList.Count; i++)
            {
                if (bufferIDList[i] == iBufferID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Any state other than US_FREE, including US_REMOVE, counts as dead.
        /// </summary>
        public bool CheckIsDeath()
        {
            if (m_eState != BeUnitState.US_FREE)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ticks every attachment and destroys detached ones; the index is not advanced after a
        /// removal because the next item shifts into place.
        /// </summary>
        public virtual void Update(float fDeltaTime)
        {
            int iNum = 0;
            while (iNum < m_akAttachList.Count)
            {
                BeAttach pkAttach = m_akAttachList[iNum];
                pkAttach.Update(fDeltaTime);
                if (pkAttach.bDetach)
                {
                    pkAttach.DestroyGameObject();
                    m_akAttachList.RemoveAt(iNum);
                    continue;
                }
                ++iNum;
            }
        }

        /// <summary>
        /// A null list means nothing has been hit yet.
        /// </summary>
        bool CheckHited(List<int> HitedList, int iId)
        {
            if (HitedList == null)
            {
                return false;
            }
            for (int i = 0; i < HitedList.Count; i++)
            {
                if (HitedList[i] == iId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Cavalry target rule: when the target is TeamFlag_3, neither side may already have been
        /// hit by cavalry. The target must also accept hits and must not be in this unit's own hit
        /// list.
        /// </summary>
        bool CheckQiCanHitTarget(BeUnit pkTarget)
        {
            if (pkTarget.TeamFlags == BeTeamFlag.TeamFlag_3)
            {
                if (this.QiBingHitedByQiBingNum > 0)
                {
                    return false;
                }
                if (pkTarget.QiBingHitedByQiBingNum>0)
                {
                    return false;
                }
            }

            if (!pkTarget.CanHited)
            {
                return false;
            }

            if (CheckHited(QiBingHitIDList, pkTarget.ID))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Reports whether any hittable target exists in column iIndex of the opposing camp. It
        /// scans the three teams, skips those whose IsNoDeath is false, and tries rows 0 to 3,
        /// returning true at the first unit that passes CheckQiCanHitTarget.
        /// </summary>
        public bool CheckQiHasFixedFireTarget(int iIndex)
        {
            BeTeam[] campTeamArray=null;

            if (this.Camp == BeTeamCamp.TeamCamp_My)
            {
                campTeamArray = m_pkMain.m_akCampEnemy;
            }
            else if (this.Camp == BeTeamCamp.TeamCamp_Enemy)
            {
                campTeamArray = m_pkMain.m_akCampMy;
            }

            //先找敌方正对的
            for (int i = 0; i < 3; i++)
            {
                if (!campTeamArray[i].IsNoDeath)
                {
                    continue;
                }
                for (int n = 0; n < 4; n++)
                {
                    BeUnit pkTarget = campTeamArray[i].GetUnit(n, iIndex);
                    if (pkTarget == null)
                    {
                        continue;
                    }
                    if (!CheckQiCanHitTarget(pkTarget))
                    {
                        continue;
                    }
                    return true;
                }
            }
            return false;
        }
        // 播放位置切换魔法Attach
        public void PlayPosChangeEffect(float x, float z)
        {
            float ox = Math.Abs(x - PosX);
            float oz = Math.Abs(z - PosZ);
            if (ox >= 2.0f || oz >= 2.0f)
            {
                AddAttach("base_1040", AttachType.AT_TIME, 0.8f, 0, 0, 0);
            }
        }

        /// <summary>
        /// Removes only timed attachments and keeps AT_ALWAYS ones; the same index-aware loop as
        /// Update is used.
        /// </summary>
        public void CleanAttachTimeEffect()
        {
            int iNum = 0;
            while (iNum < m_akAttachList.Count)
            {
                BeAttach pkAttach = m_akAttachList[iNum];
                if (pkAttach.Attach_Type == AttachType.AT_TIME)
                {
                    pkAttach.DestroyGameObject();
                    m_akAttachList.RemoveAt(iNum);
                    continue;
                }
                ++iNum;
            }
        }

        
        /// <summary>
        /// Steps up to fDis toward the target and plays the run animation. Only callers passing ID
        /// 1 get true, once within 0.1 on X; with the default ID 2 it always returns false.
        /// </summary>
        public bool InfantryMove(float targetX, float targetY, float targetZ, float fDis,int ID=2)
        {
            float x = 0.0f;
            float y = 0.0f;
            float z = 0.0f;

            RaceUtility.MoveTowards(this.PosX, this.PosY, this.PosZ, targetX, targetY, targetZ, fDis, ref x, ref y, ref z);
            SetPos(x,y,z);
            SetAnimationChange(DataManage.PlayerAnimatorChange.Run);

            if (ID == 1 && Math.Abs(targetX - this.PosX) <= 0.1f)
            {
                return true;
            }     
            return false;
        }

        /// <summary>
        /// Starts the MoveToTarget coroutine through the main trigger system; it runs until the
        /// unit passes the target X.
        /// </summary>
        public void SetMoveTargetPos(float kTargetPosX, float kTargetPosY, float kTargetPosZ)
        {
            m_pkMain.RegisterTrigger(MoveToTarget(kTargetPosX, kTargetPosY, kTargetPosZ));
        }

        // 策略伤害减免;战术
        //*****************************************************
        //*****************************************************

        public bool ResistStrategyDamageOnce()
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.ResistStrategyDamageOnce)
                {
                    m_akNewBufferList.RemoveAt(i);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Each matching buffer rolls separately: UserData is the chance and Data the share of
        /// fLosePkHp added. Example: UserData 0.3, Data 0.1, fLosePkHp 500 and a roll of 0.2 add
        /// 50.
        /// </summary>
        public void DamageForOtherFlagLosePkHp(ref float Damage, float fLosePkHp)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.TeamLoseAttackedHpDamage)
                {
                    float t = m_pkMain.RandRange(0.0f, 1.0f);
                    if (t <= pkBuffer.UserData)
                    {
                        Damage += fLosePkHp * pkBuffer.Data;
                    }
                }
            }
        }

        /// <summary>
        /// No early return, so the last matching buffer's value wins.
        /// </summary>
        public void CheckAdditionAttackBackUnitNum(ref int AddtionAttackNum)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.AdditionAttackBackUnitNum)
                {
                    AddtionAttackNum = (int)pkBuffer.Data;
                }
            }
        }

        /// <summary>
        /// Returns at the first match, so the earliest-added buffer's value wins.
        /// </summary>
        public void CheckAdditionAttackfrontUnitNum(ref int iAttackNum)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.AdditionAttackFrontUnitNum)
                {
                    iAttackNum = (int)pkBuffer.Data;
                    return;
                }
            }
        }

        /// <summary>
        /// Like the back-unit check, the last matching buffer wins.
        /// </summary>
        public void CheckAnyArrrowAttackNum(ref int iNum)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.AttackRowUnitNum)
                {
                    iNum = (int)pkBuffer.Data;
                }
            }
        }

        /// <summary>
        /// The first matching buffer wins.
        /// </summary>
        public void CheckNuJiangChuangTuNum(ref int iNum)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.NuJianAttackUnitNum)
                {
                    iNum = (int)pkBuffer.Data;
                    return;
                }
            }
        }

        /// <summary>
        /// The first matching buffer wins.
        /// </summary>
        public void CheckMoreArrowForTarget(ref int iNum)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.MoreArrowForTarget)
                {
                    iNum = (int)pkBuffer.Data;
                    return;
                }
            }
        }

        /// <summary>
        /// The first matching buffer wins.
        /// </summary>
        public void CheckColliNum(ref int iNum)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.QiColliNum)
                {
                    iNum = (int)pkBuffer.Data;
                    return;
                }
            }
        }

        //武将技能
        //*****************************************************
        //*****************************************************

        public void UpdateWujiAttackCoef(ref float attackCoef)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkNewBuffer= m_akNewBufferList[i];
                if (pkNewBuffer != null && pkNewBuffer.Buffer_Type == BeBufferType.HeroSkillAttackCoef)
                {
                    attackCoef += pkNewBuffer.Data;
                    return;
                }
            }
        }

        //*****************************************************
        //*****************************************************



        public void DamageForOtherFlagSelfMaxHp(ref float Damage, float fMaxHp)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.DamageBySelfMaxHp)
                {
                    float t = m_pkMain.RandRange(0.0f, 1.0f);  
                    if (t <= pkBuffer.UserData)
                    {
                        Damage += fMaxHp * pkBuffer.Data;
                    }
                }
            }
        }

        /// <summary>
        /// Same roll scheme, using TeamMaxHpDamage buffers.
        /// </summary>
        public void DamageForOtherFlagMaxHp(ref float Damage, float fMaxHp)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.TeamMaxHpDamage)
                {
                    float t = m_pkMain.RandRange(0.0f, 1.0f);
                    if (t <= pkBuffer.UserData)
                    {
                        Damage += fMaxHp * pkBuffer.Data;
                    }
                }
            }
        }

        /// <summary>
        /// Same roll scheme, using TeamCurHpDamage buffers and the current HP passed in.
        /// </summary>
        public void DamageForOtherFlagCurHp(ref float Damage, float fCurHp)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.TeamCurHpDamage)
                {
                    float t = m_pkMain.RandRange(0.0f, 1.0f);
                    if (t <= pkBuffer.UserData)
                    {
                        Damage += fCurHp * pkBuffer.Data;
                    }
                }
            }
        }

        /// <summary>
        /// While alive, each DamageBackMaxHpPercent buffer heals Data times max HP. Only buffers
        /// from skill types 2 or 3 are counted in recovery statistics, credited to the buffer's
        /// skill unit or to this unit. The recorded amount is the requested heal, before
        /// UpdateAddHp clamps it.
        /// </summary>
        public void DamageBackMaxHpPercent()
        {
            if (m_eState == BeUnitState.US_FREE)
            {
                for (int i = 0; i < m_akNewBufferList.Count; i++)
                {
                    BeNewBuffer pkBuffer = m_akNewBufferList[i];
                    if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.DamageBackMaxHpPercent)
                    {
                        float tHp = pkBuffer.Data * MaxHp;
                        UpdateAddHp((int)tHp);

                        BeUnit pkRecoveryUnit = this;
                        if (pkBuffer.SkillUnit != null)
                        {
                            pkRecoveryUnit = pkBuffer.SkillUnit;
                        }
                        if (pkBuffer.SkillType == 2 || pkBuffer.SkillType == 3)
                        {
                            m_pkMain.m_kFightStatiticsData.AddRecoveryHp(pkRecoveryUnit, (int)tHp);
                        }
                        
                    }
                }
            }


        }

        /// <summary>
        /// Heals Data times the given defense value per matching buffer; statistics are recorded
        /// before the heal and are not clamped.
        /// </summary>
        public void DamageBackHpForDefense(float fDefsen)
        {                                     
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.DamageBackHpByDefense)
                {
                    float tHp = fDefsen * pkBuffer.Data;

                    BeUnit pkRecoveryUnit = this;
                    if (pkBuffer.SkillUnit != null)
                    {
                        pkRecoveryUnit = pkBuffer.SkillUnit;
                    }
                    if (pkBuffer.SkillType == 2 || pkBuffer.SkillType == 3)
                    {
                        m_pkMain.m_kFightStatiticsData.AddRecoveryHp(pkRecoveryUnit, (int)tHp);
                    }

                    UpdateAddHp((int)tHp);
                }
            }                    
        }

        /// <summary>
        /// Heals a share of the HP lost to the attack, with the same statistics rule.
        /// </summary>
        public void DamageBackLoseHp(float loseAttackedHp)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.DamageBackLoseHp)
                {
                    float tHp = loseAttackedHp * pkBuffer.Data;
                    
                    BeUnit pkRecoveryUnit = this;
                    if (pkBuffer.SkillUnit != null)
                    {
                        pkRecoveryUnit = pkBuffer.SkillUnit;
                    }
                    if (pkBuffer.SkillType == 2 || pkBuffer.SkillType == 3)
                    {
                        m_pkMain.m_kFightStatiticsData.AddRecoveryHp(pkRecoveryUnit, (int)tHp);
                    }

                    UpdateAddHp((int)tHp);
                }
            }
        }

        /// <summary>
        /// Life steal: heals Data times the damage dealt, with the same statistics rule.
        /// </summary>
        public void BackHpByAttackDamage(float Damage)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.AttackBackHpByDamage)
                {
                    float tHp = Damage * pkBuffer.Data; 
                    BeUnit pkRecoveryUnit = this;
                    if (pkBuffer.SkillUnit != null)
                    {
                        pkRecoveryUnit = pkBuffer.SkillUnit;
                    }
                    if (pkBuffer.SkillType == 2 || pkBuffer.SkillType == 3)
                    {
                        m_pkMain.m_kFightStatiticsData.AddRecoveryHp(pkRecoveryUnit, (int)tHp);
                    }

                    UpdateAddHp((int)tHp);
                }
            }
        }
        
        /// <summary>
        /// One ForbiddenBackHp buffer is enough to block every heal that goes through UpdateAddHp.
        /// </summary>
        public bool CheckIsForbiddenBackUpHp()
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.ForbiddenBackHp)
                {                    
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Consumes a single CleanGainBuffer trigger buffer if one exists.
        /// </summary>
        bool CheckNeedCleanGainBuffer()
        {

            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.CleanGainBuffer)
                {
                    m_akNewBufferList.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// When a cleanse trigger was consumed, removes every gain buffer marked Cleaned and
        /// returns true; otherwise nothing changes and it returns false.
        /// </summary>
        public bool DoCleanGainBuffer()
        {
            //是否需要清楚可以自伤引起的Buffer
            if (!CheckNeedCleanGainBuffer())
            {
                return false;
            }

            int iNum = 0;
            while (iNum < m_akNewBufferList.Count)
            {
                BeNewBuffer kBuffe = m_akNewBufferList[iNum];
                if (kBuffe != null && kBuffe.IsGain && kBuffe.Cleaned)
                {
                    m_akNewBufferList.RemoveAt(iNum);
                }
                else
                {
                    ++iNum;
                }
            }



            return true;
        }

        /// <summary>
        /// Consumes a single CleanUnGainBuffer trigger buffer if one exists.
        /// </summary>
        bool CheckNeedCleanUnGainBuffer()
        {
            //不考虑Buff是由自身引起的
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.CleanUnGainBuffer)
                {
                    m_akNewBufferList.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same as the gain cleanse, but for non-gain buffers marked Cleaned.
        /// </summary>
        public void DoCleanUnGainBuffer()
        {
            //是否需要清楚可以自伤引起的Buffer
            if (!CheckNeedCleanUnGainBuffer())
            {
                return;
            }
            int iNum = 0;
            while (iNum < m_akNewBufferList.Count)
            {
                BeNewBuffer kBuffe = m_akNewBufferList[iNum];
                if (kBuffe != null && !kBuffe.IsGain && kBuffe.Cleaned)
                {
                    m_akNewBufferList.RemoveAt(iNum);
                }
                else
                {
                    ++iNum;
                }
            }
        }

        /// <summary>
        /// Flat damage over time: each DamageAbs buffer that is due this round deals Data through
        /// BeMain.DoDamamge. The statistics use the amount after DoDamamge, and only for strategy
        /// buffers (type 2) with a known skill unit.
        /// </summary>
        public void DamageAbsBuffer(BeTeamFlag teamFlag)
        {                       
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.DamageAbs)
                {
                    if(!CheckNeedDoBufferAction(pkBuffer,teamFlag)){
                        continue;
                    }
                    float kDamege = pkBuffer.Data;
                    m_pkMain.DoDamamge(this, ref kDamege, false, false);

                    if (pkBuffer.SkillUnit != null && pkBuffer.SkillType == 2)
                    {
                        m_pkMain.m_kFightStatiticsData.AddSkillDamamge(pkBuffer.SkillUnit, (int)kDamege);
                    }
                }
            }
        }

        /// <summary>
        /// Damage equals Data times current HP, capped by UserData. Example: Data 0.1, HP 800 gives
        /// 80, cut to 50 when UserData is 50.
        /// </summary>
        public void DamgeByCurHpPercent(BeTeamFlag teamFlag)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.DamageByCurHp)
                {
                    if (!CheckNeedDoBufferAction(pkBuffer, teamFlag))
                    {
                        continue;
                    }
                    float kDamege = pkBuffer.Data * Hp;
                    if(kDamege>pkBuffer.UserData){
                        kDamege=pkBuffer.UserData;
                    }
                    m_pkMain.DoDamamge(this, ref kDamege, false, false);

                    if (pkBuffer.SkillUnit != null && pkBuffer.SkillType == 2)
                    {
                        m_pkMain.m_kFightStatiticsData.AddSkillDamamge(pkBuffer.SkillUnit, (int)kDamege);
                    }
                }
            }
        }

        /// <summary>
        /// Damage equals Data times max HP, with no cap.
        /// </summary>
        public void DamgeByMaxHpPercent(BeTeamFlag teamFlag)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.DamageByMaxHp)
                {
                    if (!CheckNeedDoBufferAction(pkBuffer, teamFlag))
                    {
                        continue;
                    }
                    float kDamege = pkBuffer.Data * MaxHp;
                    
                    m_pkMain.DoDamamge(this, ref kDamege, false, false);

                    if (pkBuffer.SkillUnit != null && pkBuffer.SkillType == 2)
                    {
                        m_pkMain.m_kFightStatiticsData.AddSkillDamamge(pkBuffer.SkillUnit, (int)kDamege);
                    }
                }
            }
        }

        /// <summary>
        /// Damage equals Data times missing HP, capped by UserData.
        /// </summary>
        public void DamgeByLostHpPercent(BeTeamFlag teamFlag)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.DamageByLostHp)
                {
                    if (!CheckNeedDoBufferAction(pkBuffer, teamFlag))
                    {
                        continue;
                    }
                    float kDamege = pkBuffer.Data * (MaxHp - Hp);
                    if (kDamege > pkBuffer.UserData)
                    {
                        kDamege = pkBuffer.UserData;
                    }
                    m_pkMain.DoDamamge(this, ref kDamege, false, false);

                    if (pkBuffer.SkillUnit != null && pkBuffer.SkillType == 2)
                    {
                        m_pkMain.m_kFightStatiticsData.AddSkillDamamge(pkBuffer.SkillUnit, (int)kDamege);
                    }
                }
            }
        }



        /// <summary>
        /// Flat heal per due BackHpNum buffer; recovery statistics for skill types 2 and 3.
        /// </summary>
        public void BackHpAbs(BeTeamFlag teamFlag)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.BackHpNum)
                {
                    if (!CheckNeedDoBufferAction(pkBuffer, teamFlag))
                    {
                        continue;
                    }
                    float tHp = pkBuffer.Data;

                    BeUnit pkRecoveryUnit = this;
                    if (pkBuffer.SkillUnit != null)
                    {
                        pkRecoveryUnit = pkBuffer.SkillUnit;
                    }
                    if (pkBuffer.SkillType == 2 || pkBuffer.SkillType == 3)
                    {
                        m_pkMain.m_kFightStatiticsData.AddRecoveryHp(pkRecoveryUnit, (int)tHp);
                    }

                    UpdateAddHp((int)tHp);
                }
            }
        }

        /// <summary>
        /// Heals Data times current HP per due buffer.
        /// </summary>
        public void BackCurHpPercent(BeTeamFlag teamFlag)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.BackCurHpPercent)
                {
                    if (!CheckNeedDoBufferAction(pkBuffer, teamFlag))
                    {
                        continue;
                    }
                    float tHp = pkBuffer.Data * Hp;
                    
                    BeUnit pkRecoveryUnit = this;
                    if (pkBuffer.SkillUnit != null)
                    {
                        pkRecoveryUnit = pkBuffer.SkillUnit;
                    }
                    if (pkBuffer.SkillType == 2 || pkBuffer.SkillType == 3)
                    {
                        m_pkMain.m_kFightStatiticsData.AddRecoveryHp(pkRecoveryUnit, (int)tHp);
                    }


                    UpdateAddHp((int)tHp);
                }
            }
        }

        /// <summary>
        /// Heals Data times max HP per due buffer.
        /// </summary>
        public void BackMaxHpPercent(BeTeamFlag teamFlag)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.BackMaxHpPercent)
                {
                    if (!CheckNeedDoBufferAction(pkBuffer, teamFlag))
                    {
                        continue;
                    }

                    float tHp = pkBuffer.Data * MaxHp;

                    BeUnit pkRecoveryUnit = this;
                    if (pkBuffer.SkillUnit != null)
                    {
                        pkRecoveryUnit = pkBuffer.SkillUnit;
                    }
                    if (pkBuffer.SkillType == 2 || pkBuffer.SkillType == 3)
                    {
                        m_pkMain.m_kFightStatiticsData.AddRecoveryHp(pkRecoveryUnit, (int)tHp);
                    }


                    UpdateAddHp((int)tHp);
                }
            }
        }

        /// <summary>
        /// Counter-attack coefficients add up in Fanji. The local damage value is multiplied by
        /// each matching buffer's Data before being recorded, so two buffers of 0.2 and 0.5 on 100
        /// damage record 20 and then 10.
        /// </summary>
        public void UpdateFanjiShangHai(ref float Fanji, float damage)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.ShangHaiFanJi)
                {
                    Fanji += pkBuffer.Data;//增加反击系数
                    damage *= pkBuffer.Data;
                    if (pkBuffer.SkillUnit != null || pkBuffer.SkillType == 2)
                    {
                        m_pkMain.m_kFightStatiticsData.AddSkillDamamge(pkBuffer.SkillUnit, (int)damage);
                    }
                }
            }
        }

        // buffer子类;
        //*****************************************************
        //*****************************************************
        public void TransformToEnemy(ref float Damage)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.TransformDamgeToEnemy)
                {
                    m_pkMain.TransDamageToTarget(ref Damage, Camp, pkBuffer.Data);
                    if (pkBuffer.SkillUnit != null || pkBuffer.SkillType == 2)
                    {
                        m_pkMain.m_kFightStatiticsData.AddSkillDamamge(pkBuffer.SkillUnit, (int)Damage);
                    }
                }
            }
        }

        /// <summary>
        /// The first MaxDamageBuffer sets the cap and returns true; false leaves maxDamage
        /// untouched.
        /// </summary>
        public bool UpdateMaxDamage(ref float maxDamage)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.MaxDamageBuffer)
                {
                    maxDamage = pkBuffer.Data;
                    return true;
                }
            }
            return false;
        }

        //*****************************************************
        //*****************************************************
        public void UpdateDamageAddByTeamDamageAdd(ref float DamageAdd, BeTeamFlag flag)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.TeamDamageAdd) && ((int)flag == (int)(pkBuffer.UserData - 1)))
                {
                    DamageAdd += pkBuffer.Data;
                }
            }
        }

        /// <summary>
        /// Series and branch variants compare UserData with the value directly, without an offset.
        /// </summary>
        public void UpdateDamageAddBySeriDamageAdd(ref float DamageAdd, int seri)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.SeriDamageAdd) && (seri == (int)pkBuffer.UserData))
                {
                    DamageAdd += pkBuffer.Data;
                }
            }
        }

        public void UpdateDamageAddByBranchDamageAdd(ref float DamageAdd, int BranchType)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.BranchDamageAdd) && (BranchType == (int)pkBuffer.UserData))
                {
                    DamageAdd += pkBuffer.Data;
                }
            }
        }

        /// <summary>
        /// Same flag-plus-one encoding as the team damage bonus.
        /// </summary>
        public void UpdateDamageSubByTeamDamageSub(ref float DamageSub, BeTeamFlag flag)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.TeamDamageSub) && ((int)flag == (int)(pkBuffer.UserData - 1)))
                {
                    DamageSub += pkBuffer.Data;
                }
            }
        }

        public void UpdateDamageSubBySeriDamageSub(ref float DamageSub, int seri)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.SeriDamageSub) && (seri == (int)pkBuffer.UserData))
                {
                    DamageSub += pkBuffer.Data;
                }
            }
        }

        public void UpdateDamageSubByBranchDamageSub(ref float DamageSub, int BranchType)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.BranchDamageSub) && (BranchType == (int)pkBuffer.UserData))
                {
                    DamageSub += pkBuffer.Data;
                }
            }
        }

        /// <summary>
        /// Each AddHpNum buffer applies once. StartNum 0 lets it through and is then raised, so
        /// later calls skip it. The amount raises max HP and the team total and is then healed.
        /// Example: Data 50 on max 100 gives max 150 and a heal of 50.
        /// </summary>
        public void UpdateHpAddNum(BeTeamFlag teamFlag)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.AddHpNum)
                {
                    //每回合根据规则检查Buffer是否生效
                    if(pkBuffer.StartNum!=0)
                    {
                        continue;
                    }
                    pkBuffer.StartNum += 1;
                    float tHp = pkBuffer.Data;
                   
                    m_iMaxHp += (int)tHp;

                    TeamInfo.MaxHp += (int)tHp;

                    BeUnit pkRecoveryUnit = this;
                    if (pkBuffer.SkillUnit != null)
                    {
                        pkRecoveryUnit = pkBuffer.SkillUnit;
                    }

                    if (pkBuffer.SkillType == 2 || pkBuffer.SkillType == 3)
                    {
                        m_pkMain.m_kFightStatiticsData.AddRecoveryHp(pkRecoveryUnit, (int)tHp);
                    }

                    UpdateAddHp((int)tHp);
                }
            }
        }

        /// <summary>
        /// The amount is computed from max HP before it grows. Example: max 200 and Data 0.1 add
        /// 20, making max 220, and then heal 20.
        /// </summary>
        public void UpdateHpAddByMaxHpPercent(BeTeamFlag teamFlag)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.AddHpByMaxHpPercent)
                {                 
                    //每回合根据规则检查Buffer是否生效
                    if (pkBuffer.StartNum != 0)
                    {
                        continue;
                    }
                    pkBuffer.StartNum += 1;

                    float tHp = pkBuffer.Data * MaxHp;
                   
                     m_iMaxHp += (int)tHp;

                     TeamInfo.MaxHp += (int)tHp;

                     BeUnit pkRecoveryUnit = this;
                     if (pkBuffer.SkillUnit != null)
                     {
                         pkRecoveryUnit = pkBuffer.SkillUnit;
                     }

                     if (pkBuffer.SkillType == 2 || pkBuffer.SkillType == 3)
                     {
                         m_pkMain.m_kFightStatiticsData.AddRecoveryHp(pkRecoveryUnit, (int)tHp);
                     }


                    UpdateAddHp((int)tHp);
                }
            }
        }
        // 防御

        public void UpdateDefenseNumByBuffer(ref float defense)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.DefenseNum)
                {
                    defense += pkBuffer.Data;
                }
            }
        }

        public void UpdateDefensePercentByBuffer(ref float defsenCoef)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.DefensePercent)
                {
                    defsenCoef += pkBuffer.Data;
                }
            }
        }

        public void UpdateAttackByBuffer(ref float Attack)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
                if (pkBuffer != null && pkBuffer.Buffer_Type == BeBufferType.Attack)
                {
                    Attack += pkBuffer.Data;
                }
            }
        }
		public void UpdateAttackCoef(ref float attackCoef)
		{
			for (int i = 0; i < m_akNewBufferList.Count; i++)
			{
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
				if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.AttackCoef))
				{
                    attackCoef += pkBuffer.Data;
				}
			}
		}

		public void UpdateAttackCoefByLR(ref float LongRangeAttackCoef)
		{
			for (int i = 0; i < m_akNewBufferList.Count; i++)
			{
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
				if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.XiRaoAttackCoef))
				{
                    LongRangeAttackCoef += pkBuffer.Data;
				}
			}
		}

		public void UpdateSeriesSkillAttackCoef(ref float attackCoef)
		{
			for (int i = 0; i < m_akNewBufferList.Count; i++)
			{
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
				if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.SeriesSkillAttackCoef))
				{
                    attackCoef += pkBuffer.Data;
				}
			}
		}

		public void UpdateDefAttackCoef(ref float defAttackCoef)
		{
			for (int i = 0; i < m_akNewBufferList.Count; i++)
			{
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
				if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.DefAttackCoef))
				{
                    defAttackCoef += pkBuffer.Data;
				}
			}
		}

		public void UpdateFangYuJianMian(ref float FangYuJianMian)
		{
			for (int i = 0; i < m_akNewBufferList.Count; i++)
			{
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
				if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.IgnorFangyuJianMian))
				{
					FangYuJianMian += pkBuffer.Data;
				}
			}
		}

		/// <summary>
		/// Each TransDamage buffer names, in UserData, a team index 0 to 2 of this unit's own camp
		/// that takes a Data share of the damage. Out-of-range indexes and teams with nobody alive
		/// (IsNoDeath false) are skipped.
		/// </summary>
		public void DoDamageTrans(ref float Damage)
		{
			for (int i = 0; i < m_akNewBufferList.Count; i++)
			{
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
				if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.TransDamage))
				{
					BeTeam[] campTeamArray = null;
					if (this.Camp == BeTeamCamp.TeamCamp_My)
					{
						campTeamArray = m_pkMain.m_akCampMy;
					}
					else if (this.Camp == BeTeamCamp.TeamCamp_Enemy)
					{
						campTeamArray = m_pkMain.m_akCampEnemy;
					}
                    int flags = (int)pkBuffer.UserData;
					if (campTeamArray == null || flags < 0 || flags >= 3)
					{
						continue;
					}

					if (!campTeamArray[flags].IsNoDeath)
					{
						continue;
					}                   
                   
					campTeamArray[flags].DoChengShouShang(ref Damage, pkBuffer.Data);
				}
			}
		}

		/// <summary>
		/// The first FixedTarget buffer decides the target type, stored as a number in Data.
		/// </summary>
		public bool CheckHasFixedFireTarget(ref BeTargetType target)
		{
			for (int i = 0; i < m_akNewBufferList.Count; i++)
			{
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
				if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.FixedTarget))
				{
					target = (BeTargetType)(int)pkBuffer.Data;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The first ProjectileTarget buffer decides the projectile target type.
		/// </summary>
		public bool CheckHasProjectileBuffer(ref BeTargetType target)
		{
			for (int i = 0; i < m_akNewBufferList.Count; i++)
			{
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
				if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.ProjectileTarget))
				{
					target = (BeTargetType)(int)pkBuffer.Data;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The effect checks below return the Desc of the first matching buffer as the effect to
		/// play.
		/// </summary>
		public bool CheckHaveHuYueEffect(ref string effect)
		{
			for (int i = 0; i < m_akNewBufferList.Count; i++)
			{
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
				if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.HuYueZhanEffect))
				{
					effect = pkBuffer.Desc;
					return true;
				}
			}

			return false;
		}

		public bool CheckHaveThreeColArrowEffect(ref string effect)
		{
			for (int i = 0; i < m_akNewBufferList.Count; i++)
			{
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
				if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.ThreeColArrowEffect))
				{
					effect = pkBuffer.Desc;
					return true;
				}
			}

			return false;
		}

		public bool CheckHaveChangQuEffect(ref string effect)
		{
			for (int i = 0; i < m_akNewBufferList.Count; i++)
			{
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
				if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.ChangQuEffect))
				{
					effect = pkBuffer.Desc;
					return true;
				}
			}

			return false;
		}

		public bool CheckHaveYaoZhanEffect(ref string effect)
		{
			for (int i = 0; i < m_akNewBufferList.Count; i++)
			{
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
				if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.YaoZhanEffect))
				{
					effect = pkBuffer.Desc;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Every DamageAdd buffer stacks into DamageAdd.
		/// </summary>
		public void UpdateDamageAdd(ref float DamageAdd)
		{
			for (int i = 0; i < m_akNewBufferList.Count; i++)
			{
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
				if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.DamageAdd))
				{
                    DamageAdd += pkBuffer.Data;
                }
			}

		}

		public void UpdateDamageSub(ref float DamageSub)
		{
			for (int i = 0; i < m_akNewBufferList.Count; i++)
			{
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
				if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.DamageSub))
				{
                    DamageSub += pkBuffer.Data;
                }
			}
		}

		/// <summary>
		/// Each parry buffer rolls against Data. A success sets sucPar and zeroes the defense
		/// reduction; a failure never resets sucPar, so an earlier success stays.
		/// </summary>
		public void DamageForOtherFlagParryPercent(ref float FangYuJianMian,ref bool sucPar)
		{
			for (int i = 0; i < m_akNewBufferList.Count; i++)
			{
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
				if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.DamageParryPercent))
				{
					float t = m_pkMain.RandRange(0f, 1f);
                    if (t <= pkBuffer.Data)
					{
						sucPar = true;
						FangYuJianMian = 0f;
					}
				}
			}
		}
		/// <summary>
		/// Same roll as the other parry check, without touching any reduction.
		/// </summary>
		public void DamageInitiativeParryPercent(ref bool sucPar)
		{
			for (int i = 0; i < m_akNewBufferList.Count; i++)
			{
                BeNewBuffer pkBuffer = m_akNewBufferList[i];
				if ((pkBuffer != null) && (pkBuffer.Buffer_Type == BeBufferType.DamageInitiativeParryPercent))
				{
					float t = m_pkMain.RandRange(0f, 1f);
                    if (t <= pkBuffer.Data)
					{
						sucPar = true;
					}
				}
			}
		}

        /// <summary>
        /// Maps the three team flags to attack priorities; any other flag gets Attack_None.
        /// </summary>
        BeAttackPriority GetAttackPrioty()
        {
            if (TeamFlags == BeTeamFlag.TeamFlag_1)
            {
                return BeAttackPriority.Attack_BuZhan;
            }
            else if (TeamFlags == BeTeamFlag.TeamFlag_2)
            {
                return BeAttackPriority.Attack_YuanShe;
            }
            else if (TeamFlags == BeTeamFlag.TeamFlag_3)
            {
                return BeAttackPriority.Attack_Qi;
            }
            return BeAttackPriority.Attack_None;
        }

        /// <summary>
        /// Removes every buffer flagged EffectDelete, with an index-aware loop.
        /// </summary>
        public void EffctDeleteBuffer()
        {
            int iNum = 0;
            while (iNum < m_akNewBufferList.Count)
            {
                BeNewBuffer kBuffe = m_akNewBufferList[iNum];
                if (kBuffe.EffectDelete)
                {
                    m_akNewBufferList.RemoveAt(iNum);
                }
                else
                {
                    ++iNum;
                }
            }
        }

        /// <summary>
        /// Builds a buffer's value from the adder's stats: attack scaled by its attack-coefficient
        /// buffers plus flat attack buffers, defense handled the same way, then max HP, level and
        /// strength level, each times its coefficient, plus a constant. Example: AttackCoef 0.5,
        /// attack 100, +0.2 coefficient and +10 flat gives 130*0.5 = 65, and a ConstCoef of 5 makes
        /// 70.
        /// </summary>
        private float UpdateBufferData(BeNewBuffer pkBuffer, BeUnit addUnit)
        {
            if (pkBuffer == null || addUnit == null)
            {
                return 0;
            }
            float data = 0;
            if (pkBuffer.AttackCoef != 0)
            {
                float AttackCoef= 1;
                addUnit.UpdateAttackCoef(ref AttackCoef);
                float Attack = addUnit.Attack * AttackCoef;
                addUnit.UpdateAttackByBuffer(ref  Attack);

                data += Attack * pkBuffer.AttackCoef;
            }
            if (pkBuffer.DefCoef != 0)
            {
                float DefsenceCoef = 1;
                addUnit.UpdateDefensePercentByBuffer(ref DefsenceCoef);
                float Defense = addUnit.Defense*DefsenceCoef;
                addUnit.UpdateDefenseNumByBuffer(ref Defense);

                data += Defense * pkBuffer.DefCoef;
            }
            if (pkBuffer.MaxHpCoef != 0)
            {
                data += pkBuffer.MaxHpCoef * addUnit.MaxHp;
            }
            if (pkBuffer.LevelCoef!=0)
            {
                data += pkBuffer.LevelCoef * addUnit.Level;
            }
            if (pkBuffer.StrLevelCoef != 0)
            {
                data += pkBuffer.StrLevelCoef * addUnit.StrengthLv;
            }

            data += pkBuffer.ConstCoef;
            return data;
        }

        //*****************************************************
        //*****************************************************
        private bool CheckNeedDoBufferAction(BeNewBuffer pkBuffer, BeTeamFlag teamFlag)
        {
            if (this.States == BeUnitState.US_DEATH || this.States == BeUnitState.US_REMOVE)
            {
                return false;
            }
            bool sucess = false;
            int iCurNum ;
            if (m_eTeamFlag == BeTeamFlag.TeamFlag_1)
            {
                iCurNum= m_pkMain.BuBingRoundNum;
            }
            else if (m_eTeamFlag == BeTeamFlag.TeamFlag_2)
            {
                iCurNum =m_pkMain.BowManRoundNum;
            }
            else
            {
                iCurNum = m_pkMain.CavalryRoundNum;
            }
            if(pkBuffer.StartNum==iCurNum){
                if (!pkBuffer.FirstUpdate)
                {
                    pkBuffer.FirstUpdate = true;
                    sucess = true;
                }
            }
            else if(pkBuffer.MaxCycleNum!=0){
                if (teamFlag == this.TeamFlags)
                {
                    sucess = true;
                }
            }
            pkBuffer.StartNum -= 1;
            return sucess;
        }

        /// <summary>
        /// Per-round buffer pass in a fixed order. Cleanses run first so removed buffers no longer
        /// act, then flat heals, then the four damage kinds unless a strategy-damage shield is
        /// consumed (one shield blocks all four for this call), and last the max-HP growth buffers.
        /// </summary>
        public void UpdateBufferState(BeTeamFlag teamFlag)
        {
            //消除可能引起死亡的Buffer
            DoCleanGainBuffer();
            DoCleanUnGainBuffer();

            BackHpAbs(teamFlag);

            if (ResistStrategyDamageOnce())//除去回复Buff，都要检查并消除可能引起死亡Buffer
            {
                DamageAbsBuffer(teamFlag);
                DamgeByCurHpPercent(teamFlag);
                DamgeByMaxHpPercent(teamFlag);
                DamgeByLostHpPercent(teamFlag);
            }
            UpdateHpAddByMaxHpPercent(teamFlag);
            UpdateHpAddNum(teamFlag);
        }

        /// <summary>
        /// Creates a buffer from config, fills it from the adder's stats if needed, records the
        /// skill type and adder, and stamps it with the round counter of this unit's branch. A unit
        /// whose flag is none of the three only gets a log line and keeps no buffer.
        /// </summary>
        public void AddBuffer(int iBufferId, BeUnit addUnit, int skill_type)
        {
            BeNewBuffer pkNewBuffer = new BeNewBuffer();
            if (pkNewBuffer.FillData(iBufferId))
            {
                if (pkNewBuffer.UseEffectData)
                {
                    if (addUnit != null)
                    {
                        float tData = UpdateBufferData(pkNewBuffer, addUnit);
                        pkNewBuffer.Data = tData;
                    }
                }
                pkNewBuffer.SkillType = skill_type;
                pkNewBuffer.SkillUnit=addUnit;
                BeAttackPriority kPriority = GetAttackPrioty();
                if (m_eTeamFlag == BeTeamFlag.TeamFlag_1)
                {
                    pkNewBuffer.SetStartData(m_pkMain.BuBingRoundNum, kPriority);
                    m_akNewBufferList.Add(pkNewBuffer);
                }
                else if (m_eTeamFlag == BeTeamFlag.TeamFlag_2)
                {
                    pkNewBuffer.SetStartData(m_pkMain.BowManRoundNum, kPriority);
                    m_akNewBufferList.Add(pkNewBuffer);
                }
                else if (m_eTeamFlag == BeTeamFlag.TeamFlag_3)
                {
                    pkNewBuffer.SetStartData(m_pkMain.CavalryRoundNum, kPriority);
                    m_akNewBufferList.Add(pkNewBuffer);
                }
                else
                {
                    Logger.Log("单位：{0} 类型编号不正确", addUnit.ID);
                }
            }
        }

        /// <summary>
        /// Adds an already built buffer. Skill type and skill unit stay as they were, and any flag
        /// other than 1 or 2 uses the cavalry round counter.
        /// </summary>
        public void AddBuffer(BeNewBuffer pkBuffer,BeUnit addUnit)
        {
            if (pkBuffer != null)
            {
                if (pkBuffer.UseEffectData)
                {
                    if (addUnit != null)
                    {
                        float tData = UpdateBufferData(pkBuffer, addUnit);
                        pkBuffer.Data = tData;
                    }
                }

                BeAttackPriority kPriority = GetAttackPrioty();
                if (m_eTeamFlag == BeTeamFlag.TeamFlag_1)
                {
                    pkBuffer.SetStartData(m_pkMain.BuBingRoundNum, kPriority);
                    m_akNewBufferList.Add(pkBuffer);
                }
                else if (m_eTeamFlag == BeTeamFlag.TeamFlag_2)
                {
                    pkBuffer.SetStartData(m_pkMain.BowManRoundNum, kPriority);
                    m_akNewBufferList.Add(pkBuffer);
                }
                else
                {
                    pkBuffer.SetStartData(m_pkMain.CavalryRoundNum, kPriority);
                    m_akNewBufferList.Add(pkBuffer);
                }
            }
        }

        /// <summary>
        /// Removes only the first buffer with that id.
        /// </summary>
        public void RemoveBuffer(int iBufferId)
        {
            for (int i = 0; i < m_akNewBufferList.Count; i++)
            {
                if (m_akNewBufferList[i].ID == iBufferId)
                {
                    m_akNewBufferList.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// AddBuffer for each id in order; a failing id is skipped by AddBuffer itself.
        /// </summary>
        public void AddBufferList(int[] bufferList, BeUnit pkUnit, int skill_type)
        {
            for (int i = 0; i < bufferList.Length; i++)
            {
                AddBuffer(bufferList[i], pkUnit, skill_type);
            }
        }

        /// <summary>
        /// Collects strategy buffers into the caller's list without removing them here.
        /// </summary>
        public void GetCelvBufferList(List<BeNewBuffer> bufferList)
        {
            for (int i = 0; i < m_akNewBufferList.Count;i++ )
            {
                BeNewBuffer pkNewBuffer = m_akNewBufferList[i];
                if (pkNewBuffer != null && pkNewBuffer.IsCeLveBuffer)
                {
                    bufferList.Add(pkNewBuffer);
                }
            }
        }




        /// <summary>
        /// Schedules the stand animation for 3 less than the given time. Example: 10 waits 7.
        /// </summary>
        public void RegisterToStandTrigger(int iTime)
        {
            m_pkMain.RegisterTrigger(ToStand(iTime - 3));
        }
        IEnumerator ToStand(int iTime) 
        {
            yield return new BeWaitForTime(iTime);
            SetAnimationChange(DataManage.PlayerAnimatorChange.Stand);
        }

        /// <summary>
        /// After the wait the state becomes US_REMOVE, which CheckIsDeath and
        /// CheckNeedDoBufferAction treat as gone.
        /// </summary>
        public void RegisterDeath(int iTime) 
        {
           m_pkMain.RegisterTrigger( DeathTrig(iTime));
        }

        IEnumerator DeathTrig(int iTime) 
        {
            yield return new BeWaitForTime(iTime);
           m_eState = BeUnitState.US_REMOVE;
        }

        /// <summary>
        /// time1 is the delay before the effect; time2 is passed to AddAttach as the effect's
        /// duration.
        /// </summary>
        public void RegisterAttach(string effect, AttachType type, int time1, float time2) 
        {
           m_pkMain.RegisterTrigger(AttachTrig(effect, type, time1, time2));
        }
        IEnumerator AttachTrig(string effect, AttachType type, int time1, float time2)
        {
            yield return new BeWaitForTime(time1);
            BeAttach pkAttach = AddAttach(effect, type, time2);
        }

        /// <summary>
        /// Each resume moves at most 1.0 toward the target. Units of My camp stop once X reaches or
        /// passes the target going up, and Enemy units going down. Units in neither camp never meet
        /// either test and keep moving.
        /// </summary>
        IEnumerator MoveToTarget(float kTargetPosX, float kTargetPosY, float kTargetPosZ)
        {
            float kMovespeed = 1.0f;
            while (true)
            {
                float x = 0.0f;
                float y = 0.0f;
                float z = 0.0f;

                RaceUtility.MoveTowards(this.PosX, this.PosY, this.PosZ, kTargetPosX, kTargetPosY, kTargetPosZ, kMovespeed, ref x, ref y, ref z);
                SetPos(x, y, z);


                if (this.Camp == BeTeamCamp.TeamCamp_My)
                {
                    if (this.PosX >= kTargetPosX)
                    {
                        SetAnimationChange(DataManage.PlayerAnimatorChange.Stand );
                        break;
                    }
                }
                else if (this.Camp == BeTeamCamp.TeamCamp_Enemy)
                {
                    if (this.PosX <= kTargetPosX)
                    {
                        SetAnimationChange(DataManage.PlayerAnimatorChange.Stand);
                        break;
                    }
                }

                // Hands control back to the trigger system until the next resume.
                yield return true;
            }
        }
    }

}
