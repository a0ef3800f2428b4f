/*
 * Runs the battle HUD. It turns fight events from CSystemEventManager into changes on the panel:
 * troop health bars, skill and target buttons, round damage numbers, floating buff text, buff icon
 * rows, team HP percentages, attack highlights, and the win or defeat panel built from server
 * results. OnInit runs first and caches every child Transform by path. It also creates the pooled
 * buff icons, the floating labels and the reward slots that every handler later reads. OnOpen
 * resets the view to full health with everything hidden, then subscribes thirteen handlers.
 * OnClose removes the same thirteen, so handlers only run while the panel is open.
 */
using System;
using System.Collections.Generic;
using HeroEraProto;
using Race;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Built on the UIWin hooks. OnInit caches references and builds widgets once, OnOpen resets state
/// and subscribes, and OnClose unsubscribes; the handlers below use the cached fields without null
/// checks.
/// </summary>
public class JL_UIFight : UIWin
{
    #region 变量声明 
    /// <summary>
    /// OnInit never assigns these two arrays. Fight_ShowTeamHp picks an entry by troop slot 0..2,
    /// returns quietly on a null entry, and needs "HP" (UISlider) and "Num" (UILabel) children on
    /// each one.
    /// </summary>
    public Transform[] MyHp = new Transform[3];
    public Transform[] EnemyHp = new Transform[3];
    BeBattleSkill[] m_akBattleSkills = new BeBattleSkill[3]; 
    /// <summary>
    /// Each blood field points at a "Data" node that SetBooldData fills through its "Num" label and
    /// "HP" slider children.
    /// </summary>
    private Transform m_selfArrowBlood;         //自己的弓血量
    private Transform m_selfCavalryBlood;       //自己的骑血量
    private Transform m_selfInfantryBlood;      //自己的步血量

    private Transform m_enemyArrowBlood;        //敌方的弓血量
    private Transform m_enemyCavalryBlood;      //敌方的骑血量
    private Transform m_enemyInfantryBlood;     //敌方的步血量

    /// <summary>
    /// The three target buttons start hidden in OnOpen. Fight_AttackState shows them by slot: 0
    /// infantry, 1 arrow, 2 cavalry.
    /// </summary>
    private Transform m_arrowTargetBtn;         //弓的priority
    private Transform m_cavalryTargetBtn;       //骑的priority
    private Transform m_defeatedLayer;          //输的结算界面
    private Transform m_infantryTargetBtn;      //步的priority
    private Transform m_retreatBtn;             //撤退按钮
    /// <summary>
    /// Slot i of these arrays matches "SkillButton{i+1}" and "PanelEffect/Skill_{i+1}".
    /// m_skillBtnEffect holds each button's "ui_3003" child, which Fight_SkillState uses as the
    /// selected-skill highlight.
    /// </summary>
    Transform[] m_skillBtnList = new Transform[3];
    GameObject[] m_skillBtnEffect = new GameObject[3];
    Transform[] m_skillEffectList = new Transform[3];             //法术列表

    private Transform m_skilldescribeHide;      //法术描述框
    /// <summary>
    /// Per-slot description text. Fight_SkillState writes it and the button press handler shows it;
    /// a slot stays null until a skill is assigned there.
    /// </summary>
    private string[] m_skilldescribe = new string[3];  //攻城法术描述

    private Transform m_winLayer;               //赢的结算界面
    private Transform QiSheTransform;           //祈射人物
    private Transform YuanSheTransform;         //远射人物
    private Transform ZhiYuanTransform;         // 支援人物

    private UILabel roundDamageMy;       //我方伤害
    private UILabel roundDamageEnemy;    //敌方伤害
    /// <summary>
    /// Both entries hold the same prefab. Its two instances, m_BuffShowMy and m_BuffShowEnemy, are
    /// the floating labels that BuffShow positions over the battlefield.
    /// </summary>
    GameObject[] buffText = new GameObject[2];  //显示数据的文本根
    private GameObject m_BuffShowMy;
    private Transform m_BuffTransform;
    private GameObject m_BuffShowEnemy;
    /// <summary>
    /// Pooled effect set only inside the SpawnByPool callback in OnInit. Fight_SkillState
    /// re-parents it to whichever skill button was filled last.
    /// </summary>
    private GameObject particle;
    //对战结束后，buff显示框与出战者姓名底框隐藏
    private Transform m_HideBufferMy;//需要隐藏的自己的buffer
    private Transform m_HideBufferEnemy;//需要隐藏的敌方的buffer
    /// <summary>
    /// For each troop slot, a list of exactly four icon objects built in OnInit. BuffShowInner
    /// reuses them and never creates more.
    /// </summary>
    List<GameObject>[]  m_buffSpriteMy = new List<GameObject>[3];            //自己的buff
    List<GameObject>[]  m_buffSpriteEnemy = new List<GameObject>[3];         //敌方的buff
    /// <summary>
    /// Index order follows the background prefixes: 0 is B_, 1 is G_, 2 is Q_. The iIndex passed to
    /// Fight_ShowBufferInfo selects a node in this order.
    /// </summary>
    Transform[] m_buffNodeMy = new Transform[3];            //自己的buff挂载节点
    Transform[] m_buffNodeEnemy = new Transform[3];         //敌方的buff挂载节点

    //胜利结算与失败结算界面商品与气崽经验，金币相关变量声明
    private UISprite m_fightWinGoods3;
    private UISprite m_fightWinGoods4;
    private UISprite m_fightWinGoods5;
    private UILabel  m_fightWinGoodsText3;
    private UILabel  m_fightWinGoodsText4;
    private UILabel  m_fightWinGoodsText5;

    //气崽头像信息
    private UISprite m_roleIconMy;
    private UILabel  m_nameLabelMy;
    private UILabel  m_levelLabelMy;
    private UISprite m_roleIconEnemy; 
    private UILabel  m_nameLabelEnemy;
    private UILabel  m_levelLabelEnemy; 
    private Transform m_roleName;

    //开启与关闭出战者姓名底框的按钮添加
    private GameObject m_openNameBtn;
    private UILabel    m_closeLabel;
    private Transform  m_truceTextMy;//对战界面我方出战结束显示的框
    private Transform  m_truceTextEnemy;//对战界面敌方出战结束显示的框
    private UILabel    m_truceLabelMy;//对战界面我方出战结束显示的文字
    private UILabel    m_truceLabelEnemy;//对战界面敌方出战结束显示的文字
    /// <summary>
    /// False while the name panel is visible, true after OpenNameClick has hidden it.
    /// </summary>
    private bool m_state;

