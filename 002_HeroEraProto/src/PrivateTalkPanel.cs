/*
 * Private chat window. The left grid lists contacts from ChatDataManager.RoleSecretChatList, and
 * the right grid lists messages with the selected contact, taken from SecretChatDic by role name
 * into TempDataList. OnOpen receives a SecretChatData: a named role is added to the contacts and
 * selected, while an unnamed one selects the first contact. Blacklisted contacts are removed on
 * open and again whenever the blacklist event fires. Sending checks the input, filters it, sends
 * it through ChatDataManager and adds a local copy. OnClose clears the selection flags and removes
 * the event listeners that OnOpen added.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class PrivateTalkPanel : UIWin
{
    ValvaniaWrapContent WrapTabBtn = null;        //左边按钮
    ValvaniaWrapContent WrapActiveGrid = null;    //右边主界面

    //右边主界面
    List<SecretChatData> TempDataList = new List<SecretChatData>();
    //选中角色
    SecretChatData SelectRoleData = new SecretChatData();
    /// <summary>
    /// The contact whose messages are shown and who receives sent text. SelectRoleData keeps the
    /// contact passed to OnOpen.
    /// </summary>
    SecretChatData NowClickRoleData = new SecretChatData();

    protected override void OnInit()
    {
        base.OnInit();
        // TipsStr is both the placeholder text and the marker for empty input checked on send.
        TipsStr = Config.instance.GetTextById(5172);
        UIEventListener.Get(transform.Find("CloseBtn").gameObject).onClick = delegate(GameObject obj)
        {
            UIManager.Instance().CloseWindow(WinID.PrivateTalkPanel);
        };

        WrapTabBtn = transform.Find("BG/BoxLeft/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        WrapTabBtn.onInitializeItem = InitializeItemTabBtn;
  
        WrapActiveGrid = transform.Find("BG/BoxRight/ScrollView/Warp").GetComponent<ValvaniaWrapContent>();
        WrapActiveGrid.onInitializeItem = InitializeItemGrid;
        
        UILabel InputText = transform.Find("BG/BoxRight/Content").GetComponent<UILabel>();
        InputText.text = TipsStr;
        
        //发送
        transform.Find("BG/BoxRight/SendButton/Sprite").GetComponent<UILabel>().text = Config.instance.GetTextById(48540);
        
        UIEventListener.Get(transform.Find("BG/BoxRight/SendButton").gameObject).onClick = delegate(GameObject obj)
        {
            // Length is counted in bytes of Encoding.Default, so multibyte characters count more
            // than once. For example, 30 characters of 3 bytes each give 90 bytes and are rejected
            // by the 80-byte check.
            byte[] Inputbytes = Encoding.Default.GetBytes(InputText.text.ToString());

            if (string.IsNullOrEmpty(InputText.text) || InputText.text == TipsStr)
            {
                UITipManager.Instance().ShowPopupsById(3102);
                return;
            }

            if (Inputbytes.Length >= 80)
            {
                UITipManager.Instance().ShowPopupsById(40240);
                return;
            }

            string Input = InputText.text.ToString();
            // Input made only of spaces gets the same tip as empty input.
            if(Config.instance.ContainAllSpace(Input))
            {
                UITipManager.Instance().ShowPopupsById(3102);
                return;
            }
            
            // Input is filtered in place before both the send and the local copy, so both carry
            // the filtered text.
            Config.instance.ContainAndReplaceIllegalString(ref Input);
            MonoSingleton<ChatDataManager>.instance.TallServerSendChatData(HeroEraProto.ChatChannel.CHAT_CHANNEL_PRIVATE, Input,NowClickRoleData.RoleName);
            //暂时显示
            HeroEraProto.ChatMsgStoC ChatMsgStoCInfo = new HeroEraProto.ChatMsgStoC();
            
            // The local copy uses the player's id, icon and VIP level, but puts the recipient's
            // name in szSender.
            ChatMsgStoCInfo.uidSender = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id;
            ChatMsgStoCInfo.sender_icon = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Icon;
            ChatMsgStoCInfo.sender_vip = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipLevel;
            ChatMsgStoCInfo.szContent = Input;
            // The time is server time minus the seconds of CGameTimer.ORIGINTIME and a further
            // fixed 28800 seconds.
            ChatMsgStoCInfo.ntime = (int)(MonoSingleton<CGameTimer>.instance.ServerCurTime - MonoSingleton<CGameTimer>.instance.DateTimeToSeconds(CGameTimer.ORIGINTIME) - 28800);
            ChatMsgStoCInfo.szSender = NowClickRoleData.RoleName;
            ChatMsgStoCInfo.nChannel = 6;
            MonoSingleton<ChatDataManager>.instance.AddChatInfo(ChatMsgStoCInfo, true);

            // Clears the UIInput value and then puts the placeholder back in the label.
            InputText.GetComponent<UIInput>().value = "";
            InputText.text = TipsStr;
        };
    }
    string TipsStr = string.Empty;
    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        // The cast is outside the try block, so args[0] must be a SecretChatData or OnOpen throws
        // here.
        SelectRoleData = (SecretChatData)args[0];
        // Any exception inside is swallowed, and both grids are still initialized below from
        // whatever state was reached.
        try
        {
            if (SelectRoleData.RoleName != string.Empty)
            {
                if (MonoSingleton<ChatDataManager>.instance.SecretChatDic.ContainsKey(SelectRoleData.RoleName))
                {
                    // TempDataList refers to the dictionary's own list, so messages added there
                    // appear at the next grid Init.
                    TempDataList = MonoSingleton<ChatDataManager>.instance.SecretChatDic[SelectRoleData.RoleName];
                    // The contact is added only if no entry has the same name.
                    if (MonoSingleton<ChatDataManager>.instance.RoleSecretChatList.FindIndex(delegate(SecretChatData data) { return data.RoleName == SelectRoleData.RoleName; }) < 0)
                        MonoSingleton<ChatDataManager>.instance.RoleSecretChatList.Add(SelectRoleData);
                }
                else
                {
                    TempDataList = new List<SecretChatData>();
                    MonoSingleton<ChatDataManager>.instance.RoleSecretChatList.Add(SelectRoleData);
                }
                NowClickRoleData = SelectRoleData;
                SetDefault(SelectRoleData.RoleName);
                SetBlack();//屏蔽对方
            }
            else
            {
                // Blacklisted contacts are removed first, so the contact at index 0 below is not
                // blacklisted.
                SetBlack();//屏蔽对方
                if (MonoSingleton<ChatDataManager>.instance.RoleSecretChatList.Count > 0)
                {
                    SetDefault(MonoSingleton<ChatDataManager>.instance.RoleSecretChatList[0].RoleName);
                    NowClickRoleData = MonoSingleton<ChatDataManager>.instance.RoleSecretChatList[0];
                    if (MonoSingleton<ChatDataManager>.instance.SecretChatDic.ContainsKey(MonoSingleton<ChatDataManager>.instance.RoleSecretChatList[0].RoleName))
                    {
                        TempDataList = MonoSingleton<ChatDataManager>.instance.SecretChatDic[MonoSingleton<ChatDataManager>.instance.RoleSecretChatList[0].RoleName];
                    }
                    else
                    {
                        TempDataList = new List<SecretChatData>();
                    }
                }
            }
            
            // The send button's grey state follows whether any contact remains.
            Utils.GreyObject(transform.Find("BG/BoxRight/SendButton"), MonoSingleton<ChatDataManager>.instance.RoleSecretChatList.Count == 0, MonoSingleton<ChatDataManager>.instance.RoleSecretChatList.Count > 0, true, true);
        }
        catch
        {

        }

        //赋值DynamicGrid  左边
        WrapTabBtn.Init(0, MonoSingleton<ChatDataManager>.instance.RoleSecretChatList.Count);

        //赋值DynamicGrid  右边
        WrapActiveGrid.Init(0, TempDataList.Count);

        // Both listeners are added on every open and removed in OnClose, so each open must be
        // matched by a close.
        CSystemEventManager.AddEventListener(ESystemEventType.JL_AddPrivateChat, UpdateChatData);
        CSystemEventManager.AddListener(ESystemEventType.EN_ADD_BLACK_LIST_EVENT, ADD_BLACK_LIST_EVENT);

    }

    protected override void OnClose()
    {
        base.OnClose();
        SetDataDefault();
        // Clears IsSelectRole on every contact whose name is not "-1".
        SetDefault("-1");
        // The contact passed to OnOpen is matched by RoleID and removed if its ChatInfo is still
        // empty.
        if (SelectRoleData.RoleName != string.Empty)
        {
            for (int i = 0; i < MonoSingleton<ChatDataManager>.instance.RoleSecretChatList.Count; i++)
            {
                if (MonoSingleton<ChatDataManager>.instance.RoleSecretChatList[i].RoleID == SelectRoleData.RoleID)
                {
                    if (MonoSingleton<ChatDataManager>.instance.RoleSecretChatList[i].ChatInfo == string.Empty)
                    {
                        MonoSingleton<ChatDataManager>.instance.RoleSecretChatList.Remove(MonoSingleton<ChatDataManager>.instance.RoleSecretChatList[i]);
                    }
                }
            }
        }
        CSystemEventManager.RemoveEventListener(ESystemEventType.JL_AddPrivateChat, UpdateChatData);
        CSystemEventManager.RemoveListener(ESystemEventType.EN_ADD_BLACK_LIST_EVENT, ADD_BLACK_LIST_EVENT);
    }

    /// <summary>
    /// Removes every contact whose RoleID is in the blacklist. The index advances only when nothing
    /// was removed, so the entry that moves into the freed slot is still checked.
    /// </summary>
    void SetBlack(bool IsReash = false)
    {
        for (int i = 0; i < MonoSingleton<ChatDataManager>.instance.RoleSecretChatList.Count; )
        {
            if (MonoSingleton<JL_FriendDatamanage>.instance.BlackFriendsListDictionary.ContainsKey(MonoSingleton<ChatDataManager>.instance.RoleSecretChatList[i].RoleID))
            {
                MonoSingleton<ChatDataManager>.instance.RoleSecretChatList.Remove(MonoSingleton<ChatDataManager>.instance.RoleSecretChatList[i]);
            }
            else
            {
                i++;
            }
        }
        // The refresh path re-selects the first contact, or clears the selection when no
        // contact remains.
        if (IsReash)
        {
            if (MonoSingleton<ChatDataManager>.instance.RoleSecretChatList.Count > 0)
            {
                NowClickRoleData = MonoSingleton<ChatDataManager>.instance.RoleSecretChatList[0];
                SetDefault(NowClickRoleData.RoleName);
                if (MonoSingleton<ChatDataManager>.instance.SecretChatDic.ContainsKey(MonoSingleton<ChatDataManager>.instance.RoleSecretChatList[0].RoleName))
                {
                    TempDataList = MonoSingleton<ChatDataManager>.instance.SecretChatDic[MonoSingleton<ChatDataManager>.instance.RoleSecretChatList[0].RoleName];
                }
                else
                {
                    TempDataList = new List<SecretChatData>();
                }
            }
            else
            {
                NowClickRoleData = new SecretChatData();
                TempDataList = new List<SecretChatData>();
            }
            
            WrapTabBtn.Init(0, MonoSingleton<ChatDataManager>.instance.RoleSecretChatList.Count);

            //赋值DynamicGrid  右边
            WrapActiveGrid.Init(0, TempDataList.Count);
            Utils.GreyObject(transform.Find("BG/BoxRight/SendButton"), MonoSingleton<ChatDataManager>.instance.RoleSecretChatList.Count == 0, MonoSingleton<ChatDataManager>.instance.RoleSecretChatList.Count > 0, true, true);

            // Scrolls the message list back to its start after the rebuild.
            transform.Find("BG/BoxRight/ScrollView").GetComponent<UIScrollView>().ResetPosition();

        }
    }

    //更新私聊信息
    void UpdateChatData()
    {
        // Handles JL_AddPrivateChat. If the current contact has no entry in the dictionary,
        // TempDataList is kept as it was before the grid is rebuilt.
        MonoSingleton<ChatDataManager>.instance.IsAddSecretChat = false;
        //更新
        if (MonoSingleton<ChatDataManager>.instance.SecretChatDic.ContainsKey(NowClickRoleData.RoleName))
        {
            TempDataList = MonoSingleton<ChatDataManager>.instance.SecretChatDic[NowClickRoleData.RoleName];
        }
        //赋值DynamicGrid  右边
        WrapActiveGrid.Init(0, TempDataList.Count);
        transform.Find("BG/BoxRight/ScrollView").GetComponent<UIScrollView>().ResetPosition();
    }
    
    //是否添加了黑名单
    void ADD_BLACK_LIST_EVENT(object arg1)
    {
        // Every blacklist event takes the refresh path, whatever arg1 holds.
        SetBlack(true);
    }

    void SetDefault(string Name)
    {
        for (int i = 0; i < MonoSingleton<ChatDataManager>.instance.RoleSecretChatList.Count; i++)
        {
            // Every contact whose name equals Name is marked as selected, and all others are
            // unmarked.
            MonoSingleton<ChatDataManager>.instance.RoleSecretChatList[i].IsSelectRole = MonoSingleton<ChatDataManager>.instance.RoleSecretChatList[i].RoleName == Name;
        }
    }

    void SetDataDefault()
    {
        // Clears the selection only on the messages currently shown.
        for (int i = 0; i < TempDataList.Count; i++)
        {
            TempDataList[i].IsSelectChat = false;
        }
    }

    void InitializeItemTabBtn(GameObject Obj, int Index, int DataIndex)
    {
        // An out-of-range DataIndex leaves the reused row unchanged.
        if (DataIndex >= 0 && DataIndex < MonoSingleton<ChatDataManager>.instance.RoleSecretChatList.Count)
        {
            SetDataValue_TabBtn(Obj.transform, MonoSingleton<ChatDataManager>.instance.RoleSecretChatList[DataIndex]);
        }
    }

    void SetDataValue_TabBtn(Transform T, SecretChatData data)
    {
        T.Find("selected").gameObject.SetActive(data.IsSelectRole);
        T.Find("Icon").GetComponent<UISprite>().spriteName = Config.instance.GetRoleIconInId(data.RoleIcon);
        T.Find("Icon/Name").GetComponent<UILabel>().text = data.RoleName;
        // The handler captures this row's data and is replaced each time the row is filled again.
        UIEventListener.Get(T.gameObject).onClick = delegate(GameObject obj) 
        {
            NowClickRoleData = data; 
            SetDefault(data.RoleName); 
            SetDataDefault();

            if (MonoSingleton<ChatDataManager>.instance.SecretChatDic.ContainsKey(data.RoleName))
            {
                TempDataList = MonoSingleton<ChatDataManager>.instance.SecretChatDic[data.RoleName];
            }
            else
            {
                TempDataList = new List<SecretChatData>();
            }

            //赋值DynamicGrid  右边
            WrapActiveGrid.Init(0, TempDataList.Count);
            // Redraws the tab rows after SetDefault has changed their selection flags.
            WrapTabBtn.RefreshChildData();
            transform.Find("BG/BoxRight/ScrollView").GetComponent<UIScrollView>().ResetPosition();
        };
    }

    void InitializeItemGrid(GameObject Obj, int Index, int DataIndex)
    {
        if (DataIndex >= 0 && DataIndex < TempDataList.Count)
        {
            // Rows are filled in reverse order. For example, with 5 messages DataIndex 0 shows
            // item 4 and DataIndex 4 shows item 0.
            SetDataValue_Grid(Obj.transform, TempDataList[TempDataList.Count - 1 - DataIndex]);
        }
    }

    void SetDataValue_Grid(Transform T, SecretChatData data)
    {
        // The action buttons are visible only on the selected message.
        T.Find("BtnBox").gameObject.SetActive(data.IsSelectChat);
        T.Find("Name").GetComponent<UILabel>().text = data.ShowRoleName;
        T.Find("Name/VIP").GetComponent<UILabel>().text = "V" + data.VipLv;
        T.Find("Time").GetComponent<UILabel>().text = data.ChatTimeStr;
        T.Find("Content").GetComponent<UILabel>().text = data.ChatInfo;

        UIEventListener.Get(T.gameObject).onClick = delegate(GameObject obj)
        {

            // Clicking the selected message unselects it. Clicking another message clears all
            // selections first, so at most one message is selected at a time.
            if (data.IsSelectChat)
            {
                data.IsSelectChat = false;
            }
            else
            {
                SetDataDefault();
                data.IsSelectChat = true;
            }

            WrapActiveGrid.RefreshChildData();
        };

        UIEventListener.Get(T.Find("BtnBox/BtnAddFriend").gameObject).onClick = delegate(GameObject obj)
        {
            // Comparing the sender name with the player's name keeps the player from adding
            // themselves; both buttons show the same tip in that case.
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name != data.ShowRoleName)
            {
                MonoSingleton<JL_FriendDatamanage>.instance.AskAddFriends(0, data.ShowRoleName);
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40207), 3, 0);
            }
        };

        UIEventListener.Get(T.Find("BtnBox/BtnKickOut").gameObject).onClick = delegate(GameObject obj)
        {
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name != data.ShowRoleName)
            {
                MonoSingleton<JL_FriendDatamanage>.instance.AskBlackFriends(data.RoleID);
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40207), 3, 0);
            }
        };
    }
}
