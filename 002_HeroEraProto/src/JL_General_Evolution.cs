/*
 * Shows a hero's current and next strengthening level, stat values, required materials and costs,
 * and sends a strengthening request for that hero. OnOpen takes the hero's uID from args[0],
 * registers for JL_UpdateWuJiangPanalData and fills the panel through SetPanalValueChange. The
 * same method refills the panel whenever that event arrives with a hero uID. SetPanalValueChange
 * also decides IsGoods, which the strengthen button checks before sending; after a send the button
 * is locked for 0.6 seconds and unlocked by ButtonChange. OnClose unlocks the button and removes
 * the listener, so the registration in OnOpen and the removal in OnClose must stay paired.
 */
using UnityEngine;
using System.Collections.Generic;

public class JL_General_Evolution : UIWin
{

    #region 模块UI组件---

    //武将进阶界面

    // 取消按钮
    private Transform CloseButton;
    //强化按钮
    private Transform StrengButton;

    //强化武将在武将数据管理器中的uID
    private long StrengDatauID;

    //选择的武器信息
    private Transform Equip_Obj;
    //武将属性列表
    private UIGrid Grid;
    //当前强化等级
    private UILabel NowStrengLV;
    //进阶强化等级
    private UILabel NextStrengLV;
    //当前兵力
    private UILabel NowStrValue;
    //进阶兵力
    private UILabel NextstrValue;
    //当前体力
    private UILabel NowStaValue;
    //进阶体力
    private UILabel NextstaValue;
    //当前生命
    private UILabel NowHPValue;
    //进阶生命
    private UILabel NextHPValue;
    //当前统帅
    private UILabel NowDEFValue;
    //进阶统帅
    private UILabel NextDEFValue;
    //消耗的金币效果
    private UILabel ExpendGold;
    //消耗的钻石效果
    private UILabel ExpendDiamond;
    //消耗的粮草效果
    private UILabel ExpendHerb;

    //是否满足进阶条件
    private bool IsGoods = false;
    //武将进阶材料列表
    private Transform[] GoodsTransformArr = new Transform[4];

    #endregion

