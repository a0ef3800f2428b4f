/*
 * Shows the diamond cost of recycling a hero, its state before and after, and the resources
 * returned, and sends the recycle request when the player can pay. OnOpen looks up the hero and
 * prices the recycle with GetBuyPrice. GetResource then walks the strengthening and upgrade tables
 * through SetValue and AddData, totalling returned items in RecycleDataList. The totals are scaled
 * by a configured percent, entries at zero are dropped, and the list is shown three items per row
 * through InitializeItem.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One returned item: its item id and amount, merged per id by AddData.
/// </summary>
public class RecycleData
{
    public int ID;
    public int Num;
}
public class GeneralRecycle : UIWin
{
    Transform FunctionBackPanal;
    ValvaniaWrapContent WrapContent;

    long NowSelectGeneralID;
    List<RecycleData> RecycleDataList = new List<RecycleData>();
    
    protected override void OnInit()
    {
        base.OnInit();

        UIEventListener.Get(transform.Find("CloseBtn").gameObject).onClick = (go) =>
        {
            UIManager.Instance().CloseWindow(WinID.GeneralRecycle);
        };

        // The help panel starts hidden; the help and back buttons only toggle it.
        transform.Find("QuestionPanel").gameObject.SetActive(false);
        transform.Find("QuestionPanel/BG/Content").GetComponent<UILabel>().text = Config.instance.GetTextById(39251);
        UIEventListener.Get(transform.Find("HelpBtn").gameObject).onClick = (go) =>
        {
            transform.Find("QuestionPanel").gameObject.SetActive(true);
        };
        UIEventListener.Get(transform.Find("QuestionPanel/BG/BackButton").gameObject).onClick = (go) =>
        {
            transform.Find("QuestionPanel").gameObject.SetActive(false);
        };

        FunctionBackPanal = transform.Find("MainContainer/RightBorder");
        WrapContent = FunctionBackPanal.Find("Already/Scroll View/Container").GetComponent<ValvaniaWrapContent>();
        // Set once here; OnOpen only calls Init with a new row count.
        WrapContent.onInitializeItem = InitializeItem;
    }

    protected override void OnOpen(params object[] args)
    {
        base.OnOpen(args);
        // The argument must be a boxed long; unboxing a boxed int here throws
        // InvalidCastException.
        NowSelectGeneralID = (long)args[0];

        JL_Hero heroData = MonoSingleton<HeroDataManager>.instance.GetGeneralDataIn_uID(NowSelectGeneralID);

        if (heroData!=null)
        {
            int Price = GetBuyPrice(219, heroData);

            transform.Find("Recycle/Diamond").GetComponent<UILabel>().text = Price.ToString();
            transform.Find("Recycle/Btn/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48673);
            UIEventListener.Get(transform.Find("Recycle/Btn").gameObject).onClick = (go) =>
            {
                
                // Price is captured from this opening; if CheckCostCondition fails nothing is sent
                // and the window stays open.
                if (Utils.CheckCostCondition(CurrencyType.Diamond,Price))
                {
                    MonoSingleton<HeroDataManager>.instance.ROOTDDHERO_CS_HERO_RESOLVEMY(NowSelectGeneralID);
                    UIManager.Instance().CloseWindow(WinID.GeneralRecycle);
                }
            };
            Transform AlreadPanal = transform.Find("MainContainer/LeftBorder/Already");
            transform.Find("MainContainer/LeftBorder/bg/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48753);
            transform.Find("MainContainer/RightBorder/bg/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48754);
            AlreadPanal.Find("Before/Icon").GetComponent<UISprite>().spriteName = heroData.Hero_Icon;
            AlreadPanal.Find("Before/Icon/Bottom").GetComponent<UISprite>().spriteName = "mainScene_WuJiang_IconBorder_" + heroData.Hero_Quality;
            AlreadPanal.Find("Before/Type").GetComponent<UISprite>().spriteName = "IconBingXi_" + heroData.Hero_Series;
            AlreadPanal.Find("Before/Name").GetComponent<UILabel>().text = "[b]" + Utils.ChangeColorByQuality(heroData.Hero_Quality, heroData.Hero_Name + " +" + heroData.Hreo_StrengLV) + "[/b]";
            AlreadPanal.Find("Before/LV").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(heroData.Hero_Quality, "Lv." + heroData.Hreo_LV);
            AlreadPanal.Find("Before/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48755);

            AlreadPanal.Find("Behind/Icon").GetComponent<UISprite>().spriteName = heroData.Hero_Icon;
            AlreadPanal.Find("Behind/Icon/Bottom").GetComponent<UISprite>().spriteName = "mainScene_WuJiang_IconBorder_" + heroData.Hero_Quality;
            AlreadPanal.Find("Behind/Type").GetComponent<UISprite>().spriteName = "IconBingXi_" + heroData.Hero_Series;
            // The after side shows the same icon, type and name at strength +1 and Lv.1 regardless
            // of the hero's current values.
            AlreadPanal.Find("Behind/Name").GetComponent<UILabel>().text = "[b]" + Utils.ChangeColorByQuality(heroData.Hero_Quality, heroData.Hero_Name + " +" + 1) + "[/b]";
            AlreadPanal.Find("Behind/LV").GetComponent<UILabel>().text = Utils.ChangeColorByQuality(heroData.Hero_Quality, "Lv." + 1);
            AlreadPanal.Find("Behind/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(48756);
            // Cleared before GetResource because AddData accumulates into the list across
            // openings.
            RecycleDataList.Clear();
            GetResource(heroData);

            // Price row 220 is read as a percentage: a value of 50 gives 0.5, so 7 of an item
            // becomes (int)3.5 = 3 and 1 becomes 0.
            float Percent = Config.Instance.GetRow(Config.Table.Price, 220, 0).GetProperty<int>(PID.Price) / 100f;
            // i advances only when the entry is kept, since removing shifts the next entry into
            // slot i; entries scaled to 0 or below are dropped.
            for (int i = 0; i < RecycleDataList.Count;)
            {
                RecycleDataList[i].Num = (int)(RecycleDataList[i].Num * Percent);
                if (RecycleDataList[i].Num<=0)
                {
                    RecycleDataList.Remove(RecycleDataList[i]);
                }
                else
                {
                    i++;
                }
            }


            // Row count is the item count divided by three, rounded up: 7 items give 2 + 1 = 3
            // rows, 6 give 2.
            WrapContent.Init(0, (RecycleDataList.Count/3 + (RecycleDataList.Count%3>0? 1 : 0) ));
        }
        else
        {
            Logger.LogError("武将数据获取错误。");
            UIManager.Instance().CloseWindow(WinID.GeneralRecycle);
            return;
        }
    }


    protected override void OnClose()
    {
        base.OnClose();
    }

    /// <summary>
    /// 根据编号显示总价
    /// </summary>
    public int GetBuyPrice(int ID, JL_Hero HeroData)
    {

        // Each part defaults to 1, so a missing price row is logged and still counts as 1.
        int[] PriceArr = { 1, 1, 1 };

        for (int i = 1; i <= 3; i++)
        {
            Property pro = global::Config.Instance.GetRow(Config.Table.Price, ID, i);
            if (pro != null)
            {
                PriceArr[i-1] = pro.GetProperty<int>(PID.Price);
            }
            else
            {
                Logger.LogError("价格配置表没有发现ID:" + ID);
            }
        }
        // Sub-rows 1, 2 and 3 give the base, per-strength and per-level price: with 100, 20 and 5,
        // strength 3 and level 10, the total is 100 + 60 + 50 = 210.
        return PriceArr[0] + PriceArr[1] * HeroData.Hreo_StrengLV + PriceArr[2] * HeroData.Hreo_LV;
    }

    void InitializeItem(GameObject obj, int index, int DataIndex)
    {
        if (DataIndex >= 0)
        {
            // DataIndex is the row; row 2 starts at entry 6, so with 7 entries its first child
            // shows entry 6 and later children are hidden.
            int ListIndex = DataIndex * 3;
            int ItemIndex = ListIndex;

            for (int i = 0; i < obj.transform.childCount; i++)
            {
                Transform T = obj.transform.GetChild(i);
                if (ItemIndex < RecycleDataList.Count)
                {
                    T.gameObject.SetActive(true);

                    BaseItem Item = MonoSingleton<ShopDataManager>.instance.GetItemData(RecycleDataList[ItemIndex].ID);

                    // A missing item id is logged and its slot hidden.
                    if (Item != null)
                    {
                        T.GetComponent<UISprite>().spriteName = Item.ItemBottom + Item.ItemQuality;
                        T.Find("ItemIcon").GetComponent<UISprite>().spriteName = Item.ItemIcon;

                        T.Find("ItemName").GetComponent<UILabel>().text = Item.ItemName(true);
                        // Copied to a local so each click handler opens the detail window with its
                        // own count.
                        int Num = RecycleDataList[ItemIndex].Num;
                        T.Find("ItemCount").GetComponent<UILabel>().text = Num.ToString();

                        UIEventListener.Get(T.gameObject).onClick = (o) =>
                        {
                            UIManager.Instance().OpenWindow(WinID.Detail, null, Item.ItemID, Num);
                        };
                    }
                    else
                    {
                        Logger.LogError("武将资源返还，没有发现道具ID:" + RecycleDataList[ItemIndex].ID);
                        T.gameObject.SetActive(false);
                    }
                }
                else
                {
                    T.gameObject.SetActive(false);
                }

                ItemIndex++;
            }


        }
    }

    /// <summary>
    /// 将武将身上能返还的资源统计出来；
    /// </summary>
    void GetResource(JL_Hero HeroData)
    {

        Dictionary<int, Property> ResourceData = new Dictionary<int, Property>();
        // Strengthening returns come from the table picked by Hero_Array: 1 infantry, 2 archers, 3
        // cavalry, and any other value falls back to infantry.
        switch (HeroData.Hero_Array)
        {
            case 1:
                {
                    ResourceData = global::Config.instance.GetTable(Config.Table.general_str_infantry);
                }
                break;
            case 2:
                {
                    ResourceData = global::Config.instance.GetTable(Config.Table.general_str_Archers);
                }
                break;
            case 3:
                {
                    ResourceData = global::Config.instance.GetTable(Config.Table.general_str_cavalry);
                }
                break;
            default:
                {
                    ResourceData = global::Config.instance.GetTable(Config.Table.general_str_infantry);
                }
                break;

        }

        // Passing StrengLV - 1 sums rows 1 up to one below the current strength; a hero at +1 adds
        // nothing.
        SetValue(HeroData.Hreo_StrengLV - 1, ResourceData);

        // Level-up returns come from the table for Hero_Quality 1 to 4; any other quality uses the
        // green table.
        switch (HeroData.Hero_Quality)
        {
            case 1:
                {
                    ResourceData = global::Config.instance.GetTable(Config.Table.general_upgrade_green);
                }
                break;
            case 2:
                {
                    ResourceData = global::Config.instance.GetTable(Config.Table.general_upgrade_blue);
                }
                break;
            case 3:
                {
                    ResourceData = global::Config.instance.GetTable(Config.Table.general_upgrade_purple);
                }
                break;
            case 4:
                {
                    ResourceData = global::Config.instance.GetTable(Config.Table.general_upgrade_orange);
                }
                break;
            default:
                {
                    ResourceData = global::Config.instance.GetTable(Config.Table.general_upgrade_green);
                }
                break;
        }

        // Same pattern for level: a hero at Lv.4 sums rows 3, 2 and 1.
        SetValue(HeroData.Hreo_LV - 1, ResourceData);

    }

    void SetValue(int MaxLv, Dictionary<int, Property> ResourceData)
    {
        // Counts down to 1 and stops before 0, so row 0 is never read and a MaxLv of 0 or less
        // adds nothing; rows missing from the table are skipped.
        for (int i = MaxLv;i> 0;i--)
        {
            Property data = null;
            if (ResourceData.TryGetValue(i, out data))
            {
                List<int[]> DataList = data.GetProperty<List<int[]>>(PID.Goods, new List<int[]>());
                for (int j = 0; j < DataList.Count; j++)
                {
                    // Each Goods entry is an [itemId, count] pair, hence the count from index 1
                    // and the id from index 0.
                    AddData(DataList[j][1], DataList[j][0]);
                }

                int Count = data.GetProperty<int>(PID.Gold, 0);
                // Gold, gem, herb and exp amounts are added under fixed item ids; a zero amount
                // still creates an entry, which the percent scaling in OnOpen later removes.
                AddData(Count, 700005);

                Count = data.GetProperty<int>(PID.Gem, 0);
                AddData(Count, 700006);

                Count = data.GetProperty<int>(PID.Herb, 0);
                AddData(Count, 700012);

                Count = data.GetProperty<int>(PID.Exp, 0);
                AddData(Count, 700002);
            }
        }
    }

    void AddData(int CurrencyNum, int ID)
    {
        int FindIndex = RecycleDataList.FindIndex( (_data) =>
        {
            return _data.ID == ID;
        });

        // The linear search keeps one entry per id: a found id gets the amount added, and a new id
        // is appended.
        if (FindIndex>=0)
        {
            RecycleDataList[FindIndex].Num += CurrencyNum;
        }
        else
        {
            RecycleData data = new RecycleData();
            data.ID = ID;
            data.Num = CurrencyNum;
            RecycleDataList.Add(data);
        }
    }
}
