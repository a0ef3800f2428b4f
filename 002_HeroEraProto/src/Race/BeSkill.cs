/*
 * Turns a skill's configuration into buffers applied to teams, plus the matching UI and visual
 * effects. BeSkillData is filled once from a Property record and ordered by Priority.
 * BeSkill.DoSkillAction reads the data's action type and picks the target team array of the
 * caster's camp or of the opposite one. It then applies each BufferList entry and shows the
 * effect. For the own-team and enemy-team actions, CheckNeedFindNext must run before buffers are
 * applied and PlayEffect after. This is because the buffer step reads m_bFindNextTarget and may
 * set m_iNextIndex, which PlayEffect then uses to redirect the effect to a replacement team.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
namespace Race
{
    /// <summary>
    /// 技能数据
    /// </summary>
    public class BeSkillData:IComparable
    {
        /// <summary>
        /// Orders by Priority, lowest first. A null argument or the same instance compares equal,
        /// so nulls never move within a sort.
        /// </summary>
        public static int CompareFunc(BeSkillData a, BeSkillData b)
        {
            if (a == b || a == null || b == null)
                return 0;

            if (a.Priority > b.Priority)
                return 1;

            if (a.Priority < b.Priority)
                return -1;

            return 0;
        }

        //------------------------------------------------------------------------
        private BeUnit                  m_pkOwner           = null;     // 拥有者
        private int                     m_iSkillID          = 0;        // 技能ID
        private string                  m_kSkillName        = string.Empty;// 名称
        private string                  m_kIcon             = string.Empty;// 图符
        private int                     m_iSkillType           = 0;        // 类型
        private SkillActionType         m_eActionType       = SkillActionType.None;// 动作
        /// <summary>
        /// Each entry is read as [team slot, buffer argument]: element 0 indexes the three-team
        /// array and element 1 is passed to AddBufferforTeam.
        /// </summary>
        private List<int[]>             m_kBufferList       = new List<int[]>();// buffer队列
        private int[]                   m_kBufferList1      = null;
        private int                     m_iPriority         = 0;        // 优先次序
        private string                  m_kDesc             = string.Empty;// 描述
        private string                  m_kEffect           = string.Empty;// 接触对方的特效
        /// <summary>
        /// Values 0–2 play the effect on that team slot, 3 uses the fixed position in EffectPos[0],
        /// and anything else plays nothing.
        /// </summary>
        private int                     m_iEffectIndex      = -1;       // 特效里队伍位置
        private List<float[]>           m_kEffectPos        = null;
        private SkillTrigerType         m_eTrigerType       = SkillTrigerType.None;// 触发类型
        private int[]                   m_kTrigerDatas      = null;     // 触发数据
        /// <summary>
        /// FindNext is true only when this is above zero. FillSkillData defaults it to −1, so an
        /// absent value means false.
        /// </summary>
        private int                     m_kFindNext         = 0;        // 是否寻找下一有效目标
        private string                  m_kSounPack         = string.Empty;    // 声音包
        private string                  m_kSounName         = string.Empty;    // 声音名称

        private string                  m_kWuJiangName      = string.Empty;    // 武将名称
        private int                     m_kWuJiangQuality   = 1;                // 品质
        private BeTeamFlag              m_eWuJiangFlag      = BeTeamFlag.TeamFlag_None;// 阵营
        private string                  m_ShowWord          = string.Empty;
        private SkillState              m_eState            = SkillState.Idle;        // <异常状态影响技能状态 用于显示>
        private BeTeamFlag             m_ownerFlag          = BeTeamFlag.TeamFlag_None;// 我方还是敌方
        // 属性
        //------------------------------------------------------------------------
        public BeUnit                   OwnerUnit           { get { return m_pkOwner; } }
        public int                      SkillID             { get { return m_iSkillID; } }
        public string                   Icon                { get { return m_kIcon; } }
        public string                   Name                { get { return m_kSkillName; } }
        public int                      SkillType              { get { return m_iSkillType; } }
        public SkillActionType          ActionType          { get { return m_eActionType; } }
        public List<int[]>              BufferList          { get { return m_kBufferList; } }
        public int[]                    BufferList1         { get { return m_kBufferList1; } }
        public int                      Priority            { get { return m_iPriority; } set { m_iPriority = value; } }
        public string                   Desc                { get { return m_kDesc; } }
        public string                   Effect              { get { return m_kEffect; } }
        public int                      EffectIndex         { get { return m_iEffectIndex; } }
        public List<float[]>            EffectPos           { get { return m_kEffectPos; } }

        public SkillTrigerType          TrigerType          { get { return m_eTrigerType; } }
        public int[]                    TrigerDatas         { get { return m_kTrigerDatas; } }

        public bool                     FindNext            { get { return  m_kFindNext > 0; } }

        public string                   SoundPack           { get { return m_kSounPack; } }
        public string                   SoundName           { get { return m_kSounName; } }

        public string                   WuJiangName         { get { return m_kWuJiangName; } set { m_kWuJiangName = value; } }
        public int                      WuJiangQuality      { get { return m_kWuJiangQuality; } set { m_kWuJiangQuality = value; } }
        public BeTeamFlag               WuJiangFlag         { get { return m_eWuJiangFlag; } set { m_eWuJiangFlag = value; } }

        public SkillState               State               { get { return m_eState; } set { m_eState = value; } }
        public BeTeamFlag               OwnerFlag           { get { return m_ownerFlag; } set { m_ownerFlag = value; } }
        public string                   ShowWord            { get { return m_ShowWord; } }
        /// <summary>
        /// Reads every field from property, with the defaults shown where one is given. SkillType
        /// and the WuJiang fields are not touched here. The sound info is trimmed and split on ';',
        /// and only an exact two-part result is kept. For example, "pack;name" sets both fields,
        /// while "a;b;c" or "pack" leaves them empty.
        /// </summary>
        public void FillSkillData(Property property, BeUnit pkUnit)
        {
            m_pkOwner       = pkUnit;
            m_iSkillID      = property.GetProperty<int>(PID.Id1, 0);
            m_kSkillName    = property.GetProperty<string>(PID.Name, string.Empty);
            m_kIcon         = property.GetProperty<string>(PID.Icon, string.Empty);
            m_eActionType   = (SkillActionType)property.GetProperty<int>(PID.Action, 0);
            m_iPriority     = property.GetProperty<int>(PID.Priority, 0);
            m_kDesc         = property.GetProperty<string>(PID.Descriptor, string.Empty);
            m_kBufferList   = property.GetProperty<List<int[]>>(PID.BufferList);
            m_kBufferList1  = property.GetProperty<int[]>(PID.BufferList1);
            m_kEffect       = property.GetProperty<string>(PID.Effect,string.Empty);
            m_iEffectIndex  = property.GetProperty<int>(PID.Effect_Index,-1);
            m_eTrigerType   = (SkillTrigerType)property.GetProperty<int>(PID.Trigger_Type, 0);
            m_kEffectPos    = property.GetProperty<List<float[]>>(PID.EffectPos);
            m_kTrigerDatas  = property.GetProperty<int[]>(PID.Trigger_Data);
            m_kFindNext     = property.GetProperty<int>(PID.FindNext, -1);
            string soundInfo = property.GetProperty<string>(PID.SoundInfo,string.Empty);
            m_ShowWord = property.GetProperty<string>(PID.ShowWord, string.Empty);
            soundInfo = soundInfo.Trim();
            string[] texts = soundInfo.Split(';');
            if(texts.Length == 2)
            {
                m_kSounPack = texts[0];
                m_kSounName = texts[1];
            }
        }

        //------------------------------------------------------------------------
        public int CompareTo(object obj)
        {
            // Gives the same Priority ordering as CompareFunc, for use by non-generic sorts.
            BeSkillData point = obj as BeSkillData;
            int diff = 0;
            if (Priority > point.Priority)
                diff = 1;
            if (Priority < point.Priority)
                diff = -1;
            return diff;
        }
    }

    /// <summary>
    /// Runs one skill: it holds its data and the find-next state that links buffer application to
    /// effect placement within a single cast.
    /// </summary>
    public class BeSkill
    {
        BeSkillData m_pkData = null;
        /// <summary>
        /// Set by CheckNeedFindNext on each own-team or enemy-team cast; when true, buffers aimed
        /// at a dead team may be redirected.
        /// </summary>
        bool        m_bFindNextTarget = false;
        /// <summary>
        /// Living team slot chosen as a replacement during the last find-next cast, or −1 if none
        /// was chosen.
        /// </summary>
        int         m_iNextIndex = -1;
        public BeSkillData Data { get { return m_pkData; } set { m_pkData = value; } }


        /// <summary>
        /// Only the own-team action uses pkUnit as the buffer source; the enemy-team and lowest-HP
        /// actions use the data's OwnerUnit. The camp is the caster's side and decides which of
        /// pkMain's team arrays counts as own or enemy.
        /// </summary>
        public void DoSkillAction(BeTeamCamp camp, bool CreatedBuyCeLve, BeUnit pkUnit, BeMain pkMain, int skill_type)
        {
            if(m_pkData == null){
                Logger.LogError("SkillData is null!!!");
                return;
            }
            switch(m_pkData.ActionType)
            {
                case SkillActionType.None:
                    break;
                case SkillActionType.AddBufferForOwnTeam:
                    AddBufferBySkillForOwnTeam(camp, pkUnit, pkMain, skill_type);
                    break;
                case SkillActionType.AddBufferForOwnUnit:
                    break;
                case SkillActionType.AddBufferForSelf:
                    break;
                case SkillActionType.AddBufferForEnemyTeam:
                    AddBufferBySkillForEnemyTeam(camp, m_pkData.OwnerUnit, pkMain, skill_type);
                    break;
                case SkillActionType.AddBufferForOwnMinHpTeam:
                    AddBufferForOwnMinHpTeam(camp, m_pkData.OwnerUnit, pkMain, skill_type);
                    break;
                case SkillActionType.AddBufferFowOwnMiniPercentHp:
                    AddBufferForOwnMinPercentHpTeam(camp, m_pkData.OwnerUnit, pkMain, skill_type);
                    break;              
            }
        }
        /// <summary>
        /// Places the hit effect and the UI buff notice according to EffectIndex, after the buffers
        /// have been applied.
        /// </summary>
        void PlayEffect(BeTeamCamp camp, BeTeam[] teamArray, BeMain pkMain)
        {
            int effectIndex = Data.EffectIndex;
            if(effectIndex <0 || effectIndex >3)
                return;
            if(effectIndex == 3)
            {
                 // A fixed-position effect needs at least one EffectPos entry with x, y and z;
                 // otherwise the skill ID is logged and nothing is shown.
                 if(Data.EffectPos.Count <1 || Data.EffectPos[0].Length <3)
                {
                    Logger.LogError(""+Data.SkillID);
                    return;
                }
                // The UI buff notice is raised before the effect-name check, so it appears even
                // when the skill has no effect asset.
                AddUIBufferEffect(camp, Data.EffectPos[0][0], Data.EffectPos[0][1], Data.EffectPos[0][2], pkMain);
                string effect = Data.Effect;
                if (string.IsNullOrEmpty(effect))
                    return;
                BeEffect pkEffect = pkMain.GetEffectManager().CreateGeEffect(pkMain, effect, false, false);
                pkEffect.SetEffectType(EffectType.ET_TIME_DELE);
                pkEffect.LifeTime = 5f;
                float fX = Data.EffectPos[0][0];
                // Enemy casts mirror the position across x and turn the effect 180° about y. For
                // example, x 2.5 is placed at −2.5.
                if(camp == BeTeamCamp.TeamCamp_Enemy){
                    fX  = - fX;
                    pkEffect.SetAngle(0f,180f, 0f, false);
                }
                pkEffect.SetPos(fX,
                                                Data.EffectPos[0][1], 
                                                Data.EffectPos[0][2]);
                CSystemEventManager.Trigger(ESystemEventType.FightShowWord, Data.ShowWord, fX, Data.EffectPos[0][1], Data.EffectPos[0][2]);
                return;
            }
            //teamArray
            BeTeam team = teamArray[effectIndex];
            // A dead target slot gets no effect unless find-next is on and the buffer step picked
            // a living replacement in m_iNextIndex.
            if(!team.IsNoDeath){
                if(m_bFindNextTarget && m_iNextIndex != -1) //寻找下一个目标 
                    team = teamArray[m_iNextIndex];
                else
                {
                    return;
                }
            }

           float fX1 = 0;
           float fY1 = 0;
           float fZ1 = 0;
           // The effect and the floating words are placed at the team's first center position.
           team.GetTeamFirstCenterPos(ref fX1, ref fY1, ref fZ1);
           AddUIBufferEffect(camp, fX1, fY1, fZ1, pkMain);
           string effect1 = Data.Effect;
           if (string.IsNullOrEmpty(effect1))
               return;
          
            CSystemEventManager.Trigger(ESystemEventType.FightShowWord, Data.ShowWord, fX1, fY1, fZ1);
           // The second argument is true for enemy casts, matching the mirroring used for fixed
           // positions.
           team.PlayEffectInCenterPos(effect1, camp== BeTeamCamp.TeamCamp_Enemy);
 
        }

        /// <summary>
        /// Raises the UI buff notice only for skills with at least one buffer entry. The show-word
        /// text is always empty here, and isMy is true only for the My camp.
        /// </summary>
        void AddUIBufferEffect(BeTeamCamp camp, float fX, float fY, float fZ, BeMain pkMain)
        {
            if (m_pkData.BufferList.Count >= 1)
            {
                int skillID = Data.SkillID;
                string buffer = string.Empty;
                string skillName = Data.Name;
                BeBufferUIData data = new BeBufferUIData();
                data.fX = fX;
                data.fY = fY;
                data.fZ = fZ;
                data.kShowWord = buffer;
                data.skillName = skillName;
                data.isMy = (camp == BeTeamCamp.TeamCamp_My);
                pkMain.Fight_Buff(data);
            }
        }

        /// <summary>
        /// Targets the caster's own camp; a camp that is neither My nor Enemy leaves teamArray null
        /// and the skill does nothing.
        /// </summary>
        void AddBufferBySkillForOwnTeam(BeTeamCamp camp, BeUnit pkUnit, BeMain pkMain, int skill_type)
        {
            BeTeam[] teamArray = null;
            if (camp == BeTeamCamp.TeamCamp_My)
                teamArray = pkMain.m_akCampMy;
            else if (camp == BeTeamCamp.TeamCamp_Enemy)
                teamArray = pkMain.m_akCampEnemy;
            if (teamArray == null)
                return;
            // The order matters: the flag must be decided before buffers are applied, and
            // PlayEffect reads the replacement slot that the buffer step may pick.
            CheckNeedFindNext();
            AddBufferBySkillForTeam(teamArray, pkUnit, pkMain, skill_type);
            PlayEffect(camp, teamArray, pkMain);
        }

        /// <summary>
        /// Same flow as the own-team action, with the camp arrays swapped so the opposite side is
        /// targeted.
        /// </summary>
        void AddBufferBySkillForEnemyTeam(BeTeamCamp camp, BeUnit pkUnit, BeMain pkMain, int skill_type)
        {
            BeTeam[] teamArray = null;
            if (camp == BeTeamCamp.TeamCamp_My)
                teamArray = pkMain.m_akCampEnemy;
            else if (camp == BeTeamCamp.TeamCamp_Enemy)
                teamArray = pkMain.m_akCampMy;
            if (teamArray == null)
                return;
            CheckNeedFindNext();
            AddBufferBySkillForTeam(teamArray, pkUnit, pkMain, skill_type);
            PlayEffect(camp, teamArray, pkMain);
        }

        /// <summary>
        /// Gives every buffer to the one living own team with the lowest current HP, ignoring each
        /// entry's team slot. It reads the first three slots: the first living slot is the starting
        /// candidate, and a later slot replaces it only when strictly lower, so ties keep the
        /// earlier slot. For example, HP 500, dead, 300 selects slot 2. If all three are dead,
        /// nothing happens.
        /// </summary>
        void AddBufferForOwnMinHpTeam(BeTeamCamp camp, BeUnit addUnit, BeMain pkMain, int skill_type)
        {
            BeTeam[] teamArray = null;
            if (camp == BeTeamCamp.TeamCamp_My)
                teamArray = pkMain.m_akCampMy;
            else if (camp == BeTeamCamp.TeamCamp_Enemy)
                teamArray = pkMain.m_akCampEnemy;
            if (teamArray == null)
                return;

            int bIndex = -1;
            for (int i = 0; i < 3; i++)
            {
                if (teamArray[i].IsNoDeath)
                {
                    bIndex = i;
                    break;
                }
            }

            if (bIndex == -1)
                return;

            float team_hp = teamArray[bIndex].GetTeamCurHp();
            for (int i = bIndex + 1; i < 3; i++)
            {
                if (teamArray[i].GetTeamCurHp() < team_hp && teamArray[i].IsNoDeath)
                {
                    bIndex = i;
                    team_hp = teamArray[i].GetTeamCurHp();
                }
            }

            AddBufferForTeam(teamArray[bIndex], addUnit, skill_type);

            float fX = 0;
            float fY = 0;
            float fZ = 0;
            teamArray[bIndex].GetTeamFirstCenterPos(ref fX, ref fY, ref fZ);
            AddUIBufferEffect(camp, fX, fY, fZ, pkMain);
            string effect1 = Data.Effect;
            if (string.IsNullOrEmpty(effect1))
                return;
            CSystemEventManager.Trigger(ESystemEventType.FightShowWord, Data.ShowWord,fX, fY, fZ);
            teamArray[bIndex].PlayEffectInCenterPos(effect1, camp == BeTeamCamp.TeamCamp_Enemy);
        }

        void AddBufferForOwnMinPercentHpTeam(BeTeamCamp camp, BeUnit addUnit, BeMain pkMain, int skill_type)
        {
            BeTeam[] teamArray = null;
            if (camp == BeTeamCamp.TeamCamp_My)
                teamArray = pkMain.m_akCampMy;
            else if (camp == BeTeamCamp.TeamCamp_Enemy)
                teamArray = pkMain.m_akCampEnemy;
            if (teamArray == null)
                return;

            int bIndex = -1;
            for (int i = 0; i < 3; i++)
            {
                if (teamArray[i].IsNoDeath)
                {
                    bIndex = i;
                    break;
                }
            }
            if (bIndex == -1)
                return;

            // Same as the lowest-HP choice, but compares current HP divided by MaxHp. For example,
            // 300/1000 = 0.3 beats 400/500 = 0.8.
            float team_hp = teamArray[bIndex].GetTeamCurHp()/teamArray[bIndex].MaxHp;
            for (int i = bIndex + 1; i < 3; i++)
            {
                if (teamArray[i].GetTeamCurHp() /teamArray[i].MaxHp< team_hp && teamArray[i].IsNoDeath)
                {
                    bIndex = i;
                    team_hp = teamArray[i].GetTeamCurHp()/teamArray[i].MaxHp;
                }
            }

            AddBufferForTeam(teamArray[bIndex], addUnit, skill_type);

            float fX = 0;
            float fY = 0;
            float fZ = 0;
            teamArray[bIndex].GetTeamFirstCenterPos(ref fX, ref fY, ref fZ);
            AddUIBufferEffect(camp, fX, fY, fZ, pkMain);
            string effect1 = Data.Effect;
            if (string.IsNullOrEmpty(effect1))
                return;
            CSystemEventManager.Trigger(ESystemEventType.FightShowWord, Data.ShowWord, fX, fY, fZ);
            teamArray[bIndex].PlayEffectInCenterPos(effect1, camp == BeTeamCamp.TeamCamp_Enemy);
        }

        /// <summary>
        /// Decides whether dead targets may be redirected. The flag is false when FindNext is off.
        /// It is true when every entry targets the same team slot, which includes an empty or
        /// single-entry list. It is false when the slots differ and the buffer arguments differ
        /// too.
        /// </summary>
        void CheckNeedFindNext()
        {
            if (!m_pkData.FindNext)
            {
                m_bFindNextTarget = false;
                return;
            }

            // Example: [[1,10],[1,20]] share slot 1, so the flag becomes true; [[0,10],[1,20]]
            // reaches the second loop and sets it false.
            bool needFind = true;
            for (int i = 1; i < m_pkData.BufferList.Count; i++)
            {
                if (m_pkData.BufferList[i][0] != m_pkData.BufferList[i - 1][0])
                {
                    needFind = false;
                    break;
                }
            }
            if (needFind)
            {
                m_bFindNextTarget = true;
                return;
            }
            for (int i = 1; i < m_pkData.BufferList.Count; i++)
            {
                if (m_pkData.BufferList[i][1] != m_pkData.BufferList[i - 1][1])
                {
                    m_bFindNextTarget = false;
                    return;
                }
            }

            if (m_pkData.BufferList.Count == 2)
            {
                if (m_pkData.BufferList[0][1] != m_pkData.BufferList[1][1])
                    m_bFindNextTarget = true;
            }

        }

        /// <summary>
        /// Applies the buffers, following the find-next rules when the flag is set.
        /// </summary>
        void AddBufferBySkillForTeam(BeTeam[] teamArray, BeUnit pkUnit, BeMain pkMain, int skill_type)
        {
            AddBufferForTeamWithFindNext(teamArray, pkUnit, pkMain, skill_type);
        }

        /// <summary>
        /// Applies every entry's buffer to one given team and never reads the entries' team slots.
        /// Entries shorter than two are logged and skipped, and a null or dead team receives
        /// nothing.
        /// </summary>
        void AddBufferForTeam(BeTeam team, BeUnit addUnit, int skill_type)
        {
            if (team == null || team.IsNoDeath == false)
                return;
            for (int i = 0; i < m_pkData.BufferList.Count; i++)
            {
                int[] datas = m_pkData.BufferList[i];
                if (datas.Length < 2)
                {
                    Logger.LogError("ActionData has error!!!");
                    continue;
                }
                team.AddBufferforTeam(datas[1], addUnit, skill_type);
            }
        }

        /// <summary>
        /// Returns true when the entry has at least two elements and a team slot from 0 to 2;
        /// otherwise it logs and returns false.
        /// </summary>
        bool CheckSkillDataInValid(int[] datas)
        {
            if (datas.Length < 2)
            {
                Logger.LogError("ActionData has error!!!");
                return false;
            }
            if (datas[0] < 0 || datas[0] > 2)
            {
                Logger.LogError("ActionData has error!!!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Without find-next, each valid entry goes to its own slot and dead teams are simply
        /// skipped. With find-next, a buffer aimed at a dead team can go to a randomly chosen
        /// living one.
        /// </summary>
        void AddBufferForTeamWithFindNext(BeTeam[] teamArray, BeUnit pkUnit, BeMain pkMain, int skill_type)
        {
            if (m_bFindNextTarget == false)
            {
                for (int i = 0; i < m_pkData.BufferList.Count; i++)
                {
                    int[] datas = m_pkData.BufferList[i];
                    if (CheckSkillDataInValid(datas))
                    {
                        BeTeam pkTeam = teamArray[datas[0]];
                        // 战斗还没结束，要排除死亡的
                        if (pkTeam.IsNoDeath)
                        {
                            pkTeam.AddBufferforTeam(datas[1], pkUnit, skill_type);
                        }
                    }
                }
            }
            else
            {
                // Reset on every find-next cast so that PlayEffect only redirects when this cast
                // actually chose a replacement.
                m_iNextIndex = -1;
                List<int> validIndex = new List<int>();
                for (int i = 0; i < m_pkData.BufferList.Count; i++)
                {
                    int[] datas = m_pkData.BufferList[i];
                    if (CheckSkillDataInValid(datas) == false)
                        continue;
                    validIndex.Add(datas[0]);
                }
                if (validIndex.Count <= 0)
                    return;

                // True when every valid entry targets one slot; one-entry lists always count as
                // the same team.
                bool sameTeam = true;
                for (int i = 1; i < validIndex.Count; i++)
                {
                    if (validIndex[i - 1] != validIndex[i])
                        sameTeam = false;
                }
                if (sameTeam)
                {
                    BeTeam pkTeam = teamArray[validIndex[0]];
                    for (int i = 0; i < m_pkData.BufferList.Count; i++)
                    {
                        int[] datas = m_pkData.BufferList[i];
                        // The replacement is drawn at most once: after m_iNextIndex is set, the
                        // remaining entries go to the same team. For example, with living slots
                        // [0,2] and a draw of 1, m_iNextIndex becomes 2.
                        if (m_iNextIndex == -1 && pkTeam.IsNoDeath == false)
                        {
                            List<int> indexlist = new List<int>();
                            for (int j = 0; j < 3; j++)
                            {
                                if (teamArray[j].IsNoDeath)
                                    indexlist.Add(j);
                            }
                            if (indexlist.Count == 0)
                                return;
                            m_iNextIndex = indexlist[pkMain.RandRange(0, indexlist.Count)];
                            pkTeam = teamArray[m_iNextIndex];
                        }
                        pkTeam.AddBufferforTeam(datas[1], pkUnit, skill_type);
                    }
                }
                else
                {
                    // When the entries target different slots, a replacement is chosen only if
                    // every targeted team is dead.
                    bool allteamIsDead = true;
                    for (int i = 0; i < validIndex.Count; i++)
                    {
                        BeTeam pkTeam = teamArray[validIndex[i]];
                        if (pkTeam.IsNoDeath)
                        {
                            allteamIsDead = false;
                            break;
                        }
                    }
                    if (allteamIsDead)
                    {
                        List<int> indexlist = new List<int>();
                        for (int j = 0; j < 3; j++)
                        {
                            if (teamArray[j].IsNoDeath)
                                indexlist.Add(j);
                        }
                        if (indexlist.Count == 0)
                            return;
                        m_iNextIndex = indexlist[pkMain.RandRange(0, indexlist.Count)];
                        BeTeam pkTeam = teamArray[m_iNextIndex];
                        // The replacement team receives only the first entry's buffer, not one per
                        // entry.
                        pkTeam.AddBufferforTeam(m_pkData.BufferList[0][1], pkUnit, skill_type);
                    }
                    else
                    {
                        // At least one targeted team is alive: entries go to their own slots, dead
                        // ones are skipped and m_iNextIndex stays −1.
                        for (int i = 0; i < m_pkData.BufferList.Count; i++)
                        {
                            int[] datas = m_pkData.BufferList[i];
                            if (CheckSkillDataInValid(datas))
                            {
                                BeTeam pkTeam = teamArray[datas[0]];
                                // 战斗还没结束，要排除死亡的
                                if(pkTeam.IsNoDeath)
                                    pkTeam.AddBufferforTeam(datas[1], pkUnit, skill_type);
                            }
                        }       
                    }
                }
            }

        }
    }
}