    protected override void OnInit()
    {
        base.OnInit();

        CloseButton = this.transform.Find("ColseButton");
        UIEventListener.Get(CloseButton.gameObject).onClick = (GameObject obj) => { UIManager.Instance().CloseWindow(ID); };

        StrengButton = this.transform.Find("BG/Kuang2/StrengButton");
        // Checks IsGoods first, then checks that the hero still exists, before sending the
        // request.
        UIEventListener.Get(StrengButton.gameObject).onClick = (GameObject obj) =>
        {
            //判断是否满足进阶条件
            if (IsGoods)
            {
                JL_Hero _Ganeral = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(StrengDatauID);
                if (_Ganeral != null)
                {
                    MonoSingleton<HeroDataManager>.Instance().SendToServerHeroStreng(_Ganeral.uID);
                    // The button is disabled three ways: the UIButton, the BoxCollider that
                    // receives hits, and a gray tint. This blocks repeat sends until ButtonChange
                    // undoes all three after 0.6 seconds.
                    StrengButton.GetComponent<UIButton>().enabled = false;
                    StrengButton.GetComponent<BoxCollider>().enabled = false;
                    StrengButton.GetComponent<UISprite>().color = Color.gray;
                    // Invoke looks the method up by its string name, so renaming ButtonChange
                    // breaks this call without any compile error.
                    Invoke("ButtonChange", 0.6f);
                }
                else
                {
                    UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40186), 3.0f, UITipManager.UITipType.System);
                }
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40187), 3.0f, UITipManager.UITipType.System);
            }
        };

        Equip_Obj = this.transform.Find("BG/GeneralInfo");
        Grid = this.transform.Find("BG/Kuang2/BG/Grid").GetComponent<UIGrid>();

        Transform trans = Grid.transform;
        // i starts at 1 because the child names run from Skill1 to Skill4, while the array is
        // filled from index 0.
        for (int i = 1; i <= GoodsTransformArr.Length; i++)
        {
            GoodsTransformArr[i - 1] = trans.Find("Skill" + i);
        }

        NowStrengLV = this.transform.Find("BG/Kuang1/BG/NowStrengNum").GetComponent<UILabel>();
        // Each Next label is a child named NextNum of its matching Now label.
        NextStrengLV = NowStrengLV.transform.Find("NextNum").GetComponent<UILabel>();

        NowStrValue = this.transform.Find("BG/Kuang1/BG/NowGrowStrNum").GetComponent<UILabel>();
        NextstrValue = NowStrValue.transform.Find("NextNum").GetComponent<UILabel>();

        NowStaValue = this.transform.Find("BG/Kuang1/BG/NowGrowStaNum").GetComponent<UILabel>();
        NextstaValue = NowStaValue.transform.Find("NextNum").GetComponent<UILabel>();

        NowHPValue = this.transform.Find("BG/Kuang1/BG/NowGrowHPNum").GetComponent<UILabel>();
        NextHPValue = NowHPValue.transform.Find("NextNum").GetComponent<UILabel>();

        NowDEFValue = this.transform.Find("BG/Kuang1/BG/NowGrowDEFNum").GetComponent<UILabel>();
        NextDEFValue = NowDEFValue.transform.Find("NextNum").GetComponent<UILabel>();

        ExpendGold = this.transform.Find("BG/Kuang2/GoldLabel").GetComponent<UILabel>();
        ExpendDiamond = this.transform.Find("BG/Kuang2/GemLabel").GetComponent<UILabel>();
        ExpendHerb = this.transform.Find("BG/Kuang2/HerbLabel").GetComponent<UILabel>();

        GameObject go_currencyLayer = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
        List<CurrencyData> currencyDatas = new List<CurrencyData>();
        currencyDatas.Add(new CurrencyData(CurrencyType.Gold));
        currencyDatas.Add(new CurrencyData(CurrencyType.Diamond));
        currencyDatas.Add(new CurrencyData(CurrencyType.FoodCurrency));
        // SetParent with worldPositionStays false keeps the prefab's local layout under this
        // window instead of preserving its world position.
        GameObject CurrencyLayerObj = GameObject.Instantiate(go_currencyLayer) as GameObject;
        CurrencyLayerObj.transform.SetParent(transform, false);
        CurrencyLayerObj.GetComponent<CurrencyLayer>().UpdateData("武将强化", currencyDatas, null);
    }

    //强化按钮状态恢复
    void ButtonChange()
    {
        // Reverses exactly the lock applied in the click handler. OnClose also calls this, so the
        // button is unlocked even when the window closes before the delay ends.
        StrengButton.GetComponent<UIButton>().enabled = true;
        StrengButton.GetComponent<BoxCollider>().enabled = true;
        StrengButton.GetComponent<UISprite>().color = Color.white;
    }
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        InitNetwork();//初始化网络侦听(2016.3.8)

        // args[0] must be a boxed long; a boxed int would throw InvalidCastException on this
        // unboxing cast.
        StrengDatauID = (long)args[0];
        JL_Hero _General = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(StrengDatauID);
        if (_General != null)
        {
            SetPanalValueChange(_General);
        }
        else
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40188), 3.0f, UITipManager.UITipType.System);
            // Without the hero there is nothing to show, so the window closes right after the tip.
            UIManager.Instance().CloseWindow(ID);
        }
    }
    protected override void OnClose()
    {
        // Order: unlock the button, drop the event listener, then let the base class close.
        ButtonChange();
        OnDestroy();
        base.OnClose();
    }

    //注册侦听事件
    private void InitNetwork()
    {
        CSystemEventManager.AddListener(ESystemEventType.JL_UpdateWuJiangPanalData, _UpdateEQuip);
    }

    //移除侦听
    private void OnDestroy()
    {
        // The class uses Invoke, so it is a MonoBehaviour, and Unity also calls a method named
        // OnDestroy when the object is destroyed. This removal can therefore run from there as
        // well as from OnClose.
        CSystemEventManager.RemoveListener(ESystemEventType.JL_UpdateWuJiangPanalData, _UpdateEQuip);
    }

    //更新界面数据
    void _UpdateEQuip(object obj)
    {
        // Here the event payload must be a boxed int, unlike the long taken from args in OnOpen;
        // the int is widened to long for the lookup.
        int _uID = (int)(obj);
        JL_Hero _General = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(_uID);
        if (_General != null)
        {
            SetPanalValueChange(_General);
        }
        else
        {
            UITipManager.Instance().ShowTip("没有找到uID为：" + _uID + "的武将");
        }
    }
    //通过获取的数据来设置面板属性
    void SetPanalValueChange(JL_Hero _Data)
    {
        if (_Data == null)
        {
            Logger.LogError("武将强化界面没有发现武将");
            return;
        }
        Equip_Obj.Find("GeneralIcon").GetComponent<UITexture>().mainTexture = Resources.Load("UIIcon/" + _Data.Hero_Icon) as Texture;
        Equip_Obj.Find("FightATT").GetComponent<UILabel>().text = _Data.Hero_FightATT + string.Empty;

        Equip_Obj.Find("Name").GetComponent<UILabel>().text = _Data.Hero_Name;
        Equip_Obj.Find("Name/Label").GetComponent<UILabel>().text = "+" + _Data.Hreo_StrengLV;
        Equip_Obj.Find("LV").GetComponent<UILabel>().text = "Lv." + _Data.Hreo_LV;

        // _Lv picks the table row. Only a value of 20 or more is lowered, and only by one, so
        // level 20 reads row 19.
        int _Lv = _Data.Hreo_StrengLV;
        if (_Lv >= 20)
            _Lv = _Lv - 1;//把强化的飘字数值约束住，数值表中没有20级配置，强化上限为20
        Property _Pro = null;
        // Hero_Array selects the table (1, 2 or 3). Any other value leaves _Pro null and the
        // method stops below, after the header labels were already updated.
        switch (_Data.Hero_Array)
        {
            case 1: _Pro = Config.instance.GetRow(Config.Table.general_str_infantry, _Lv); break;
            case 2: _Pro = Config.instance.GetRow(Config.Table.general_str_Archers, _Lv); break;
            case 3: _Pro = Config.instance.GetRow(Config.Table.general_str_cavalry, _Lv); break;
        }

        Logger.Log("当前强化武将===>武将强化uID：" + _Data.uID + "===>强化等级：" + _Lv);

        if (_Pro == null)
        {
            Logger.LogError(string.Format("Equip : {0} is no configed in table equip_str", _Data.uID));
            return;
        }

        // Plays the effect and tip when the adjusted level has risen above the level last recorded
        // on the hero. It then records the new level, so later refreshes at the same level stay
        // quiet.
        if (_Data.Hreo_LastStrengLV < _Lv)
        {
            Magic.PlayMagic("ui_3014", "@", Equip_Obj.Find("SpriteIcon/Sprite1"), new Vector3(0, -263, 0), GamePoolType.UIMagic, 1.2f);
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40189), 3.0f, UITipManager.UITipType.System);
            _Data.Hreo_LastStrengLV = _Lv;
        }

        NowStrengLV.GetComponent<UILabel>().text = _Data.Hreo_StrengLV + string.Empty;
        // Next level shows MAX only at exactly 20; otherwise it shows _Lv + 1, which for levels
        // under 20 is the current level plus one.
        NextStrengLV.GetComponent<UILabel>().text = _Data.Hreo_StrengLV == 20 ? "MAX" : (_Lv + 1) + string.Empty;
        // The stat at level L is (L - 1) * per-level add + base, and the next value uses L instead
        // of L - 1. For example, level 3 with base 100 and add 10 gives now 120 and next 130. The
        // int cast drops any fraction.
        NowStrValue.GetComponent<UILabel>().text = (int)(((_Data.Hreo_StrengLV - 1) * _Data.Hero_StrGrowth_Add) + _Data.Hero_StrGrowth) + string.Empty;
        NextstrValue.GetComponent<UILabel>().text = _Data.Hreo_StrengLV == 20 ? "MAX" : (int)((_Data.Hreo_StrengLV * _Data.Hero_StrGrowth_Add) + _Data.Hero_StrGrowth) + string.Empty;
        NowStaValue.GetComponent<UILabel>().text = (int)(((_Data.Hreo_StrengLV - 1) * _Data.Hero_StaGrowth_Add) + _Data.Hero_StaGrowth) + string.Empty;
        NextstaValue.GetComponent<UILabel>().text = _Data.Hreo_StrengLV == 20 ? "MAX" : (int)((_Data.Hreo_StrengLV * _Data.Hero_StaGrowth_Add) + _Data.Hero_StaGrowth) + string.Empty;
        NowHPValue.GetComponent<UILabel>().text = (int)(((_Data.Hreo_StrengLV - 1) * _Data.Hero_HpGrowth_Add) + _Data.Hero_HpGrowth) + string.Empty;
        NextHPValue.GetComponent<UILabel>().text = _Data.Hreo_StrengLV == 20 ? "MAX" : (int)((_Data.Hreo_StrengLV * _Data.Hero_HpGrowth_Add) + _Data.Hero_HpGrowth) + string.Empty;
        // Defence uses Hero_DEF as its base, not a growth field.
        NowDEFValue.GetComponent<UILabel>().text = (int)(((_Data.Hreo_StrengLV - 1) * _Data.Hero_DefGrowth_Add) + _Data.Hero_DEF) + string.Empty;
        NextDEFValue.GetComponent<UILabel>().text = _Data.Hreo_StrengLV == 20 ? "MAX" : (int)((_Data.Hreo_StrengLV * _Data.Hero_DefGrowth_Add) + _Data.Hero_DEF) + string.Empty;


        IsGoods = true;//先默认满足进阶材料的条件

        List<int[]> _GoodsList = _Pro.GetProperty<List<int[]>>(PID.Goods);
        // These two lines leave _Index equal to the material count: with 2 materials, 4 - 2 = 2,
        // then 4 - 2 = 2.
        int _Index = GoodsTransformArr.Length - _GoodsList.Count;
        _Index = GoodsTransformArr.Length - _Index;

        // Slots below _Index stay under the grid and are shown; the rest move to the grid's parent
        // and are hidden, so Reposition lays out only the shown slots.
        for (int i = GoodsTransformArr.Length - 1; i >= 0; i--)
        {
            if (i < _Index)
            {
                GoodsTransformArr[i].parent = Grid.transform;
                GoodsTransformArr[i].gameObject.SetActive(true);
            }
            else
            {
                GoodsTransformArr[i].parent = Grid.transform.parent;
                GoodsTransformArr[i].gameObject.SetActive(false);
            }
        }
        Grid.Reposition();

        for (int i = 0; i < _GoodsList.Count; i++)
        {
            // Slot i shows material i; each entry is read as item id at [0] and required count at
            // [1].
            int GoodsID = _GoodsList[i][0];
            int targetNum = _GoodsList[i][1];

            Property _GoodsPro = Config.instance.GetTabelInID(GoodsID);
            GoodsTransformArr[i].GetComponent<UISprite>().spriteName = "DK_WuPin_" + _GoodsPro.GetProperty<int>(PID.Quality, 1);
            GoodsTransformArr[i].Find("Sprite").GetComponent<UISprite>().spriteName = _GoodsPro.GetProperty<string>(PID.Icon, "Null");
            // The label reads required/owned: needing 5 while holding 3 gives 5/3, which the check
            // below turns red and which clears IsGoods.
            GoodsTransformArr[i].Find("Label").GetComponent<UILabel>().text = targetNum + "/" + MonoSingleton<BagDataManager>.Instance().GetPropNum(GoodsID);
            // The color is reset to white first because the slot objects are reused between
            // refreshes.
            GoodsTransformArr[i].Find("Label").GetComponent<UILabel>().color = Color.white;

            if (MonoSingleton<BagDataManager>.Instance().GetPropNum(GoodsID) < targetNum)
            {
                GoodsTransformArr[i].Find("Label").GetComponent<UILabel>().color = Color.red;
                IsGoods = false;
            }

            // GoodsID and targetNum are declared inside the loop, so each slot's lambda keeps its
            // own values. Assigning onClick replaces the handler left by the previous refresh.
            UIEventListener.Get(GoodsTransformArr[i].gameObject).onClick = (GameObject obj) => { UIManager.Instance().OpenWindow(WinID.Detail, null, new object[] { GoodsID, new ItemEntity(GoodsID), targetNum, }); };
        }

        // A cost field missing from the row shows 0.
        ExpendGold.GetComponent<UILabel>().text = _Pro.GetProperty<int>(PID.Gold, 0).ToString();
        ExpendDiamond.GetComponent<UILabel>().text = _Pro.GetProperty<int>(PID.Gem, 0).ToString();
        ExpendHerb.GetComponent<UILabel>().text = _Pro.GetProperty<int>(PID.Herb, 0).ToString();//武将进阶

        // At 20 or above the button is locked for this hero. The else branch only resets the text;
        // re-enabling relies on ButtonChange.
        if (_Data.Hreo_StrengLV >= 20)
        {
            StrengButton.GetComponent<UIButton>().enabled = false;
            StrengButton.GetComponent<BoxCollider>().enabled = false;
            StrengButton.GetComponent<UISprite>().color = Color.gray;
            StrengButton.GetComponentInChildren<UILabel>().text = "强化上限";
        }
        else
        {
            StrengButton.GetComponentInChildren<UILabel>().text = "强化";
        }
    }
}
