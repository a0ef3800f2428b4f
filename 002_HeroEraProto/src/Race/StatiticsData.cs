/*
 * Holds one unit's battle statistics: attack damage, skill damage, damage borne and health
 * recovered, each paired with a percentage. It also holds a type ID, name, icon, MVP flag, total
 * damage, IsWuJiang and quality. Every member is a plain property over a private field with no
 * logic. Nothing is derived here: the percentages, SumDamage and IsMvp hold whatever the caller
 * sets.
 */
namespace Race
{
	public class StatiticsData
    {
		private int m_iAttackDamage = 0;
        /// <summary>
        /// Counts start at 0 and strings at empty, so an unset record reads as zero damage with an
        /// empty name and icon rather than null.
        /// </summary>
        private float m_fAttackDamagePercent = 0;

        private int m_iSkillDamge = 0;
        private float m_fSkillDamgePercent = 0;

        private int m_iBearDamge = 0;
        private float m_fBearDamgePercent = 0;

        private int m_iRecoveryHp = 0;
        private float m_fRecoveryHpPercent = 0;

        private int m_iTypeID = 0;
        private string m_kName = string.Empty;
        private string m_kIcon = string.Empty;

        private bool m_bMvp = false;

        /// <summary>
        /// Not computed from AttackDamage and SkillDamge; any consistency is up to the caller.
        /// </summary>
        private int m_iSumDamage = 0;

        public int AttackDamage
        {
            get { return m_iAttackDamage; }
            set { m_iAttackDamage = value; }
        }

        public float AttackDamagePercent
        {
            get { return m_fAttackDamagePercent; }
            set { m_fAttackDamagePercent = value; }
        }

        public int SkillDamge
        { 
            get { return m_iSkillDamge; }
            set { m_iSkillDamge = value; }
        }

        public float SkillDamgePercent
        {
            get { return m_fSkillDamgePercent; }
            set { m_fSkillDamgePercent = value; }
        }

        public int BearDamge
        {
            get { return m_iBearDamge; }
            set { m_iBearDamge = value; }
        }

        public float BearDamgePercent
        {
            get { return m_fBearDamgePercent; }
            set { m_fBearDamgePercent = value; }
        }

        public int RecoveryHp 
        {
            get { return m_iRecoveryHp; }
            set { m_iRecoveryHp = value; }
        }

        public float RecoveryHpPercent
        {
            get { return m_fRecoveryHpPercent; }
            set { m_fRecoveryHpPercent = value; }
        }

        public int TypeID
        {
            get { return m_iTypeID; }
            set { m_iTypeID = value; }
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

        public bool IsMvp
        {
            get { return m_bMvp; }
            set { m_bMvp = value; }
        }

        public int SumDamage
        {
            get { return m_iSumDamage; }
            set { m_iSumDamage = value; }
        }

        /// <summary>
        /// IsWuJiang defaults to false and Quality to 0 until set.
        /// </summary>
        private bool m_bIsWuJiang = false;
        private int m_iQuality = 0;
        public bool IsWuJiang
        {
        	get{return m_bIsWuJiang;}
        	set{m_bIsWuJiang = value;}
        }
        
        public int Quality
        {
        	get{return m_iQuality;}
        	set{ m_iQuality = value;}
        }
    }
}
