/*
 * Runs a friends window. On open it asks the JL_FriendDatamanage singleton for the friend list and
 * binds two recycling lists, one for current friends and one for players who can be added, to that
 * singleton's lists. It then subscribes to system events so each reply re-renders the lists. The
 * apply, add and manage buttons first go through LineManage.Ispermission, which runs its first
 * callback when access is refused and its second when it is allowed. Each row is built from a
 * BaseFriendData, and its claim and give buttons are checked against VIP token limits before a
 * request is sent. A single NoDataTips label is moved under whichever list was checked last and
 * shown shortly after if that list is empty.
 */
using UnityEngine;
using HeroEraProto;
using System;
using System.Collections.Generic;
using System.Linq;

public class LineFriendsPanel : UIWin
{
	/// <summary>
	/// LeagueName and LeagueId are written together by the search input's onChange handler and
	/// passed as a pair to AskFindFriend; a numeric input fills only the id and any other input
	/// fills only the name.
	/// </summary>
	string LeagueName = string.Empty;
	Transform FriendsAddPanel;
	Transform FriendsInfoPanel;
	Transform CountGet;
	Transform NoDataTips;
	ValvaniaWrapContent AllFriendWrapContent;
	ValvaniaWrapContent FriendsAddWrapContent;

	/// <summary>
	/// Overwritten by every row that SetMyFriendsGridData builds, so it ends up holding the LINE
	/// marker of whichever row was built most recently.
	/// </summary>
	public Transform m_Line;
	private int LeagueId;

