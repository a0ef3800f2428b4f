/*
 * Holds one buff's settings and running state for the battle. FillData loads every setting from
 * the Buffer config table by ID, and SetStartData records the round and attack priority the buff
 * began in. UpdateCycle is called as rounds pass to grow the buff's value and flag it for removal.
 * Other code reads the settings through read-only properties and sets StartNum, FirstUpdate,
 * SkillUnit and SkillType directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Race
{
    // ----------------------------------驻守效果 -----------------------------
    public class BeNewBuffer
    {
        // buffer ID
        private int m_iID;
        // 最大效果周期
        private int m_iMaxCycleNum;
        // 当前周期数
        private int m_iCycleNum;
        // 是否移除
        private bool m_bRemove;

        // buffer数值
        private float m_fData;
        // 数值变化方式
        private BeBufferModeType m_eModelType;
        // 数值变化量
        private float m_fModeData;
        // 加成类型
        private BeBufferType m_eBufferType;

        // buffer名称
        private string m_kName = string.Empty;
        // 是否是增益效果
        private int m_iIsGain;
        // 是否可以被清除
        private int m_iCleaned;
        // 效果介绍
        private string m_kDesc = string.Empty;
        // icon
        private string m_kIcon = string.Empty;
        // 特效
        private string m_kBP = string.Empty;
        // 显示数值
        private string m_kShowNum = string.Empty;
        //效果类型
        private string m_kShowWord = string.Empty;

        // 是否是策略buffer
        private int m_bCeLveBuffer;

        /// <summary>
        /// Round number the buff started in; UpdateCycle counts cycles from it.
        /// </summary>
        private int m_iStartNum;
        /// <summary>
        /// Priority that was acting when the buff started; expiry waits until that same priority
        /// comes around again.
        /// </summary>
        private BeAttackPriority m_eStartPriority;

        private bool m_bFirstUpdate = false;

        // 是否使用下使用效果数值
        private bool m_bUseEffectData = true;

        private float m_AttackCoef;
        private float m_DefCoef;
        private float m_MaxHpCoef;
        private float m_LevelCoef;
        private float m_StrLevelCoef;
        private float m_ConstCoef;

        // 效果生存周期标记 0永不删除，1开始删除
        private int m_iEffectDelete;

        /// <summary>
        /// Loaded from the table in FillData and exposed read-only.
        /// </summary>
        private float m_fUserData;    // 在使用时候才能确定的数据
        private BeUnit m_pkSkillUnit; // 使用时候的角色
        private int m_iSkillType;     // 使用时候的类型

        public int ID { get { return m_iID; } }
        public int MaxCycleNum { get { return m_iMaxCycleNum; } }
        public string Name { get { return m_kName; } }
        public int CycleNum {
            get{ return m_iCycleNum; }
        }
        public bool Remove
        {
            get { return m_bRemove; }
            set { m_bRemove = value; }
        }

        public float Data
        {
            get { return m_fData; }
            set { m_fData = value; }
        }

        public BeBufferModeType Mode_Type { get { return m_eModelType; } }
        public float ModeData { get { return m_fModeData; } }
        public BeBufferType Buffer_Type { get { return m_eBufferType; } }
        /// <summary>
        /// The int flags in this group count as set only when above 0, so negative values read as
        /// false.
        /// </summary>
        public bool IsGain { get { return m_iIsGain > 0; } }
        public bool Cleaned { get { return m_iCleaned > 0; } }
        public string Desc { get { return m_kDesc; } }
        public string Icon { get { return m_kIcon; } }
        public string BP { get { return m_kBP; } }
        public string ShowNum { get { return m_kShowNum; } }
        public string ShowWord { get { return m_kShowWord; } }

        public bool IsCeLveBuffer { get { return m_bCeLveBuffer > 0; } }
        public int StartNum { get { return m_iStartNum; } set { m_iStartNum = value; } }
        public bool FirstUpdate { get { return m_bFirstUpdate; } set { m_bFirstUpdate = value; } }
        public bool UseEffectData { get { return m_bUseEffectData; } }

        public float AttackCoef { get { return m_AttackCoef; } }
        public float DefCoef { get { return m_DefCoef; } }
        public float MaxHpCoef { get { return m_MaxHpCoef; } }
        public float LevelCoef { get { return m_LevelCoef; } }
        public float StrLevelCoef { get { return m_StrLevelCoef; } }
        public float ConstCoef { get { return m_ConstCoef; } }

        public bool EffectDelete { get { return m_iEffectDelete > 0; } }

        public float UserData { get { return m_fUserData; } }
        public BeUnit SkillUnit { get { return m_pkSkillUnit; } set { m_pkSkillUnit = value; } }
        public int SkillType { get { return m_iSkillType; } set { m_iSkillType = value; } }

        public void SetStartData(int iRoundNum, BeAttackPriority priority)
        {
            m_iStartNum = iRoundNum;
            m_eStartPriority = priority;
        }

        /// <summary>
        /// Does nothing when the max cycle count is negative, so such buffs never expire here.
        /// Otherwise the cycle is the round difference, and the buff expires once that reaches the
        /// max and the priority matches the start priority. For example, with start round 3, max 2,
        /// Add 5 and data 10, round 4 gives cycle 1 and no change. Round 5 with the start priority
        /// sets Remove; with another priority it raises data to 15.
        /// </summary>
        public virtual void UpdateCycle(int iRoundNum, BeAttackPriority priority)
        {
            if (m_iMaxCycleNum >= 0)
            {
                m_iCycleNum = iRoundNum - m_iStartNum;
                // A max of 0 expires on the first call that matches the start priority, since
                // cycle 0 already reaches it.
                if (m_iCycleNum >= m_iMaxCycleNum && m_eStartPriority == priority)
                {
                    m_bRemove = true;
                }

                // The change is applied per call, not per round, so several calls in one round
                // past cycle 1 stack it several times.
                if (m_iCycleNum > 1 && !m_bRemove)
                {
                    if (m_eModelType == BeBufferModeType.Add)
                    {
                        m_fData += m_fModeData;
                    }
                    else if (m_eModelType == BeBufferModeType.Multi)
                    {
                        m_fData *= m_fModeData;
                    }
                }
            }
        }
        /// <summary>
        /// Returns false, with an error logged, when the ID is missing from the Buffer table, and
        /// false when its entry is null. The stored ID comes from the entry's Id column rather than
        /// iID. Remove, StartNum, FirstUpdate, SkillUnit and SkillType are not reset, so a reused
        /// instance keeps them.
        /// </summary>
        public bool FillData(int iID)
        {
            Dictionary<int, Property> kPropertyTable = Config.Instance.GetTable(Config.Table.Buffer);
            if(!kPropertyTable.ContainsKey(iID))
            {
                Logger.LogError("Do not find buffer in buffer table!!!! Add Buffer fail!!!");
                return false;
            }
            Property kBufferProperty = kPropertyTable[iID];
            if (kBufferProperty == null)
            {
                return false;
            }

            m_iID = kBufferProperty.GetProperty<int>(PID.Id, 0);
            m_iMaxCycleNum = kBufferProperty.GetProperty<int>(PID.Effect_Times, 0);
            m_iCycleNum = 0;
            m_fData = kBufferProperty.GetProperty<float>(PID.Effect_Data, 0);
            m_eModelType = (BeBufferModeType)kBufferProperty.GetProperty<int>(PID.Effect_Mode, 0);
            m_fModeData = kBufferProperty.GetProperty<float>(PID.Mode_Data, 0);
            m_eBufferType = (BeBufferType)kBufferProperty.GetProperty<int>(PID.Effect_Type, 0);
            m_kName = kBufferProperty.GetProperty<string>(PID.Name, string.Empty);
            m_iIsGain = kBufferProperty.GetProperty<int>(PID.IsGain, 0);
            m_kIcon = kBufferProperty.GetProperty<string>(PID.Icon, string.Empty);
            m_kBP = kBufferProperty.GetProperty<string>(PID.BUFF_BP, string.Empty);
            m_kShowNum = kBufferProperty.GetProperty<string>(PID.Number, string.Empty);
            m_kShowWord = kBufferProperty.GetProperty<string>(PID.ShowWord, string.Empty);
            m_iCleaned = kBufferProperty.GetProperty<int>(PID.Cleaned, 0);
            m_kDesc = kBufferProperty.GetProperty<string>(PID.Descriptor, string.Empty);

            m_bCeLveBuffer = kBufferProperty.GetProperty<int>(PID.CeLveBuffer, 0);

            // Overwrites the true field initializer: after loading, UseEffectData is true only
            // when the table value is above 0.
            m_bUseEffectData = kBufferProperty.GetProperty<int>(PID.UseEffectData, 0) > 0 ? true : false;

            m_AttackCoef = kBufferProperty.GetProperty<float>(PID.AttackCoef, 0f);
            m_DefCoef = kBufferProperty.GetProperty<float>(PID.DefCoef, 0f);
            m_MaxHpCoef = kBufferProperty.GetProperty<float>(PID.MaxHpCoef, 0);
            m_LevelCoef = kBufferProperty.GetProperty<float>(PID.LevelCoef, 0);
            m_StrLevelCoef = kBufferProperty.GetProperty<float>(PID.StrLevelCoef, 0);
            m_ConstCoef = kBufferProperty.GetProperty<float>(PID.ConstValue, 0);

            m_iEffectDelete = kBufferProperty.GetProperty<int>(PID.EffectDelete, 0);

            m_fUserData = kBufferProperty.GetProperty<float>(PID.UserData, 0f);
            return true;
        }
    }
}
