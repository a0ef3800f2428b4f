/*
 * Skill that puts both of its buffs on its camp's third team each time DoAction runs, after
 * clearing those applied last time. The first buff's Data is set to the current target type, so
 * the target choice travels with the buff. GetNextTargetType cycles QiBing, Bu, YuanShe and back,
 * while GetNextOpenState always returns None.
 */
namespace Race
{
    // ---------------------------------射术------------------------
    public class ProjectileBattleSkill : BeBattleSkill
    {
        private BeNewBuffer m_pkBuffer1;
        private BeNewBuffer m_pkBuffer2;
        private BeTeamCamp m_eCamp;
        private BeTeam m_kTargetTeam;
        private int m_addmode1;
        private int m_addmode2;

        public ProjectileBattleSkill() { }
        /// <summary>
        /// Each array is [buffer id, add mode]. Arrays with fewer than two entries or a failed
        /// FillData return false, a null array throws, and success marks the skill as having no
        /// open state.
        /// </summary>
        public bool Init(BeTeamCamp camp, int[] iBufferId1, int[] iBufferId2)
        {
            // 每个Id都应该有相应的加载方式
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

            m_addmode1 = iBufferId1[1];
            m_addmode2 = iBufferId2[1];

            m_eCamp = camp;

            m_kTargetTeam = null;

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

            // Team index 2 is used whatever the target type. A team that fails IsNoDeath makes the
            // call return, but it stays recorded for clearing next time.
            m_kTargetTeam = kTargetTeams[2];
            if (!m_kTargetTeam.IsNoDeath)
                return;
            // The enum's integer value becomes the buff value, replacing what FillData loaded.
            m_pkBuffer1.Data = (int)m_eTargetType;
            m_kTargetTeam.AddBufferforTeamSeri(m_pkBuffer1, null, m_addmode1);
            m_kTargetTeam.AddBufferforTeamSeri(m_pkBuffer2, null, m_addmode2);
        }

        public override BeOpenState GetNextOpenState()
        {
            return BeOpenState.None;
        }

        /// <summary>
        /// Any other value, None included, maps to QiBing.
        /// </summary>
        public override BeTargetType GetNextTargetType()
        {
            if (m_eTargetType == BeTargetType.QiBing)
                return BeTargetType.Bu;
            else if (m_eTargetType == BeTargetType.Bu)
                return BeTargetType.YuanShe;

            return BeTargetType.QiBing;
        }

        public override BeBattleSkillType GetSkillType()
        {
            return BeBattleSkillType.Projectile;
        }
    }
}