    #region UI Show
    /// <summary>
    /// Runs once per window instance: it fixes the button handlers, the static labels and the
    /// currency bar, and hides both overlays and the empty tip so that OnOpen starts from a known
    /// state.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(transform.Find("BtnClose").gameObject).onClick = delegate (GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.LineFriendsPanel);
        };
        UIEventListener.Get(transform.Find("BtnHelp").gameObject).onClick = delegate (GameObject obj)
        {           
            return;
        };
        NoDataTips = transform.Find("NoDataTips");
        NoDataTips.gameObject.SetActive(false);
        NoDataTips.GetComponent<UILabel>().text = Config.instance.GetTextById(4106);
        FriendsAddPanel = transform.Find("FriendsAddPanel");
        FriendsAddPanel.gameObject.SetActive(false);
        FriendsInfoPanel = transform.Find("FriendsInfoPanel");
        FriendsInfoPanel.gameObject.SetActive(false);
        CountGet = transform.Find("MainLayer/CountGet");
        CountGet.Find("Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4144);
        // Closing either overlay through its mask re-runs the empty check against the main friends
        // list, because the add panel may have moved NoDataTips under its own list.
        UIEventListener.Get(FriendsAddPanel.Find("Mask").gameObject).onClick = delegate (GameObject obj)
        {
            FriendsAddPanel.gameObject.SetActive(false);
            ShowNoDateTips(AllFriendWrapContent.transform, MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count);
        };
        UIEventListener.Get(FriendsInfoPanel.Find("Mask").gameObject).onClick = delegate (GameObject obj)
        {
            FriendsInfoPanel.gameObject.SetActive(false);
            ShowNoDateTips(AllFriendWrapContent.transform, MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count);
        };



        UIEventListener.Get(transform.Find("MainLayer/BtnList/BtnApply").gameObject).onClick = 
        delegate (GameObject obj)
        {
            // The first lambda is the refused case: tip 40253 is shown, and its second callback
            // calls LianDongAccount. The second lambda is the allowed case.
            MonoSingleton<LineManage>.instance.Ispermission(() =>
            {
                //不允许
                UITipManager.Instance().ShowTipByID(40253, ()=> { }, ()=> {
                    MonoSingleton<LineManage>.instance.LianDongAccount();
                });
            },()=>
            {

                //允许
                MonoSingleton<JL_FriendDatamanage>.instance.AskFriendsApplyList();
                UIManager.Instance().OpenWindow(WinID.FriendsApplyPanel);
            });
        };
        UIEventListener.Get(transform.Find("MainLayer/BtnList/BtnBlack").gameObject).onClick = delegate (GameObject obj)
        {
            MonoSingleton<JL_FriendDatamanage>.instance.AskBlackFriendsList();
            UIManager.Instance().OpenWindow(WinID.FriendsBlackPanel);
        };

       



        UIEventListener.Get(transform.Find("MainLayer/BtnList/BtnAdd").gameObject).onClick = 
        delegate (GameObject obj)
        {
                MonoSingleton<LineManage>.instance.Ispermission(() =>
                {
                    //不允许
                    UITipManager.Instance().ShowTipByID(40253, () => { }, () => {
                        MonoSingleton<LineManage>.instance.LianDongAccount();
                    });
                }, () =>
                {
                    //允许
                    MonoSingleton<JL_FriendDatamanage>.instance.AskICanAddFriendList();
                    FriendsAddPanel.gameObject.SetActive(true);
                });
        };

        UIEventListener.Get(transform.Find("MainLayer/BtnList/BtnManage").gameObject).onClick =
        delegate (GameObject obj)
        {
                MonoSingleton<LineManage>.instance.Ispermission(() =>
                {
                    //不允许
                    UITipManager.Instance().ShowTipByID(40253, () => { }, () => {
                        MonoSingleton<LineManage>.instance.LianDongAccount();
                    });
                }, () =>
                {
                    //允许
               
                UIManager.Instance().OpenWindow(WinID.LineFriendsManage);
        }); };
        UIEventListener.Get(transform.Find("MainLayer/BtnList/BtnGetAll").gameObject).onClick = 
        delegate (GameObject obj)
        {
            // Claim-all sends a request only when there is at least one friend and the remaining
            // count, GetTokenLimit minus ResidueToken_Num, is above zero. Example: limit 20 and
            // ResidueToken_Num 20 give 0, so popup 40053 is shown and nothing is sent.
            if (MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count > 0)
            {
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.GetTokenLimit - MonoSingleton<JL_FriendDatamanage>.instance.ResidueToken_Num <= 0)
                {
                    UITipManager.Instance().ShowPopupsById(40053);
                    return;
                }
                MonoSingleton<JL_FriendDatamanage>.instance.AskGetAllFriendPower();
            }
            else
            {
				UITipManager.Instance().ShowPopupsById(37191);
            }
		};
        // The two lists are looked up after the handlers above are assigned; those handlers only
        // read the fields when clicked, so this order is harmless.
        AllFriendWrapContent = transform.Find("MainLayer/FriendsList/ScrollView/WrapContent").GetComponent<ValvaniaWrapContent>();
        FriendsAddWrapContent = transform.Find("FriendsAddPanel/Layer/AddList/ScrollView/WrapContent").GetComponent<ValvaniaWrapContent>();
        transform.Find("MainLayer/TabTitle/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48536);
        transform.Find("MainLayer/BtnList/BtnAdd/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48526);
        transform.Find("MainLayer/BtnList/BtnApply/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48531);
        transform.Find("MainLayer/BtnList/BtnBlack/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48533);
        transform.Find("MainLayer/BtnList/BtnGetAll/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48535);
        transform.Find("MainLayer/BtnList/BtnManage/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48882);


        

        
        // The shared currency bar prefab is loaded, instantiated under this window and filled with
        // gold, diamond and energy entries. Because SetParent is called with worldPositionStays
        // false, the bar keeps its prefab-local layout.
        GameObject currencyLayer = Resources.Load("UI/CommonPrefab/CurrencyLayer") as GameObject;

        
        List<CurrencyData> list = new List<CurrencyData>();
        list.Add(new CurrencyData(CurrencyType.Gold));
        list.Add(new CurrencyData(CurrencyType.Diamond));
        list.Add(new CurrencyData(CurrencyType.Energy));
        

        GameObject currency = Instantiate(currencyLayer);
        currency.transform.SetParent(transform, false);
        currency.GetComponent<CurrencyLayer>().UpdateData(Config.instance.GetTextById(11064), list, null);

    }
    /// <summary>
    /// Both lists are built from the cached data first, then the red dot is checked, and only after
    /// that are the handlers subscribed. EN_FRIEND_LIST_UPDATE and EN_CDN_FETCH_UPDATE both go to
    /// UpdateMyFriendData, and the vitality and present events go to UpdateGetData.
    /// </summary>
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        
        // The request is sent before the lists are bound, so the lists start from whatever
        // MyAllFriendsList holds now. UpdateMyFriendData rebuilds them when the list event fires.
        MonoSingleton<JL_FriendDatamanage>.instance.AskGetFriendList();
        MyFriendPanal();
        AddFriendPanal();
        CheckRequestPrompt();
        CSystemEventManager.AddEventListener(ESystemEventType.UpdateDelFriend, UpdateDelFriendData);
        CSystemEventManager.AddEventListener<object>(ESystemEventType.EN_FRIEND_LIST_UPDATE, UpdateMyFriendData);
        CSystemEventManager.AddEventListener<object>(ESystemEventType.EN_QUERY_PLAYER_INFO, this.UpdateFindFriendData);
        CSystemEventManager.AddEventListener<object>(ESystemEventType.EN_GET_VITALITY_EVENT, this.UpdateGetData);
        CSystemEventManager.AddEventListener<object>(ESystemEventType.EN_CDN_FETCH_UPDATE, this.UpdateMyFriendData);
        CSystemEventManager.AddEventListener<object>(ESystemEventType.EN_PRESENT_UPDATE, this.UpdateGetData);
        CSystemEventManager.AddEventListener(ESystemEventType.FreindPrompt, CheckRequestPrompt);
    }

    /// <summary>
    /// Every handler is removed with the same event type and delegate it was added with in OnOpen,
    /// so a reopened window does not receive each event twice. UpdateMainPlanePrompt fires
    /// afterwards.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateDelFriend, UpdateDelFriendData);
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.EN_FRIEND_LIST_UPDATE, UpdateMyFriendData);
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.EN_QUERY_PLAYER_INFO, this.UpdateFindFriendData);
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.EN_GET_VITALITY_EVENT, this.UpdateGetData);
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.EN_CDN_FETCH_UPDATE, this.UpdateMyFriendData);
        CSystemEventManager.RemoveEventListener<object>(ESystemEventType.EN_PRESENT_UPDATE, this.UpdateGetData);
        CSystemEventManager.RemoveEventListener(ESystemEventType.FreindPrompt, CheckRequestPrompt);
        CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
    }

    /// <summary>
    /// Fully re-initialises the add list from index 0 using the current CanAddFriendsList count,
    /// after repositioning the empty tip for that list.
    /// </summary>
    void UpdateFindFriendData(object obj)
    {
        ShowNoDateTips(FriendsAddWrapContent.transform,MonoSingleton<JL_FriendDatamanage>.instance.CanAddFriendsList.Count);
        FriendsAddWrapContent.Init(0, MonoSingleton<JL_FriendDatamanage>.instance.CanAddFriendsList.Count);
        FriendsAddWrapContent.RefreshChildData(false);
    }

    /// <summary>
    /// A non-null payload must be a boxed int, or the cast throws. A null payload or the value 1
    /// triggers a full rebuild: counter, empty check and Init from index 0. Any other value updates
    /// only the counter and redraws the existing rows without calling Init, so the row count stays
    /// as it was.
    /// </summary>
    void UpdateMyFriendData(object obj)
    {
        if (obj!=null)
        {
            int _ShowType=(int)obj;
            if (_ShowType == 1)
            {
                // The counter shows the claims left today. For example, GetTokenLimit 20 minus
                // ResidueToken_Num 5 is shown as "15".
                CountGet.GetComponent<UILabel>().text = (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.GetTokenLimit - MonoSingleton<JL_FriendDatamanage>.instance.ResidueToken_Num).ToString();
                ShowNoDateTips(AllFriendWrapContent.transform, MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count);
                AllFriendWrapContent.Init(0, MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count);
                AllFriendWrapContent.RefreshChildData(false);
            }
            else
            {
                CountGet.GetComponent<UILabel>().text = (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.GetTokenLimit - MonoSingleton<JL_FriendDatamanage>.instance.ResidueToken_Num).ToString();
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
    /// Redraws only the rows already bound, so the claim and give states change after a present or
    /// vitality event. The counter label is not touched here.
    /// </summary>
    void UpdateGetData(object obj)
    {
        AllFriendWrapContent.RefreshChildData(false);
    }

    /// <summary>
    /// Each call first cancels any pending Resert and hides the tip, so only the most recent call
    /// decides whether the tip appears. The tip is always reparented next to the list T belongs to.
    /// </summary>
    void ShowNoDateTips(Transform T,int DataCount)
    {
        

        CancelInvoke("Resert");
        NoDataTips.gameObject.SetActive(false);
        if (DataCount <= 0)
        {
            // The tip is switched on one short Invoke later, not here. A second call that finds
            // data cancels the pending Resert, so the tip stays hidden.
            Invoke("Resert", 0.02f);
            // Setting Transform.parent keeps the world position, so the local x and z are then
            // zeroed to centre the tip while its local y is kept.
            NoDataTips.parent = T.parent;
            NoDataTips.localPosition = new Vector3(0, NoDataTips.localPosition.y, 0);
        }
        else
        {
            NoDataTips.parent = T.parent;
        }

    }
    /// <summary>
    /// Called only by name through Invoke and CancelInvoke in ShowNoDateTips; renaming it means
    /// changing both string literals.
    /// </summary>
    void Resert()
    {
        NoDataTips.gameObject.SetActive(true);
    }

    #endregion


    #region MyAllFriend
    /// <summary>
    /// The row callback is assigned before Init so that the rows built during Init use it.
    /// </summary>
    void MyFriendPanal()
    {
        AllFriendWrapContent.onInitializeItem =OnInitializeItem_MyFriends;
        ShowNoDateTips(AllFriendWrapContent.transform, MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count);
        AllFriendWrapContent.Init(0, MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count);
    }

    /// <summary>
    /// Indexes outside MyAllFriendsList are ignored, and such a recycled row keeps whatever it last
    /// showed.
    /// </summary>
    void OnInitializeItem_MyFriends(GameObject go, int wrapIndex, int realIndex)
    {
        if (realIndex >= 0 && realIndex < MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count)
        { 
		    SetMyFriendsGridData(go.transform, MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList[realIndex]);
        }
    }
	

    /// <summary>
    /// Rows are pooled, so every label, icon and state is reassigned on each call. Assigning
    /// onClick replaces the previous handler, so each button acts only on the Data captured in this
    /// call.
    /// </summary>
    void SetMyFriendsGridData(Transform GriIndex, BaseFriendData Data)
    {
        bool IsUseLine=true;
        {
            m_Line = GriIndex.Find("LINE");
            if (m_Line != null)
            {
                // The LINE marker is shown only when LineManage.MyFriendsLineData holds this
                // friend's LinePlayerMD5.
                m_Line.gameObject.SetActive(MonoSingleton<LineManage>.instance.MyFriendsLineData.ContainsKey(Data.LineData.LinePlayerMD5));
            }

            // FriendImage is added once per pooled row and reused when the row is rebound.
            if (GriIndex.GetComponent<FriendImage>() == null)
            {
                GriIndex.gameObject.AddComponent<FriendImage>();
            }
            // Exactly one avatar is visible: the Player_A sprite when IsShowLineIcon is false, and
            // the Player_B texture when it is true, because IsUseLine is true.
            GriIndex.Find("Player_A").gameObject.SetActive(!MonoSingleton<LineManage>.instance.IsShowLineIcon);
            GriIndex.Find("Player_B").gameObject.SetActive(MonoSingleton<LineManage>.instance.IsShowLineIcon== IsUseLine);
            GriIndex.Find("Vip").GetComponent<UILabel>().text = "V" + Data.RoleVIP;
            GriIndex.Find("Info/Name").GetComponent<UILabel>().text = Data.RoleName;
            GriIndex.Find("Info/Time").GetComponent<UILabel>().text = Data.RoleLogonTimeName;
            GriIndex.Find("Info/LV").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4038), Data.RoleLv);
            GriIndex.Find("Info/Union").GetComponent<UILabel>().text = Data.RoleLeague;
            GriIndex.Find("Player_A").GetComponent<UISprite>().spriteName = Data.RoleIcon;
            UITexture texTu = GriIndex.Find("Player_B").GetComponent<UITexture>();
            FriendImage _FriendImage = GriIndex.GetComponent<FriendImage>();
            // The row's FriendImage is tagged with this friend's LinePlayerID and handed to
            // DownLoadPlayerImage along with the line data.
            _FriendImage.PlayerID = Data.LineData.LinePlayerID;
            // A cached LinePlayerImage is applied directly. Otherwise the download callback writes
            // the image into this row's texture whenever it arrives.
            if (Data.LineData.LinePlayerImage != null)
            {
                texTu.mainTexture = Data.LineData.LinePlayerImage;
            }
            else
            {
                MonoSingleton<DownLoadDataManage>.instance.DownLoadPlayerImage(Data.LineData, _FriendImage, (value) =>
                {
                    texTu.mainTexture = value;
                });
            }
        }
        
        Transform getBtn = GriIndex.Find("BtnIconGet");
        getBtn.Find("BtnIcon/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4171);
        // RoleGetFetch 0 hides both the claim button and the done marker, 1 shows the claim
        // button, and 2 shows the done marker.
        if (Data.RoleGetFetch == 0)
        {
            getBtn.Find("Complete").gameObject.SetActive(false);
            getBtn.Find("BtnIcon").gameObject.SetActive(false);
        }
        else if (Data.RoleGetFetch == 1)
        {
            getBtn.Find("Complete").gameObject.SetActive(false);
            getBtn.Find("BtnIcon").gameObject.SetActive(true);

        }
        else if (Data.RoleGetFetch == 2)
        {
            getBtn.Find("Complete").gameObject.SetActive(true);
            getBtn.Find("BtnIcon").gameObject.SetActive(false);
        }
        Transform giveBtn = GriIndex.Find("BtnIconGive");
        giveBtn.Find("BtnIcon/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(4172);
        // RoleGiveFetch 0 shows the done marker and 1 shows the give button.
        if (Data.RoleGiveFetch == 0)
        {
            giveBtn.Find("Complete").gameObject.SetActive(true);
            giveBtn.Find("BtnIcon").gameObject.SetActive(false);
        }
        else if (Data.RoleGiveFetch == 1)
        {
            giveBtn.Find("Complete").gameObject.SetActive(false);
            giveBtn.Find("BtnIcon").gameObject.SetActive(true);
        }
        
        UIEventListener.Get(GriIndex.Find("BtnIconGet/BtnIcon").gameObject).onClick = delegate (GameObject obj)       
        {
            // Uses the same limit as the counter: a claim is refused once ResidueToken_Num reaches
            // GetTokenLimit. For example, 20 of 20 shows tip 40120 and sends nothing.
            if (MonoSingleton<JL_FriendDatamanage>.instance.ResidueToken_Num >= MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.GetTokenLimit)
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40120), 3f, 0);
                return;
            }
            MonoSingleton<JL_FriendDatamanage>.instance.AskGetFriendFetch(Data.RoleID);
        };

        UIEventListener.Get(GriIndex.Find("BtnIconGive/BtnIcon").gameObject).onClick = delegate (GameObject obj)
        {
            // A gift is refused once SendTokenLimit_Num has reached the VIP SendTokenLimit, and
            // tip 40121 is shown.
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower.SendTokenLimit <= MonoSingleton<JL_FriendDatamanage>.instance.SendTokenLimit_Num)
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40121), 3f, 0);
                return;
            }
            MonoSingleton<JL_FriendDatamanage>.instance.AskGiveFriendFetch(Data.RoleID);
        };
        // Clicking the row body, as opposed to either button, opens the detail overlay for this
        // friend.
        UIEventListener.Get(GriIndex.gameObject).onClick = delegate (GameObject obj)
        {
            ShowGoodFriendInfo(Data);
        };
    }

    /// <summary>
    /// One overlay is shared by all rows. Each call refills its fields and replaces the fight,
    /// remove and chat handlers so that they act on this Data.
    /// </summary>
    void ShowGoodFriendInfo(BaseFriendData Data)
    {

        FriendsInfoPanel.Find("Layer/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48804);
        FriendsInfoPanel.Find("Layer/BtnRemove/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48752);
        FriendsInfoPanel.Find("Layer/BtnFight/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48805);
        FriendsInfoPanel.Find("Layer/BtnSiLiao/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48591);

        FriendsInfoPanel.gameObject.SetActive(true);
        Transform PlayerInfo = FriendsInfoPanel.Find("Layer/PlayerInfo");
        PlayerInfo.Find("Vip").GetComponent<UILabel>().text = "V" + Data.RoleVIP;
        PlayerInfo.Find("Name").GetComponent<UILabel>().text = Data.RoleName;
        PlayerInfo.Find("FigATT").GetComponent<UILabel>().text = Data.RoleFightAtt.ToString();
        PlayerInfo.Find("LV").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4038), Data.RoleLv);
        PlayerInfo.Find("Union").GetComponent<UILabel>().text = Data.RoleLeague;
        PlayerInfo.Find("StairsRank").GetComponent<UILabel>().text = Config.instance.GetTextById(5174) + Data.RoleTianTiName;
        PlayerInfo.Find("ArenaRank").GetComponent<UILabel>().text = Config.instance.GetTextById(5175) + Data.RoleOfficerName;
        PlayerInfo.Find("Icon").GetComponent<UISprite>().spriteName = Data.RoleIcon;
        // An empty or null LINE signature falls back to text 48887.
        PlayerInfo.Find("Signature").GetComponent<UILabel>().text = !string.IsNullOrEmpty(Data.LineData.LinePlayerSign) ? Data.LineData.LinePlayerSign : Config.instance.GetTextById(48887);

        UIEventListener.Get(FriendsInfoPanel.Find("Layer/BtnFight").gameObject).onClick = delegate (GameObject obj)
        {
            MonoSingleton<JL_FriendDatamanage>.instance.AskFriendPK(Data.RoleID);
            FriendsInfoPanel.gameObject.SetActive(false);
        };
        FriendsInfoPanel.Find("Layer/BtnRemove/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48752);
        UIEventListener.Get(FriendsInfoPanel.Find("Layer/BtnRemove").gameObject).onClick = delegate (GameObject obj)
        {
            // The overlay closes as soon as the delete request is sent; the list itself is not
            // changed here.
            MonoSingleton<JL_FriendDatamanage>.instance.AskDelFriendFetch(Data.RoleID, FriendType.FRIEND_TYPE_FRIEND);
            FriendsInfoPanel.gameObject.SetActive(false);
        };
        UIEventListener.Get(FriendsInfoPanel.Find("Layer/BtnSiLiao").gameObject).onClick = delegate (GameObject obj)
        {
            // The chat window receives RoleIconType rather than the RoleIcon sprite name. The
            // overlay stays open behind it.
            SecretChatData secretChatData = new SecretChatData();
            secretChatData.RoleID = Data.RoleID;
            secretChatData.RoleName = Data.RoleName;
            secretChatData.RoleIcon = Data.RoleIconType;
            UIManager.Instance().OpenWindow(WinID.PrivateTalkPanel, null, secretChatData);
        };
    }


    /// <summary>
    /// After a deletion the new count is written straight into m_dataCount, and DelDataRefresh and
    /// RefreshChildData(true) are used instead of Init(0, ...). The empty check then runs on the
    /// shorter list.
    /// </summary>
    void UpdateDelFriendData()
    {
            AllFriendWrapContent.m_dataCount = MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count;
            AllFriendWrapContent.DelDataRefresh();
            AllFriendWrapContent.RefreshChildData(true);
            ShowNoDateTips(AllFriendWrapContent.transform, MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count);
    }

    #endregion

    #region AddFriend
    /// <summary>
    /// Runs on every OnOpen. EventDelegate.Set and the onClick assignments replace earlier
    /// handlers, so reopening the window does not stack them.
    /// </summary>
    void AddFriendPanal()
    {
         FriendsAddPanel.Find("Layer/FindFriend/BtnFind/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48527);
         FriendsAddPanel.Find("Layer/FindFriend/BtnRefresh/BtnName").GetComponent<UILabel>().text = Config.instance.GetTextById(48528);
         FriendsAddPanel.Find("Layer/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(48526);

        ShowNoDateTips(FriendsAddWrapContent.transform, MonoSingleton<JL_FriendDatamanage>.instance.CanAddFriendsList.Count);
        FriendsAddWrapContent.onInitializeItem = OnInitializeItem_AddFriends;
        FriendsAddWrapContent.Init(0, MonoSingleton<JL_FriendDatamanage>.instance.CanAddFriendsList.Count);
        UIInput _Input = FriendsAddPanel.Find("Layer/FindFriend/Input/FindLabel").GetComponent<UIInput>();
        // For example, "12345" sets LeagueId to 12345 and clears LeagueName, while "Alice" sets
        // LeagueId to 0 and LeagueName to "Alice". int.TryParse also accepts "-5", and "0" yields
        // an id of 0 with an empty name.
        EventDelegate.Set(_Input.onChange, delegate
           {
               int m_id = 0;
               if (int.TryParse(_Input.value, out m_id))
               {
                   LeagueId = m_id;
                   LeagueName = string.Empty;
               }
               else
               {
                   LeagueId = 0;
				   LeagueName = _Input.value;
               }
           });

        UIEventListener.Get(FriendsAddPanel.Find("Layer/FindFriend/BtnFind").gameObject).onClick = delegate (GameObject obj)
        {
            // Empty input shows tip 40122, and no search is sent.
            if (_Input.value == string.Empty || _Input.value.Length <= 0)
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40122), 3f, 0);
                return;
            }
            MonoSingleton<JL_FriendDatamanage>.instance.AskFindFriend(LeagueId, LeagueName);
        };
        UIEventListener.Get(FriendsAddPanel.Find("Layer/FindFriend/BtnRefresh").gameObject).onClick = delegate (GameObject obj)
        {
            MonoSingleton<JL_FriendDatamanage>.instance.AskICanAddFriendList();
        };
    }
    
    void OnInitializeItem_AddFriends(GameObject go, int wrapIndex, int realIndex)
    {
		// Indexes outside CanAddFriendsList are ignored, as in the friends list callback.
		if (realIndex >= 0 && realIndex < MonoSingleton<JL_FriendDatamanage>.instance.CanAddFriendsList.Count)
		{
			SetAddFriendsGridData(go.transform, MonoSingleton<JL_FriendDatamanage>.instance.CanAddFriendsList[realIndex]);
		}
		
    }

    /// <summary>
    /// Each candidate row is refilled with the basic profile fields, and its add button changes
    /// depending on whether a request to this player is already pending.
    /// </summary>
    void SetAddFriendsGridData(Transform GriIndex, BaseFriendData Data)
    {
        GriIndex.Find("Vip").GetComponent<UILabel>().text = "V" + Data.RoleVIP;
        GriIndex.Find("Info/Name").GetComponent<UILabel>().text = Data.RoleName;
        GriIndex.Find("Info/Time").GetComponent<UILabel>().text = Data.RoleLogonTimeName;
        GriIndex.Find("Info/LV").GetComponent<UILabel>().text = string.Format(Config.instance.GetTextById(4038), Data.RoleLv);
        GriIndex.Find("Info/Union").GetComponent<UILabel>().text = Data.RoleLeague;
        GriIndex.Find("Player").GetComponent<UISprite>().spriteName = Data.RoleIcon;
        // IsApply is true when the candidate's RoleID appears in MyAskFriendsApplyList, found by a
        // linear scan. It is computed when the row is bound and captured by the click handler, so
        // it only changes when the row is rebuilt.
        bool IsApply = false;
        for (int i = 0; i < MonoSingleton<JL_FriendDatamanage>.instance.MyAskFriendsApplyList.Count; i++)
        {
            if (Data.RoleID == MonoSingleton<JL_FriendDatamanage>.instance.MyAskFriendsApplyList[i].RoleID)
            {
                IsApply = true;
                break;
            }
        }
        
        GriIndex.Find("BtnAdd/BtnName").GetComponent<UILabel>().text = !IsApply ? Config.instance.GetTextById(48529) : Config.instance.GetTextById(48530);
        UIEventListener.Get(GriIndex.Find("BtnAdd").gameObject).onClick = delegate (GameObject obj)
        {
            // A candidate with no pending request gets an AskAddFriends call with an empty
            // message; a candidate already requested shows tip 40123 instead.
            if (!IsApply)
            {
                MonoSingleton<JL_FriendDatamanage>.instance.AskAddFriends(Data.RoleID, string.Empty);
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40123), 3f, 0);
            }
        };
    }
    #endregion


    #region  红点
    /// <summary>
    /// Shows or hides the red dot on the apply button from PromptManager. It runs on open and on
    /// every FreindPrompt event until the window closes.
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
	#endregion

}
