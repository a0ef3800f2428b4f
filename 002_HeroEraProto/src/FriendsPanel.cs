/*
 * A friends window: OnInit looks up child panels, sets localized labels and binds buttons, and
 * OnOpen asks JL_FriendDatamanage for the friend list before laying out two recycling scroll
 * lists, one for friends and one for players that can be added. Later data arrives through system
 * events, whose handlers rebuild or refresh those lists from the singleton's MyAllFriendsList and
 * CanAddFriendsList. Cells are filled by index callbacks that read those lists directly, so counts
 * given to Init must match them. OnClose removes every listener OnOpen added, using the same
 * delegates. One NoDataTips label is shared by both lists and moved under whichever list was last
 * checked.
 */
using System.Collections.Generic;
using UnityEngine;

public class FriendsPanel : UIWin
{
    /// <summary>
    /// Overlay holding the search box and the addable-player list; hidden at init, shown by BtnAdd,
    /// hidden again by its Mask.
    /// </summary>
    private Transform FriendsAddPanel;
    private Transform FriendsInfoPanel;
    /// <summary>
    /// Label showing the remaining collectable count, computed as GetTokenLimit minus
    /// ResidueToken_Num wherever it is updated.
    /// </summary>
    private Transform CountGet;
    /// <summary>
    /// Single empty-list label shared by both scroll lists; ShowNoDateTips reparents it and shows
    /// it after a short delay.
    /// </summary>
    private Transform NoDataTips;
    /// <summary>
    /// Set by the search input's onChange: numeric text gives its value here and an empty
    /// LeagueName, other text gives 0 here and the raw text in LeagueName, e.g. "12345" -&gt;
    /// 12345/"" and "Bob" -&gt; 0/"Bob".
    /// </summary>
    private int LeagueId;
    private string LeagueName = string.Empty;

    private ValvaniaWrapContent AllFriendWrapContent;
    private ValvaniaWrapContent FriendsAddWrapContent;

    /// <summary>
    /// Handlers are bound by assigning onClick, which replaces any handler the object already had
    /// rather than adding one.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();

        UIEventListener.Get(transform.Find("BtnClose").gameObject).onClick = (delegate (GameObject obj) {
            UIManager.Instance().CloseWindow(WinID.FriendsPanel);
        });
        UIEventListener.Get(transform.Find("BtnHelp").gameObject).onClick = (delegate (GameObject obj) {
        });
        NoDataTips = transform.Find("NoDataTips");
        // Starts hidden; only ShowNoDateTips decides when it appears.
        this.NoDataTips.gameObject.SetActive(false);
        NoDataTips.GetComponent<UILabel>().text = Config.instance.GetTextById(4106);
        FriendsAddPanel = transform.Find("FriendsAddPanel");
        FriendsAddPanel.gameObject.SetActive(false);
        FriendsInfoPanel = transform.Find("FriendsInfoPanel");
        FriendsInfoPanel.gameObject.SetActive(false);

