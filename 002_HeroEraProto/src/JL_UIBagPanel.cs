/*
 * Runs a bag window in which four tabs choose which bag items fill a scrolling grid of five-slot
 * rows. Clicking a slot selects that item and fills a detail panel, and the Use and Sell buttons
 * either act at once, jump to another window, or open a quantity panel with a slider. Data comes
 * from BagDataManager into ShowDataList through RefreshPanal; SetWrapContentLength then sizes the
 * grid, and the wrap content calls OnInitializeItem to fill each row it draws. The selected item
 * is kept only as a unique id in NowSelectuID and is looked up again when needed. Listeners added
 * in OnOpen are removed in OnClose, and the slider callback added when the quantity panel opens is
 * removed in CloseUserPanal.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class JL_UIBagPanel : UIWin
{


    /// <summary>
    /// Tab buttons BG/Button0 to Button3; SetButtonChange lights the one whose index equals the
    /// integer value of GoodsTypeBn, so the enum order has to match these indexes.
    /// </summary>
    Transform[] ButtonObj = new Transform[4];
    private ValvaniaWrapContent WrapContent;
    /// <summary>
    /// Items of the current tab, in the order the grid draws them; RefreshPanal replaces the whole
    /// list.
    /// </summary>
    List<BagItem> ShowDataList = new List<BagItem>();

    /// <summary>
    /// Max means no tab has been chosen yet; OnOpen turns it into All, and after that the chosen
    /// tab is kept when the window is closed and opened again.
    /// </summary>
    SelectGoodsType GoodsTypeBn = SelectGoodsType.Max;

    Transform UserButton;
    Transform SellButton;

    public Transform GoodsInfoUI;
    /// <summary>
    /// Unique id of the selected item, or -1 when the shown list is empty; the item itself is
    /// fetched again from this id through BagDataManager.
    /// </summary>
    long NowSelectuID;

    Transform UserGoodsPanal;

    /// <summary>
    /// Slots per row; SetGridData maps data row r and slot j to list index r*5+j.
    /// </summary>
    int BagRowNum = 5;
    /// <summary>
    /// Row count used while the list holds fewer than 30 items, giving 30 slots, filled or empty.
    /// </summary>
    int BagdefaultNum = 6;

    UISlider GoodsNumSlider;
    /// <summary>
    /// Count chosen in the quantity panel, kept within 1..MaxGoodsNum by the slider and the +/-
    /// handlers, and reset to 1 on close.
    /// </summary>
    int NowSellNum = 1;

    Transform WayButton;

    /// <summary>
    /// Set by a tab click so that the next SetWrapContentLength restarts the grid from row 0 rather
    /// than redrawing the existing rows.
    /// </summary>
    bool isClick = false;

    /// <summary>
    /// Price of one unit, set only when the quantity panel opens for selling; CloseUserPanal resets
    /// it to 0.
    /// </summary>
    int OneGoodsPrice;
    /// <summary>
    /// Upper bound for NowSellNum while the quantity panel is open.
    /// </summary>
    int MaxGoodsNum;

    /// <summary>
    /// Slider callback of the open quantity panel, stored so that CloseUserPanal can unregister
    /// exactly this delegate.
    /// </summary>
    EventDelegate.Callback SliderChange;

    /// <summary>
    /// One-time wiring that finds child nodes by path, sets label texts from config text ids and
    /// attaches click handlers; every path must exist in the prefab, because Find returns null
    /// otherwise and the chained calls throw.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(transform.Find("BG/CloseButton").gameObject).onClick = (go) => {
            UIManager.Instance().CloseWindow(WinID.BeiBao_Button);
        };

        WrapContent = transform.Find("BG/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        // The wrap content calls OnInitializeItem for each row it draws, passing the child row
        // index and the data row index.
        WrapContent.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(OnInitializeItem);
        GoodsInfoUI = transform.Find("BG/GoodsInfo_BG");
        UserButton = transform.Find("BG/UserButton");
        UserButton.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48511);
        SellButton = transform.Find("BG/SellButton");
        SellButton.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48512);
        transform.Find("BG/Button0/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48513);
        transform.Find("BG/Button1/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48514);
        transform.Find("BG/Button2/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48515);
        transform.Find("BG/Button3/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48516);

        WayButton = transform.Find("BG/WayBtn");
        WayButton.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48517);

        // Tab highlights start off; SetButtonChange turns on the one that matches GoodsTypeBn.
        for (int i = 0; i < ButtonObj.Length; i++)
        {
            ButtonObj[i] = transform.Find("BG/Button" + i);
            ButtonObj[i].Find("Select").gameObject.SetActive(false);
        }

        // Each tab sets its filter and isClick before RefreshPanal, so switching tabs also sends
        // the grid back to its first row.
        UIEventListener.Get(ButtonObj[0].gameObject).onClick = (go) =>
        {
            GoodsTypeBn = SelectGoodsType.All;
            isClick = true;
            RefreshPanal();
        };
        UIEventListener.Get(ButtonObj[1].gameObject).onClick = (go) =>
        {
            GoodsTypeBn = SelectGoodsType.Goods;
            isClick = true;
            RefreshPanal();
        };
        UIEventListener.Get(ButtonObj[2].gameObject).onClick = (go) =>
        {
            GoodsTypeBn = SelectGoodsType.ArmsEquip;
            isClick = true;
            RefreshPanal();
        };
        UIEventListener.Get(ButtonObj[3].gameObject).onClick = (go) =>
        {
            GoodsTypeBn = SelectGoodsType.Food;
            isClick = true;
            RefreshPanal();
        };

        // Each currency counter opens the detail window and passes a fixed id of its own.
        UIEventListener.Get(transform.Find("BG/Mineral").gameObject).onClick = (go) =>
        {
            UIManager.Instance().OpenWindow(WinID.Detail, null, 700011);
        };

        UIEventListener.Get(transform.Find("BG/Arms").gameObject).onClick = (go) =>
        {
            UIManager.Instance().OpenWindow(WinID.Detail, null, 700013);
        };
        UIEventListener.Get(transform.Find("BG/Herb").gameObject).onClick = (go) =>
        {
            UIManager.Instance().OpenWindow(WinID.Detail, null, 700012);
        };
        UserGoodsPanal = transform.Find("UserPanal");
        // Slider of the quantity panel; SliderChange turns its 0..1 value into a count.
        GoodsNumSlider = UserGoodsPanal.Find("BG/SliderBg/Background").GetComponent<UISlider>();
        GoodsNumSlider.value = 0;
        UIEventListener.Get(UserGoodsPanal.Find("BG/CloseButton").gameObject).onClick = (go) => {
            CloseUserPanal();
        };
        // The quantity panel stays hidden until SetUserPanalValue shows it.
        UserGoodsPanal.gameObject.SetActive(false);

        // Adds the shared currency bar for gold, diamond and energy as a child of this window;
        // SetParent with false keeps the prefab's local layout.
        var pGo = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
        var CurrencytList = new List<CurrencyData>();
        CurrencytList.Add(new CurrencyData(CurrencyType.Gold));
        CurrencytList.Add(new CurrencyData(CurrencyType.Diamond));
        CurrencytList.Add(new CurrencyData(CurrencyType.Energy));
        var cur = GameObject.Instantiate(pGo);
        cur.transform.SetParent(transform, false);
        cur.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(48510), CurrencytList);

        transform.Find("UserPanal/BG/ConfirmButton/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48545);
        transform.Find("UserPanal/BG/SellPrice/title").GetComponent<UILabel>().text = Config.instance.GetTextById(5171);
    }

    /// <summary>
    /// Builds the list before subscribing; later bag and currency changes arrive through the
    /// listeners added here, each of which OnClose removes with the same handler.
    /// </summary>
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // The first opening defaults to the All tab, and later openings keep whichever tab was
        // last selected.
        GoodsTypeBn = (GoodsTypeBn != SelectGoodsType.Max) ? GoodsTypeBn : SelectGoodsType.All;
        RefreshPanal();
        transform.Find("BG/Herb/Num").GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.FoodCurrency.ToString();
        transform.Find("BG/Mineral/Num").GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.MineralCurrency.ToString();
        transform.Find("BG/Arms/Num").GetComponent<UILabel>().text = MonoSingleton<CPlayerDataManger>.instance.AttributeData.EquipCurrency.ToString();

        CSystemEventManager.AddEventListener(ESystemEventType.JL_RefreshPanal, RefreshPanal);
        // An update for one item shows that item's details, even if a different item is selected,
        // and redraws the visible cells.
        CSystemEventManager.AddEventListener<long>(ESystemEventType.JL_UpdateBagData, RefreshGoodsNum);

        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_FoodCurrency, UpdateMoney1);
        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_MineralCurrency, UpdateMoney2);
        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_EquipCurrency, UpdateMoney3);
        // Redraws the visible cells from the freshly built list.
        WrapContent.RefreshChildData(false);
    }

    /// <summary>
    /// Each RemoveEventListener here mirrors an AddEventListener in OnOpen and must use the same
    /// event type and handler.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_RefreshPanal, RefreshPanal);
        CSystemEventManager.RemoveEventListener<long>(ESystemEventType.JL_UpdateBagData, RefreshGoodsNum);

        CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_FoodCurrency, UpdateMoney1);
        CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_MineralCurrency, UpdateMoney2);
        CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_EquipCurrency, UpdateMoney3);
    }

    /// <summary>
    /// The currency handlers ignore the old value and write the new one: food goes to the Herb
    /// counter, mineral to Mineral and equip to Arms.
    /// </summary>
    private void UpdateMoney1(int NowNum, int NewNum)
    {
        transform.Find("BG/Herb/Num").GetComponent<UILabel>().text = NewNum.ToString();
    }

    private void UpdateMoney2(int NowNum, int NewNum)
    {
        transform.Find("BG/Mineral/Num").GetComponent<UILabel>().text = NewNum.ToString();
    }

    private void UpdateMoney3(int NowNum, int NewNum)
    {
        transform.Find("BG/Arms/Num").GetComponent<UILabel>().text = NewNum.ToString();
    }

    /// <summary>
    /// Rebuilds ShowDataList from BagDataManager for the current tab, then resizes and redraws the
    /// grid; it is also the handler for the JL_RefreshPanal event.
    /// </summary>
    void RefreshPanal()
    {
        switch (GoodsTypeBn)
        {
            case SelectGoodsType.All:
                ShowDataList = MonoSingleton<BagDataManager>.instance.GetALLGoods();
                break;
            case SelectGoodsType.Goods:
                ShowDataList = MonoSingleton<BagDataManager>.instance.GetBagGoods(BagGoodsType.JL_Goods);
                break;
            case SelectGoodsType.ArmsEquip:
                ShowDataList = MonoSingleton<BagDataManager>.instance.GetBagGoods(BagGoodsType.JL_ArmsEquip);
                break;
            case SelectGoodsType.Food:
                ShowDataList = MonoSingleton<BagDataManager>.instance.GetBagGoods(BagGoodsType.JL_Food);
                break;
            // An unexpected tab value such as Max falls back to All and also resets GoodsTypeBn.
            default:
                GoodsTypeBn = SelectGoodsType.All;
                ShowDataList = MonoSingleton<BagDataManager>.instance.GetALLGoods();
                break;
        }

        SetWrapContentLength();
    }

    void RefreshGoodsNum(long uID)
    {
        ShowGoodsInfo(uID);
    }

    /// <summary>
    /// Settles the selection first, then blanks every slot so that cells left over from a longer
    /// previous list do not stay visible, and finally sets how many rows the wrap content holds.
    /// </summary>
    void SetWrapContentLength()
    {
        SetButtonChange();
        //根据数量，确定长度
        for (int i = 0; i < WrapContent.transform.childCount; i++)
        {
            Transform Row_Info = WrapContent.transform.GetChild(i);
            for (int j = 0; j < Row_Info.childCount; j++)
            {
                Transform Grid_Info = Row_Info.GetChild(j);
                Grid_Info.name = "Grid";
                Grid_Info.Find("IsShow").gameObject.SetActive(false);
                Grid_Info.GetComponent<UISprite>().spriteName = "IconBox_Kong";
                Grid_Info.GetComponent<BoxCollider>().enabled = false;
            }
        }

        // With fewer than 30 items the grid has 6 rows of 5; otherwise it has items/5 plus 2 rows,
        // so 42 items give 8 + 2 = 10 rows and 30 items give 8.
        int SetNum = 0;
        if (ShowDataList.Count < 30)
        {
            SetNum = BagdefaultNum;
        }
        else
        {
            SetNum = (int)(ShowDataList.Count / BagRowNum) + 2;
        }

        // A tab click reinitialises the grid from row 0, while other refreshes such as events or
        // reopening update the row count and redraw the current rows.
        if (isClick)
        {
            WrapContent.Init(0, SetNum);
        }
        else
        {
            WrapContent.m_dataCount = SetNum;
            WrapContent.DelDataRefresh();
            WrapContent.RefreshChildData(true);
        }
        isClick = false;
    }

    /// <summary>
    /// Keeps the selection while the bag manager still finds the item by its id, whatever tab is
    /// showing. Otherwise it selects the first listed item, or sets -1 when the list is empty, and
    /// ShowGoodsInfo then blanks the panel if the lookup returns null.
    /// </summary>
    void SetButtonChange()
    {
        var Data = MonoSingleton<BagDataManager>.instance.GetItemByOnlyID(NowSelectuID);
        if (Data == null)
        {
            if (ShowDataList.Count > 0)
            {
                ShowDataList[0].IsSelect = true;
                NowSelectuID = ShowDataList[0].uID;
                ShowGoodWay(NowSelectuID);
            }
            else
            {
                NowSelectuID = -1;
            }
        }

        ShowGoodsInfo(NowSelectuID);
        for (int i = 0; i < ButtonObj.Length; i++)
        {
            ButtonObj[i].Find("Select").gameObject.SetActive((int)GoodsTypeBn == i);
        }
    }

    /// <summary>
    /// realIndex is the data row; rows outside 0..ShowDataList.Count-1 are left as they are.
    /// </summary>
    void OnInitializeItem(GameObject go, int wrapIndex, int realIndex)
    {
        int MaxIndex = ShowDataList.Count;
        if (realIndex >= 0 && realIndex < MaxIndex)
        {

            SetGridData(wrapIndex, realIndex);
        }
    }

    /// <summary>
    /// Walks the slots of the row from last to first and decrements CaclIndex before each use, so
    /// with five slots slot j gets item DataIndex*5+j; for example, DataIndex 2 starts at 15, gives
    /// 14 to slot 4 and gives 10 to slot 0.
    /// </summary>
    void SetGridData(int GridIndex, int DataIndex)
    {

        Transform Row_Info = WrapContent.transform.GetChild(GridIndex);

        int CaclIndex = (DataIndex + 1) * BagRowNum;

        for (int j = Row_Info.childCount - 1; j >= 0; j--)
        {
            Transform Grid_Info = Row_Info.GetChild(j);

            CaclIndex--;
            //第几个元素
            if (CaclIndex < ShowDataList.Count)
            {
                BagItem Data = ShowDataList[CaclIndex];
                // The slot is renamed to the item's uID.
                Grid_Info.name = Data.uID.ToString();
                Grid_Info.Find("IsShow").gameObject.SetActive(true);
                Grid_Info.GetComponent<UISprite>().spriteName = "DK_WuPin_" + Data.ItemQuality;
                Grid_Info.Find("IsShow/Item").GetComponent<UISprite>().spriteName = Data.ItemIcon;
                Grid_Info.Find("IsShow/GoodsNum").GetComponent<UILabel>().text = Data.ItemNowNum.ToString();
                Grid_Info.Find("IsShow/SelectSprite").gameObject.SetActive(Data.IsSelect);
                Grid_Info.GetComponent<BoxCollider>().enabled = true;

                // The click clears IsSelect on the old selection, marks this item and refreshes
                // the detail panel; because ShowGoodsInfo ends by redrawing the grid, the
                // selection frame moves to the new slot.
                UIEventListener.Get(Grid_Info.gameObject).onClick = (go) => {
                    BagItem NowData = MonoSingleton<BagDataManager>.instance.GetItemByOnlyID(NowSelectuID);
                    if (NowData != null)
                        NowData.IsSelect = false;
                    NowSelectuID = Data.uID;
                    Data.IsSelect = true;
                    ShowGoodsInfo(Data.uID);
                    ShowGoodWay(Data.uID);
                };
            }
            else
            {
                Grid_Info.name = "Grid";
                Grid_Info.Find("IsShow").gameObject.SetActive(false);
                Grid_Info.GetComponent<UISprite>().spriteName = "IconBox_Kong";
                Grid_Info.GetComponent<BoxCollider>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Shows the way button only when the item's config has a non-zero Skip value; if the item or
    /// its config is not found, the button keeps its previous visibility. Its click opens the
    /// detail window for this item's ItemID.
    /// </summary>
    void ShowGoodWay(long uID)
    {
        BagItem Data = MonoSingleton<BagDataManager>.instance.GetItemByOnlyID(uID);
        if (Data != null)
        {
            Property ItemConfig = Config.instance.GetTabelInID(Data.ItemID);
            if (ItemConfig != null)
            {
                int GoID = ItemConfig.GetProperty<int>(PID.Skip);
                if (GoID == 0)
                {
                    WayButton.gameObject.SetActive(false);
                }
                else
                {
                    WayButton.gameObject.SetActive(true);
                }
            }
        }
        UIEventListener.Get(WayButton.gameObject).onClick = (go) =>
        {
            UIManager.Instance().OpenWindow(WinID.Detail, null, Data.ItemID, new ItemEntity(Data.ItemID), 0);
        };
    }

    /// <summary>
    /// Fills the detail panel for the given id, or blanks it and darkens Use and Sell with a black
    /// tint and disabled colliders when the lookup returns null; in both cases it then redraws the
    /// visible grid cells.
    /// </summary>
    void ShowGoodsInfo(long uID)
    {
        BagItem Data = MonoSingleton<BagDataManager>.instance.GetItemByOnlyID(uID);
        if (Data != null)
        {

            GoodsInfoUI.Find("GoodsSprite").GetComponent<UISprite>().spriteName = Data.ItemIcon;

            GoodsInfoUI.Find("GoodsSprite/Bottom").GetComponent<UISprite>().spriteName = "DK_WuPin_" + Data.ItemQuality;

            GoodsInfoUI.Find("GoodsName").GetComponent<UILabel>().text = "[b]" + Data.ItemName(true) + "[/b] X" + Data.ItemNowNum;

            string Value1 =  Data.ItemDescription;

            int Value = 0;

            // Has to run before the SellButton.activeSelf checks below, because it decides whether
            // Sell is shown for this item.
            BuyAndSellChange(Data,ref Value);

            // Food descriptions are treated as format strings, and a format error leaves the raw
            // text in place.
            if (GoodsTypeBn == SelectGoodsType.Food)
            {
                try
                {
                    Value1 = string.Format(Value1, Value);
                }
                catch (System.Exception e) { }
            }

            GoodsInfoUI.Find("InfoLab").GetComponent<UILabel>().text = Value1;

            //用途描述
            Property ItemConfig = Config.instance.GetTabelInID(Data.ItemID);
            Transform Purpose = GoodsInfoUI.Find("InfoLab2");
            Purpose.gameObject.SetActive(false);
            // The literal text "null" in the table marks an item without a purpose line, and the
            // label stays hidden in that case.
            string PurposeValue = ItemConfig.GetProperty<string>(PID.Purpose, string.Empty);
            if (PurposeValue != "null")
            {
                Purpose.gameObject.SetActive(true);
                Purpose.GetComponent<UILabel>().text = PurposeValue;
            }

            GoodsInfoUI.Find("SellPriceNum").gameObject.SetActive(SellButton.gameObject.activeSelf);

            // The price and its currency icon are filled only when the Sell type is above 0; the
            // icon comes from the item table row whose id is that Sell type.
            if (SellButton.gameObject.activeSelf)
            {
                int Sell_Type = ItemConfig.GetProperty<int>(PID.Sell, -1);
                if (Sell_Type > 0)
                {
                    GoodsInfoUI.Find("SellPriceNum").GetComponent<UILabel>().text = ItemConfig.GetProperty<int>(PID.Sell_Num, 0).ToString();
                    GoodsInfoUI.Find("SellPriceNum/Icon/SellPriceTitle").GetComponent<UILabel>().text = Config.instance.GetTextById(5171);
                    GoodsInfoUI.Find("SellPriceNum/Icon").GetComponent<UISprite>().spriteName = Config.instance.GetRow(Config.Table.item, Sell_Type).GetProperty<string>(PID.Icon, string.Empty);
                }
            }
            UserButton.GetComponent<UISprite>().color = new Color(1, 1, 1);
            SellButton.GetComponent<UISprite>().color = new Color(1, 1, 1);
            UserButton.GetComponent<BoxCollider>().enabled = true;
            SellButton.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {

            GoodsInfoUI.Find("GoodsSprite").GetComponent<UISprite>().spriteName = string.Empty;

            GoodsInfoUI.Find("GoodsSprite/Bottom").GetComponent<UISprite>().spriteName = string.Empty;

            GoodsInfoUI.Find("GoodsName").GetComponent<UILabel>().text = string.Empty;

            GoodsInfoUI.Find("InfoLab").GetComponent<UILabel>().text = string.Empty;

            GoodsInfoUI.Find("InfoLab2").GetComponent<UILabel>().text = string.Empty;

            GoodsInfoUI.Find("SellPriceNum").GetComponent<UILabel>().text = string.Empty;

            UserButton.GetComponent<UISprite>().color = new Color(0, 0, 0);
            SellButton.GetComponent<UISprite>().color = new Color(0, 0, 0);
            UserButton.GetComponent<BoxCollider>().enabled = false;
            SellButton.GetComponent<BoxCollider>().enabled = false;
        }
		// Redraws the grid cells so that the selection frame and the counts match the bag.
		WrapContent.RefreshChildData(false);
    }

    /// <summary>
    /// Lays out and wires the Use and Sell buttons for one item from its config; if the config is
    /// missing it returns early and leaves the positions and handlers from the previous item. When
    /// both buttons are shown they sit at x -583 and -286, and if either is hidden both move to x
    /// -442.
    /// </summary>
    void BuyAndSellChange(BagItem Data, ref int Value)
    {
        Property ItemConfig = Config.instance.GetTabelInID(Data.ItemID);
        if (ItemConfig == null)
        {
            return;
        }
        UserButton.localPosition = new Vector3(-583, -377, 0);
        SellButton.localPosition = new Vector3(-286, -377, 0);
        if (ItemConfig.GetProperty<int>(PID.Use_Type, 0) == 1)
        {
            UserButton.gameObject.SetActive(true);
        }
        else
        {
            UserButton.localPosition = new Vector3(-442, -377, 0);
            SellButton.localPosition = new Vector3(-442, -377, 0);
            UserButton.gameObject.SetActive(false);
        }
        if (ItemConfig.GetProperty<int>(PID.Sell, 0)!=0)
        {
            SellButton.gameObject.SetActive(true);
        }
        else
        {
            UserButton.localPosition = new Vector3(-442, -377, 0);
            SellButton.localPosition = new Vector3(-442, -377, 0);
            SellButton.gameObject.SetActive(false);
        }
        // Sell opens the quantity panel in sell mode only while the item count is above zero.
        UIEventListener.Get(SellButton.gameObject).onClick = (go) =>
        {
            if (Data.ItemNowNum > 0)
            {
                SetUserPanalValue(Data, true);
            }
        };

        // Ues_Skip 0 means the item is used from this window; any other value turns Use into a
        // jump to another window.
        if (ItemConfig.GetProperty<int>(PID.Ues_Skip, 0) == 0)
        {
            UIEventListener.Get(UserButton.gameObject).onClick = (go) =>
            {
                // When more than one is held and more than one can be used at once, the player
                // picks a count; otherwise exactly one is used.
                if (Data.ItemNowNum > 1 && Data.UseMaxNumber > 1)
                {
                    SetUserPanalValue(Data, false);
                }
                else
                {
                    //如果是商人卡，先判断有没有商人,没有就飘字提示
                    if (Data.ItemType == (int)BagGoodsType.JL_Gift)
                    {
                        JL_BuildInfo build = null;
                        // Gift items are refused with tip 3205 while the player's MapId is below
                        // the DeblockBuild of the entry with key 4 in BuildDataDictionary,
                        // provided that entry exists.
                        if (MonoSingleton<JL_BuildDataManage>.instance.BuildDataDictionary.TryGetValue(4, out build) && MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId < build.DeblockBuild)
                        {
                            UITipManager.Instance().ShowPopupsById(3205);
                            return;
                        }
                        bool IsHaveMerchant = false;
                        int NowIndex;
                        // A hotel entry with room type 1 sets IsHaveMerchant, but an entry with
                        // room type 2 whose GeneralID equals the item's ItemUse_ID stops the use
                        // with tip 3207, even after a merchant has been found.
                        for (NowIndex = 0; NowIndex < MonoSingleton<HeroDataManager>.instance.HeroHotelDataList.Count; NowIndex++)
                        {
                            if (MonoSingleton<HeroDataManager>.instance.HeroHotelDataList[NowIndex].NowRoomType == 1)
                            {
                                IsHaveMerchant = true;
                            }
                            else if (MonoSingleton<HeroDataManager>.instance.HeroHotelDataList[NowIndex].NowRoomType == 2
                                && Data.ItemUse_ID == MonoSingleton<HeroDataManager>.instance.HeroHotelDataList[NowIndex].GeneralID)
                            {
                                UITipManager.Instance().ShowPopupsById(3207);
                                return;
                            }
                        }

                        // If no type-1 room was found, the use is refused with tip 3206.
                        if (IsHaveMerchant)
                        {
                            MonoSingleton<BagDataManager>.instance.SendToServerUseGoods(Data.uID, 1);
                        }
                        else
                        {
                            UITipManager.Instance().ShowPopupsById(3206);
                        }
                    }
                    else
                    {
                        MonoSingleton<BagDataManager>.instance.SendToServerUseGoods(Data.uID, 1);
                    }
                }
            };
        }
        else
        {
            UIEventListener.Get(UserButton.gameObject).onClick = (go) =>
            {
                // This window is hidden before the jump, so a Ues_Skip_Type outside 1..7 opens
                // nothing and leaves it hidden.
                gameObject.SetActive(false);
                if (ItemConfig.GetProperty<int>(PID.Ues_Skip_Type, 0) == 1)
                {
                    UIManager.Instance().OpenWindow(WinID.JL_SoldierControl,null,(int)GeneralMode.JL_SoldierControl,1);
                }
                else if (ItemConfig.GetProperty<int>(PID.Ues_Skip_Type, 0) == 2)
                {
                    UIManager.Instance().OpenWindow(WinID.CreatFoodPanal);
                }
                else if (ItemConfig.GetProperty<int>(PID.Ues_Skip_Type, 0) == 3)
                {
                    UIManager.Instance().OpenWindow(WinID.JL_GeneralsArena);
                }
                else if (ItemConfig.GetProperty<int>(PID.Ues_Skip_Type, 0) == 4)
                {
                    UIManager.Instance().OpenWindow(WinID.JL_HeroControl,null,0,(int)Hero_Mode.Mode_Hotel);
                }
                else if (ItemConfig.GetProperty<int>(PID.Ues_Skip_Type, 0) == 5)
                {
                    UIManager.Instance().OpenWindow(WinID.JL_HeroControl, null, 0, (int)Hero_Mode.Mode_Lodge);
                }
                else if (ItemConfig.GetProperty<int>(PID.Ues_Skip_Type, 0) == 6)
                {
                    UIManager.Instance().OpenWindow(WinID.GiftPanel, null, (int)Gift_Mode.IsBuild);
                }
                else if (ItemConfig.GetProperty<int>(PID.Ues_Skip_Type, 0) == 7)
                {
                    UIManager.Instance().OpenWindow(WinID.GiftPanel, null, (int)Gift_Mode.IsMap);
                }
            };
        }
    }

    /// <summary>
    /// Opens the quantity panel, where Type true sells and false uses. It sets the cap, the labels
    /// and the slider start, and registers the slider callback, the +/- handlers and the confirm
    /// handler, all bound to this Data; CloseUserPanal undoes the state kept per opening.
    /// </summary>
    void SetUserPanalValue(BagItem Data, bool Type)
    {

        UserGoodsPanal.gameObject.SetActive(true);
        UserGoodsPanal.Find("BG/GoodsIcon").GetComponent<UISprite>().spriteName = Data.ItemIcon;
        UserGoodsPanal.Find("BG/GoodsIcon/Bottom").GetComponent<UISprite>().spriteName = "DK_WuPin_" + Data.ItemQuality;
        UserGoodsPanal.Find("BG/GoodsName").GetComponent<UILabel>().text = Data.ItemName(true);
        if (Type)
        {
            MaxGoodsNum = Data.ItemNowNum;
        }
        else
        {
            // Using is capped by UseMaxNumber, so 12 held with UseMaxNumber 5 gives MaxGoodsNum 5.
            if (Data.UseMaxNumber < Data.ItemNowNum)
            {
                MaxGoodsNum = Data.UseMaxNumber;
            }
            else
            {
                MaxGoodsNum = Data.ItemNowNum;
            }
        }
        
        UserGoodsPanal.Find("BG/GoodsNum").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(48742), Data.ItemNowNum);
        UILabel SellLabel = null;
        UILabel UserLabel = null;
        SellLabel = UserGoodsPanal.Find("BG/SellPrice").GetComponent<UILabel>();
        UserLabel = UserGoodsPanal.Find("BG/UserNum").GetComponent<UILabel>();
        // The price label appears only when selling, and the count label moves into its place
        // otherwise.
        SellLabel.gameObject.SetActive(Type);
        UserLabel.transform.localPosition = !Type ? new Vector3(-59, -200, 0) : new Vector3(-350, -200, 0);
        UserGoodsPanal.Find("BG/Title").GetComponent<UILabel>().text = !Type ? Config.instance.GetTextById(48744) : Config.instance.GetTextById(48743);

        if (Type)
        {
            Property ItemConfig = Config.instance.GetTabelInID(Data.ItemID);
            int Sell_Type = ItemConfig.GetProperty<int>(PID.Sell, -1);
            // Unit price for the price label; when the Sell type is not above 0 the icon is
            // skipped and an error is logged.
            OneGoodsPrice = ItemConfig.GetProperty<int>(PID.Sell_Num, 0);
            if (Sell_Type > 0)
            {
                UserGoodsPanal.Find("BG/SellPrice/Icon").GetComponent<UISprite>().spriteName = Config.instance.GetRow(Config.Table.item, Sell_Type).GetProperty<string>(PID.Icon, string.Empty);
            }
            else
            {
                Logger.LogError("背包出售，获取货币Icon出错：ID==>" + Data.ItemID);
            }

            UIEventListener.Get(UserGoodsPanal.Find("BG/ConfirmButton").gameObject).onClick = (go) =>
            {
                MonoSingleton<BagDataManager>.instance.SendToServerSellGoods(Data.uID, NowSellNum);
                CloseUserPanal();
            };
        }
        else
        {
            // The use confirm repeats the gift-item checks with the chosen count and closes the
            // panel on every path.
            UIEventListener.Get(UserGoodsPanal.Find("BG/ConfirmButton").gameObject).onClick = (go) =>
            {
                if (Data.ItemType == (int)BagGoodsType.JL_Gift)
                {
                    JL_BuildInfo build = null;
                    if (MonoSingleton<JL_BuildDataManage>.instance.BuildDataDictionary.TryGetValue(4, out build) && MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId < build.DeblockBuild)
                    {
                        UITipManager.Instance().ShowPopupsById(3205);
                        CloseUserPanal();
                        return;
                    }
                    bool IsHaveMerchant = false;
                    int NowIndex;
                    for (NowIndex = 0; NowIndex < MonoSingleton<HeroDataManager>.instance.HeroHotelDataList.Count; NowIndex++)
                    {
                        if (MonoSingleton<HeroDataManager>.instance.HeroHotelDataList[NowIndex].NowRoomType == 1)
                        {
                            IsHaveMerchant = true;
                        }
                        else if (MonoSingleton<HeroDataManager>.instance.HeroHotelDataList[NowIndex].NowRoomType == 2
                            && Data.ItemUse_ID == MonoSingleton<HeroDataManager>.instance.HeroHotelDataList[NowIndex].GeneralID)
                        {
                            UITipManager.Instance().ShowPopupsById(3207);
                            CloseUserPanal();
                            return;
                        }
                    }

                    if (IsHaveMerchant)
                    {
                        MonoSingleton<BagDataManager>.instance.SendToServerUseGoods(Data.uID, NowSellNum);
                    }
                    else
                    {
                        UITipManager.Instance().ShowPopupsById(3206);
                    }
                }
                else
                {
                    MonoSingleton<BagDataManager>.instance.SendToServerUseGoods(Data.uID, NowSellNum);
                }
                CloseUserPanal();
            };
        }
        // The first labels use NowSellNum, which starts at 1 and is reset to 1 on every close.
        SellLabel.text = (NowSellNum * OneGoodsPrice).ToString();
        UserLabel.text = (!Type) ? Config.instance.GetTextById(48741) + NowSellNum : Config.instance.GetTextById(48740) + NowSellNum;
        if (Type)
        {
            // A single item starts the slider full with dragging disabled; otherwise it starts at
            // 0, which SliderChange maps to a count of 1.
            GoodsNumSlider.value = (Data.ItemNowNum == 1)?1:0;
            GoodsNumSlider.transform.GetComponent<BoxCollider>().enabled = (Data.ItemNowNum == 1) ? false : true;
        }
        else
        {
            if (Data.UseMaxNumber < Data.ItemMaxNum)
            {
                GoodsNumSlider.value = (Data.ItemMaxNum == 1)?1:0;
                GoodsNumSlider.transform.GetComponent<BoxCollider>().enabled = (Data.ItemMaxNum == 1) ? false : true;
            }
            else
            {
                GoodsNumSlider.value = (Data.ItemNowNum == 1)?1:0;
                GoodsNumSlider.transform.GetComponent<BoxCollider>().enabled = (Data.ItemNowNum == 1) ? false : true;
            }
        }
        

        SliderChange = delegate ()
        {
            // The slider value maps to floor(MaxGoodsNum * value), clamped to 1..MaxGoodsNum; with
            // a cap of 7, a value of 0.5 gives 3.5 and so 3, and a value of 0 gives 1.
            NowSellNum = (int)Mathf.Floor(MaxGoodsNum * GoodsNumSlider.value);
            if (NowSellNum >= MaxGoodsNum)
            {
                NowSellNum = MaxGoodsNum;
            }
            else if(NowSellNum <= 1)
            {
                NowSellNum = 1;
            }

            SellLabel.text = (NowSellNum * OneGoodsPrice).ToString();
            UserLabel.text = (!Type) ? Config.instance.GetTextById(48741) + NowSellNum : Config.instance.GetTextById(48740) + NowSellNum;

        };
        // Added on every opening and removed in CloseUserPanal, so opening the panel again does
        // not stack callbacks.
        EventDelegate.Add(GoodsNumSlider.onChange, SliderChange);

        // The +/- buttons step the count by one within its bounds and write it back to the slider
        // as NowSellNum/MaxGoodsNum; they set no labels themselves, which are written by the
        // slider callback.
        UIEventListener.Get(UserGoodsPanal.Find("BG/SliderBg/AddButton").gameObject).onClick = (go) =>
        {
            NowSellNum++;
            if (NowSellNum >= MaxGoodsNum)
            {
                NowSellNum = MaxGoodsNum;
            }
            GoodsNumSlider.value = (float)NowSellNum / (float)MaxGoodsNum;
        };
        UIEventListener.Get(UserGoodsPanal.Find("BG/SliderBg/SubButton").gameObject).onClick = (go) =>
        {
            NowSellNum--;
            if (NowSellNum <= 1)
            {
                NowSellNum = 1;
            }
            GoodsNumSlider.value = (float)NowSellNum / (float)MaxGoodsNum;
        };
    }

    /// <summary>
    /// Hides the quantity panel and resets the slider, price and count for the next opening; the
    /// slider callback is unregistered only if one is registered, and only after the slider reset.
    /// </summary>
    void CloseUserPanal()
    {
        UserGoodsPanal.gameObject.SetActive(false);
        GoodsNumSlider.value = 0;
        OneGoodsPrice = 0;
        NowSellNum = 1;
        if (SliderChange != null)
        {
            EventDelegate.Remove(GoodsNumSlider.onChange, SliderChange);
            SliderChange = null;
        }
    }
}
