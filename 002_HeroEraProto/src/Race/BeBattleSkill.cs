
/*
 * Team-wide battle skills that apply buffers to the teams of one camp. Each skill is set up once
 * with Init, whose buffer arrays give a buffer id in element 0 and an add mode in element 1.
 * DoAction is then called repeatedly: it first strips the buffers its previous call applied and
 * then reapplies them from the current open state and target type. The GetNext methods only report
 * the value a caller would switch to; SetOpenState or SetTargetType must be called to apply it
 * before the next DoAction.
 */
namespace Race
{
    public abstract class BeBattleSkill
    {
        /// <summary>
        /// Set by Init: true for the support and LiGun skills and false for the fire skill, and
        /// exposed through IsOpenState.
        /// </summary>
        protected bool m_bIsOpenState;
        protected BeOpenState m_eOpenState;
        protected BeTargetType m_eTargetType;

        public void SetOpenState(BeOpenState openState)
        {
            m_eOpenState = openState;
        }

        public void SetTargetType(BeTargetType TargetType)
        {
            m_eTargetType = TargetType;
        }

        public abstract void DoAction(BeMain pkMain);

        public bool IsOpenState
        {
            get
            {
                return m_bIsOpenState;
            }
        }

        public BeOpenState OpenState
        {
            get
            {
                return m_eOpenState;
            }
        }

        public BeTargetType TargetType
        {
            get
            {
                return m_eTargetType;
            }
        }

        public abstract BeOpenState GetNextOpenState();

        public abstract BeTargetType GetNextTargetType();

        public abstract BeBattleSkillType GetSkillType();

        private string m_kIcon = string.Empty;

        public string Icon
        {
            get
            {
                return m_kIcon;
            }
            set
            {
                m_kIcon = value;
            }
        }

        private string m_kDescriptor = string.Empty;

        public string Descriptor
        {
            get
            {
                return m_kDescriptor;
            }
            set
            {
                m_kDescriptor = value;
            }
        }

        private string m_kName = string.Empty;

        public string Name
        {
            get
            {
                return m_kName;
            }
            set
            {
                m_kName = value;
            }
        }

