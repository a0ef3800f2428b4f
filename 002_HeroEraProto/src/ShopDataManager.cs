/*
 * Keeps the client-side state of every in-game shop on one singleton instance. It builds a catalog
 * of shops and goods from config tables. It also holds personal and server-wide purchase counts
 * and one list of ShopItemEntity per shop (diamond, material, mystery, stairs, arena and league).
 * Init registers the network reply handlers and then builds the catalog; each server reply updates
 * the count dictionaries and rebuilds the matching list. Each rebuilt entity gets RemainNum and
 * IsLimite from its config limits minus the counts, and most rebuilds then fire an event for the
 * UI. Material and mystery replies set a timer at the server refresh time plus a fixed period; the
 * timer asks the server again, so each reply schedules the next. Paying for diamonds either starts
 * a client-side SDK payment straight away or first gets an order from the server, whose reply then
 * starts the SDK payment.
 */
using System;
using System.Collections.Generic;
using HeroEraProto;
using Sellelio.Unity.Net.Client;
using UnityEngine;
using cmd;
/// <summary>
/// All dictionaries and lists below belong to the single MonoSingleton instance, so the network
/// handlers registered in Init and the public accessors used by the UI read and write the same
/// objects.
/// </summary>
public class ShopDataManager : MonoSingleton<ShopDataManager>
{
    /// <summary>
    /// Keyed by the ShopBaseConfig row ID cast to AllShopType; InitData fills each ShopData's
    /// ShopGoodsID list from the ShopGoods table.
    /// </summary>
    public Dictionary<AllShopType, ShopData> AllShopDataDictionary = new Dictionary<AllShopType, ShopData>();
    /// <summary>
    /// Keyed by ShopGoods row ID; ROOTSHOP_SC_SHOPINFO_SEND and ROOTSHOP_SC_UPDATE_LIMITNUM write
    /// the server's purchase counts into these entries.
    /// </summary>
    public Dictionary<int, ShopItem> AllShopGoodsDataDictionary = new Dictionary<int, ShopItem>();
    /// <summary>
    /// Cache filled on demand by GetItemData; entries are added but never removed, so each ID maps
    /// to one BaseItem for the life of the instance.
    /// </summary>
    private Dictionary<int, BaseItem> AllItemDataDictionary = new Dictionary<int, BaseItem>();
    /// <summary>
    /// Holds the latest purchase: AskPay sets payType, and ROOTSHOP_SC_RET_BUYDIAMOND fills in
    /// price, value and order ID.
    /// </summary>
    public buyDiamondInfo buyInfo = new buyDiamondInfo();
    private List<ShopItemEntity> arenaShopData = new List<ShopItemEntity>();
    /// <summary>
    /// Set by ROOTSHOP_SC_UPDATE_BUYNUM when its type is 2, and subtracted from
    /// VipPower.EnergyPurchaseTimes to give the remaining purchases of item 502001.
    /// </summary>
    public int buyEnergyNum;
    /// <summary>
    /// Set by ROOTSHOP_SC_UPDATE_BUYNUM when its type is 1, and subtracted from VipPower.GoldTimes
    /// to give the remaining purchases of item 700005.
    /// </summary>
    public int buyGoldNm;
    public int buyPVPNum;
    private List<ShopItemEntity> diamondShopData = new List<ShopItemEntity>();
    private List<ShopItemEntity> materialShopData = new List<ShopItemEntity>();

    /// <summary>
    /// 个人限购
    /// </summary>
    private Dictionary<int, int> myselfLimit = new Dictionary<int, int>();
    /// <summary>
    /// -1 means no timer is scheduled, the same value the material and mystery IDs are reset to
    /// when their timers fire.
    /// </summary>
    public int m_discountSchedulerID = -1;
    public int m_limitSchedulerID = -1;
    /// <summary>
    /// 材料倒计时ID
    /// </summary>
    public int m_materialSchedulerID = -1;
    /// <summary>
    /// 神秘倒计时ID
    /// </summary>
    public int m_mysterySchedulerID = -1;