        this.CountGet = base.transform.Find("MainLayer/CountGet");
        this.CountGet.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4144);

        // Closing the overlay rechecks against the friends list, because NoDataTips may have been
        // moved under the add list while the overlay was open.
        UIEventListener.Get(FriendsAddPanel.Find("Mask").gameObject).onClick = (delegate (GameObject obj) {
            FriendsAddPanel.gameObject.SetActive(false);
            ShowNoDateTips(AllFriendWrapContent.transform, MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count);
        });
        UIEventListener.Get(FriendsInfoPanel.Find("Mask").gameObject).onClick = (delegate (GameObject obj) {
            FriendsInfoPanel.gameObject.SetActive(false);
            ShowNoDateTips(AllFriendWrapContent.transform, MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count);
        });
        UIEventListener.Get(transform.Find("MainLayer/BtnList/BtnApply").gameObject).onClick = (delegate (GameObject obj) {
            MonoSingleton<JL_FriendDatamanage>.instance.AskFriendsApplyList();
            UIManager.Instance().OpenWindow(WinID.FriendsApplyPanel);
        });
        UIEventListener.Get(transform.Find("MainLayer/BtnList/BtnBlack").gameObject).onClick = (delegate (GameObject obj) {
            MonoSingleton<JL_FriendDatamanage>.instance.AskBlackFriendsList();
            UIManager.Instance().OpenWindow(WinID.FriendsBlackPanel);
        });
        UIEventListener.Get(transform.Find("MainLayer/BtnList/BtnAdd").gameObject).onClick = (delegate (GameObject obj) {
            MonoSingleton<JL_FriendDatamanage>.instance.AskICanAddFriendList();
            FriendsAddPanel.gameObject.SetActive(true);
        });
        UIEventListener.Get(transform.Find("MainLayer/BtnList/BtnGiveAll").gameObject).onClick = (delegate (GameObject obj) {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40119), 3f, UITipManager.TIP_CATEGORY.CAT_TOP);
        });
        UIEventListener.Get(transform.Find("MainLayer/BtnList/BtnGetAll").gameObject).onClick = (delegate (GameObject obj) {
            // Collect-all is blocked in two cases: no friends shows popup 37191, and no remaining
            // allowance shows popup 40053; e.g. limit 20 with ResidueToken_Num 20 gives 0, so no
            // request is sent.
            if (MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count > 0)
            {
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.GetTokenLimit - MonoSingleton<JL_FriendDatamanage>.instance.ResidueToken_Num <= 0)
                {
                    UITipManager.Instance().ShowPopupsById(40053);
                }
                else
                {
                    MonoSingleton<JL_FriendDatamanage>.instance.AskGetAllFriendPower();

                }
            }
            else
            {
                UITipManager.Instance().ShowPopupsById(37191);
            }
        });
        // These paths must match the prefab hierarchy; a missing child makes Find return null and
        // the following call throw.
        AllFriendWrapContent = transform.Find("MainLayer/FriendsList/ScrollView/WrapContent").GetComponent<ValvaniaWrapContent>();
        FriendsAddWrapContent = transform.Find("FriendsAddPanel/Layer/AddList/ScrollView/WrapContent").GetComponent<ValvaniaWrapContent>();

        transform.Find("MainLayer/TabTitle/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48536);
        transform.Find("MainLayer/BtnList/BtnAdd/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48526);
        transform.Find("MainLayer/BtnList/BtnApply/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48531);
        transform.Find("MainLayer/BtnList/BtnBlack/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48533);
        transform.Find("MainLayer/BtnList/BtnGetAll/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48535);

        // The currency bar is instantiated as a child with worldPositionStays false, so it keeps
        // the prefab's local layout inside this window.
        GameObject load = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;
        List<CurrencyData> data = new List<CurrencyData>();
        data.Add(new CurrencyData(CurrencyType.Gold));
        data.Add(new CurrencyData(CurrencyType.Diamond));
        data.Add(new CurrencyData(CurrencyType.Energy));
        var currencyLayer = UnityEngine.GameObject.Instantiate<GameObject>(load);
        currencyLayer.transform.SetParent(transform, false);
        currencyLayer.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(11064), data);
    }

    /// <summary>
    /// The friend list is requested before the lists are laid out, so the first layout uses
    /// whatever counts the singleton already holds, possibly zero, until EN_FRIEND_LIST_UPDATE
    /// triggers a rebuild.
    /// </summary>
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);

        MonoSingleton<JL_FriendDatamanage>.instance.AskGetFriendList();
        AddFriendPanal();
        MyFriendPanal();
        CheckRequestPrompt();

        // Each listener here has a matching removal in OnClose with the same method; two events
        // share UpdateMyFriendData and two share UpdateGetData, so both entries of each pair must
        // be removed.
        CSystemEventManager.AddEventListener(ESystemEventType.UpdateDelFriend, UpdateDelFriendData);
        CSystemEventManager.AddEventListener<System.Object>(ESystemEventType.EN_FRIEND_LIST_UPDATE, UpdateMyFriendData);
        CSystemEventManager.AddEventListener<System.Object>(ESystemEventType.EN_QUERY_PLAYER_INFO, UpdateFindFriendData);
        CSystemEventManager.AddEventListener<System.Object>(ESystemEventType.EN_GET_VITALITY_EVENT, UpdateGetData);
        CSystemEventManager.AddEventListener<System.Object>(ESystemEventType.EN_CDN_FETCH_UPDATE, UpdateMyFriendData);
        CSystemEventManager.AddEventListener<System.Object>(ESystemEventType.EN_PRESENT_UPDATE, UpdateGetData);
        CSystemEventManager.AddEventListener(ESystemEventType.FreindPrompt, CheckRequestPrompt);
    }

    protected override void OnClose()
    {
        base.OnClose();

        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateDelFriend, UpdateDelFriendData);
        CSystemEventManager.RemoveEventListener<System.Object>(ESystemEventType.EN_FRIEND_LIST_UPDATE, UpdateMyFriendData);
        CSystemEventManager.RemoveEventListener<System.Object>(ESystemEventType.EN_QUERY_PLAYER_INFO, UpdateFindFriendData);
        CSystemEventManager.RemoveEventListener<System.Object>(ESystemEventType.EN_GET_VITALITY_EVENT, UpdateGetData);
        CSystemEventManager.RemoveEventListener<System.Object>(ESystemEventType.EN_CDN_FETCH_UPDATE, UpdateMyFriendData);
        CSystemEventManager.RemoveEventListener<System.Object>(ESystemEventType.EN_PRESENT_UPDATE, UpdateGetData);
        CSystemEventManager.RemoveEventListener(ESystemEventType.FreindPrompt, CheckRequestPrompt);

		// After unsubscribing, the main screen is told to re-evaluate its prompt state.
		CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }

    /// <summary>
    /// Rebuilds the add list from scratch: the empty tip is checked, Init restarts at index 0 with
    /// the new count, and visible cells are refilled.
    /// </summary>
    void UpdateFindFriendData(System.Object obj)
    {
        ShowNoDateTips(FriendsAddWrapContent.transform, MonoSingleton<JL_FriendDatamanage>.instance.CanAddFriendsList.Count);
        FriendsAddWrapContent.Init(0, MonoSingleton<JL_FriendDatamanage>.instance.CanAddFriendsList.Count);
        FriendsAddWrapContent.RefreshChildData(false);
    }

    /// <summary>
    /// obj is cast to int, so a non-null payload must be a boxed int. Key 1 and null both fully
    /// rebuild the friends list and recheck the empty tip; any other key only updates the counter
    /// and refills visible cells, keeping the current count and scroll state.
    /// </summary>
    void UpdateMyFriendData(System.Object obj)
    {
        if (obj != null)
        {
            int key = (int)obj;
            if (key != 1)
            {
                // Same remaining-count formula used by BtnGetAll; e.g. limit 20 and
                // ResidueToken_Num 5 shows "15".
                CountGet.GetComponent<UILabel>().text = (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.GetTokenLimit - MonoSingleton<JL_FriendDatamanage>.instance.ResidueToken_Num).ToString();
                AllFriendWrapContent.RefreshChildData(false);
            }
            else
            {
                CountGet.GetComponent<UILabel>().text = (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.GetTokenLimit - MonoSingleton<JL_FriendDatamanage>.instance.ResidueToken_Num).ToString();
                ShowNoDateTips(AllFriendWrapContent.transform, MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count);
                AllFriendWrapContent.Init(0, MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count);
                AllFriendWrapContent.RefreshChildData(false);
            }
        }
        else
        {
            CountGet.GetComponent<UILabel>().text = (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.GetTokenLimit - MonoSingleton<JL_FriendDatamanage>.instance.ResidueToken_Num).ToString();
            ShowNoDateTips(AllFriendWrapContent.transform, MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count);
            AllFriendWrapContent.Init(0, MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count);
            AllFriendWrapContent.RefreshChildData(false);
        }
    }

    /// <summary>
    /// Only refills visible friend cells, for events that change per-friend state but not the
    /// number of friends.
    /// </summary>
    void UpdateGetData(System.Object obj)
    {
        AllFriendWrapContent.RefreshChildData(false);
    }

    /// <summary>
    /// 无数据显示
    /// </summary>
    private void ShowNoDateTips(Transform T, int DataCount)
    {
        // Cancelling first stops a delayed show from an earlier empty check from popping the tip
        // up after data has arrived.
        CancelInvoke("Resert");
        NoDataTips.gameObject.SetActive(false);
        if (DataCount <= 0)
        {
            // The tip is shown 0.02 seconds later through Invoke by method name, so renaming
            // Resert would silently stop the tip from appearing.
            Invoke("Resert", 0.02f);
            // Setting parent this way keeps world position, so only x is then reset to 0 in the
            // new parent's space while y is kept.
            NoDataTips.parent = T.parent;
            NoDataTips.localPosition = new Vector3(0, NoDataTips.localPosition.y, 0);
        }
        else
        {
            // Even with data the tip is reparented, so it already sits beside this list the next
            // time it is checked; it stays hidden.
            NoDataTips.parent = T.parent;
        }
    }
    void Resert()
    {
        NoDataTips.gameObject.SetActive(true);
    }

    /// <summary>
    /// 好友列表
    /// </summary>
    private void MyFriendPanal()
    {
        // Wires cell filling to the friends list, then sizes the list by its current count
        // starting from index 0.
        AllFriendWrapContent.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(OnInitializeItem_MyFriends);
        ShowNoDateTips(AllFriendWrapContent.transform, MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count);
        AllFriendWrapContent.Init(0, MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count);
    }

    private void OnInitializeItem_MyFriends(GameObject go, int wrapIndex, int realIndex)
    {
        // The bounds check skips cells past the data, e.g. count 3 with realIndex 3; such a cell
        // keeps whatever it showed before.
        if (realIndex >= 0 && realIndex < MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count)
        {
            SetMyFriendsGridData(go.transform, MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList[realIndex]);
        }
    }

    /// <summary>
    /// Cells are recycled, so every call rewrites all labels and rebinds all three click handlers;
    /// each closure captures this Data, so clicks act on the friend currently shown in the cell.
    /// </summary>
    private void SetMyFriendsGridData(Transform GriIndex, BaseFriendData Data)
    {
        GriIndex.Find("Vip").GetComponent<UILabel>().text = "V" + Data.RoleVIP;
        GriIndex.Find("Info/Name").GetComponent<UILabel>().text = Data.RoleName;
        GriIndex.Find("Info/Time").GetComponent<UILabel>().text = Data.RoleLogonTimeName;
        GriIndex.Find("Info/LV").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4038), Data.RoleLv);
        GriIndex.Find("Info/Union").GetComponent<UILabel>().text = Data.RoleLeague;
        GriIndex.Find("Player").GetComponent<UISprite>().spriteName = Data.RoleIcon;
        Transform Iget = GriIndex.Find("BtnIconGet");
        Iget.Find("BtnIcon/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4171);
        // RoleGetFetch 0 hides both children, 1 shows the collect button, 2 shows the completed
        // mark; any other value leaves the recycled cell's previous state.
        if (Data.RoleGetFetch == 0)
        {
            Iget.Find("Complete").gameObject.SetActive(false);
            Iget.Find("BtnIcon").gameObject.SetActive(false);
        }
        else if (Data.RoleGetFetch == 1)
        {
            Iget.Find("Complete").gameObject.SetActive(false);
            Iget.Find("BtnIcon").gameObject.SetActive(true);
        }
        else if (Data.RoleGetFetch == 2)
        {
            Iget.Find("Complete").gameObject.SetActive(true);
            Iget.Find("BtnIcon").gameObject.SetActive(false);
        }
        Transform Igive = GriIndex.Find("BtnIconGive");
        Igive.Find("BtnIcon/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4172);
        // RoleGiveFetch 0 shows the completed mark and 1 shows the give button; other values leave
        // the previous state.
        if (Data.RoleGiveFetch == 0)
        {
            Igive.Find("Complete").gameObject.SetActive(true);
            Igive.Find("BtnIcon").gameObject.SetActive(false);
        }
        else if (Data.RoleGiveFetch == 1)
        {
            Igive.Find("Complete").gameObject.SetActive(false);
            Igive.Find("BtnIcon").gameObject.SetActive(true);
        }

        UIEventListener.Get(GriIndex.Find("BtnIconGet/BtnIcon").gameObject).onClick = (delegate (GameObject obj) {
            // Local check before asking the server: once ResidueToken_Num reaches GetTokenLimit, a
            // tip is shown and no request is sent.
            if (MonoSingleton<JL_FriendDatamanage>.instance.ResidueToken_Num >= MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.GetTokenLimit)
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40120), 3f, UITipManager.TIP_CATEGORY.CAT_TOP);
                return;
            }
            MonoSingleton<JL_FriendDatamanage>.instance.AskGetFriendFetch(Data.RoleID);
        });
        UIEventListener.Get(GriIndex.Find("BtnIconGive/BtnIcon").gameObject).onClick = (delegate (GameObject obj) {
            // The same pattern for giving: when SendTokenLimit_Num has reached SendTokenLimit,
            // only a tip is shown.
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.SendTokenLimit <= MonoSingleton<JL_FriendDatamanage>.instance.SendTokenLimit_Num)
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40121), 3f, UITipManager.TIP_CATEGORY.CAT_TOP);
                return;
            }
            MonoSingleton<JL_FriendDatamanage>.instance.AskGiveFriendFetch(Data.RoleID);
        });
        // Clicking the cell itself opens the detail overlay for this friend.
        UIEventListener.Get(GriIndex.gameObject).onClick = (delegate (GameObject obj) {
            ShowGoodFriendInfo(Data);
        });
    }

    /// <summary>
    /// 好友详细信息
    /// </summary>
    private void ShowGoodFriendInfo(BaseFriendData Data)
    {
        FriendsInfoPanel.Find("Layer/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48804);
        FriendsInfoPanel.Find("Layer/BtnRemove/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48752);
        FriendsInfoPanel.Find("Layer/BtnFight/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48805);
        FriendsInfoPanel.Find("Layer/BtnSiLiao/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48591);

        FriendsInfoPanel.gameObject.SetActive(true);
        Transform Player = FriendsInfoPanel.Find("Layer/PlayerInfo");
        Player.Find("Vip").GetComponent<UILabel>().text = "V" + Data.RoleVIP;
        Player.Find("Name").GetComponent<UILabel>().text = Data.RoleName;
        Player.Find("FigATT").GetComponent<UILabel>().text = Data.RoleFightAtt.ToString();
        Player.Find("LV").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4038), Data.RoleLv);
        Player.Find("Union").GetComponent<UILabel>().text = Data.RoleLeague;
        // Both rank lines are a localized prefix text joined directly to the name string from the
        // friend data.
        Player.Find("StairsRank").GetComponent<UILabel>().text = Config.instance.GetTextById(5174) + Data.RoleTianTiName;
        Player.Find("ArenaRank").GetComponent<UILabel>().text = Config.instance.GetTextById(5175) + Data.RoleOfficerName;
        Player.Find("Icon").GetComponent<UISprite>().spriteName = Data.RoleIcon;

        // Fight and remove close the overlay right after sending the request; private chat leaves
        // it open.
        UIEventListener.Get(FriendsInfoPanel.Find("Layer/BtnFight").gameObject).onClick = (delegate (GameObject obj) {
            MonoSingleton<JL_FriendDatamanage>.instance.AskFriendPK(Data.RoleID);
            FriendsInfoPanel.gameObject.SetActive(false);
        });
        FriendsInfoPanel.Find("Layer/BtnRemove/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48752);
        UIEventListener.Get(FriendsInfoPanel.Find("Layer/BtnRemove").gameObject).onClick = (delegate (GameObject obj) {
            MonoSingleton<JL_FriendDatamanage>.instance.AskDelFriendFetch(Data.RoleID, HeroEraProto.FriendType.FRIEND_TYPE_FRIEND);
            FriendsInfoPanel.gameObject.SetActive(false);
        });
        UIEventListener.Get(FriendsInfoPanel.Find("Layer/BtnSiLiao").gameObject).onClick = (delegate (GameObject obj) {
            SecretChatData SecretData = new SecretChatData();
            SecretData.RoleID = Data.RoleID;
            SecretData.RoleName = Data.RoleName;
            // The chat window gets RoleIconType, not the RoleIcon sprite name used for display
            // here.
            SecretData.RoleIcon = Data.RoleIconType;
            UIManager.Instance().OpenWindow(WinID.PrivateTalkPanel, null, SecretData);
        });
    }

    /// <summary>
    /// 刷新删除好友滚动数据
    /// </summary>
    private void UpdateDelFriendData()
    {
        AllFriendWrapContent.m_dataCount = MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count;
        AllFriendWrapContent.DelDataRefresh();
        AllFriendWrapContent.RefreshChildData(true);
        ShowNoDateTips(AllFriendWrapContent.transform, MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count);
    }

    /// <summary>
    /// 添加好友面板
    /// </summary>
    private void AddFriendPanal()
    {
        FriendsAddPanel.Find("Layer/FindFriend/BtnFind/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48527);
        FriendsAddPanel.Find("Layer/FindFriend/BtnRefresh/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48528);
        FriendsAddPanel.Find("Layer/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48526);

        ShowNoDateTips(FriendsAddWrapContent.transform, MonoSingleton<JL_FriendDatamanage>.instance.CanAddFriendsList.Count);
        FriendsAddWrapContent.onInitializeItem = new ValvaniaWrapContent.OnInitializeItem(OnInitializeItem_AddFriends);
        FriendsAddWrapContent.Init(0, MonoSingleton<JL_FriendDatamanage>.instance.CanAddFriendsList.Count);

        UIInput _Input = FriendsAddPanel.Find("Layer/FindFriend/Input/FindLabel").GetComponent<UIInput>();
        EventDelegate.Set(_Input.onChange, () =>
        {
            int n = 0;
            if (int.TryParse(_Input.value, out n))
            {
                LeagueId = n;
                LeagueName = string.Empty;
            }
            else
            {
                LeagueId = 0;
                LeagueName = _Input.value;
            }
        });

        UIEventListener.Get(FriendsAddPanel.Find("Layer/FindFriend/BtnFind").gameObject).onClick = (delegate (GameObject obj) {
            // The search is sent with the LeagueId/LeagueName pair last set by onChange.
            if (_Input.value == string.Empty || _Input.value.Length <= 0)
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40122), 3f, UITipManager.TIP_CATEGORY.CAT_TOP);
                return;
            }
            MonoSingleton<JL_FriendDatamanage>.instance.AskFindFriend(LeagueId, LeagueName);
        });
        UIEventListener.Get(FriendsAddPanel.Find("Layer/FindFriend/BtnRefresh").gameObject).onClick = (delegate (GameObject obj) {
            MonoSingleton<JL_FriendDatamanage>.instance.AskICanAddFriendList();
        });
    }

    private void OnInitializeItem_AddFriends(GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < MonoSingleton<JL_FriendDatamanage>.instance.CanAddFriendsList.Count)
        {
            SetAddFriendsGridData(go.transform, MonoSingleton<JL_FriendDatamanage>.instance.CanAddFriendsList[realIndex]);
        }
    }

    /// <summary>
    /// Fills an addable-player cell the same way as a friend cell, then marks whether a request to
    /// this player is already pending.
    /// </summary>
    private void SetAddFriendsGridData(Transform GriIndex, BaseFriendData Data)
    {
        GriIndex.Find("Vip").GetComponent<UILabel>().text = "V" + Data.RoleVIP;
        GriIndex.Find("Info/Name").GetComponent<UILabel>().text = Data.RoleName;
        GriIndex.Find("Info/Time").GetComponent<UILabel>().text = Data.RoleLogonTimeName;
        GriIndex.Find("Info/LV").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4038), Data.RoleLv);
        GriIndex.Find("Info/Union").GetComponent<UILabel>().text = Data.RoleLeague;
        GriIndex.Find("Player").GetComponent<UISprite>().spriteName = Data.RoleIcon;
        bool IsApply = false;
        // Linear scan of MyAskFriendsApplyList by RoleID; the result is captured once per fill, so
        // the label and the click behaviour only change when the cell is refilled.
        for (int i = 0; i < MonoSingleton<JL_FriendDatamanage>.instance.MyAskFriendsApplyList.Count; ++i)
        {
            if (Data.RoleID == MonoSingleton<JL_FriendDatamanage>.instance.MyAskFriendsApplyList[i].RoleID)
            {
                IsApply = true;
                break;
            }
        }
        GriIndex.Find("BtnAdd/BtnName").GetComponent<UILabel>().text = !IsApply ? Config.instance.GetTextById(48529) : Config.instance.GetTextById(48530);
        UIEventListener.Get(GriIndex.Find("BtnAdd").gameObject).onClick = (delegate (GameObject obj) {
            // Already-requested players get a tip instead of a second request.
            if (!IsApply)
            {
                MonoSingleton<JL_FriendDatamanage>.instance.AskAddFriends(Data.RoleID, string.Empty);
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40123), 3f, UITipManager.TIP_CATEGORY.CAT_TOP);
            }
        });
    }

    /// <summary>
    /// Public and also bound to the FreindPrompt event; shows the apply button's prompt marker when
    /// PromptManager reports pending friend requests, and hides it otherwise.
    /// </summary>
    public void CheckRequestPrompt()
    {
        if (MonoSingleton<PromptManager>.Instance().CheckFriendRequestPrompt())
        {
            transform.Find("MainLayer/BtnList/BtnApply/Prompt").gameObject.SetActive(true);
        }
        else
        {
            transform.Find("MainLayer/BtnList/BtnApply/Prompt").gameObject.SetActive(false);
        }
    }
}
