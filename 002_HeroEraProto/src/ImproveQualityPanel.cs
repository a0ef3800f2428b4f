/********************************************************
 * 描述：装备强化面板
 * 时间：2017年6月7日16:36:00
 * ******************************************************/
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the costs and the before and after attributes of one equipment item, found by the id
/// passed to OnOpen, and sends the upgrade request once the confirm button's material, gold and
/// mineral checks pass.
/// </summary>
public class ImproveQualityPanel : UIWin
{

    /// <summary>
    /// 取消
    /// </summary>
    private Transform m_cancelBtn;
    /// <summary>
    /// 确定
    /// </summary>
    private Transform m_confirmBtn;
    /// <summary>
    /// 消耗的矿石
    /// </summary>
    private Transform m_costMineral;
    /// <summary>
    /// 消耗的金钱
    /// </summary>
    private Transform m_costGold;
    /// <summary>
    /// 装备新增加属性
    /// </summary>
    private Transform m_equipAttrAdd;
    /// <summary>
    /// 装备下一级属性
    /// </summary>
    private Transform m_equipAttrNext;
    /// <summary>
    /// 装备当前属性
    /// </summary>
    private Transform m_equipAttrNow;
    /// <summary>
    /// 装备下一级的图片
    /// </summary>
    private Transform m_equipIconNext;
    /// <summary>
    /// 装备当前的图片
    /// </summary>
    private Transform m_equipIconNow;
    /// <summary>
    /// 装备id
    /// </summary>
    private int m_equipId = 0;
    /// <summary>
    /// 装备名字
    /// </summary>
    private Transform m_equipName;

    /// <summary>
    /// 消耗物品
    /// </summary>
    private Transform[] m_consumable = new Transform[4];
    /// <summary>
    /// Template effect object, set by the PlayMagic callback in OnInit and kept inactive; the
    /// confirm handler clones it, so it must have been set before the first confirm click.
    /// </summary>
    private GameObject EffictObj;
    /// <summary>
    /// 保存特效游戏物体的列表
    /// </summary>
    private List<GameObject> EffictObjList = new List<GameObject>();
    #region Private Functions