    //胜利结算与失败结算界面相关变量声明
    private Transform m_FightWinInterface;//胜利结算界面
    private Transform m_FightDefeatedInterface;//失败结算界面
    private UILabel m_FightWinGodExp;//胜利气崽经验
    private UILabel m_FightWinGeneralExp;//胜利君主经验
    private UILabel m_FightWinGold;//胜利金币
    private UILabel m_FightWinGodExpText;//胜利气崽经验
    private UILabel m_FightWinGeneralExpText;//胜利君主经验
    private UILabel m_FightWinGoldText;//胜利金币
    private UILabel m_FightDefeatedGodExp;//失败气崽经验
    private UILabel m_FightDefeatedGeneralExp;//失败君主经验
    private UILabel m_FightDefeatedGold;//失败金币
    private Transform m_FightGoodsParent;//战斗结算里的商品父类物体
    /// <summary>
    /// These two public sprites are assigned outside OnInit and hidden on every OnOpen.
    /// </summary>
    public Transform FightWinNoviceSprite;//胜利结算气崽图片
    public Transform FightDefeatedNoviceSprite;//失败结算气崽图片
    /// <summary>
    /// RoleHeadInfo uses these sprite names for player Icon values 1, 2 and 3. Any other value
    /// leaves the current sprite as it is.
    /// </summary>
    private string[] _ids = new string[] { "WJ_GuanYu", "WJ_ZhuGL", "WJ_LvBu" };
    /// <summary>
    /// Fight_TeamAttackEffect shows at most one entry from each array at a time; null entries are
    /// skipped.
    /// </summary>
    public GameObject[] AttackEffectMy = new GameObject[3];
    public GameObject[] AttackEffectEnemy = new GameObject[3];
    #endregion

