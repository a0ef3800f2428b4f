/*
 * Toggling skill that keeps one of two buffs on its camp's second team (index 1). Init loads both
 * from [buffer id, add mode] pairs, and DoAction clears whatever the last call applied. It then
 * adds the first buff when the state is Open and the second for any other state. GetNextOpenState
 * alternates between Open and Close.
 */
namespace Race
{
    // -------------------第四个技能：分化语咒---------------------------------
    public class SunderBattleSkill : BeBattleSkill
    {
        private BeNewBuffer m_pkBuffer1;
        private BeNewBuffer m_pkBuffer2;
        private BeTeamCamp m_eCamp;
        private BeTeam m_kTargetTeam;
        private int m_addmodel1;
        private int m_addmodel2;

        public SunderBattleSkill() { }
        /// <summary>
        /// Arrays shorter than two or a failed FillData return false, and a null array throws.
        /// Success marks the skill as having an open state.
        /// </summary>
        public bool Init(BeTeamCamp camp, int[] iBufferId1, int[] iBufferId2)
        {
            if (iBufferId1.Length < 2 || iBufferId2.Length < 2)
                return false;

            m_pkBuffer1 = new BeNewBuffer();
            m_pkBuffer1.SkillType = 1;
            bool bRet = m_pkBuffer1.FillData(iBufferId1[0]);
            if (!bRet)
                return false;

            m_pkBuffer2 = new BeNewBuffer();
            m_pkBuffer2.SkillType = 1;
            bRet = m_pkBuffer2.FillData(iBufferId2[0]);
            if (!bRet)
                return false;

            m_addmodel1 = iBufferId1[1];
            m_addmodel2 = iBufferId2[1];

            m_eCamp = camp;

            m_kTargetTeam = null;

            m_bIsOpenState = true;

            return true;
        }

        public override void DoAction(BeMain pkMain)
        {
            // Clearing by ID before reapplying keeps a toggle from leaving both buffs on the old
            // team.
            if (m_kTargetTeam != null)
            {
                m_kTargetTeam.RemoveBufferforTeam(m_pkBuffer1.ID);
                m_kTargetTeam.RemoveBufferforTeam(m_pkBuffer2.ID);
                m_kTargetTeam = null;
            }

            BeTeam[] kTargetTeams = null;
            if (m_eCamp == BeTeamCamp.TeamCamp_My)
            {
                kTargetTeams = pkMain.m_akCampMy;
            }
            else if (m_eCamp == BeTeamCamp.TeamCamp_Enemy)
            {
                kTargetTeams = pkMain.m_akCampEnemy;
            }

            if (kTargetTeams == null)
                return;

            // The team stays recorded even when it fails IsNoDeath, so the next call still strips
            // its buffs.
            m_kTargetTeam = kTargetTeams[1];
            if (!m_kTargetTeam.IsNoDeath)
                return;
            if (m_eOpenState == BeOpenState.Open)
            {
                m_kTargetTeam.AddBufferforTeamSeri(m_pkBuffer1, null, m_addmodel1);
            }
            else
            {
                m_kTargetTeam.AddBufferforTeamSeri(m_pkBuffer2, null, m_addmodel2);
            }
            return;
        }

        public override BeOpenState GetNextOpenState()
        {
            return m_eOpenState == BeOpenState.Open ? BeOpenState.Close : BeOpenState.Open;
        }

        public override BeTargetType GetNextTargetType()
        {
            return BeTargetType.None;
        }

        public override BeBattleSkillType GetSkillType()
        {
            return BeBattleSkillType.Sunder;
        }
    }
}
