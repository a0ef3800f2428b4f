/*
 * Creates and maintains the small UI or particle objects that hang over a role unit in the main
 * scene. The constructors copy the type, resource name, load type and owning RoleUnit, then call
 * Cerat. Cerat either instantiates a UI prefab under the JL_UIMainEvent node with a
 * UIFollowTarget, or requests a pooled object whose setup runs later in a callback. Both paths end
 * in SetPendantData, which fills the object by pendant type and then calls SetDepth. SetDepth
 * stamps draw depths from a static counter that all pendants share. PendantSlider and PendantChat
 * override the empty UpdateData to refresh a progress bar or hide a chat bubble after three
 * seconds.
 */
using UnityEngine;

public class BasePendant 
{
    /// <summary>
    /// 说话内容
    /// </summary>
    private string m_ChatStr = "多吃饭，少说话。";

    /// <summary>
    /// 说话内容
    /// </summary>
    public string ChatStr
    {
        get { return m_ChatStr; }
        set { m_ChatStr = value; }
    }
    /// <summary>
    /// 是否已经移除
    /// </summary>
    private bool m_IsDel = false;

    /// <summary>
    /// 是否已经移除
    /// </summary>
    public bool IsDel
    {
        get { return m_IsDel; }
        set { m_IsDel = value; }
    }
    /// <summary>
    /// 全局唯一Id,-1为玩家mainChar
    /// </summary>
    private long m_uID = 1;

    /// <summary>
    /// Copied from the owning RoleUnit by the parameterized constructors. It stays 1 when the
    /// parameterless constructor is used.
    /// </summary>
    public long uID
    {
        get { return m_uID; }
        set { m_uID = value; }
    }
    /// <summary>
    /// UI界面层深 
    /// </summary>
    private static int m_UIDepth = 88;

    /// <summary>
    /// Each read returns the counter and then adds one, so successive reads hand out 88, 89, 90 and
    /// so on. SetDepth puts it back to 88 once it reaches 188. The counter is static, so every
    /// pendant draws from the same sequence.
    /// </summary>
    public static int UIDepth
    {
        get
        {
            return m_UIDepth++; 
        }

        private set { m_UIDepth = value; }
    }
    /// <summary>
    /// 挂件类型
    /// </summary>
    private PendantType m_Type = PendantType.PendantType_Max;

    public PendantType Type
    {
        get { return m_Type; }
        set { m_Type = value; }
    }
    /// <summary>
    /// 角色
    /// </summary>
    private RoleUnit m_RoleUnit = null;
    /// <summary>
    /// 资源加载方式 1为界面  2为粒子系统
    /// </summary>
    private int m_LoadType = 1;

    /// <summary>
    /// 角色
    /// </summary>
    public RoleUnit RoleUnitData
    {
        get { return m_RoleUnit; }
        set { m_RoleUnit = value; }
    }
    /// <summary>
    /// 1 instantiates a UI prefab and 2 spawns from the resource pool. Cerat logs an error and
    /// creates nothing for any other value.
    /// </summary>
    public int LoadType
    {
        get { return m_LoadType; }
        set { m_LoadType = value; }
    }
    /// <summary>
    /// 资源名称
    /// </summary>
    private string m_ResourceName = string.Empty;

    public string ResourceName
    {
        get { return m_ResourceName; }
        set { m_ResourceName = value; }
    }
    /// <summary>
    /// 挂件物体
    /// </summary>
    private Transform m_PendantObj = null;

    public Transform PendantObj
    {
        get { return m_PendantObj; }
        set { m_PendantObj = value; }
    }
    /// <summary>
    /// UI跟随脚本
    /// </summary>
    private UIFollowTarget m_FollowTarget = null;

