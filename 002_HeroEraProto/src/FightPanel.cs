/*
 * Drives the battle screen's HUD: unit health bars, per-unit buff icons, round damage numbers,
 * skill buttons, floating words, skill tips and a scrolling barrage. OnInit looks up the widgets
 * once and pre-builds pooled icon objects. OnOpen resets every widget, fills the bars and
 * subscribes the handlers to CSystemEventManager events; OnClose removes the same subscriptions
 * and restores Time.timeScale. Battle code then drives the panel by firing those events, and
 * SetRaceMain supplies the GeMain that the tips, floating words and the skip simulation read from.
 * Unit slots use index 0 for infantry, 1 for archers and 2 for cavalry throughout.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Race;

/// <summary>
/// Relies on UIWin's OnInit, OnOpen and OnClose hooks, and calls the base versions of OnInit and
/// OnOpen.
/// </summary>
public class FightPanel : UIWin
{

    /// <summary>
    /// Skill tips currently on screen: ShowSkillTips rebuilds this list on each press of a skill
    /// button, and Update reads it every frame to move each tip over its team, so entries stay in
    /// use until the next rebuild.
    /// </summary>
    public List<SkillTipsData> SkillTipsDataList = new List<SkillTipsData>();
    private Transform m_selfArrowBlood;
    private Transform m_selfCavalryBlood;
    private Transform m_selfInfantryBlood;
    private Transform m_selfInfo;
    private Transform m_rivalArrowBlood;
    private Transform m_rivalCavalryBlood;
    private Transform m_rivalInfantryBlood;
    private Transform m_rivalInfo;
    private Transform m_arrowTargetBtn;
    private Transform m_cavalryTargetBtn;
    private Transform m_infantryTargetBtn;
    private Transform m_BuffTransform;
    private Transform m_retreatBtn;

    private UISprite m_roleIconEnemy;
    private UISprite m_roleIconMy;
    private Transform m_roleName;
    private Transform m_skillIcon;
    private Transform m_skillText;
    private Transform WuJiangName;
    private Transform m_skillSprite;
    private Transform m_skilldescribeHide;
    private Transform m_skilldescribeHide1;
    private bool m_state;
    private UILabel m_truceLabelEnemy;
    private UILabel m_truceLabelMy;
    private Transform m_truceTextEnemy;
    private Transform m_truceTextMy;
    private Transform m_skillInfo;
    /// <summary>
    /// Mirrors whether a skill button is being held; written by the press handler that FuncSkillBtn
    /// installs.
    /// </summary>
    private bool IsFollow;
    private Transform m_battleSkillBg;
    private Transform m_skipBtn;

    /// <summary>
    /// Components on the two round-damage labels that receive the raw damage value and can reset
    /// their scale; Fight_Damage and Fight_HideFightBuffer check each for null, because
    /// GetComponent returns null when a label lacks one.
    /// </summary>
    private JL_FIghtNumScale scaleScriptMy;
    private JL_FIghtNumScale scaleScriptEnemy;
    private Transform m_skillPos_1;
    private Transform m_skillPos_2;
    private UILabel roundDamageEnemy;
    private UILabel roundDamageMy;
    Transform autoSkill;
    Transform FollowHp;
    Transform timeScale;

    /// <summary>
    /// Anchor nodes under each health bar where that unit's pooled buff icons are parented, indexed
    /// 0 infantry, 1 archers, 2 cavalry.
    /// </summary>
    Transform[] m_buffNodeEnemy = new Transform[3];
    Transform[] m_buffNodeMy = new Transform[3];
    Transform testTransform;
    /// <summary>
    /// Two fixed rows of eight skill buttons; Fight_SkillState fills row 1 when the visible count
    /// is even and row 2 when it is odd, centring the buttons it uses.
    /// </summary>
    Transform[] m_skillBtnList_1 = new Transform[8];
    Transform[] m_skillBtnList_2 = new Transform[8];

    /// <summary>
    /// Busy flags for the two floating-word slots: FightShowWord sets a flag when it claims the
    /// slot and the slot's timed close method clears it.
    /// </summary>
    private bool[] ShowWordActive = new bool[2];
    private Transform[] ShowWordTransform = new Transform[2];

    /// <summary>
    /// Battle instance handed over through SetRaceMain; OnOpen and OnClose clear it, so Update,
    /// FightShowWord, the wait handlers and SkipFight see it only after SetRaceMain fires for the
    /// current fight.
    /// </summary>
    GeMain pkMain;
    Transform m_BarrageShowPanal;

    /// <summary>
    /// Queue of pending barrage lines, consumed front-first by ShowBarrageContent.
    /// </summary>
    private List<string> m_akBarrageList = new List<string>();

    /// <summary>
    /// Pool of barrage labels: the children of the barrage panel found at init plus any clones
    /// GetChatObj adds; an inactive entry counts as free.
    /// </summary>
    private List<Transform> m_BarrageShowList = new List<Transform>();

    GameObject m_buffIconPrefab;
    GameObject m_BuffShowEnemy;
    GameObject m_BuffShowMy;
    /// <summary>
    /// Per-unit pools of nine buff icon objects each, built in OnInit; BuffShowInner uses the first
    /// six of each pool.
    /// </summary>
    List<GameObject>[] m_buffSpriteEnemy = new List<GameObject>[3];
    List<GameObject>[] m_buffSpriteMy = new List<GameObject>[3];

    GameObject m_SkillTextMy;
    GameObject m_SkillTextEnemy;
    GameObject m_SkillEffectMy;
    GameObject m_SkillEffectEnemy;

    /// <summary>
    /// Attack highlight objects per unit slot, toggled by Fight_TeamAttackEffect.
    /// </summary>
    GameObject[] m_attackEffectMy = new GameObject[3];
    GameObject[] m_attackEffectEnemy = new GameObject[3];
    GameObject m_buffTextPrefab;
    /// <summary>
    /// Scratch values filled by GetTeamFirstCenterPos and reused by Update for each tip on every
    /// frame.
    /// </summary>
    float PosX;
    float PosY;
    float PosZ;

    Vector3 vector3 = new Vector3(0.0f, 0.0f, 0.0f);
	/// <summary>
	/// Hides the enemy floating buff text and both truce labels; HideBuffTextMy does the same for
	/// the player's side, so either call clears both truce labels.
	/// </summary>
	public void HideBuffTextEnemy()
	{
		m_BuffShowEnemy.SetActive(false);
		m_truceTextEnemy.gameObject.SetActive(false);
		m_truceTextMy.gameObject.SetActive(false);
	}
	public void HideBuffTextMy()
	{
		m_BuffShowMy.SetActive(false);
        m_truceTextEnemy.gameObject.SetActive(false);
        m_truceTextMy.gameObject.SetActive(false);
	}
	/// <summary>
	/// The Init*SkillState methods set a target button's frame sprite and bold title for one kind
	/// of unit skill, and Fight_AttackState picks which method runs from the skill's type. This
	/// method, InitLiGunSkillState, InitSurportSkillState and InitSunderSkillState choose between
	/// two frame sprites by whether OpenState is Close.
	/// </summary>
	public void InitCollideSkillState(Transform itemnBtn, BeBattleSkill skill)
	{
		BeOpenState openState = skill.OpenState;
		GameObject obj = itemnBtn.Find("Button").gameObject;
		if (openState == BeOpenState.Close)
		{
            obj.GetComponent<UISprite>().spriteName = "battle_JiNeng_BZJ_JianSh";
		}
		else
		{
			obj.GetComponent<UISprite>().spriteName = "battle_JiNeng_BZJ_ChongF";
		}
        // The [b] markers around the skill name make NGUI draw the title in bold.
        itemnBtn.Find("Title").gameObject.GetComponent<UILabel>().text = string.Format("[b]{0}[b]", skill.Name);
	}
	/// <summary>
	/// Chooses the frame by target type: Bu and QiBing each have their own sprite and every other
	/// target type shares the third, so a newly added target type would show that third sprite.
	/// InitProjectileSkillState repeats the same mapping.
	/// </summary>
	public void InitFixedFirSkillState(Transform itemnBtn, BeBattleSkill skill)
	{
		BeTargetType targetType = skill.TargetType;
		GameObject obj = itemnBtn.Find("Button").gameObject;
		if (targetType == BeTargetType.Bu)
        {
            obj.GetComponent<UISprite>().spriteName = "battle_JiNeng_BZJ_bU";
		}
        else if (targetType == BeTargetType.QiBing)
        {
            obj.GetComponent<UISprite>().spriteName = "battle_JiNeng_BZJ_Qi";
		}
        else
        {
            obj.GetComponent<UISprite>().spriteName = "battle_JiNeng_BZJ_Gong";
        }
        itemnBtn.Find("Title").gameObject.GetComponent<UILabel>().text = string.Format("[b]{0}[b]", skill.Name);
	}
    public void InitProjectileSkillState(Transform itemnBtn, BeBattleSkill skill)
	{
		BeTargetType targetType = skill.TargetType;
		GameObject obj = itemnBtn.Find("Button").gameObject;
		if (targetType == BeTargetType.Bu)
		{
            obj.GetComponent<UISprite>().spriteName = "battle_JiNeng_BZJ_bU";
		}
		else if (targetType == BeTargetType.QiBing)
		{
            obj.GetComponent<UISprite>().spriteName = "battle_JiNeng_BZJ_Qi";
		}
		else
		{
            obj.GetComponent<UISprite>().spriteName = "battle_JiNeng_BZJ_Gong";
		}
        itemnBtn.Find("Title").gameObject.GetComponent<UILabel>().text = string.Format("[b]{0}[b]", skill.Name);
	}
	private void InitLiGunSkillState(Transform itemnBtn, BeBattleSkill skill)
	{

		BeOpenState openState = skill.OpenState;
		GameObject obj = itemnBtn.Find("Button").gameObject;
		if (openState == BeOpenState.Close)
		{
            obj.GetComponent<UISprite>().spriteName = "battle_JiNeng_BZJ_MengJ";
		}
		else
		{
            obj.GetComponent<UISprite>().spriteName = "battle_JiNeng_BZJ_LiQ";
		}
        itemnBtn.Find("Title").gameObject.GetComponent<UILabel>().text = string.Format("[b]{0}[b]", skill.Name);
	}
	private void InitSurportSkillState(Transform itemnBtn, BeBattleSkill skill)
	{
		BeTargetType targetType = skill.TargetType;
		GameObject obj = itemnBtn.Find("Button").gameObject;
		BeOpenState openState = skill.OpenState;
		if (openState == BeOpenState.Close)
		{
            obj.GetComponent<UISprite>().spriteName = "battle_JiNeng_BZJ_ZhuZ";
		}
		else
		{
            obj.GetComponent<UISprite>().spriteName = "battle_JiNeng_BZJ_YanH";
		}
        itemnBtn.Find("Title").gameObject.GetComponent<UILabel>().text = string.Format("[b]{0}[b]", skill.Name);
	}
	public void InitSunderSkillState(Transform itemnBtn, BeBattleSkill skill)
	{
		BeOpenState openState = skill.OpenState;
		GameObject obj = itemnBtn.Find("Button").gameObject;
		if (openState == BeOpenState.Close)
		{
            obj.GetComponent<UISprite>().spriteName = "battle_JiNeng_BZJ_FangW";//防守
		}
		else
		{
            obj.GetComponent<UISprite>().spriteName = "battle_JiNeng_BZJ_QiangSH";
		}
        itemnBtn.Find("Title").gameObject.GetComponent<UILabel>().text = string.Format("[b]{0}[b]", skill.Name);
	}

    /// <summary>
    /// Undoes OnOpen: each listener removed here matches one added in OnOpen with the same event
    /// and handler, so the two lists must be kept in step when an event is added. It also puts
    /// Time.timeScale back to 1, which SkipFight raises to 2, closes the fight text window, and
    /// hides any barrage labels still scrolling.
    /// </summary>
    protected override void OnClose()
    {
		CSystemEventManager.RemoveEventListener(ESystemEventType.Fight_UpdateRoleInfo, new CSystemEventManager.EventCallBack(Fight_UpdateRoleInfo));
		CSystemEventManager.RemoveEventListener<bool, int, float, float>(ESystemEventType.Fight_ShowTeamHp, new CSystemEventManager.EventCallBack<bool, int, float, float>(Fight_ShowTeamHp));
		CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.Fight_HideFightBuffer, new CSystemEventManager.EventCallBack<bool>(Fight_HideFightBuffer));
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Fight_Damage, new CSystemEventManager.EventCallBack<int, int>(Fight_Damage));
		CSystemEventManager.RemoveEventListener<int, List<BeSkillData>>(ESystemEventType.Fight_SkillState, new CSystemEventManager.EventCallBack<int, List<BeSkillData>>(Fight_SkillState));
		CSystemEventManager.RemoveEventListener<int, int, BeBattleSkill>(ESystemEventType.Fight_AttackState, new CSystemEventManager.EventCallBack<int, int, BeBattleSkill>(Fight_AttackState));
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Fight_TeamAttackEffect, new CSystemEventManager.EventCallBack<int, int>(Fight_TeamAttackEffect));
		CSystemEventManager.RemoveEventListener<List<BeNewBuffer>, int, bool>(ESystemEventType.Fight_ShowBufferInfo, new CSystemEventManager.EventCallBack<List<BeNewBuffer>, int, bool>(Fight_ShowBufferInfo));
		CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.ChangePlaySkillUIData, new CSystemEventManager.EventCallBack<bool>(ChangePlaySkillUIData));
		CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.ChangFollowHp, new CSystemEventManager.EventCallBack<bool>(ChangeFollowHp));
		CSystemEventManager.RemoveEventListener<FightTimeScaleType>(ESystemEventType.UpdateFightTimeScaleUIData, new CSystemEventManager.EventCallBack<FightTimeScaleType>(UpdateFightTimeScaleUIData));
		CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_Level, new CSystemEventManager.EventCallBack<int, int>(Player_Level));
		CSystemEventManager.RemoveEventListener<BeSkillData, bool>(ESystemEventType.ShowSkillTextEffect, new CSystemEventManager.EventCallBack<BeSkillData, bool>(ShowSkillTextEffect));
		CSystemEventManager.RemoveEventListener<string, float, float, float>(ESystemEventType.FightShowWord, new CSystemEventManager.EventCallBack<string, float, float, float>(FightShowWord));
		CSystemEventManager.RemoveEventListener(ESystemEventType.FightContainerShow, new CSystemEventManager.EventCallBack(FightContainerShow));
		CSystemEventManager.RemoveEventListener(ESystemEventType.FightMaunalSkillTips, new CSystemEventManager.EventCallBack(FightMaunalSkillTips));
		CSystemEventManager.RemoveEventListener<GeMain>(ESystemEventType.SetRaceMain, new CSystemEventManager.EventCallBack<GeMain>(SetRaceMain));
		CSystemEventManager.RemoveEventListener<int>(ESystemEventType.ShowSeed, new CSystemEventManager.EventCallBack<int>(ShowSeed));
		CSystemEventManager.RemoveEventListener(ESystemEventType.MissLoad, new CSystemEventManager.EventCallBack(MissLoading));
		CSystemEventManager.RemoveEventListener(ESystemEventType.FightInfantryWait, new CSystemEventManager.EventCallBack(FightInfantryWait));
		CSystemEventManager.RemoveEventListener(ESystemEventType.FightBowmanFightWait, new CSystemEventManager.EventCallBack(FightBowmanFightWait));
		CSystemEventManager.RemoveEventListener(ESystemEventType.FightCavalryWait, new CSystemEventManager.EventCallBack(FightCavalryWait));
		CSystemEventManager.RemoveEventListener(ESystemEventType.TeacherFight, new CSystemEventManager.EventCallBack(TeacherFight));
		CSystemEventManager.RemoveEventListener<List<string>>(ESystemEventType.ShowBarrageText, new CSystemEventManager.EventCallBack<List<string>>(ShowBarrageText));
		CSystemEventManager.RemoveEventListener(ESystemEventType.ShowHiddenRetreatBtn, new CSystemEventManager.EventCallBack(RetreatBtnShowHidden));
		pkMain = null;
		Time.timeScale = 1f;
		UIManager.Instance().CloseWindow(WinID.FightTextPanel, null);
		for (int i = 0; i < m_BarrageShowList.Count; i++)
		{
			m_BarrageShowList[i].gameObject.SetActive(false);
		}
    }

    /// <summary>
    /// Runs once to cache widget lookups by path under the panel and to build the pooled objects;
    /// every later method assumes these fields are set, and Find returns null for a path that is
    /// not in the prefab, so a renamed node shows up as a null reference here or in the first
    /// handler that uses it.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_selfCavalryBlood = base.transform.Find("Container/TopLayer/SelfCavalryBlood");
        m_selfArrowBlood = base.transform.Find("Container/TopLayer/SelfArrowBlood");
        m_selfInfantryBlood = base.transform.Find("Container/TopLayer/SelfInfantryBlood");

        m_selfInfo = base.transform.Find("Container/TopLayer/SelfInfo");

        m_rivalCavalryBlood = base.transform.Find("Container/TopLayer/RivalCavalryBlood");
        m_rivalArrowBlood = base.transform.Find("Container/TopLayer/RivalArrowBlood");
        m_rivalInfantryBlood = base.transform.Find("Container/TopLayer/RivalInfantryBlood");

        m_rivalInfo = base.transform.Find("Container/TopLayer/RivalInfo");

        m_retreatBtn = base.transform.Find("Container/BottomLayer/RetreatBtn");
        m_skilldescribeHide = base.transform.Find("Container/BottomLayer/Skilldescribe");
        m_skilldescribeHide1 = base.transform.Find("Container/BottomLayer/Skilldescribe_1");

        m_arrowTargetBtn = base.transform.Find("Container/BottomLayer/ArrowTargetBtn");
        m_cavalryTargetBtn = base.transform.Find("Container/BottomLayer/CavalryTargetBtn");
        m_infantryTargetBtn = base.transform.Find("Container/BottomLayer/InfantryTargetBtn");
        m_battleSkillBg = base.transform.Find("Container/BottomLayer/SeriesSkillBg");
        m_skipBtn = base.transform.Find("Container/SkipFightLoading");
        // Button captions come from the text table by numeric id.
        m_skipBtn.Find("wiatTipLable").GetComponent<UILabel>().text = Config.instance.GetTextById(48787);
        m_skipBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48788);

        autoSkill = base.transform.Find("Container/BottomLayer/PlaySkill");
        autoSkill.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48665);
        FollowHp = base.transform.Find("Container/BottomLayer/BloodBtn");
        timeScale = base.transform.Find("Container/BottomLayer/TimeScale");

        m_skillPos_1 = base.transform.Find("Container/BottomLayer/SkillList_1");

        m_skillPos_2 = base.transform.Find("Container/BottomLayer/SkillList_2");

        roundDamageMy = base.transform.Find("Container/RoundDamageMy").GetComponent<UILabel>();
        roundDamageEnemy = base.transform.Find("Container/RoundDamageEnemy").GetComponent<UILabel>();

        // Buff anchors are stored by unit slot, not in the order the bars were looked up: slot 2
        // is cavalry, 1 archers and 0 infantry, matching Fight_ShowTeamHp and the attack effect
        // arrays.
        m_buffNodeMy[2] = base.transform.Find("Container/TopLayer/SelfCavalryBlood/BuffPosition");
        m_buffNodeMy[1] = base.transform.Find("Container/TopLayer/SelfArrowBlood/BuffPosition");
        m_buffNodeMy[0] = base.transform.Find("Container/TopLayer/SelfInfantryBlood/BuffPosition");

        m_buffNodeEnemy[2] = base.transform.Find("Container/TopLayer/RivalCavalryBlood/BuffPosition");
        m_buffNodeEnemy[1] = base.transform.Find("Container/TopLayer/RivalArrowBlood/BuffPosition");
        m_buffNodeEnemy[0] = base.transform.Find("Container/TopLayer/RivalInfantryBlood/BuffPosition");

        ShowWordTransform[0] = base.transform.Find("Container/ShowWord/MyShowWord");
        ShowWordTransform[1] = base.transform.Find("Container/ShowWord/EnmeyShowWord");

        m_SkillTextMy = base.transform.Find("Container/Text_Show/My").gameObject;
        m_SkillTextEnemy = base.transform.Find("Container/Text_Show/Enemy").gameObject;
        m_SkillEffectMy = base.transform.Find("Container/Effect_Show/ui_3058My").gameObject;
        m_SkillEffectEnemy = base.transform.Find("Container/Effect_Show/ui_3058Enemy").gameObject;

        m_truceTextMy = base.transform.Find("Container/TruceMy");
        m_truceTextEnemy = base.transform.Find("Container/TruceEnemy");
        m_truceLabelMy = base.transform.Find("Container/TruceMy/Sprite").GetComponent<UILabel>();
        m_truceLabelEnemy = base.transform.Find("Container/TruceEnemy/Sprite").GetComponent<UILabel>();

        m_roleName = base.transform.Find("Container/RoleName");

        m_attackEffectMy[0] = m_selfInfantryBlood.Find("AttackPanel_My").gameObject;
        m_attackEffectMy[1] = m_selfArrowBlood.Find("AttackPanel_My").gameObject;
        m_attackEffectMy[2] = m_selfCavalryBlood.Find("AttackPanel_My").gameObject;
        m_attackEffectEnemy[0] = m_rivalInfantryBlood.Find("AttackPanel_Enemy").gameObject;
        m_attackEffectEnemy[1] = m_rivalArrowBlood.Find("AttackPanel_Enemy").gameObject;
        m_attackEffectEnemy[2] = m_rivalCavalryBlood.Find("AttackPanel_Enemy").gameObject;
        // Both damage labels start hidden; Fight_HideFightBuffer with false shows them.
        roundDamageMy.gameObject.SetActive(false);
        roundDamageEnemy.gameObject.SetActive(false);

        // One floating buff-text object per side is instantiated from the DamageBuffer prefab and
        // parented to the panel itself; HideBuffTextMy and HideBuffTextEnemy switch them off.
        m_buffTextPrefab = Resources.Load<GameObject>("UI/CommonPrefab/DamageBuffer");
        m_BuffShowMy = GameObject.Instantiate(m_buffTextPrefab);
        // Assigning transform.parent keeps the object's world scale, so localScale is set back to
        // one right after to match the panel.
        m_BuffShowMy.transform.parent = this.transform;
        m_BuffShowMy.transform.localScale = Vector3.one;
        m_BuffShowEnemy = GameObject.Instantiate(m_buffTextPrefab);
        m_BuffShowEnemy.transform.parent = this.transform;
        m_BuffShowEnemy.transform.localScale = Vector3.one;

        m_buffIconPrefab = Resources.Load<GameObject>("UI/CommonPrefab/BuffShow");

        scaleScriptMy = roundDamageMy.GetComponent<JL_FIghtNumScale>();
        scaleScriptEnemy = roundDamageEnemy.GetComponent<JL_FIghtNumScale>();

        // Every child of the BulletScreen node becomes a reusable barrage label.
        m_BarrageShowPanal = base.transform.Find("Container/BulletScreen");
        for (int i = 0; i < m_BarrageShowPanal.childCount; i++)
        {
            m_BarrageShowList.Add(m_BarrageShowPanal.GetChild(i));
        }

        // Lays out nine icons per unit as a 3x3 grid: a new row starts at every third icon, rows
        // step 60 units down and columns 45 units across. For example icon 4 lands in row 1,
        // column 1, which is (45, -60) for the player and (-45, -60) for the enemy, whose grid
        // grows leftwards because of the negative column step.
        int column = 0;
        int row = 0;
        int total = 9;

        for (int j = 0; j < 3; j++)
        {
            m_buffSpriteMy[j] = new List<GameObject>();
            column = 0;
            row = 0;
            for (int i = 0; i < total; ++i)
            {
                Vector3 pos = new Vector3(0f, 0f, 0f);
                GameObject buffShow = GameObject.Instantiate(m_buffIconPrefab);
                m_buffSpriteMy[j].Add(buffShow);
                if (i > 0 && (i % 3 == 0))
                {
                    column = 0;
                    ++row;
                }
                pos.y -= row * 60f;
                pos.x = column * (45f);
                ++column;
                (buffShow.transform).SetParent(m_buffNodeMy[j], false);
                (buffShow.transform).localPosition = pos;
                // Pooled icons start hidden; BuffShowInner switches them on.
                buffShow.gameObject.SetActive(false);
            }
        }

        for (int j = 0; j < 3; j++)
        {
            m_buffSpriteEnemy[j] = new List<GameObject>();
            column = 0;
            row = 0;
            for (int i = 0; i < total; ++i)
            {
                Vector3 pos = new Vector3(0f, 0f, 0f);
                GameObject buffShow = GameObject.Instantiate(m_buffIconPrefab);
                m_buffSpriteEnemy[j].Add(buffShow);
                if (i > 0 && (i % 3 == 0))
                {
                    column = 0;
                    ++row;
                }
                pos.y -= row * 60f;
                pos.x = column * (-45f);
                ++column;
                (buffShow.transform).SetParent(m_buffNodeEnemy[j], false);
                (buffShow.transform).localPosition = pos;
                buffShow.gameObject.SetActive(false);
            }
        }

        // Buttons are named Skill_1 to Skill_8 in both rows and stored at indices 0 to 7.
        for (int i = 0; i < 8; i++)
        {
                m_skillBtnList_1[i] = base.transform.Find("Container/BottomLayer/SkillList_1/Skill_" + (i + 1));
                m_skillBtnList_2[i] = base.transform.Find("Container/BottomLayer/SkillList_2/Skill_" + (i + 1));
        }

        // In field and level races the retreat asks for confirmation through a tip box and, on
        // confirm, fires GameRetreat with false. In every other race type the button instead shows
        // the skip overlay and starts SkipFight, which runs the rest of the fight in a separate
        // simulation.
        UIEventListener.Get(m_retreatBtn.gameObject).onClick = delegate(GameObject go)
        {
            if (NoSingleton<BeRaceData>.instance.Race_Type == RaceType.FiledType || NoSingleton<BeRaceData>.instance.Race_Type == RaceType.LevelType)
            {
                System.Action retreatCallBack = () =>
                {
					CSystemEventManager.Trigger(ESystemEventType.GameRetreat, false);
                };

                UITipManager.Instance().ShowTipByID(2241, null, retreatCallBack
                    ,Config.instance.GetTextById(48546),Config.instance.GetTextById(48545));
            }
            else
            {
                m_skipBtn.gameObject.SetActive(true);
                StartCoroutine(SkipFight());
            }
        };

        // Stores 4 under the per-account MaunalSkill preference key, the same key the auto-skill
        // button sets to 1, then fires ChangFightPlayHp with true.
        UIEventListener.Get(FollowHp.gameObject).onClick = delegate(GameObject obj)
        {
            string hp = MonoSingleton<LoginDataManager>.instance.account.name;
            string keyHp = string.Format("{0}:MaunalSkill", hp);
            PlayerPrefs.SetInt(keyHp, 4);
            PlayerPrefs.Save();
            CSystemEventManager.Trigger<bool>(ESystemEventType.ChangFightPlayHp, true);
        };

        UIEventListener.Get(autoSkill.gameObject).onClick = delegate(GameObject go)
        {
            string loginName = MonoSingleton<LoginDataManager>.instance.account.name;
            string keyPlaySkill = string.Format("{0}:MaunalSkill", loginName);
            PlayerPrefs.SetInt(keyPlaySkill, 1);
            PlayerPrefs.Save();
            // Hides the hint effect that FightMaunalSkillTips shows on this button.
            base.transform.Find("Container/BottomLayer/PlaySkill/ui_3026").gameObject.SetActive(false);
            CSystemEventManager.Trigger<bool>(ESystemEventType.NotifyChangePlaySkill, true);
        };

        // The click only fires UpdateFightTimeScale and changes no label itself;
        // UpdateFightTimeScaleUIData draws the new speed.
        UIEventListener.Get(timeScale.gameObject).onClick = delegate(GameObject go)
        {
            CSystemEventManager.Trigger<bool>(ESystemEventType.UpdateFightTimeScale, true);
        };

        // The three target buttons get empty click handlers here; Fight_AttackState assigns the
        // working handlers when a unit skill arrives.
        UIEventListener.Get(m_arrowTargetBtn.gameObject).onClick = delegate(GameObject go)
        {
        };
        UIEventListener.Get(m_cavalryTargetBtn.gameObject).onClick = delegate(GameObject go)
        {
        };
        UIEventListener.Get(m_infantryTargetBtn.gameObject).onClick = delegate(GameObject go)
        {
        };
    }

    /// <summary>
    /// Builds a second BeMain from the displayed fight's random seed, fight model, commands, start
    /// time and battle state, pauses the displayed game, and steps the copy until GameIsOver. Only
    /// the resulting statistics are written back to pkMain before the copy is cleaned up.
    /// Time.timeScale is raised to 2 here and is only reset by OnClose.
    /// </summary>
    private IEnumerator SkipFight()
    {
        // Yields once first, so the frame that activated the skip overlay finishes before the
        // simulation is built.
        yield return null;
        Time.timeScale = 2.0f;
        BeMain main = new BeMain();
        int seed = pkMain.GetRandom().GetSeed();
        main.FightModel = (pkMain.FightModel);
        main.Initialize(seed);
        CSystemEventManager.Trigger<bool>(ESystemEventType.PauseGame, true);
        yield return null;

        // Commands and battle state go into new lists, so adding to or removing from them inside
        // the simulation does not change pkMain's own lists.
        List<BeCommand> comandList = new List<BeCommand>();
        for (int i = 0; i < pkMain.CommandList.Count; ++i)
        {
            comandList.Add(pkMain.CommandList[i]);
        }

        main.ActiveCommand = comandList;
        main.StartTime = (pkMain.StartTime);
        List<int> InitList = pkMain.MyBattleState;
        List<int> tempList = new List<int>();
        for (int index = 0; index < InitList.Count; ++index)
        {
            tempList.Add(InitList[index]);
        }
        main.MyBattleState = tempList;
        main.UpdateMyBattleSkillInitState();
        int iCount = 0;
        // Steps with Time.fixedDeltaTime instead of frame time, and yields after every 50 steps; a
        // fight needing 500 steps therefore spreads over about 10 frames instead of blocking one.
        while (!main.GameIsOver)
        {
            main.Update(Time.fixedDeltaTime);
            ++iCount;
            if (iCount%50 == 0)
            {
                yield return null;
            }
        }
        pkMain.m_kFightStatiticsData = main.m_kFightStatiticsData;
        main.CleanData();
        main = null;
    }

    /// <summary>
    /// Resets every widget to its start state, fills all six bars, subscribes the event handlers,
    /// and hides the container until FightContainerShow. The try block logs a marker and rethrows,
    /// so a failure still reaches the caller. Afterwards it makes sure the SkillTips node has a
    /// template tip for GetSkillObj.
    /// </summary>
    protected override void OnOpen(object[] args)
    {
        try
        {
            for (int i = 0; i < m_BarrageShowList.Count; i++)
            {
                m_BarrageShowList[i].gameObject.SetActive(false);
            }
            timeScale.gameObject.SetActive(true);
            FollowHp.gameObject.SetActive(false);
            autoSkill.gameObject.SetActive(true);

            IsFollow = false;
            m_skilldescribeHide.gameObject.SetActive(false);
            m_skilldescribeHide1.gameObject.SetActive(false);

            // Each bar starts full: current and maximum are both the unit's max count from
            // FightDataManage.
            SetBloodData(m_selfCavalryBlood, MonoSingleton<FightDataManage>.Instance().My_MaxNum_Q, MonoSingleton<FightDataManage>.Instance().My_MaxNum_Q);
            SetBloodData(m_selfArrowBlood, MonoSingleton<FightDataManage>.Instance().My_MaxNum_G, MonoSingleton<FightDataManage>.Instance().My_MaxNum_G);
            SetBloodData(m_selfInfantryBlood, MonoSingleton<FightDataManage>.Instance().My_MaxNum_B, MonoSingleton<FightDataManage>.Instance().My_MaxNum_B);
            SetBloodData(m_rivalCavalryBlood, MonoSingleton<FightDataManage>.Instance().Enemy_MaxNum_Q, MonoSingleton<FightDataManage>.Instance().Enemy_MaxNum_Q);
            SetBloodData(m_rivalArrowBlood, MonoSingleton<FightDataManage>.Instance().Enemy_MaxNum_G, MonoSingleton<FightDataManage>.Instance().Enemy_MaxNum_G);
            SetBloodData(m_rivalInfantryBlood, MonoSingleton<FightDataManage>.Instance().Enemy_MaxNum_B, MonoSingleton<FightDataManage>.Instance().Enemy_MaxNum_B);

            // Each handler subscribed here is removed one for one in OnClose.
            CSystemEventManager.AddEventListener<int, List<BeSkillData>>(ESystemEventType.Fight_SkillState, new CSystemEventManager.EventCallBack<int, List<BeSkillData>>(Fight_SkillState));
            CSystemEventManager.AddEventListener<bool, int, float, float>(ESystemEventType.Fight_ShowTeamHp, new CSystemEventManager.EventCallBack<bool, int, float, float>(Fight_ShowTeamHp));
            CSystemEventManager.AddEventListener(ESystemEventType.Fight_UpdateRoleInfo, new CSystemEventManager.EventCallBack(Fight_UpdateRoleInfo));
            CSystemEventManager.AddEventListener<bool>(ESystemEventType.Fight_HideFightBuffer, new CSystemEventManager.EventCallBack<bool>(Fight_HideFightBuffer));
            CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Fight_Damage, new CSystemEventManager.EventCallBack<int, int>(Fight_Damage));
            CSystemEventManager.AddEventListener<bool>(ESystemEventType.ChangFollowHp, new CSystemEventManager.EventCallBack<bool>(ChangeFollowHp));
            CSystemEventManager.AddEventListener<int, int, BeBattleSkill>(ESystemEventType.Fight_AttackState, new CSystemEventManager.EventCallBack<int, int, BeBattleSkill>(Fight_AttackState));
            CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Fight_TeamAttackEffect, new CSystemEventManager.EventCallBack<int, int>(Fight_TeamAttackEffect));
            CSystemEventManager.AddEventListener<List<BeNewBuffer>, int, bool>(ESystemEventType.Fight_ShowBufferInfo, new CSystemEventManager.EventCallBack<List<BeNewBuffer>, int, bool>(Fight_ShowBufferInfo));
            CSystemEventManager.AddEventListener<bool>(ESystemEventType.ChangePlaySkillUIData, new CSystemEventManager.EventCallBack<bool>(ChangePlaySkillUIData));
            CSystemEventManager.AddEventListener<FightTimeScaleType>(ESystemEventType.UpdateFightTimeScaleUIData, new CSystemEventManager.EventCallBack<FightTimeScaleType>(UpdateFightTimeScaleUIData));
            CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_Level, new CSystemEventManager.EventCallBack<int, int>(Player_Level));
            CSystemEventManager.AddEventListener<BeSkillData, bool>(ESystemEventType.ShowSkillTextEffect, new CSystemEventManager.EventCallBack<BeSkillData, bool>(ShowSkillTextEffect));
            CSystemEventManager.AddEventListener<string, float, float, float>(ESystemEventType.FightShowWord, new CSystemEventManager.EventCallBack<string, float, float, float>(FightShowWord));
            CSystemEventManager.AddEventListener(ESystemEventType.FightContainerShow, new CSystemEventManager.EventCallBack(FightContainerShow));
            CSystemEventManager.AddEventListener(ESystemEventType.FightMaunalSkillTips, new CSystemEventManager.EventCallBack(FightMaunalSkillTips));
            CSystemEventManager.AddEventListener<GeMain>(ESystemEventType.SetRaceMain, new CSystemEventManager.EventCallBack<GeMain>(SetRaceMain));
            CSystemEventManager.AddEventListener<int>(ESystemEventType.ShowSeed, new CSystemEventManager.EventCallBack<int>(ShowSeed));
            CSystemEventManager.AddEventListener(ESystemEventType.MissLoad, new CSystemEventManager.EventCallBack(MissLoading));
            CSystemEventManager.AddEventListener(ESystemEventType.FightInfantryWait, new CSystemEventManager.EventCallBack(FightInfantryWait));
            CSystemEventManager.AddEventListener(ESystemEventType.FightBowmanFightWait, new CSystemEventManager.EventCallBack(FightBowmanFightWait));
            CSystemEventManager.AddEventListener(ESystemEventType.FightCavalryWait, new CSystemEventManager.EventCallBack(FightCavalryWait));
            CSystemEventManager.AddEventListener(ESystemEventType.TeacherFight, new CSystemEventManager.EventCallBack(TeacherFight));
            CSystemEventManager.AddEventListener<List<string>>(ESystemEventType.ShowBarrageText, new CSystemEventManager.EventCallBack<List<string>>(ShowBarrageText));
            CSystemEventManager.AddEventListener(ESystemEventType.ShowHiddenRetreatBtn, new CSystemEventManager.EventCallBack(RetreatBtnShowHidden));

            for (int j = 0; j < 3; j++)
            {
                m_attackEffectMy[j].SetActive(false);
                m_attackEffectEnemy[j].SetActive(false);
            }

            ShowWordTransform[0].gameObject.SetActive(false);
            ShowWordTransform[1].gameObject.SetActive(false);

            ShowWordActive[0] = false;
            ShowWordActive[1] = false;
			m_akBarrageList.Clear();

            m_arrowTargetBtn.gameObject.SetActive(false);
            m_cavalryTargetBtn.gameObject.SetActive(false);
            m_infantryTargetBtn.gameObject.SetActive(false);
            m_battleSkillBg.gameObject.SetActive(false);
            m_skipBtn.gameObject.SetActive(false);

            m_BuffShowMy.SetActive(false);
            m_BuffShowEnemy.SetActive(false);

            m_SkillTextMy.SetActive(false);
            m_SkillTextEnemy.SetActive(false);
            m_SkillEffectMy.SetActive(false);
            m_SkillEffectEnemy.SetActive(false);

            m_skillPos_1.gameObject.SetActive(false);
            m_skillPos_2.gameObject.SetActive(false);
            // The battle reference stays null until SetRaceMain hands over this fight's GeMain.
            pkMain = null;

            base.transform.Find("Container/BottomLayer/SkillBg").gameObject.SetActive(false);
            // The whole container stays hidden until the FightContainerShow event turns it on.
            base.transform.Find("Container").gameObject.SetActive(false);

            m_retreatBtn.gameObject.SetActive(true);
            // Level races show the retreat button only once CurrentMaxLevelId reaches the level
            // stored in row 35 of system_open; if that row is absent the button stays shown.
            // RetreatBtnShowHidden applies the same rule later in the fight.
            if (NoSingleton<BeRaceData>.instance.Race_Type == RaceType.LevelType)
            {
                Property fightRetreatBtn = Config.Instance.GetRow(Config.Table.system_open, 35);
                if (fightRetreatBtn != null)
                    m_retreatBtn.gameObject.SetActive((MonoSingleton<LevelDataManager>.instance.CurrentMaxLevelId >= fightRetreatBtn.GetProperty<int>(PID.Level)));
            }

            // Hides the first six icons in each unit's pool, the ones BuffShowInner can show.
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    m_buffSpriteMy[i][j].SetActive(false);
                    m_buffSpriteEnemy[i][j].SetActive(false);
                }
            }
            base.OnOpen(args);
        }
        catch (System.Exception)
        {
            Logger.Log("测测测试十四");
            throw;
        }

        // Clears the damage text left from a previous fight.
        roundDamageMy.text = string.Empty;
        roundDamageEnemy.text = string.Empty;

        // SkillTips needs at least one child, because GetSkillObj clones child 0 when every tip is
        // busy; the Skill_effect template is loaded and added inactive only when the node is
        // empty. If the prefab fails to load, the method logs and returns with SkillTips still
        // empty.
        if (transform.Find("SkillTips").childCount <= 0)
        {
            var prefab = Resources.Load<UnityEngine.Object>("UI/Skill_effect");
            if (prefab == null)
            {
                Debug.LogError("技能提示预制Skill_effect加载失败。");
                return;
            }
            var ins = Instantiate(prefab) as GameObject;
            ins.transform.parent = transform.Find("SkillTips");
            ins.name = "Skill_effect";
            ins.SetActive(false);
        }
    }
    /// <summary>
    /// Hides the speed, blood-follow, retreat and auto-skill controls; the next OnOpen shows the
    /// speed, auto-skill and retreat controls again.
    /// </summary>
    private void TeacherFight()
    {
        timeScale.gameObject.SetActive(false);
        FollowHp.gameObject.SetActive(false);
        m_retreatBtn.gameObject.SetActive(false);
        autoSkill.gameObject.SetActive(false);
    }
    /// <summary>
    /// Guide entry kept between wait events: when it is set and its End value is 1, the next wait
    /// handler skips the guide lookup and starts its unit at once. Of the three wait handlers only
    /// FightBowmanFightWait stores an entry here, and each handler clears it on every path that
    /// starts a unit.
    /// </summary>
    private Property LastData = null;
    /// <summary>
    /// Fired before the cavalry act. Looks up the current guide step by BeMain.GuideFightID; when
    /// that step's Rounds equals pkMain.RoundGameNum and its Array is 3, it advances GuideFightID
    /// to the step's Next, fires AddFightStroyPrefab with the step and 3, and returns without
    /// FightCavalryBegin. With no step, no battle set or no match it fires FightCavalryBegin
    /// directly. Example: a step with Rounds 2 and Array 3 holds the cavalry while RoundGameNum is
    /// 2, but not at RoundGameNum 3.
    /// </summary>
    private void FightCavalryWait()
    {
        if(LastData != null && LastData.GetProperty<int>(PID.End) == 1)
        {
            LastData = null;
            CSystemEventManager.Trigger(ESystemEventType.FightCavalryBegin);
            return;
        }

        var Prope = default(Property);
        NoSingleton<BeRaceData>.instance.GuideFightDataDic.TryGetValue(BeMain.GuideFightID, out Prope);
        if (Prope != null)
        {
            if(pkMain != null)
            {
                if (Prope.GetProperty<int>(PID.Rounds) == pkMain.RoundGameNum && Prope.GetProperty<int>(PID.Array) == 3)
                {
                    BeMain.GuideFightID = Prope.GetProperty<int>(PID.Next);
                    CSystemEventManager.Trigger<Property, int>(ESystemEventType.AddFightStroyPrefab, Prope, 3);
                    return;
                }
            }
        }
        LastData = null;
        CSystemEventManager.Trigger(ESystemEventType.FightCavalryBegin);
    }

    /// <summary>
    /// Same flow as FightCavalryWait with Array 2 and FightBowmanFightBegin, except that a matched
    /// step is also kept in LastData, so a later wait event that reads End as 1 begins straight
    /// away.
    /// </summary>
    private void FightBowmanFightWait()
    {
        if (LastData != null && LastData.GetProperty<int>(PID.End) == 1)
        {
            LastData = null;
            CSystemEventManager.Trigger(ESystemEventType.FightBowmanFightBegin);
            return;
        }

        var Prope = default(Property);
        NoSingleton<BeRaceData>.instance.GuideFightDataDic.TryGetValue(BeMain.GuideFightID, out Prope);
        if (Prope != null)
        {
            if (pkMain != null)
            {
                if (Prope.GetProperty<int>(PID.Rounds) == pkMain.RoundGameNum && Prope.GetProperty<int>(PID.Array) == 2)
                {
                    LastData = Prope;
                    BeMain.GuideFightID = Prope.GetProperty<int>(PID.Next);
                    CSystemEventManager.Trigger<Property, int>(ESystemEventType.AddFightStroyPrefab, Prope, 2);
                    return;
                }
            }
        }
        LastData = null;
        CSystemEventManager.Trigger(ESystemEventType.FightBowmanFightBegin);
    }
    /// <summary>
    /// Same flow as FightCavalryWait with Array 1 and FightInfantryBegin.
    /// </summary>
    private void FightInfantryWait()
    {
        if (LastData != null && LastData.GetProperty<int>(PID.End) == 1)
        {
            LastData = null;
            CSystemEventManager.Trigger(ESystemEventType.FightInfantryBegin);
            return;
        }

        var Prope = default(Property);
        NoSingleton<BeRaceData>.instance.GuideFightDataDic.TryGetValue(BeMain.GuideFightID, out Prope);
        if (Prope != null)
        {
            if (pkMain != null)
            {
                if (Prope.GetProperty<int>(PID.Rounds) == pkMain.RoundGameNum && Prope.GetProperty<int>(PID.Array) == 1)
                {
                    BeMain.GuideFightID = Prope.GetProperty<int>(PID.Next);
                    CSystemEventManager.Trigger<Property, int>(ESystemEventType.AddFightStroyPrefab, Prope, 1);
                    return;
                }
            }
        }
        LastData = null;
        CSystemEventManager.Trigger(ESystemEventType.FightInfantryBegin);
    }

    /// <summary>
    /// Places a label at a 3D battle position: the world point is projected to viewport space with
    /// the battle camera and mapped back to world space with the current UI camera. Local x and y
    /// are then floored to whole units and z is set to 0, so the label lies on the panel plane.
    /// </summary>
    private void BuffShow(GameObject obj, BeBufferUIData data)
    {
        Camera pkCamera = pkMain.MainCamera;


        obj.GetComponent<UILabel>().text = data.kShowWord;

        Vector3 worldPos = new Vector3(data.fX, data.fY, data.fZ);
        Vector3 vec = pkCamera.WorldToViewportPoint(worldPos);

        obj.transform.position = UICamera.currentCamera.ViewportToWorldPoint(vec);
        vec = obj.transform.localPosition;
        vec.x = Mathf.FloorToInt(vec.x);
        vec.y = Mathf.FloorToInt(vec.y);
        vec.z = 0.0f;
        obj.transform.localPosition = vec;
    }

    /// <summary>
    /// Hides the skip overlay that the retreat button shows in races other than field and level.
    /// </summary>
    private void MissLoading()
    {
        base.transform.Find("Container/SkipFightLoading").gameObject.SetActive(false);
    }

    /// <summary>
    /// Redraws one unit's buff icons. First it hides all six usable slots together with their gain
    /// and loss parts, then each of the first six buffers fills a slot in list order; further
    /// buffers are ignored and an empty list leaves the unit blank. Gains use the
    /// BuffIcon/BuffLabel children, everything else the Debuff pair. Example: three buffers where
    /// the second is not a gain show slots 0 to 2, with slot 1 using the Debuff pair.
    /// </summary>
    private void BuffShowInner(List<BeNewBuffer> BufferList, int iIndex, List<GameObject>[] buffSprite)
    {
        for (int i = 0; i < 6; ++i)
        {
            GameObject obj = buffSprite[iIndex][i];
            obj.SetActive(false);

            Transform tranBuffIcon = obj.transform.FindChild("BuffIcon");
            Transform tranBuffLabel = obj.transform.FindChild("BuffLabel");
            tranBuffIcon.gameObject.SetActive(false);
            tranBuffLabel.gameObject.SetActive(false);

            Transform tranDebuffIcon = obj.transform.FindChild("DebuffIcon");
            Transform tranDebuffLabel = obj.transform.FindChild("DebuffLabel");
            tranDebuffIcon.gameObject.SetActive(false);
            tranDebuffLabel.gameObject.SetActive(false);
        }

        for (int i = 0; i < BufferList.Count; ++i)
        {
            if (i < 6)
            {
                GameObject obj = buffSprite[iIndex][i];
                obj.SetActive(true);

                BeNewBuffer tagBuffer = BufferList[i];
                obj.GetComponent<UISprite>().spriteName = tagBuffer.BP;
                Transform icon;
                Transform label;
                if (tagBuffer.IsGain)
                {
                    icon = obj.transform.FindChild("BuffIcon");
                    label = obj.transform.FindChild("BuffLabel");
                }
                else
                {
                    icon = obj.transform.FindChild("DebuffIcon");
                    label = obj.transform.FindChild("DebuffLabel");
                }

                icon.gameObject.SetActive(true);
                icon.GetComponent<UISprite>().spriteName = tagBuffer.Icon;
                label.gameObject.SetActive(true);
                label.GetComponent<UILabel>().text = tagBuffer.ShowNum;
            }
        }
    }

    /// <summary>
    /// Skills without open state move to their next target type, the others to their next open
    /// state, and either value is sent as an int. ClickBattleSkill carries the unit index and the
    /// skill ID, then ChangeSkillInitState carries the skill type as an int together with that
    /// value.
    /// </summary>
    private void ClickAttackState(int arg1, BeBattleSkill skill)
    {
        int iTargetType = 0;
        BeTargetType targetType;
        BeOpenState openType;
        if (!skill.IsOpenState)
        {
            targetType = skill.GetNextTargetType();
            iTargetType = (int)targetType;
        }
        else
        {
            openType = skill.GetNextOpenState();
            iTargetType = (int)openType;
        }
        CSystemEventManager.Trigger<int, int>(ESystemEventType.ClickBattleSkill, arg1, skill.ID);
        int battleTeam = (int)skill.GetSkillType();
        CSystemEventManager.Trigger<int, int>(ESystemEventType.ChangeSkillInitState, battleTeam, iTargetType);
    }

    /// <summary>
    /// Fills a bar's slider and percent label. A zero maximum is treated as 1, and the current
    /// value is clamped into 0..max, so a negative current shows 0% and an overfull one 100%. The
    /// label rounds up: 50 of 120 puts 0.4167 on the slider and 42% in the label. A null transform
    /// only logs an error.
    /// </summary>
    private void SetBloodData(Transform item, float nowValues, float maxValues)
    {
        if (maxValues == 0.0)
        {
            maxValues = 1.0f;
        }

        if (null != item)
        {
            nowValues = nowValues < 0.0f ? 0.0f : nowValues;
            maxValues = maxValues < 0.0f ? 0.0f : maxValues;
            nowValues = nowValues < maxValues ? nowValues : maxValues;
            
            item.Find("Slider/Label").GetComponent<UILabel>().text = Mathf.CeilToInt((nowValues / maxValues) * 100) + "%";
            item.Find("Slider").GetComponent<UISlider>().value = nowValues / maxValues;
        }
        else
        {
            Logger.LogError("传入的血条 transform 为空");
        }
    }

    /// <summary>
    /// Shows one unit's target button for a unit skill; a null skill does nothing. Unit index 0
    /// uses the infantry button, 1 the archer button and 2 the cavalry button. Click and press
    /// handlers are replaced on every call and capture this call's index and skill, so the latest
    /// event decides what the button does.
    /// </summary>
    private void Fight_AttackState(int arg1, int arg2, BeBattleSkill arg3)
    {
        Transform tr = null;
        if (arg3 == null)
        {
            return;
        }

        base.transform.Find("Container/BottomLayer/SeriesSkillBg").gameObject.SetActive(true);
        if (arg1 == 0)
        {
            tr = m_infantryTargetBtn;
        }
        else if (arg1 == 1)
        {
            tr = m_arrowTargetBtn;
        }
        else if (arg1 == 2)
        {
            tr = m_cavalryTargetBtn;
        }

        tr.gameObject.SetActive(true);
        UIEventListener.Get(tr.gameObject).onClick = delegate(GameObject go)
        {
            ClickAttackState(arg1, arg3);
        };


        // While held, the description label shows the skill text 130 units above the button;
        // releasing hides it.
        UIEventListener.Get(tr.gameObject).onPress = delegate(GameObject go, bool state)
        {
            if (state == true)
            {
                m_skilldescribeHide1.GetComponent<UILabel>().text = arg3.Descriptor;
                m_skilldescribeHide1.localPosition = go.transform.localPosition + new Vector3(0, 130, 0);
                m_skilldescribeHide1.gameObject.SetActive(true);
            }
            else
            {
                m_skilldescribeHide1.gameObject.SetActive(false);
            }
        };

        if (arg3.GetSkillType() == BeBattleSkillType.Surpport)
        {
            InitSurportSkillState(tr, arg3);
        }
        else if (arg3.GetSkillType() == BeBattleSkillType.LiGun)
        {
            InitLiGunSkillState(tr, arg3);
        }
        else if (arg3.GetSkillType() == BeBattleSkillType.FixFire)
        {
            InitFixedFirSkillState(tr, arg3);
        }
        else if (arg3.GetSkillType() == BeBattleSkillType.Sunder)
        {
            InitSunderSkillState(tr, arg3);
        }
        else if (arg3.GetSkillType() == BeBattleSkillType.Projectile)
        {
            InitProjectileSkillState(tr, arg3);
        }
        else if (arg3.GetSkillType() == BeBattleSkillType.Collide)
        {
            InitCollideSkillState(tr, arg3);
        }
        // The icon is set for every skill, while the frame is only set for the six listed types,
        // so any other type keeps the frame from the last call.
        GameObject obj = tr.Find("Icon").gameObject;
        obj.GetComponent<UISprite>().spriteName = arg3.Icon;
    }

    /// <summary>
    /// Only positive damage changes a label, written as a minus sign and the number, so 120 becomes
    /// -120; zero or less keeps the previous text. The scale scripts receive the raw values either
    /// way.
    /// </summary>
    private void Fight_Damage(int DamageMy, int fDamageEnemy)
    {

        int iMyDamage = DamageMy;
        int iEnemyDamage = fDamageEnemy;

        if (iMyDamage > 0)
        {
            roundDamageMy.text = "-" + iMyDamage;
        }

        if (iEnemyDamage > 0)
        {
            roundDamageEnemy.text = "-" + iEnemyDamage;
        }

        if (scaleScriptMy != null)
            scaleScriptMy.SetDamage(DamageMy);
        if (scaleScriptEnemy != null)
            scaleScriptEnemy.SetDamage(fDamageEnemy);
    }

    /// <summary>
    /// Clears both damage labels, shows them when bHide is false and hides them when it is true,
    /// and resets the scale animation so the next Fight_Damage starts from the base size.
    /// </summary>
    private void Fight_HideFightBuffer(bool bHide)
    {
        roundDamageMy.text = string.Empty;
        roundDamageEnemy.text = string.Empty;

        roundDamageMy.gameObject.SetActive(!bHide);
        roundDamageEnemy.gameObject.SetActive(!bHide);

        if (scaleScriptMy != null)
            scaleScriptMy.ResetScale();
        if (scaleScriptEnemy != null)
            scaleScriptEnemy.ResetScale();
    }


    /// <summary>
    /// Routes a unit's buff list to the player's or enemy's icon pool by isMy; iIndex is the unit
    /// slot 0 to 2.
    /// </summary>
    private void Fight_ShowBufferInfo(List<BeNewBuffer> BufferList, int iIndex, bool isMy)
    {
        if (isMy)
        {
            BuffShowInner(BufferList, iIndex, m_buffSpriteMy);
        }
        else
        {
            BuffShowInner(BufferList, iIndex, m_buffSpriteEnemy);
        }
    }

    /// <summary>
    /// Switches the blood button between two caption texts and the _1 and _0 sprites according to
    /// open.
    /// </summary>
    private void ChangeFollowHp(bool open)
    {
        if (open)
        {
            FollowHp.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48351);
            FollowHp.Find("Sprite").GetComponent<UISprite>().spriteName = "battle_icon_Blood_1";
        }
        else
        {
            FollowHp.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48352);
            FollowHp.Find("Sprite").GetComponent<UISprite>().spriteName = "battle_icon_Blood_0";
        }
    }

    /// <summary>
    /// When open, the caption uses text id 48665 and the autoPlay icon's rotation tween runs; when
    /// closed, it uses 48759 and the tween stops.
    /// </summary>
    private void ChangePlaySkillUIData(bool open)
    {
        if (autoSkill != null)
        {
            GameObject Effect = autoSkill.Find("autoPlay").gameObject;
            TweenRotation tweenRotate = Effect.GetComponent<TweenRotation>();
            GameObject labObj = autoSkill.Find("Label").gameObject;
            UILabel label = labObj.GetComponent<UILabel>();
            if (open)
            {
                label.text = Config.instance.GetTextById(48665);
                tweenRotate.enabled = true;
            }
            else
            {
                label.text = Config.instance.GetTextById(48759);
                tweenRotate.enabled = false;
            }
        }
    }

    /// <summary>
    /// Faster speeds spin the icon faster: the tween lasts 1.6 for X1 and 1.2 for X2, and any other
    /// value gets 0.8 and the X3 label.
    /// </summary>
    private void UpdateFightTimeScaleUIData(FightTimeScaleType scale)
    {
        if (timeScale != null)
        {
            GameObject labObj = timeScale.Find("Label").gameObject;
            GameObject SpeckObj = timeScale.Find("Sprite").gameObject;
            if (labObj != null)
            {
                TweenRotation tweenRotatoin = SpeckObj.GetComponent<TweenRotation>();
                UILabel label = labObj.GetComponent<UILabel>();
                if (scale == FightTimeScaleType.Time_1)
                {
                    tweenRotatoin.duration = 1.6f;
                    label.text = "X1";
                }
                else if (scale == FightTimeScaleType.Time_2)
                {
                    tweenRotatoin.duration = 1.2f;
                    label.text = "X2";
                }
                else
                {
                    tweenRotatoin.duration = 0.8f;
                    label.text = "X3";
                }
            }
        }
    }

    /// <summary>
    /// type picks the bar on the side given by isMy: 2 cavalry, 1 archers, 0 infantry. Any other
    /// type leaves the transform null, which SetBloodData reports as an error without drawing.
    /// </summary>
    private void Fight_ShowTeamHp(bool isMy, int type, float curValue, float maxValue)
    {
        Transform trans = null;

        if (isMy)
        {
            if (type == 2)
            {
                trans = m_selfCavalryBlood;
            }
            else if (type == 1)
            {
                trans = m_selfArrowBlood;
            }
            else if (type == 0)
            {
                trans = m_selfInfantryBlood;
            }
        }
        else
        {
            if (type == 2)
            {
                trans = m_rivalCavalryBlood;
            }
            else if (type == 1)
            {
                trans = m_rivalArrowBlood;
            }
            else if (type == 0)
            {
                trans = m_rivalInfantryBlood;
            }
        }

        SetBloodData(trans, curValue, maxValue);
    }

    /// <summary>
    /// Rebuilds the strategy skill row. arg2 is the full skill list and arg1 both picks which eight
    /// to show when there are more and is the team flag checked in FuncSkillBtn. The chosen skills
    /// are copied to TempList, placed centred in whichever row matches their count's parity, and
    /// each button is filled by FuncSkillBtn.
    /// </summary>
    private void Fight_SkillState(int arg1, List<BeSkillData> arg2)
    {
        int iIndex = 0;
        // Every button in both rows is hidden first, so buttons from a longer earlier list never
        // remain visible.
        for (iIndex = 0; iIndex < 8; ++iIndex)
        {
            m_skillBtnList_1[iIndex].gameObject.SetActive(false);
            m_skillBtnList_2[iIndex].gameObject.SetActive(false);
        }

        // An empty list hides both rows and the skill background.
        if (arg2.Count == 0)
        {
            m_skillPos_1.gameObject.SetActive(false);
            m_skillPos_2.gameObject.SetActive(false);
            base.transform.Find("Container/BottomLayer/SkillBg").gameObject.SetActive(false);
            return;
        }
        base.transform.Find("Container/BottomLayer/SkillBg").gameObject.SetActive(true);

        List<BeSkillData> TempList = new List<BeSkillData>();

        int iStartIndex = 0;
        

        // Only eight skills fit: with more, arg1 0 shows the last eight, 1 a middle window and any
        // other value the first eight. With 11 skills these windows start at index 3, 1 and 0.
        if (arg2.Count > 8)
        {
            if (arg1 == 0)
            {
                iStartIndex = arg2.Count - 8;
            }
            else if (arg1 == 1)
            {
                iStartIndex = (arg2.Count - 8) / 2;
            }
            else
            {
                iStartIndex = 0;
            }
        }

        for (iIndex = 0; iIndex < 8; ++iIndex)
        {
            int iIndexData = iStartIndex + iIndex;
            if(iIndexData >= arg2.Count)
            {
                break;
            }
            TempList.Add(arg2[iIndexData]);
        }

        Transform[] skillBtnList = null;

        // Even counts use row 1 and odd counts row 2, and iStartSet centres them in the eight
        // slots: 5 skills fill slots 1 to 5, 8 skills fill 0 to 7, and 2 skills fill 3 and 4.
        if (TempList.Count %2 == 0)
        {
            skillBtnList = m_skillBtnList_1;
            m_skillPos_1.gameObject.SetActive(true);
        }
        else
        {
            skillBtnList = m_skillBtnList_2;
            m_skillPos_2.gameObject.SetActive(true);
        }

        int iStartSet = (8 - TempList.Count) / 2;
        for (int i = 0; i < TempList.Count; ++i)
        {
            int iSet = iStartSet + i;
            skillBtnList[iSet].gameObject.SetActive(true);
            // The click selection marker is cleared on every rebuild, so a selection does not
            // survive the next skill-state event.
            skillBtnList[iSet].Find("SelectedEffect").gameObject.SetActive(false);

            // These shared fields hold the current button's parts and must be set before
            // FuncSkillBtn runs, because it writes through them rather than through the button
            // array it is given.
            m_skillIcon = skillBtnList[iSet].Find("Icon");
            m_skillText = skillBtnList[iSet].Find("Title");
            WuJiangName = skillBtnList[iSet].Find("NameBack/NameLabel");
            m_skillSprite = skillBtnList[iSet].Find("Sprite");

            FuncSkillBtn(i, iSet, skillBtnList, arg1, TempList);
        }
    }

    /// <summary>
    /// Keeps only characters whose code is 128 or above and drops every ASCII character, including
    /// digits, Latin letters, spaces and punctuation. An input of "Lv3 " followed by a non-ASCII
    /// name yields just the name, and an all-ASCII input yields an empty string.
    /// </summary>
    string TrimNumLetter(string input)
    {
        string strOutPut = string.Empty;
        int asciiena = System.Convert.ToInt32(System.Convert.ToChar(128));
        for (int i = 0; i < input.Length; ++i)
        {
            string strText = input.Substring(i, 1);
            int ascii = System.Convert.ToInt32(System.Convert.ToChar(strText));
            if (ascii >= asciiena)
            {
                strOutPut += strText;
            }
        }

        return strOutPut;
    }

    /// <summary>
    /// Fills one skill button from arg2[iIndex]: name label coloured by quality, icon, a title
    /// stripped by TrimNumLetter, and a corner sprite chosen by WuJiangFlag. Pressing always shows
    /// the skill's team tips and description; clicking is wired only when the skill is Active and
    /// owned by the team arg1 names, and otherwise the button is greyed and its click handler
    /// cleared.
    /// </summary>
    private void FuncSkillBtn(int iIndex, int iBtnIdx, Transform[] skillBtnList, int arg1, List<BeSkillData> arg2)
    {
        BeSkillData data = arg2[iIndex];
        WuJiangName.GetComponent<UILabel>().text = string.Format("[b]{0}[b]", Utils.ChangeColorByQuality(data.WuJiangQuality, data.WuJiangName));
        m_skillIcon.GetComponent<UISprite>().spriteName = data.Icon;
        m_skillText.GetComponent<UILabel>().text = string.Format("[b]{0}[b]"
            , TrimNumLetter(data.Name));
        switch (data.WuJiangFlag)
        {
            case BeTeamFlag.TeamFlag_All:
                m_skillSprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_CeLueJi3";
                break;
            case BeTeamFlag.TeamFlag_2:
                m_skillSprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_CeLueJi2";
                break;
            default:
                m_skillSprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_CeLueJi";
                break;
        }

        // ShowSkillTips runs on press and on release; the SkillTips layer is then shown while held
        // and hidden on release. The description sits 130 units right of and above the button.
        UIEventListener.Get(skillBtnList[iBtnIdx].gameObject).onPress = delegate(GameObject go, bool state)
        {
            ShowSkillTips(data);
            IsFollow = state;
            SetActive(IsFollow);
            if (state == true)
            {
                m_skilldescribeHide.GetComponent<UILabel>().text = data.Desc;
                m_skilldescribeHide.localPosition = go.transform.localPosition + new Vector3(130, 130, 0);
                m_skilldescribeHide.gameObject.SetActive(true);
            }
            else
            {
                m_skilldescribeHide.gameObject.SetActive(false);
            }
        };

        // arg1 is cast to BeTeamFlag for the ownership check, so it must carry the same number as
        // the owning team's flag.
        if (data.State == BeSkillState.Active && data.OwnerFlag == (BeTeamFlag)arg1)
        {
            skillBtnList[iBtnIdx].Find("BeSelectEffect").gameObject.SetActive(true);
            // State is checked again at click time on the captured data, so a skill that is no
            // longer Active ignores the click. A click fires UI_Click_CeLveSkill and moves the
            // selection marker to this button alone within the row.
            UIEventListener.Get(skillBtnList[iBtnIdx].gameObject).onClick = delegate(GameObject go)
            {
                if (data.State == BeSkillState.Active)
                {
                    CSystemEventManager.Trigger<BeSkillData>(ESystemEventType.UI_Click_CeLveSkill, data);
                    for (int j = 0; j < skillBtnList.Length; j++)
                    {
                        skillBtnList[j].Find("SelectedEffect").gameObject.SetActive(false);
                    }
                    skillBtnList[iBtnIdx].Find("SelectedEffect").gameObject.SetActive(true);
                }
            };
            Utils.GreyObject(skillBtnList[iBtnIdx], false, true, true, true);
        }
        else
        {
            skillBtnList[iBtnIdx].Find("BeSelectEffect").gameObject.SetActive(false);
            Utils.GreyObject(skillBtnList[iBtnIdx], true, true, true, true);
            m_skilldescribeHide.gameObject.SetActive(false);
            UIEventListener.Get(skillBtnList[iBtnIdx].gameObject).onClick = null;
        }
    }

    /// <summary>
    /// Shows at most one attack highlight per side; an index outside 0..2, such as -1, leaves that
    /// side with none.
    /// </summary>
    private void Fight_TeamAttackEffect(int iIndexMy, int iIndexEnemy)
    {
        for (int j = 0; j < 3; j++)
        {
            m_attackEffectMy[j].SetActive(false);
            m_attackEffectEnemy[j].SetActive(false);
        }

        if (iIndexMy >= 0 && iIndexMy < 3)
        {
            m_attackEffectMy[iIndexMy].SetActive(true);
        }

        if (iIndexEnemy >= 0 && iIndexEnemy < 3)
        {
            m_attackEffectEnemy[iIndexEnemy].SetActive(true);
        }
    }

    /// <summary>
    /// Shows the skill name and effect on the given side and schedules the matching close method
    /// 1.5 seconds later through Invoke, which finds the method by its name string, so renaming
    /// CloseMySkillText or CloseEnEnmySkillText needs these strings changed too.
    /// </summary>
    private void ShowSkillTextEffect(BeSkillData data, bool isMy)
    {
        if (isMy)
        {
            m_SkillTextMy.GetComponent<UILabel>().text = data.Name;
            m_SkillTextMy.SetActive(true);
            this.Invoke("CloseMySkillText", 1.5f);
            m_SkillEffectMy.SetActive(true);

        }
        else
        {
            m_SkillTextEnemy.GetComponent<UILabel>().text = data.Name;
            m_SkillTextEnemy.SetActive(true);
            this.Invoke("CloseEnEnmySkillText", 1.5f);
            m_SkillEffectEnemy.SetActive(true);
        }
    }

    /// <summary>
    /// Reveals the container that OnOpen hid.
    /// </summary>
    private void FightContainerShow()
    {
        base.transform.Find("Container").gameObject.SetActive(true);
    }

    //部队技能提示
    private void FightMaunalSkillTips()
    {
        base.transform.Find("Container/BottomLayer/PlaySkill/ui_3026").gameObject.SetActive(true);
    }

    /// <summary>
    /// Floats a word over a 3D point using two slots: the first free slot is claimed for 2.5
    /// seconds, and when both are busy the word is dropped. The point is projected through the
    /// battle camera to viewport space and back through the fight scene's UI camera, then floored
    /// and lifted 150 units. An empty word returns before any slot is claimed.
    /// </summary>
    private void FightShowWord(string word, float fx, float fy, float fz)
    {
        if (string.IsNullOrEmpty(word))
        {
            return;
        }

        bool bShow = false;
        Transform tranShowWord = null;
        if (ShowWordActive[0] == false)
        {
            ShowWordActive[0] = true;
            this.Invoke("CloseShowWord0", 2.5f);
            bShow = true;
            tranShowWord = ShowWordTransform[0];
        }
        else  if (ShowWordActive[1] == false)
        {
            ShowWordActive[1] = true;
            this.Invoke("CloseShowWord1", 2.5f);
            bShow = true;
            tranShowWord = ShowWordTransform[1];
        }

        if (bShow == false || tranShowWord == null)
        {
            return;
        }

        tranShowWord.GetComponentInChildren<UILabel>().text = word;
        Vector3 worldPos = new Vector3(fx, fy, fz);
        Vector3 vec = pkMain.MainCamera.WorldToViewportPoint(worldPos);
        tranShowWord.position = JL_FightScene.instance.GetUICamera().ViewportToWorldPoint(vec);
        vec = tranShowWord.localPosition;
        vec.x = Mathf.FloorToInt(vec.x);
        vec.y = Mathf.FloorToInt(vec.y) + 150;
        vec.z = 0.0f;
        tranShowWord.localPosition = vec;
        tranShowWord.gameObject.SetActive(true);
    }

    /// <summary>
    /// Invoked by name from FightShowWord; frees slot 0 for the next word.
    /// </summary>
    private void CloseShowWord0()
    {
        ShowWordActive[0] = false;
        ShowWordTransform[0].gameObject.SetActive(false);
    }

    private void CloseShowWord1()
    {
        ShowWordActive[1] = false;
        ShowWordTransform[1].gameObject.SetActive(false);
    }

    /// <summary>
    /// Invoked by name 1.5 seconds after ShowSkillTextEffect for the player's side.
    /// </summary>
    private void CloseMySkillText()
    {
        m_SkillTextMy.SetActive(false);
        m_SkillEffectMy.SetActive(false);
    }

    private void CloseEnEnmySkillText()
    {
        m_SkillTextEnemy.SetActive(false);
        m_SkillEffectEnemy.SetActive(false);
    }

    /// <summary>
    /// Player details come from CPlayerDataManger and rival details from BeRaceData, with both
    /// levels formatted through the same text template. The retreat caption follows the click
    /// behaviour: field and level races get one text, all other races the other.
    /// </summary>
    private void Fight_UpdateRoleInfo()
    {
        m_selfInfo.Find("Name").GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Name;
        m_selfInfo.Find("Icon").GetComponent<UISprite>().spriteName = MonoSingleton<CPlayerDataManger>.Instance().AttributeData.IconString;
        m_selfInfo.Find("Level").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4038), MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Level);

        m_rivalInfo.Find("Name").GetComponent<UILabel>().text = NoSingleton<BeRaceData>.Instance().EnemyName;
        m_rivalInfo.Find("Icon").GetComponent<UISprite>().spriteName = NoSingleton<BeRaceData>.Instance().EnemyIcon;
        
        m_rivalInfo.Find("Level").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4038), NoSingleton<BeRaceData>.Instance().EnemyLevel);

        m_retreatBtn.Find("Label").GetComponent<UILabel>().text = (NoSingleton<BeRaceData>.instance.Race_Type == RaceType.FiledType || NoSingleton<BeRaceData>.instance.Race_Type == RaceType.LevelType) ? "[b]" + Config.instance.GetTextById(48666) + "[b]" : "[b]" + Config.instance.GetTextById(48773) + "[b]";
    }
    
    /// <summary>
    /// Opens the upgrade window with the two event values in the order they arrive.
    /// </summary>
    private void Player_Level(int arg1, int arg2)
    {
        UIManager.Instance().OpenWindow(WinID.RoleUpgrade, null, new object[2] 
        {
              arg1, 
              arg2,
        });
    }

    /// <summary>
    /// Has to fire for each fight after OnOpen, which clears pkMain; Update, FightShowWord, the
    /// wait handlers and SkipFight read it.
    /// </summary>
    private void SetRaceMain(GeMain gMain)
    {
        pkMain = gMain;
    }

    /// <summary>
    /// Writes the seed after a fixed prefix into the RandText label.
    /// </summary>
    private void ShowSeed(int seed)
    {
        base.transform.Find("Container/RandText").GetComponent<UILabel>().text = "随机种子: " + seed;
    }

    /// <summary>
    /// Toggles the whole SkillTips layer, not a single tip; the skill button's press handler calls
    /// it with the press state.
    /// </summary>
    private void SetActive(bool IsShow)
    {
        transform.Find("SkillTips").gameObject.SetActive(IsShow);
    }

    /// <summary>
    /// Hides every tip object so GetSkillObj treats them all as free.
    /// </summary>
    private void ResetSkillObj()
    {
        Transform obj = transform.Find("SkillTips");
        for (int i = 0; i < obj.childCount; i++)
        {
            obj.GetChild(i).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Returns the first inactive tip after activating it. When all are active it clones child 0
    /// under the same parent, and the clone starts active because child 0 was active, so the pool
    /// grows to the largest number of teams any one skill has shown.
    /// </summary>
    private Transform GetSkillObj()
    {
        Transform obj = transform.Find("SkillTips");
        for (int i = 0; i < obj.childCount; i++)
        {
            if (!obj.GetChild(i).gameObject.activeSelf)
            {
                obj.GetChild(i).gameObject.SetActive(true);
                return obj.GetChild(i);
            }
        }
        Transform Obj = Instantiate(obj.GetChild(0), obj.GetChild(0).parent, false) as Transform;

        return Obj;
    }

    //技能提示
    private void ShowSkillTips(BeSkillData data)
    {
        // Builds one tip per distinct team in the skill's buffer list, taking the team from the
        // first value of each entry: entries starting 1, 1 and 2 give teams 1 and 2 and two tips.
        // Skills whose action adds buffers to the enemy team mark their tips as enemy-side with
        // Fist_ icons, all others as own-side with Horn_ icons. Each tip's Array sprite is named
        // from its team and its icon tween restarts. A null skill leaves the previous tips in
        // place.
        if (data == null) return;

        ResetSkillObj();

        List<int> mTeamList = new List<int>() ;
        mTeamList.Clear();
        SkillTipsDataList.Clear();
        for (int i = 0; i < data.BufferList.Count; i++)
        {
            mTeamList.Add(data.BufferList[i][0]);
            mTeamList = mTeamList.Distinct().ToList();
        }

        for (int i = 0; i < mTeamList.Count; i++)
        {
            SkillTipsData skillTipsData = new SkillTipsData();
            skillTipsData.TeamID = mTeamList[i];
            if (data.ActionType == SkillActionType.AddBufferForEnemyTeam)
            {
                skillTipsData.IsMyTeam = false;
                skillTipsData.SkillObj = GetSkillObj();
                skillTipsData.SkillObj.Find("Icon").GetComponent<UISprite>().spriteName = "Fist_" + skillTipsData.TeamID;
            }
            else
            {
                skillTipsData.IsMyTeam = true;
                skillTipsData.SkillObj = GetSkillObj();
                skillTipsData.SkillObj.Find("Icon").GetComponent<UISprite>().spriteName = "Horn_" + skillTipsData.TeamID;
            }
            //战队
            skillTipsData.SkillObj.Find("Array").GetComponent<UISprite>().spriteName = "Array_" + skillTipsData.TeamID;
            //重置动画
            skillTipsData.SkillObj.Find("Icon").GetComponent<TweenPosition>().ResetToBeginning();
            SkillTipsDataList.Add(skillTipsData);
        }
    }

    /// <summary>
    /// Each frame, moves every current tip over its team's first centre position, projected through
    /// Camera.main to viewport space and back through the fight scene's UI camera with z flattened
    /// to 0. TeamID indexes m_akCampMy or m_akCampEnemy directly, and a tip is shown only while its
    /// team IsNoDeath, so a fallen team's tip stays hidden at its last position. Then every visible
    /// barrage label scrolls left.
    /// </summary>
    void Update()
    {
        if (SkillTipsDataList.Count > 0)
        {
            // Returning here also skips the barrage scrolling below for this frame.
            if (pkMain == null) return;
            BeTeam mBeTeam = null;
            for (int i = 0; i < SkillTipsDataList.Count; i++)
            {
                if (SkillTipsDataList[i].IsMyTeam)
                {
                    mBeTeam = pkMain.m_akCampMy[SkillTipsDataList[i].TeamID];
                    if(mBeTeam.IsNoDeath)
                    {
                        mBeTeam.GetTeamFirstCenterPos(ref PosX, ref PosY, ref PosZ);
                        vector3.x = PosX; vector3.y = PosY; vector3.z = PosZ;
                        Vector3 screenV3 = Camera.main.WorldToViewportPoint(vector3);
                        screenV3 = JL_FightScene.instance.GetUICamera().ViewportToWorldPoint(screenV3);
                        screenV3.z = 0;
                        SkillTipsDataList[i].SkillObj.position = screenV3;
                    }
                    SkillTipsDataList[i].SkillObj.gameObject.SetActive(mBeTeam.IsNoDeath);
                }
                else
                {
                    mBeTeam = pkMain.m_akCampEnemy[SkillTipsDataList[i].TeamID];
                    if (mBeTeam.IsNoDeath)
                    {
                        mBeTeam.GetTeamFirstCenterPos(ref PosX, ref PosY, ref PosZ);
                        vector3.x = PosX; vector3.y = PosY; vector3.z = PosZ;
                        Vector3 screenV3 = Camera.main.WorldToViewportPoint(vector3);
                        screenV3 = JL_FightScene.instance.GetUICamera().ViewportToWorldPoint(screenV3);
                        screenV3.z = 0;
                        SkillTipsDataList[i].SkillObj.position = screenV3;
                    }
                    SkillTipsDataList[i].SkillObj.gameObject.SetActive(mBeTeam.IsNoDeath);
                }
            }
        }

        for (int j = 0; j < m_BarrageShowList.Count; j++)
        {
            if (m_BarrageShowList[j].gameObject.activeSelf)
            {
                m_BarrageShowList[j].Translate(-0.32f * Time.deltaTime, 0, 0);
                // A label is hidden once its local x reaches -1420, which returns it to the pool
                // that GetChatObj picks from.
                if (m_BarrageShowList[j].localPosition.x <= -1420)
                {
                    m_BarrageShowList[j].gameObject.SetActive(false);
                }
            }

        }
    }

    /// <summary>
    /// Appends the lines to the queue and starts ShowBarrageContent to work through it.
    /// </summary>
    private void ShowBarrageText(List<string> BarragetextList)
    {
        for (int i = 0; i < BarragetextList.Count; i++)
        {
            m_akBarrageList.Add(BarragetextList[i]);
        }
        StartCoroutine(ShowBarrageContent());
    }

    /// <summary>
    /// Takes the oldest line, shows it, and waits four seconds before the next, so a batch of three
    /// lines appears at 0, 4 and 8 seconds.
    /// </summary>
    private IEnumerator ShowBarrageContent()
    {
        while (m_akBarrageList.Count > 0)
        {
            string tex;
            tex = m_akBarrageList[0];
            m_akBarrageList.RemoveAt(0);
            GetChatObj(tex);
            yield return new WaitForSeconds(4);
        }
    }
    /// <summary>
    /// Reuses the first hidden barrage label, or clones the first label under the panel when all
    /// are busy and adds the clone to the pool. The line starts at x 1300 at a random height
    /// between -50 and 100, and Update scrolls it towards -1420.
    /// </summary>
    private void GetChatObj(string content)
    {
        GameObject obj = null;
        for (int i = 0; i < m_BarrageShowList.Count; i++)
        {
            if (!m_BarrageShowList[i].gameObject.activeSelf)
            {
                obj = m_BarrageShowList[i].gameObject;
                break;
            }
        }

        if (obj == null)
        {
            obj = GameObject.Instantiate(m_BarrageShowList[0].gameObject, m_BarrageShowPanal, false) as GameObject;
            m_BarrageShowList.Add(obj.transform);
        }

        obj.GetComponent<UILabel>().text = content;
        obj.transform.localPosition = new Vector3(1300, Random.Range(-50f, 100f), 0);
        obj.gameObject.SetActive(true);
    }

    /// <summary>
    /// Reapplies OnOpen's retreat rule for level races; other race types leave the button as it is.
    /// </summary>
    private void RetreatBtnShowHidden()
    {
        if (NoSingleton<BeRaceData>.instance.Race_Type == RaceType.LevelType)
        {
            Property fightRetreatBtn = Config.Instance.GetRow(Config.Table.system_open, 35);
            if (fightRetreatBtn != null)
                m_retreatBtn.gameObject.SetActive((MonoSingleton<LevelDataManager>.instance.CurrentMaxLevelId >= fightRetreatBtn.GetProperty<int>(PID.Level)));
        }
    }
}