    /// <summary>
    /// Each material slot can be bought once per refresh: RemainNum is 1 minus already_buynum, so a
    /// server count of 0 gives 1 and a count of 1 gives 0.
    /// </summary>
    private readonly int MATERIALLIMIT = 1;
    /// <summary>
    /// 7200 is added to the server's fresh_time to get the moment the material shop is requested
    /// again.
    /// </summary>
    private readonly int MATERIALTIME = 2 * 60 * 60;
    /// <summary>
    /// Mystery slots use the same once-per-refresh rule as material slots: RemainNum is 1 minus the
    /// count bought.
    /// </summary>
    private readonly int MYSTERYLIMIT = 1;
    /// <summary>
    /// 14400 is added to fresh_time, twice the material period, before the mystery shop is
    /// requested again.
    /// </summary>
    private readonly int MYSTERYTIME = 4 * 60 * 60;
    /// <summary>
    /// Replaced with a new list on each mystery reply, so code holding the old list reference will
    /// not see later updates.
    /// </summary>
    private List<ShopItemEntity> mysteryShopData = new List<ShopItemEntity>();
    /// <summary>
    /// 全服限购
    /// </summary>
    private Dictionary<int, int> quanfuLimit = new Dictionary<int, int>();
    /// <summary>
    /// Rebuilt from the stair_shop table, with the server reply deciding only which rows are
    /// already bought.
    /// </summary>
    private List<ShopItemEntity> stairsShopData = new List<ShopItemEntity>();
    private List<ShopItemEntity> countryShopData = new List<ShopItemEntity>();
    /// <summary>
    /// Copied from the shop info message each time ROOTSHOP_SC_SHOPINFO_SEND arrives.
    /// </summary>
    public double serverTime;
    /// <summary>
    /// Null until ShopConfig is first read; see the getter below.
    /// </summary>
    private Dictionary<int, Property> shopConfig;
    private bool _IsTimeShopPrompt = true;
    public bool IsTimeShopPrompt
    {
        get { return _IsTimeShopPrompt; }
        set { _IsTimeShopPrompt = value; }
    }
    public List<ShopItemEntity> ArenaShopData { get { return arenaShopData; } set { arenaShopData = value; } }
    public List<ShopItemEntity> DiamondShopData { get { return diamondShopData; } set { diamondShopData = value; } }
    /// <summary>
    /// Backed by meterialRefreshTimes, which InitMaterialData sets from the server's fresh_num.
    /// </summary>
    public int MaterialRefreshTimes { get { return meterialRefreshTimes; } set { meterialRefreshTimes = value; } }
    public List<ShopItemEntity> MaterialShopData { get { return materialShopData; } set { materialShopData = value; } }
    public Dictionary<int, int> MyselfLimit { get { return myselfLimit; } set { myselfLimit = value; } }
    public int MysteryRefreshTimes { get { return mysteryRefreshTimes; } set { mysteryRefreshTimes = value; } }
    public List<ShopItemEntity> MysteryShopData { get { return mysteryShopData; } set { mysteryShopData = value; } }
    public Dictionary<int, int> QuanfuLimit { get { return quanfuLimit; } set { quanfuLimit = value; } }
    /// <summary>
    /// Loads the shop table on first read and caches it; if GetTable returns null, the next read
    /// tries again.
    /// </summary>
    public Dictionary<int, Property> ShopConfig
    {
        get
        {
            if (shopConfig == null)
                shopConfig = Config.Instance.GetTable(Config.Table.shop);
            return shopConfig;
        }
    }
    public List<ShopItemEntity> StairsShopData { get { return stairsShopData; } set { stairsShopData = value; } }
    public List<ShopItemEntity> CountryShopData { get { return countryShopData; } set { countryShopData = value; } }
    private int meterialRefreshTimes;
    private int mysteryRefreshTimes;
    /// <summary>
    /// Builds the config-side catalog in two passes: first one ShopData per ShopBaseConfig row,
    /// then each ShopGoods row attached to its shop by GoodsShopType. The shops must exist before
    /// the goods pass looks them up. Init calls this once after registering handlers.
    /// </summary>
    public void InitData()
    {
        // With no server data, every stair row starts with RemainNum 1 until the PVP shop reply
        // says which rows are bought.
        InitStairData(null);
        // Both dictionaries are cleared first because Dictionary.Add below throws on a key that is
        // already present, which would happen if this ran twice.
        AllShopDataDictionary.Clear();
        AllShopGoodsDataDictionary.Clear();
        Dictionary<int, Property> tblShopBase = null;
        tblShopBase = Config.instance.GetTable(Config.Table.ShopBaseConfig);
        foreach (int ID in tblShopBase.Keys)
        {
            ShopData shopBaseData = new ShopData(ID);
            // Starts each shop with an empty goods list so that only the ShopGoods pass below
            // fills it.
            shopBaseData.ShopGoodsID.Clear();
            AllShopDataDictionary.Add((AllShopType)ID, shopBaseData);
        }
        tblShopBase = Config.instance.GetTable(Config.Table.ShopGoods);
        foreach (int ID in tblShopBase.Keys)
        {
            ShopItem baseShopItem = new ShopItem(ID);
            // A good whose shop type has no ShopBaseConfig row is logged, but it is still stored
            // in AllShopGoodsDataDictionary after this check.
            if (AllShopDataDictionary.ContainsKey(baseShopItem.GoodsShopType))
            {
                AllShopDataDictionary[baseShopItem.GoodsShopType].ShopGoodsID.Add(baseShopItem.GoodsID);
                // Called only to create and cache the good's BaseItem ahead of use; the return
                // value is discarded.
                GetItemData(baseShopItem.GoodsItemID);
            }
            else
            {
                Logger.LogError("ID为：" + baseShopItem.GoodsID + "的商品，没有归属任何商店，请检查配表。");
            }

            AllShopGoodsDataDictionary.Add(ID, baseShopItem);
        }
    }
    /// <summary>
    /// Memoized lookup: the first call for an ID creates a BaseItem and stores it, and later calls
    /// return that same instance.
    /// </summary>
    public BaseItem GetItemData(int ID)
    {
        BaseItem item = null;
        if (AllItemDataDictionary.TryGetValue(ID, out item) == false)
        {
            item = new BaseItem(ID);
            AllItemDataDictionary.Add(ID, item);
        }

        return item;
    }
    /// <summary>
    /// Returns the goods of one shop, read from the config catalog. Only shops whose
    /// ShopData.ShopType is Gold are served this way, and each good in them is kept only if
    /// ShopUIManage.TimeControl says it is currently shown. Other shop types get their goods from
    /// the server, so they log an error and return an empty list. A missing shop also logs and
    /// returns an empty list.
    /// </summary>
    public List<ShopItem> GetShopGoodsByShopID(AllShopType ShopType)
    {
        List<ShopItem> items = new List<ShopItem>();
        items.Clear();
        ShopData shopData = null;
        if (AllShopDataDictionary.TryGetValue(ShopType, out shopData) == true)
        {
            for (int i = 0; i < shopData.ShopGoodsID.Count; i++)
            {
                ShopItem item = null;
                // IDs listed in the shop but missing from the goods dictionary are logged and
                // skipped, and the loop goes on with the next one.
                if (AllShopGoodsDataDictionary.TryGetValue(shopData.ShopGoodsID[i], out item) == true)
                {
                    if (shopData.ShopType == Shop.ShopType.Gold)
                    {
                        // TimeControl returns an object array whose first element, cast to bool,
                        // decides whether the good is shown right now.
                        if ((bool)(MonoSingleton<ShopUIManage>.instance.TimeControl(item.GoodsShowTimeID, item.GoodsItemID)[0]))
                        {
                            items.Add(item);
                        }
                    }
                    else
                    {
                        Logger.LogError("数据获取失败，ID为：" + (int)ShopType + "的商店的商品由服务器下发。");
                        // Stops at the first good found, so a server-driven shop logs once and
                        // returns no items instead of logging once per good.
                        break;
                    }
                }
                else
                {
                    Logger.LogError("ID为：" + shopData.ShopGoodsID[i] + "的商品不存在。");
                }
            }
            // Runs for every shop that exists, whether or not any goods were added.
            shopData.SpecialShop(ShopType);
        }
        else
        {
            Logger.LogError("ID为：" + (int)ShopType + "的商店不存在。");
        }
        return items;
    }
    /// <summary>
    /// Handlers are registered before InitData runs. Every handler below writes into the
    /// dictionaries and lists that InitData and the Init... builders share.
    /// </summary>
    protected override void Init()
    {
        base.Init();
        NetworkManager.Instance().RegistMessageEventHandle(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_SC_SHOPINFO_SEND, ROOTSHOP_SC_SHOPINFO_SEND);
        NetworkManager.Instance().RegistMessageEventHandle(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_SC_UPDATE_BUYNUM, ROOTSHOP_SC_UPDATE_BUYNUM);
        NetworkManager.Instance().RegistMessageEventHandle(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_SC_RET_BUYGOODS, ROOTSHOP_SC_RET_BUYGOODS);
        NetworkManager.Instance().RegistMessageEventHandle(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_SC_RET_BUYDIAMOND, ROOTSHOP_SC_RET_BUYDIAMOND);
        NetworkManager.Instance().RegistMessageEventHandle(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_SC_UPDATE_LIMITNUM, ROOTSHOP_SC_UPDATE_LIMITNUM);
        NetworkManager.Instance().RegistMessageEventHandle(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_SC_REQUEST_MYSTERYSHOP, ROOTSHOP_SC_REQUEST_MYSTERYSHOP);
        NetworkManager.Instance().RegistMessageEventHandle(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_SC_REQUEST_MATERIALSHOP, ROOTSHOP_SC_REQUEST_MATERIALSHOP);
        NetworkManager.Instance().RegistMessageEventHandle(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_SC_REQUEST_PVPSHOPDATA, ROOTSHOP_SC_REQUEST_PVPSHOPDATA);
        NetworkManager.Instance().RegistMessageEventHandle(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_SC_DIAMONDREQUEST_MYSTERYSHOP, ROOTSHOP_SC_DIAMONDREQUEST_MYSTERYSHOP);
        NetworkManager.Instance().RegistMessageEventHandle(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_SC_DIAMONDREQUEST_MATERIALSHOP, ROOTSHOP_SC_DIAMONDREQUEST_MATERIALSHOP);
        NetworkManager.Instance().RegistMessageEventHandle(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_SC_REQUEST_BUY_ITEM, ROOTSHOP_SC_REQUEST_BUY_ITEM);
        NetworkManager.Instance().RegistMessageEventHandle(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_SC_REQUEST_PVPARENASHOP, ROOTSHOP_SC_REQUEST_PVPARENASHOP);

        // The faction shop info and exchange messages arrive on the ROOT_SYSTEM type, unlike the
        // other shop messages, which arrive on ROOT_SHOP.
        NetworkManager.Instance().RegistMessageEventHandle(MessageType.ROOT_SYSTEM, MessageID.SERVER_FACTIONSHOP_INFO, ROOTSYSTEM_SC_FACTION_SHOP_INFO);
        NetworkManager.Instance().RegistMessageEventHandle(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_SC_REQUEST_FACTIONSHOP, ROOTSHOP_SC_REQUEST_FACTIONSHOP);
        NetworkManager.Instance().RegistMessageEventHandle(MessageType.ROOT_SYSTEM, MessageID.SERVER_FACTIONSHOP_EXCHANGE, ROOTSYSTEM_SC_FACTION_SHOP_EXCHANGE);


        // A VIP level change alters both the allowances and the visibility used by the diamond and
        // league lists; the listener is removed in OnDestroy.
        CSystemEventManager.AddEventListener<int, int>(ESystemEventType.Player_VipLevel, Player_VipLevel);
        InitData();
    }
    public void OnDestroy()
    {
        CSystemEventManager.RemoveEventListener<int, int>(ESystemEventType.Player_VipLevel, Player_VipLevel);
    }
    /// <summary>
    /// Both event arguments are ignored; the two lists are rebuilt from the current player data.
    /// </summary>
    void Player_VipLevel(int arg1, int arg2)
    {
        InitDiamondData();
        UpdateLeagueShopData();
    }
    #region Ask的方式来支付
    //所有游戏进来都是这个流程
    public void AskPay(VipGridData data)
    {
        // Chooses how to pay by SDK type and platform. The matched branches start a client-side
        // payment with only the VipID, or open a platform order. Any SDK type that matches no
        // branch, including the last branch's SDK when not on iPhone, falls to the final else.
        // That branch asks the server for an order through ROOTSHOP_CS_REQUEST_BUYDIAMOND.
        if (Main.instance.SDK_Type == SDKType.SDK_IOS_Elf)
        {
            // Reads pay_id from the last server; a pay_id that matches neither case sets no
            // payType and starts no payment.
            switch((IosPayWay)MonoSingleton<ServerManager>.instance.LastServer.pay_id)
            {
                    //在UP方式支付
                case IosPayWay.Ios_Normal:
                    // payType is recorded in buyInfo before the payment starts, so it is already
                    // set when later code reads it.
                    buyInfo.payType = "appStore";
                    Main.instance.PayIos(data.VipID.ToString());
                    break;
                    //平台方式支付
                case IosPayWay.Ios_Platform:
                    buyInfo.payType = "PayAiBei";
                    // Creates the order through an HTTP post instead of the game server's order
                    // request.
                    PayAiBei( data); 
                    break;
            }
        }
        else if (Main.instance.SDK_Type == SDKType.SDK_Android_Elf)
        {
            // Uses the same platform order path as the matching iOS case, with the same payType.
            buyInfo.payType = "PayAiBei";
            PayAiBei(data);
        }
        else if (Main.instance.SDK_Type == SDKType.SDK_YouKaHWSdk)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                buyInfo.payType = "appStore";
                Main.instance.SDK_YouKaHWSdk_IosPay(data.VipID.ToString());
            }
        }
        else if (Main.instance.SDK_Type == SDKType.SDK_Line && Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // Passes an empty order ID because no server order exists yet; the same call in
            // ROOTSHOP_SC_RET_BUYDIAMOND passes the server's order ID.
            Main.instance.LineGooglePay(data.VipID.ToString(), string.Empty);
        }
        else
            ROOTSHOP_CS_REQUEST_BUYDIAMOND(data.VipID);
    }

    //PP定制：爱贝SDK接入，调用PayAiBei(VipGridData data)
    private  void PayAiBei(VipGridData data)
    {
        // Builds a JSON body from the game, server, account and item fields. Quantity is always
        // "1" and the amount comes from VipPrice. The body is posted to an order endpoint, and the
        // reply is read as JSON.
        int sdkID = LoginDataManager.instance.accountEntity.Id;
        int severID = ServerManager.instance.LastServer.ID;
        string sdkName = LoginDataManager.instance.accountEntity.UserName;
        string data2 = LoginDataManager.CreateJsonData(
            "game_id", Main.instance.NowGameID,
            "server_id", severID.ToString(),
            "user_id", sdkID.ToString(),
            "user_name", sdkName, "ItemID", data.VipID.ToString(),
            "ItemNum", "1",
            "PlatID", PlatformPlugin.Instance.platformID.ToString(),
            "AccountID", LoginDataManager.instance.account.name,
            "RMB", data.VipPrice.ToString());
        // The third argument, 3000, is a limit passed to PostJsonData; the reply text is parsed in
        // the try block below.
        string ret = LoginDataManager.instance.PostJsonData("http://pay.example:8888/H5GetOrderID", data2, 3000);
        // The wait indicator is triggered after the post has returned, before the reply is parsed.
        CSystemEventManager.Trigger(ESystemEventType.JL_ShowWait);
        try
        {
            // Any exception while parsing the reply or reading "ret" or "transid" lands in the
            // catch block, which shows tip 40160.
            JsonData jsData = JsonMapper.ToObject(ret);
            string strRet = jsData["ret"].ToString();
            // A "ret" of "1" means an order was created; its "transid" goes into the signing URL
            // built below.
            if (strRet == "1")
            {
                string HTTPUrl = "http://web.example/home.php/Abpay/sign?tid=" + jsData["transid"].ToString() + "&total_fee=11&wjname=SnjwzPayXML";
                // In the Windows editor the URL opens in the system browser; on other platforms it
                // is handed to a UI window as its only argument.
                if (Application.platform == RuntimePlatform.WindowsEditor)
                {
                    Application.OpenURL(HTTPUrl); 
                }
                else
                {
                    UIManager.Instance().OpenWindow(WinID.PayIosAiBei, null, new object[] { HTTPUrl });
                }               
            }
            else
            {
                //创建订单失败
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40159), 3f);
            }
        }
        catch
        {
            //创建订单失败,请确被认服务器地址设置是否正确，如有问题请联系PP官方
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40160), 3f);
        }
      
    }


    #endregion

    #region 初始化数据

    /// <summary>
    /// Builds one diamond-shop entity per shop config row. There are two remainders: remainNum,
    /// what this player may still buy, and qiugo, what the whole server may still buy. If qiugo is
    /// 0 the item counts as not limited and shows remainNum. Otherwise it is limited and shows
    /// qiugo. Example: SingleLimited 5 with 2 bought gives remainNum 3; ServerLimited 100 with 40
    /// sold gives qiugo 60, so IsLimite is true and RemainNum is 60. With ServerLimited 0,
    /// RemainNum would be 3.
    /// </summary>
    private void InitDiamondData()
    {
        foreach (var value in ShopConfig)
        {
            ShopItemEntity entity = new ShopItemEntity(value.Value, ShopItemType.Diamond);
            int remainNum = 0;
            int qiugo = 0;
            // Item 700005 never has a server-wide limit here: its allowance is VipPower.GoldTimes
            // minus buyGoldNm.
            if (entity.ItemEntity.Id == 700005)
            {
                qiugo = 0;
                remainNum = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.GoldTimes - buyGoldNm;
                // Clamped at zero: GoldTimes 10 with buyGoldNm 12 gives -2, which becomes 0.
                remainNum = remainNum <= 0 ? 0 : remainNum;
            }
            else if (entity.ItemEntity.Id == 502001)
            {
                qiugo = 0;
                // Item 502001 follows the same rule, using EnergyPurchaseTimes and buyEnergyNum.
                remainNum = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.EnergyPurchaseTimes - buyEnergyNum;
                remainNum = remainNum <= 0 ? 0 : remainNum;
            }
            else
            {
                if (MyselfLimit.ContainsKey(entity.Id))
                {
                    // When the recorded count is above the limit, remainNum stays 0 instead of
                    // going negative.
                    if (value.Value.GetProperty<int>(PID.SingleLimited) >= MyselfLimit[entity.Id])
                    {
                        remainNum = value.Value.GetProperty<int>(PID.SingleLimited) - MyselfLimit[entity.Id];
                    }
                }
                else
                {
                    remainNum = value.Value.GetProperty<int>(PID.SingleLimited);
                }
                // The server-wide remainder is worked out the same way from ServerLimited and
                // QuanfuLimit.
                if (QuanfuLimit.ContainsKey(entity.Id))
                {
                    if (value.Value.GetProperty<int>(PID.ServerLimited) >= QuanfuLimit[entity.Id])
                    {
                        qiugo = value.Value.GetProperty<int>(PID.ServerLimited) - QuanfuLimit[entity.Id];
                    }
                }
                else
                {
                    qiugo = value.Value.GetProperty<int>(PID.ServerLimited);
                }
            }
            if (qiugo == 0)
            {
                entity.IsLimite = false;
                entity.RemainNum = remainNum;
            }
            else
            {
                entity.IsLimite = true;
                entity.RemainNum = qiugo;
            }

            // The VIP check allows one level below the item's requirement: an entity with VipLevel
            // 3 is listed at VIP 2. The player level must also meet entity.Level.
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevel >= entity.VipLevel - 1 && MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= entity.Level)
            {
                // Replaces the entity with the same Id or appends it; nothing is removed, so
                // entries added by earlier calls stay in the list.
                int index = DiamondShopData.FindIndex(x => x.Id == entity.Id);
                if (index >= 0)
                    DiamondShopData[index] = entity;
                else DiamondShopData.Add(entity);
            }
        }
        // Tells listeners the diamond list changed; the event carries ShopItemType.Diamond to tell
        // them which list.
        CSystemEventManager.Trigger(ESystemEventType.Shop_Update, ShopItemType.Diamond);
    }
    /// <summary>
    /// Rebuilds the material list from a server reply and schedules the next refresh. Slots are
    /// looked up in the mystery_shop table, the same table the mystery and arena lists use. Units
    /// with no matching row are skipped.
    /// </summary>
    private void InitMaterialData(MaterialShopItemList msg)
    {
        MaterialShopData = new List<ShopItemEntity>();
        // fresh_num is stored as received and is exposed through MaterialRefreshTimes.
        MaterialRefreshTimes = msg.fresh_num;
        for (int i = 0; i < msg.item_unit.Count; i++)
        {
            ShopUnit item = msg.item_unit[i];
            Property shop = Config.Instance.GetRow(Config.Table.mystery_shop, item.shopid);
            if (shop != null)
            {
                ShopItemEntity entity = new ShopItemEntity(shop, ShopItemType.Material);
                entity.IsLimite = false;
                entity.RemainNum = MATERIALLIMIT - item.already_buynum;
                // If one reply lists the same shop ID twice, the later unit replaces the earlier
                // one.
                int index = MaterialShopData.FindIndex(x => x.Id == entity.Id);
                if (index >= 0)
                    MaterialShopData[index] = entity;
                else MaterialShopData.Add(entity);
            }
        }
        // The timer fires at fresh_time plus 7200, converted to local time. Its callback clears
        // the ID and requests the material shop again. The reply comes back through this method,
        // which schedules the following refresh.
        m_materialSchedulerID = MonoSingleton<CGameTimer>.instance.AddTimeScheduler(
            MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(msg.fresh_time + MATERIALTIME),
            () =>
            {
                m_materialSchedulerID = -1;
                ROOTSHOP_CS_REQUEST_MATERIALSHOP();

            });
        // Fires even when every unit was skipped, so listeners then see an empty material list.
        CSystemEventManager.Trigger(ESystemEventType.Shop_Update, ShopItemType.Material);
    }

    /// <summary>
    /// Same process as InitMaterialData for the mystery list, with MYSTERYLIMIT and a 14400 refresh
    /// offset.
    /// </summary>
    private void InitMysterData(MysteryShopItemList msg)
    {
        MysteryShopData = new List<ShopItemEntity>();
        MysteryRefreshTimes = msg.fresh_num;
        for (int i = 0; i < msg.item_unit.Count; i++)
        {
            ShopUnit item = msg.item_unit[i];
            Property shop = Config.Instance.GetRow(Config.Table.mystery_shop, item.shopid);
            if (shop != null)
            {
                ShopItemEntity entity = new ShopItemEntity(shop, ShopItemType.Mystery);
                entity.IsLimite = false;
                entity.RemainNum = MYSTERYLIMIT - item.already_buynum;
                int index = MysteryShopData.FindIndex(x => x.Id == entity.Id);
                if (index >= 0)
                    MysteryShopData[index] = entity;
                else MysteryShopData.Add(entity);
            }
        }
        // The mystery timer also re-requests on expiry, and the reply returns here to schedule the
        // next one.
        m_mysterySchedulerID = MonoSingleton<CGameTimer>.instance.AddTimeScheduler(
            MonoSingleton<CGameTimer>.instance.ConvertUtcToLocalTime(msg.fresh_time + MYSTERYTIME),
            () =>
            {
                m_mysterySchedulerID = -1;
                Logger.Log("测试回调");
                ROOTSHOP_CS_REQUEST_MYSTERYSHOP();
            });
        CSystemEventManager.Trigger(ESystemEventType.Shop_Update, ShopItemType.Mystery);
    }

    /// <summary>
    /// Rebuilds the stairs list from the whole stair_shop table, not from the message. A row is
    /// marked bought (RemainNum 0) if its key appears as a shopid in msg.item_unit; otherwise it
    /// has RemainNum 1. A null msg, as passed from InitData, leaves every row at 1. If the table is
    /// null, the list is left as it was and no event fires.
    /// </summary>
    private void InitStairData(PvpShopItemList msg)
    {
        Dictionary<int, Property> table = Config.Instance.GetTable(Config.Table.stair_shop);
        if (table != null)
        {
            StairsShopData = new List<ShopItemEntity>();
            foreach (var item in table)
            {
                ShopItemEntity entity = new ShopItemEntity(item.Value, ShopItemType.Stairs);
                entity.IsLimite = false;
                if (msg != null)
                {
                    // Example: a reply whose units include shopid 3 sets the entity for stair_shop
                    // row 3 to RemainNum 0.
                    if (!msg.item_unit.Exists(x => x.shopid == item.Key))
                    {
                        entity.RemainNum = 1;
                    }
                    else
                    {
                        entity.RemainNum = 0;
                    }
                }
                else
                {
                    entity.RemainNum = 1;
                }
                int index = StairsShopData.FindIndex(x => x.Id == entity.Id);
                if (index >= 0)
                    StairsShopData[index] = entity;
                else StairsShopData.Add(entity);
            }
            CSystemEventManager.Trigger(ESystemEventType.Shop_Update, ShopItemType.Stairs);
        }
    }
    #endregion

    /// <summary>
    /// Upserted by UpdateLeagueShopData; faction exchange replies also change the entities'
    /// RemainNum here directly.
    /// </summary>
    public List<ShopItemEntity> LeagueShopData = new List<ShopItemEntity>();
    /// <summary>
    /// Cleared and refilled by UpdateLeagueRewardShopData each time the faction shop list arrives.
    /// </summary>
    public List<ShopItemEntity> LeagueRewardShopData = new List<ShopItemEntity>();
    public List<ShopItemEntity> LeagueLimitShopData = new List<ShopItemEntity>();
    /// <summary>
    /// Rebuilds the league shop from the Union_shop table with the same limited/unlimited rule as
    /// InitDiamondData. Here the personal maximum for most items is entity.MyselfGoodsMaxNum. Items
    /// 700005 and 502001 use SingleLimited minus the MyselfLimit count, taken only when that count
    /// is at most ServerLimited. Rows above the player's level (BuyLevel) are left out, and this
    /// method fires no event itself.
    /// </summary>
    void UpdateLeagueShopData()
    {
        Dictionary<int, Property> table = Config.Instance.GetTable(Config.Table.Union_shop);
        foreach (Property item in table.Values)
        {
            ShopItemEntity entity = new ShopItemEntity(item, ShopItemType.LeagueGoods);
            int remainNum = 0;
            int qiugo = 0;
            if (entity.ItemEntity.Id == 700005)
            {
                qiugo = 0;
                if (MyselfLimit.ContainsKey(entity.Id))
                {
                    if (item.GetProperty<int>(PID.ServerLimited) >= MyselfLimit[entity.Id])
                    {
                        remainNum = item.GetProperty<int>(PID.SingleLimited) - MyselfLimit[entity.Id];
                    }
                }
                else
                {
                    remainNum = item.GetProperty<int>(PID.SingleLimited);
                }
            }
            else if (entity.ItemEntity.Id == 502001)
            {
                qiugo = 0;
                if (MyselfLimit.ContainsKey(entity.Id))
                {
                    if (item.GetProperty<int>(PID.ServerLimited) >= MyselfLimit[entity.Id])
                    {
                        remainNum = item.GetProperty<int>(PID.SingleLimited) - MyselfLimit[entity.Id];
                    }
                }
                else
                {
                    remainNum = item.GetProperty<int>(PID.SingleLimited);
                }
            }
            else
            {
                if (MyselfLimit.ContainsKey(entity.Id))
                {
                    if (entity.MyselfGoodsMaxNum >= MyselfLimit[entity.Id])
                    {
                        remainNum = entity.MyselfGoodsMaxNum - MyselfLimit[entity.Id];
                    }
                }
                else
                {
                    remainNum = entity.MyselfGoodsMaxNum;
                }
                if (QuanfuLimit.ContainsKey(entity.Id))
                {
                    if (item.GetProperty<int>(PID.ServerLimited) >= QuanfuLimit[entity.Id])
                    {
                        qiugo = item.GetProperty<int>(PID.ServerLimited) - QuanfuLimit[entity.Id];
                    }
                }
                else
                {
                    qiugo = item.GetProperty<int>(PID.ServerLimited);
                }
            }
            // A qiugo of 0 means the item is not limited server-wide, so it shows the personal
            // remainder.
            if (qiugo == 0)
            {
                entity.IsLimite = false;
                entity.RemainNum = remainNum;
            }
            else
            {
                entity.IsLimite = true;
                entity.RemainNum = qiugo;
            }

            // Only the player level is checked here; unlike the diamond list, no VIP level
            // applies.
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= entity.BuyLevel)
            {
                int index = LeagueShopData.FindIndex(x => x.Id == entity.Id);
                if (index >= 0)
                    LeagueShopData[index] = entity;
                else LeagueShopData.Add(entity);
            }
        }
    }
    /// <summary>
    /// Rebuilds the league reward list from mystery_shop rows whose Type is 4, with no level
    /// filter. Personal counts come from MyselfLimit, which ROOTSHOP_SC_REQUEST_FACTIONSHOP fills
    /// just before calling this. The remainders use the same limited/unlimited rule as the other
    /// builders.
    /// </summary>
    void UpdateLeagueRewardShopData()
    {
        // Cleared first, so rows no longer in the table do not stay in the list.
        LeagueRewardShopData.Clear();//战功商店数据
        Dictionary<int, Property> table = Config.Instance.GetTable(Config.Table.mystery_shop);
        foreach (Property item in table.Values)
        {
            if (item.GetProperty<int>(PID.Type) == 4)
            {
                ShopItemEntity entity = new ShopItemEntity(item, ShopItemType.LeagueReward);
                int remainNum = 0;
                int qiugo = 0;
                if (entity.ItemEntity.Id == 700005)
                {
                    qiugo = 0;
                    remainNum = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.GoldTimes - buyGoldNm;
                    remainNum = remainNum <= 0 ? 0 : remainNum;
                }
                else if (entity.ItemEntity.Id == 502001)
                {
                    qiugo = 0;
                    remainNum = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.EnergyPurchaseTimes - buyEnergyNum;
                    remainNum = remainNum <= 0 ? 0 : remainNum;
                }
                else
                {
                    if (MyselfLimit.ContainsKey(entity.Id))
                    {
                        if (entity.MyselfGoodsMaxNum >= MyselfLimit[entity.Id])
                        {
                            remainNum = entity.MyselfGoodsMaxNum - MyselfLimit[entity.Id];
                        }
                    }
                    else
                    {
                        remainNum = entity.MyselfGoodsMaxNum;
                    }
                    if (QuanfuLimit.ContainsKey(entity.Id))
                    {
                        if (item.GetProperty<int>(PID.ServerLimited) >= QuanfuLimit[entity.Id])
                        {
                            qiugo = item.GetProperty<int>(PID.ServerLimited) - QuanfuLimit[entity.Id];
                        }
                    }
                    else
                    {
                        qiugo = item.GetProperty<int>(PID.ServerLimited);
                    }
                }
                if (qiugo == 0)
                {
                    entity.IsLimite = false;
                    entity.RemainNum = remainNum;
                }
                else
                {
                    entity.IsLimite = true;
                    entity.RemainNum = qiugo;
                }
                LeagueRewardShopData.Add(entity);
            }
        }
    }
    void UpdateLeagueLimitShopData()
    {

    }



    #region 帮派相关 Shop


    /// <summary>
    /// A ret_code of 0 is success: the reply's coin value becomes NowMyActive and each item's state
    /// is stored as its personal count. The league list is then rebuilt from those counts. Any
    /// other code is shown as a popup.
    /// </summary>
    void ROOTSYSTEM_SC_FACTION_SHOP_INFO(ProtobufCommand comm)
    {
        RetFactionShopInfo msg = (RetFactionShopInfo)comm.Object;
        if (msg.ret_code == 0)
        {
            MonoSingleton<LeagueDataManage>.instance.MySelfLeagueData.NowMyActive = msg.coin;
            for (int i = 0; i < msg.item.Count; i++)
            {
                FactionShopItem item = msg.item[i];
                // MyselfLimit is shared with the diamond and league reward shops, so an ID that
                // also exists there gets overwritten.
                if (MyselfLimit.ContainsKey(item.id))
                {
                    MyselfLimit[item.id] = item.state;
                }
                else
                {
                    MyselfLimit.Add(item.id, item.state);
                }
            }
            UpdateLeagueShopData();
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(msg.ret_code);
        }

    }
    /// <summary>
    /// A positive ret_code is the number just bought, which is added to the personal count; zero or
    /// below is shown as a popup. Example: count 2 plus ret_code 1 gives 3, and MyselfGoodsMaxNum 5
    /// leaves RemainNum 2.
    /// </summary>
    void ROOTSYSTEM_SC_FACTION_SHOP_EXCHANGE(ProtobufCommand comm)
    {
        RetFactionShopExchange msg = (RetFactionShopExchange)comm.Object;
        if (msg.ret_code > 0)
        {
            //有数据
            int index;
            if (MyselfLimit.ContainsKey(msg.index))
            {
                MyselfLimit[msg.index] += msg.ret_code;
                index = LeagueShopData.FindIndex(x => x.Id == msg.index);
                if (index >= 0)
                {
                    LeagueShopData[index].RemainNum = LeagueShopData[index].MyselfGoodsMaxNum - MyselfLimit[msg.index];
                    diamondConsumption(LeagueShopData[index].ItemEntity.Name, MyselfLimit[msg.index]);
                }
            }
            else
            {
                // For an ID with no recorded count, the count is stored only if the item is in
                // LeagueShopData; otherwise nothing is recorded.
                index = LeagueShopData.FindIndex(x => x.Id == msg.index);
                if (index >= 0)
                {
                    MyselfLimit.Add(msg.index, msg.ret_code);
                    LeagueShopData[index].RemainNum = LeagueShopData[index].MyselfGoodsMaxNum - MyselfLimit[msg.index];
                    diamondConsumption(LeagueShopData[index].ItemEntity.Name, MyselfLimit[msg.index]);
                }
            }
            // Fires for every positive ret_code, whether or not a matching entity was found.
            CSystemEventManager.Trigger(ESystemEventType.LeagueShop_Update);
        }
        else
        {
            UITipManager.Instance().ShowPopupsById(msg.ret_code);
        }

    }
    public void ROOTSYSTEM_CS_FACTION_SHOP_INFO()
    {
        NetworkManager.Instance().SendMessage(MessageType.ROOT_SYSTEM, MessageID.SERVER_FACTIONSHOP_INFO);
    }
    public void ROOTSYSTEM_CS_FACTION_SHOP_EXCHANGE(int Id, int num)
    {
        // index carries the league item ID and num the quantity; the reply is handled by
        // ROOTSYSTEM_SC_FACTION_SHOP_EXCHANGE.
        ReqFactionShopExchange msg = new ReqFactionShopExchange();
        msg.index = Id;
        msg.num = num;
        NetworkManager.Instance().SendMessage<ReqFactionShopExchange>(msg, MessageType.ROOT_SYSTEM, MessageID.SERVER_FACTIONSHOP_EXCHANGE);
    }
    #endregion








    #region 请求处理

    public void ROOTSHOP_CS_DIAMONDREQUEST_MATERIALSHOP()
    {
        NetworkManager.Instance().SendMessage(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_CS_DIAMONDREQUEST_MATERIALSHOP);
    }
    public void ROOTSHOP_CS_DIAMONDREQUEST_MYSTERYSHOP()
    {
        NetworkManager.Instance().SendMessage(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_CS_DIAMONDREQUEST_MYSTERYSHOP);
    }
    /// <summary>
    /// The reply, ROOTSHOP_SC_REQUEST_BUY_ITEM, uses shop_type to decide which list to update.
    /// </summary>
    public void ROOTSHOP_CS_REQUEST_BUY_ITEM(ShopType shop_type, int shop_item_id, int shop_item_num)
    {
        RequestBuyItemFromShop msg = new RequestBuyItemFromShop();
        msg.shop_type = shop_type;
        msg.shop_item_id = shop_item_id;
        msg.shop_item_num = shop_item_num;
        NetworkManager.Instance().SendMessage<RequestBuyItemFromShop>(msg, MessageType.ROOT_SHOP, MessageID.ROOTSHOP_CS_REQUEST_BUY_ITEM);
    }
    /// <summary>
    /// Builds the server order request used by AskPay's fallback branch: ntype 1, empty pf, zoneid
    /// and pfkey, and the openkey from the player's line data.
    /// </summary>
    public void ROOTSHOP_CS_REQUEST_BUYDIAMOND(int shopid)
    {
        ReqBuyDiamondFromTecent msg = new ReqBuyDiamondFromTecent();
        msg.shopid = shopid;
        msg.ntype = 1;
        msg.pf = "";
        msg.zoneid = "";
        msg.pfkey = "";
        msg.openkey = MonoSingleton<LineManage>.instance.MyLineData.LinePlayerID;
        Debug.LogError("LineID=" + msg.openkey + "    " + MonoSingleton<LineManage>.instance.MyLineData.LinePlayerID);
        // Answered by ROOTSHOP_SC_RET_BUYDIAMOND, a number of its own: the send queue waits for that one.
        NetworkManager.Instance().SendMessage<ReqBuyDiamondFromTecent>(msg, MessageType.ROOT_SHOP, MessageID.ROOTSHOP_CS_REQUEST_BUYDIAMOND, null, (CmdMainType)MessageID.ROOTSHOP_SC_RET_BUYDIAMOND);
    }
    public void ROOTSHOP_CS_REQUEST_BUYGOODS(int shopid, int num)
    {
        reqBuyGoods msg = new reqBuyGoods();
        msg.shopid = shopid;
        msg.num = num;
        // Answered by ROOTSHOP_SC_RET_BUYGOODS, a number of its own: the send queue waits for that one.
        NetworkManager.Instance().SendMessageWithCD<reqBuyGoods>(msg, CmdRootType.CMD_ROOT_SHOP, CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE, 0f, null, (CmdMainType)MessageID.ROOTSHOP_SC_RET_BUYGOODS);
    }
    /// <summary>
    /// Also called by the material timer when it fires, so the reply restarts the refresh cycle.
    /// </summary>
    public void ROOTSHOP_CS_REQUEST_MATERIALSHOP()
    {
        NetworkManager.Instance().SendMessage(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_CS_REQUEST_MATERIALSHOP);
    }
    /// <summary>
    /// Also called by the mystery timer when it fires, so the reply restarts the refresh cycle.
    /// </summary>
    public void ROOTSHOP_CS_REQUEST_MYSTERYSHOP()
    {
        NetworkManager.Instance().SendMessage(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_CS_REQUEST_MYSTERYSHOP);
    }
    public void ROOTSHOP_CS_REQUEST_PVPSHOPDATA()
    {
        NetworkManager.Instance().SendMessage(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_CS_REQUEST_PVPSHOPDATA);
    }
    public void ROOTSHOP_CS_Arena_PVPSHOPDATA()
    {
        NetworkManager.Instance().SendMessage(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_SC_REQUEST_PVPARENASHOP);
    }
    public void ROOTSHOP_CS_SHOPINFO_REQUEST()
    {
        // Answered by ROOTSHOP_SC_SHOPINFO_SEND, a number of its own: the send queue waits for that one.
        NetworkManager.Instance().SendMessage(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_CS_SHOPINFO_REQUEST, null, (CmdMainType)MessageID.ROOTSHOP_SC_SHOPINFO_SEND);
    }
    public void ROOTSHOP_CS_REQUEST_FACTIONSHOP()
    {
        NetworkManager.Instance().SendMessage(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_SC_REQUEST_FACTIONSHOP);
    }
    /// <summary>
    /// A diamond-paid refresh goes through the same builder as the free one, so it also replaces
    /// the list and schedules a new timer.
    /// </summary>
    void ROOTSHOP_SC_DIAMONDREQUEST_MATERIALSHOP(ProtobufCommand protobufCommand)
    {
        MaterialShopItemList msg = protobufCommand.Object as MaterialShopItemList;
        InitMaterialData(msg);
    }
    /// <summary>
    /// As with material, the paid mystery refresh reuses InitMysterData and its timer.
    /// </summary>
    void ROOTSHOP_SC_DIAMONDREQUEST_MYSTERYSHOP(ProtobufCommand protobufCommand)
    {
        MysteryShopItemList msg = protobufCommand.Object as MysteryShopItemList;
        InitMysterData(msg);
    }
    /// <summary>
    /// Applies a successful purchase (recode 0) to the matching list; other codes change nothing
    /// and show nothing. Mystery and material slots get RemainNum 1 minus shop_item_num, so buying
    /// 1 gives 0. A stairs row always drops to 0. An arena entity stores shop_item_num as is. A
    /// faction reward takes MyselfGoodsMaxNum minus it. Each case fires its update event even when
    /// no entity matched.
    /// </summary>
    void ROOTSHOP_SC_REQUEST_BUY_ITEM(ProtobufCommand protobufCommand)
    {
        RequestBuyItemFromShopReturn msg = protobufCommand.Object as RequestBuyItemFromShopReturn;
        int index = -1;
        if (msg.recode == 0)
        {
            switch (msg.shop_type)
            {
                case ShopType.MYSTERY_SHOP:
                    index = MysteryShopData.FindIndex(x => x.Id == msg.shop_item_id);
                    if (index >= 0)
                    {
                        MysteryShopData[index].RemainNum = MYSTERYLIMIT - msg.shop_item_num;
                        diamondConsumption(MysteryShopData[index].ItemEntity.Name, msg.shop_item_num);
                    }
                    CSystemEventManager.Trigger(ESystemEventType.Shop_Update, ShopItemType.Mystery);
                    break;
                case ShopType.MATERIAL_SHOP:
                    index = MaterialShopData.FindIndex(x => x.Id == msg.shop_item_id);
                    if (index >= 0)
                    {
                        MaterialShopData[index].RemainNum = MATERIALLIMIT - msg.shop_item_num;
                        diamondConsumption(MaterialShopData[index].ItemEntity.Name, msg.shop_item_num);
                    }
                    CSystemEventManager.Trigger(ESystemEventType.Shop_Update, ShopItemType.Material);
                    break;
                case ShopType.PVP_SHOP:
                    index = StairsShopData.FindIndex(x => x.Id == msg.shop_item_id);
                    if (index >= 0)
                    {
                        StairsShopData[index].RemainNum = 0;
                        diamondConsumption(StairsShopData[index].ItemEntity.Name, 1);
                    }
                    CSystemEventManager.Trigger(ESystemEventType.Shop_Update, ShopItemType.Stairs);
                    break;
                case ShopType.PVPARENA_SHOP:
                    index = ArenaShopData.FindIndex(x => x.Id == msg.shop_item_id);
                    if (index >= 0)
                    {
                        // Arena entities hold the bought count rather than a remainder, the same
                        // meaning ROOTSHOP_SC_REQUEST_PVPARENASHOP gives them.
                        ArenaShopData[index].RemainNum = msg.shop_item_num;
                        diamondConsumption(ArenaShopData[index].ItemEntity.Name, 1);
                    }
                    CSystemEventManager.Trigger(ESystemEventType.Shop_Update, ShopItemType.Arena);
                    break;
                case ShopType.FACTION_SHOP:
                    index = LeagueRewardShopData.FindIndex(x => x.Id == msg.shop_item_id);
                    if (index >= 0)
                    {
                        LeagueRewardShopData[index].RemainNum = LeagueRewardShopData[index].MyselfGoodsMaxNum - msg.shop_item_num;
                        diamondConsumption(LeagueRewardShopData[index].ItemEntity.Name, msg.shop_item_num);
                    }
                    CSystemEventManager.Trigger(ESystemEventType.LeagueShop_Update);
                    break;
            }
        }
    }

    #region 消费钻石事件打印
    public void diamondConsumption(string itemName, int itemNum)
    {
    }
    #endregion

    /// <summary>
    /// Clears and refills the arena list from mystery_shop rows. Units with no row are skipped. It
    /// fires UpdateMainPlanePrompt instead of Shop_Update.
    /// </summary>
    void ROOTSHOP_SC_REQUEST_PVPARENASHOP(ProtobufCommand Command)
    {
        PvpArenaShopItemList msg = Command.Object as PvpArenaShopItemList;
        ArenaShopData.Clear();
        for (int i = 0; i < msg.item_unit.Count; i++)
        {
            ShopUnit item = msg.item_unit[i];
            Property shop = Config.Instance.GetRow(Config.Table.mystery_shop, item.shopid);
            if (shop != null)
            {
                ShopItemEntity entity = new ShopItemEntity(shop, ShopItemType.Arena);
                // RemainNum here holds already_buynum unchanged, not a remaining count.
                entity.RemainNum = item.already_buynum;
                ArenaShopData.Add(entity);
            }
        }
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }

    /// <summary>
    /// Copies each unit's already_buynum into MyselfLimit, then rebuilds the league reward list
    /// from those counts; no event fires here.
    /// </summary>
    void ROOTSHOP_SC_REQUEST_FACTIONSHOP(ProtobufCommand Command)
    {
        FactionShopItemList msg = Command.Object as FactionShopItemList;
        for (int i = 0; i < msg.item_unit.Count; i++)
        {
            ShopUnit item = msg.item_unit[i];
            if (MyselfLimit.ContainsKey(item.shopid))
            {
                MyselfLimit[item.shopid] = item.already_buynum;
            }
            else
            {
                MyselfLimit.Add(item.shopid, item.already_buynum);
            }
        }
        UpdateLeagueRewardShopData();
    }

    void ROOTSHOP_SC_REQUEST_MATERIALSHOP(ProtobufCommand protobufCommand)
    {
        MaterialShopItemList msg = protobufCommand.Object as MaterialShopItemList;
        InitMaterialData(msg);
    }
    void ROOTSHOP_SC_REQUEST_MYSTERYSHOP(ProtobufCommand protobufCommand)
    {
        MysteryShopItemList msg = protobufCommand.Object as MysteryShopItemList;
        InitMysterData(msg);
    }
    void ROOTSHOP_SC_REQUEST_PVPSHOPDATA(ProtobufCommand protobufCommand)
    {
        PvpShopItemList msg = protobufCommand.Object as PvpShopItemList;
        InitStairData(msg);
    }
    /// <summary>
    /// Handles the server order for a diamond purchase. Name, description and amount come from the
    /// Recharge row for shopid, with fallback strings when a property is missing. The order details
    /// are saved in buyInfo, and the payment for the current SDK type is started. The price divides
    /// nrmb by 100: 600 becomes "6" and 650 becomes "6.5".
    /// </summary>
    void ROOTSHOP_SC_RET_BUYDIAMOND(ProtobufCommand protobufCommand)
    {
        ReqBuyDiamondRet msg = protobufCommand.Object as ReqBuyDiamondRet;
        Property channel = Config.instance.GetRow(Config.Table.Recharge, msg.shopid);
        string goodsName = channel.GetProperty<string>(PID.Name, "钻石");
        string goodsDescription = channel.GetProperty<string>(PID.Description, "购买商品");
        string price = (msg.nrmb / 100f).ToString();
        string cpOrderID = msg.orderid.ToString();
        Debug.Log("---------------------------------------");
        Debug.Log(cpOrderID);
        string sdkName = CPlayerDataManger.Instance().AttributeData.Name;
        //支付数据保存
        buyInfo.payPrice = msg.nrmb;
        int payValue;
        // If the Quantity text is not an integer, payValue keeps the value from an earlier
        // purchase.
        if (int.TryParse(channel.GetProperty<string>(PID.Quantity, "钻石数量"), out payValue))
        {
            buyInfo.payValue = payValue;
        }
        buyInfo.orderID = cpOrderID;
        Debug.LogError(cpOrderID);
        //获取SDK类型
        switch (Main.Instance().SDK_Type)
        {
            case SDKType.SDK_Wan0:
                if (Application.platform == RuntimePlatform.Android)
                {
                    Main.instance.PayWan0("1", ServerManager.instance.LastServer.ID.ToString(), cpOrderID, goodsName, goodsDescription, price);
                }
                break;
            case SDKType.SDK_QuickSDK:
                if (Application.platform == RuntimePlatform.Android)
                {
                    
                }
                break;
            case SDKType.SDK_Android_VelvaTor:
                //调用游卡SDK下单方式一
                UIManager.Instance().OpenWindow(WinID.VelvaTorPayPanel, null, new object[] { price, goodsName, goodsDescription, cpOrderID, msg.shopid.ToString() });

                break;
            case SDKType.SDK_RedFinger:
                //IOS红手指SDK就在JAVA代码里面调用，Unity调用不处理sdk
                break;
            case SDKType.SDK_Ayou:
                Main.instance.PayAyou(cpOrderID, price, goodsDescription, goodsName);

                break;
            case SDKType.SDK_Line:
                // Chooses by the last server's pay_id as AskPay does, but here with the server's
                // order ID; other pay_id values do nothing.
                switch((IosPayWay)MonoSingleton<ServerManager>.instance.LastServer.pay_id)
                {
                    case IosPayWay.Ios_Normal:
                          Main.instance.LineGooglePay(msg.shopid.ToString(), cpOrderID);
                        break;
                    case IosPayWay.Pay_MyCard:
                         UIManager.Instance().OpenWindow(WinID.VelvaTorPayPanel, null, new object[] { price, goodsName, goodsDescription, cpOrderID, msg.shopid.ToString() });
                        break;
                }
                break;
            // An SDK type with no case here shows text 48864, and no payment starts.
            default:
                UITipManager.Instance().ShowTip(Config.instance.GetTextById(48864));
                break;
        }
    }
    void ROOTSHOP_SC_RET_BUYGOODS(ProtobufCommand protobufCommand)
    {
        retBuyGoods msg = protobufCommand.Object as retBuyGoods;
        // type 1 means success and fires an event; any other value shows a failure tip.
        if (msg.type == 1)
        {
            CSystemEventManager.Trigger(ESystemEventType.ROOTSHOP_SC_RET_BUYGOODS);
        }
        else
        {
            UITipManager.Instance().ShowTip("购买失败");
        }
    }
    /// <summary>
    /// Applies the full shop info message in two passes. The first pass writes personal and
    /// server-wide counts into the config-built ShopItems; unknown server-wide IDs fall back to the
    /// seven-day activity entries, and other unknown IDs are logged. After that it fires
    /// JL_UpdateAllShopData. The second pass copies the same counts into MyselfLimit and
    /// QuanfuLimit, and then InitDiamondData rebuilds the diamond list from them.
    /// </summary>
    void ROOTSHOP_SC_SHOPINFO_SEND(ProtobufCommand protobufCommand)
    {
        sendShopInfo msg = protobufCommand.Object as sendShopInfo;
        ShopItem item = null;

        for (int i = 0; i < msg.myselfLimit.Count; i++)
        {
            if (AllShopGoodsDataDictionary.TryGetValue(msg.myselfLimit[i].shopid, out item) == true)
            {
                item.GoodsSingleLimitedNum = msg.myselfLimit[i].num;
            }
            else
            {
                Logger.LogError("个人限购==>服务器下发的商品ID不存在，ID:" + msg.myselfLimit[i].shopid);
            }
        }

        for (int i = 0; i < msg.quanfuLimit.Count; i++)
        {
            if (AllShopGoodsDataDictionary.TryGetValue(msg.quanfuLimit[i].shopid, out item) == true)
            {
                item.GoodsServerLimitedNum = msg.quanfuLimit[i].num;
            }
            else if (MonoSingleton<DayGuideDataManager>.instance.SevenDayActiveAllDictionary.ContainsKey(msg.quanfuLimit[i].shopid))
            {
                MonoSingleton<DayGuideDataManager>.instance.SevenDayActiveAllDictionary[msg.quanfuLimit[i].shopid].ResidueNum = msg.quanfuLimit[i].num;
                CSystemEventManager.Invoke(ESystemEventType.JL_UpdateTaskSevenDayActive, false);
            }
            else
            {
                Logger.LogError("全服限购==>服务器下发的商品ID不存在，ID:" + msg.quanfuLimit[i].shopid);
            }
        }

        /*******更新购买数据******/
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateAllShopData);

        serverTime = msg.serverTime;
        // Overwrites the count of each ID the message lists; IDs not in the message keep their
        // earlier counts.
        for (int i = 0; i < msg.myselfLimit.Count; i++)
        {
            reqBuyGoods entity = msg.myselfLimit[i];
            if (MyselfLimit.ContainsKey(entity.shopid))
            {

                MyselfLimit[entity.shopid] = entity.num;
            }
            else
            {
                MyselfLimit.Add(entity.shopid, entity.num);
            }
        }
        for (int i = 0; i < msg.quanfuLimit.Count; i++)
        {
            reqBuyGoods entity = msg.quanfuLimit[i];
            if (QuanfuLimit.ContainsKey(entity.shopid))
            {
                QuanfuLimit[entity.shopid] = entity.num;
            }
            else
            {
                QuanfuLimit.Add(entity.shopid, entity.num);
            }
        }
        InitDiamondData();
    }
    /// <summary>
    /// Type 1 sets the 700005 purchase count and type 2 the 502001 count; for any type, the diamond
    /// list is then rebuilt so its remainders reflect the new counts.
    /// </summary>
    void ROOTSHOP_SC_UPDATE_BUYNUM(ProtobufCommand protobufCommand)
    {
        updateBuyNumInfo msg = protobufCommand.Object as updateBuyNumInfo;
        if (msg.type == 1)
        {
            buyGoldNm = msg.num;
        }
        else if (msg.type == 2)
        {
            buyEnergyNum = msg.num;
        }
        else if (msg.type == 3)
        {
        }
        InitDiamondData();
        Logger.Log("下发商城相关数据:" + msg.num);
    }
    /// <summary>
    /// Applies one count change. QUANFU_LIMIT updates the ShopItem or seven-day entry and
    /// QuanfuLimit; MYSELF_LIMIT updates the ShopItem and MyselfLimit. The dictionary is written
    /// even when the ID is unknown to the catalog, and any other type changes no counts. Afterwards
    /// the diamond list is rebuilt, and the last event passes the shopid to its listeners.
    /// </summary>
    void ROOTSHOP_SC_UPDATE_LIMITNUM(ProtobufCommand protobufCommand)
    {
        updateLimitNumInfo msg = protobufCommand.Object as updateLimitNumInfo;
        ShopItem item = null;

        LimitType type = (LimitType)msg.type;
        switch (type)
        {
            case LimitType.QUANFU_LIMIT:
                if (AllShopGoodsDataDictionary.TryGetValue(msg.shopid, out item) == true)
                {
                    item.GoodsServerLimitedNum = msg.num;

                    Logger.Log("服务器下发全服限购的购买次数：" + msg.num);
                }
                else if (MonoSingleton<DayGuideDataManager>.instance.SevenDayActiveAllDictionary.ContainsKey(msg.shopid))
                {
                    MonoSingleton<DayGuideDataManager>.instance.SevenDayActiveAllDictionary[msg.shopid].ResidueNum = msg.num;
                    CSystemEventManager.Invoke(ESystemEventType.JL_UpdateTaskSevenDayActive, false);
                }
                else
                {
                    Logger.LogError("全服限购==>服务器下发的商品ID不存在，ID:" + msg.shopid);
                }
                if (QuanfuLimit.ContainsKey(msg.shopid))
                {
                    QuanfuLimit[msg.shopid] = msg.num;
                }
                else
                {
                    QuanfuLimit.Add(msg.shopid, msg.num);
                }
                break;
            case LimitType.MYSELF_LIMIT:
                if (AllShopGoodsDataDictionary.TryGetValue(msg.shopid, out item) == true)
                {
                    item.GoodsSingleLimitedNum = msg.num;
                    Logger.Log("服务器下发个人限购的购买次数：" + msg.num);
                }
                else
                {
                    Logger.LogError("个人限购==>服务器下发的商品ID不存在，ID:" + msg.shopid);
                }
                if (MyselfLimit.ContainsKey(msg.shopid))
                {
                    MyselfLimit[msg.shopid] = msg.num;
                }
                else
                {
                    MyselfLimit.Add(msg.shopid, msg.num);
                }
                break;
        }
        /*******更新购买数据******/
        CSystemEventManager.Trigger(ESystemEventType.JL_UpdateAllShopData);
        InitDiamondData();
        CSystemEventManager.Trigger(ESystemEventType.ROOTSHOP_SC_UPDATE_LIMITNUM,msg.shopid);
    }
    #endregion
}
