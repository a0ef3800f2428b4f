/*
 * Tracks one pending attack between units, and on each Update decides whether it lands and whether
 * it should be discarded by setting Remove. Three kinds are handled: a timed hit that deals damage
 * once a countdown ends, a single-target projectile that hits when its effect comes near the
 * target, and a piercing effect that damages each distinct unit found along its path until a hit
 * limit is reached. Damage goes through the BeMain given to the constructor, and Reset clears the
 * per-flight hit list so the object can be used again.
 */
using System.Collections.Generic;
namespace Race
{
    public class BeAttackDef  
    {
        BeMain m_pkMain;
        BeUnit m_Target;
        bool m_bRemove;
        BeUnit m_Own;
        AttackType m_eType;
        bool m_bDefenseAttack;//布尔型 判断 是否可以 防御攻击
        float m_PosX;
        float m_PosY;
        float m_PosZ;
        BeEffect m_kEffect;
        float m_fUpdateTime;
        BeTeamCamp m_eOwnerCamp;
        int m_iColumIndex;
        /// <summary>
        /// Number of distinct units a piercing attack may hit before it ends; the default of 1
        /// stops it after the first hit.
        /// </summary>
        int m_iChuangTuNum = 1;
        FightType m_eFightType;        
        /// <summary>
        /// Ids already damaged by a piercing attack; created on the first hit and set back to null
        /// by Reset.
        /// </summary>
        List<int> m_AttackTargetList;

        public BeAttackDef(BeMain gMain)
        {
            m_pkMain = gMain;
        }
        
        public BeUnit Target
        {
            get
            {
                return m_Target;
            }
            set
            {
                m_Target = value;
            }
        }
        
        public bool Remove
        {
            get
            {
                return m_bRemove;
            }
            set
            {
                m_bRemove = value;
            }
        }
        
        public BeUnit Owner
        {
            get
            {
                return m_Own;
            }
            set
            {
                m_Own = value;
            }
        }
        
        public AttackType Type
        {
            get
            {
                return m_eType;
            }
            set
            {
                m_eType = value;
            }
        }
        
        public bool DefenseAttack
        {
            get
            {
                return m_bDefenseAttack;
            }
            set
            {
                m_bDefenseAttack = value;
            }
        }
        
        public float PosX
        {
            get
            {
                return m_PosX;
            }
            set
            {
                m_PosX = value;
            }
        }
        
        public float PosY
        {
            get
            {
                return m_PosY;
            }
            set
            {
                m_PosY = value;
            }
        }
        
        public float PosZ
        {
            get
            {
                return m_PosZ;
            }
            set
            {
                m_PosZ = value;
            }
        }
        
        public BeEffect Effect
        {
            get
            {
                return m_kEffect;
            }
            set
            {
                m_kEffect = value;
            }
        }
        
        public float UpdateTime
        {
            get
            {
                return m_fUpdateTime;
            }
            set
            {
                m_fUpdateTime = value;
            }
        }
        
        public BeTeamCamp OwnerCamp
        {
            get
            {
                return m_eOwnerCamp;
            }
            set
            {
                m_eOwnerCamp = value;
            }
        }
        
        public int ColumIndex
        {
            get
            {
                return m_iColumIndex;
            }
            set
            {
                m_iColumIndex = value;
            }
        }

        public int ChuangTuNum
        {
            get
            {
                return m_iChuangTuNum;
            }
            set
            {
                m_iChuangTuNum = value;
            }
        }

        public FightType Fight_Type
        {
            get
            {
                return m_eFightType;
            }
            set
            {
                m_eFightType = value;
            }
        }

        /// <summary>
        /// Clears only the hit list and fight type; target, owner, timer, type and Remove keep
        /// their values and must be set again by the caller.
        /// </summary>
        public void Reset()
        {
            m_AttackTargetList = null;
            m_eFightType = FightType.FT_None;
        }

        /// <summary>
        /// Linear scan; a null list means nothing has been hit yet.
        /// </summary>
        bool CheckTargetInList(int iId)
        {
            if (m_AttackTargetList == null)
            {
                return false;
            }
            
            for (int i=0; i<m_AttackTargetList.Count; i++)
            {
                if (iId == m_AttackTargetList[i])
                {
                    return true;
                }
            }

            return false;
        }

