/*
 * Runs a slide-in chat window with up to five channel tabs, built from the ChatConfig and
 * ChatLabel tables. OnOpen registers the tip listeners, plays the slide tween, then labels and
 * wires each tab. It also starts a coroutine that, one frame later, hooks the wrap list to
 * UpdateItemData. Picking a tab through OnClickBtn sets NowChatType, points ShowData at that
 * channel's list in ChatDataManager or CountryBattleManage, greys or enables the input, and
 * refreshes the rows. Sending checks the text and routes it by NowChatType. Closing plays the
 * tween in reverse, and the tween's finished callback closes the window only once IsClosePanal is
 * set.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class JL_UIChat : UIWin
{
    /// <summary>
    /// The channel whose messages are listed and to which the send button routes text. Only
    /// OnClickBtn changes it.
    /// </summary>
    JL_ChatType NowChatType = JL_ChatType.Chat_World;

    private Transform AddFriendButton;
    private Transform DelFriendButton;
    private UILabel InputText;
    /// <summary>
    /// The close button and the mask set this just before playing the tween in reverse. ClosePanal
    /// uses it to tell the end of the closing slide from the end of the opening one.
    /// </summary>
    private bool IsClosePanal = false;
    private Transform League_Button;
    private Transform Mask;
    /// <summary>
    /// The sender picked by tapping a message row in GetPlayerInfo. Every player-panel action
    /// resets it to 0.
    /// </summary>
    private long PlayerID = 0;
    private Transform playerInfoClose;
    private Transform playerInfoPanal;
    private Transform System_Button;
    private Transform World_Button;
    private Transform SendChatButton;

    private TweenPosition _TweenPosition;
    private ValvaniaWrapContent _WrapContent;
    /// <summary>
    /// Recomputed in OnOpen from the player's level. When it is false, the send button shows the
    /// same tip as for empty text.
    /// </summary>
    private bool IsCanChat = true;

    /// <summary>
    /// Holds whichever message list the current tab handler assigned. UpdateData sizes the wrap
    /// list from its Count, and UpdateItemData reads it from the end.
    /// </summary>
    List<JL_ChatData> ShowData = new List<JL_ChatData>();

    /// <summary>
    /// The tabs BG/Button_1 to BG/Button_5. OnOpen renames each shown tab to its channel type
    /// number, so UpdateTips can find it as BG/&lt;type&gt;.
    /// </summary>
    Transform[] m_BtnArr = new Transform[5];

    /// <summary>
    /// The placeholder shown in the input box. The send check treats text equal to it as empty.
    /// </summary>
    string TipsStr = string.Empty;


    protected override void OnInit()
    {
        base.OnInit();
        TipsStr = Config.instance.GetTextById(5172);
        playerInfoPanal = base.transform.Find("PlayerInfo");
        playerInfoPanal.gameObject.SetActive(false);
        playerInfoClose = base.transform.Find("PlayerInfo/Mask");
        playerInfoPanal.Find("BG/SiLiaoButtom/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48591);
        AddFriendButton = base.transform.Find("PlayerInfo/BG/ConfirmButtom");
        AddFriendButton.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48542);
        DelFriendButton = base.transform.Find("PlayerInfo/BG/CancelButtom");
        DelFriendButton.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(48541);
        InputText = base.transform.Find("BG/Content").GetComponent<UILabel>();
        InputText.text = TipsStr;
        World_Button = base.transform.Find("BG/Button_4");
        League_Button = base.transform.Find("BG/Button_3");
        System_Button = base.transform.Find("BG/Button_2");
        _TweenPosition = base.transform.Find("BG").GetComponent<TweenPosition>();
        // The tween finishes after both the forward and the reverse play, so a single callback
        // handles opening and closing.
        EventDelegate.Add(_TweenPosition.onFinished, ClosePanal);

        _WrapContent = base.transform.Find("BG/ScrollView/Container").GetComponent<ValvaniaWrapContent>();
        // Stays disabled until OpenSetDefault sets onInitializeItem, one frame after the window
        // opens.
        _WrapContent.enabled = false;

        Mask = base.transform.Find("Mask");
        playerInfoPanal.Find("BG/TipsTitle").GetComponent<UILabel>().text = Config.instance.GetTextById(48574);

        // Besides updating the main panel prompt, this does what the mask does: it reverses the
        // slide, marks the panel as closing and hides the mask, so the finish callback closes the
        // window.
        UIEventListener.Get(base.transform.Find("BG/Close_Button").gameObject).onClick = (obj) =>
        {          
            CSystemEventManager.Trigger(ESystemEventType.UpdateMainPlanePrompt);
            _TweenPosition.PlayReverse();
            IsClosePanal = true;
            Mask.gameObject.SetActive(false);
        };

        UIEventListener.Get(Mask.gameObject).onClick = (obj) =>
        {
            _TweenPosition.PlayReverse();
            IsClosePanal = true;
            Mask.gameObject.SetActive(false);
        };

        UIEventListener.Get(DelFriendButton.gameObject).onClick = (obj) =>
        {
            playerInfoPanal.gameObject.SetActive(false);
            // Blacklisting here and adding a friend below both act on the sender chosen in
            // GetPlayerInfo. PlayerID is then cleared so a later tap cannot reuse it.
            MonoSingleton<JL_FriendDatamanage>.instance.AskBlackFriends((int)PlayerID);
            PlayerID = 0;
        };
        UIEventListener.Get(AddFriendButton.gameObject).onClick = (obj) =>
        {
            playerInfoPanal.gameObject.SetActive(false);
            MonoSingleton<JL_FriendDatamanage>.instance.AskAddFriends((int)PlayerID, string.Empty);
            PlayerID = 0;
              
        };
        UIEventListener.Get(playerInfoClose.gameObject).onClick = (obj) =>
        {
            playerInfoPanal.gameObject.SetActive(false);
            PlayerID = 0;
        };


        Transform T = base.transform.Find("BG");
        // Binds Button_1 to Button_5 in order. World_Button, League_Button and System_Button above
        // point at three of these same objects.
        for (int i = 0; i < m_BtnArr.Length; i++)
        {
            m_BtnArr[i] = T.Find("Button_" + (i + 1));
        }
        SendChatButton = T.Find("SendButton");
        SendChatButton.Find("Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48540);
        UIEventListener.Get(SendChatButton.gameObject).onClick = (obj) =>
        {
            // The byte count uses the system default encoding, so both limits apply. For example,
            // 70 characters that take two bytes each (140 bytes) pass the 80-character check but
            // fail the 120-byte check.
            byte[] bytes = System.Text.Encoding.Default.GetBytes(InputText.text);
            // Empty text, the placeholder, or a player below the unlock level all get the same
            // tip, and nothing is sent.
            if (string.IsNullOrEmpty(InputText.text) || InputText.text == TipsStr || !IsCanChat)
            {
                UITipManager.Instance().ShowText(Config.Instance.GetTipsTextById(3102), 3f, 0);
                return;
            }
            if (bytes.Length >= 120 || InputText.text.Length > 80)
            {

                UITipManager.Instance().ShowPopupsById(40240, new object[] { });
                return;
            }
            string ChatData = InputText.text;
            // Rejects text made only of spaces after the length checks have passed.
            if (Config.instance.ContainAllSpace(ChatData))
            {
                UITipManager.Instance().ShowPopupsById(3102);
                return;
            }
            // Replaces banned words inside ChatData itself, so the routed text is the filtered
            // one.
            Config.instance.ContainAndReplaceIllegalString(ref ChatData);
            // If the world send returns false, the method returns and the typed text stays in the
            // box. A league send without a faction shows a tip but still reaches the clearing
            // below.
            switch (NowChatType)
            {
                case JL_ChatType.Chat_AllCountry:
                    // Both country channels use the same cross-server call: 0 selects all
                    // countries and 1 the player's own country.
                    MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_SENDCROSSCHATINFO(0, ChatData);
                    break;
                case JL_ChatType.Chat_League:
                if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Faction_id != 0)
                {
                    MonoSingleton<ChatDataManager>.instance.TallServerSendChatData(HeroEraProto.ChatChannel.CHAT_CHANNEL_GUILD, ChatData);
                }
                else
                {
                    UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40110), 3f, 0);
                }
                    break;
                case JL_ChatType.Chat_MyCountry:
                    MonoSingleton<CountryBattleManage>.instance.CROSS_SERVER_CS_SENDCROSSCHATINFO(1, ChatData);
                    break;
                case JL_ChatType.Chat_World:
                    if (!MonoSingleton<ChatDataManager>.instance.TallServerSendChatData(HeroEraProto.ChatChannel.CHAT_CHANNEL_WORLD, ChatData))
                    {
                        return;
                    }
                    break;
                default: break;
            }
            // Clears the UIInput value and puts the placeholder back in the label.
            InputText.GetComponent<UIInput>().value = string.Empty;
            InputText.text = TipsStr;
        };       
    }

    /// <summary>
    /// args[0] is the channel type to select first and args[1] is the ChatConfig row ID. Both are
    /// unboxed as int, so any other boxed type throws.
    /// </summary>
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // These five listeners are removed again in OnClose.
        CSystemEventManager.AddEventListener(ESystemEventType.JL_AddChat, UpdataPanal);
        CSystemEventManager.AddEventListener<bool>(ESystemEventType.JL_leagueChatTips, this.leagueChatTips);
        CSystemEventManager.AddEventListener<bool>(ESystemEventType.JL_SecretChatTips, this.SecretChatTips);
        CSystemEventManager.AddEventListener<bool>(ESystemEventType.JL_MyCountryChatTips, this.MyCountryChatTips);
        CSystemEventManager.AddEventListener<bool>(ESystemEventType.JL_AllCountryChatTips, AllCountryChatTips);
        IsClosePanal = false;
        // Slides in. Because IsClosePanal is false, the finish callback only shows the mask.
        _TweenPosition.PlayForward();
        int Default = (int)args[0];
        int _ID = (int)args[1];
        Property _Data = Config.instance.GetRow(Config.Table.ChatConfig, _ID);
        // A missing ChatConfig row closes this window and logs an error before any tab is built.
        if (_Data == null)
        {
            UIManager.Instance().CloseWindow(WinID.Talk_Button);
            Logger.LogError("聊天表“ChatConfig”加载失败。");
            return;
        }       
        // The Label column lists ChatLabel row IDs, one per tab. Slots past its length are hidden
        // and renamed ChatTab.
        int[] ButtonID = _Data.GetProperty<int[]>(PID.Label);
        for (int i = 0; i < m_BtnArr.Length; i++)
        {
            if (i < ButtonID.Length)
            {
                _Data = Config.instance.GetRow(Config.Table.ChatLabel, ButtonID[i]);
                if (_Data != null)
                {
                    m_BtnArr[i].gameObject.SetActive(true);
                    m_BtnArr[i].Find("Sprite").GetComponent<UILabel>().text = _Data.GetProperty<string>(PID.Name);
                    // The tab is renamed to this number, so a type of 3 makes it BG/3, the path
                    // UpdateTips looks up.
                    int btnType = _Data.GetProperty<int>(PID.Type);
                    (m_BtnArr[i]).name = (btnType).ToString();
                    OpenCheck((JL_ChatType)btnType, m_BtnArr[i]);
                    int clickType = _Data.GetProperty<int>(PID.Click);
                    // Only the tab whose type equals args[0] is selected now. If none matches,
                    // NowChatType keeps its earlier value, which OpenSetDefault then uses to show
                    // ShowData.
                    if (btnType == Default)
                    {
                        OnClickBtn(btnType, m_BtnArr[i], clickType);
                    }
                    
                    // btnType and clickType are locals of each iteration, so each tab's handler
                    // keeps its own values. Type 1 opens the private chat window with RoleID 0 and
                    // clears the private-chat flag instead of switching tabs.
                    UIEventListener.Get(m_BtnArr[i].gameObject).onClick = (obj) =>
                    {
                        if (btnType == 1)
                        {
                            SecretChatData SendInfo = new SecretChatData();
                            SendInfo.RoleID = 0;
                            UIManager.Instance().OpenWindow(WinID.PrivateTalkPanel, null, new object[] { SendInfo });
                            MonoSingleton<ChatDataManager>.instance.IsAddSecretChat = false;
                        }
                        else
                        {
                            OnClickBtn(btnType, obj.transform, clickType);
                        }
                    };
                }
                else
                {
                    // A missing ChatLabel row hides the tab and gives it the name ChatTab, so
                    // UpdateTips never matches it.
                    Logger.LogError("聊天表“ChatLabel”加载失败。");
                    m_BtnArr[i].gameObject.SetActive(false);
                    (m_BtnArr[i]).name = "ChatTab";
                }
            }
            else
            {
                m_BtnArr[i].gameObject.SetActive(false);
                (m_BtnArr[i]).name = "ChatTab";
            }
        }

        // Enables the wrap list one frame after opening, then fills it from the ShowData chosen
        // above.
        StartCoroutine(OpenSetDefault(NowChatType));

        // Row 21 of system_open gives the chat level gate, 5 if the column is absent. For example,
        // a level-4 player gets IsCanChat false. Without the row, IsCanChat keeps its last value,
        // which starts as true.
        Property prop = Config.Instance.GetRow(Config.Table.system_open, 21);
        if (prop != null)
        {
            IsCanChat = MonoSingleton<CPlayerDataManger>.Instance().AttributeData.Level >= prop.GetProperty<int>(PID.Level, 5);
        }          
    }


    /// <summary>
    /// Unregisters the same five handlers that OnOpen added, then calls
    /// ChatDataManager.ShowChatTips.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_AddChat, UpdataPanal);
        CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.JL_leagueChatTips, this.leagueChatTips);
        CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.JL_SecretChatTips, this.SecretChatTips);
        CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.JL_MyCountryChatTips, this.MyCountryChatTips);
        CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.JL_AllCountryChatTips, AllCountryChatTips);
        MonoSingleton<ChatDataManager>.instance.ShowChatTips();
    }

    /// <summary>
    /// The tween's finished callback. After the reverse slide (IsClosePanal true) it closes the
    /// window. After the forward slide it shows the mask, whose tap starts the close.
    /// </summary>
    public void ClosePanal()
    {
        if (IsClosePanal)
        {
            UIManager.Instance().CloseWindow(WinID.Talk_Button);
        }
        else
        {
            Mask.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Sets onInitializeItem before enabling the wrap list, so the rows it builds are filled by
    /// UpdateItemData. UpdateData then sizes the list to ShowData.
    /// </summary>
    IEnumerator OpenSetDefault(JL_ChatType NowChatType)
    {
        yield return null;
        _WrapContent.onInitializeItem = UpdateItemData;
        _WrapContent.enabled = true;
        UpdateData();
    }

    /// <summary>
    /// Taken from the tab's Click column; 1 lets message rows take taps that open the player panel.
    /// OnClickBtn sets it and SetMailGridValue applies it to each row.
    /// </summary>
    bool IsShowPanal = false;

    /// <summary>
    /// Switches channel, runs that channel's handler, and for league and both country channels
    /// clears the manager's new-message flag. It then shows the Bn highlight only on btn.
    /// </summary>
    void OnClickBtn(int btnType, Transform btn, int IsClick)
    {
        this.NowChatType = (JL_ChatType)btnType;
        IsShowPanal = IsClick == 1;
        switch (NowChatType)
        {
            case JL_ChatType.Chat_System:
                this.OnClickButton_System();
                break;
            case JL_ChatType.Chat_League:
                this.OnClickButton_League();
                MonoSingleton<ChatDataManager>.instance.IsAddleagueChat = false;
                break;
            case JL_ChatType.Chat_World:
                this.OnClickButton_World();
                break;
            case JL_ChatType.Chat_MyCountry:
                this.OnClickButton_MyCountry();
                MonoSingleton<ChatDataManager>.instance.IsAddMyCountryChat = false;
                break;
            case JL_ChatType.Chat_AllCountry:
                this.OnClickButton_AllCountry();
                MonoSingleton<ChatDataManager>.instance.IsAddAllCountryChat = false;
                break;
        }

        for (int i = 0; i < m_BtnArr.Length; i++)
        {
            m_BtnArr[i].Find("Bn").gameObject.SetActive((m_BtnArr[i]) == btn);
        }
    }

    /// <summary>
    /// Does nothing if the sender is not in PlayerChatInfoDictionary, and PlayerID then keeps its
    /// old value. Otherwise it stores the ID, fills the panel and shows it.
    /// </summary>
    void GetPlayerInfo(long _PlayerID)
    {  
        JL_ChatData _Data = null;

        if (MonoSingleton<ChatDataManager>.instance.PlayerChatInfoDictionary.TryGetValue(_PlayerID, out _Data))
        {
            PlayerID = _PlayerID;
            Transform T = playerInfoPanal.Find("BG");
            T.Find("Icon").GetComponent<UISprite>().spriteName = _Data.SendMailIcon;
            T.Find("PlayerName").GetComponent<UILabel>().text = _Data.NowChatName;            
            T.Find("PlayerLV").GetComponent<UILabel>().text = Config.instance.GetTextById(48739) + _Data.SendChatLV;
            T.Find("PlayerFightATT").GetComponent<UILabel>().text = _Data.SendChatFightAtt + string.Empty;
            T.Find("VIP").GetComponent<UILabel>().text = "V" + _Data.SendMailVIP;
            playerInfoPanal.gameObject.SetActive(true);
            // The private chat button is reassigned on every call, so it always targets the sender
            // most recently shown.
            UIEventListener.Get(T.Find("SiLiaoButtom").gameObject).onClick = (obj) =>
            {
                SecretChatData SendInfo = new SecretChatData();
                SendInfo.RoleID = (int)_Data.SendMailID;
                SendInfo.RoleName = _Data.NowChatName;
                SendInfo.RoleIcon = _Data.SendMailPlayerType;
                UIManager.Instance().OpenWindow(WinID.PrivateTalkPanel, null, new object[] { SendInfo });
            };
        }
    }

    /// <summary>
    /// The five channel handlers follow one pattern: grey or enable the send button, colour the
    /// input background white when usable or black when not, toggle the input collider, swap
    /// ShowData, and refresh.
    /// </summary>
    void OnClickButton_World()
    {
        Utils.GreyObject(SendChatButton, false, true, true, true);
        base.transform.Find("BG/Input_Bg/Bg").GetComponent<UISprite>().color = new Color(1, 1f, 1f);
        InputText.GetComponent<BoxCollider>().enabled = true;
        ShowData = MonoSingleton<ChatDataManager>.instance.ChatDataList_World;
        this.UpdateData();
    }

    void OnClickButton_League()
    {
        // Without a guild (Faction_id 0 or less) the input is disabled but the league list is
        // still shown. The tab's prompt dot is cleared either way.
        if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Faction_id <= 0)
        {
            Utils.GreyObject(SendChatButton, true, false, true, true);
            base.transform.Find("BG/Input_Bg/Bg").GetComponent<UISprite>().color = new Color(0f, 0, 0);
            InputText.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            Utils.GreyObject(SendChatButton, false, true, true, true);
            base.transform.Find("BG/Input_Bg/Bg").GetComponent<UISprite>().color = new Color(1f, 1, 1);
            InputText.GetComponent<BoxCollider>().enabled = true;
        }

        League_Button.Find("Prompt").gameObject.SetActive(false);

        ShowData = MonoSingleton<ChatDataManager>.instance.ChatDataList_League;
        this.UpdateData();
    }

    /// <summary>
    /// The broadcast channel is always read-only, so the input is always disabled here.
    /// </summary>
    void OnClickButton_System()
    {
        Utils.GreyObject(SendChatButton, true, false, true, true);
        base.transform.Find("BG/Input_Bg/Bg").GetComponent<UISprite>().color = new Color(0f, 0, 0);
        InputText.GetComponent<BoxCollider>().enabled = false;
        ShowData = MonoSingleton<ChatDataManager>.instance.ChatDataList_Broadcast;
        this.UpdateData();
    }


    void OnClickButton_MyCountry()
    {
        // MyCountryType 0 means the player has no country, which disables sending on this channel.
        // The all-country handler below applies the same rule.
        bool IsNoCountry = MonoSingleton<CountryBattleManage>.instance.MyData.MyCountryType == 0 ? true : false;
        Utils.GreyObject(SendChatButton, IsNoCountry, !IsNoCountry, true, true);
        base.transform.Find("BG/Input_Bg/Bg").GetComponent<UISprite>().color = !IsNoCountry ? new Color(1, 1f, 1f) : new Color(0f, 0, 0);
        InputText.GetComponent<BoxCollider>().enabled = !IsNoCountry;
        ShowData = MonoSingleton<CountryBattleManage>.instance.MyCountryChatList;
        this.UpdateData();
    }

    void OnClickButton_AllCountry()
    {
        bool IsNoCountry = MonoSingleton<CountryBattleManage>.instance.MyData.MyCountryType == 0 ? true : false;
        Utils.GreyObject(SendChatButton, IsNoCountry, !IsNoCountry, true, true);
        base.transform.Find("BG/Input_Bg/Bg").GetComponent<UISprite>().color = !IsNoCountry ? new Color(1, 1f, 1f) : new Color(0f, 0, 0);
        InputText.GetComponent<BoxCollider>().enabled = !IsNoCountry;
        ShowData = MonoSingleton<CountryBattleManage>.instance.AllCountryChatList;
        this.UpdateData();
    }

    /// <summary>
    /// Handles JL_AddChat. It re-runs the current tab's handler to rebuild the list and clears that
    /// channel's new-message flag. For the private channel it only clears the flag.
    /// </summary>
    private void UpdataPanal()
    {
        switch (NowChatType)
        {
            case JL_ChatType.Chat_Secret:
                MonoSingleton<ChatDataManager>.instance.IsAddSecretChat = false;
                break;
            case JL_ChatType.Chat_System:
                this.OnClickButton_System();
                break;
            case JL_ChatType.Chat_League:
                this.OnClickButton_League();
                MonoSingleton<ChatDataManager>.instance.IsAddleagueChat = false;
                break;
            case JL_ChatType.Chat_World:
                this.OnClickButton_World();
                break;
            case JL_ChatType.Chat_MyCountry:
                this.OnClickButton_MyCountry();
                MonoSingleton<ChatDataManager>.instance.IsAddMyCountryChat = false;
                break;
            case JL_ChatType.Chat_AllCountry:
                this.OnClickButton_AllCountry();
                MonoSingleton<ChatDataManager>.instance.IsAddAllCountryChat = false;
                break;
        }
    }

    /// <summary>
    /// Resets the wrap content to ShowData.Count items starting at index 0, then redraws the
    /// visible rows.
    /// </summary>
    private void UpdateData()
    {
        _WrapContent.Init(0, ShowData.Count);
        _WrapContent.RefreshChildData(false);
    }

    /// <summary>
    /// Rows read ShowData from the end. With 10 messages, ListIndex 0 shows ShowData[9] and
    /// ListIndex 9 shows ShowData[0]. Out-of-range indexes leave the row as it was.
    /// </summary>
    private void UpdateItemData(GameObject Obj, int wrapIndex, int ListIndex)
    {
        if (ListIndex >= 0 && ListIndex < ShowData.Count)
        {
            this.SetMailGridValue(Obj.transform, ShowData[ShowData.Count-1 - ListIndex]);
        }
    }

    /// <summary>
    /// Fills one row. The _Color fields are used as format strings, so each needs a {0} for its
    /// value to appear.
    /// </summary>
    private void SetMailGridValue(Transform T, JL_ChatData data)
    {
        T.GetComponent<UISprite>().spriteName = data.NowChat_Bottom;
        T.Find("Name").GetComponent<UILabel>().text = string.Format(data.NowChatName_Color, data.NowChatName);
        string Tips = string.Empty;
        // A VIP level of 0 or less leaves the VIP label empty.
        if (data.SendMailVIP > 0)
        {
            Tips = "V" + data.SendMailVIP;
        }
        T.Find("Name/VIP").GetComponent<UILabel>().text = Tips;
        T.Find("Time").GetComponent<UILabel>().text = string.Format(data.NowChatTime_Color, data.NowChatTime);
        T.Find("Content").GetComponent<UILabel>().text = string.Format(data.NowChatContent_Color, data.NowChatContent);

        // The country, server and official labels are shown only on the two country channels.
        bool IsCountryShow = NowChatType == JL_ChatType.Chat_AllCountry || NowChatType == JL_ChatType.Chat_MyCountry;
        Transform CountryTip = T.Find("Countrybattle");
        CountryTip.gameObject.SetActive(IsCountryShow);
        if (IsCountryShow)
        {
            CountryTip.Find("Country").GetComponent<UILabel>().text = data.SendChatCountryName;
            CountryTip.Find("Server").GetComponent<UILabel>().text = "S" + data.SendChatCountryServerID;
            CountryTip.Find("Official").GetComponent<UILabel>().text = data.SendChatCountryOfficialName;
        }

        // Rows take taps only when the current tab's Click value was 1. The tap handler captures
        // this row's sender ID for GetPlayerInfo.
        T.GetComponent<BoxCollider>().enabled = IsShowPanal;
        long Key = data.SendMailID;
        UIEventListener.Get(T.gameObject).onClick = (Bn) =>
        {
            GetPlayerInfo(Key);
        };
    }

    /// <summary>
    /// Each tip handler forwards its bool to UpdateTips for a single channel.
    /// </summary>
    void leagueChatTips(bool IsShowTips)
    {
         UpdateTips(JL_ChatType.Chat_League, IsShowTips);
    }

    void SecretChatTips(bool IsShowTips)
    {
        UpdateTips(JL_ChatType.Chat_Secret, IsShowTips);
    }

    void MyCountryChatTips(bool IsShowTips)
    {
        UpdateTips(JL_ChatType.Chat_MyCountry, IsShowTips);
    }

    void AllCountryChatTips(bool IsShowTips)
    {
        this.UpdateTips(JL_ChatType.Chat_AllCountry, IsShowTips);
    }

    /// <summary>
    /// Looks up the tab by the type-number name OnOpen gave it. Hidden tabs are named ChatTab, so
    /// the lookup returns null and nothing changes.
    /// </summary>
    void UpdateTips(JL_ChatType type, bool IsShowTips)
    {
        Transform T = base.transform.Find("BG/" + (int)type);
        if (T != null)
        {
            T.Find("Prompt").gameObject.SetActive(IsShowTips);
        }
    }

    /// <summary>
    /// Shows a tab's prompt dot from the manager's pending-message flag. System and world tabs
    /// always get it hidden.
    /// </summary>
    void OpenCheck(JL_ChatType type , Transform T)
    {
        bool IsShow = false;
        switch (type)
        {
            case JL_ChatType.Chat_Secret:
                IsShow = MonoSingleton<ChatDataManager>.instance.IsAddSecretChat;
                break;
            case JL_ChatType.Chat_System:
                break;
            case JL_ChatType.Chat_League:
                IsShow = MonoSingleton<ChatDataManager>.instance.IsAddleagueChat;
                break;
            case JL_ChatType.Chat_World:
                break;
            case JL_ChatType.Chat_MyCountry:
                IsShow = MonoSingleton<ChatDataManager>.instance.IsAddMyCountryChat;
                break;
            case JL_ChatType.Chat_AllCountry:
                IsShow = MonoSingleton<ChatDataManager>.instance.IsAddAllCountryChat;
                break;
        }
        T.Find("Prompt").gameObject.SetActive(IsShow);
    }
}
