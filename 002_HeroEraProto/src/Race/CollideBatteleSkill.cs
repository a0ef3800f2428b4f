/*
 * Toggling skill that keeps one of two buffs on its camp's third team. Init loads both buffs from
 * [buffer id, add mode] pairs, and each DoAction removes what the last call applied. It then
 * applies the first buff when the state is Open and the second for any other state.
 * GetNextOpenState flips between Open and Close.
 */
namespace Race
{
    // -------------------第六个技能: 冲撞奏章--------------------------------
    public class CollideBatteleSkill : BeBattleSkill
    {
        private BeNewBuffer m_pkBuffer1;
        private BeNewBuffer m_pkBuffer2;
        private BeTeamCamp m_eCamp;
        private BeTeam m_kTargetTeam;
        private int m_addmodel1;
        private int m_addmodel2;

        public CollideBatteleSkill() { }
        /// <summary>
        /// Each array needs at least two entries: index 0 is the buffer ID and index 1 the add mode
        /// passed to AddBufferforTeamSeri. Shorter arrays or a failed FillData return false, and a
        /// null array throws.
        /// </summary>
        public bool Init(BeTeamCamp camp, int[] iBufferId1, int[] iBufferId2) // 一个效果对应了一个数据
        {
            if (iBufferId1.Length < 2 || iBufferId2.Length < 2)
                return false;

            m_pkBuffer1 = new BeNewBuffer();
            m_pkBuffer1.SkillType = 1;
            bool bRet = m_pkBuffer1.FillData(iBufferId1[0]);  // iBufferId 就是效果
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

        public override void DoAction(BeMain pkMain)  // 所有这分技能共有, DoAction就是Use as the effect begin to be added
        {
            // Removing both IDs first keeps repeated calls from stacking buffs on the team picked
            // last time.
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

            // The target team stays recorded even when it fails IsNoDeath, so the next call still
            // clears it. A camp that is neither side returns with no team recorded.
            m_kTargetTeam = kTargetTeams[2];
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
            return BeBattleSkillType.Collide;
        }
    }
}