    #endregion
    #region Override Functions
    /// <summary>
    /// Removes the Equip_Crack listener that every successful OnOpen adds, so reopening the panel
    /// does not register the handler twice, then fires Particle_Fix and deactivates every object
    /// held in EffictObjList.
    /// </summary>
    protected override void OnClose()
    {
        // 移除事件
        CSystemEventManager.RemoveEventListener(ESystemEventType.Equip_Crack, Equip_Crack);

        CSystemEventManager.Trigger(ESystemEventType.Particle_Fix);

        base.OnClose();
        for (int i = 0; i < EffictObjList.Count; i++)
        {
            EffictObjList[i].gameObject.SetActive(false);
        }



    }
    /// <summary>
    /// Children are found by fixed hierarchy paths; if a node under Panel/Layer is renamed, Find
    /// returns null and the GetComponent calls on it throw.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        this.m_cancelBtn = base.transform.Find("Panel/Layer/CloseBtn");//关闭x
        this.m_confirmBtn = base.transform.Find("Panel/Layer/ConfirmBtn");//强化
        this.m_confirmBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48437);//"强化"
        //矿石
        this.m_costMineral = base.transform.Find("Panel/Layer/CostMineral");
        //金钱
        this.m_costGold = base.transform.Find("Panel/Layer/CostGold");
        //主属性加成
        this.m_equipAttrAdd = base.transform.Find("Panel/Layer/AttrAdd");
        //下一级名与属性
        this.m_equipAttrNext = base.transform.Find("Panel/Layer/AttrNext");
        //当前级名与属性                                                                            
        this.m_equipAttrNow = base.transform.Find("Panel/Layer/AttrNow");
        //下一级装备图片
        this.m_equipIconNext = base.transform.Find("Panel/Layer/EquipNext");
        //当前级装备图片                                                                             
        this.m_equipIconNow = base.transform.Find("Panel/Layer/EquipNow");
        //装备名字
        this.m_equipName = base.transform.Find("Panel/Layer/Name");
        //标题
        this.transform.Find("Panel/Layer/Title/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48438);//"装备强化"
                                                                                                                        //新属性栏上的标题
        this.transform.Find("Panel/Layer/Title_1/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48923);
                                                                                                                           //消耗材料栏上的提示
        this.transform.Find("Panel/Layer/Tag").GetComponent<UILabel>().text = Config.instance.GetTextById(5168);//"消耗材料
                                                                                                                //强化消耗物品
        for (int i = 0; i < m_consumable.Length; i++)
        {
            // Slots are named Item_1 to Item_4 (one-based) while the array is zero-based; the
            // array length of 4 sets how many slots are looked up.
            this.m_consumable[i] = base.transform.Find("Panel/Layer/Consume/Item_" + (i + 1));
        }
        // Loads the effect once and hides it as a template; each confirm plays a fresh clone
        // instead of this instance.
        PlayMagic("ui_3079_3", "@", transform.Find("ParticlePanel"), (obj) => { EffictObj = obj; obj.gameObject.SetActive(false); });


        //点击X按钮关闭界面的事件ImproveQualityPanel
        UIEventListener.Get(this.m_cancelBtn.gameObject).onClick = (GameObject go) =>
        {
            // Equip_AttrUpdate is fired after the window is closed, so its listeners are notified
            // even when no upgrade was sent.
            UIManager.Instance().CloseWindow(this.ID);
            CSystemEventManager.Trigger(ESystemEventType.Equip_AttrUpdate);
        };

    }

    /// <summary>
    /// Needs exactly one argument, the equipment id as a boxed int; any other count, or an id not
    /// in EquipDataManager.EquipList, logs and closes the window without calling base.OnOpen.
    /// </summary>
    protected override void OnOpen(params object[] args)
    {
        if (args.Length == 1)
        {
            m_equipId = (int)args[0];      //打开界面的参数
            int index = MonoSingleton<EquipDataManager>.instance.EquipList.FindIndex(x => x.equipId == this.m_equipId);
            if (index >= 0)
            {
                // equipData is captured by the confirm closure below, which reads crackGold and
                // crackMineral from it when clicked.
                EquipEntity equipData = MonoSingleton<EquipDataManager>.instance.EquipList[index];
                //设置金钱
                this.m_costMineral.GetComponent<UILabel>().text = equipData.crackMineral.ToString();
                this.m_costGold.GetComponent<UILabel>().text = equipData.crackGold.ToString();
                //当前属性
                this.m_equipAttrNow.GetComponent<UILabel>().text =
                    Config.instance.GetTextById(5170)
                    + equipData.crackLevel + "  "
                     + equipData.baseAttrNow.name + "   +"
                    + equipData.baseAttrNow.value;
                //下一级属性
                this.m_equipAttrNext.GetComponent<UILabel>().text =
                      Config.instance.GetTextById(5170)
                    + (equipData.crackLevel + 1) + "  "
                     + equipData.baseAttrNext.name + "   +"
                    + equipData.baseAttrNext.value;
                //装备名字
                this.m_equipName.GetComponent<UILabel>().text = equipData.equipName;
                //新属性
                string newAttrStr = string.Empty;
                // With no crackAttr the add label gets an empty string. Example: at crackLevel 3
                // the text is text 5169, then 4, then the attribute name and value inside NGUI
                // colour tags that each [-] closes.
                if (equipData.crackAttr != null)
                {
                    newAttrStr += Config.instance.GetTextById(5169)
                                + (equipData.crackLevel + 1) + "[-]  "
                                + "[ffba00]" + equipData.crackAttr.name + "  +"
                                + equipData.crackAttr.value + "[-]";
                }
                //新属性显示文本
                this.m_equipAttrAdd.GetComponent<UILabel>().text = newAttrStr;
                //所需物品
                List<System.Func<bool>> confirmCallback = new List<System.Func<bool>>();
                //消耗物品
                for (int i = 0; i < m_consumable.Length; i++)
                {
                    // At most four consumables are shown; entries past index 3 get no slot and no
                    // check. With two entries, slots 0 and 1 are filled and slots 2 and 3 are
                    // hidden.
                    if (i < equipData.crackConsumable.Count)
                    {
                        // Copied into locals so the click and check closures capture this slot's
                        // id and count; capturing the shared loop variable i would give every
                        // closure its final value.
                        int TargetID = equipData.crackConsumable[i].Id;
                        int targetNum = equipData.crackConsumable[i].Count;
                        m_consumable[i].gameObject.SetActive(true);
                        m_consumable[i].GetComponent<UISprite>().spriteName = equipData.crackConsumable[i].Icon;//赋予图片
                        // The bag count is read once, at open. If the bag holds 3 and 5 are
                        // needed, the label reads 3/5 in red; with 5 or more it is white.
                        int curNum = MonoSingleton<BagDataManager>.instance.GetPropNum(TargetID);        //获取物品的数量                  
                        //边框
                        m_consumable[i].Find("Sprite").GetComponent<UISprite>().spriteName = equipData.crackConsumable[i].Border;
                        //设置数量,判断数量是否足够
                        if (targetNum <= curNum)
                        {
                            m_consumable[i].Find("Label").GetComponent<UILabel>().color = Color.white;
                        }
                        else
                        {
                            m_consumable[i].Find("Label").GetComponent<UILabel>().color = Color.red;
                        }
                        //设置数量,判断数量是否足够
                        m_consumable[i].Find("Label").GetComponent<UILabel>().text = curNum + "/" + targetNum;

                        // Hides this panel without closing it and opens the Detail window for this
                        // item and its required count.
                        UIEventListener.Get(m_consumable[i].gameObject).onClick = (go) =>
                        {
                            this.gameObject.SetActive(false);
                            UIManager.Instance().OpenWindow(WinID.Detail, null, TargetID, new ItemEntity(TargetID), targetNum);
                        };
                        // The bag is checked again at confirm time, so changes made after opening
                        // count there even though the label is not redrawn.
                        confirmCallback.Add(() => Utils.CheckGoodsEnough(TargetID, targetNum));
                    }
                    else
                    {
                        m_consumable[i].gameObject.SetActive(false);
                    }
                }
                //确定按钮
                UIEventListener.Get(m_confirmBtn.gameObject).onClick = (go) =>
                 {

                     // Checking stops at the first material that is short: the handler returns or
                     // skips the cost checks, so neither gold nor mineral is checked and no
                     // request is sent.
                     bool isAllEnough = true;
                     for (int i = 0; i < confirmCallback.Count; i++)
                     {
                         if (isAllEnough)
                             isAllEnough = isAllEnough && confirmCallback[i]();
                         else
                             return;
                     }
                     // Gold is checked before mineral and && short-circuits, so mineral is only
                     // checked once gold passes.
                     if (isAllEnough && Utils.CheckCostCondition(CurrencyType.Gold, equipData.crackGold, true)
                     && Utils.CheckCostCondition(CurrencyType.MineralCurrency, equipData.crackMineral, true))//异步获得资源状态
                     {
                         //发送强化协议       
                         MonoSingleton<EquipDataManager>.instance.EQUIP_SYSTEM_CS_REQUEST_BREAK(m_equipId);
                         // The clone is parented under ParticlePanel, moved to the panel's
                         // position and destroyed after one second; it plays as soon as the
                         // request is sent, before any reply.
                         GameObject MyParticle = (GameObject)Instantiate(EffictObj, transform.Find("ParticlePanel"), false);
                         MyParticle.gameObject.SetActive(true);
                         MyParticle.transform.position = transform.position;

                         Destroy(MyParticle, 1f);
                     }

                 };
                // 添加事件
                CSystemEventManager.AddEventListener(ESystemEventType.Equip_Crack, Equip_Crack);
                //装备图片
                m_equipIconNext.Find("Sprite").GetComponent<UISprite>().spriteName = equipData.nextIcon; ;
                m_equipIconNow.Find("Sprite").GetComponent<UISprite>().spriteName = equipData.crackIcon;
                base.OnOpen(args);
            }
            else
            {
                Logger.Log("没有传入正确的数据");
                UIManager.Instance().CloseWindow(this.ID);

            }
        }
        else
        {
            Logger.Log("没有传入正确的数据");
            UIManager.Instance().CloseWindow(this.ID);

        }
    }
    #endregion
    //装备强化成功时执行回调
    private void Equip_Crack()
    {

        // Unity's Invoke calls AAA by name one second later, leaving time for the effect; renaming
        // AAA without changing this string stops the delayed close.
        Invoke("AAA", 1);
        // Fires right away, before the delayed close runs.
        CSystemEventManager.Trigger(ESystemEventType.Equip_AttrUpdate);
    }

    /// <summary>
    /// 延迟关掉关掉,等特效放完
    /// </summary>
    private void AAA()
    {
        UIManager.Instance().CloseWindow(this.ID);
    }
}
