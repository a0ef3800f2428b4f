namespace Race
{
    /// <summary>
    /// One entry of a team as the race data builds it: a soldier stack (Num units of a type) or
    /// a general, with the stats each of its units starts the fight with.
    /// </summary>
    public class BeUnitData
    {
        public int Num { get; set; }
        public bool IsWuJiang { get; set; }
        public int TypeID { get; set; }
        public int Hp { get; set; }
        public float Attack { get; set; }
        public float Defense { get; set; }
        public float DamageAdd { get; set; }
        public float DamageSub { get; set; }
        public float ReductionCoef { get; set; } = 1f;
        public int SeriType { get; set; }
        public int BranchType { get; set; }
        public int ModelID { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Icon { get; set; } = string.Empty;
        public int Quality { get; set; }
        public int AttTarget { get; set; } = -1;
        public int StrengthLv { get; set; } = 1;
        public int Level { get; set; } = 1;
        public int WuJiangPos { get; set; }
        public int BattileSkillID { get; set; }
        public int[] OwnSkillIDList { get; set; }
        public int[] DeleSkillBufers { get; set; }

        public BeUnitData()
        {
        }

        /// <summary>
        /// Adds the formation bonuses of the generals' position to this entry's stats.
        /// </summary>
        public void UpdateDataByWuJiangPos(int iWuJiangPos, int iBranchType)
        {
            float fAttack = Attack;
            float fHp = Hp;
            float fDefense = Defense;
            float fDamageAdd = DamageAdd;
            float fDamageSub = DamageSub;
            CUtilityFunction.UpdateDataByWuJiangPos(ref fAttack, ref fHp, ref fDefense, ref fDamageAdd, ref fDamageSub, iWuJiangPos, iBranchType);
            Attack = fAttack;
            Hp = (int)fHp;
            Defense = fDefense;
            DamageAdd = fDamageAdd;
            DamageSub = fDamageSub;
        }
    }
}
