/*
 * Runs a shooting mini-game. The player aims a cannon at the pointer and fires projectiles that
 * pop bubbles, which spawn in waves from three left and three right positions. Projectiles and
 * bubbles are BaseShootData objects kept in lists that never shrink, and dead entries are
 * reinitialised instead of being created again. Update moves every live object and kills those
 * that stray too far. FixedUpdate checks projectile–bubble hits, reports each hit bubble's ID to
 * the server, and spawns bubble waves on a timer. The cannon multiple, BatteryNum, sets how many
 * arrows each shot spends, with free arrows spent before paid ones.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActivityShoot : UIWin
{
    //炮台
    private UITexture Battery;

    /// <summary>
    /// 气泡
    /// </summary>
    private Transform[] BubbleShootLeft = new Transform[3];

    /// <summary>
    /// Right-hand spawn points, found as BubbleRight/ShootBubble_0 to _2, mirroring the left array.
    /// </summary>
    private Transform[] BubbleShootRight = new Transform[3];

    /// <summary>
    /// 炮台指针
    /// </summary>
    private Transform m_Bolt;

    /// <summary>
    /// 倍数
    /// </summary>
    private Transform AddMultiple;

    private Transform LessMultiple;

    /// <summary>
    /// 发射点位
    /// </summary>
    private Transform ShootPos;

    private Transform Item;

    /// <summary>
    /// 特效
    /// </summary>
    private GameObject EffictObj;

    /// <summary>
    /// 临时存放模型
    /// </summary>
    private List<GameObject> TempGameObjectList = new List<GameObject>();

    /// <summary>
    /// 气泡数据
    /// </summary>
    private List<BaseShootData> BubbleDataList = new List<BaseShootData>();

    /// <summary>
    /// 炮弹数据
    /// </summary>
    private List<BaseShootData> ButtleDataList = new List<BaseShootData>();

    /// <summary>
    /// 射击数据
    /// </summary>
    private List<BaseShootData> ShootDataList = new List<BaseShootData>();

    private int ShootMaxNum = 20;

    /// <summary>
    /// Countdown in seconds to the next bubble wave. It starts at 0.5, so the first wave comes
    /// after half a second, and is then reset to 3 after each wave.
    /// </summary>
    private float Times = 0.5f;

    protected override void OnInit()
    {
        base.OnInit();
        // The loaded effect is kept hidden as a template; FixedUpdate clones it at each hit.
        PlayMagic("ui_3078", "@", transform, T =>
        {
            EffictObj = T;
            EffictObj.gameObject.SetActive(false);
        });
        m_Bolt = transform.Find("BoxTrigger/Bolt/Icon");
        AddMultiple = transform.Find("BoxTrigger/AddMultiple");
        LessMultiple = transform.Find("BoxTrigger/LessMultiple");
        // Battery and ShootPos point at the same icon transform as m_Bolt, so aiming rotates the
        // texture that shows the current multiple.
        Battery = ((Component) transform.Find("BoxTrigger/Bolt/Icon")).GetComponent<UITexture>();
        ShootPos = transform.Find("BoxTrigger/Bolt/Icon");
        for (int i = 0; i < BubbleShootLeft.Length; i++)
        {
            BubbleShootLeft[i] = transform.Find("BubbleLeft/ShootBubble_" + i);
        }

        for (int i = 0; i < BubbleShootRight.Length; i++)
        {
            BubbleShootRight[i] = transform.Find("BubbleRight/ShootBubble_" + i);
        }

        ((Component) transform.Find("Title")).GetComponent<UILabel>().text = Config.instance.GetTextById(5194);
        UIEventListener.Get(((Component) transform.Find("CloseBtn")).gameObject).onClick = delegate
        {
            UIManager.Instance().CloseWindow(WinID.ActivityShoot);
        };
        //说明
        UIEventListener.Get(((Component) transform.Find("HelpBtn")).gameObject).onClick = delegate
        {
            UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, 5193);
        };

        //添加倍数
        UIEventListener.Get(((Component) AddMultiple).gameObject).onClick = delegate
        {
            // BatteryNum stays between 1 and 5: raising it at 5 shows popup 40073, and lowering it
            // at 1 is ignored. Every change refreshes the texture and labels through LoadBattery.
            if (MonoSingleton<ActivityDataManage>.instance.BatteryNum >= 5)
            {
                UITipManager.Instance().ShowPopupsById(40073);
                return;
            }

            MonoSingleton<ActivityDataManage>.instance.BatteryNum++;
            LoadBattery();
        };

        //减少倍数
        UIEventListener.Get(((Component) LessMultiple).gameObject).onClick = delegate
        {
            if (MonoSingleton<ActivityDataManage>.instance.BatteryNum <= 1)
            {
                return;
            }

            MonoSingleton<ActivityDataManage>.instance.BatteryNum--;
            LoadBattery();
        };
        //放弹
        UIEventListener.Get(((Component) transform.Find("BoxTrigger")).gameObject).onClick =
            delegate { ShootBattery(); };
    }


    protected override void OnClose()
    {
        // Removes the listener added in OnOpen; after the base close, the gift panel is opened
        // with argument 3.
        CSystemEventManager.RemoveEventListener(ESystemEventType.LoadBattery, LoadBattery);

        base.OnClose();
        UIManager.Instance().OpenWindow(WinID.GiftPanel, null, 3);
    }

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        CSystemEventManager.AddEventListener(ESystemEventType.LoadBattery, LoadBattery);

        LoadBattery();
    }

    private void LoadBattery()
    {
        // The cannon image is chosen by the multiple; for example, BatteryNum 3 loads
        // UIIcon/CZSJ_J3.
        Battery.mainTexture =
            (Texture) Resources.Load("UIIcon/CZSJ_J" + MonoSingleton<ActivityDataManage>.instance.BatteryNum);
        //倍数
        ((Component) transform.Find("Multiple")).GetComponent<UILabel>().text =
            string.Format(Config.instance.GetTextById(5196),
                MonoSingleton<ActivityDataManage>.instance.BatteryNum);

        // Negative arrow counts are raised to 0 in the shared data before they are displayed.
        if (MonoSingleton<ActivityDataManage>.instance.ArrowNum < 0)
        {
            MonoSingleton<ActivityDataManage>.instance.ArrowNum = 0;
        }

        if (MonoSingleton<ActivityDataManage>.instance.FreeArrowNum < 0)
        {
            MonoSingleton<ActivityDataManage>.instance.FreeArrowNum = 0;
        }

        //箭数
        ((Component) transform.Find("ArrowNum")).GetComponent<UILabel>().text =
            string.Format(Config.instance.GetTextById(5195),
                MonoSingleton<ActivityDataManage>.instance.ArrowNum);

        //免费箭数
        ((Component) transform.Find("FreeArrowNum")).GetComponent<UILabel>().text =
            string.Format(Config.instance.GetTextById(48858),
                MonoSingleton<ActivityDataManage>.instance.FreeArrowNum);
    }

    private void ShootBattery()
    {
        // The cannon turns toward the pointer on every click, even when the shot is refused.
        CannonTop();
        int num = MonoSingleton<ActivityDataManage>.instance.ArrowNum +
                  MonoSingleton<ActivityDataManage>.instance.FreeArrowNum;
        // A shot needs free plus paid arrows of at least BatteryNum; otherwise popup 40074 is
        // shown and nothing is spent.
        if (num >= MonoSingleton<ActivityDataManage>.instance.BatteryNum)
        {
            InsShoot();
            // Free arrows are spent first. With BatteryNum 3: free 4 becomes free 1; free 0 and
            // paid 5 becomes paid 2; free 1 and paid 5 reaches the last branch, where sub is 2,
            // leaving free 0 and paid 3. Since the total covers BatteryNum, paid cannot drop below
            // 0 here.
            if (MonoSingleton<ActivityDataManage>.instance.FreeArrowNum >=
                MonoSingleton<ActivityDataManage>.instance.BatteryNum)
            {
                MonoSingleton<ActivityDataManage>.instance.FreeArrowNum =
                    MonoSingleton<ActivityDataManage>.instance.FreeArrowNum -
                    MonoSingleton<ActivityDataManage>.instance.BatteryNum;
            }
            else if (MonoSingleton<ActivityDataManage>.instance.ArrowNum >=
                     MonoSingleton<ActivityDataManage>.instance.BatteryNum &&
                     MonoSingleton<ActivityDataManage>.instance.FreeArrowNum == 0)
            {
                MonoSingleton<ActivityDataManage>.instance.ArrowNum =
                    MonoSingleton<ActivityDataManage>.instance.ArrowNum -
                    MonoSingleton<ActivityDataManage>.instance.BatteryNum;
            }
            else if (
                MonoSingleton<ActivityDataManage>.instance.ArrowNum >=
                MonoSingleton<ActivityDataManage>.instance.BatteryNum &&
                MonoSingleton<ActivityDataManage>.instance.FreeArrowNum != 0 ||
                MonoSingleton<ActivityDataManage>.instance.ArrowNum <
                MonoSingleton<ActivityDataManage>.instance.BatteryNum)
            {
                int sub = MonoSingleton<ActivityDataManage>.instance.BatteryNum -
                          MonoSingleton<ActivityDataManage>.instance.FreeArrowNum;
                MonoSingleton<ActivityDataManage>.instance.FreeArrowNum = 0;
                MonoSingleton<ActivityDataManage>.instance.ArrowNum =
                    MonoSingleton<ActivityDataManage>.instance.ArrowNum - sub;
            }

            //箭数
            ((Component) transform.Find("ArrowNum")).GetComponent<UILabel>().text =
                string.Format(Config.instance.GetTextById(5195),
                    MonoSingleton<ActivityDataManage>.instance.ArrowNum);

            //免费箭数
            ((Component) transform.Find("FreeArrowNum")).GetComponent<UILabel>().text =
                string.Format(Config.instance.GetTextById(48858),
                    MonoSingleton<ActivityDataManage>.instance.FreeArrowNum);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(40074);
        }
    }

    private void Update()
    {
        // Moves every live object, projectiles and bubbles alike. Any object more than 4.5 units
        // from its InitParent is killed, which frees it for reuse.
        for (int i = 0; i < ShootDataList.Count; i++)
        {
            if (ShootDataList[i].IsDeath)
                continue;
            ShootDataList[i].Update();
            if (Vector3.Distance(ShootDataList[i].InitParent.position, ShootDataList[i].GameObjcet.position) >= 4.5f)
            {
                ShootDataList[i].Death();
            }
        }
    }

    private void FixedUpdate()
    {
        // Each live projectile is tested against every live bubble. Within 0.24 units both die, a
        // copy of the effect plays at the bubble for 1.5 seconds, and the bubble's ID is sent to
        // the server. The break lets one projectile pop at most one bubble per step.
        for (int i = 0; i < ButtleDataList.Count; i++)
        {
            if (ButtleDataList[i].IsDeath)
                continue;
            for (int j = 0; j < BubbleDataList.Count; j++)
            {
                if (BubbleDataList[j].IsDeath)
                    continue;

                if (Vector3.Distance(ButtleDataList[i].GameObjcet.position, BubbleDataList[j].GameObjcet.position) <=
                    0.24f)
                {
                    //检测碰撞
                    ButtleDataList[i].Death();
                    BubbleDataList[j].Death();
                    var eeffectObj = Instantiate(EffictObj, transform, false) as GameObject;
                    eeffectObj.gameObject.SetActive(true);
                    eeffectObj.transform.position = BubbleDataList[j].GameObjcet.position;
                    Destroy(eeffectObj, 1.5f);
                    MonoSingleton<ActivityDataManage>.Instance()
                        .ROOTSYSTEM_CS_REQ_SHOOT(BubbleDataList[j].ID);
                    break;
                }
            }
        }

        // Inside FixedUpdate, Time.deltaTime returns the fixed step. When the countdown runs out,
        // it is reset to 3 seconds and one bubble is spawned at each of the six positions.
        Times -= Time.deltaTime;
        if (Times <= 0)
        {
            Times = 3.0f;

            for (int i = 0; i < BubbleShootLeft.Length; i++)
            {
                CreatBubble(BubbleShootLeft[i]);
            }

            for (int i = 0; i < BubbleShootRight.Length; i++)
            {
                CreatBubble(BubbleShootRight[i]);
            }
        }
    }

    private void CannonTop()
    {
        // This is the screen-space direction from the cannon icon to the pointer. z is cleared
        // before normalising, so the bolt turns only within the screen plane.
        Vector3 m_mouseVec = Input.mousePosition;
        Vector3 vType2Vec = UICamera.mainCamera.WorldToScreenPoint(transform.Find("BoxTrigger/Bolt/Icon").position);
        var vDir = m_mouseVec - vType2Vec;
        vDir.z = 0;
        vDir = vDir.normalized;
        m_Bolt.up = vDir;
    }


    private void InsShoot()
    {
        //创建发射物 当抬起鼠标的时候发射
        for (int i = 0; i < ButtleDataList.Count; i++)
        {
            if (ButtleDataList[i].IsDeath)
            {
                ButtleDataList[i].Init();
                return;
            }
        }

        BaseShootData ShootData = new ShootA(0, 2.5f);
        ShootData.CerateModel(transform.Find("BoxTrigger/Bolt/Icon"));
        ButtleDataList.Add(ShootData);
        ShootDataList.Add(ShootData);
    }

    /// <summary>
    /// 创建气泡
    /// </summary>
    private void CreatBubble(Transform Pos)
    {
        // The int overload of Random.Range excludes its upper bound, so ID lies between 0 and
        // ShootList.Count - 1.
        int ID = Random.Range(0, MonoSingleton<ActivityDataManage>.instance.ShootList.Count);
        for (int i = 0; i < BubbleDataList.Count; i++)
        {
            if (BubbleDataList[i].IsDeath)
            {
                BubbleDataList[i].ID = ID;
                // If a reused bubble would repeat the previous slot's ID, it is moved up by one.
                // Past the last index it wraps to 0.
                if (i != 0 && BubbleDataList[i - 1].ID == BubbleDataList[i].ID)
                {
                    // Mathf.Max keeps the modulus at least 1 when ShootList is empty; with 4
                    // entries, for example, ID 3 becomes 0.
                    BubbleDataList[i].ID = (ID + 1) % Mathf.Max(1, MonoSingleton<ActivityDataManage>.instance.ShootList.Count);
                }

                BubbleDataList[i].Init();
                return;
            }
        }

        // Pos is used only here, for a newly created bubble; a reused bubble is reset by Init,
        // which is not given Pos.
        float speed = 0.35f;
        BaseShootData bubbleData = new BubbleData(ID, speed);
        bubbleData.CerateModel(Pos);
        BubbleDataList.Add(bubbleData);
        ShootDataList.Add(bubbleData);
    }
}
