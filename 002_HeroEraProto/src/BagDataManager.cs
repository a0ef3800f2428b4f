/*
 * Keeps the client-side copy of the player's bag, which is filled and changed only by the server
 * messages whose handlers Init registers under main id 36. Each item is held twice: once in
 * m_BagAllGoodsData keyed by its unique uID, and once in its category list in
 * m_BagGoodsDictionary. AddBagGoods and the delete handler add and remove entries in both maps
 * together. Array messages and single-item messages both go through Create, which builds a BagItem
 * and files it; the category list is then re-sorted through BagItem.CompareTo. Readers look items
 * up by uID or by category, or by config ID through GetPropNum, which also answers currency IDs
 * from player data.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public class BagDataManager : MonoSingleton<BagDataManager>
{
    /// <summary>
    /// Index of stored items by uID across all categories. Because it spans every category,
    /// AddBagGoods can reject a uID that is already filed under a different category.
    /// </summary>
    private Dictionary<long, BagItem> m_BagAllGoodsData = new Dictionary<long, BagItem>();
    /// <summary>
    /// Category lists, each created on first insert and re-sorted after every insert. GetBagGoods
    /// hands out these lists themselves rather than copies.
    /// </summary>
    private Dictionary<BagGoodsType, List<BagItem>> m_BagGoodsDictionary = new Dictionary<BagGoodsType, List<BagItem>>();

    protected override void Init()
    {
        // base.Init runs first, then eight handlers are bound. The pairs 1/5, 3/7 and 4/8 deliver
        // an item array or a single item for goods, food and arms equipment; 9 removes an item and
        // 10 sets a new count.
        base.Init();
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(36, 9, new MsgHandle(this.ROOTPACKETITEM_SC_DEL));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(36, 10, new MsgHandle(this.ROOTPACKETITEM_SC_NUM));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(36, 1, new MsgHandle(this.ROOTPACKETITEMDD_SC_COMMONITEM));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(36, 5, new MsgHandle(this.ROOTPACKETITEM_SC_COMMONITEM));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(36, 3, new MsgHandle(this.ROOTPACKETITEMDD_SC_FOOD));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(36, 7, new MsgHandle(this.ROOTPACKETITEM_SC_FOOD));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(36, 4, new MsgHandle(this.ROOTPACKETITEMDD_SC_BATMAN));
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle(36, 8, new MsgHandle(this.ROOTPACKETITEM_SC_BATEQUIP));
    }

    /// <summary>
    /// Asks the server to sell GoodsNum of the item with this uID, sent as a one-entry item_sell
    /// list. 0x24 is the same main id 36 that the handlers listen on. Neither send method changes
    /// the local maps.
    /// </summary>
    public void SendToServerSellGoods(long uID, int GoodsNum)
    {
        HeroEraProto.Send_SellItem_ToSS requestCmdData = new HeroEraProto.Send_SellItem_ToSS();
        HeroEraProto.SellItem_New item = new HeroEraProto.SellItem_New();
        item.item_uid = uID;
        item.item_num = GoodsNum;
        requestCmdData.item_sell.Add(item);
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.Send_SellItem_ToSS>(requestCmdData, 0x24, 12, null, cmd.CmdMainType.Proxy, false, false);
    }

    /// <summary>
    /// Same pattern as selling, but with sub-command 13 and a single item_uid and item_num instead
    /// of a list.
    /// </summary>
    public void SendToServerUseGoods(long uID, int UserNum)
    {
        HeroEraProto.Send_UseItem_ToSS requestCmdData = new HeroEraProto.Send_UseItem_ToSS();
        requestCmdData.item_uid = uID;
        requestCmdData.item_num = UserNum;
        MonoSingleton<NetworkManager>.Instance().SendMessage<HeroEraProto.Send_UseItem_ToSS>(requestCmdData, 0x24, 13, null, cmd.CmdMainType.Proxy, false, false);
    }

    private void ROOTPACKETITEM_SC_DEL(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.Send_DeleteItem_ToCC cc = (HeroEraProto.Send_DeleteItem_ToCC) comm.Object;
        // The category is derived from the config item_id, e.g. 400012 / 100000 = 4. If that
        // category has no list yet, nothing is removed and only SetHolidayData fires.
        BagGoodsType typeByID = GetTypeByID(cc.item_id);
        List<BagItem> list = null;
        if (this.m_BagGoodsDictionary.TryGetValue(typeByID, out list))
        {
            for (int i = 0; i < list.Count; i++)
            {
                BagItem item = list[i];
                if (item.uID == cc.item_uid)
                {
                    // uIDs are unique, so the loop stops at the first match. Removing the item
                    // from both maps keeps the index and the category list in step.
                    list.RemoveAt(i);
                    this.m_BagAllGoodsData.Remove(cc.item_uid);
                    break;
                }
            }
            // These three events fire whenever the category list exists, even when no item with
            // that uID was found in it.
            CSystemEventManager.Trigger(ESystemEventType.JL_RefreshPanal);
            CSystemEventManager.Trigger<long>(ESystemEventType.UpdateBagData, cc.item_uid);
            CSystemEventManager.Trigger(ESystemEventType.UpdateWaBaoData);
        }
        // SetHolidayData fires for every delete message, whether or not anything was removed.
        CSystemEventManager.Trigger(ESystemEventType.SetHolidayData);
    }

    /// <summary>
    /// Applies a new absolute count to an existing item. A message for a uID that is not stored
    /// only fires UpdateHolidayData.
    /// </summary>
    private void ROOTPACKETITEM_SC_NUM(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.Send_ItemChangeNum_ToCC cc = (HeroEraProto.Send_ItemChangeNum_ToCC) comm.Object;
        BagItem itemByOnlyID = null;
        if (this.m_BagAllGoodsData.TryGetValue(cc.item_uid, out itemByOnlyID))
        {
            // Popups appear only when the count rises: going from 3 to 8 shows a gain of 5. The
            // extra popup also requires the config IsPrompt flag to be 1.
            if ((cc.num > itemByOnlyID.ItemNowNum) && (MonoSingleton<ShopDataManager>.instance.GetItemData(cc.item_id).IsPrompt == 1))
            {
                UITipManager.Instance().ShowPopupsById(0x9c85, new object[] { MonoSingleton<ShopDataManager>.instance.GetItemData(cc.item_id).ItemNames, cc.num - itemByOnlyID.ItemNowNum });
            }
            if (cc.num > itemByOnlyID.ItemNowNum)
            {
                UITipManager.Instance().ShowItemTips(cc.num - itemByOnlyID.ItemNowNum, cc.item_id);
            }
            // diamondConsumption receives the signed change, so 8 to 3 passes -5 and an unchanged
            // count passes 0.
            MonoSingleton<ShopDataManager>.instance.diamondConsumption(itemByOnlyID.ItemName(true), cc.num - itemByOnlyID.ItemNowNum);
            // The stored count is replaced only at this point, because every difference above is
            // computed against the old value and would read 0 if this ran first.
            itemByOnlyID.ItemNowNum = cc.num;
            CSystemEventManager.Trigger<long>(ESystemEventType.JL_UpdateBagData, cc.item_uid);
            CSystemEventManager.Trigger<long>(ESystemEventType.UpdateBagData, cc.item_uid);
            CSystemEventManager.Trigger(ESystemEventType.UpdateWaBaoData);
        }
        CSystemEventManager.Trigger(ESystemEventType.UpdateHolidayData);
    }

    /// <summary>
    /// Array message: every entry is filed as arms equipment, and the list is sorted once after the
    /// loop rather than once per entry.
    /// </summary>
    private void ROOTPACKETITEMDD_SC_BATMAN(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.Send_BatEquop_ToCC cc = (HeroEraProto.Send_BatEquop_ToCC) comm.Object;
        foreach (HeroEraProto.BatEquipPropp propp in cc.batEquip_arr)
        {
            this.Create(BagGoodsType.JL_ArmsEquip, propp);
        }
        this.SortBagGoods(BagGoodsType.JL_ArmsEquip);
    }

    /// <summary>
    /// Single-item variant: files one entry, re-sorts the category, and shows an item tip for the
    /// delivered num.
    /// </summary>
    private void ROOTPACKETITEM_SC_BATEQUIP(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.BatEquipPropp data = (HeroEraProto.BatEquipPropp) comm.Object;
        this.Create(BagGoodsType.JL_ArmsEquip, data);
        this.SortBagGoods(BagGoodsType.JL_ArmsEquip);
        UITipManager.Instance().ShowItemTips(data.num, data.item_id);
    }

    /// <summary>
    /// Array message for goods, handled in the same way as the arms-equipment array handler.
    /// </summary>
    private void ROOTPACKETITEMDD_SC_COMMONITEM(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.Send_CommonItem_ToCC cc = (HeroEraProto.Send_CommonItem_ToCC) comm.Object;
        foreach (HeroEraProto.CommonItemPropp propp in cc.common_item_arr)
        {
            this.Create(BagGoodsType.JL_Goods, propp);
        }
        this.SortBagGoods(BagGoodsType.JL_Goods);
    }

    /// <summary>
    /// Single goods item: files and sorts it, shows a prompt popup when the config IsPrompt is 1,
    /// always shows an item tip, and then fires UpdateWaBaoData.
    /// </summary>
    private void ROOTPACKETITEM_SC_COMMONITEM(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.CommonItemPropp propp = (HeroEraProto.CommonItemPropp) comm.Object;
        this.Create(BagGoodsType.JL_Goods, propp);
        this.SortBagGoods(BagGoodsType.JL_Goods);
        if (MonoSingleton<ShopDataManager>.instance.GetItemData(propp.item_id).IsPrompt == 1)
        {
            UITipManager.Instance().ShowPopupsById(0x9c85, new object[] { MonoSingleton<ShopDataManager>.instance.GetItemData(propp.item_id).ItemNames, propp.num });
        }
        UITipManager.Instance().ShowItemTips(propp.num, propp.item_id);
        CSystemEventManager.Trigger(ESystemEventType.UpdateWaBaoData);
    }

    /// <summary>
    /// Array message for food, with one sort after all entries have been filed.
    /// </summary>
    private void ROOTPACKETITEMDD_SC_FOOD(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.Send_Food_ToCC cc = (HeroEraProto.Send_Food_ToCC) comm.Object;
        foreach (HeroEraProto.FoodPropss propps in cc.food_arr)
        {
            this.Create(BagGoodsType.JL_Food, propps);
        }
        this.SortBagGoods(BagGoodsType.JL_Food);
    }

    /// <summary>
    /// Single food item: filed, sorted and announced with an item tip, without a prompt check.
    /// </summary>
    private void ROOTPACKETITEM_SC_FOOD(Sellelio.Unity.Net.Client.ProtobufCommand comm)
    {
        HeroEraProto.FoodPropss propps = (HeroEraProto.FoodPropss) comm.Object;
        this.Create(BagGoodsType.JL_Food, propps);
        this.SortBagGoods(BagGoodsType.JL_Food);
        UITipManager.Instance().ShowItemTips(propps.num, propps.item_id);
    }

    /// <summary>
    /// Casts the payload to the proto class that matches the category, loads the config through
    /// InitData, and files the result with AddBagGoods. The item it returns is the one it built,
    /// even when AddBagGoods rejected it as a duplicate.
    /// </summary>
    private BagItem Create(BagGoodsType type, object data)
    {
        BagItem data2 = new BagItem();
        switch (type)
        {
            case BagGoodsType.JL_ArmsEquip:
            {
                HeroEraProto.BatEquipPropp propp2 = data as HeroEraProto.BatEquipPropp;
                data2.InitData(propp2.item_uid, propp2.num, propp2.item_id);
                break;
            }
            case BagGoodsType.JL_Food:
            {
                HeroEraProto.FoodPropss propss = data as HeroEraProto.FoodPropss;
                data2.InitData(propss.item_uid, propss.num, propss.item_id);
                break;
            }
            case BagGoodsType.JL_Goods:
            {
                HeroEraProto.CommonItemPropp propp = data as HeroEraProto.CommonItemPropp;
                // The goods proto carries its uID in a field named iterm_uid.
                data2.InitData(propp.iterm_uid, propp.num, propp.item_id);
                break;
            }
        }
        this.AddBagGoods(type, data2);
        return data2;
    }

    /// <summary>
    /// Creates the category list on first use, then adds the item to both maps. A uID already
    /// present in any category is logged and dropped, so a repeated array message adds nothing
    /// twice.
    /// </summary>
    private void AddBagGoods(BagGoodsType type, BagItem data)
    {
        List<BagItem> list;
        if (!this.m_BagGoodsDictionary.TryGetValue(type, out list))
        {
            list = new List<BagItem>();
            this.m_BagGoodsDictionary[type] = list;
        }
        if (!this.m_BagAllGoodsData.ContainsKey(data.uID))
        {
            this.m_BagAllGoodsData.Add(data.uID, data);
            list.Add(data);
        }
        else
        {
            Logger.LogError("服务器下发背包道具uID重复：" + data.uID, new object[0]);
        }
    }

    /// <summary>
    /// List.Sort uses BagItem.CompareTo: ascending priority first, then higher ItemUse first, then
    /// ascending type and ID.
    /// </summary>
    private void SortBagGoods(BagGoodsType type)
    {
        List<BagItem> list;
        if (this.m_BagGoodsDictionary.TryGetValue(type, out list))
        {
            list.Sort();
        }
    }

    /// <summary>
    /// Lookup by uID alone. A miss logs an error and returns null, so callers must check the
    /// result.
    /// </summary>
    public BagItem GetItemByOnlyID(long uID)
    {
        BagItem item;
        if (this.m_BagAllGoodsData.TryGetValue(uID, out item))
        {
            return item;
        }
        Logger.LogError(string.Format("背包数据获取失败，没有发现uID为{0}的道具", uID), new object[0]);
        return null;
    }

    /// <summary>
    /// Builds a new list holding goods, then food, then arms equipment, each in its stored sorted
    /// order. The list is a fresh copy, but the BagItem objects inside it are the stored ones.
    /// </summary>
    public List<BagItem> GetALLGoods()
    {
        List<BagItem> list = new List<BagItem>();
        List<BagItem> list2 = null;
        if (this.m_BagGoodsDictionary.TryGetValue(BagGoodsType.JL_Goods, out list2))
        {
            for (int i = 0; i < list2.Count; i++)
            {
                list.Add(list2[i]);
            }
        }
        if (this.m_BagGoodsDictionary.TryGetValue(BagGoodsType.JL_Food, out list2))
        {
            for (int j = 0; j < list2.Count; j++)
            {
                list.Add(list2[j]);
            }
        }
        if (this.m_BagGoodsDictionary.TryGetValue(BagGoodsType.JL_ArmsEquip, out list2))
        {
            for (int k = 0; k < list2.Count; k++)
            {
                list.Add(list2[k]);
            }
        }
        return list;
    }

    /// <summary>
    /// Returns the stored category list itself, so changes to it change the bag. When the category
    /// has no list yet, a new empty list is returned instead.
    /// </summary>
    public List<BagItem> GetBagGoods(BagGoodsType type)
    {
        List<BagItem> list = new List<BagItem>();
        if (this.m_BagGoodsDictionary.TryGetValue(type, out list))
        {
            return list;
        }
        return new List<BagItem>();
    }

    /// <summary>
    /// Returns how many of a config ID the player holds. The quotient by 100000 picks the source:
    /// 4, 5 and 6 map to a bag category, 7 reads a player value through CurrencyType, and any other
    /// quotient leaves the category Unknown.
    /// </summary>
    public int GetPropNum(int PropID)
    {
        int num = PropID / 0x186a0;
        int propNum = 0;
        BagGoodsType unknown = BagGoodsType.Unknown;
        List<BagItem> list = new List<BagItem>();
        switch (num)
        {
            case 4:
                unknown = BagGoodsType.JL_ArmsEquip;
                break;

            case 5:
                unknown = BagGoodsType.JL_Goods;
                break;

            case 6:
                unknown = BagGoodsType.JL_Food;
                break;

            case 7:
            {
                // The whole ID is cast, not the quotient, so 700005 becomes the CurrencyType with
                // that value. A value that matches no case breaks out and falls through to
                // searching the Unknown category.
                CurrencyType currencyType = (CurrencyType) PropID;
                switch (currencyType)
                {
                    case CurrencyType.PlayerExp:
                        return MonoSingleton<CPlayerDataManger>.instance.AttributeData.PlayerExp;

                    case CurrencyType.GeneralExp:
                        return MonoSingleton<CPlayerDataManger>.instance.AttributeData.GeneralExp;

                    case CurrencyType.SoilderExp:
                        return MonoSingleton<CPlayerDataManger>.instance.AttributeData.SoldierExp;

                    case CurrencyType.Energy:
                        return MonoSingleton<CPlayerDataManger>.instance.AttributeData.Energy;

                    case CurrencyType.Gold:
                        return MonoSingleton<CPlayerDataManger>.instance.AttributeData.Gold;

                    case CurrencyType.Diamond:
                        return MonoSingleton<CPlayerDataManger>.instance.AttributeData.Diamond;

                    case CurrencyType.ArenaPrestige:
                        return MonoSingleton<CPlayerDataManger>.instance.AttributeData.ArenaPrestige;

                    case CurrencyType.GeneralCurrency:
                        return MonoSingleton<CPlayerDataManger>.instance.AttributeData.GeneralCurrency;

                    case CurrencyType.StarCurrency:
                        return MonoSingleton<CPlayerDataManger>.instance.AttributeData.StarCurrency;

                    case CurrencyType.StairsCurrency:
                        return MonoSingleton<CPlayerDataManger>.instance.AttributeData.StairsCurrency;

                    case CurrencyType.MineralCurrency:
                        return MonoSingleton<CPlayerDataManger>.instance.AttributeData.MineralCurrency;

                    case CurrencyType.FoodCurrency:
                        return MonoSingleton<CPlayerDataManger>.instance.AttributeData.FoodCurrency;

                    case CurrencyType.EquipCurrency:
                        return MonoSingleton<CPlayerDataManger>.instance.AttributeData.EquipCurrency;

                    case CurrencyType.FactionActive:
                        return MonoSingleton<CPlayerDataManger>.instance.AttributeData.FactionActive;

                    case CurrencyType.LeagueActive:
                        // League activity is read from LeagueDataManage instead of the player
                        // attribute data.
                        return MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.NowLeagueActive;

                    case CurrencyType.VIPExp:
                        return MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevelEXP;

                    case CurrencyType.CrossMoney:
                        return MonoSingleton<CPlayerDataManger>.instance.AttributeData.CountryBattleCross;
                }
                break;
            }
        }
        // Returns the count of the first stack with this ID, not a sum over stacks; a missing list
        // or no match yields 0. Example: 500123 / 100000 = 5 selects JL_Goods, which is then
        // scanned for ItemID 500123.
        if (this.m_BagGoodsDictionary.TryGetValue(unknown, out list))
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].ItemID == PropID)
                {
                    propNum = list[i].ItemNowNum;
                    break;
                }
            }
        }
        return propNum;
    }

    /// <summary>
    /// Integer division by 100000 gives the category, so 600001 yields 6, cast straight to
    /// BagGoodsType. Any ID from -99999 to 99999 gives 0 and therefore Unknown.
    /// </summary>
    public static BagGoodsType GetTypeByID(int ID)
    {
        int num = ID / 0x186a0;
        if (num == 0)
        {
            return BagGoodsType.Unknown;
        }
        return (BagGoodsType) num;
    }

    /// <summary>
    /// Empties both maps together. The registered message handlers stay bound.
    /// </summary>
    public void ClearAllData()
    {
        this.m_BagAllGoodsData.Clear();
        this.m_BagGoodsDictionary.Clear();
    }
}
