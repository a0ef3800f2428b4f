/*
 * A window that lists soldiers for one arms type, shows the selected soldier's stats, skills and
 * upgrade cost, and lets the player request level-ups or browse the evolution chain. OnInit finds
 * the fixed child transforms, sets label texts and binds the tab, close and help buttons. OnOpen
 * then selects the arms and function tabs from its arguments and calls SetDefault, which loads the
 * matching list, selects its first entry and sizes the wrap content; the wrap content then calls
 * back to fill each row. Selection is kept both in NowSelectSoldierID and in the IsSelect flag of
 * the shared BaseSoldier objects held by ShiBingDataManage, so every change clears the old flag
 * before setting the new one. While the window is open, the JL_UpdateShiBingPanal event reloads
 * the list, rows, info panel, evolution panel and tab prompts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JL_SoldierControl : UIWin
{
    /// <summary>
    /// Looked up when the instance is constructed, so Config.instance must already be available
    /// then; the text is placed before the level number in row labels and in the role name.
    /// </summary>
    private string LEVE_MARK = Config.instance.GetTextById(4048);
    private Transform LvUpBtn_One;
    private Transform LvUpBtn_Five;
    private Transform EvoluationBtn;
    /// <summary>
    /// Index 0, 1 and 2 hold the TabInfantry, TabShooter and TabRider toggles; OnOpen maps an arms
    /// value n to ArmsBtn[n - 1].
    /// </summary>
    private Transform[] ArmsBtn = new Transform[3];
    /// <summary>
    /// The index of each tab equals the FunctionSoldierType value cast from it in OnOpen, and
    /// FunctionChange relies on the same order for the ModelInfo children.
    /// </summary>
    private Transform[] FunctionBtn = new Transform[3];
    private FunctionSoldierType NowButtonType;
    private ArmsType NowArmsType = ArmsType.Arms_B;
    private int FoodShowRowNum = 2;
    private Transform LvUpInfo;
    private Transform EvoluationInfo;
    private Transform TrianingInfo;
    private Transform ModelInfo;
    private Transform GeneralInfo;
    private Transform GeneralInfo_Food;
    private ValvaniaWrapContent WrapContent_Soldier;
    private ValvaniaWrapContent WrapContent_Food;
    /// <summary>
    /// Replaced by SetDefault and UpdatePanal with the manager's list for the current arms type;
    /// its positions are the realIndex values the wrap content passes to OnInitializeItem_Soldier.
    /// </summary>
    private List<BaseSoldier> ShowSoldierDataList = new List<BaseSoldier>();
    /// <summary>
    /// Key into ShiBingData for the soldier shown in the info panel; SetDefault sets it to 0 when
    /// the list is empty, which makes the TryGetValue lookups below find nothing.
    /// </summary>
    private int NowSelectSoldierID;
    /// <summary>
    /// Evolution entries for the current arms type; entry i is drawn into the ScrollView child
    /// named i.
    /// </summary>
    private List<SoldierEvolutionData> TempList = new List<SoldierEvolutionData>();
    public Transform SkillTips;

    /// <summary>
    /// Shows or hides the marker on the TabLevelUp tab according to PromptManager; it is public, so
    /// other code can refresh the marker as well as OnOpen and UpdatePanal.
    /// </summary>
    public void LevelUpPrompt()
    {
        if (MonoSingleton<PromptManager>.Instance().CheckShiBingLevelUp())
        {
            this.FunctionBtn[0].Find("Prompt").gameObject.SetActive(true);
        }
        else
        {
            this.FunctionBtn[0].Find("Prompt").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Undoes what OnOpen set up: it removes the listener added there and clears the selected
    /// soldier's IsSelect flag, which lives in the shared soldier data and would otherwise stay set
    /// after the window closes.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateShiBingPanal, new CSystemEventManager.EventCallBack<object>(this.UpdatePanal));
        BaseSoldier soldier = null;
        if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(this.NowSelectSoldierID, out soldier))
        {
            soldier.IsSelect = false;
        }
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }

    /// <summary>
    /// Same as LevelUpPrompt, but for the TabEvo tab and the evolution check.
    /// </summary>
    private void EvoPrompt()
    {
        if (MonoSingleton<PromptManager>.Instance().CheckShiBingEvo())
        {
            this.FunctionBtn[1].Find("Prompt").gameObject.SetActive(true);
        }
        else
        {
            this.FunctionBtn[1].Find("Prompt").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// ModelInfo child i is active only when i equals the numeric value of ButtonType. For example,
    /// a type with value 2 shows child 2 and hides the others. An empty soldier list hides every
    /// panel, so the children must stay in enum order.
    /// </summary>
    private void FunctionChange(FunctionSoldierType ButtonType)
    {
        for (int i = 0; i < this.ModelInfo.childCount; i++)
        {
            if (this.ShowSoldierDataList.Count > 0)
            {
                this.ModelInfo.GetChild(i).gameObject.SetActive(ButtonType == ((FunctionSoldierType) i));
            }
            else
            {
                this.ModelInfo.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Every other method uses the transforms and arrays assigned here, so this must run before
    /// OnOpen. Lookups use fixed hierarchy paths and throw if the prefab is changed.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(base.transform.Find("MainContainer/BtnClose").gameObject).onClick = delegate (GameObject obj) {
            UIManager.Instance().CloseWindow(this.ID, null);
        };
        UIEventListener.Get(base.transform.Find("MainContainer/BtnHelp").gameObject).onClick = delegate (GameObject obj) {
            UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, new object[] { 38417 });
        };
        this.ModelInfo = base.transform.Find("MainContainer/BoxRight/RolePanel/Control");
        this.LvUpInfo = this.ModelInfo.Find("LevelUp");
        this.LvUpInfo.Find("SkillPanel/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48499);
        this.LvUpInfo.Find("LeveUpPanel/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48422);
        this.LvUpBtn_One = this.LvUpInfo.Find("LeveUpPanel/Btn1");
        this.LvUpBtn_One.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48419);
        this.LvUpBtn_Five = this.LvUpInfo.Find("LeveUpPanel/Btn2");
        this.LvUpBtn_Five.Find("BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48421);
        this.EvoluationInfo = this.ModelInfo.Find("Evoluation");
        this.TrianingInfo = this.ModelInfo.Find("Trianing");
        // This local hides the component's transform property, which is why the window root is
        // reached through base.transform; it is reused below for the TabTop container.
        Transform transform = base.transform.Find("MainContainer/BoxLeft");
        transform.Find("BtnGoToFormation/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(4128);
        UIEventListener.Get(transform.Find("BtnGoToFormation").gameObject).onClick = delegate (GameObject obj) {
            UIManager.Instance().OpenWindow(WinID.JL_Formation, null, new object[0]);
        };
        this.WrapContent_Soldier = transform.Find("RoleScrollView/SoldierList").GetComponent<ValvaniaWrapContent>();
        // The wrap content recycles row objects and calls this delegate with the data index each
        // row should show.
        this.WrapContent_Soldier.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(this.OnInitializeItem_Soldier);
        this.ArmsBtn[0] = transform.Find("TabLeft/TabInfantry");
        this.ArmsBtn[0].Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48416);
        this.ArmsBtn[1] = transform.Find("TabLeft/TabShooter");
        this.ArmsBtn[1].Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48417);
        this.ArmsBtn[2] = transform.Find("TabLeft/TabRider");
        this.ArmsBtn[2].Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48418);
        // Each arms tab sets the type and calls SetDefault, which drops the current selection and
        // selects the first soldier of the new list.
        UIEventListener.Get(this.ArmsBtn[0].gameObject).onClick = delegate (GameObject obj) {
            this.NowArmsType = ArmsType.Arms_B;
            this.SetDefault();
        };
        UIEventListener.Get(this.ArmsBtn[1].gameObject).onClick = delegate (GameObject obj) {
            this.NowArmsType = ArmsType.Arms_G;
            this.SetDefault();
        };
        UIEventListener.Get(this.ArmsBtn[2].gameObject).onClick = delegate (GameObject obj) {
            this.NowArmsType = ArmsType.Arms_Q;
            this.SetDefault();
        };
        transform = base.transform.Find("MainContainer/BoxRight/TabTop");
        this.FunctionBtn[0] = transform.Find("TabLevelUp");
        this.FunctionBtn[0].Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48419);
        this.FunctionBtn[1] = transform.Find("TabEvo");
        this.FunctionBtn[1].Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48420);
        this.FunctionBtn[2] = transform.Find("TabTrianing");
        // The grid is refreshed because CheckPrompt shows row markers only on this tab, so
        // switching tabs changes which rows carry a marker.
        UIEventListener.Get(this.FunctionBtn[0].gameObject).onClick = delegate (GameObject obj) {
            this.NowButtonType = FunctionSoldierType.ShengJi;
            this.FunctionChange(this.NowButtonType);
            this.WrapContent_Soldier.RefreshChildData(false);
        };
        // The evolution panel is rebuilt first so its highlight matches the current
        // NowSelectSoldierID before the rows are refreshed.
        UIEventListener.Get(this.FunctionBtn[1].gameObject).onClick = delegate (GameObject obj) {
            this.NowButtonType = FunctionSoldierType.JinHua;
            this.FunctionChange(this.NowButtonType);
            this.SoldierEvolutionChange();
            this.WrapContent_Soldier.RefreshChildData(false);
        };
        // This tab only swaps the visible panel; the rows and evolution panel are left as they
        // are.
        UIEventListener.Get(this.FunctionBtn[2].gameObject).onClick = delegate (GameObject obj) {
            this.NowButtonType = FunctionSoldierType.XunLian;
            this.FunctionChange(this.NowButtonType);
        };
        // This must follow the ModelInfo assignment above, because the tips are found under it.
        this.ShowAttributeTips();
        GameObject original = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
        List<CurrencyData> datas = new List<CurrencyData>();
        datas.Add(new CurrencyData(CurrencyType.Gold));
        datas.Add(new CurrencyData(CurrencyType.Diamond));
        datas.Add(new CurrencyData(CurrencyType.SoilderExp));
        // The currency bar is created as a child of the window; SetParent with false keeps the
        // prefab's local position and scale instead of its world placement.
        GameObject currency = UnityEngine.Object.Instantiate<GameObject>(original);
        currency.transform.SetParent(base.transform, false);
        currency.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48414), datas, null);
    }

    /// <summary>
    /// args[0] must be a boxed int arms value from 1 to 3 and args[1] a boxed int function value
    /// from 0 to 2; a missing element, another boxed type or an out-of-range index throws.
    /// </summary>
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        int num = (int) args[0];
        this.ArmsBtn[num - 1].GetComponent<UIToggle>().value = true;
        this.NowArmsType = (ArmsType) num;
        // SetDefault still runs with the previous NowButtonType; the FunctionChange and
        // SoldierEvolutionChange calls below then apply the tab from args[1].
        this.SetDefault();
        num = (int) args[1];
        this.NowButtonType = (FunctionSoldierType) num;
        this.FunctionBtn[num].GetComponent<UIToggle>().value = true;
        this.FunctionChange(this.NowButtonType);
        this.SoldierEvolutionChange();
        // Puts both level-up buttons back in their normal state, the same state the one-second
        // coroutines restore. This covers a coroutine that never finished, for example if the
        // window object was deactivated within that second, which makes Unity stop it.
        Utils.GreyObject(this.LvUpBtn_One, false, true, true, true);
        Utils.GreyObject(this.LvUpBtn_Five, false, true, true, true);
        this.LevelUpPrompt();
        this.EvoPrompt();
        // It is added on each open and removed in OnClose; the two calls must stay paired or
        // UpdatePanal runs more than once per event.
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateShiBingPanal, new CSystemEventManager.EventCallBack<object>(this.UpdatePanal));
    }

    /// <summary>
    /// Recycled rows whose realIndex falls outside the list are left as they were; wrapIndex is not
    /// used.
    /// </summary>
    private void OnInitializeItem_Soldier(GameObject go, int wrapIndex, int realIndex)
    {
        if ((realIndex >= 0) && (realIndex < this.ShowSoldierDataList.Count))
        {
            this.SetSoldierGridData(go.transform, this.ShowSoldierDataList[realIndex]);
        }
    }

    /// <summary>
    /// The optional Yes and No children show opposite states, and the frame and its required Bottom
    /// child turn white when IsShow is true and black when it is false.
    /// </summary>
    private void SetlineChange(Transform Tsf, bool IsShow)
    {
        Transform transform = Tsf.Find("Yes");
        if (transform != null)
        {
            transform.gameObject.SetActive(IsShow);
        }
        transform = Tsf.Find("No");
        if (transform != null)
        {
            transform.gameObject.SetActive(!IsShow);
        }
        Tsf.GetComponent<UISprite>().color = !IsShow ? new Color(0f, 0f, 0f) : new Color(1f, 1f, 1f);
        Tsf.Find("Bottom").GetComponent<UISprite>().color = !IsShow ? new Color(0f, 0f, 0f) : new Color(1f, 1f, 1f);
    }

    /// <summary>
    /// Row objects are recycled, so every child state is set on each call, and onClick is replaced
    /// rather than added to, which drops the closure from the row's previous soldier.
    /// </summary>
    private void SetSoldierGridData(Transform T, BaseSoldier TempData)
    {
        T.Find("Icon").GetComponent<UISprite>().spriteName = TempData.ShiBing_Icon;
        T.Find("Icon/Border").GetComponent<UISprite>().spriteName = "DK_WuPin_" + TempData.ShiBing_Quality;
        T.Find("Icon/GetOn").gameObject.SetActive(TempData.ShiBing_ShangZheng > 0);
        T.Find("selected").gameObject.SetActive(TempData.IsSelect);
        // For example, level 12 gives LEVE_MARK followed by 12, coloured by quality.
        T.Find("Info/LV").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(TempData.ShiBing_Quality, this.LEVE_MARK + TempData.ShiBing_Lv);
        T.Find("LvMax").gameObject.SetActive(TempData.ShiBing_Lv >= TempData.Soldier_MaxLv);
        // When the stored LastLv differs from the current level of an owned soldier, the effect
        // and tip play once and LastLv is synced so later refreshes skip them. The effect plays on
        // the info panel's RolePic, not on the row.
        if ((TempData.ShiBing_LastLv != TempData.ShiBing_Lv) && (TempData.ShiBing_IsGet >= 1))
        {
            Magic.PlayMagic("ui_3046", "@", this.ModelInfo.Find("LevelUp/RoleInfo/BaseInfo/RolePic"), new Vector3(0f, -198f, 0f), GamePoolType.UIMagic, 0f, null, null, null);
            UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3017), 3f, 0);
            TempData.ShiBing_LastLv = TempData.ShiBing_Lv;
        }
        T.Find("Info/Name").GetComponent<UILabel>().text = "[b]" + Utils.ChangeColorByQuality(TempData.ShiBing_Quality, TempData.ShiBing_Name) + "[/b]";
        T.Find("Info/FigATT").GetComponent<UILabel>().text = TempData.ShiBing_FightATT.ToString();
        // A soldier with ShiBing_IsGet equal to 0 is greyed out, and the fight value is shown only
        // when it equals exactly 1.
        Utils.GreyObject(T, TempData.ShiBing_IsGet == 0, true, true, false);
        T.Find("Info/FigATT").gameObject.SetActive(TempData.ShiBing_IsGet == 1);
        bool bFlag = this.CheckPrompt(TempData);
        T.Find("Prompt").gameObject.SetActive(bFlag);
        // The click clears the old flag through NowSelectSoldierID before moving the selection, so
        // only one soldier has IsSelect set. The evolution panel, info panel and rows are then
        // redrawn to show the new selection.
        UIEventListener.Get(T.gameObject).onClick = delegate (GameObject obj) {
            BaseSoldier soldier;
            if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(this.NowSelectSoldierID, out soldier))
            {
                soldier.IsSelect = false;
            }
            this.NowSelectSoldierID = TempData.ShiBing_ID;
            TempData.IsSelect = true;
            this.SoldierEvolutionChange();
            this.SetSoldierInfo(TempData.ShiBing_ID);
            this.WrapContent_Soldier.RefreshChildData(false);
        };
    }

    /// <summary>
    /// Does nothing when ID is not in ShiBingData, for example 0 after SetDefault found an empty
    /// list, so the panel keeps its last content.
    /// </summary>
    private void SetSoldierInfo(int ID)
    {
        BaseSoldier SoldierData = null;
        if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(ID, out SoldierData))
        {
            this.ModelInfo.Find("LevelUp/RoleInfo/Static/PaintingBG1").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/BG_RolePainting_" + SoldierData.ShiBing_Quality) as Texture;
            this.ModelInfo.Find("LevelUp/RoleInfo/Static/PaintingBG3").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/BG_RolePaintingL_" + SoldierData.ShiBing_Quality) as Texture;
            Transform transform = this.ModelInfo.Find("LevelUp/RoleInfo/BaseInfo");
            transform.Find("RoleName").GetComponent<UILabel>().text = "[b]" + Utils.ChangeColorByQuality(SoldierData.ShiBing_Quality, ((SoldierData.ShiBing_Name + "  " + this.LEVE_MARK) + SoldierData.ShiBing_Lv)) + "[/b]";
            transform.Find("RoleSeries").GetComponent<UISprite>().spriteName = "IconBingXi_" + SoldierData.ShiBing_Series;
            transform.Find("RolePic").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/" + SoldierData.ShiBing_Icon) as Texture;
            transform = this.ModelInfo.Find("LevelUp/RoleInfo/Property/Grid");
            int num = 0;
            transform.Find("ATT/num").GetComponent<UILabel>().text = SoldierData.ShiBing_ATT.ToString();
            // The increment is the next-level value minus the current one, cast to int and shown
            // only when positive. For example, ATT 120 with NextShiBing_ATT 135 gives "+15", and
            // an equal or lower value gives an empty label.
            num = (int) (SoldierData.NextShiBing_ATT - SoldierData.ShiBing_ATT);
            transform.Find("ATT/numplus").GetComponent<UILabel>().text = (num <= 0) ? string.Empty : ("+" + num);
            transform.Find("DEF/num").GetComponent<UILabel>().text = SoldierData.ShiBing_DEF.ToString();
            num = (int) (SoldierData.NextShiBing_DEF - SoldierData.ShiBing_DEF);
            transform.Find("DEF/numplus").GetComponent<UILabel>().text = (num <= 0) ? string.Empty : ("+" + num);
            transform.Find("HP/num").GetComponent<UILabel>().text = SoldierData.ShiBing_HP.ToString();
            num = (int) (SoldierData.NextShiBing_HP - SoldierData.ShiBing_HP);
            transform.Find("HP/numplus").GetComponent<UILabel>().text = (num <= 0) ? string.Empty : ("+" + num);
            // GetAllAttADD is shown as a percentage by multiplying it by 100, so 0.2 shows as 20%.
            transform.Find("DMG/num").GetComponent<UILabel>().text = (SoldierData.GetAllAttADD * 100f) + "%";
            // For this row and the rows after it num is set to 0, so their plus labels are always
            // empty.
            num = 0;
            transform.Find("DMG/numplus").GetComponent<UILabel>().text = (num <= 0) ? string.Empty : ("+" + num);
            transform.Find("ATTplus/num").GetComponent<UILabel>().text = SoldierData.ShiBing_ATT_Growth.ToString();
            num = 0;
            transform.Find("ATTplus/numplus").GetComponent<UILabel>().text = (num <= 0) ? string.Empty : ("+" + num);
            transform.Find("DEFplus/num").GetComponent<UILabel>().text = SoldierData.ShiBing_DEF_Growth.ToString();
            num = 0;
            transform.Find("DEFplus/numplus").GetComponent<UILabel>().text = (num <= 0) ? string.Empty : ("+" + num);
            transform.Find("HPplus/num").GetComponent<UILabel>().text = SoldierData.ShiBing_HP_Growth.ToString();
            num = 0;
            transform.Find("HPplus/numplus").GetComponent<UILabel>().text = (num <= 0) ? string.Empty : ("+" + num);
            transform.Find("DMGRE/num").GetComponent<UILabel>().text = "" + (SoldierData.GetAllAttDEL * 100f) + "%";
            num = 0;
            transform.Find("DMGRE/numplus").GetComponent<UILabel>().text = (num <= 0) ? string.Empty : ("+" + num);
            transform = this.ModelInfo.Find("LevelUp/SkillPanel/SkillList");
            this.SetSoldierSkill(ID, transform);
            transform = this.ModelInfo.Find("LevelUp/LeveUpPanel");
            // The upgrade row is keyed by ShiBing_Class and level. At or above the max level it
            // uses max minus 1, so a soldier at max level 60 shows the cost from row 59 instead of
            // asking for a row past the end.
            Property config = Config.instance.GetRow(Config.Table.soldier_upgrade, SoldierData.ShiBing_Class, (SoldierData.ShiBing_Lv >= SoldierData.Soldier_MaxLv) ? (SoldierData.Soldier_MaxLv - 1) : SoldierData.ShiBing_Lv);
            if (config != null)
            {
                // 99999 is the value used when the row lacks the property.
                transform.Find("Price/Gold").GetComponent<UILabel>().text = config.GetProperty<int>(PID.Gold, 99999) + string.Empty;
                transform.Find("Price/EXP").GetComponent<UILabel>().text = config.GetProperty<int>(PID.Exp, 99999) + string.Empty;
                // The handler captures this call's SoldierData and config; each SetSoldierInfo
                // call replaces it, so the button acts on the soldier shown last. The button is
                // greyed at once and restored by the coroutine one second later, whatever the
                // checks below decide.
                UIEventListener.Get(transform.Find("Btn1").gameObject).onClick = delegate (GameObject obj) {
                    Utils.GreyObject(transform.Find("Btn1"), true, false, true, true);
                    this.StartCoroutine(this.SetLvUpBtn_OneGary(transform.Find("Btn1").gameObject));
                    // The checks run in order: the soldier's level against the player's level,
                    // then against its max level, then gold, then soldier exp. The first one that
                    // fails shows its tip, and the request is sent only when all pass.
                    if (SoldierData.ShiBing_Lv >= MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level)
                    {
                        UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3093), 3f, 0);
                    }
                    else if (SoldierData.ShiBing_Lv >= SoldierData.Soldier_MaxLv)
                    {
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40198), 3f, 0);
                    }
                    else if (config.GetProperty<int>(PID.Gold, 99999) > MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold)
                    {
                        UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(1002), 3f, 0);
                    }
                    else if (config.GetProperty<int>(PID.Exp, 99999) > MonoSingleton<CPlayerDataManger>.instance.AttributeData.SoldierExp)
                    {
                        UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3091), 3f, 0);
                    }
                    else
                    {
                        MonoSingleton<ShiBingDataManage>.instance.SendToServerLvUp(SoldierData.ShiBing_ID, SoldierData.ShiBing_Typ, FunctionSoldierUpGradeType.UpGradeOne);
                    }
                };
                // Same flow as Btn1, including the same coroutine; it checks the same cost row but
                // sends UpGradeFive.
                UIEventListener.Get(transform.Find("Btn2").gameObject).onClick = delegate (GameObject obj) {
                    Utils.GreyObject(transform.Find("Btn2"), true, false, true, true);
                    this.StartCoroutine(this.SetLvUpBtn_OneGary(transform.Find("Btn2").gameObject));
                    if (SoldierData.ShiBing_Lv >= MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level)
                    {
                        UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3093), 3f, 0);
                    }
                    else if (SoldierData.ShiBing_Lv >= SoldierData.Soldier_MaxLv)
                    {
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40198), 3f, 0);
                    }
                    else if (config.GetProperty<int>(PID.Gold, 99999) > MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold)
                    {
                        UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(1002), 3f, 0);
                    }
                    else if (config.GetProperty<int>(PID.Exp, 99999) > MonoSingleton<CPlayerDataManger>.instance.AttributeData.SoldierExp)
                    {
                        UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3091), 3f, 0);
                    }
                    else
                    {
                        MonoSingleton<ShiBingDataManage>.instance.SendToServerLvUp(SoldierData.ShiBing_ID, SoldierData.ShiBing_Typ, FunctionSoldierUpGradeType.UpGradeFive);
                    }
                };
            }
        }
    }

    /// <summary>
    /// Waits one second, then restores the given button, like SetLvUpBtn_OneGary.
    /// </summary>
    private IEnumerator SetLvFiveUpBtn_OneGary(GameObject obj)
    {
        yield return new WaitForSeconds(1f);
        Utils.GreyObject(obj.transform, false, true, true, true);
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so a time scale of 0 delays the restore indefinitely.
    /// </summary>
    private IEnumerator SetLvUpBtn_OneGary(GameObject obj)
    {
        yield return new WaitForSeconds(1f);
        Utils.GreyObject(obj.transform, false, true, true, true);
    }

    /// <summary>
    /// Slot 0 shows the battle skill from skill_array keyed by BattileSkillID. Slot i from 1 onward
    /// shows ShiBingOwnSkilllList[i - 1], looked up in the skill table with level 1. A zero ID, a
    /// missing row or a slot past the list shows text 4129 with no icon. For example, a two-entry
    /// list fills slots 1 and 2 and leaves slot 3 empty.
    /// </summary>
    private void SetSoldierSkill(int ID, Transform T)
    {
        BaseSoldier soldier;
        if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(ID, out soldier))
        {
            Dictionary<int, Property> table = Config.instance.GetTable(Config.Table.skill_array);
            // Frame sprites by slot; T may have at most four children or the index throws.
            string[] textArray1 = new string[] { "BingYing_XinXi_BingXi", "BingYing_XinXi_BingZhen", "BingYing_XinXi_FenZhi", "JiangJunYing_XinXi_WuJi" };
            for (int i = 0; i < T.childCount; i++)
            {
                Transform childe = T.GetChild(i);
                childe.GetComponent<UISprite>().spriteName = textArray1[i];
                // Each slot starts unclickable with its icon hidden; only a slot with a found
                // skill turns its collider back on, so a handler left from an earlier soldier
                // cannot be reached on an empty slot.
                childe.GetComponent<BoxCollider>().enabled = false;
                childe.Find("SkillIcon").gameObject.SetActive(false);
                if (i == 0)
                {
                    Property TempData = null;
                    if (table.TryGetValue(soldier.BattileSkillID, out TempData))
                    {
                        childe.Find("SkillIcon").GetComponent<UISprite>().spriteName = TempData.GetProperty<string>(PID.Icon, "Null");
                        childe.Find("SkillName").GetComponent<UILabel>().text = TempData.GetProperty<string>(PID.Name, "Null");
                        childe.GetComponent<BoxCollider>().enabled = true;
                        childe.Find("SkillIcon").gameObject.SetActive(true);
                        childe.Find("SkillName").gameObject.SetActive(true);
                        // TempData is declared inside this branch, so each slot's handler opens
                        // its own skill's tips.
                        UIEventListener.Get(childe.gameObject).onClick = delegate (GameObject obj) {
                            UIManager.Instance().OpenWindow(WinID.SkillTipsPanel, null, new object[] { TempData.GetProperty<string>(PID.Icon, "Null"), TempData.GetProperty<string>(PID.Name, "Null"), TempData.GetProperty<string>(PID.Descriptor, "Null") });
                        };
                    }
                    else
                    {
                        childe.Find("SkillName").GetComponent<UILabel>().text = Config.instance.GetTextById(4129);
                    }
                }
                else if (i < (soldier.ShiBingOwnSkilllList.Length + 1))
                {
                    int id = soldier.ShiBingOwnSkilllList[i - 1];
                    if (id == 0)
                    {
                        childe.Find("SkillIcon").gameObject.SetActive(false);
                        childe.Find("SkillName").GetComponent<UILabel>().text = Config.instance.GetTextById(4129);
                    }
                    else
                    {
                        Property TempData = Config.Instance.GetRow(Config.Table.skill, id, 1);
                        if (TempData != null)
                        {
                            childe.Find("SkillIcon").GetComponent<UISprite>().spriteName = TempData.GetProperty<string>(PID.Icon, "Null");
                            childe.Find("SkillName").GetComponent<UILabel>().text = TempData.GetProperty<string>(PID.Name, "Null");
                            childe.GetComponent<BoxCollider>().enabled = true;
                            childe.Find("SkillIcon").gameObject.SetActive(true);
                            childe.Find("SkillName").gameObject.SetActive(true);
                            UIEventListener.Get(childe.gameObject).onClick = delegate (GameObject obj) {
                                UIManager.Instance().OpenWindow(WinID.SkillTipsPanel, null, new object[] { TempData.GetProperty<string>(PID.Icon, "Null"), TempData.GetProperty<string>(PID.Name, "Null"), TempData.GetProperty<string>(PID.Descriptor, "Null") });
                            };
                        }
                        else
                        {
                            childe.Find("SkillIcon").gameObject.SetActive(false);
                            childe.Find("SkillName").GetComponent<UILabel>().text = Config.instance.GetTextById(4129);
                        }
                    }
                }
                else
                {
                    childe.Find("SkillIcon").gameObject.SetActive(false);
                    childe.Find("SkillName").GetComponent<UILabel>().text = Config.instance.GetTextById(4129);
                }
            }
        }
    }

    /// <summary>
    /// An arms type not listed here leaves ShowSoldierDataList unchanged. With an empty list the ID
    /// becomes 0 and SetSoldierInfo is skipped, so the info panel keeps old content while
    /// FunctionChange hides all panels.
    /// </summary>
    private void SetDefault()
    {
        switch (this.NowArmsType)
        {
            case ArmsType.ALL:
                this.ShowSoldierDataList = MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_All;
                break;

            case ArmsType.Arms_B:
                this.ShowSoldierDataList = MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_B;
                break;

            case ArmsType.Arms_G:
                this.ShowSoldierDataList = MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_G;
                break;

            case ArmsType.Arms_Q:
                this.ShowSoldierDataList = MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_Q;
                break;
        }
        BaseSoldier soldier = null;
        if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(this.NowSelectSoldierID, out soldier))
        {
            soldier.IsSelect = false;
        }
        if (this.ShowSoldierDataList.Count > 0)
        {
            this.ShowSoldierDataList[0].IsSelect = true;
            this.NowSelectSoldierID = this.ShowSoldierDataList[0].ShiBing_ID;
            this.SetSoldierInfo(this.NowSelectSoldierID);
        }
        else
        {
            this.NowSelectSoldierID = 0;
        }
        this.FunctionChange(this.NowButtonType);
        // Resizes the wrap content to the new count after the IsSelect flags are set, so the rows
        // drawn from it show the new highlight.
        this.WrapContent_Soldier.Init(0, this.ShowSoldierDataList.Count);
        // The evolution panel is rebuilt here only on the JinHua tab; the evolution tab click and
        // OnOpen rebuild it when it is shown later.
        if (this.NowButtonType == FunctionSoldierType.JinHua)
        {
            this.SoldierEvolutionChange();
        }
    }

    /// <summary>
    /// The eight texts pair with the first eight children of the grid by position, so their order
    /// must match the property rows. One shared Tips object is moved under whichever icon is
    /// pressed, placed 42 units above it, and hidden when the press ends.
    /// </summary>
    private void ShowAttributeTips()
    {
        string[] names = new string[] { Config.instance.GetTextById(5047), Config.instance.GetTextById(5049), Config.instance.GetTextById(5051), Config.instance.GetTextById(5055), Config.instance.GetTextById(5048), Config.instance.GetTextById(5050), Config.instance.GetTextById(5052), Config.instance.GetTextById(5056) };
        Transform grid = this.ModelInfo.Find("LevelUp/RoleInfo/Property/Grid");
        Transform Tips = this.ModelInfo.Find("LevelUp/RoleInfo/Property/Tips");
        Tips.gameObject.SetActive(false);
        for (int i = 0; i < grid.childCount; i++)
        {
            if (i >= names.Length)
            {
                break;
            }
            // Copied into per-iteration locals so each handler keeps its own icon and text instead
            // of the loop variable.
            Transform T_Icon = grid.GetChild(i).Find("icon");
            string _Name = names[i];
            UIEventListener.Get(T_Icon.gameObject).onPress = delegate (GameObject obj, bool IsPress) {
                Tips.parent = T_Icon;
                Tips.localPosition = new Vector3(0f, 42f, 0f);
                Tips.gameObject.SetActive(IsPress);
                Tips.Find("Label").GetComponent<UILabel>().text = _Name;
            };
        }
    }

    /// <summary>
    /// ArmsType.ALL has no case here, so TempList keeps its previous value. Only the first
    /// min(childCount, TempList.Count) children are filled, and an entry whose NowID is not in
    /// ShiBingData leaves its child unchanged.
    /// </summary>
    private void SoldierEvolutionChange()
    {
        Transform evoPanel = this.EvoluationInfo.Find("ScrollView");
        switch (this.NowArmsType)
        {
            case ArmsType.Arms_B:
                this.TempList = MonoSingleton<ShiBingDataManage>.instance.SoldierEvolution_B;
                break;

            case ArmsType.Arms_G:
                this.TempList = MonoSingleton<ShiBingDataManage>.instance.SoldierEvolution_G;
                break;

            case ArmsType.Arms_Q:
                this.TempList = MonoSingleton<ShiBingDataManage>.instance.SoldierEvolution_Q;
                break;
        }
        BaseSoldier soldier = null;
        for (int i = 0; i < evoPanel.childCount; i++)
        {
            if (i >= this.TempList.Count)
            {
                break;
            }
            if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(this.TempList[i].NowID, out soldier))
            {
                SoldierEvolutionData EvolutionData = this.TempList[i];
                Transform heroTsf = evoPanel.Find(i.ToString());
                heroTsf.GetComponent<UISprite>().spriteName = soldier.ShiBing_Icon;
                heroTsf.Find("Name").GetComponent<UILabel>().text = "[b]" + Utils.ChangeColorByQuality(soldier.ShiBing_Quality, soldier.ShiBing_Name) + "[/b]";
                heroTsf.Find("Bottom").GetComponent<UISprite>().spriteName = "DK_WuPin_" + soldier.ShiBing_Quality;
                EvolutionData.IsSelect = false;
                // Highlights only the entry whose NowID matches the current selection.
                EvolutionData.IsSelect = EvolutionData.NowID == this.NowSelectSoldierID;
                heroTsf.Find("selected").gameObject.SetActive(EvolutionData.IsSelect);
                heroTsf.Find("Prompt").gameObject.SetActive(MonoSingleton<PromptManager>.Instance().CheckSoliderEvo(EvolutionData));
                // Owned soldiers get the Yes state with a white frame; others get No and black.
                this.SetlineChange(heroTsf, soldier.ShiBing_IsGet >= 1);
                int _Id = EvolutionData.NowID;
                int ClickID = i;
                // Clicking an unowned soldier, or the soldier already selected, opens
                // RoleInfoPanel with ParentID and NowID. Clicking another owned soldier moves the
                // selection, but only when the current NowSelectSoldierID is found in ShiBingData;
                // otherwise nothing happens.
                UIEventListener.Get(heroTsf.gameObject).onClick = delegate (GameObject obj) {
                    BaseSoldier clickedSoldier;
                    BaseSoldier selectedSoldier;
                    if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(_Id, out clickedSoldier))
                    {
                        if (clickedSoldier.ShiBing_IsGet >= 1)
                        {
                            if (EvolutionData.IsSelect)
                            {
                                UIManager.Instance().OpenWindow(WinID.RoleInfoPanel, null, new object[] { EvolutionData.ParentID, this.TempList[ClickID].NowID });
                            }
                            else if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(this.NowSelectSoldierID, out selectedSoldier))
                            {
                                this.NowSelectSoldierID = _Id;
                                selectedSoldier.IsSelect = false;
                                this.SetSoldierInfo(this.NowSelectSoldierID);
                                MonoSingleton<ShiBingDataManage>.instance.ShiBingData[_Id].IsSelect = true;
                                this.WrapContent_Soldier.RefreshChildData(false);
                                // Rebuilding the panel resets every highlight and replaces the
                                // handlers; the call repeats only on the next click.
                                this.SoldierEvolutionChange();
                            }
                        }
                        else
                        {
                            UIManager.Instance().OpenWindow(WinID.RoleInfoPanel, null, new object[] { EvolutionData.ParentID, this.TempList[ClickID].NowID });
                        }
                    }
                };
            }
        }
    }

    /// <summary>
    /// The list is reloaded but the selection is kept by ID, not reset. The wrap content is
    /// re-initialised only on the JinHua tab; on other tabs the existing rows are just refreshed.
    /// </summary>
    private void UpdatePanal(object arg1)
    {
        switch (this.NowArmsType)
        {
            case ArmsType.ALL:
                this.ShowSoldierDataList = MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_All;
                break;

            case ArmsType.Arms_B:
                this.ShowSoldierDataList = MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_B;
                break;

            case ArmsType.Arms_G:
                this.ShowSoldierDataList = MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_G;
                break;

            case ArmsType.Arms_Q:
                this.ShowSoldierDataList = MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_Q;
                break;
        }
        if (this.NowButtonType == FunctionSoldierType.JinHua)
        {
            this.WrapContent_Soldier.Init(0, this.ShowSoldierDataList.Count);
        }
        this.WrapContent_Soldier.RefreshChildData(false);
        this.SetSoldierInfo(this.NowSelectSoldierID);
        this.SoldierEvolutionChange();
        this.LevelUpPrompt();
        this.EvoPrompt();
    }

    private bool CheckPrompt(BaseSoldier data)
    {
        // Row markers appear only on the ShengJi tab, and only when PromptManager reports a
        // possible level-up for that soldier.
        return ((this.NowButtonType == FunctionSoldierType.ShengJi) ? MonoSingleton<PromptManager>.Instance().CheckSoliderLevelUp(data) : false);
    }
}