    public UIFollowTarget FollowTarget
    {
        get { return m_FollowTarget; }
        set { m_FollowTarget = value; }
    }
    /// <summary>
    /// Loads nothing; no object exists unless Cerat is called later.
    /// </summary>
    public BasePendant()
    {

    }
    /// <summary>
    /// data must not be null, because uID is read from it first. Cerat runs last, so every field it
    /// reads is already set.
    /// </summary>
    public BasePendant(PendantType type, string resourceName, int loadType, RoleUnit data)
    {
        this.uID = data.uID;
        this.Type = type;
        this.ResourceName = resourceName;
        this.LoadType = loadType;
        this.RoleUnitData = data;
        this.Cerat();

    }
    /// <summary>
    /// Same as the four-argument constructor, but ChatStr is set before Cerat, so a PendantType_4
    /// pendant shows this text in place of the default.
    /// </summary>
    public BasePendant(PendantType type, string resourceName, int loadType, RoleUnit data, string chatStr)
    {
        this.uID = data.uID;
        this.Type = type;
        this.ResourceName = resourceName;
        this.LoadType = loadType;
        this.ChatStr = chatStr;
        this.RoleUnitData = data;
        this.Cerat();

    }

    /// <summary>
    /// For load type 1 the object is ready when this returns. For type 2, PendantObj stays null
    /// until the pool callback runs, so it may not exist right after construction.
    /// </summary>
    public virtual void Cerat()
    {
        switch (LoadType)
        {
            case 1:
                GameObject objUI = Resources.Load("UI/" + ResourceName) as GameObject;
                if (objUI != null)
                {
                    GameObject pendantObj = Object.Instantiate(objUI) as GameObject;
                    pendantObj.SetActive(true);
                    PendantObj = pendantObj.transform;
                    PendantObj.name = ResourceName;
                    // localPosition and localScale are reset after reparenting, because assigning
                    // parent keeps the world transform.
                    PendantObj.parent = UIManager.Instance().transform.Find("JL_UIMainEvent");
                    PendantObj.localPosition = Vector3.zero;
                    PendantObj.localScale = Vector3.one;
                    this.AddFollowScript();
                    this.SetPendantData();
                    // Keeps the active state that SetPendantData left, which may already be hidden
                    // in a fight scene, and also hides the object while IsGVG is set.
                    pendantObj.SetActive(pendantObj.activeSelf && !MonoSingleton<JL_MainSceneDataManage>.instance.IsGVG);
                }
                else
                {
                    Logger.LogError("UI预制加载失败：" + ResourceName);
                }
                break;
            case 2:
                // The pooled object arrives through this callback; this path adds no
                // UIFollowTarget and does not change the parent.
                ResourceMgr.Instance.SpawnByPool(ResourceName, "@", delegate(GameObject obj)
                {
                    if (obj != null)
                    {
                        obj.name = ResourceName;
                        obj.transform.localScale = Vector3.one;
                        obj.SetActive(true);
                        PendantObj = obj.transform;
                        this.SetPendantData();
                        obj.SetActive(obj.activeSelf && !MonoSingleton<JL_MainSceneDataManage>.instance.IsGVG);
                    }
                    else
                    {
                        Logger.LogError("粒子特效加载失败：" + ResourceName);
                    }
                },
                    GamePoolType.Temp, true, false);
                break;
            default:
                Logger.LogError("挂件加载类型错误。");
                break;
        }
    }
    /// <summary>
    /// 添加跟踪脚本
    /// </summary>
    public void AddFollowScript()
    {
        
        this.FollowTarget = PendantObj.GetComponent<UIFollowTarget>();
        if (this.FollowTarget == null)
        {
            this.FollowTarget = PendantObj.gameObject.AddComponent<UIFollowTarget>();
        }
        this.FollowTarget.gameCamera = Camera.main;
        this.FollowTarget.uiCamera = this.FollowTarget.uiCamera != null ? this.FollowTarget.uiCamera : GameObject.Find("UIRoot/2DCamera").GetComponent<Camera>();
        this.FollowTarget.target = this.RoleUnitData.UnitModel.Find("Target");
        this.FollowTarget.enabled = true;
    }
    /// <summary>
    /// Types without a case body only get the shared steps after the switch. Types 1 and 3 cast
    /// RoleUnitData to MonsterUnit, so they need a monster owner. Each falls back to a fixed sprite
    /// name when the event row has no Challenge_Icon.
    /// </summary>
    protected virtual void SetPendantData()
    {

        switch (this.Type)
        {
            case PendantType.PendantType_1:
                PendantObj.Find("Sprite").GetComponent<UISprite>().spriteName =
                    (this.RoleUnitData as MonsterUnit).MonsterEventData.GetProperty<string>(PID.Challenge_Icon, "mainScene_Icon_ChuZheng2");
                break;
            case PendantType.PendantType_2:
                break;
            case PendantType.PendantType_3:
                PendantObj.Find("Sprite").GetComponent<UISprite>().spriteName =
                    (this.RoleUnitData as MonsterUnit).MonsterEventData.GetProperty<string>(PID.Challenge_Icon, "mainScene_Icon_ChuZheng");
                break;
            case PendantType.PendantType_4:
                SetChatContent(ChatStr);
                break;
            case PendantType.PendantType_5:
                break;
            case PendantType.PendantType_6:
                break;
            case PendantType.PendantType_7:
                break;
            case PendantType.PendantType_8:
                // Assigning onClick replaces any earlier click handler on this object. The click
                // switches the scene into IsGVG mode and hides both the roles and this pendant.
                UIEventListener.Get(PendantObj.gameObject).onClick =
                    delegate
                    {
                        MonoSingleton<JL_MainSceneDataManage>.instance.IsGVG = true;
                        MonoSingleton<SiegeDataManage>.instance.InitSiegeData();
                        MonoSingleton<JL_MainSceneDataManage>.instance.SetRoleActive(false);
                        PendantObj.gameObject.SetActive(false);
                    };

                break;
            case PendantType.PendantType_9:
                break;
            case PendantType.PendantType_10:
                // Placed in world space at the owner's spawn X and Z with a fixed height of 1,
                // instead of following the model.
                PendantObj.position = new Vector3(RoleUnitData.OriginalPos.x, 1f, RoleUnitData.OriginalPos.z);
                break;
            case PendantType.PendantType_Max:
                break;
            case PendantType.PendantType_11:
                // The level label is config text 48739 followed by the boss level. Both values
                // come from the world boss data, not from RoleUnitData.
                PendantObj.Find("Lv").GetComponent<UILabel>().text = Config.instance.GetTextById(48739) +
                                                                     MonoSingleton <WordBoosDataManage>.instance.Boss_Lev;
                PendantObj.Find("Name").GetComponent<UILabel>().text = MonoSingleton<WordBoosDataManage>.instance.Boss_Name;
                    break;
            default:
                break;
        }
        // Runs for every type, so in a fight scene each pendant starts hidden.
        if (MonoSingleton<JL_MainSceneDataManage>.instance.isInFightScene && PendantObj != null)
        {
            PendantObj.gameObject.SetActive(false);
        }

        // Depth is assigned last, so it also covers labels and sprites filled in above.
        this.SetDepth();
    }
    public virtual void UpdateData()
    {

    }
    /// <summary>
    /// Only PendantType_4 has its Label changed, but every type gets fresh, higher depths from the
    /// shared counter.
    /// </summary>
    public void SetChatContent(string str)
    {
        if (this.Type == PendantType.PendantType_4)
        {
            PendantObj.Find("Label").GetComponent<UILabel>().text = str;
        }

        SetDepth();
    }

