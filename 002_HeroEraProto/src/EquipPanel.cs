/*
 * Shows a six-slot equipment panel and acts on it: a row of toggles picks one entry of
 * EquipDataManager.EquipList, and RefreshData redraws that entry and rewires the upgrade,
 * break-through, refine and attribute-change buttons to act on it. OnInit resolves the widgets
 * once. OnOpen registers five event listeners, which OnClose removes. Those listeners call
 * RefreshData, RefreshToggle or the prompt checks again when equipment data or player level
 * change. currentShowEquip carries the chosen slot between toggle clicks and those events. Click
 * handlers check costs and limits locally and send requests through EquipDataManager, and the
 * labels change only in the event handlers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EquipPanel : UIWin
{
    private enum EquipType
    {
        Helmet,   //头盔
        Weapon,   //武器
        Armor,    //战甲
        Shoes,    //鞋子
        Ring,     //戒指
        necklace, //项链
    }

    /// <summary>
    /// Number of equipment slots. It sizes m_equipToggle, and the per-slot loops index EquipList up
    /// to this count, so the list must hold at least this many entries.
    /// </summary>
    private const int EquipCount = 6;

    private Transform m_equipLayer;
    /// <summary>
    /// Slot toggles Icon_1 to Icon_6 under EquipBtnList. The array index equals the EquipList index
    /// and the argument SwitchEquip receives.
    /// </summary>
    private Transform[] m_equipToggle = new Transform[EquipCount];  //背包中的装备选项按钮

    private Transform m_equipIcon;      //装备图标
    private Transform m_upgradeBtn;     //升级按钮
    private Transform m_crackBtn;       //突破按钮
    private Transform m_equipCost;      //装备升级消耗
    private Transform m_attrAdd;       //装备属性累计
    private Transform m_attrBase;      //装备属性基础值
    private Transform m_attrDescr;     //装备属性描述
    private Transform m_crackLevel;     //装备突破等级
    /// <summary>
    /// Four break-through effect rows, Crack_1 to Crack_4. RefreshData writes one row for each
    /// entry of crackAllAttr.
    /// </summary>
    private Transform[] m_crackDesct = new Transform[4];      //装备突破属性效果
    private Transform m_equipLevel;     //装备等级显示
    /// <summary>
    /// Index into EquipList of the slot on display. Only SwitchEquip sets it, when a toggle turns
    /// on, and the data events read it so they redraw the same slot.
    /// </summary>
    private int currentShowEquip = 0;   //当前显示的装备
    private Transform m_nameSprite;

    private Transform m_closeBtn;
    private Transform m_extractBtn;     //洗练按钮
    /// <summary>
    /// Up to three refine attribute rows. Rows beyond the entry's equipMyAttr count are hidden.
    /// </summary>
    private Transform[] m_property = new Transform[3];   //精炼三条属性
    private Transform m_extractCost_1;      //第一洗练消耗
    private Transform m_extractCost_2;      //第二洗练消耗

    private GameObject[] m_particle = new GameObject[6];

    /// <summary>
    /// Hidden effect object produced by the PlayMagic callback in OnInit. Each upgrade click clones
    /// it and destroys the clone after 1.5 seconds.
    /// </summary>
    private GameObject EffictObj;

    /// <summary>
    /// Removes the same five listeners OnOpen adds, so a closed panel gets no more redraw calls.
    /// The main-plane prompt update is triggered after base.OnClose.
    /// </summary>
    protected override void OnClose()
    {
        CSystemEventManager.RemoveEventListener(ESystemEventType.Equip_Init, Equip_Init);
        CSystemEventManager.RemoveEventListener(ESystemEventType.Equip_AttrExtract, Equip_AttrExtract);
        CSystemEventManager.RemoveEventListener(ESystemEventType.Equip_AttrUpdate, Equip_AttrUpdate);
        CSystemEventManager.RemoveEventListener(ESystemEventType.Player_Level, League_Level);
        CSystemEventManager.RemoveEventListener(ESystemEventType.Particle_Fix, Particle_Fix);

        base.OnClose();

        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);

    }

    

    /// <summary>
    /// Handler for Particle_Fix: makes the equipment icon visible again.
    /// </summary>
    void Particle_Fix()
    {
        m_equipIcon.gameObject.SetActive(true);
    }

    /// <summary>
    /// One-time setup: resolves the widget paths under EquipLayer, fills the fixed texts from
    /// Config, wires the toggles and the close button, and adds a currency bar.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_equipLayer = transform.Find("EquipLayer");
        m_equipIcon = m_equipLayer.Find("Icon");
        m_nameSprite = m_equipLayer.Find("NameSprite");
        m_upgradeBtn = m_equipLayer.Find("UpgradeBtn");
        //升级文本
        m_upgradeBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5027);

        m_crackBtn = m_equipLayer.Find("CrackBtn");
        //突破文本
        m_crackBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48437);

        m_equipCost = m_equipLayer.Find("Cost");
        m_equipLevel = m_equipLayer.Find("EquipAttr/Level");
        m_attrAdd = m_equipLayer.Find("EquipAttr/Add");
        m_attrBase = m_equipLayer.Find("EquipAttr/Base");
        m_attrDescr = m_equipLayer.Find("EquipAttr/Tag");
        m_crackLevel = m_equipLayer.Find("CrackInfo/CrackLevel");
        //突破等级
        m_crackLevel.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4130);

        m_closeBtn = m_equipLayer.Find("CloseBtn");
        m_extractBtn = m_equipLayer.Find("EquipProperty/ConfirmBtn");
        m_extractBtn.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48435);
        m_extractCost_1 = m_equipLayer.Find("EquipProperty/Currency_1");
        m_extractCost_2 = m_equipLayer.Find("EquipProperty/Currency_2");
        //文字
        m_equipLayer.Find("EquipProperty/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4132);
        m_equipLayer.Find("EquipProperty/Title/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48434);

        // The callback keeps the created effect as EffictObj and hides it, so it serves only as
        // the template cloned on upgrade.
        PlayMagic("ui_3079_2", "@", m_equipIcon.Find("ParticlePanel"), (T) =>
        {
            EffictObj = T;
            EffictObj.gameObject.SetActive(false);
        }, null);

        //装备图标表
        for (int i = 0; i < m_equipToggle.Length; i++)
        {
            // Slot i maps to the object Icon_(i+1), so index 0 is Icon_1.
            m_equipToggle[i] = m_equipLayer.Find("EquipBtnList/Container/Icon_" + (i + 1));
            UIToggle toggle = m_equipToggle[i].gameObject.GetComponent<UIToggle>();
            if (toggle != null)
            {
                // Copy of i, so that each lambda keeps its own slot index instead of the loop's
                // final value.
                int index = i;
                EventDelegate.Set(toggle.onChange, () =>
                {
                    SwitchEquip(index);
                });
            }
        }

        //装备突破属性显示
        for (int i = 0; i < m_crackDesct.Length; i++)
        {
            m_crackDesct[i] = m_equipLayer.Find("CrackInfo/Crack_" + (i + 1));
            // The four rows get the same format text, filled with 3, 6, 8 and 10 in order.
            // RefreshData later writes the row's own label and recolors this child Label.
            if (i == 0)
            {
                m_crackDesct[i].Find("Label").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4131), 3);
            }
            else if (i == 1)
            {
                m_crackDesct[i].Find("Label").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4131), 6);
            }
            else if (i == 2)
            {
                m_crackDesct[i].Find("Label").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4131), 8);
            }
            else
            {
                m_crackDesct[i].Find("Label").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4131), 10);
            }
        }

        //关闭按钮
        UIEventListener.Get(m_closeBtn.gameObject).onClick = (go) =>
        {
            UIManager.Instance().CloseWindow(ID);
        };

        //精炼属性
        for (int i = 0; i < m_property.Length; i++)
        {
            m_property[i] = m_equipLayer.Find("EquipProperty/Property_" + (i + 1));
        }
        // Builds a currency bar from the shared prefab, parented with its local layout kept,
        // listing gold, diamond and mineral currency under a configured title.
        GameObject prefab = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
        List<CurrencyData> datalist = new List<CurrencyData>();
        datalist.Add(new CurrencyData(CurrencyType.Gold));
        datalist.Add(new CurrencyData(CurrencyType.Diamond));
        datalist.Add(new CurrencyData(CurrencyType.MineralCurrency));
        GameObject obj = Object.Instantiate<GameObject>(prefab);
        obj.transform.SetParent(transform, false);
        obj.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48518), datalist);





    }




    /// <summary>
    /// Registers the data listeners, sets each slot's icon and border, locks slots above the
    /// player's level, selects the first toggle, refreshes the prompts and requests all equipment
    /// data if none has arrived yet.
    /// </summary>
    protected override void OnOpen(object[] args)
    {
        CSystemEventManager.AddEventListener(ESystemEventType.Equip_Init, Equip_Init);
        CSystemEventManager.AddEventListener(ESystemEventType.Equip_AttrUpdate, Equip_AttrUpdate);
        CSystemEventManager.AddEventListener(ESystemEventType.Equip_AttrExtract, Equip_AttrExtract);
        CSystemEventManager.AddEventListener(ESystemEventType.Player_Level, League_Level);
        CSystemEventManager.AddEventListener(ESystemEventType.Particle_Fix, Particle_Fix);

        PlayMagic("ui_3079_1", "@", m_equipIcon.Find("ParticlePanel"));

        // The slot sprites come from EquipList entries 0 to 5, so EquipList must hold at least
        // EquipCount entries here.
        for (int i = 0; i < m_equipToggle.Length; i++)
        {
            m_equipToggle[i].GetComponent<UISprite>().spriteName = MonoSingleton<EquipDataManager>.instance.EquipList[i].crackSmallIcon;
            m_equipToggle[i].Find("Border").GetComponent<UISprite>().spriteName = MonoSingleton<EquipDataManager>.instance.EquipList[i].crackBattom;
        }
 
        // 装备按钮初始化
        for (int i = 0; i < MonoSingleton<EquipDataManager>.instance.EquipList.Count; i++)
        {
            int index = i;
            if (index == currentShowEquip)
            {
                m_equipIcon.Find("Panel/BG").gameObject.SetActive(true);
                m_equipIcon.Find("Panel/BG").GetComponent<UISprite>().spriteName = MonoSingleton<EquipDataManager>.instance.EquipList[index].crackIcon;
                break;
            }
        }
 
        RefreshToggle();
        base.OnOpen(args);
        // Turns the first toggle on after base.OnOpen. When its state changes, its onChange
        // handler calls SwitchEquip(0).
        m_equipToggle[0].GetComponent<UIToggle>().value = true;
        CheckEqiupPrompt();
        // Equip_Init, registered above, runs this whole method again.
        if (!MonoSingleton<EquipDataManager>.instance.IsReceiveEquipData)
        {
            MonoSingleton<EquipDataManager>.instance.EQUIP_SYSTEM_CS_REQ_ALLDATA();
        }
        // Resets the upgrade button from any grey state left by an earlier click.
        Utils.GreyObject(m_upgradeBtn, false, true, true, true);
    }

    //右测图标显示
    private void RefreshToggle()
    {
        // Shows the Lock overlay and its unlock level on each slot whose equipUnlockLevel exceeds
        // the player's level. For example, unlock level 30 with player level 25 shows the lock
        // with the configured text followed by 30. Slots past the end of EquipList are never
        // locked.
        int PlayerLv = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
        for (int i = 0; i < m_equipToggle.Length; i++)
        {
            if (i < MonoSingleton<EquipDataManager>.instance.EquipList.Count && PlayerLv < MonoSingleton<EquipDataManager>.instance.EquipList[i].equipUnlockLevel)
            {
                m_equipToggle[i].Find("Lock").gameObject.SetActive(true);
                m_equipToggle[i].Find("Lock/Level").GetComponent<UILabel>().text = Config.instance.GetTextById(4048) + MonoSingleton<EquipDataManager>.instance.EquipList[i].equipUnlockLevel;
            }
            else
            {
                m_equipToggle[i].Find("Lock").gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Redraws every part of the panel for EquipList[index] and reassigns all button handlers to
    /// that entry. When isExtract is true, it also shows each refine attribute's gain as a fading
    /// label.
    /// </summary>
    private void RefreshData(int index, bool isExtract = false)
    {

        Utils.GreyObject(m_upgradeBtn, false, true, true, true);
        for (int i = 0; i < m_equipToggle.Length; i++)
        {
            m_equipToggle[i].GetComponent<UISprite>().spriteName = MonoSingleton<EquipDataManager>.instance.EquipList[i].crackSmallIcon;
            m_equipToggle[i].Find("Border").GetComponent<UISprite>().spriteName = MonoSingleton<EquipDataManager>.instance.EquipList[i].crackBattom;
        }

        // The click handlers below capture this entry. Because onClick is assigned rather than
        // added to, each call replaces the previous handlers, so only the latest entry is acted
        // on.
        EquipEntity equip = MonoSingleton<EquipDataManager>.instance.EquipList[index];

        //未解锁装备的状态
        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level < equip.equipUnlockLevel)
        {
            m_upgradeBtn.gameObject.SetActive(false);
            m_crackBtn.gameObject.SetActive(false);
            m_equipCost.gameObject.SetActive(false);
        }
        else
        {
            // Below maxLevel, the upgrade button and its cost are shown. At maxLevel or above,
            // only the break-through button remains.
            if (equip.equipLevel < equip.maxLevel)
            {
                //装备未满级
                m_upgradeBtn.gameObject.SetActive(true);
                m_crackBtn.gameObject.SetActive(false);
                m_equipCost.gameObject.SetActive(true);
                m_equipCost.GetComponent<UILabel>().text = equip.upgradeCostNum.ToString();
            }
            else
            {
                //装备满级
                m_upgradeBtn.gameObject.SetActive(false);
                m_crackBtn.gameObject.SetActive(true);
                m_equipCost.gameObject.SetActive(false);
            }
        }

        //升级按钮
        UIEventListener.Get(m_upgradeBtn.gameObject).onClick = (go) =>
        {
            // The button is greyed before the checks run, so even a refused click locks it for the
            // one second SetUpgradeBtnGary waits.
            Utils.GreyObject(m_upgradeBtn, true, false, true, true);
            StartCoroutine(SetUpgradeBtnGary(m_upgradeBtn.gameObject));
            // The equipment level must stay below the player's level. For example, equipment level
            // 20 with player level 20 is refused with a popup.
            if (equip.equipLevel >= MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level)
            {
                UITipManager.Instance().ShowPopupsById(40100);
                return;
            }
            // Gold must be at least upgradeCostNum; an equal amount is enough.
            if (equip.upgradeCostNum > MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold)
            {
                UITipManager.Instance().ShowPopupsById(2);
                return;
            }
            // This click changes no labels; the panel is redrawn when Equip_AttrUpdate fires.
            MonoSingleton<EquipDataManager>.instance.EQUIP_SYSTEM_CS_REQUEST_UPLEV(equip.equipId);

            // Clones the hidden effect under EquipLayer/Praticle and places it at the icon's
            // particle position.
            GameObject ff = Instantiate(EffictObj, transform.Find("EquipLayer/Praticle"), false) as GameObject;
            ff.gameObject.SetActive(true);
            ff.transform.position = m_equipIcon.Find("ParticlePanel").position;
            Destroy(ff, 1.5f);
        };

        //突破按钮
        UIEventListener.Get(m_crackBtn.gameObject).onClick = (go) =>
        {
            // Below crack level 10, opens the quality window for this equipment id. At 10 or more,
            // only a tip text is shown for 3 seconds.
            if (equip.crackLevel < 10)
            {
                UIManager.Instance().OpenWindow(WinID.ImproveQualityPanel, null, equip.equipId);
            }
            else
            {
                UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3087), 3f, 0);
            }
        };

        // Fills the name sprite, the large icon, the formatted level, the crack level, and the
        // base attribute's name and value. m_attrAdd shows extraAddValue.
        m_nameSprite.GetComponent<UISprite>().spriteName = equip.equipDescr;
        m_equipIcon.Find("Panel/BG").gameObject.SetActive(true);
        m_equipIcon.Find("Panel/BG").GetComponent<UISprite>().spriteName = equip.crackIcon;
        m_equipLevel.GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4038), equip.equipLevel);
        m_crackLevel.GetComponent<UILabel>().text = equip.crackLevel.ToString();
        m_attrDescr.GetComponent<UILabel>().text = equip.baseAttrNow.name;
        m_attrBase.GetComponent<UILabel>().text = equip.baseAttrNow.value.ToString();
        m_attrAdd.GetComponent<UILabel>().text = equip.extraAddValue.ToString();
        // One row for each break-through attribute. The first crackAttrCount rows get the first
        // color and the rest get the second; for example, crackAttrCount 2 gives rows 0 and 1 the
        // first color.
        for (int i = 0; i < equip.crackAllAttr.Count; i++)
        {
            m_crackDesct[i].GetComponent<UILabel>().text = equip.crackAllAttr[i].name + " +" + equip.crackAllAttr[i].value;
            if (i < equip.crackAttrCount)
            {
                m_crackDesct[i].Find("Label").GetComponent<UILabel>().color = new Color(1f, 0.7294118f, 0f);

            }
            else
            {
                m_crackDesct[i].Find("Label").GetComponent<UILabel>().color = new Color(0.41960785f, 0.3372549f, 0.20784314f);
            }
        }

        //精炼属性
        bool greyExtractBtn = true;
        // The refine button stays grey only when every shown attribute has reached its maxValue,
        // or when no attributes are shown. Any attribute below its max clears the flag.
        for (int i = 0; i < m_property.Length; i++)
        {
            if (equip.equipMyAttr != null && i < equip.equipMyAttr.Count)
            {
                // attr is declared inside the loop, so each ChangeBtn handler keeps its own
                // attribute id.
                PropertyEntity attr = equip.equipMyAttr[i];
                string valueNow = string.Empty;
                string valueMax = string.Empty;
                string valueAdd = string.Empty;
                m_property[i].Find("Name").GetComponent<UILabel>().text = attr.name;
                m_property[i].Find("Name/Sprite").GetComponent<UISprite>().spriteName = attr.icon;
                // Fill ratio of the bar; for example, value 30 with maxValue 120 gives 0.25.
                m_property[i].Find("ProgressBar").GetComponent<UISlider>().value = (attr.value * 1f) / (attr.maxValue * 1f);
                if (attr.value < attr.maxValue)
                {
                    greyExtractBtn = false;
                }
                //文本值显示 
                if (attr.valueType == 0)
                {
                    valueNow = attr.value.ToString();
                    valueMax = "(" + attr.maxValue + ")";
                    valueAdd = "+" + attr.addValue;
                }
                else if (attr.valueType == 1)
                {
                    valueNow = (attr.value / 100f) + "%";
                    valueMax = "(" + (attr.maxValue / 100f) + "%)";
                    valueAdd = "+" + (attr.addValue / 100f) + "%";
                }
                m_property[i].Find("ProgressBar/NowLabel").GetComponent<UILabel>().text = valueNow;
                m_property[i].Find("ProgressBar/MaxLabel").GetComponent<UILabel>().text = valueMax;
                GameObject valuePoint = m_property[i].Find("Value").gameObject;
                // After a refine, the gain appears at full alpha and fades to 0 over 1.5 seconds
                // with ease-in. Otherwise the label is hidden.
                if (isExtract)
                {
                    valuePoint.SetActive(true);
                    valuePoint.GetComponent<UILabel>().text = valueAdd;
                    valuePoint.GetComponent<UILabel>().alpha = 1.0f;
                    TweenAlpha.Begin(valuePoint, 1.5f, 0f).method = UITweener.Method.EaseIn;
                }
                else
                {
                    valuePoint.SetActive(false);
                }
                UIEventListener.Get(m_property[i].Find("ChangeBtn").gameObject).onClick = (go) =>
                {
                    UIManager.Instance().OpenWindow(WinID.RandomAbilityPanel, null, equip.equipId, attr.id);
                };
                m_property[i].gameObject.SetActive(true);
            }
            else
            {
                m_property[i].gameObject.SetActive(false);
            }
        }

        //精炼花费
        CurrencyEntity betimesCost;
        // The mineral cost always comes from GetBuyPrice key 223 at the current extractTimes.
        // After five refines, the second cost switches from gold (key 222) to diamond (key 224),
        // counted from zero; for example, extractTimes 7 prices the diamond cost at step 2.
        CurrencyEntity mineralCost = new CurrencyEntity(CurrencyType.MineralCurrency);
        if (equip.extractTimes >= 5)
        {
            betimesCost = new CurrencyEntity(CurrencyType.Diamond);
            mineralCost.Count = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(223, equip.extractTimes);
            betimesCost.Count = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(224, equip.extractTimes - 5);
        }
        else
        {
            betimesCost = new CurrencyEntity(CurrencyType.Gold);
            mineralCost.Count = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(223, equip.extractTimes);
            betimesCost.Count = MonoSingleton<ShopUIManage>.instance.GetBuyPrice(222, equip.extractTimes);
        }
        // Label 1 shows the mineral count. Label 2 shows the count and icon of whichever of gold
        // or diamond was chosen above.
        m_extractCost_1.GetComponent<UILabel>().text = mineralCost.Count.ToString();
        m_extractCost_2.GetComponent<UILabel>().text = betimesCost.Count.ToString();
        m_extractCost_2.Find("Sprite").GetComponent<UISprite>().spriteName = betimesCost.Icon;
        UIEventListener.Get(m_extractBtn.gameObject).onClick = (go) =>
        {
            // The gold or diamond check runs first, and because && short-circuits, the mineral
            // check runs only if it passes. Both must pass before the refine request is sent.
            if (Utils.CheckCostCondition(betimesCost, true) && Utils.CheckCostCondition(mineralCost, true))
            {
                //满足花费 有空位
                MonoSingleton<EquipDataManager>.instance.EQUIP_SYSTEM_CS_REQUEST_LEACH(equip.equipId);
            }
        };
        //按钮文字随按钮状态变化
        Utils.GreyObject(m_extractBtn, greyExtractBtn, !greyExtractBtn, true, false);
        // The label's grey state follows the button's.
        m_extractBtn.Find("Label").GetComponent<UILabel>().Gray = greyExtractBtn;
    }

    //亮灰
    private IEnumerator SetUpgradeBtnGary(GameObject obj)
    {
        // Waits one second, then restores the button that the upgrade click greyed.
        yield return new WaitForSeconds(1.0f);
        Utils.GreyObject(obj.transform, false, true, true, true);
    }

    //给每个类型装备切换，不同的参数
    private void SwitchEquip(int index)
    {
        // onChange fires on the toggle being turned off as well as the one being turned on. Only
        // the one now on updates currentShowEquip and redraws.
        if (UIToggle.current.value)
        {
            currentShowEquip = index;
            RefreshData(index);
        }
    }

    private void ShowQualityLayer()
    {
    }

    /// <summary>
    /// A level change can unlock slots and change prompts, but the selected entry's panel is not
    /// redrawn here.
    /// </summary>
    private void League_Level()
    {
        RefreshToggle();
        CheckEqiupPrompt();
    }

    /// <summary>
    /// Redraws the selected slot from the updated data.
    /// </summary>
    private void Equip_AttrUpdate()
    {
        RefreshData(currentShowEquip);
        CheckEqiupPrompt();
    }

    /// <summary>
    /// Shows a popup, then redraws with isExtract set so the gained values fade in.
    /// </summary>
    private void Equip_AttrExtract()
    {
        UITipManager.Instance().ShowPopupsById(3086);

        RefreshData(currentShowEquip, true);
        CheckEqiupPrompt();
    }

    /// <summary>
    /// Runs all of OnOpen again.
    /// </summary>
    private void Equip_Init()
    {
        OnOpen(null);
    }

    /// <summary>
    /// Slot 0 shows its Prompt marker when PromptManager reports either a possible level-up or a
    /// possible break-through. The five methods below do the same for slots 1 to 5, each with its
    /// own checks.
    /// </summary>
    private void CheckEqiupPrompt1()
    {
        int indexIcon = 0;
        if (m_equipToggle.Length > indexIcon)
        {
            if (MonoSingleton<PromptManager>.Instance().CheckEquipe0LevelUp())
            {
                m_equipToggle[indexIcon].Find("Prompt").gameObject.SetActive(true);
            }
            else if (MonoSingleton<PromptManager>.Instance().CheckEquipe0Crack())
            {
                m_equipToggle[indexIcon].Find("Prompt").gameObject.SetActive(true);
            }
            else
            {
                m_equipToggle[indexIcon].Find("Prompt").gameObject.SetActive(false);
            }
        }
    }
    private void CheckEqiupPrompt2()
    {
        int indexIcon = 1;
        if (m_equipToggle.Length > indexIcon)
        {
            if (MonoSingleton<PromptManager>.Instance().CheckEquipe1LevelUp())
            {
                m_equipToggle[indexIcon].Find("Prompt").gameObject.SetActive(true);
            }
            else if (MonoSingleton<PromptManager>.Instance().CheckEquipe1Crack())
            {
                m_equipToggle[indexIcon].Find("Prompt").gameObject.SetActive(true);
            }
            else
            {
                m_equipToggle[indexIcon].Find("Prompt").gameObject.SetActive(false);
            }
        }
    }
    private void CheckEqiupPrompt3()
    {
        int indexIcon = 2;
        if (m_equipToggle.Length > indexIcon)
        {
            if (MonoSingleton<PromptManager>.Instance().CheckEquipe2LevelUp())
            {
                m_equipToggle[indexIcon].Find("Prompt").gameObject.SetActive(true);
            }
            else if (MonoSingleton<PromptManager>.Instance().CheckEquipe2Crack())
            {
                m_equipToggle[indexIcon].Find("Prompt").gameObject.SetActive(true);
            }
            else
            {
                m_equipToggle[indexIcon].Find("Prompt").gameObject.SetActive(false);
            }
        }
    }
    private void CheckEqiupPrompt4()
    {
        int indexIcon = 3;
        if (m_equipToggle.Length > indexIcon)
        {
            if (MonoSingleton<PromptManager>.Instance().CheckEquipe3LevelUp())
            {
                m_equipToggle[indexIcon].Find("Prompt").gameObject.SetActive(true);
            }
            else if (MonoSingleton<PromptManager>.Instance().CheckEquipe3Crack())
            {
                m_equipToggle[indexIcon].Find("Prompt").gameObject.SetActive(true);
            }
            else
            {
                m_equipToggle[indexIcon].Find("Prompt").gameObject.SetActive(false);
            }
        }
    }
    private void CheckEqiupPrompt5()
    {
        int indexIcon = 4;
        if (m_equipToggle.Length > indexIcon)
        {
            if (MonoSingleton<PromptManager>.Instance().CheckEquipe4LevelUp())
            {
                m_equipToggle[indexIcon].Find("Prompt").gameObject.SetActive(true);
            }
            else if (MonoSingleton<PromptManager>.Instance().CheckEquipe4Crack())
            {
                m_equipToggle[indexIcon].Find("Prompt").gameObject.SetActive(true);
            }
            else
            {
                m_equipToggle[indexIcon].Find("Prompt").gameObject.SetActive(false);
            }
        }
    }
    private void CheckEqiupPrompt6()
    {
        int indexIcon = 5;
        if (m_equipToggle.Length > indexIcon)
        {
            if (MonoSingleton<PromptManager>.Instance().CheckEquipe5LevelUp())
            {
                m_equipToggle[indexIcon].Find("Prompt").gameObject.SetActive(true);
            }
            else if (MonoSingleton<PromptManager>.Instance().CheckEquipe5Crack())
            {
                m_equipToggle[indexIcon].Find("Prompt").gameObject.SetActive(true);
            }
            else
            {
                m_equipToggle[indexIcon].Find("Prompt").gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Updates all six slot markers in order. It is called on open and after each data or level
    /// event.
    /// </summary>
    private void CheckEqiupPrompt()
    {
        CheckEqiupPrompt1();
        CheckEqiupPrompt2();
        CheckEqiupPrompt3();
        CheckEqiupPrompt4();
        CheckEqiupPrompt5();
        CheckEqiupPrompt6();
    }
}
