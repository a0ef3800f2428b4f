/*
 * Shows one hero's detail window. OnInit runs once: it fills the fixed captions, caches the four
 * skill slots and the tab buttons, and wires the Property/Relation tab toggle and the close
 * button. OnOpen takes a hero id from args[0], and OpenWindows reads that hero from
 * HeroDataManager to fill the portrait, stats, skills and relation list; if no hero is found, it
 * shows a tip and closes instead. The relation list calls OnInitializeItem_HeroRelation for each
 * visible row, which fills the row through SetGridValue and sizes its GeneralList boxes through
 * SetBoxNum. All rows share one pool of spare boxes.
 */
using System.Collections.Generic;
using UnityEngine;

public class JL_WuJiangInfo : UIWin {
    private Transform PropertyBtn;
    private Transform RelationBtn;
    private ValvaniaWrapContent HeroRelationWarp;

    /// <summary>
    /// Hero currently shown. SetGridValue also loads per-relation fields into it through
    /// GetRelationData, so those fields hold whichever relation row was filled last.
    /// </summary>
    private JL_Hero _HeroData;
    public UILabel Hero_Name;
    public UILabel Hero_LV;

    public UILabel Hero_Fighting;
    public UITexture Hero_Icon;
    public UILabel Hero_Description;
    public UILabel Hero_HP;
    public UILabel Hero_DEF;
    public UILabel Hero_Sta;
    public UILabel Hero_StrGrowth;
    public UILabel Hero_AmplifyDamage;
    public UILabel Hero_ATT;
    public UILabel Hero_Str;
    public UILabel Hero_HpGrowth;
    public UILabel Hero_StaGrowth;
    public UILabel Hero_DamageReduction;
    public UILabel strengLVLabel;
    public Transform SkillTips;
    /// <summary>
    /// GeneralList of the relation row being filled. SetGridValue sets it right before calling
    /// SetBoxNum, which reads it.
    /// </summary>
    private Transform Item;
    private Transform HeroSeries;
    /// <summary>
    /// Four skill slots, found as Skill1 to Skill4 under DescribeBG3 in OnInit and filled by index
    /// in ShowSkill.
    /// </summary>
    private Transform[] Skill = new Transform[4];
    /// <summary>
    /// Spare icon boxes taken out of a row's GeneralList. They are moved to GeneralList's parent so
    /// they stop counting as its children, and SetBoxNum reuses them before cloning new ones. One
    /// pool serves every relation row.
    /// </summary>
    private List<GameObject> TempGameObjectList = new List<GameObject>();//模板缓存池