    /// <summary>
    /// Does nothing while PendantObj is still null, for example before a pooled object has arrived.
    /// </summary>
    public void SetActvie(bool IsActive)
    {

        if (PendantObj != null)
        {
            PendantObj.gameObject.SetActive(IsActive);
        }
    }
    /// <summary>
    /// PendantObj is not reset after the object is destroyed.
    /// </summary>
    public void DestoryObj()
    {
        if (this.PendantObj != null)
        {
            Object.Destroy(this.PendantObj.gameObject);
        }
    }
    /// <summary>
    /// Every assignment reads UIDepth, so each widget gets its own increasing depth. Example with a
    /// root UISprite and one child UILabel, counter at 100: the UIWidget lookup finds the sprite
    /// and gives 100, the UISprite check gives 101, and GetComponentsInChildren, which includes the
    /// root, gives 102. The child label then gets 103. The reset to 88 only happens at the end, so
    /// depths can pass 188 within one call.
    /// </summary>
    private void SetDepth()
    {
        var widget = PendantObj.GetComponent<UIWidget>();
        if (widget != null)
        {
            widget.depth = BasePendant.UIDepth;
        }
        var sprite = PendantObj.GetComponent<UISprite>();
        if (sprite != null)
        {
            sprite.depth = BasePendant.UIDepth;
        }
        var sprites = PendantObj.GetComponentsInChildren<UISprite>();
        foreach (var item in sprites)
        {
            item.depth = BasePendant.UIDepth;
        }
        var label = PendantObj.GetComponent<UILabel>();
        if (label != null)
        {
            label.depth = BasePendant.UIDepth;
        }
        var labels = PendantObj.GetComponentsInChildren<UILabel>();
        foreach (var item in labels)
        {
            item.depth = BasePendant.UIDepth;
        }
        if (m_UIDepth >= 188)
        {
            m_UIDepth = 88;
        }
    }
}

