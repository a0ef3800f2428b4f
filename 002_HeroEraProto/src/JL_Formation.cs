/*
 * Runs a formation window where the player chooses which heroes stand in each of three arms
 * groups, which soldier each group fields, and which of three rows the heroes take, and previews
 * each group on a 3×6 chess grid. OnOpen copies the stand positions, row choices and soldier ids
 * out of HeroDataManager into local working lists. Later clicks edit only these copies, set
 * IsNeedSave, pass the current group to HeroDataManager.GetFormationData, and redraw through
 * ChessChange or the tween helpers. NowArmsType decides which group the hero slots, row buttons
 * and attribute hints refer to, and ArmsTabType decides whether the left list shows heroes or
 * soldiers. SaveButton sends all three working lists to the server in one SaveFormationData
 * message, and closing with unsaved edits asks first.
 */
using System.Collections.Generic;
using UnityEngine;

public class JL_Formation : UIWin
{
    /// <summary>
    /// Level prefix text, read once when the window object is constructed, so Config must already
    /// be loaded by then; it is put in front of hero and soldier levels in list rows.
    /// </summary>
    string LEVE_MARK = Config.instance.GetTextById(4048);
    Transform SoldierBtn;
    Transform GeneralBtn;
    /// <summary>
    /// Arms group panels ArmsType_1..3. Index i belongs to arms value i+1, and each panel holds
    /// rows 1..3 of six Chess_Icon cells.
    /// </summary>
    Transform[] ArmsBtn = new Transform[3];
    /// <summary>
    /// Row buttons HeroPosBtn_1..3; index i selects hero row i+1 for the current arms group.
    /// </summary>
    Transform[] FunctionBtn = new Transform[3];
    /// <summary>
    /// Tip labels shown over the unselected arms panels. They are created only while the Formation
    /// module is closed; otherwise the entries stay null, which SetArmsChange checks.
    /// </summary>
    Transform[] ArmsSelectTips = new Transform[3];
    ValvaniaWrapContent WrapContent_General;
    ValvaniaWrapContent WrapContent_Soldier;
    /// <summary>
    /// Whether the left list shows heroes or soldiers; it is independent of NowArmsType.
    /// </summary>
    NowSelectArmsType ArmsTabType = NowSelectArmsType.Arms_General;
    /// <summary>
    /// Arms group being edited. The code uses (int)NowArmsType - 1 as an index into the three-slot
    /// lists and arrays, and compares (int)NowArmsType with Hero_Array and ShiBing_Array.
    /// </summary>
    ArmsType NowArmsType = ArmsType.Arms_B;
    List<JL_Hero> ShowGeneralDataList = new List<JL_Hero>();
    List<BaseSoldier> ShowSoldierDataList = new List<BaseSoldier>();
    /// <summary>
    /// Working copy of hero stand positions. Each entry pairs a hero uid with a slot 1..4 and is
    /// kept sorted by postion after every edit; NowGeneralPosList holds references to some of these
    /// same entries.
    /// </summary>
    List<HeroEraProto.HeroPostion> HeroFormationStandPosList = new List<HeroEraProto.HeroPostion>();
    /// <summary>
    /// Row 1..3 where each group's heroes stand, at index arms-1. LastHeroFormationArrPosList keeps
    /// the values from the last redraw so ChessMoveChange can tell which row moved.
    /// </summary>
    List<int> HeroFormationArrPosList = new List<int>();
    List<int> LastHeroFormationArrPosList = new List<int>();
    /// <summary>
    /// Deployed soldier ids; SetSoldierShangZhen keeps at most one per ShiBing_Typ by replacing
    /// entries in place.
    /// </summary>
    List<int> SoldierFormationIDList = new List<int>();
    /// <summary>
    /// Soldier chosen for the current arms group; it is passed to GetFormationData and drives the
    /// attribute hints.
    /// </summary>
    int NowSelectSoldierID;
    long NowSelectGeneraluID;
    /// <summary>
    /// uids of deployed heroes grouped by Hero_Array 1, 2 and 3, in stand-position order;
    /// UpdateGeneralIdValue rebuilds them from HeroFormationStandPosList.
    /// </summary>
    List<int> TempGeneralID_1 = new List<int>();
    List<int> TempGeneralID_2 = new List<int>();
    List<int> TempGeneralID_3 = new List<int>();
    /// <summary>
    /// RoleSelect panel. HeroPos1..4 each have one icon child whose name is set to the hero uid,
    /// and there is also a Soldier icon.
    /// </summary>
    Transform DrawRoleIcon;
    /// <summary>
    /// Parallel to AttrbNameArr: attribute ids read from the heroPosPRM row, paired with the sprite
    /// shown for each. ShowAttrbData treats the first three as multipliers around 1 and the last
    /// two as offsets around 0.
    /// </summary>
    PID[] AttrbDataArr = { PID.PRM_ATT, PID.PRM_DEF, PID.PRM_HP, PID.PRM_DMGUp, PID.PRM_DMGDown };
    string[] AttrbNameArr = { "HeroInformation_ShuXingIcon_GongJi", "HeroInformation_ShuXingIcon_FangYu", "HeroInformation_ShuXingIcon_ShengMing", "HeroInformation_ShuXingIcon_ShangHai", "HeroInformation_ShuXingIcon_ShangHaiJianMian" };
    /// <summary>
    /// Snapshot copies of the current group's positions, taken before SetGeneralStandPos reassigns
    /// slots; CeneralPosMove compares them with NowGeneralPosList.
    /// </summary>
    List<HeroEraProto.HeroPostion> LastGeneralPosList = new List<HeroEraProto.HeroPostion>();
    List<HeroEraProto.HeroPostion> NowGeneralPosList = new List<HeroEraProto.HeroPostion>();
    float m_Att;
    float m_Def;
    float m_Hp;
    float m_Dmgup;
    float m_Dmgdown;
    /// <summary>
    /// Set by edits to heroes, rows or soldiers. It is cleared on open and by the Save button, and
    /// the close button checks it.
    /// </summary>
    bool IsNeedSave = false;