    #region OnInit
    /// <summary>
    /// Each removal matches a call in OnOpen with the same type arguments and handler. Once closed,
    /// the panel stops reacting to fight events and stops touching its cached UI.
    /// </summary>
    protected override void OnClose()
    {
        CSystemEventManager.RemoveEventListener<int, BeSkillData>(ESystemEventType.Fight_SkillState, Fight_SkillState);
        CSystemEventManager.RemoveEventListener<int, int, BeBattleSkill>(ESystemEventType.Fight_AttackState, Fight_AttackState);
        CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Fight_Damage, Fight_Damage);
        CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.Fight_HideFightBuffer, Fight_HideRoundDamage);
        CSystemEventManager.RemoveEventListener<Race.BeBufferUIData, Race.GeMain>(ESystemEventType.Fight_Buff, Fight_Buff);
        CSystemEventManager.RemoveEventListener<List<BeNewBuffer>, int,bool>(ESystemEventType.Fight_ShowBufferInfo, Fight_ShowBufferInfo);
        CSystemEventManager.RemoveEventListener<int, float,bool>(ESystemEventType.Fight_ShowTeamHp, Fight_ShowTeamHp);
        CSystemEventManager.RemoveEventListener<int,int>(ESystemEventType.Fight_TeamAttackEffect,Fight_TeamAttackEffect);
        CSystemEventManager.RemoveEventListener<QuitFBBattleReturn>(ESystemEventType.Fight_ReceiveResult, Fight_ReceiveResult);
        CSystemEventManager.RemoveEventListener<RezultReturn>(ESystemEventType.Fight_ReceivePVPResult, Fight_ReceivePVPResult);
        CSystemEventManager.RemoveEventListener<int>(ESystemEventType.Fight_UpdateRoleInfo, UpdateRoleInfo);
        CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.Disable_CheXiao, Disable_CheXiao);
        CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.EndGame,EndGame);
    }
    /// <summary>
    /// The type argument is ignored; both heads are always refreshed from their data sources.
    /// </summary>
    public void UpdateRoleInfo(int type)
    {

        RoleHeadInfo(true);
        RoleHeadInfo(false);
    }
    /// <summary>
    /// A true value hides the retreat button and false shows it again. The null check covers an
    /// event that arrives before OnInit has cached the button.
    /// </summary>
    public void Disable_CheXiao(bool disable)
    {
        if(m_retreatBtn!=null)
        m_retreatBtn.gameObject.SetActive(!disable);
    }
    /// <summary>
    /// Only a true value leaves the battle, using the same UpdateScene(false, 0) call as the
    /// retreat button.
    /// </summary>
    public void EndGame(bool end)
    {
        if(end)
         MonoSingleton<JL_MainSceneDataManage>.instance.UpdateScene(false, 0);
    }
    //初始化相关UI
    protected override void OnInit()
    {
        // The base setup runs before the lookups below.
        base.OnInit();
       
        #region 血量界面相关初始化

        // Transform.Find returns null for a missing path, so a renamed node in the prefab only
        // fails later, when SetBooldData reads its children.
        m_selfCavalryBlood = transform.Find("TopLayer/Q_My_Bg/Data");
        m_selfArrowBlood = transform.Find("TopLayer/G_My_Bg/Data");
        m_selfInfantryBlood = transform.Find("TopLayer/B_My_Bg/Data");

        m_enemyCavalryBlood = transform.Find("TopLayer/Q_Enemy_Bg/Data");
        m_enemyArrowBlood = transform.Find("TopLayer/G_Enemy_Bg/Data");
        m_enemyInfantryBlood = transform.Find("TopLayer/B_Enemy_Bg/Data");

        #endregion
        m_skilldescribeHide = transform.Find("BottomLayer/Skilldescribe");

        // The same two paths are cached again as m_FightWinInterface and m_FightDefeatedInterface
        // further down, so both pairs of fields point at the same objects.
        m_winLayer = transform.Find("FightWinSprite");
        m_defeatedLayer = transform.Find("FightDefeatedSprite");        
        m_retreatBtn = transform.Find("BottomLayer/RetreatBtn");

        m_arrowTargetBtn = transform.Find("BottomLayer/ArrowTargetBtn");
        m_cavalryTargetBtn = transform.Find("BottomLayer/CavalryTargetBtn");
        m_infantryTargetBtn = transform.Find("BottomLayer/InfantryTargetBtn");

        //伤害值

        roundDamageMy = transform.Find("RoundDamageMy").GetComponent<UILabel>();
        roundDamageEnemy = transform.Find("RoundDamageEnemy").GetComponent<UILabel>();

        //自己的buff挂载节点

        m_buffNodeMy[2] = transform.Find("TopLayer/Q_My_Bg/BuffPosition");
        // Slot 2 is the cavalry (Q) background, slot 1 arrow (G), slot 0 infantry (B). This order
        // must match the iIndex sent with Fight_ShowBufferInfo.
        m_buffNodeMy[1] = transform.Find("TopLayer/G_My_Bg/BuffPosition");
        m_buffNodeMy[0] = transform.Find("TopLayer/B_My_Bg/BuffPosition");

        //敌方的buff挂载节点

        m_buffNodeEnemy[2] = transform.Find("TopLayer/Q_Enemy_Bg/BuffPosition");
        m_buffNodeEnemy[1] = transform.Find("TopLayer/G_Enemy_Bg/BuffPosition");
        m_buffNodeEnemy[0] = transform.Find("TopLayer/B_Enemy_Bg/BuffPosition");

        m_roleIconMy = transform.Find("HeadIconMy/Sprite").GetComponent<UISprite>();
        m_nameLabelMy = transform.Find("HeadIconMy/RoleName").GetComponent<UILabel>();
        m_levelLabelMy = transform.Find("HeadIconMy/Level").GetComponent<UILabel>();         
        m_roleIconEnemy = transform.Find("HeadIconEnemy/Sprite").GetComponent<UISprite>();        
        m_nameLabelEnemy = transform.Find("HeadIconEnemy/RoleName").GetComponent<UILabel>(); 
        m_levelLabelEnemy = transform.Find("HeadIconEnemy/Level").GetComponent<UILabel>();
        
        //停战文本
        m_truceTextMy = transform.Find("TruceMy");
        m_truceTextEnemy = transform.Find("TruceEnemy");
        // Both truce frames start hidden. Fight_Buff shows them and the HideBuffText methods hide
        // both again.
        m_truceTextMy.gameObject.SetActive(false);
        m_truceTextEnemy.gameObject.SetActive(false);
        m_truceLabelMy = transform.Find("TruceMy/Sprite").GetComponent<UILabel>();
        m_truceLabelEnemy = transform.Find("TruceEnemy/Sprite").GetComponent<UILabel>();


        //姓名三维
        m_roleName = transform.Find("RoleName");
        // The click handler for this button is bound in OnOpen, not here.
        m_openNameBtn = transform.Find("OpenName").gameObject;
        m_closeLabel = transform.Find("OpenName/Label").GetComponent<UILabel>();

        //胜利结算与失败结算界面相关初始化
        m_FightWinInterface = transform.Find("FightWinSprite");
        m_FightDefeatedInterface = transform.Find("FightDefeatedSprite");
        m_FightDefeatedGodExp = transform.Find("FightDefeatedSprite/EXP1").GetComponent<UILabel>();
        m_FightDefeatedGeneralExp = transform.Find("FightDefeatedSprite/EXP2").GetComponent<UILabel>();
        m_FightDefeatedGold = transform.Find("FightDefeatedSprite/GoldNum").GetComponent<UILabel>();
        m_FightWinGodExp = transform.Find("FightWinSprite/EXP1").GetComponent<UILabel>();
        m_FightWinGeneralExp = transform.Find("FightWinSprite/EXP2").GetComponent<UILabel>();
        m_FightWinGold = transform.Find("FightWinSprite/GoldNum").GetComponent<UILabel>();
        m_FightWinGodExpText = transform.Find("FightWinSprite/EXP1/Label").GetComponent<UILabel>();
        m_FightWinGeneralExpText = transform.Find("FightWinSprite/EXP2/Label").GetComponent<UILabel>();
        m_FightWinGoldText = transform.Find("FightWinSprite/GoldNum/Label").GetComponent<UILabel>();
        // Parent grid for the three reward slots instantiated below. It must be found before those
        // instances are parented.
        m_FightGoodsParent = transform.Find("FightWinSprite/Grid");

        // The damage labels stay hidden until Fight_HideRoundDamage(false) shows them.
        roundDamageMy.gameObject.SetActive(false);
        roundDamageEnemy.gameObject.SetActive(false); 

        buffText[0] = Resources.Load<GameObject>("UI/CommonPrefab/DamageBuffer");
        m_BuffShowMy = Instantiate(buffText[0]) as GameObject;
        // Setting Transform.parent keeps the world transform, so the instance could carry a scale
        // from the canvas. Resetting localScale to one makes it match the panel.
        m_BuffShowMy.transform.parent = transform;
        m_BuffShowMy.transform.localScale = Vector3.one;

        buffText[1] = Resources.Load<GameObject>("UI/CommonPrefab/DamageBuffer");
        m_BuffShowEnemy = Instantiate(buffText[1]) as GameObject;
        m_BuffShowEnemy.transform.parent = transform;
        m_BuffShowEnemy.transform.localScale = Vector3.one;

        //初始化buff界面

        GameObject go = Resources.Load<GameObject>("UI/CommonPrefab/BuffShow");

        // Builds three rows of four hidden icons, one row per troop slot. Icons sit 25 units
        // apart, so j = 3 lands at x = 75. SetParent with false keeps these local values relative
        // to the buff node.
        for (int i = 0; i < 3; i++)
        {
            m_buffSpriteMy[i] = new List<GameObject>();

            Vector3 vecPos = new Vector3(0, 0, 0);

            for (int j = 0; j < 4; j++)
            {
                GameObject goItem = Object.Instantiate(go) as GameObject;

                m_buffSpriteMy[i].Add(goItem);

                vecPos.x = j * 25;

                goItem.transform.SetParent(m_buffNodeMy[i], false);

                goItem.transform.localPosition = vecPos;

                goItem.gameObject.SetActive(false);
            }
        }

        GameObject _go = Resources.Load<GameObject>("UI/CommonPrefab/BuffShow");

        // Same grid for the enemy side, parented under m_buffNodeEnemy.
        for (int i = 0; i < 3; i++)
        {
            m_buffSpriteEnemy[i] = new List<GameObject>();

            Vector3 vecPos = new Vector3(0, 0, 0);

            for (int j = 0; j < 4; j++)
            {
                GameObject goItem = Object.Instantiate(_go) as GameObject;

                m_buffSpriteEnemy[i].Add(goItem);

                vecPos.x = j * 25;

                goItem.transform.SetParent(m_buffNodeEnemy[i], false);

                goItem.transform.localPosition = vecPos;

                goItem.gameObject.SetActive(false);
            }

        }



        //加载动态生成的控件
        GameObject loadGoodsObj = Resources.Load<GameObject>("UI/CommonPrefab/Goods");

        // Counting from 3 to 5 names the instances Goods3, Goods4 and Goods5. These names must
        // exist before the Find paths below them resolve.
        for (int i = 3; i < 6; i++)
        {
            GameObject go1 = Instantiate(loadGoodsObj)as GameObject;
            go1.name = "Goods" + i;
            go1.transform.SetParent(m_FightGoodsParent,false);
            go1.gameObject.SetActive(true);
        }

        //胜利结算与失败结算界面商品与气崽经验，金币相关变量初始化   
        m_fightWinGoods3 = transform.Find("FightWinSprite/Grid/Goods3/Sprite").GetComponent<UISprite>();
        m_fightWinGoods4 = transform.Find("FightWinSprite/Grid/Goods4/Sprite").GetComponent<UISprite>();
        m_fightWinGoods5 = transform.Find("FightWinSprite/Grid/Goods5/Sprite").GetComponent<UISprite>();
        m_fightWinGoodsText3 = transform.Find("FightWinSprite/Grid/Goods3/Label").GetComponent<UILabel>();
        m_fightWinGoodsText4 = transform.Find("FightWinSprite/Grid/Goods4/Label").GetComponent<UILabel>();
        m_fightWinGoodsText5 = transform.Find("FightWinSprite/Grid/Goods5/Label").GetComponent<UILabel>();
        //攻城法术按钮
        for (int i = 0; i < m_skillBtnList.Length; i++)
        {
            // The lambda captures temp, a copy made on each pass. Capturing i itself would see the
            // loop's final value, 3, and index past the description array.
            int temp = i;
            m_skillBtnList[i] = transform.Find("BottomLayer/SkillButton" + (i + 1));
            m_skillEffectList[i] = transform.Find("PanelEffect/Skill_" + (i + 1));
            //法术特效
            m_skillBtnEffect[i] = m_skillBtnList[i].Find("ui_3003").gameObject;
            // NGUI passes true on press and false on release. While pressed, the slot's
            // description shows 120 units above the button: a button at (100, -300) puts the box
            // at (100, -180).
            UIEventListener.Get(m_skillBtnList[i].gameObject).onPress = (pressed, state) =>
            {
                if (state == true)
                {
                    m_skilldescribeHide.GetComponent<UILabel>().text = m_skilldescribe[temp];
                    m_skilldescribeHide.localPosition = pressed.transform.localPosition + new Vector3(0, 120, 0);
                    m_skilldescribeHide.gameObject.SetActive(true);
                }
                else
                {
                    m_skilldescribeHide.gameObject.SetActive(false);
                }

            };
        }

        // Until this callback runs, particle is null.
        ResourceMgr.Instance.SpawnByPool("ui_3012", "@", delegate (GameObject magic)
        {
            particle = magic;
            particle.transform.parent = transform;
            particle.SetActive(false);
        }, GamePoolType.UIMagic);


        #region 按钮绑定LAMDA修改
        // Retreat leaves the battle through the same scene switch that EndGame(true) uses.
        UIEventListener.Get(m_retreatBtn.gameObject).onClick = clicked =>
        {
            MonoSingleton<JL_MainSceneDataManage>.instance.UpdateScene(false, 0);
        };
        // Fight_AttackState replaces these empty handlers once a skill is bound to the slot.
        UIEventListener.Get(m_arrowTargetBtn.gameObject).onClick = clicked =>
        {
        };
        UIEventListener.Get(m_cavalryTargetBtn.gameObject).onClick = clicked =>
        {
        };
        UIEventListener.Get(m_infantryTargetBtn.gameObject).onClick = clicked =>
        {
        };
        #endregion

    }
    /// <summary>
    /// True fills the player head from CPlayerDataManger, and false fills the enemy head from
    /// BeRaceData. A level of 12 shows as "LV 12".
    /// </summary>
    private void RoleHeadInfo(bool isWho)
    {
        if (isWho) //如果为我方 
        {
            m_nameLabelMy.text = MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Name.ToString();
            m_levelLabelMy.text = "LV " + MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Level.ToString();
            if (MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Icon == 1)
            {
                m_roleIconMy.spriteName = _ids[0];
            }
            if (MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Icon == 2)
            {
                m_roleIconMy.spriteName = _ids[1];
            }
            if (MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Icon == 3)
            {
                m_roleIconMy.spriteName = _ids[2];
            }
        }
        else
        {
            m_nameLabelEnemy.text = NoSingleton<Race.BeRaceData>.Instance().EnemyName; 
            m_roleIconEnemy.spriteName = NoSingleton<Race.BeRaceData>.Instance().EnemyIcon;        
            int levle = NoSingleton<Race.BeRaceData>.Instance().EnemyLevel;
            m_levelLabelEnemy.text = "LV "+levle.ToString(); 
        }
         
    }
    #endregion

    protected override void OnOpen(object[] args)
    {
        // The maximum is passed as the current value too, so every bar opens full: SetBooldData(x,
        // max, max) gives a slider value of 1.
        SetBooldData(m_selfCavalryBlood, MonoSingleton<FightDataManage>.Instance().My_MaxNum_Q, MonoSingleton<FightDataManage>.Instance().My_MaxNum_Q);
        SetBooldData(m_selfArrowBlood, MonoSingleton<FightDataManage>.Instance().My_MaxNum_G, MonoSingleton<FightDataManage>.Instance().My_MaxNum_G);
        SetBooldData(m_selfInfantryBlood, MonoSingleton<FightDataManage>.Instance().My_MaxNum_B, MonoSingleton<FightDataManage>.Instance().My_MaxNum_B);

        SetBooldData(m_enemyCavalryBlood, MonoSingleton<FightDataManage>.Instance().Enemy_MaxNum_Q, MonoSingleton<FightDataManage>.Instance().Enemy_MaxNum_Q);
        SetBooldData(m_enemyArrowBlood, MonoSingleton<FightDataManage>.Instance().Enemy_MaxNum_G, MonoSingleton<FightDataManage>.Instance().Enemy_MaxNum_G);
        SetBooldData(m_enemyInfantryBlood, MonoSingleton<FightDataManage>.Instance().Enemy_MaxNum_B, MonoSingleton<FightDataManage>.Instance().Enemy_MaxNum_B);


        m_skilldescribeHide.gameObject.SetActive(false);

        // Both result panels are hidden again, so a reopened panel does not show the last battle's
        // result.
        m_winLayer.gameObject.SetActive(false);
        m_defeatedLayer.gameObject.SetActive(false);

        

        #region 注释
        // These thirteen subscriptions mirror the removals in OnClose one for one.
        CSystemEventManager.AddEventListener<int, BeSkillData>(ESystemEventType.Fight_SkillState, Fight_SkillState);
        CSystemEventManager.AddEventListener<int, int, BeBattleSkill>(ESystemEventType.Fight_AttackState, Fight_AttackState);
        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Fight_Damage, Fight_Damage);
        CSystemEventManager.AddEventListener<bool>(ESystemEventType.Fight_HideFightBuffer, Fight_HideRoundDamage);
        CSystemEventManager.AddEventListener<Race.BeBufferUIData, Race.GeMain>(ESystemEventType.Fight_Buff, Fight_Buff);    //Buff显示文字
        CSystemEventManager.AddEventListener<int, float,bool>(ESystemEventType.Fight_ShowTeamHp, Fight_ShowTeamHp);
        CSystemEventManager.AddEventListener<List<BeNewBuffer>, int,bool>(ESystemEventType.Fight_ShowBufferInfo, Fight_ShowBufferInfo);
        CSystemEventManager.AddEventListener<int,int>(ESystemEventType.Fight_TeamAttackEffect, Fight_TeamAttackEffect);
        CSystemEventManager.AddEventListener<QuitFBBattleReturn>(ESystemEventType.Fight_ReceiveResult, Fight_ReceiveResult);
        CSystemEventManager.AddEventListener<RezultReturn>(ESystemEventType.Fight_ReceivePVPResult, Fight_ReceivePVPResult);
        CSystemEventManager.AddEventListener<int>(ESystemEventType.Fight_UpdateRoleInfo, UpdateRoleInfo);
        CSystemEventManager.AddEventListener<bool>(ESystemEventType.Disable_CheXiao, Disable_CheXiao);
        CSystemEventManager.AddEventListener<bool>(ESystemEventType.EndGame, EndGame);
        #endregion

        // Skill buttons and their effect panels stay hidden until Fight_SkillState gives a slot a
        // skill.
        for (int i = 0; i < 3; i++)
        {
            m_skillBtnList[i].gameObject.SetActive(false);
            m_skillEffectList[i].gameObject.SetActive(false);
        }
        m_arrowTargetBtn.gameObject.SetActive(false);
        m_cavalryTargetBtn.gameObject.SetActive(false);
        m_infantryTargetBtn.gameObject.SetActive(false);
        FightWinNoviceSprite.gameObject.SetActive(false);
        FightDefeatedNoviceSprite.gameObject.SetActive(false);
        m_BuffShowMy.SetActive(false);
        m_BuffShowEnemy.SetActive(false);
        // Assigning onClick replaces the earlier delegate, so reopening the panel does not stack
        // toggle handlers.
        UIEventListener.Get(m_openNameBtn.gameObject).onClick = OpenNameClick;
        base.OnOpen(args);
    }
     
    /// <summary>
    /// In this PvP result, retcode 1 means a win. Any other code shows the defeat panel and clears
    /// FightDataManage.IsWin. This differs from Fight_ReceiveResult, where 0 is the win.
    /// </summary>
    void Fight_ReceivePVPResult(RezultReturn msg)
    {
        if (msg.retcode == 1)
        {
            // The panel is moved to the local origin before it is shown, whatever position it had
            // in the prefab.
            m_FightWinInterface.transform.localPosition = Vector3.zero;
            m_FightWinInterface.gameObject.SetActive(true);
        }
        else
        {
            GameObject go1 = transform.Find("FightDefeatedSprite").gameObject;
            go1.transform.localPosition = Vector3.zero;
            FightDataManage.Instance().IsWin = false;
            go1.SetActive(true);
        }
    }

    /// <summary>
    /// Handles the result of leaving the battle. A retcode of 0 fills and shows the win panel, and
    /// any other code shows the defeat panel. The empty catch silently ends handling on any
    /// exception, which can leave the win panel partly filled.
    /// </summary>
    void Fight_ReceiveResult(QuitFBBattleReturn msg)
    {
        try
        {
            if (msg.retcode == 0)
            {
                #region 利用循环批量处理战胜结算相关UI

                // Rewards are placed by their position in fb_reward, not by their item type. Each
                // one is looked up in the config table by item_id to get its name or icon.
                Property config;
                UILabel[] allLabel = { m_FightWinGodExp, m_FightWinGeneralExp, m_FightWinGold };//三个UILabel
                UILabel[] allText = { m_FightWinGodExpText, m_FightWinGeneralExpText, m_FightWinGoldText };//三个UILabel
                UISprite[] allSprite = { m_fightWinGoods3, m_fightWinGoods3, m_fightWinGoods3, m_fightWinGoods3, m_fightWinGoods4, m_fightWinGoods5 };
                UILabel[] allSpriteText = { m_fightWinGoodsText3, m_fightWinGoodsText3, m_fightWinGoodsText3, m_fightWinGoodsText3, m_fightWinGoodsText4, m_fightWinGoodsText5 };
                m_FightWinInterface.transform.localPosition = Vector3.zero;
                m_FightWinInterface.gameObject.SetActive(true);
                for (int i = 0; i < msg.fb_reward.Count; i++)
                {
                    config = Config.instance.GetTabelInID(msg.fb_reward[i].item_id);
                    //从奖励表中获取数据
                    if (i >= 0 && i < 3)
                    {
                        // Rewards 0 to 2 fill the three text rows, in the order god exp, general
                        // exp, gold. For example, reward 1 sets allText[1] to "<name>: +" and
                        // allLabel[1] to its count.
                        allText[i].text = config.GetProperty<string>(PID.Name, "null") + ": +";
                        allLabel[i].text = msg.fb_reward[i].num.ToString();
                    }
                    else
                    {
                        // From index 3 on, rewards land on the goods slots: indices 3, 4 and 5 set
                        // the icon and count of Goods3, Goods4 and Goods5.
                        allSprite[i].spriteName = config.GetProperty<string>(PID.Icon, "null");
                        allSpriteText[i].text = msg.fb_reward[i].num.ToString();
                    }
                }
                #endregion
            }
            else
            {
                //方便在断线的情况下快速退出战场
                GameObject go1 = transform.Find("FightDefeatedSprite").gameObject;
                // Defeat, or any non-zero code, goes through the same path as a PvP loss: the
                // panel is centred and IsWin is cleared.
                go1.transform.localPosition = Vector3.zero;
                FightDataManage.Instance().IsWin = false;
                go1.SetActive(true);
            }
        }
        catch
        {

        }

    }
    /// <summary>
    /// The first click hides the name panel and sets m_state to true; the next click shows it and
    /// sets m_state back to false. The label text is swapped on each click.
    /// </summary>
    void OpenNameClick(GameObject go)
    {
        if (m_state == false)
        {
            m_closeLabel.text = "开启";
            m_roleName.gameObject.SetActive(false);
            m_state = true;
        }
        else
        {
            m_closeLabel.text = "关闭";
            m_roleName.gameObject.SetActive(true);
            m_state = false;
        }
    }

    /// <summary>
    /// arg1 selects the slot (0 infantry, 1 arrow, 2 cavalry), and a null skill leaves the buttons
    /// unchanged. The button is shown and its click is rebound to cycle this skill. The matching
    /// initializer paints its current state, then the skill icon is set.
    /// </summary>
    void Fight_AttackState(int arg1, int arg2, BeBattleSkill arg3)
    {
        Transform itemnBtn = null;
        if (null == arg3)
        {
            return;
        }
        if (arg1 == 0)
        {
            itemnBtn = m_infantryTargetBtn;
        }
        else if (arg1 == 1)
        {
            itemnBtn = m_arrowTargetBtn;
        }
        else if (arg1 == 2)
        {
            itemnBtn = m_cavalryTargetBtn;
        }
            
        itemnBtn.gameObject.SetActive(true); 
        // The lambda captures arg1 and arg3, so each later click acts on the skill from the latest
        // Fight_AttackState call for that slot.
        UIEventListener.Get(itemnBtn.gameObject).onClick = go =>
        {
            ClickAttackState(arg1, arg3);
        };

        // Support, fixed-fire and projectile skills show a target type. LiGun, sunder and collide
        // skills show an open or closed state.
        if (arg3.GetSkillType() == BeBattleSkillType.Surpport)
        {
            InitSurportSkillState(itemnBtn, arg3); 
        }
        else if (arg3.GetSkillType() == BeBattleSkillType.LiGun)
        {
            InitLiGunSkillState(itemnBtn, arg3);
        }
        else if (arg3.GetSkillType() == BeBattleSkillType.FixFire)
        {
            InitFixedFirSkillState(itemnBtn, arg3);
        }
        else if (arg3.GetSkillType() == BeBattleSkillType.Sunder)
        {
            InitSunderSkillState(itemnBtn, arg3);
        }
        else if (arg3.GetSkillType() == BeBattleSkillType.Projectile)
        {
            InitProjectileSkillState(itemnBtn, arg3);
        }
        else if (arg3.GetSkillType() == BeBattleSkillType.Collide)
        {
            InitCollideSkillState(itemnBtn, arg3);
        }

        GameObject icon = itemnBtn.Find("Icon").gameObject;
        icon.GetComponent<UISprite>().spriteName = arg3.Icon;
    }

    /// <summary> /// 点击选择进攻类型
    /// </summary> /// <param name="arg1"></param>
    /// <param name="skill"></param>
    void ClickAttackState(int arg1, BeBattleSkill skill)
    {
        Transform itemnBtn = null;
        if (arg1 == 0)
        {
            itemnBtn = m_infantryTargetBtn;
        }
        else if (arg1 == 1)
        {
            itemnBtn = m_arrowTargetBtn;
        }
        else if (arg1 == 2)
        {
            itemnBtn = m_cavalryTargetBtn;
        }

        // When IsOpenState is false, the skill moves to its next target type. Close shows Guan,
        // QiBing shows Qi, YuanShe shows Yuan, and any other value shows Bu. Otherwise the skill
        // moves to its next open state: Close shows Guan and anything else shows Kai. The order of
        // the states comes from the skill itself.
        if (skill.IsOpenState == false)
        {
            BeTargetType e = skill.GetNextTargetType();
            skill.SetTargetType(e);
            GameObject sprite = itemnBtn.Find("Button/Sprite").gameObject;
            if (e == BeTargetType.Close)
            {
                sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Guan";
            }
            else if (e == BeTargetType.QiBing)
            {
                sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Qi";
            }
            else if (e == BeTargetType.YuanShe)
            {
                sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Yuan";
            }
            else
            {
                sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Bu";
            }
        }
        else
        {
            BeOpenState e = skill.GetNextOpenState();
            skill.SetOpenState(e);
            GameObject sprite = itemnBtn.Find("Button/Sprite").gameObject;
            if (e == BeOpenState.Close)
            {
                sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Guan";
            }
            else
            {
                sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Kai";
            }
        }
    }

    /// <summary>
    /// 初始化连击类法术 
    /// </summary>
    /// <param name="itemnBtn"></param>
    /// <param name="skill"></param>
    public void InitCollideSkillState(Transform itemnBtn, BeBattleSkill skill)
    {
        // Paints the button from OpenState, using Guan for Close and Kai otherwise, and labels it
        // with the skill name.
        BeOpenState state = skill.OpenState;
        GameObject sprite = itemnBtn.Find("Button/Sprite").gameObject;
        if (state == BeOpenState.Close)
        {
            sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Guan";
        }
        else
        {
            sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Kai";
        }
        itemnBtn.Find("Label").gameObject.GetComponent<UILabel>().text = skill.Name;
    }
    /// <summary>
    /// 初始化投掷类法术
    /// </summary>
    /// <param name="itemnBtn"></param>
    /// <param name="skill"></param>
    public void InitProjectileSkillState(Transform itemnBtn, BeBattleSkill skill)
    {
        // Bu and QiBing map to their own sprites; every other target type, including Close, shows
        // the Yuan sprite.
        BeTargetType state = skill.TargetType;
        GameObject sprite = itemnBtn.Find("Button/Sprite").gameObject;
        if (state == BeTargetType.Bu)
        {
            sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Bu";
        }
        else if (state == BeTargetType.QiBing)
        {
            sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Qi";
        }
        else
        {
            sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Yuan";
        }
        itemnBtn.Find("Label").gameObject.GetComponent<UILabel>().text = skill.Name;
    }

    /// <summary>
    /// 初始化破甲类法术 
    /// </summary>
    /// <param name="itemnBtn"></param>
    /// <param name="skill"></param>
    public void InitSunderSkillState(Transform itemnBtn, BeBattleSkill skill)
    {
        // Paints the button from OpenState, using Guan for Close and Kai otherwise, the same as
        // the collide and LiGun cases.
        BeOpenState state = skill.OpenState;
        GameObject sprite = itemnBtn.Find("Button/Sprite").gameObject;
        if (state == BeOpenState.Close)
        {
            sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Guan";
        }
        else
        {
            sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Kai";
        }
        itemnBtn.Find("Label").gameObject.GetComponent<UILabel>().text = skill.Name;
    }

    /// <summary>
    /// 初始化固定伤害类法术
    /// </summary>
    /// <param name="itemnBtn"></param>
    /// <param name="skill"></param>
    public void InitFixedFirSkillState(Transform itemnBtn, BeBattleSkill skill)
    {
        // Uses the same mapping as projectile skills: Bu and QiBing have their own sprites and
        // everything else shows Yuan.
        BeTargetType state = skill.TargetType;
        GameObject sprite = itemnBtn.Find("Button/Sprite").gameObject;
        if (state == BeTargetType.Bu)
        {
            sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Bu";
        }
        else if (state == BeTargetType.QiBing)
        {
            sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Qi";
        }
        else
        {
            sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Yuan";
        }
        itemnBtn.Find("Label").gameObject.GetComponent<UILabel>().text = skill.Name;
    }

    /// <summary>
    /// 初始化力功类法术
    /// </summary>
    /// <param name="itemnBtn"></param>
    /// <param name="skill"></param>
    void InitLiGunSkillState(Transform itemnBtn, BeBattleSkill skill)
    {
        // Paints the button from OpenState, using Guan for Close and Kai otherwise.
        BeOpenState state = skill.OpenState;
        GameObject sprite = itemnBtn.Find("Button/Sprite").gameObject;
        if (state == BeOpenState.Close)
        {
            sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Guan";
        }
        else
        {
            sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Kai";
        }
        itemnBtn.Find("Label").gameObject.GetComponent<UILabel>().text = skill.Name;
    }
    /// <summary>
    /// 初始化支援类法术
    /// </summary>
    /// <param name="itemnBtn"></param>
    /// <param name="skill"></param>
    void InitSurportSkillState(Transform itemnBtn, BeBattleSkill skill)
    {
        // Close and QiBing map to Guan and Qi; every other target type shows the Yuan sprite.
        BeTargetType state = skill.TargetType;
        GameObject sprite = itemnBtn.Find("Button/Sprite").gameObject;
        if (state == BeTargetType.Close)
        {
            sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Guan";
        }
        else if (state == BeTargetType.QiBing)
        {
            sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Qi";
        }
        else
        {
            sprite.GetComponent<UISprite>().spriteName = "battle_JiNeng_button_Yuan";
        }
        itemnBtn.Find("Label").gameObject.GetComponent<UILabel>().text = skill.Name;
    }

    void Fight_BloodState(int[] obj)
    {
        if (obj.Length == 6)
        {
            SetBooldData(m_selfCavalryBlood, obj[0], MonoSingleton<FightDataManage>.Instance().My_MaxNum_Q);
            SetBooldData(m_selfArrowBlood, obj[1], MonoSingleton<FightDataManage>.Instance().My_MaxNum_G);
            SetBooldData(m_selfInfantryBlood, obj[2], MonoSingleton<FightDataManage>.Instance().My_MaxNum_B);

            SetBooldData(m_enemyCavalryBlood, obj[3], MonoSingleton<FightDataManage>.Instance().Enemy_MaxNum_Q);
            SetBooldData(m_enemyArrowBlood, obj[4], MonoSingleton<FightDataManage>.Instance().Enemy_MaxNum_G);
            SetBooldData(m_enemyInfantryBlood, obj[5], MonoSingleton<FightDataManage>.Instance().Enemy_MaxNum_B);
        }
        else
        {
            Logger.Log("数据长度不对");
        }
    }

    void Fight_SkillState(int arg1, BeSkillData arg2)
    {
        // The slot's highlight is cleared first, whether the skill is being set or removed.
        m_skillBtnEffect[arg1].SetActive(false);
        // A null skill hides the slot, its effect panel and any open description. Otherwise the
        // icon, title and description are filled, the click is rebound, and the slot is shown.
        if (arg2 != null)
        {
            Transform itemnBtn = m_skillBtnList[arg1].Find("Icon");
            Transform describeBtn = m_skillEffectList[arg1].Find("Title");
            itemnBtn.GetComponent<UISprite>().spriteName = arg2.Icon;
            describeBtn.GetComponent<UILabel>().text = arg2.Name;
            m_skilldescribe[arg1] = arg2.Desc;
            // A click sends the skill data on UI_Click_CeLveSkill. It then clears all three
            // highlights and turns on only this slot's, so one skill appears selected at a time.
            UIEventListener.Get(m_skillBtnList[arg1].gameObject).onClick = go =>
            {
                CSystemEventManager.Trigger<BeSkillData>(ESystemEventType.UI_Click_CeLveSkill, arg2);
                for (int i = 0; i < 3; i++)
                {
                    m_skillBtnEffect[i].SetActive(false);
                }
                m_skillBtnEffect[arg1].SetActive(true);
            };
            // Moving the shared particle here means only the slot filled last carries it.
            particle.transform.SetParent(m_skillBtnList[arg1], false);
            particle.transform.localPosition = Vector3.zero;
            m_skillBtnList[arg1].gameObject.SetActive(true);
            m_skillEffectList[arg1].gameObject.SetActive(true);
        }
        else
        {
            m_skillBtnList[arg1].gameObject.SetActive(false);
            m_skilldescribeHide.gameObject.SetActive(false);
            m_skillEffectList[arg1].gameObject.SetActive(false);
        }

    }
    /// <summary>
    /// Clamps the values before drawing. For example, now = -5 with max = 200 shows 0 and slider 0.
    /// now = 250 with max = 200 shows 200 and slider 1. max = 0 gives slider 0 instead of dividing
    /// by zero.
    /// </summary>
    void SetBooldData(Transform item, int nowValues, int maxValues)
    {
        nowValues = nowValues >= 0 ? nowValues : 0;
        maxValues = maxValues >= 0 ? maxValues : 0;
        nowValues = nowValues >= maxValues ? maxValues : nowValues;
        item.Find("Num").GetComponent<UILabel>().text = nowValues.ToString();
        item.Find("HP").GetComponent<UISlider>().value = maxValues > 0 ? (float)nowValues / maxValues : 0f;
    }

    public void Fight_Damage(int DamageMy, int fDamageEnemy)
    {
        int iDamageMy = DamageMy;
        int iDamageEnemy = fDamageEnemy;

        // Only positive damage replaces the label text, so a round with 0 damage leaves the
        // previous number visible.
        if (iDamageMy > 0)
        {
            roundDamageMy.text = iDamageMy.ToString();
        }
        if (iDamageEnemy > 0)
        {
            roundDamageEnemy.text = iDamageEnemy.ToString();
        }
        // The scale component, when present, gets the raw value even when it is zero or negative.
        JL_FIghtNumScale scale = roundDamageMy.GetComponent<JL_FIghtNumScale>();
        if (scale != null)
        {
            scale.SetDamage(DamageMy);
        }
        scale = roundDamageEnemy.GetComponent<JL_FIghtNumScale>();
        if (scale != null)
        {
            scale.SetDamage(fDamageEnemy);
        }
    }


    /// <summary>
    /// Text is cleared before the visibility change, so a label that is shown again starts empty.
    /// The scale is then reset on both sides.
    /// </summary>
    public void Fight_HideRoundDamage(bool bHide)
    {

        roundDamageMy.text = string.Empty;
        roundDamageEnemy.text = string.Empty;

        if (bHide)
        {
            roundDamageMy.gameObject.SetActive(false);
            roundDamageEnemy.gameObject.SetActive(false);
        }
        else
        {
            roundDamageMy.gameObject.SetActive(true);
            roundDamageEnemy.gameObject.SetActive(true);
        }

        JL_FIghtNumScale scale = roundDamageMy.GetComponent<JL_FIghtNumScale>();
        if (scale != null)
        {
            scale.ResetScale();
        }

        scale = roundDamageEnemy.GetComponent<JL_FIghtNumScale>();
        if (scale != null)
        {
            scale.ResetScale();
        }
    }


    /// <summary>
    /// isMy picks the player's or the enemy's icon rows. iIndex is the troop slot in the B/G/Q
    /// order of the buff nodes.
    /// </summary>
    public void Fight_ShowBufferInfo(List<BeNewBuffer> BufferList, int iIndex, bool isMy)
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
    /// All four icons in the row are hidden first, then the first min(count, 4) are filled. With 6
    /// buffs only the first 4 appear; with 0 the row is empty.
    /// </summary>
    private void BuffShowInner(List<BeNewBuffer> BufferList, int iIndex, List<GameObject>[] m_buffSprite)
    {
        for (int i = 0; i < 4; i++)
        {
            GameObject go = m_buffSprite[iIndex][i];
            go.SetActive(false);
        }

        for (int i = 0; i < BufferList.Count; i++)
        {
            if (i < 4)
            {
                GameObject go = m_buffSprite[iIndex][i];
                go.SetActive(true);
                BeNewBuffer buff = BufferList[i];

                go.GetComponent<UISprite>().spriteName = buff.BP;//buff背景

                //先将数字与图标全部显示
                go.transform.FindChild("Labelharmful").gameObject.SetActive(true);//减益
                go.transform.FindChild("LabelUseful").gameObject.SetActive(true);//增益
                go.transform.FindChild("IconMy").gameObject.SetActive(true);//大图标
                go.transform.FindChild("IconEnemy").gameObject.SetActive(true);//大图标

                // Gains use IconMy and LabelUseful, while losses use IconEnemy and Labelharmful.
                // The other pair is hidden in each case.
                if (buff.IsGain)//增益
                {
                    go.transform.FindChild("IconMy").GetComponent<UISprite>().spriteName = buff.Icon;//小图标
                    go.transform.FindChild("IconEnemy").gameObject.SetActive(false);

                    go.transform.FindChild("Labelharmful").gameObject.SetActive(false);
                    go.transform.FindChild("LabelUseful").GetComponent<UILabel>().text = buff.ShowNum;//增益数字
                }
                else
                {
                    go.transform.FindChild("IconEnemy").GetComponent<UISprite>().spriteName = buff.Icon;
                    go.transform.FindChild("IconMy").gameObject.SetActive(false);

                    go.transform.FindChild("LabelUseful").gameObject.SetActive(false);
                    go.transform.FindChild("Labelharmful").GetComponent<UILabel>().text = buff.ShowNum;//减益数字
                }
            }

        }
    }

    public void Fight_Buff(Race.BeBufferUIData data, Race.GeMain pkMain)
    {
        // Both truce frames are shown on every buff event, before the side is checked.
        m_truceTextEnemy.gameObject.SetActive(true);
        m_truceTextMy.gameObject.SetActive(true);

        if (data.isMy)
        {
            if (data.kShowWord != null)
            {
                BuffShow(m_BuffShowMy, data, pkMain);
                // Invoke finds the method by its name string, so renaming HideBuffTextMy breaks
                // this call without a compile error. The text is hidden three seconds later.
                Invoke("HideBuffTextMy", 3);

                m_truceLabelMy.text = data.skillName;
            }
        }
        else
        {
            if (data.kShowWord != null)
            {
                BuffShow(m_BuffShowEnemy, data, pkMain);
                // Same delayed hide for the enemy label, looked up by the name HideBuffTextEnemy.
                Invoke("HideBuffTextEnemy", 3);

                m_truceLabelEnemy.text = data.skillName;
            }
        }
    }
    void BuffShow(GameObject obj, Race.BeBufferUIData data, Race.GeMain pkMain)
    {
        // Maps the world point through the battle camera to viewport space (0..1), then back to
        // world space through the NGUI camera, so the label sits over the unit on screen.
        Camera mainCamera = pkMain.MainCamera;

        obj.GetComponent<UILabel>().text = data.kShowWord;
        obj.SetActive(true);
        Vector3 playerPosition = new Vector3(data.fX, data.fY, data.fZ);
        Vector3 viewPointPosition = mainCamera.WorldToViewportPoint(playerPosition);
        obj.transform.position = UICamera.currentCamera.ViewportToWorldPoint(viewPointPosition);
        // The local x and y are floored and z is set to zero. For example, (123.7, -45.2, 8)
        // becomes (123, -46, 0).
        Vector3 vecPosition = obj.transform.localPosition;
        vecPosition.x = Mathf.FloorToInt(vecPosition.x);
        vecPosition.y = Mathf.FloorToInt(vecPosition.y);
        vecPosition.z = 0;
        obj.transform.localPosition = vecPosition;
    }

    /// <summary>
    /// Hides this side's floating label and both truce frames, not only the player's frame.
    /// </summary>
    public void HideBuffTextMy()
    {
        m_BuffShowMy.SetActive(false);
        m_truceTextEnemy.gameObject.SetActive(false);
        m_truceTextMy.gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides the enemy's floating label and both truce frames.
    /// </summary>
    public void HideBuffTextEnemy()
    {
        m_BuffShowEnemy.SetActive(false);
        m_truceTextEnemy.gameObject.SetActive(false);
        m_truceTextMy.gameObject.SetActive(false);
    }

    public void Fight_ShowTeamHp(int iIndex, float fPercent, bool isMy)
    {
        // Slots outside 0..2 are logged as errors and ignored.
        if (iIndex < 0 || iIndex >= 3)
        {
            Logger.LogError("index index out range" + iIndex);
            return;
        }

        // Negative fractions are raised to 0; values are not capped at 1.
        if (fPercent < 0)
        {
            fPercent = 0;
        }
        Transform teanHpBar = null;
        if (isMy)
        {
            teanHpBar = MyHp[iIndex];
        }
        else
        {
            teanHpBar = EnemyHp[iIndex];
        }

        if (null == teanHpBar)
        {
            return;
        }

        float fResultValue = fPercent;
        teanHpBar.Find("HP").GetComponent<UISlider>().value = fResultValue;
        // The label shows the truncated percentage: 0.456 becomes 45.6 and shows "45%", and 1.0
        // shows "100%".
        fResultValue *= 100;
        int displayVal = (int)fResultValue;
        teanHpBar.Find("Num").GetComponent<UILabel>().text = (displayVal).ToString() + "%";
    }

    public void Fight_TeamAttackEffect(int iIndexMy,int iIndexEnemy)
    {
        // All six highlights are switched off first, so at most one per side stays active after
        // the call.
        for(int i = 0; i< 3; i++)
        {
            if(AttackEffectMy[i]!=null)
            {
                AttackEffectMy[i].SetActive(false);
            }
            if(AttackEffectEnemy[i]!=null)
            {
                AttackEffectEnemy[i].SetActive(false);
            }
        }
        // An index outside 0..2, such as -1, leaves that side with no highlight.
        if(iIndexMy>=0&&iIndexMy<3)
        {
            if(AttackEffectMy[iIndexMy]!=null)
            {
                AttackEffectMy[iIndexMy].SetActive(true);
            }
        }
        if (iIndexEnemy >= 0 && iIndexEnemy < 3)
        {
            if (AttackEffectEnemy[iIndexEnemy] != null)
            {
                AttackEffectEnemy[iIndexEnemy].SetActive(true);
            }
        }
    }
}