/// <summary>
/// Progress bar for a monster fight, showing FightTime divided by MaxValue. The base constructor
/// runs Cerat first, so the overridden SetPendantData fills Silder before MonsterData and MaxValue
/// are set; UpdateData therefore checks both for null.
/// </summary>
public class PendantSlider : BasePendant
{
    private MonsterUnit MonsterData = null;

    public float NowValue = 0;

    public float MaxValue = 0;

    private UISlider Silder = null;

    public PendantSlider()
    {

    }
    public PendantSlider(PendantType type, string resourceName, int loadType, RoleUnit data)
        : base(type, resourceName, loadType, data)
    {
        // Hard cast, so data that is not a MonsterUnit throws. MaxValue falls back to 30 when the
        // event row has no Time.
        this.MonsterData = (MonsterUnit)data;
        this.MaxValue = MonsterData.MonsterEventData.GetProperty<float>(PID.Time, 30);
        this.NowValue = 0;
    }
    public override void UpdateData()
    {
        base.UpdateData();
        if (Silder != null && MonsterData != null)
        {
            // Example: MaxValue 30 and FightTime 12 give 0.4. As MonsterUnit.Fight counts
            // FightTime down, the bar shrinks.
            Silder.value = MonsterData.FightTime / MaxValue;
        }
    }
    protected override void SetPendantData()
    {
        base.SetPendantData();
        this.Silder = PendantObj.GetComponent<UISlider>();
    }
}

/// <summary>
/// Chat bubble that hides itself three seconds after creation. m_Time starts at 3, but the
/// constructor overwrites it with the creation time.
/// </summary>
public class PendantChat : BasePendant
{
    public float m_Time = 3;

    public PendantChat()
    {
        
    }
      public PendantChat(PendantType type, string resourceName, int loadType, RoleUnit data, string chatStr)
        : base(type, resourceName, loadType, data,chatStr)
    {
        m_Time = Time.time;

    }
    public override void UpdateData()
    {
        base.UpdateData();
        // Example: a bubble created at Time.time 10 is hidden on the first call at or after 13.
        // PendantObj must already exist.
        if (PendantObj.gameObject.activeSelf && (Time.time - this.m_Time) >= 3)
        {
             PendantObj.gameObject.SetActive(false);
        }
    }
}