        private int m_ID;

        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }
    }

    public class SurpportBattleSkill : BeBattleSkill
    {
        public SurpportBattleSkill()
        {
        }

        /// <summary>
        /// Built once in Init and reused for every application; its ID is what DoAction passes when
        /// removing it again.
        /// </summary>
        BeNewBuffer m_pkBuffer;
        BeTeamCamp m_eCamp;
        /// <summary>
        /// Teams buffed by the last DoAction, remembered so the next call removes the buffer from
        /// exactly those teams.
        /// </summary>
        BeTeam m_kTargetTeam1;
        BeTeam m_kTargetTeam2;
        int m_addmodel;

        /// <summary>
        /// Returns false when the array has fewer than two elements or the buffer id cannot be
        /// filled; for example { 5, 1 } uses 5 as the buffer id and 1 as the add mode.
        /// </summary>
        public bool Init(BeTeamCamp camp, int[] iBufferID)
        {
            if (iBufferID.Length < 2)
            {
                return false;
            }

            m_pkBuffer = new BeNewBuffer();
            m_pkBuffer.SkillType = 1;
            bool brt = m_pkBuffer.FillData(iBufferID[0]);
            if (!brt)
            {
                return false;
            }

            m_addmodel = iBufferID[1];
            m_eCamp = camp;
            m_kTargetTeam1 = null;
            m_kTargetTeam2 = null;
            m_eTargetType = BeTargetType.None;
            m_bIsOpenState = true;
            return true;
        }

        public override void DoAction(BeMain pkMain)
        {
            // Removal comes first and runs in every state, so setting Close and calling DoAction
            // clears the buffs that are up.
            if (m_kTargetTeam1 != null)
            {
                m_kTargetTeam1.RemoveBufferforTeam(m_pkBuffer.ID);
                m_kTargetTeam1 = null;
            }

            if (m_kTargetTeam2 != null)
            {
                m_kTargetTeam2.RemoveBufferforTeam(m_pkBuffer.ID);
                m_kTargetTeam2 = null;
            }

            if (m_eOpenState == BeOpenState.Close)
            {
                return;
            }

            // A camp other than My or Enemy leaves akTeam null, and the call ends after removing
            // the old buffers.
            BeTeam[] akTeam = null;
            if (m_eCamp == BeTeamCamp.TeamCamp_My)
            {
                akTeam = pkMain.m_akCampMy;
            }
            else if (m_eCamp == BeTeamCamp.TeamCamp_Enemy)
            {
                akTeam = pkMain.m_akCampEnemy;
            }

            if (akTeam == null)
            {
                return;
            }

            // Team 0 must be alive for teams 1 and 2 to be buffed; if it has fallen, the old buffs
            // stay removed and nothing new is applied.
            if (!akTeam[0].IsNoDeath)
            {
                return;
            }

            // Stored before the buffers are applied, so the next call removes from these two
            // teams.
            m_kTargetTeam1 = akTeam[1];
            m_kTargetTeam2 = akTeam[2];

            // The effect plays on team 1 only, with the second argument true when the skill
            // belongs to the enemy camp.
            m_kTargetTeam1.PlayEffectInCenterPos("skill_1001_1", m_eCamp == BeTeamCamp.TeamCamp_Enemy);

            if (m_kTargetTeam1 != null && m_pkBuffer != null)
            {
                m_kTargetTeam1.AddBufferforTeamSeri(m_pkBuffer, null,m_addmodel);
            }
            if (m_kTargetTeam2 != null && m_pkBuffer != null)
            {
                m_kTargetTeam2.AddBufferforTeamSeri(m_pkBuffer, null,m_addmodel);
            }
            
        }

        /// <summary>
        /// Toggles: Open leads to Close, and any other state, None included, leads to Open.
        /// </summary>
        public override BeOpenState GetNextOpenState()
        {
            if (m_eOpenState == BeOpenState.Open)
            {
                return BeOpenState.Close;
            }

            return BeOpenState.Open;
        }

        public override BeTargetType GetNextTargetType()
        {
            // Reports Close whatever the current target type is.
            return BeTargetType.Close;
        }

        public override BeBattleSkillType GetSkillType()
        {
            return BeBattleSkillType.Surpport;
        }
    }

    public class LiGunBattleSkill : BeBattleSkill
    {
        public LiGunBattleSkill()
        {
        }

        /// <summary>
        /// Two buffers applied together to team 0, each with the add mode taken from element 1 of
        /// its own array.
        /// </summary>
        BeNewBuffer m_pkBuffer1;
        BeNewBuffer m_pkBuffer2;
        BeTeamCamp m_eCamp;
        BeTeam m_kTargetTeam;
        int m_addmode1;
        int m_addmode2;

        /// <summary>
        /// Both arrays need at least two elements and both buffer ids must fill; the first failure
        /// returns false.
        /// </summary>
        public bool Init(BeTeamCamp camp, int[] iBufferID1, int[] iBufferID2)
        {
            if (iBufferID1.Length < 2 || iBufferID2.Length < 2)
            {
                return false;
            }
            m_pkBuffer1 = new BeNewBuffer();
            m_pkBuffer1.SkillType = 1;
            bool brt = m_pkBuffer1.FillData(iBufferID1[0]);
            if (!brt)
            {
                return false;
            }
            m_pkBuffer2 = new BeNewBuffer();
            m_pkBuffer2.SkillType = 1;
            brt = m_pkBuffer2.FillData(iBufferID2[0]);
            if (!brt)
            {
                return false;
            }

            m_addmode1 = iBufferID1[1];
			m_addmode2 = iBufferID2[1];
            m_eCamp = camp;
            m_kTargetTeam = null;
            m_bIsOpenState = true;
            return true;
        }

        public override void DoAction(BeMain pkMain)
        {
            if (m_kTargetTeam != null)
            {
                m_kTargetTeam.RemoveBufferforTeam(m_pkBuffer1.ID);
                m_kTargetTeam.RemoveBufferforTeam(m_pkBuffer2.ID);
                m_kTargetTeam = null;
            }

            BeTeam[] akTeam = null;
            if (m_eCamp == BeTeamCamp.TeamCamp_My)
            {
                akTeam = pkMain.m_akCampMy;
            }
            else if (m_eCamp == BeTeamCamp.TeamCamp_Enemy)
            {
                akTeam = pkMain.m_akCampEnemy;
            }

            if (akTeam == null)
            {
                return;
            }

            // Team 0 is stored before the alive check, so when it is dead nothing is applied, yet
            // the next call still removes from it.
            m_kTargetTeam = akTeam[0];
            if (!m_kTargetTeam.IsNoDeath)
            {
                return;
            }

            // Unlike the support skill, a closed LiGun still reaches this point after removal but
            // applies nothing.
            if (m_eOpenState == BeOpenState.Open)
            {
                m_kTargetTeam.AddBufferforTeamSeri(m_pkBuffer1, null,m_addmode1);
                m_kTargetTeam.AddBufferforTeamSeri(m_pkBuffer2, null,m_addmode2);
            }
        }

        public override BeOpenState GetNextOpenState()
        {
            if (m_eOpenState == BeOpenState.Open)
            {
                return BeOpenState.Close;
            }

            return BeOpenState.Open;
        }

        public override BeTargetType GetNextTargetType()
        {
            // Reports None whatever the current target type is.
            return BeTargetType.None;
        }

        public override BeBattleSkillType GetSkillType()
        {
            return BeBattleSkillType.LiGun;
        }

    }


    public class FixFireBattleSkill : BeBattleSkill
    {
        public FixFireBattleSkill()
        {
        }

        BeNewBuffer m_pkBuffer1;
        BeNewBuffer m_pkBuffer2;
        BeTeamCamp m_eCamp;
        BeTeam m_kTargetTeam;
        int m_addmode1;
        int m_addmode2;
         
        public bool Init(BeTeamCamp camp, int[] iBufferId1, int[] iBufferId2)
        {
            if (iBufferId1.Length < 2 || iBufferId2.Length < 2)
            {
                return false;
            }
            m_pkBuffer1 = new BeNewBuffer();
            m_pkBuffer1.SkillType = 1;
            bool brt = m_pkBuffer1.FillData(iBufferId1[0]);
            if (!brt)
            {
                return false;
            }
            m_pkBuffer2 = new BeNewBuffer();
            m_pkBuffer2.SkillType = 1;
            brt = m_pkBuffer2.FillData(iBufferId2[0]);
            if (!brt)
            {
                return false;
            }
			m_addmode1 = iBufferId1 [1];
			m_addmode2 = iBufferId2 [1];
            m_eCamp = camp;
            m_kTargetTeam = null;
            // Starts with IsOpenState false; DoAction here never reads the open state and applies
            // the buffers on every call.
            m_bIsOpenState = false;
            return true;
        }

        public override void DoAction(BeMain pkMain)
        {
            if (m_kTargetTeam != null)
            {
                m_kTargetTeam.RemoveBufferforTeam(m_pkBuffer1.ID);
                m_kTargetTeam.RemoveBufferforTeam(m_pkBuffer2.ID);
                m_kTargetTeam = null;
            }
            BeTeam[] akTeam = null;
            if (m_eCamp == BeTeamCamp.TeamCamp_My)
            {
                akTeam = pkMain.m_akCampMy;
            }
            else if (m_eCamp == BeTeamCamp.TeamCamp_Enemy)
            {
                akTeam = pkMain.m_akCampEnemy;
            }

            if (akTeam == null)
            {
                return;
            }

            // Always team 1 of the camp.
            m_kTargetTeam = akTeam[1];
            if (!m_kTargetTeam.IsNoDeath)
            {
                return;
            }
                
            // The current target type is written into the first buffer as an int on each call, so
            // a SetTargetType before DoAction changes what that buffer carries.
            m_pkBuffer1.Data = (int)m_eTargetType;
            m_kTargetTeam.AddBufferforTeamSeri(m_pkBuffer1, null, m_addmode1);
            m_kTargetTeam.AddBufferforTeamSeri(m_pkBuffer2, null, m_addmode2);
        }

        public override BeOpenState  GetNextOpenState()
        {
            // This skill has no open or close cycle.
            return BeOpenState.None;      
        }

        public override BeTargetType GetNextTargetType()
        {
            // Cycles YuanShe, QiBing, Bu and back to YuanShe; any other value, None included,
            // starts the cycle at YuanShe.
            if (m_eTargetType == BeTargetType.YuanShe)
            {
                return BeTargetType.QiBing;
            }
            else if (m_eTargetType == BeTargetType.QiBing)
            {
                return BeTargetType.Bu;
            }
            else
            {
                return BeTargetType.YuanShe;
            }
        }

        public override BeBattleSkillType GetSkillType()
        {
            return BeBattleSkillType.FixFire;
        }

    }
}