    /// <summary>
    /// Wires every button once: close, help panels, tabs, arms panels, row buttons, hero slot icons
    /// and the two scrolling lists, then builds the currency bar. No formation data is loaded here;
    /// OnOpen does that on each opening.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(this.transform.Find("MainContainer/BtnClose").gameObject).onClick = delegate (GameObject obj)
        {
            // With unsaved edits, closing shows confirm tip 37189 with two callbacks: one closes
            // without saving, the other calls SaveButton and then closes.
            if (this.IsNeedSave)
            {
                UITipManager.Instance().ShowTipByID(37189, delegate { UIManager.Instance().CloseWindow(this.ID, null); }, delegate { this.SaveButton(); UIManager.Instance().CloseWindow(this.ID, null); }, string.Empty, string.Empty, new object[0]);
            }
            else
            {
                UIManager.Instance().CloseWindow(this.ID, null);
            }
        };
        // The in-window help panel starts hidden and without its back button; clicking the mask
        // hides it again.
        this.transform.Find("QuestionPanel/BG/BackButton").gameObject.SetActive(false);
        UIEventListener.Get(this.transform.Find("MainContainer/BtnHelp").gameObject).onClick = delegate (GameObject obj)
        {
            // Shows the first two help labels with texts 38414 and 38419 and hides the other two
            // content labels.
            this.transform.Find("QuestionPanel").gameObject.SetActive(true);
            this.transform.Find("QuestionPanel/BG/Content").gameObject.SetActive(true);
            this.transform.Find("QuestionPanel/BG/Content2").gameObject.SetActive(true);
            this.transform.Find("QuestionPanel/BG/Content3").gameObject.SetActive(false);
            this.transform.Find("QuestionPanel/BG/Content4").gameObject.SetActive(false);
            this.transform.Find("QuestionPanel/BG/Content").GetComponent<UILabel>().text = Config.instance.GetTextById(38414);
            this.transform.Find("QuestionPanel/BG/Content2").GetComponent<UILabel>().text = Config.instance.GetTextById(38419);
        };
        UIEventListener.Get(this.transform.Find("MainContainer/BtnHelp_1").gameObject).onClick = delegate (GameObject obj) { UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, new object[] { 38428 }); };
        UIEventListener.Get(this.transform.Find("MainContainer/BtnHelp_2").gameObject).onClick = delegate (GameObject obj) { UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, new object[] { 38429 }); };
        UIEventListener.Get(this.transform.Find("QuestionPanel/BG/BackButton").gameObject).onClick = delegate (GameObject obj) { this.transform.Find("QuestionPanel").gameObject.SetActive(false); };
        // Save sends the working lists and clears IsNeedSave at once, without waiting for a reply.
        UIEventListener.Get(this.transform.Find("MainContainer/BtnSave").gameObject).onClick = delegate (GameObject obj) { this.SaveButton(); this.IsNeedSave = false; };
        UIEventListener.Get(this.transform.Find("QuestionPanel/Mask").gameObject).onClick = delegate (GameObject obj) { this.transform.Find("QuestionPanel").gameObject.SetActive(false); };
        this.transform.Find("QuestionPanel").gameObject.SetActive(false);
        this.transform.Find("MainContainer/BoxLeft/Hero/BtnGoToHero/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(4133);
        UIEventListener.Get(this.transform.Find("MainContainer/BoxLeft/Hero/BtnGoToHero").gameObject).onClick = delegate (GameObject obj) { UIManager.Instance().OpenWindow(WinID.JL_HeroControl, null, new object[] { 0, 0 }); };
        UIEventListener.Get(this.transform.Find("MainContainer/BoxLeft/Soldier/BtnGoToSoldier").gameObject).onClick = delegate (GameObject obj) { UIManager.Instance().OpenWindow(WinID.JL_SoldierControl, null, new object[] { 1, 0 }); };
        UIEventListener.Get(this.transform.Find("MainContainer/BtnGuide").gameObject).onClick = delegate (GameObject obj) { UIManager.Instance().OpenWindow(WinID.GuideFightPanel, null, new object[0]); };
        this.transform.Find("MainContainer/BtnGuide/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48501);
        this.transform.Find("MainContainer/BtnSave/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48508);
        Transform val_Top = this.transform.Find("MainContainer/BoxLeft/TabLeft");
        this.GeneralBtn = val_Top.Find("TabHero");
        this.GeneralBtn.Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48521);
        // Hero tab: swaps the left panel to the hero list and re-runs OnClick_ArmsType, which
        // refreshes the list, soldier and row button together.
        UIEventListener.Get(this.GeneralBtn.gameObject).onClick = delegate (GameObject obj)
        {
            this.transform.Find("MainContainer/BoxLeft/Hero").gameObject.SetActive(true);
            this.transform.Find("MainContainer/BoxLeft/Soldier").gameObject.SetActive(false);
            this.ArmsTabType = NowSelectArmsType.Arms_General;
            this.OnClick_ArmsType();
        };
        this.SoldierBtn = val_Top.Find("TabSoldier");
        this.SoldierBtn.Find("TabName").GetComponent<UILabel>().text = Config.instance.GetTextById(48522);
        UIEventListener.Get(this.SoldierBtn.gameObject).onClick = delegate (GameObject obj)
        {
            this.transform.Find("MainContainer/BoxLeft/Hero").gameObject.SetActive(false);
            this.transform.Find("MainContainer/BoxLeft/Soldier").gameObject.SetActive(true);
            this.ArmsTabType = NowSelectArmsType.Arms_Soldier;
            this.OnClick_ArmsType();
        };
        this.transform.Find("MainContainer/BoxLeft/Hero/NoDataTips").GetComponent<UILabel>().text = Config.instance.GetTextById(4106);
        val_Top = this.transform.Find("MainContainer/BoxRight/Formation");
        // Panels are looked up by name ArmsType_1..3 and stored in slots 0..2.
        for (int i = 1; i <= ArmsBtn.Length; i++)
        {
            ArmsBtn[i - 1] = val_Top.Find("ArmsType_" + i);
        }
        // Each tip is instantiated under its panel, so localPosition (0,210,0) is relative to that
        // panel. Setting Transform.parent to the panel's parent then keeps the world position, so
        // the tip stays above the panel without being its child. Label text i comes from
        // val_Str[i].
        if (!MonoSingleton<ModuleManager>.instance.CheckModuleOpen(ModuleType.Formation))
        {
            GameObject val_TipsPerfab = Resources.Load("UI/CommonPrefab/FormationTips") as GameObject;
            if (val_TipsPerfab != null)
            {
                string[] val_Str = new string[] { Config.instance.GetTextById(48662), Config.instance.GetTextById(48661), Config.instance.GetTextById(48660) };
                GameObject val_TempGO = null;
                for (int i = 0; i < ArmsSelectTips.Length; i++)
                {
                    val_TempGO = UnityEngine.Object.Instantiate(val_TipsPerfab, this.ArmsBtn[i], false) as GameObject;
                    ArmsSelectTips[i] = val_TempGO.transform;
                    ArmsSelectTips[i].localPosition = new Vector3(0, 210, 0);
                    ArmsSelectTips[i].parent = ArmsBtn[i].parent;
                    ArmsSelectTips[i].localRotation = Quaternion.Euler(0, 0, 0);
                    ArmsSelectTips[i].GetComponent<UILabel>().text = val_Str[i];
                }
            }
        }
        // Each panel click switches NowArmsType and refreshes through OnClick_ArmsType.
        UIEventListener.Get(this.ArmsBtn[0].gameObject).onClick = delegate (GameObject obj) { this.NowArmsType = ArmsType.Arms_B; this.OnClick_ArmsType(); };
        UIEventListener.Get(this.ArmsBtn[1].gameObject).onClick = delegate (GameObject obj) { this.NowArmsType = ArmsType.Arms_G; this.OnClick_ArmsType(); };
        UIEventListener.Get(this.ArmsBtn[2].gameObject).onClick = delegate (GameObject obj) { this.NowArmsType = ArmsType.Arms_Q; this.OnClick_ArmsType(); };
        val_Top = this.transform.Find("MainContainer/BoxRight/HeroPos");
        val_Top.Find("DESC").GetComponent<UILabel>().text = Config.instance.GetTextById(4134);
        val_Top.Find("Title").GetComponent<UILabel>().text = Config.instance.GetTextById(48663);
        for (int i = 1; i <= FunctionBtn.Length; i++)
        {
            FunctionBtn[i - 1] = val_Top.Find("HeroPosBtn_" + i);
        }
        this.FunctionBtn[0].Find("Title").GetComponent<UILabel>().text = Config.instance.GetTextById(4137);
        this.FunctionBtn[1].Find("Title").GetComponent<UILabel>().text = Config.instance.GetTextById(4136);
        this.FunctionBtn[2].Find("Title").GetComponent<UILabel>().text = Config.instance.GetTextById(4135);
        // Row buttons go through Move_Qian, Move_Zhong and Move_Hou, which check player level
        // before calling SetPosBtnChange with 1, 2 or 3.
        UIEventListener.Get(this.FunctionBtn[0].gameObject).onClick = this.Move_Qian;
        UIEventListener.Get(this.FunctionBtn[1].gameObject).onClick = this.Move_Zhong;
        UIEventListener.Get(this.FunctionBtn[2].gameObject).onClick = this.Move_Hou;
        this.DrawRoleIcon = this.transform.Find("MainContainer/BoxRight/RoleSelect");
        this.DrawRoleIcon.Find("Soldier/Sprite_0/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4138);
        // Clicking a slot icon removes its hero. The icon's name is the hero uid, written by
        // SetSelectIconData, and SetGeneralShangZhen turns an already deployed hero off.
        // val_InSight is declared inside the loop, so each delegate captures its own slot.
        for (int i = 1; i <= 4; i++)
        {
            Transform val_InSight = this.DrawRoleIcon.Find("HeroPos" + i).GetChild(0);
            UIEventListener.Get(val_InSight.gameObject).onClick = delegate (GameObject obj)
            {
                long val_ID = 0;
                string val_NewVar = val_InSight.name;
                if (long.TryParse(val_NewVar, out val_ID))
                {
                    this.SetGeneralShangZhen((int)val_ID);
                    this.SetSelectIconData();
                }
                else
                {
                    Logger.LogError("名字转为long类型出错==>名字:" + val_NewVar, new object[0]);
                }
            };
        }
        val_Top = this.transform.Find("MainContainer/BoxLeft");
        // Each wrap content calls back per visible row with the data index; the callbacks fill
        // rows from ShowGeneralDataList and ShowSoldierDataList.
        this.WrapContent_General = val_Top.Find("Hero/HeroScroll/WrapContent").GetComponent<ValvaniaWrapContent>();
        this.WrapContent_General.onInitializeItem = this.OnInitializeItem_General;
        this.WrapContent_Soldier = val_Top.Find("Soldier/SoldierScroll/WrapContent").GetComponent<ValvaniaWrapContent>();
        this.WrapContent_Soldier.onInitializeItem = this.OnInitializeItem_Soldier;
        // Currency bar showing gold, diamonds and energy under title text 48500. It is parented
        // with worldPositionStays false, so it keeps its local layout inside the window.
        GameObject val_CurrencyLayerPrefab = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
        List<CurrencyData> val_CurrencyDatas = new List<CurrencyData>();
        val_CurrencyDatas.Add(new CurrencyData(CurrencyType.Gold));
        val_CurrencyDatas.Add(new CurrencyData(CurrencyType.Diamond));
        val_CurrencyDatas.Add(new CurrencyData(CurrencyType.Energy));
        GameObject val_CurrencyLayer = UnityEngine.Object.Instantiate<GameObject>(val_CurrencyLayerPrefab);
        val_CurrencyLayer.transform.SetParent(this.transform, false);
        val_CurrencyLayer.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48500), val_CurrencyDatas, null);
    }

    /// <summary>
    /// Reloads the working copies from the managers every time the window opens, so edits left
    /// unsaved at the last close are dropped.
    /// </summary>
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // Each HeroPostion is copied into a new object instead of sharing the manager's entries,
        // so in-window edits, including SetGeneralStandPos writing postion, leave HeroDataManager
        // unchanged until saved.
        this.HeroFormationStandPosList = new List<HeroEraProto.HeroPostion>();
        for (int i = 0; i < MonoSingleton<HeroDataManager>.instance.HeroFormationStandPosList.Count; i++)
        {
            HeroEraProto.HeroPostion standPos = new HeroEraProto.HeroPostion();
            standPos.postion = MonoSingleton<HeroDataManager>.instance.HeroFormationStandPosList[i].postion;
            standPos.uid = MonoSingleton<HeroDataManager>.instance.HeroFormationStandPosList[i].uid;
            this.HeroFormationStandPosList.Add(standPos);
        }
        // Sorting by slot makes the group lists follow slot order; for example, entries at slots
        // 3, 1, 2 become 1, 2, 3.
        this.HeroFormationStandPosList.Sort((x, y) => x.postion.CompareTo(y.postion));
        this.HeroFormationArrPosList = new List<int>();
        this.LastHeroFormationArrPosList = new List<int>();
        // Both row lists start out equal, so ChessMoveChange finds no difference and plays no
        // tween on the first redraw.
        for (int i = 0; i < MonoSingleton<HeroDataManager>.instance.HeroPos.Count; i++)
        {
            this.HeroFormationArrPosList.Add(MonoSingleton<HeroDataManager>.instance.HeroPos[i]);
            this.LastHeroFormationArrPosList.Add(MonoSingleton<HeroDataManager>.instance.HeroPos[i]);
        }
        this.SoldierFormationIDList = new List<int>();
        for (int i = 0; i < MonoSingleton<HeroDataManager>.instance.SoldierFormationIDList.Count; i++)
        {
            this.SoldierFormationIDList.Add(MonoSingleton<HeroDataManager>.instance.SoldierFormationIDList[i]);
        }
        this.GeneralBtn.GetComponent<UIToggle>().value = true;
        this.TempGeneralID_1.Clear();
        this.TempGeneralID_2.Clear();
        this.TempGeneralID_3.Clear();
        // Groups deployed heroes by Hero_Array; uids with no hero data are skipped.
        for (int i = 0; i < this.HeroFormationStandPosList.Count; i++)
        {
            JL_Hero hero = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(this.HeroFormationStandPosList[i].uid);
            if (hero == null)
            {
                continue;
            }
            switch (hero.Hero_Array)
            {
                case 1:
                    this.TempGeneralID_1.Add(this.HeroFormationStandPosList[i].uid);
                    break;
                case 2:
                    this.TempGeneralID_2.Add(this.HeroFormationStandPosList[i].uid);
                    break;
                case 3:
                    this.TempGeneralID_3.Add(this.HeroFormationStandPosList[i].uid);
                    break;
            }
        }
        List<int> generalIdList = new List<int>();
        // Primes formation data for all three groups with that group's heroes and the first
        // soldier of its list, so each soldier list must have at least one entry or [0] throws.
        // Only group 1's soldier becomes NowSelectSoldierID, and SetNowSoldierID may then replace
        // it from SoldierFormationIDList.
        for (int armsId = 1; armsId <= 3; armsId++)
        {
            int soldierId = 0;
            switch (armsId)
            {
                case 1:
                    generalIdList = this.TempGeneralID_1;
                    soldierId = MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_B[0].ShiBing_ID;
                    this.NowSelectSoldierID = soldierId;
                    break;
                case 2:
                    generalIdList = this.TempGeneralID_2;
                    soldierId = MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_G[0].ShiBing_ID;
                    break;
                case 3:
                    generalIdList = this.TempGeneralID_3;
                    soldierId = MonoSingleton<ShiBingDataManage>.instance.GetSoldierDataList_Q[0].ShiBing_ID;
                    break;
            }
            MonoSingleton<HeroDataManager>.instance.GetFormationData(armsId, this.HeroFormationArrPosList, generalIdList, soldierId);
        }
        // Order matters: OnClick_ArmsType fills the lists and row buttons, ChessChange draws all
        // three grids, and events are attached once the UI is filled. IsNeedSave is cleared after
        // the redraw so the window opens with nothing to save.
        this.OnClick_ArmsType();
        this.ChessChange();
        this.AddEvent();
        this.IsNeedSave = false;
        this.CheckPromptGenneral();
        this.CheckPromptShiBing();
    }

    /// <summary>
    /// Detaches the events and tells the main panel to refresh its prompts. Working edits are not
    /// kept, because OnOpen reloads from the managers.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        this.RemoveEvent();
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }

    /// <summary>
    /// Refreshes the window for the current NowArmsType and tab: first the soldier selection and
    /// hero slot icons, then the visible list, then SetPosBtnChange with the group's stored row.
    /// That call marks the row button, animates any row change, updates the arms panels and pushes
    /// formation data.
    /// </summary>
    void OnClick_ArmsType()
    {
        this.SetNowSoldierID();
        switch (this.ArmsTabType)
        {
            case NowSelectArmsType.Arms_Soldier:
                this.SetSoldierDefault();
                break;
            case NowSelectArmsType.Arms_General:
                this.SetGeneralDefault();
                break;
        }
        // Indexing with NowArmsType - 1 requires HeroFormationArrPosList to hold at least three
        // rows, one per group.
        this.SetPosBtnChange(this.HeroFormationArrPosList[(int)this.NowArmsType - 1]);
    }

    /// <summary>
    /// Takes, from the deployed soldiers, the first whose ShiBing_Array equals the current arms
    /// value and shows it in the Soldier slot. If none matches, NowSelectSoldierID keeps its
    /// previous value. In both cases the method ends by redrawing the hero slots.
    /// </summary>
    void SetNowSoldierID()
    {
        for (int i = 0; i < this.SoldierFormationIDList.Count; i++)
        {
            BaseSoldier soldier = null;
            if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(this.SoldierFormationIDList[i], out soldier) && soldier.ShiBing_Array == (int)this.NowArmsType)
            {
                this.NowSelectSoldierID = soldier.ShiBing_ID;
                this.DrawRoleIcon.Find("Soldier/Icon").GetComponent<UISprite>().spriteName = soldier.ShiBing_Icon;
                this.DrawRoleIcon.Find("Soldier/Border").GetComponent<UISprite>().spriteName = "DK_WuPin_" + soldier.ShiBing_Quality;
                break;
            }
        }
        this.SetSelectIconData();
    }

    /// <summary>
    /// Passes the current group's hero uids, the row list and NowSelectSoldierID to
    /// HeroDataManager.GetFormationData; it runs after changes to row, soldier or slots.
    /// </summary>
    void UpdateFormalData()
    {
        List<int> generalIdList = new List<int>();
        switch (this.NowArmsType)
        {
            case ArmsType.Arms_B:
                generalIdList = this.TempGeneralID_1;
                break;
            case ArmsType.Arms_G:
                generalIdList = this.TempGeneralID_2;
                break;
            case ArmsType.Arms_Q:
                generalIdList = this.TempGeneralID_3;
                break;
        }
        MonoSingleton<HeroDataManager>.instance.GetFormationData((int)this.NowArmsType, this.HeroFormationArrPosList, generalIdList, this.NowSelectSoldierID);
    }

    /// <summary>
    /// Shows the active arms panel in full white with its attribute hint block. The other two are
    /// dimmed to a translucent gray, with their tip labels shown and the tip arrow tweens
    /// restarted.
    /// </summary>
    void SetArmsChange()
    {
        for (int i = 0; i < this.ArmsBtn.Length; i++)
        {
            Transform posAddTips = this.ArmsBtn[i].Find("PosAddTips");
            if (i + 1 == (int)this.NowArmsType)
            {
                posAddTips.gameObject.SetActive(true);
                this.ArmsBtn[i].GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f);
                this.ShowAttrbData(posAddTips);
                if (this.ArmsSelectTips[i] != null)
                {
                    this.ArmsSelectTips[i].gameObject.SetActive(false);
                }
            }
            else
            {
                posAddTips.gameObject.SetActive(false);
                this.ArmsBtn[i].GetComponent<UISprite>().color = new Color(0.36862746f, 0.36862746f, 0.36862746f, 0.11764706f);
                if (this.ArmsSelectTips[i] != null)
                {
                    this.ArmsSelectTips[i].gameObject.SetActive(true);
                    this.ArmsSelectTips[i].Find("point").GetComponent<TweenPosition>().ResetToBeginning();
                }
            }
        }
    }

    /// <summary>
    /// Packs the working copies into one SaveFormationData: stand positions as they are, rows as
    /// (array_id, pos_id) pairs with array_id = index+1, and soldier ids. For example, rows [2,1,3]
    /// become (1,2), (2,1), (3,3). SaveButton itself leaves IsNeedSave alone; its callers handle
    /// that.
    /// </summary>
    void SaveButton()
    {
        HeroEraProto.SaveFormationData saveData = new HeroEraProto.SaveFormationData();
        for (int i = 0; i < this.HeroFormationStandPosList.Count; i++)
        {
            saveData.hero_pos.Add(this.HeroFormationStandPosList[i]);
        }
        for (int i = 0; i < this.HeroFormationArrPosList.Count; i++)
        {
            HeroEraProto.ChangeHeroPosCS arrPos = new HeroEraProto.ChangeHeroPosCS();
            arrPos.array_id = i + 1;
            arrPos.pos_id = this.HeroFormationArrPosList[i];
            saveData.arr_pos.Add(arrPos);
        }
        for (int i = 0; i < this.SoldierFormationIDList.Count; i++)
        {
            saveData.soldier_id.Add(this.SoldierFormationIDList[i]);
        }
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.SaveFormationData>(saveData, 35, 13, null, default(cmd.CmdMainType), false, false);
    }

    /// <summary>
    /// JL_FormationPanal carries a payload and re-reads the hero slots. The other events carry none
    /// and only refresh the prompt marks on the two tabs.
    /// </summary>
    void AddEvent()
    {
        CSystemEventManager.AddListener(ESystemEventType.JL_FormationPanal, new CSystemEventManager.EventCallBack<object>(this.UpdateWuJiangPos));
        CSystemEventManager.AddEventListener(ESystemEventType.GenneralShanZhen, new CSystemEventManager.EventCallBack(this.CheckPromptGenneral));
        CSystemEventManager.AddEventListener(ESystemEventType.ShiBingShangZhen, new CSystemEventManager.EventCallBack(this.CheckPromptShiBing));
        CSystemEventManager.AddEventListener(ESystemEventType.AddHero, new CSystemEventManager.EventCallBack(this.CheckPromptGenneral));
        CSystemEventManager.AddEventListener(ESystemEventType.RemoveHero, new CSystemEventManager.EventCallBack(this.CheckPromptGenneral));
        CSystemEventManager.AddEventListener(ESystemEventType.GetOneSolider, new CSystemEventManager.EventCallBack(this.CheckPromptShiBing));
    }

    /// <summary>
    /// Mirrors AddEvent, building new delegates for the same methods; the two lists have to name
    /// the same events and handlers.
    /// </summary>
    void RemoveEvent()
    {
        CSystemEventManager.RemoveListener(ESystemEventType.JL_FormationPanal, new CSystemEventManager.EventCallBack<object>(this.UpdateWuJiangPos));
        CSystemEventManager.RemoveEventListener(ESystemEventType.GenneralShanZhen, new CSystemEventManager.EventCallBack(this.CheckPromptGenneral));
        CSystemEventManager.RemoveEventListener(ESystemEventType.ShiBingShangZhen, new CSystemEventManager.EventCallBack(this.CheckPromptShiBing));
        CSystemEventManager.RemoveEventListener(ESystemEventType.AddHero, new CSystemEventManager.EventCallBack(this.CheckPromptGenneral));
        CSystemEventManager.RemoveEventListener(ESystemEventType.RemoveHero, new CSystemEventManager.EventCallBack(this.CheckPromptGenneral));
        CSystemEventManager.RemoveEventListener(ESystemEventType.GetOneSolider, new CSystemEventManager.EventCallBack(this.CheckPromptShiBing));
    }

    /// <summary>
    /// Event handler for JL_FormationPanal; the payload is ignored.
    /// </summary>
    void UpdateWuJiangPos(object obj)
    {
        this.SetGeneralStandPos();
    }

    void UpdatePanal(object obj)
    {
        int armsType = (int)obj;
    }

    /// <summary>
    /// Sends a single row change for the current arms group as ChangeHeroPosCS, the same message
    /// type SaveButton puts into arr_pos.
    /// </summary>
    void ChangeWuJiangPosData(int iPos)
    {
        HeroEraProto.ChangeHeroPosCS changePos = new HeroEraProto.ChangeHeroPosCS();
        changePos.pos_id = iPos;
        changePos.array_id = (int)this.NowArmsType;
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.ChangeHeroPosCS>(changePos, 35, 11, null, default(cmd.CmdMainType), false, false);
    }

    /// <summary>
    /// Builds a RequestSoldierToBattle from the given soldier id and type and sends it.
    /// </summary>
    void SendToServerShangZheng(int ID, int Type)
    {
        HeroEraProto.RequestSoldierToBattle request = new HeroEraProto.RequestSoldierToBattle();
        request.soldier_type = Type;
        request.soldier_id = ID;
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.RequestSoldierToBattle>(request, 37, 7, null, default(cmd.CmdMainType), false, false);
    }

    /// <summary>
    /// Fills the hero list with the current group's heroes, sorted descending by Hero_ShangZheng,
    /// then Hero_FightATT, then Hero_Quality. For example, two heroes with equal ShangZheng and
    /// power 500 and 800 put the 800 one first. Shows the empty tip when there are no heroes and
    /// resets the wrap content to start at index 0.
    /// </summary>
    void SetGeneralDefault()
    {
        switch (this.NowArmsType)
        {
            case ArmsType.Arms_B:
                this.ShowGeneralDataList = MonoSingleton<HeroDataManager>.instance.MyHeroDataList_B;
                break;
            case ArmsType.Arms_G:
                this.ShowGeneralDataList = MonoSingleton<HeroDataManager>.instance.MyHeroDataList_G;
                break;
            case ArmsType.Arms_Q:
                this.ShowGeneralDataList = MonoSingleton<HeroDataManager>.instance.MyHeroDataList_Q;
                break;
        }
        this.ShowGeneralDataList.Sort((data_A, data_B) =>
        {
            if (data_A.Hero_ShangZheng == data_B.Hero_ShangZheng)
            {
                if (data_A.Hero_FightATT == data_B.Hero_FightATT)
                {
                    return data_B.Hero_Quality.CompareTo(data_A.Hero_Quality);
                }
                return data_B.Hero_FightATT.CompareTo(data_A.Hero_FightATT);
            }
            return data_B.Hero_ShangZheng.CompareTo(data_A.Hero_ShangZheng);
        });
        this.transform.Find("MainContainer/BoxLeft/Hero/NoDataTips").gameObject.SetActive(this.ShowGeneralDataList.Count <= 0);
        this.WrapContent_General.Init(0, this.ShowGeneralDataList.Count);
    }

    void OnInitializeItem_General(GameObject go, int wrapIndex, int realIndex)
    {
        // realIndex can fall outside the list when the wrap content has more rows than data; such
        // rows are left as they were.
        if (realIndex >= 0 && realIndex < this.ShowGeneralDataList.Count)
        {
            this.SetGeneralGridData(go.transform, this.ShowGeneralDataList[realIndex]);
        }
    }

    /// <summary>
    /// Draws one hero row and rebinds its click each time, because the wrap content reuses row
    /// objects for different heroes. The GetOn and selected marks show whether the uid is in the
    /// working stand list.
    /// </summary>
    void SetGeneralGridData(Transform T, JL_Hero TempData)
    {
        T.Find("Icon").GetComponent<UISprite>().spriteName = TempData.Hero_Icon;
        T.Find("Icon/Border").GetComponent<UISprite>().spriteName = "mainScene_WuJiang_IconBorder_" + TempData.Hero_Quality;
        bool isShangZhen = this.GeneralIsShangZhen((int)TempData.uID);
        T.Find("Icon/GetOn").gameObject.SetActive(isShangZhen);
        T.Find("selected").gameObject.SetActive(isShangZhen);
        T.Find("Info/LV").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(TempData.Hero_Quality, this.LEVE_MARK + TempData.Hreo_LV);
        T.Find("Info/Name").GetComponent<UILabel>().text = "[b]" + Utils.ChangeColorByQuality(TempData.Hero_Quality, string.Format("{0} +{1}", TempData.Hero_Name, TempData.Hreo_StrengLV)) + "[/b]";
        T.Find("Info/FigATT").GetComponent<UILabel>().text = TempData.Hero_FightATT.ToString();
        UIEventListener.Get(T.gameObject).onClick = delegate (GameObject obj)
        {
            this.SetGeneralShangZhen((int)TempData.uID);
            this.SetSelectIconData();
        };
    }

    /// <summary>
    /// Toggles a hero into or out of the working stand list, then recomputes the group ids,
    /// formation data, grids and list marks. Removal is refused when only one hero is left (tip
    /// 3098). Adding is refused when the hero's Hero_Array group already has 4 uids (tip 3073) or
    /// the total has reached heroMax (tip 3092).
    /// </summary>
    void SetGeneralShangZhen(int uID)
    {
        // heroMax stays 1 unless the player level is above 0; then it is read from the
        // LeaguePrestige row for that level, with 1 passed as the fallback.
        int heroMax = 1;
        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level > 0)
        {
            heroMax = Config.instance.GetRow(Config.Table.LeaguePrestige, MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level).GetProperty<int>(PID.HeroMax, 1);
        }
        List<int> generalIdList = new List<int>();
        // Finding an entry means the hero is already deployed, so this click removes it.
        HeroEraProto.HeroPostion standPos = this.HeroFormationStandPosList.Find(date => date.uid == uID);
        if (standPos != null)
        {
            if (this.HeroFormationStandPosList.Count <= 1)
            {
                UITipManager.Instance().ShowPopupsById(3098, new object[0]);
            }
            else
            {
                this.HeroFormationStandPosList.Remove(standPos);
                this.IsNeedSave = true;
            }
            // The data is recomputed even when removal was refused, so the redraw below runs
            // either way.
            this.HeroFormationStandPosList.Sort((x, y) => x.postion.CompareTo(y.postion));
            this.UpdateGeneralIdValue();
            switch (this.NowArmsType)
            {
                case ArmsType.Arms_B:
                    generalIdList = this.TempGeneralID_1;
                    break;
                case ArmsType.Arms_G:
                    generalIdList = this.TempGeneralID_2;
                    break;
                case ArmsType.Arms_Q:
                    generalIdList = this.TempGeneralID_3;
                    break;
            }
        }
        else
        {
            // Capacity is checked against the hero's own group, not NowArmsType. If the hero has
            // no data, the list stays empty and only the heroMax check applies.
            JL_Hero hero = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(uID);
            if (hero != null)
            {
                switch (hero.Hero_Array)
                {
                    case 1:
                        generalIdList = this.TempGeneralID_1;
                        break;
                    case 2:
                        generalIdList = this.TempGeneralID_2;
                        break;
                    case 3:
                        generalIdList = this.TempGeneralID_3;
                        break;
                }
            }
            if (generalIdList.Count >= 4)
            {
                UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3073), 3f, 0);
                return;
            }
            // Example: with heroMax 3 and three stand entries, a fourth hero is refused even if
            // its own group has free slots.
            if (this.HeroFormationStandPosList.Count >= heroMax)
            {
                UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3092), 3f, 0);
                return;
            }
            this.IsNeedSave = true;
            HeroEraProto.HeroPostion newPos = new HeroEraProto.HeroPostion();
            // The new hero takes the first empty slot of the RoleSelect panel; see GetGeneralPos.
            newPos.postion = this.GetGeneralPos();
            newPos.uid = uID;
            this.HeroFormationStandPosList.Add(newPos);
            this.HeroFormationStandPosList.Sort((x, y) => x.postion.CompareTo(y.postion));
            this.UpdateGeneralIdValue();
            // After adding, the list passed on is reloaded for NowArmsType, which can differ from
            // the hero's own group.
            switch (this.NowArmsType)
            {
                case ArmsType.Arms_B:
                    generalIdList = this.TempGeneralID_1;
                    break;
                case ArmsType.Arms_G:
                    generalIdList = this.TempGeneralID_2;
                    break;
                case ArmsType.Arms_Q:
                    generalIdList = this.TempGeneralID_3;
                    break;
            }
        }
        MonoSingleton<HeroDataManager>.instance.GetFormationData((int)this.NowArmsType, this.HeroFormationArrPosList, generalIdList, this.NowSelectSoldierID);
        this.ChessChange();
        this.WrapContent_General.RefreshChildData(false);
    }

    /// <summary>
    /// Returns the 1-based slot of the first HeroPos child that is tagged HeroItem and hidden; with
    /// slots 1 and 2 shown and 3 hidden it returns 3. If no slot qualifies, it returns 4.
    /// Visibility comes from the last SetSelectIconData call, which shows only the current group.
    /// </summary>
    int GetGeneralPos()
    {
        for (int i = 0; i < 4; i++)
        {
            Transform heroIcon = this.DrawRoleIcon.Find("HeroPos" + (i + 1)).GetChild(0);
            if (heroIcon.tag == "HeroItem" && !heroIcon.gameObject.activeSelf)
            {
                return i + 1;
            }
        }
        return 4;
    }

    /// <summary>
    /// Linear search of the working stand list by uid.
    /// </summary>
    bool GeneralIsShangZhen(int uID)
    {
        for (int i = 0; i < this.HeroFormationStandPosList.Count; i++)
        {
            if (this.HeroFormationStandPosList[i].uid == uID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Reassigns the current group's slots from what the RoleSelect icons show: each visible icon's
    /// name gives a uid, and that hero's postion becomes the icon's slot index. The old values are
    /// copied first so CeneralPosMove can animate the difference.
    /// </summary>
    void SetGeneralStandPos()
    {
        this.NowGeneralPosList.Clear();
        for (int i = 0; i < this.HeroFormationStandPosList.Count; i++)
        {
            JL_Hero hero = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(this.HeroFormationStandPosList[i].uid);
            if (hero != null && (int)this.NowArmsType == hero.Hero_Array)
            {
                // This is the same object as in HeroFormationStandPosList, so writing postion
                // below also changes the working stand list; that is why the list is sorted again
                // afterwards.
                this.NowGeneralPosList.Add(this.HeroFormationStandPosList[i]);
            }
        }
        this.SaveLastGeneralPos(this.NowGeneralPosList);
        // For example, an icon named 12 under HeroPos3 sets the postion of uid 12 to 3. Names that
        // aren't numbers are logged and skipped.
        for (int i = 0; i < 4; i++)
        {
            Transform heroIcon = this.DrawRoleIcon.Find("HeroPos" + (i + 1)).GetChild(0);
            if (heroIcon != null && heroIcon.gameObject.activeSelf)
            {
                long val_ID = 0;
                string val_NewVar = heroIcon.name;
                if (long.TryParse(val_NewVar, out val_ID))
                {
                    for (int j = 0; j < this.NowGeneralPosList.Count; j++)
                    {
                        if (this.NowGeneralPosList[j].uid == val_ID)
                        {
                            this.NowGeneralPosList[j].postion = i + 1;
                            break;
                        }
                    }
                }
                else
                {
                    Logger.LogError("名字转为long类型出错==>名字:" + val_NewVar, new object[0]);
                }
            }
        }
        // Order: sort, regroup the ids, push formation data, then animate and redraw the grids.
        this.HeroFormationStandPosList.Sort((x, y) => x.postion.CompareTo(y.postion));
        this.UpdateGeneralIdValue();
        this.UpdateFormalData();
        this.CeneralPosMove();
        this.ChessChange();
    }

    /// <summary>
    /// Rebuilds the three group uid lists from the working stand list in its sorted order, skipping
    /// uids with no hero data and Hero_Array values other than 1..3.
    /// </summary>
    void UpdateGeneralIdValue()
    {
        this.TempGeneralID_1.Clear();
        this.TempGeneralID_2.Clear();
        this.TempGeneralID_3.Clear();
        for (int i = 0; i < this.HeroFormationStandPosList.Count; i++)
        {
            JL_Hero hero = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(this.HeroFormationStandPosList[i].uid);
            if (hero == null)
            {
                continue;
            }
            switch (hero.Hero_Array)
            {
                case 1:
                    this.TempGeneralID_1.Add(this.HeroFormationStandPosList[i].uid);
                    break;
                case 2:
                    this.TempGeneralID_2.Add(this.HeroFormationStandPosList[i].uid);
                    break;
                case 3:
                    this.TempGeneralID_3.Add(this.HeroFormationStandPosList[i].uid);
                    break;
            }
        }
    }

    /// <summary>
    /// Hides all four slot icons, then shows one per hero of the current group at HeroPos{postion}.
    /// Each shown icon is named with its uid so slot clicks and SetGeneralStandPos can read it
    /// back.
    /// </summary>
    void SetSelectIconData()
    {
        for (int i = 0; i < 4; i++)
        {
            Transform heroIcon = this.DrawRoleIcon.Find("HeroPos" + (i + 1)).GetChild(0);
            if (heroIcon != null)
            {
                heroIcon.gameObject.SetActive(false);
            }
        }
        List<int> TempGeneralID = new List<int>();
        switch (this.NowArmsType)
        {
            case ArmsType.Arms_B:
                TempGeneralID = this.TempGeneralID_1;
                break;
            case ArmsType.Arms_G:
                TempGeneralID = this.TempGeneralID_2;
                break;
            case ArmsType.Arms_Q:
                TempGeneralID = this.TempGeneralID_3;
                break;
        }
        // An exception inside the loop, such as a postion with no matching HeroPos child, is
        // caught and stops any further icons from being placed.
        try
        {
            for (int i = 0; i < TempGeneralID.Count; i++)
            {
                HeroEraProto.HeroPostion standPos = this.HeroFormationStandPosList.Find(date => date.uid == TempGeneralID[i]);
                if (standPos == null)
                {
                    continue;
                }
                JL_Hero hero = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(standPos.uid);
                if (hero != null)
                {
                    Transform heroIcon = this.DrawRoleIcon.Find("HeroPos" + standPos.postion).GetChild(0);
                    heroIcon.name = standPos.uid.ToString();
                    heroIcon.GetComponent<UISprite>().spriteName = hero.Hero_Icon;
                    heroIcon.Find("Border").GetComponent<UISprite>().spriteName = "mainScene_WuJiang_IconBorder_" + hero.Hero_Quality;
                    heroIcon.gameObject.SetActive(true);
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Picks the current group's soldier list, sorts it with BaseSoldier's own comparison and
    /// resets the soldier wrap content. Unlike the hero list, it has no empty tip.
    /// </summary>
    void SetSoldierDefault()
    {
        switch (this.NowArmsType)
        {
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
        this.ShowSoldierDataList.Sort();
        this.WrapContent_Soldier.Init(0, this.ShowSoldierDataList.Count);
    }

    void OnInitializeItem_Soldier(GameObject go, int wrapIndex, int realIndex)
    {
        // Same bounds guard as the hero list.
        if (realIndex >= 0 && realIndex < this.ShowSoldierDataList.Count)
        {
            this.SetSoldierGridData(go.transform, this.ShowSoldierDataList[realIndex]);
        }
    }

    /// <summary>
    /// Draws one soldier row and shows LvMax once ShiBing_Lv has reached Soldier_MaxLv. Clicking
    /// the row selects that soldier for the current group, updates the Soldier slot, swaps it into
    /// the deployed list and refreshes the arms panels so the attribute hint follows the new
    /// soldier.
    /// </summary>
    void SetSoldierGridData(Transform T, BaseSoldier TempData)
    {
        T.Find("Icon").GetComponent<UISprite>().spriteName = TempData.ShiBing_Icon;
        T.Find("Icon/Border").GetComponent<UISprite>().spriteName = "DK_WuPin_" + TempData.ShiBing_Quality;
        bool isShangZhen = this.SoldierIsShangZhen(TempData.ShiBing_ID);
        T.Find("Icon/GetOn").gameObject.SetActive(isShangZhen);
        T.Find("selected").gameObject.SetActive(isShangZhen);
        T.Find("Info/LV").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(TempData.ShiBing_Quality, this.LEVE_MARK + TempData.ShiBing_Lv);
        T.Find("Info/Name").GetComponent<UILabel>().text = "[b]" + Utils.ChangeColorByQuality(TempData.ShiBing_Quality, TempData.ShiBing_Name) + "[/b]";
        T.Find("Info/FigATT").GetComponent<UILabel>().text = TempData.ShiBing_FightATT.ToString();
        T.Find("Info/LvMax").gameObject.SetActive(TempData.ShiBing_Lv >= TempData.Soldier_MaxLv);
        UIEventListener.Get(T.gameObject).onClick = delegate (GameObject obj)
        {
            this.NowSelectSoldierID = TempData.ShiBing_ID;
            this.DrawRoleIcon.Find("Soldier/Icon").GetComponent<UISprite>().spriteName = TempData.ShiBing_Icon;
            this.DrawRoleIcon.Find("Soldier/Border").GetComponent<UISprite>().spriteName = "DK_WuPin_" + TempData.ShiBing_Quality;
            this.SetSoldierShangZhen(TempData.ShiBing_ID);
            this.SetArmsChange();
        };
    }

    /// <summary>
    /// Replaces the first deployed soldier whose ShiBing_Typ equals the new one's, keeping one
    /// soldier per type; for example, deployed [101, 205] with new 102 of 101's type gives [102,
    /// 205]. If no deployed soldier shares the type, the list stays as it was, yet IsNeedSave is
    /// still set.
    /// </summary>
    void SetSoldierShangZhen(int ID)
    {
        this.IsNeedSave = true;
        for (int i = 0; i < this.SoldierFormationIDList.Count; i++)
        {
            BaseSoldier oldSoldier = null;
            if (!MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(this.SoldierFormationIDList[i], out oldSoldier))
            {
                continue;
            }
            BaseSoldier newSoldier = null;
            if (MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(ID, out newSoldier) && oldSoldier.ShiBing_Typ == newSoldier.ShiBing_Typ)
            {
                this.SoldierFormationIDList[i] = ID;
                this.UpdateFormalData();
                this.ChessChange();
                this.WrapContent_Soldier.RefreshChildData(false);
                break;
            }
        }
    }

    /// <summary>
    /// Linear search of the deployed soldier ids.
    /// </summary>
    bool SoldierIsShangZhen(int uID)
    {
        for (int i = 0; i < this.SoldierFormationIDList.Count; i++)
        {
            if (this.SoldierFormationIDList[i] == uID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Row buttons are locked below player level 20 and show tip 40185 instead; otherwise this
    /// chooses row 1.
    /// </summary>
    void Move_Qian(GameObject Obj)
    {
        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level < 20)
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40185), 3f, 0);
            return;
        }
        this.SetPosBtnChange(1);
    }

    /// <summary>
    /// Same level gate as Move_Qian; chooses row 2.
    /// </summary>
    void Move_Zhong(GameObject Obj)
    {
        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level < 20)
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40185), 3f, 0);
            return;
        }
        this.SetPosBtnChange(2);
    }

    /// <summary>
    /// Same level gate as Move_Qian; chooses row 3.
    /// </summary>
    void Move_Hou(GameObject Obj)
    {
        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level < 20)
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40185), 3f, 0);
            return;
        }
        this.SetPosBtnChange(3);
    }

    /// <summary>
    /// Marks button Pos as selected and stores Pos as the current group's row, then animates the
    /// change, refreshes the arms panels and pushes formation data. When OnClick_ArmsType passes
    /// the stored row, nothing moves.
    /// </summary>
    void SetPosBtnChange(int Pos)
    {
        for (int i = 0; i < this.FunctionBtn.Length; i++)
        {
            this.FunctionBtn[i].Find("selected").gameObject.SetActive(i + 1 == Pos);
        }
        this.HeroFormationArrPosList[(int)this.NowArmsType - 1] = Pos;
        this.ChessMoveChange();
        this.SetArmsChange();
        this.UpdateFormalData();
    }

    /// <summary>
    /// Redraws all three grids, not only the current group's.
    /// </summary>
    void ChessChange()
    {
        for (int i = 1; i <= 3; i++)
        {
            this.UpdateChessData(i);
        }
    }

    /// <summary>
    /// Draws one group's 3×6 grid from DictionaryArms[_ArmsType].ChessTypeArr. A value of -1 hides
    /// the cell; any other value picks a sprite prefixed Hero_ in the group's hero row and Soldier_
    /// elsewhere. For example, with hero row 2 and cell value 4, row 2 shows Hero_4 and rows 1 and
    /// 3 show Soldier_4. Without a dictionary entry the grid is left as it is.
    /// </summary>
    void UpdateChessData(int _ArmsType)
    {
        if (_ArmsType >= 1 && _ArmsType <= 3)
        {
            ChessData chessData = null;
            if (MonoSingleton<HeroDataManager>.instance.DictionaryArms.TryGetValue(_ArmsType, out chessData))
            {
                Transform armsBtn = this.ArmsBtn[_ArmsType - 1];
                for (int row = 1; row <= 3; row++)
                {
                    Transform rowTrans = armsBtn.Find(row.ToString());
                    for (int col = 1; col <= 6; col++)
                    {
                        UISprite chessIcon = rowTrans.Find(col + "/Chess_Icon").GetComponent<UISprite>();
                        if (chessData.ChessTypeArr[row - 1][col - 1] == -1)
                        {
                            chessIcon.enabled = false;
                        }
                        else
                        {
                            chessIcon.enabled = true;
                            string prefix = this.HeroFormationArrPosList[_ArmsType - 1] != row ? "Soldier_" : "Hero_";
                            chessIcon.spriteName = prefix + chessData.ChessTypeArr[row - 1][col - 1];
                        }
                    }
                }
            }
        }
        else
        {
            Logger.LogError("传入的兵阵有误===>ID:" + _ArmsType, new object[0]);
        }
    }

    /// <summary>
    /// Finds the first group whose row differs from the last redraw and swaps the six Chess_Icon
    /// objects of the old and new rows by exchanging their parents. Each icon then tweens from its
    /// current local offset to zero so it slides into its new cell. Only that first group is
    /// animated, and afterwards the snapshot is updated for all groups.
    /// </summary>
    void ChessMoveChange()
    {
        for (int i = 0; i < this.HeroFormationArrPosList.Count; i++)
        {
            int nowPos = this.HeroFormationArrPosList[i];
            int lastPos = this.LastHeroFormationArrPosList[i];
            if (nowPos != lastPos)
            {
                Transform nowRow = this.ArmsBtn[i].Find(nowPos.ToString());
                Transform lastRow = this.ArmsBtn[i].Find(lastPos.ToString());
                for (int col = 1; col <= 6; col++)
                {
                    Transform nowIcon = nowRow.Find(col + "/Chess_Icon");
                    Transform lastIcon = lastRow.Find(col + "/Chess_Icon");
                    Transform tempParent = nowIcon.parent;
                    // Transform.parent keeps world position, so each icon's localPosition becomes
                    // its offset from the new cell.
                    nowIcon.parent = lastIcon.parent;
                    lastIcon.parent = tempParent;
                    TweenPosition nowTween = nowIcon.GetComponent<TweenPosition>();
                    TweenPosition lastTween = lastIcon.GetComponent<TweenPosition>();
                    nowTween.from = nowIcon.localPosition;
                    nowTween.to = Vector3.zero;
                    lastTween.from = lastIcon.localPosition;
                    lastTween.to = Vector3.zero;
                    nowTween.ResetToBeginning();
                    nowTween.Play(true);
                    lastTween.ResetToBeginning();
                    lastTween.Play(true);
                    this.IsNeedSave = true;
                }
                break;
            }
        }
        for (int i = 0; i < this.HeroFormationArrPosList.Count; i++)
        {
            this.LastHeroFormationArrPosList[i] = this.HeroFormationArrPosList[i];
        }
    }

    /// <summary>
    /// Copies values into new objects, unlike NowGeneralPosList, so later writes to postion leave
    /// the snapshot unchanged.
    /// </summary>
    void SaveLastGeneralPos(List<HeroEraProto.HeroPostion> TempData)
    {
        this.LastGeneralPosList.Clear();
        for (int i = 0; i < TempData.Count; i++)
        {
            HeroEraProto.HeroPostion lastPos = new HeroEraProto.HeroPostion();
            lastPos.uid = TempData[i].uid;
            lastPos.postion = TempData[i].postion;
            this.LastGeneralPosList.Add(lastPos);
        }
    }

    /// <summary>
    /// Compares the current group's new slots with the snapshot entry by entry. At the first
    /// changed entry it swaps the two cells' Chess_Icon objects in the hero row, exchanges their
    /// draw depths and tweens both into place. If either cell is hidden it stops without animating.
    /// Afterwards the snapshot takes the new slots.
    /// </summary>
    void CeneralPosMove()
    {
        int arrPos = this.HeroFormationArrPosList[(int)this.NowArmsType - 1];
        Transform rowTrans = this.ArmsBtn[(int)this.NowArmsType - 1].Find(arrPos.ToString());
        // IsNeedSave is set every time this runs, whether or not an icon moved.
        this.IsNeedSave = true;
        for (int i = 0; i < this.NowGeneralPosList.Count; i++)
        {
            if (i < this.LastGeneralPosList.Count && this.LastGeneralPosList[i].postion != this.NowGeneralPosList[i].postion)
            {
                int nowDepth = 0;
                int lastDepth = 0;
                Transform nowIcon = rowTrans.Find(this.NowGeneralPosList[i].postion + "/Chess_Icon");
                Transform lastIcon = rowTrans.Find(this.LastGeneralPosList[i].postion + "/Chess_Icon");
                if (!nowIcon.GetComponent<UISprite>().enabled || !lastIcon.GetComponent<UISprite>().enabled)
                {
                    break;
                }
                Transform tempParent = nowIcon.parent;
                nowIcon.parent = lastIcon.parent;
                lastIcon.parent = tempParent;
                nowDepth = nowIcon.GetComponent<UISprite>().depth;
                lastDepth = lastIcon.GetComponent<UISprite>().depth;
                nowIcon.GetComponent<UISprite>().depth = lastDepth;
                lastIcon.GetComponent<UISprite>().depth = nowDepth;
                TweenPosition nowTween = nowIcon.GetComponent<TweenPosition>();
                TweenPosition lastTween = lastIcon.GetComponent<TweenPosition>();
                nowTween.from = nowIcon.localPosition;
                nowTween.to = Vector3.zero;
                lastTween.from = lastIcon.localPosition;
                lastTween.to = Vector3.zero;
                nowTween.ResetToBeginning();
                nowTween.Play(true);
                lastTween.ResetToBeginning();
                lastTween.Play(true);
                break;
            }
        }
        for (int i = 0; i < this.NowGeneralPosList.Count; i++)
        {
            if (i < this.LastGeneralPosList.Count)
            {
                this.LastGeneralPosList[i].postion = this.NowGeneralPosList[i].postion;
            }
        }
    }

    /// <summary>
    /// Shows the hero tab's prompt mark while PromptManager.CheckHeroShangZhen returns true and
    /// hides it otherwise.
    /// </summary>
    void CheckPromptGenneral()
    {
        if (MonoSingleton<PromptManager>.Instance().CheckHeroShangZhen())
        {
            this.GeneralBtn.Find("Prompt").gameObject.SetActive(true);
            return;
        }
        this.GeneralBtn.Find("Prompt").gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the soldier tab's prompt mark while PromptManager.CheckShiBingShangZhen returns true
    /// and hides it otherwise.
    /// </summary>
    void CheckPromptShiBing()
    {
        if (MonoSingleton<PromptManager>.Instance().CheckShiBingShangZhen())
        {
            this.SoldierBtn.Find("Prompt").gameObject.SetActive(true);
            return;
        }
        this.SoldierBtn.Find("Prompt").gameObject.SetActive(false);
    }

    /// <summary>
    /// Fills the two hint slots of a panel from the heroPosPRM row keyed by the current group's
    /// hero row and the selected soldier's ShiBing_Branch. Non-neutral attributes are collected in
    /// AttrbDataArr order, and the loop stops once two are found. If the soldier or the row is
    /// missing, the slots are left as they were.
    /// </summary>
    void ShowAttrbData(Transform T)
    {
        Transform addTrans1 = T.Find("Add_1");
        Transform addTrans2 = T.Find("Add_2");
        BaseSoldier soldier = null;
        if (!MonoSingleton<ShiBingDataManage>.instance.ShiBingData.TryGetValue(this.NowSelectSoldierID, out soldier))
        {
            Logger.LogError("布阵界面士兵ID不存在：" + this.NowSelectSoldierID, new object[0]);
            return;
        }
        Property property = Config.Instance.GetRow(Config.Table.heroPosPRM, this.HeroFormationArrPosList[(int)this.NowArmsType - 1], soldier.ShiBing_Branch);
        if (property == null)
        {
            return;
        }
        UILabel tipsLabel = null;
        bool isShow = true;
        string[] arrowNames = new string[2];
        Color[] colors = new Color[2];
        float[] values = new float[2];
        string[] iconNames = new string[2];
        int count = 0;
        for (int i = 0; i < this.AttrbDataArr.Length; i++)
        {
            if (i >= this.AttrbDataArr.Length || i >= this.AttrbNameArr.Length)
            {
                continue;
            }
            isShow = true;
            float value = property.GetProperty<float>(this.AttrbDataArr[i]);
            // The first three are multipliers: 0.8 shows 20% with the down arrow in red, 1.15
            // shows 15% with the up arrow in green, and exactly 1 counts as neutral.
            if (i < 3)
            {
                if (value < 1f)
                {
                    values[count] = (1f - value) * 100f;
                    arrowNames[count] = "train_JianTou2";
                    colors[count] = new Color(1f, 0f, 0f);
                    iconNames[count] = this.AttrbNameArr[i];
                    count++;
                }
                else if (value > 1f)
                {
                    values[count] = (value - 1f) * 100f;
                    arrowNames[count] = "train_JianTou";
                    colors[count] = new Color(0.1254902f, 0.84313726f, 0.09019608f);
                    iconNames[count] = this.AttrbNameArr[i];
                    count++;
                }
                else
                {
                    isShow = false;
                }
            }
            else if (value < 0f)
            {
                // The last two are offsets from 0: -0.1 shows 10% down in red, 0.05 shows 5% up in
                // green, and 0 counts as neutral.
                values[count] = (0f - value) * 100f;
                arrowNames[count] = "train_JianTou2";
                colors[count] = new Color(1f, 0f, 0f);
                iconNames[count] = this.AttrbNameArr[i];
                count++;
            }
            else if (value == 0f)
            {
                isShow = false;
            }
            else if (value > 0f)
            {
                values[count] = value * 100f;
                arrowNames[count] = "train_JianTou";
                colors[count] = new Color(0.1254902f, 0.84313726f, 0.09019608f);
                iconNames[count] = this.AttrbNameArr[i];
                count++;
            }
            if (count >= 2)
            {
                break;
            }
        }
        addTrans1.gameObject.SetActive(isShow);
        addTrans2.gameObject.SetActive(isShow);
        if (!isShow)
        {
            return;
        }
        // Writes the icon, arrow sprite, percentage text and color from the collected arrays into
        // Add_1 and Add_2, in that order.
        Transform[] addTrans = new Transform[] { addTrans1, addTrans2 };
        for (int i = 0; i < 2; i++)
        {
            addTrans[i].Find("PosAddIcon").GetComponent<UISprite>().spriteName = iconNames[i];
            addTrans[i].Find("UpOrDown").GetComponent<UISprite>().spriteName = arrowNames[i];
            tipsLabel = addTrans[i].Find("Tips").GetComponent<UILabel>();
            tipsLabel.text = values[i].ToString() + "%";
            tipsLabel.color = colors[i];
        }
    }

    /// <summary>
    /// Which list the left panel shows; set by the two tab clicks.
    /// </summary>
    enum NowSelectArmsType
    {
        Arms_Soldier = 0,
        Arms_General = 1,
    }
}