    protected override void OnInit() {
        base.OnInit();
        transform.Find("BG/Relation/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48780);
        transform.Find("BG/Property/DescribeBG1/TipSprite/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48497);

        Transform trans = transform.Find("BG/Property/DescribeBG2");
        trans.Find("TipSprite/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48498);
        trans.Find("ATT/Tip/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5047);
        trans.Find("strengthAdd/Tip/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5048);
        trans.Find("Def/Tip/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5049);
        trans.Find("NalLiAdd/Tip/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5050);
        trans.Find("HP/Tip/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5051);
        trans.Find("HPAdd/Tip/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5052);
        trans.Find("strength/Tip/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5053);
        trans.Find("Shanghai/Tip/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5055);
        trans.Find("NaiLi/Tip/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5054);
        trans.Find("ShanghaiDel/Tip/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(5056);
        transform.Find("BG/WayBtn/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48517);

        HeroSeries = transform.Find("BG/IconSprite/Series");
        trans = transform.Find("BG/Property/DescribeBG3");
        trans.Find("TipSprite/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48499);
        for (int i = 0; i < Skill.Length; i++) {
            Skill[i] = trans.Find("Skill" + (i + 1));
        }

        PropertyBtn = transform.Find("BG/PropertyBtn");
        PropertyBtn.Find("Name").GetComponent<UILabel>().text = Config.instance.GetTextById(48498);
        RelationBtn = transform.Find("BG/RelationBtn");
        RelationBtn.Find("Name").GetComponent<UILabel>().text = Config.instance.GetTextById(48496);
        HeroRelationWarp = transform.Find("BG/Relation/Scroll View/Panel").GetComponent<ValvaniaWrapContent>();

        // Starts on the Property tab; the two click handlers below only swap which page and which
        // selected marker is visible.
        transform.Find("BG/PropertyBtn/selected").gameObject.SetActive(true);
        transform.Find("BG/RelationBtn/selected").gameObject.SetActive(false);
        //属性页按钮
        UIEventListener.Get(PropertyBtn.gameObject).onClick =
            delegate (GameObject obj) {
                transform.Find("BG/Property").gameObject.SetActive(true);
                transform.Find("BG/Relation").gameObject.SetActive(false);
                transform.Find("BG/PropertyBtn/selected").gameObject.SetActive(true);
                transform.Find("BG/RelationBtn/selected").gameObject.SetActive(false);
            };
        //羁绊页按钮
        UIEventListener.Get(RelationBtn.gameObject).onClick =
            delegate (GameObject obj) {
                transform.Find("BG/Property").gameObject.SetActive(false);
                transform.Find("BG/Relation").gameObject.SetActive(true);
                transform.Find("BG/PropertyBtn/selected").gameObject.SetActive(false);
                transform.Find("BG/RelationBtn/selected").gameObject.SetActive(true);
            };

        InitData();
    }

    protected override void OnOpen(object[] args) {
        base.OnOpen(args);
        // args[0] must hold a boxed int, because this unboxing cast throws for any other type; a
        // null or empty args also throws here.
        int ID = (int)args[0];
        OpenWindows(ID);
    }

    protected override void OnClose() {
        base.OnClose();
        CSystemEventManager.Trigger(ESystemEventType.HeroImageResumRun);
    }

    private void InitData() {
        GameObject GO = transform.FindChild("Close_Button").gameObject;
        UIEventListener.Get(GO).onClick = delegate (GameObject go) {
            UIManager.Instance().CloseWindow(ID);
        };
    }

    /// <summary>
    /// 打开武将详细信息窗口
    /// </summary>
    /// <param name="_ID"></param>
    private void OpenWindows(int _ID) {
        // Looks the hero up by id. A null result takes the else branch, which shows a tip and
        // closes the window without filling anything.
        _HeroData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(_ID);
        if (_HeroData != null) {
            // Both portrait backgrounds are picked by quality: quality 3 loads
            // UIIcon/BG_RolePainting_3 and UIIcon/BG_RolePaintingL_3.
            transform.Find("BG/IconSprite/BG/HeroBg").GetComponent<UITexture>().mainTexture =
                    (Texture)Resources.Load("UIIcon/BG_RolePainting_" + _HeroData.Hero_Quality);
            transform.Find("BG/IconSprite/BG/HeroLBg").GetComponent<UITexture>().mainTexture =
                (Texture)Resources.Load("UIIcon/BG_RolePaintingL_" + _HeroData.Hero_Quality);
            HeroSeries.GetComponent<UISprite>().spriteName = "IconBingXi_" + _HeroData.Hero_Series;

            // The name is coloured by quality through Utils.ChangeColorByQuality, then wrapped in
            // [b]...[/b] bold markup.
            Hero_Name.text = "[b]" + Utils.ChangeColorByQuality(_HeroData.Hero_Quality, _HeroData.Hero_Name) + "[/b]";
            Hero_LV.text = Config.instance.GetTextById(4048) + _HeroData.Hreo_LV;
            Hero_Fighting.text = _HeroData.Hero_FightATT + "";
            Hero_Icon.mainTexture = (Texture)Resources.Load("UIIcon/" + _HeroData.Hero_Icon);
            Hero_Description.text = _HeroData.Hero_Analysis;
            Hero_Description.ProcessText();

            Hero_HP.text = _HeroData.Hero_HP + "";
            Hero_DEF.text = _HeroData.Hero_DEF + "";
            Hero_Sta.text = _HeroData.Hero_Sta + "";
            Hero_StrGrowth.text = _HeroData.Hero_StrGrowth + "";
            // Amplify damage and damage reduction are multiplied by 100 and given a percent sign,
            // so a stored 0.25 shows as 25%.
            Hero_AmplifyDamage.text = _HeroData.Hero_AmplifyDamage * 100 + "%";
            Hero_ATT.text = _HeroData.Hero_ATT + "";

            Hero_Str.text = _HeroData.Hero_Str + "";
            Hero_HpGrowth.text = _HeroData.Hero_HpGrowth + "";
            Hero_StaGrowth.text = _HeroData.Hero_StaGrowth + "";
            Hero_DamageReduction.text = _HeroData.Hero_DamageReduction * 100 + "%";

            //刷新信息
            ShowSkill(_HeroData.HeroOwnSkilllList, _HeroData.Hreo_StrengLV);

            //刷新羁绊
            HeroRelationWarp.onInitializeItem = OnInitializeItem_HeroRelation;
            // The scroll view is switched back on because OnInitializeItem_HeroRelation hides it
            // for a hero with no relations, and the same window can then be opened for another
            // hero. The item callback is assigned just above, before Init, so the first rows are
            // filled through it.
            transform.Find("BG/Relation/Scroll View").gameObject.SetActive(true);
            // Init receives 0 and the relation count; each visible row is then filled by
            // OnInitializeItem_HeroRelation with its realIndex.
            HeroRelationWarp.Init(0, _HeroData.Relation.Length);

            // Assigning onClick on each open replaces the previous handler instead of stacking
            // one. The delegate reads the _HeroData field at click time, so it uses the hero
            // currently shown.
            UIEventListener.Get(transform.Find("BG/WayBtn").gameObject).onClick =
                delegate (GameObject go) {
                    UIManager.Instance().OpenWindow(WinID.QuestionPanel, null, _HeroData.GetPathDescription);
                };
        } else {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40203), 3f);
            UIManager.Instance().CloseWindow(ID);
        }
    }

    private void OnInitializeItem_HeroRelation(GameObject go, int wrapIndex, int realIndex) {
        // Hides the no-relation label first, so a hero with relations clears a label left showing
        // from an earlier hero.
        transform.Find("BG/Relation/Label").gameObject.SetActive(false);
        // A 0 in Relation[0] marks a hero with no relations: the label is shown, the whole scroll
        // view is hidden, and no row is filled.
        if (_HeroData.Relation[0] == 0) {
            transform.Find("BG/Relation/Label").gameObject.SetActive(true);
            transform.Find("BG/Relation/Scroll View").gameObject.SetActive(false);
            return;
        }

        // Rows whose realIndex falls outside the relation array are left unchanged.
        if (realIndex >= 0 && realIndex < _HeroData.Relation.Length) {
            SetGridValue(go.transform, _HeroData.Relation[realIndex]);
        }
    }

    /// <summary>
    /// 设置项信息
    /// </summary>
    /// <param name="T"></param>
    /// <param name="data"></param>
    private void SetGridValue(Transform T, int data) {
        // Descriptor, RelationName, Trigger_Data and SoliderRelation are read from _HeroData right
        // after this call, so it must run first for them to describe this relation.
        _HeroData.GetRelationData(data);
        //设置属性加成信息
        T.Find("Attr/Attr1").GetComponent<UILabel>().text = "[00FF16]" + _HeroData.Descriptor;
        T.Find("Title/TitleName").GetComponent<UILabel>().text = _HeroData.RelationName;
        Item = T.Find("GeneralList");

        // Trigger_Data values are looked up as heroes and SoliderRelation values as soldiers, and
        // a 0 in the first slot marks a list as empty. The box count covers heroes only, soldiers
        // only, or both: Trigger_Data {101, 102} with SoliderRelation {5} gives 3 boxes.
        if (_HeroData.SoliderRelation[0] == 0) {
            SetBoxNum(_HeroData.Trigger_Data.Length);
        } else if (_HeroData.Trigger_Data[0] == 0) {
            SetBoxNum(_HeroData.SoliderRelation.Length);
        } else {
            SetBoxNum(_HeroData.Trigger_Data.Length + _HeroData.SoliderRelation.Length);
        }

        // i walks the hero slots first, then the soldier slots. With no soldier, the loop stops
        // once i passes the hero list; with no heroes, i = 0 is the 0 placeholder and is skipped.
        for (int i = 0; i < (_HeroData.Trigger_Data.Length + _HeroData.SoliderRelation.Length); i++) {
            if (_HeroData.SoliderRelation[0] == 0 && _HeroData.Trigger_Data.Length <= i) { break; }
            if (i == 0 && _HeroData.Trigger_Data[0] == 0) { continue; }

            // With no heroes, the skipped placeholder shifts the index by one. For example,
            // Trigger_Data {0} with SoliderRelation {7} runs i = 0 (skipped) and i = 1, which
            // fills Icon_0 as a soldier; otherwise box i is Icon_i.
            Transform child = (_HeroData.Trigger_Data[0] != 0) ?
                T.Find("GeneralList/Icon_" + i) :
                T.Find("GeneralList/Icon_" + (i - 1));

            child.gameObject.SetActive(true);
            // Slots past the hero list are soldier boxes and always show SoliderRelation[0]: its
            // icon, a "DK_WuPin_" plus quality border, and its bold, quality-coloured name from
            // ShiBingDataManage.
            if (_HeroData.Trigger_Data.Length <= i) {
                child.GetComponent<UISprite>().spriteName =
                    MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(_HeroData.SoliderRelation[0]).ShiBing_Icon;
                child.Find("Border").GetComponent<UISprite>().spriteName =
                    "DK_WuPin_" + MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(_HeroData.SoliderRelation[0]).ShiBing_Quality;
                child.Find("SkillName").GetComponent<UILabel>().text = "[b]" +
                    Utils.ChangeColorByQuality(
                        MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(_HeroData.SoliderRelation[0]).ShiBing_Quality,
                        MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(_HeroData.SoliderRelation[0]).ShiBing_Name)
                    + "[/b]";
            } else if (_HeroData.Trigger_Data[0] == 0) {
                child.GetComponent<UISprite>().spriteName =
                    MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(_HeroData.SoliderRelation[0]).ShiBing_Icon;
                child.Find("Border").GetComponent<UISprite>().spriteName =
                    "DK_WuPin_" + MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(_HeroData.SoliderRelation[0]).ShiBing_Quality;
                child.Find("SkillName").GetComponent<UILabel>().text = "[b]" +
                    Utils.ChangeColorByQuality(
                        MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(_HeroData.SoliderRelation[0]).ShiBing_Quality,
                        MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(_HeroData.SoliderRelation[0]).ShiBing_Name)
                    + "[/b]";
            } else {
                // Hero boxes use the icon of Trigger_Data[i], a border sprite named Hero_Bottom
                // followed by Hero_Quality, and the quality-coloured name.
                child.GetComponent<UISprite>().spriteName =
                MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(_HeroData.Trigger_Data[i]).Hero_Icon;
                child.Find("Border").GetComponent<UISprite>().spriteName =
                MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(_HeroData.Trigger_Data[i]).Hero_Bottom +
                MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(_HeroData.Trigger_Data[i]).Hero_Quality;
                child.Find("SkillName").GetComponent<UILabel>().text = "[b]" +
                    Utils.ChangeColorByQuality(
                        MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(_HeroData.Trigger_Data[i]).Hero_Quality,
                        MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(_HeroData.Trigger_Data[i]).Hero_Name)
                    + "[/b]";
            }

            // GreyObject gets "not owned" (IsGet == 0) for both flags. Any unowned member also
            // turns the whole description grey, and nothing later in the loop makes it green
            // again.
            if (_HeroData.Trigger_Data.Length <= i) {
                Utils.GreyObject(child,
                MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(_HeroData.SoliderRelation[0]).ShiBing_IsGet == 0,
                MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(_HeroData.SoliderRelation[0]).ShiBing_IsGet == 0);
                if (MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(_HeroData.SoliderRelation[0]).ShiBing_IsGet == 0) {
                    T.Find("Attr/Attr1").GetComponent<UILabel>().text = "[A0A0A0]" + _HeroData.Descriptor;
                }
            } else if (_HeroData.Trigger_Data[0] == 0 && i == 0) {
                Utils.GreyObject(child,
                MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(_HeroData.SoliderRelation[0]).ShiBing_IsGet == 0,
                MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(_HeroData.SoliderRelation[0]).ShiBing_IsGet == 0);
                if (MonoSingleton<ShiBingDataManage>.instance.GetSoliderData(_HeroData.SoliderRelation[0]).ShiBing_IsGet == 0) {
                    T.Find("Attr/Attr1").GetComponent<UILabel>().text = "[A0A0A0]" + _HeroData.Descriptor;
                }
            } else {
                Utils.GreyObject(child,
                MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(_HeroData.Trigger_Data[i]).Hero_IsGet == 0,
                MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(_HeroData.Trigger_Data[i]).Hero_IsGet == 0);
                if (MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_ID(_HeroData.Trigger_Data[i]).Hero_IsGet == 0) {
                    T.Find("Attr/Attr1").GetComponent<UILabel>().text = "[A0A0A0]" + _HeroData.Descriptor;
                }
            }
        }
    }

    private void SetBoxNum(int DataNum) {
        // Boxes are Item's children named Icon_n, and SetGridValue finds them by that name, so
        // growth must keep each name matching its child position.
        int numChile = Item.childCount;
        // Grows only when there is at least one child to clone and too few boxes; with no
        // children, nothing is added.
        if (Item.childCount > 0 && DataNum > numChile) {
            for (int i = 0; i < DataNum - numChile; i++) {
                GameObject temp = null;
                // Takes the first pooled box, if any, and removes it from the pool; the break
                // stops after one.
                for (int j = 0; j < TempGameObjectList.Count; j++) {
                    temp = TempGameObjectList[j];
                    TempGameObjectList.Remove(TempGameObjectList[j]);
                    break;
                }
                // Clones child 0 when the pool had nothing to give.
                temp = temp != null ? temp : GameObject.Instantiate(Item.GetChild(0).gameObject);
                temp.gameObject.SetActive(false);
                // After parenting, childCount - 1 is this box's own index, so a list that had 3
                // children names the new box Icon_3.
                temp.transform.SetParent(Item, false);
                temp.name = "Icon_" + (Item.childCount - 1);
                temp.transform.localScale = Vector3.one;
            }
        }
        // All boxes are hidden, then the first DataNum are shown and any surplus goes into the
        // pool.
        for (int i = 0; i < Item.childCount; i++) {
            Item.GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < Item.childCount; i++) {
            Transform trans = Item.GetChild(i);
            if (i < DataNum) {
                trans.gameObject.SetActive(true);
            } else {
                trans.gameObject.SetActive(false);
                TempGameObjectList.Add(trans.gameObject);
            }
        }
        // Each pooled box moves to Item's parent, leaving Item with only the boxes in use, so
        // GetChild indices match the Icon_n names.
        for (int i = 0; i < TempGameObjectList.Count; i++) {
            TempGameObjectList[i].transform.SetParent(Item.parent, false);
        }
    }

    private void ShowSkill(int[] Arr, int StrangLv) {
        // Background sprite for each of the four slots, in Skill order.
        string[] arr = new string[] { "JiangJunYing_XinXi_TongShuai", "JiangJunYing_XinXi_CeLue", "JiangJunYing_XinXi_WuJi", "JiangJunYing_XinXi_JiBan" };
        for (int i = 0; i < Skill.Length; i++) {
            Skill[i].GetComponent<UISprite>().spriteName = arr[i];
            string Tpis = string.Empty;
            string _Name = string.Empty;
            string _Icon = string.Empty;
            // Slots past the end of Arr, and slots holding 0, show text id 4129 and hide the icon.
            if (i < Arr.Length) {
                int d = Arr[i];
                if (d == 0) {
                    Skill[i].Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4129);
                    Skill[i].Find("Sprite").gameObject.SetActive(false);
                } else {
                    int tempLv = StrangLv;
                    Property o = null;
                    // Searches the skill table for row (d, level), starting at StrangLv and
                    // stepping down until one is found. StrangLv 3 with rows only at levels 1 and
                    // 2 tries 3, then takes 2; a StrangLv below 1 finds nothing and the slot shows
                    // as empty.
                    while (o == null && tempLv >= 1) {
                        o = Config.Instance.GetRow(Config.Table.skill, d, tempLv);
                        tempLv--;
                    }
                    if (o != null) {
                        _Name = o.GetProperty<string>(PID.Name, "Null");
                        _Icon = o.GetProperty<string>(PID.Icon, "Null");
                        Tpis = o.GetProperty<string>(PID.Descriptor, "Null");
                        Skill[i].Find("Sprite").gameObject.SetActive(true);
                        Skill[i].Find("Sprite").GetComponent<UISprite>().spriteName =
                         _Icon;
                        Skill[i].Find("Label").GetComponent<UILabel>().text = _Name;
                        // _Name, _Icon and Tpis are declared inside the loop body, so each slot's
                        // handler captures its own values rather than the last slot's.
                        UIEventListener.Get(Skill[i].gameObject).onClick =
                        delegate (GameObject obj) {
                            UIManager.Instance().OpenWindow(WinID.SkillTipsPanel, null, _Icon, _Name, Tpis);
                        };
                    } else {
                        Skill[i].Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4129);
                        Skill[i].Find("Sprite").gameObject.SetActive(false);
                    }
                }
            } else {
                Skill[i].Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(4129);
                Skill[i].Find("Sprite").gameObject.SetActive(false);
            }
        }
    }
}