        public void Update(float fDeltaTime)
        {
            // An untyped definition is logged and marked for removal on its first update, without
            // dealing damage.
            if (Type == AttackType.None)
            {
                Logger.LogError("攻击定义类型没有，该攻击定义无效!!!");
                Remove = true;
                return;
            }

            // 固定时间单位攻击
            if (Type == AttackType.FixedUpdate)
            {
                // Counts down only while positive, so a definition that starts at 0 or below fires
                // on its first update; starting at 0.5 with steps of 0.2 it goes 0.3, 0.1, -0.1
                // and deals damage on the third call.
                if (m_fUpdateTime > 0.0f)
                {
                    m_fUpdateTime -= fDeltaTime;
                }

                if (m_fUpdateTime > 0.0f)
                {
                    return;
                }

                // A missing or dead target cancels the hit without damage.
                if (Target == null || Target.CheckIsDeath())
                {
                    Remove = true;
                    return;
                }

                m_pkMain.DoDamage(Owner, Target, Fight_Type, DefenseAttack,false);
                
                // Fires once and is then marked for removal; the fight rank is registered after
                // each timed hit that lands.
                Remove = true;
                m_pkMain.RegisterFightRank();
                return;
            }
            
            // 单体攻击
            if (Type == AttackType.SingleUpdate)
            {
                if (Effect == null)
                {
                    Logger.LogError("攻击定义参数出现错误，特效或者Transform不存在!!!");
                    Remove = true;
                    return;
                }

                // The attack's position follows the effect on every update, so the hit test tracks
                // the moving projectile.
                PosX = Effect.PosX;
                PosY = Effect.PosY;
                PosZ = Effect.PosZ;
                // Squared distance, compared without a square root: an offset of (2, 2, 2) gives
                // 12 and hits, while (3, 2, 0) gives 13 and does not, leaving the attack to try
                // again next update.
                float dis =(PosX - Target.PosX) * (PosX - Target.PosX) + (PosY - Target.PosY)
                	* (PosY - Target.PosY) + (PosZ - Target.PosZ) * (PosZ - Target.PosZ);

                if (dis < 13.0f)
                {
                    // If the target died before the projectile arrived, the effect is removed
                    // later through a timed removal and no damage is dealt.
                    if (Target.CheckIsDeath())
                    {
                        Effect.RegisterFixTimeRemove(10);
                        Remove = true;
                        return;
                    }
                    // On a hit the effect is flagged for removal and a 0.3 s hit attachment is
                    // added before damage is applied.
                    Effect.EffectStates = EffectState.ES_REMOVE;
                    Target.AddAttach("hit_nor", AttachType.AT_TIME, 0.3f, 0, 0, 0);
                    m_pkMain.DoDamage(Owner, Target, Fight_Type,DefenseAttack,true);	//这里计算伤害
                    Remove = true;
                    return;
                }
            }
            else if (Type == AttackType.AlongFindTarget)
            {
                PosX = Effect.PosX;
                PosY = Effect.PosY;
                PosZ = Effect.PosZ;
                int iUnitID = 0;
                // The search gets the owner camp, the effect's current position and ColumIndex; an
                // id already in the hit list is skipped, so each unit takes damage at most once
                // per flight.
                bool bFind = m_pkMain.FindAlongAttak(OwnerCamp, PosX, PosY, PosZ, ColumIndex, out iUnitID);
                if(bFind && !CheckTargetInList(iUnitID))
                {
                    BeUnit kUnit = m_pkMain.GetUnitManager().GetUnitByID(iUnitID);
                    if (kUnit != null)
                    {
                        kUnit.AddAttach("hit_nor", AttachType.AT_TIME, 0.3f, 0, 0, 0);
                    }
                    
                    m_pkMain.DoDamage(Owner, kUnit, Fight_Type, DefenseAttack,true);
                    if (m_AttackTargetList == null)
                    {
                        m_AttackTargetList = new List<int>();
                    }
                    m_AttackTargetList.Add(iUnitID);

                    // With ChuangTuNum set to 3, the third distinct unit hit ends the attack and
                    // flags the effect for removal.
                    if (m_AttackTargetList.Count >= m_iChuangTuNum)
                    {
                        Remove = true;
                        Effect.EffectStates = EffectState.ES_REMOVE;
                        return;
                    }
                }
                // If the effect has ended on its own, the attack ends with it, however many units
                // it has hit.
                if (Effect.EffectStates == EffectState.ES_REMOVE)
                {
                    Remove = true;
                    return;
                }
            }
        }       
    }
}
