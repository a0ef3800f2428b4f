/*
 * Drives the login screen from downloading the server list, through an optional resource update
 * and a platform SDK sign-in, to picking a server and connecting to the login server. OnInit wires
 * every button once and caches the NGUI cameras. OnOpen registers system events and starts
 * LoginDataManager, whose callback fetches the server list into ServerListCallBack. That callback
 * checks for a resource package, may download and unzip it, then routes to IosLoginManage or
 * LoginSDK by platform and SDK_Type. Every sign-in path ends in SDKLoginBack, which fills
 * userInput and shows the server chooser; the play button then runs ConnectLoginServer.
 * Main.instance.IsDisconnectionLogin skips the interactive steps and reconnects automatically, and
 * OnClose clears it.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 角色创建界面
/// </summary>
public class UILogin : UIWin
{
    /// <summary>
    /// Size of lastServerItems; OnInit fills exactly indexes 0 and 1 from the
    /// LastServer/Servers/Grid/Item children.
    /// </summary>
    private const int Num = 2;
    private ServerItem[] lastServerItems = new ServerItem[Num];
    /// <summary>
    /// Rebuilt by SetAllServers each time a non-empty server list arrives; holds every ServerItem
    /// found under the grid rows, in row order.
    /// </summary>
    private List<ServerItem> serverItems = new List<ServerItem>();

    private Transform serverList;
    private Transform grid;
    private Transform enterServer;
    private UILabel curServer;
    private GameObject btnSelect;
    private GameObject playGameBtn;
    private Transform UpdateRes;
    /// <summary>
    /// Label inside the load box that UpdateProgress fills with "downloaded/total k" and hides once
    /// the download reaches 100%.
    /// </summary>
    private Transform LoadPlan;
    private Transform allUi;
    private Transform tencentLoginPanel;
    private Transform m_LineLoginPanel;
    private Transform userAgreement;
    private Transform UserChange;
    /// <summary>
    /// ConnectLoginServer copies this and userInput into the account; SDK logins leave the password
    /// empty and only fill userInput.
    /// </summary>
    private UIInput psdInput;
    private UIInput userInput;
    private Transform m_GuestBtn;

    /// <summary>
    /// Every UICamera under every UIRoot, inactive ones included, gathered once at the end of
    /// OnInit; SetNguiClick toggles them all to block or restore NGUI input while an SDK panel is
    /// open.
    /// </summary>
    private List<UICamera> CamereaList = new List<UICamera>();

    protected override void OnInit()
    {
        base.OnInit();
        // Hands this window's AudioSource to HelperDataManager as the login screen player.
        MonoSingleton<HelperDataManager>.instance.SetLoginPlayer(transform.GetComponent<AudioSource>());
        // The root BtnEnter stays hidden unless OnOpen shows it for SDK_Android_VelvaTor or
        // SDK_Ayou; SDKLoginBack hides it again once a user name comes back.
        transform.Find("BtnEnter").gameObject.SetActive(false);
        allUi = transform.Find("Panel/Allui");
        var center = allUi.Find("Center/Input");
        //文字写死
        allUi.Find("Center/BtnEnter/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(12017);
        transform.Find("Panel/Allui/Center/Bg/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(12002);
        center.Find("User/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(12003);
        center.Find("Pwd/Title").GetComponent<UILabel>().text = Config.instance.GetTextById(12004);
        transform.Find("Panel/UserAgreement/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(12005);
        transform.Find("Panel/Anti_Addiction").GetComponent<UILabel>().text = Config.instance.GetTextById(12009);
        transform.Find("Panel/Version").GetComponent<UILabel>().text = Config.instance.GetTextById(12010);
        transform.Find("Panel/Tips").GetComponent<UILabel>().text = Config.instance.GetTextById(12015);
        psdInput = center.Find("Pwd").GetComponent<UIInput>();
        userInput = center.Find("User").GetComponent<UIInput>();
        var version = transform.Find("Panel/Version").GetComponent<UILabel>();

        // Format text 11009 receives the resource version, overwriting the plain text 12010 set a
        // few lines above on the same label.
        version.text = string.Format(Config.Instance.GetTextById(11009), ResourceMgr.Instance.Version);
        var manage = allUi.Find("ServerManage");
        serverList = manage.Find("ServerList");
        //文字写死
        serverList.Find("BGs/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(12007);
        serverList.Find("BGs/BG/BG/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(12008);
        grid = serverList.Find("Servers/Grid");
        var lastServer = serverList.Find("LastServer");
        // Only slot 0 is filled with data later, by SetUIServerList; both slots need Init before
        // SetSerVerItem can call Open on them.
        lastServerItems[0] = lastServer.Find("Servers/Grid/Item/0").GetComponent<ServerItem>();
        lastServerItems[0].Init();
        lastServerItems[1] = lastServer.Find("Servers/Grid/Item/1").GetComponent<ServerItem>();
        lastServerItems[1].Init();

        enterServer = manage.Find("ServerEnter");
        // The server chooser stays hidden until showSelectServer runs after a successful sign-in.
        enterServer.gameObject.SetActive(false);
        curServer = enterServer.Find("BtnSelect/Server").GetComponent<UILabel>();
        playGameBtn = enterServer.Find("PlayGameBtn").gameObject;
        btnSelect = enterServer.Find("BtnSelect").gameObject;

        //文字写死
        enterServer.Find("BtnSelect/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(12006);; //选择服务器

        UpdateRes = transform.Find("Panel/UpdateRes");
        UpdateRes.Find("CheckBox/Checking").GetComponent<UILabel>().text = Config.instance.GetTextById(12011);
        UpdateRes.Find("CheckBox/ConfirmBox/DESC").GetComponent<UILabel>().text = Config.instance.GetTextById(12012);

        LoadPlan = UpdateRes.Find("LoadBox/LoadPlan");
        UpdateRes.Find("LoadBox/Title/TitleName").GetComponent<UILabel>().text = Config.instance.GetTextById(12014); ;
        tencentLoginPanel = transform.Find("Panel/TecentLoginPanel");
        // Shown later by IosLoginManage or the UserChange button, depending on
        // Main.instance.IsOpenWX_QQLogin.
        tencentLoginPanel.gameObject.SetActive(false);

        userAgreement = transform.Find("Panel/UserAgreement");
        UserChange = transform.Find("Panel/UserChange");

        m_LineLoginPanel = transform.Find("Panel/LineLoginPanel");
        m_LineLoginPanel.gameObject.SetActive(false);
        m_GuestBtn = m_LineLoginPanel.Find("GuestBtn");
        // With SDK_Line the guest button is visible only on an iPhone player; it opens
        // LineTCPPanel with argument 1, while the LoginLine button below opens the same window
        // with argument 0.
        if (Main.instance.SDK_Type == SDKType.SDK_Line)
        {
            m_GuestBtn.gameObject.SetActive(Application.platform == RuntimePlatform.IPhonePlayer);
            UIEventListener.Get(m_GuestBtn.gameObject).onClick = delegate (GameObject obj)
            {
                UIManager.Instance().OpenWindow(WinID.LineTCPPanel,null,1);
                
            };
        }
       

        UserChange.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(12016);

        // This handler is attached for every SDK type, but the panel itself is only made visible
        // by IosLoginManage when SDK_Type is SDK_Line.
        UIEventListener.Get(m_LineLoginPanel.Find("LoginLine").gameObject).onClick = delegate (GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.LineTCPPanel, null, 0);
        };

        // The back button on the server list returns to the enter panel; ShowEnter leaves the
        // enter panel hidden during a disconnection login.
        UIEventListener.Get(lastServer.Find("BackButon").gameObject).onClick = delegate (GameObject obj)
        {
            ShowEnter();
        };

        UIEventListener.Get(btnSelect).onClick = delegate (GameObject go)
        {
            // The list opens unless it exists and is empty; a null server list does not block
            // opening it.
            if (MonoSingleton<ServerManager>.instance.servers != null &&
                MonoSingleton<ServerManager>.instance.servers.Count == 0)
            {
                return;
            }
            ShowServers();
        };
        playGameBtn.transform.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(12018);
        // The agreement checkbox counts as accepted while its Btn/Icon child is active.
        UIEventListener.Get(playGameBtn).onClick = delegate (GameObject go)
        {
            if (userAgreement.Find("Btn/Icon").gameObject.activeSelf)
            {
                // The flag is cleared and the button is given the busy label 12025 before
                // connecting; SetBtnGary reverses the GreyObject flags and restores label 12018
                // when the attempt ends or needs input.
                MonoSingleton<LoginDataManager>.instance.IsGetLoginBack = false;
                Utils.GreyObject(playGameBtn.transform, true, false, true, true);
                playGameBtn.transform.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(12025);

                MonoSingleton<LoginDataManager>.instance.ClientVersion = ResourceMgr.Instance.Version;
                Debug.Log(string.Format("ClientVersion:{0}", ResourceMgr.Instance.Version));
                ConnectLoginServer();
            }
            else
            {
                UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(3208), 3f);
            }
        };

        UIEventListener.Get(userAgreement.Find("Label").gameObject).onClick = delegate (GameObject obj)
        {
            UIManager.Instance().OpenWindow(WinID.UserAgreement);
        };
        
        UIEventListener.Get(userAgreement.Find("Btn").gameObject).onClick = delegate (GameObject obj)
        {
            // Each click inverts the icon's active state, which is exactly what the play button
            // checks.
            userAgreement.Find("Btn/Icon").gameObject.SetActive(!userAgreement.Find("Btn/Icon").gameObject.activeSelf);
        };
        // Clears the saved password and the ElfLoginData key, so the next IosLoginManage pass
        // finds no saved login and asks for a new sign-in.
        UIEventListener.Get(UserChange.gameObject).onClick = delegate (GameObject obj)
        {
            ElfGameSDK.Script.ElfGameLoginManage.instance.Password = string.Empty;
            ElfGameSDK.Script.ElfGameLoginManage.instance.SaveLoginData();
            ElfGameSDK.Script.ElfGameLoginManage.IsFrist = true;
            // With IsOpenWX_QQLogin on, the user picks a sign-in method on tencentLoginPanel;
            // otherwise the SDK login panel opens at once with NGUI input disabled until one of
            // its callbacks fires.
            if (Main.instance.IsOpenWX_QQLogin)
            {
                enterServer.gameObject.SetActive(false);
                tencentLoginPanel.gameObject.SetActive(true);
            }
            else
            {
                SetNguiClick(false);
                PalyerElfGameSDK();
            }
            PlayerPrefs.DeleteKey("ElfLoginData");
        };
        UIEventListener.Get(tencentLoginPanel.Find("LoginQQ").gameObject).onClick = delegate (GameObject obj)
        {
            tencentLoginPanel.gameObject.SetActive(false);
            // The panel is always hidden, but the SDK call runs only on an iPhone player with
            // IsOpenWX_QQLogin on; elsewhere the click just closes the panel.
            if (Application.platform == RuntimePlatform.IPhonePlayer && Main.instance.IsOpenWX_QQLogin)
            {
                Main.instance.transform.GetComponent<ITenceWxLogin>().LoginQQ();
            }
        };
        UIEventListener.Get(tencentLoginPanel.Find("LoginWX").gameObject).onClick = delegate (GameObject obj)
        {
            tencentLoginPanel.gameObject.SetActive(false);
            if (Application.platform == RuntimePlatform.IPhonePlayer && Main.instance.IsOpenWX_QQLogin)
            {
                Main.instance.transform.GetComponent<ITenceWxLogin>().WXLogin();
            }
        };
        UIEventListener.Get(tencentLoginPanel.Find("LoginElfGame").gameObject).onClick = delegate (GameObject obj)
        {
            ElfGameSDK.Script.ElfGameLoginManage.IsFrist = true;
            // On any other platform and SDK type the click only sets IsFrist and leaves the panel
            // open.
            if (Application.platform == RuntimePlatform.IPhonePlayer || Main.instance.SDK_Type == SDKType.SDK_IOS_Elf||Main.instance.SDK_Type==SDKType.SDK_Android_Elf)
            {
                tencentLoginPanel.gameObject.SetActive(false);
                SetNguiClick(false);
                PalyerElfGameSDK();
            }
        };

        // Collects the cameras once here; a UIRoot created after OnInit is not covered by
        // SetNguiClick.
        CamereaList.Clear();
        for (int i = 0; i < UIRoot.list.Count; i++)
        {
            UICamera[] CAarr = UIRoot.list[i].GetComponentsInChildren<UICamera>(true);
            for (int j = 0; j < CAarr.Length; j++)
            {
                CamereaList.Add(CAarr[j]);
            }
        }
        // Hidden until IosLoginManage decides whether the account switch button applies.
        UserChange.gameObject.SetActive(false);
        transform.Find("BtnEnter/Label").GetComponent<UILabel>().text = Config.instance.GetTextById(12017);
    }

    protected override void OnOpen(object[] args)
    {
        base.OnOpen(args);
        if (Main.instance.SDK_Type != SDKType.SDK_QuickSDK || Main.instance.SDK_Type != SDKType.SDK_Android_VelvaTor ||
            Main.instance.SDK_Type != SDKType.SDK_Ayou|| Main.instance.IsDisconnectionLogin)
        {
            // LoginDataManager.OnInit is given onServerListGet, which requests the server list and
            // sends the result to ServerListCallBack.
            MonoSingleton<LoginDataManager>.instance.OnInit(onServerListGet);
        }
        // All three listeners are removed in OnClose; LoadServerList lets other code restart the
        // server list request.
        CSystemEventManager.AddEventListener(ESystemEventType.LoadServerList, LoadServerList);
        CSystemEventManager.AddEventListener(ESystemEventType.UpdateApk, UpdateApk);
        CSystemEventManager.AddEventListener<bool>(ESystemEventType.UpdateLoadingStart, UpdateLoadingStart);
        // A disconnection login skips every interactive start-up step, because ServerListCallBack
        // reconnects by itself once the list arrives.
        if (!Main.instance.IsDisconnectionLogin)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer && Main.instance.IsOpenWX_QQLogin)
            {
                // LoginWX is shown only when IsInstallWX reports true; enabling UIGrid makes it
                // lay the remaining buttons out again.
                tencentLoginPanel.Find("LoginWX").gameObject.SetActive(Main.instance.transform.GetComponent<ITenceWxLogin>().IsInstallWX());
                tencentLoginPanel.GetComponent<UIGrid>().enabled = true;
            }
            if (Application.platform == RuntimePlatform.IPhonePlayer || Main.instance.SDK_Type == SDKType.SDK_IOS_Elf||Main.instance.SDK_Type==SDKType.SDK_Android_Elf)
            {
                ElfGameSDK.Script.ElfGameLoginManage.instance.GetLoginData();
            }
            // SDK_None uses the built-in account and password panel; SDK_IOS_Elf starts the SDK's
            // own log call; the two types below show the root BtnEnter and sign in from its click.
            if (Main.Instance().SDK_Type == SDKType.SDK_None)
            {
                InitCenter();
            }
            else if (Main.instance.SDK_Type == SDKType.SDK_IOS_Elf)
            {
                ElfGameSDK.Script.ElfGameLoginManage.PlayerElfGameLOG();
            } else if (Main.instance.SDK_Type == SDKType.SDK_Android_VelvaTor)
            {
                transform.Find("BtnEnter").gameObject.SetActive(true);
                // onClick is assigned, not added to, so reopening the window replaces the handler
                // instead of stacking another coroutine start.
                UIEventListener.Get(transform.Find("BtnEnter").gameObject).onClick = delegate (GameObject obj)
                {
                    StartCoroutine(YouKaHWLogin());
                };
            } else if (Main.instance.SDK_Type == SDKType.SDK_Ayou)
            {
                transform.Find("BtnEnter").gameObject.SetActive(true);
                UIEventListener.Get(transform.Find("BtnEnter").gameObject).onClick = delegate (GameObject obj)
                {
                    StartCoroutine(AyouLogin());
                };
            }
        }
    }

    private void LoadServerList()
    {
        // Same request as OnOpen, fired by the LoadServerList system event.
        MonoSingleton<LoginDataManager>.instance.OnInit(onServerListGet);
    }

    private void ServerListCallBack(bool bOK)
    {
        // On success the flow goes on to the resource check; on failure a tip is shown and
        // GetServerList is invoked by name after 4 s, whose callback comes back here, so the
        // request repeats every 4 s until it succeeds.
        StopCoroutine("GetServerList");
        if (bOK)
        {
            GameCounter.Begin();
            GameCounter.SetLogEnabled(true);
            CheckResUpdate();
        }
        else
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(3209), 3.0f);
            Invoke("GetServerList", 4.0f);
            return;
        }

        // Reached only on success, because the failure branch returns.
        SetUIServerList();
        // A disconnection login reuses Main.instance.NowLoginID, fills userInput through
        // SDKLoginBack and connects straight away, skipping the play button.
        if (Main.instance.IsDisconnectionLogin)
        {
            SDKLoginBack(Main.instance.NowLoginID);
            MonoSingleton<LoginDataManager>.instance.ClientVersion = ResourceMgr.Instance.Version;
            ConnectLoginServer();
        }
    }

    public void SetUIServerList()
    {
        // Shows the last used server as the current choice and in the first last-server slot, then
        // rebuilds the full list.
        ServerManager.ServerInfo item = MonoSingleton<ServerManager>.instance.LastServer;
        if (item != null)
        {
            string stateText = string.Empty;
            MonoSingleton<ServerManager>.instance.GetServerStateText(ref stateText, item.state);
            SetCurServer(item.name);
            SetSerVerItem(lastServerItems[0], item);
        }
        SetAllServers(MonoSingleton<ServerManager>.instance.servers);
    }

    private void CheckResUpdate()
    {
        // A non-empty ServerResURL means a resource package may be offered; the else branch still
        // calls CheckNeedUpdateRes with an empty string and goes on to sign-in whatever it
        // reports.
        if (!string.IsNullOrEmpty(MonoSingleton<ServerManager>.instance.LastServer.ServerResURL))
        {
            UpdateRes.gameObject.SetActive(true);
            GameObject checkBox = UpdateRes.Find("CheckBox").gameObject;
            GameObject loadBox = UpdateRes.Find("LoadBox").gameObject;
            GameObject checking = UpdateRes.Find("CheckBox/Checking").gameObject;
            GameObject confirming = UpdateRes.Find("CheckBox/ConfirmBox").gameObject;

            // The check box starts in its "checking" state; the callback swaps it to the confirm
            // box only when an update is needed.
            checkBox.SetActive(true);
            loadBox.SetActive(false);
            checking.SetActive(true);
            confirming.SetActive(false);

            ResourceMgr.Instance.CheckNeedUpdateRes(MonoSingleton<ServerManager>.instance.LastServer.ServerResURL, delegate (bool NeedUpdate)
            {
                if (NeedUpdate)
                {
                    checking.SetActive(false);
                    confirming.SetActive(true);

                    Transform confirmBtn = UpdateRes.Find("CheckBox/ConfirmBox/ConfirmBtn");
                    // Confirming switches to the load box and starts the package download;
                    // UpdateProgress and then UpdateUnZipFile drive it to completion and resume
                    // sign-in.
                    UIEventListener.Get(confirmBtn.gameObject).onClick = delegate (GameObject go)
                    {
                        //跳转到loadBox进行更新
                        checkBox.SetActive(false);
                        loadBox.SetActive(true);

                        UpdateLoadingStart(false);
                    };

                    Transform cancleBtn = UpdateRes.Find("CheckBox/ConfirmBox/CancelBtn");
                    // Cancelling the update ends the game through Main.GameOver.
                    UIEventListener.Get(cancleBtn.gameObject).onClick = delegate (GameObject go) { Main.instance.GameOver(); };
                    // Disables the enter button while the update is pending; UpdateUnZipFile calls
                    // BtnEnterManage(true) after unzipping.
                    BtnEnterManage(false);
                }
                else
                {
                    UpdateRes.gameObject.SetActive(false);
                    // iPhone, the two Elf SDK types and SDK_Line go through IosLoginManage;
                    // everything else goes through LoginSDK. UpdateUnZipFile uses the same test.
                    if (Application.platform == RuntimePlatform.IPhonePlayer || Main.instance.SDK_Type == SDKType.SDK_IOS_Elf||Main.instance.SDK_Type==SDKType.SDK_Android_Elf || Main.instance.SDK_Type == SDKType.SDK_Line)
                    {
                        IosLoginManage();
                    }
                    else
                    {
                        LoginSDK();
                    }
                }
            });
        }
        else
        {
            ResourceMgr.Instance.CheckNeedUpdateRes(string.Empty,
                delegate (bool NeedUpdate)
                {
                    if (Application.platform == RuntimePlatform.IPhonePlayer || Main.instance.SDK_Type == SDKType.SDK_IOS_Elf||Main.instance.SDK_Type==SDKType.SDK_Android_Elf || Main.instance.SDK_Type == SDKType.SDK_Line)
                    {
                        IosLoginManage();
                    }
                    else
                    {
                        LoginSDK();
                    }
                });
        }
    }

    /// <summary>
    /// Flips the GreyObject flags by isLive on whichever enter button the SDK type uses: the root
    /// BtnEnter for SDK_Android_VelvaTor and SDK_Ayou, Center/BtnEnter for SDK_None, and nothing
    /// for other types.
    /// </summary>
    private void BtnEnterManage(bool isLive)
    {
       
        if (Main.instance.SDK_Type == SDKType.SDK_Android_VelvaTor || Main.instance.SDK_Type == SDKType.SDK_Ayou)
        {
            Utils.GreyObject(transform.Find("BtnEnter"), !isLive, isLive, true, true);
        }
        if (Main.instance.SDK_Type == SDKType.SDK_None )
        {
            Utils.GreyObject(allUi.Find("Center/BtnEnter"), !isLive, isLive, true, true);
        }
    }
    private void IosLoginManage()
    {
        // The chooser is hidden until SDKLoginBack calls showSelectServer.
        enterServer.gameObject.SetActive(false);
        if (Main.instance.IsDisconnectionLogin)
        {
            // During a disconnection login only NGUI input is restored; ServerListCallBack already
            // performs the reconnect.
            SetNguiClick(true);
        }
        else if (Main.instance.SDK_Type == SDKType.SDK_YouKaHWSdk)
        {
            // A saved ElfLoginData value is reused as the user name without asking the SDK again.
            if (PlayerPrefs.HasKey("ElfLoginData"))
            {
                SDKLoginBack(PlayerPrefs.GetString("ElfLoginData"));
            }
            else
            {
                Main.instance.SDK_YouKaHWSdk_Login();
            }
        }
        else
        {
            tencentLoginPanel.gameObject.SetActive(Main.instance.IsOpenWX_QQLogin);
            m_LineLoginPanel.gameObject.SetActive(Main.instance.SDK_Type == SDKType.SDK_Line);
            if (Main.instance.SDK_Type == SDKType.SDK_Line)
            {               
                // A saved non-guest login goes through Ispermission: the first callback drops the
                // saved data and LineManage login info, the second calls LineLogin. With neither
                // key saved nothing runs here, and the user picks LoginLine or GuestBtn on the now
                // visible panel.
                if (PlayerPrefs.HasKey("ElfLoginData") && !PlayerPrefs.HasKey("bLineguest"))
                {
                    MonoSingleton<LineManage>.instance.Ispermission(()=> 
                    {
                        PlayerPrefs.DeleteKey("ElfLoginData");
                        MonoSingleton<LineManage>.instance.DeleteLogininfo();
                    },()=> 
                    {
                        //web weiquan 登录
                        MonoSingleton<LineManage>.instance.LineLogin();
                    });                   
                }else if (PlayerPrefs.HasKey("bLineguest"))
                {
                    SDKLoginBack(PlayerPrefs.GetString("ElfLoginData"));
                }
                // Returns so that the Elf SDK steps below never run for SDK_Line.
                return;
            }                   
            UserChange.gameObject.SetActive(Application.platform == RuntimePlatform.IPhonePlayer || Main.instance.SDK_Type == SDKType.SDK_IOS_Elf || Main.instance.SDK_Type == SDKType.SDK_Android_Elf);
            // With IsOpenWX_QQLogin on, a saved login signs in at once; without one the user
            // chooses on tencentLoginPanel. With it off, the SDK panel opens with NGUI input
            // disabled.
            if (Main.instance.IsOpenWX_QQLogin)
            {
                if (PlayerPrefs.HasKey("ElfLoginData"))
                {
                    SDKLoginBack(PlayerPrefs.GetString("ElfLoginData"));
                }
            }
            else
            {
                SetNguiClick(false);
                PalyerElfGameSDK();
            }
        }
    }
    private void SetNguiClick(bool isClick)
    {
        for (int i = 0; i < CamereaList.Count; i++)
        {
            CamereaList[i].enabled = isClick;
        }
    }
    /// <summary>
    /// Installs the three SDK callbacks before opening the panel so that any result from the panel
    /// reaches them. Each callback first re-enables NGUI input, which the callers disabled. A login
    /// passes dataArr[0] on as the user name, while the phone-binding and password-recovery results
    /// open FindPassword with dataArr[0] and close the SDK panel.
    /// </summary>
    private void PalyerElfGameSDK()
    {
        ElfGameSDK.Script.ElfGameLoginManage.instance.LoginCallBack = delegate (object[] dataArr)
        {
            SetNguiClick(true);
            SDKLoginBack(dataArr[0].ToString());
        };
        ElfGameSDK.Script.ElfGameLoginManage.instance.BindPhonCallBack = delegate (object[] dataArr)
        {
            SetNguiClick(true);
            UIManager.Instance().OpenWindow(WinID.FindPassword, null, dataArr[0].ToString());
            ElfGameSDK.Script.ElfGameUIManage.instance.CloseWindow(ElfGameSDK.Script.PanalType.loginPanel);
        };
        ElfGameSDK.Script.ElfGameLoginManage.instance.FindPasswordCallBack = delegate (object[] dataArr)
        {
            SetNguiClick(true);
            UIManager.Instance().OpenWindow(WinID.FindPassword, null, dataArr[0].ToString());
            
            ElfGameSDK.Script.ElfGameUIManage.instance.CloseWindow(ElfGameSDK.Script.PanalType.loginPanel);
        };
        ElfGameSDK.Script.ElfGameUIManage.instance.OpenWindow(ElfGameSDK.Script.PanalType.loginPanel);
    }
    protected override void OnClose()
    {
        // Resetting the flag makes the next open run the normal interactive flow.
        Main.instance.IsDisconnectionLogin = false;
        CSystemEventManager.RemoveEventListener(ESystemEventType.LoadServerList, LoadServerList);
        CSystemEventManager.RemoveEventListener<bool>(ESystemEventType.UpdateLoadingStart, UpdateLoadingStart);
        CSystemEventManager.RemoveEventListener(ESystemEventType.UpdateApk, UpdateApk);
    }

    private void ConnectLoginServer()
    {
        // Only Normal, DeleteTest, Full, NewServer and Recommend servers can be entered;
        // SetSerVerItem's click handler checks the same set. Any other state shows popup 100 and
        // stops.
        ServerManager.ServerInfo serverInfo = MonoSingleton<ServerManager>.instance.GetServerResourceInfo();
        if (serverInfo.state != ServerManager.NetState.Normal &&
            serverInfo.state != ServerManager.NetState.DeleteTest &&
            serverInfo.state != ServerManager.NetState.Full &&
            serverInfo.state != ServerManager.NetState.NewServer &&
            serverInfo.state != ServerManager.NetState.Recommend)
        {
            UITipManager.Instance().ShowPopupsById(100);
            return;
        }

        // An empty user name means no sign-in has happened: the tip 40227 is shown and the play
        // button restored. For SDK_None the account panel is shown again, and on an iPhone player
        // the SDK login callback is re-armed to call SDKLoginBack.
        if (!string.IsNullOrEmpty(userInput.value))
        {
            MonoSingleton<LoginDataManager>.instance.account.name = userInput.value;
            MonoSingleton<LoginDataManager>.instance.account.pwd = psdInput.value;
        }
        else
        {
            if (Main.Instance().SDK_Type == SDKType.SDK_None)
            {
                InitCenter();
                enterServer.gameObject.SetActive(false);
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                ElfGameSDK.Script.ElfGameLoginManage.instance.LoginCallBack = delegate (object[] dataArr)
                {
                    SDKLoginBack(dataArr[0].ToString());
                    ElfGameSDK.Script.ElfGameUIManage.instance.CloseWindow(ElfGameSDK.Script.PanalType.loginPanel);
                };
            }
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40227), 3f);
            SetBtnGary();
            return;
        }

        // The failure callback retries with the serverInfo captured here: each failure schedules
        // another attempt 2.5 s later.
        MonoSingleton<ServerManager>.instance.GetAnnoceInfo(serverInfo.annoceAddres);
        MonoSingleton<LoginDataManager>.instance.onLoginFailure = delegate (int error)
        {
            Debug.LogError("登录失败回调AAA:" + error);
            Utils.Instance.DelayCall(2.5f, () =>
            {
                MonoSingleton<LoginDataManager>.instance.ConnectLoginServer(serverInfo);
            });
        };
        // A success callback records the login id and server, then either enters the main UI when
        // the account already has a league or starts role creation, and finally removes the SDK's
        // UI root in both cases.
        MonoSingleton<LoginDataManager>.instance.onEnterGameCallBack = (leagueLoginReturn) =>
         {
             Main.instance.NowLoginID = MonoSingleton<LoginDataManager>.instance.account.name;
             Main.instance.NowServerInfo = MonoSingleton<ServerManager>.instance.GetServerResourceInfo();

             if (leagueLoginReturn.if_have_league)
             {
                 MonoSingleton<NetworkManager>.instance.IsCheckHeart = true;
                 NetworkManager.OnEnterGame();
                 MonoSingleton<CPlayerDataManger>.Instance().AttributeData = new PlayerAttributeEntity (leagueLoginReturn.league_basic_info);
                 // The in-app purchase setup runs only on an iPhone player and only when Main
                 // carries an IAPInterface component.
                 if (Application.platform == RuntimePlatform.IPhonePlayer)
                 {
                            if (Main.instance.transform.GetComponent<IAPInterface>() != null)
                            {
                                Main.instance.transform.GetComponent<IAPInterface>().InitIAP();
                            }
                 }
                 MonoSingleton<LoginDataManager>.instance.SubmitExtendata();
                 MonoSingleton<LoginDataManager>.instance.SetStatisticalParameter();
                 MonoSingleton<JL_MainSceneDataManage>.instance.UpdateScene(false, 0);
                 Main.instance.SetCurretStage(StageType.MainUI);
             }
             else
             {
                 MonoSingleton<LoginDataManager>.instance.CreateRole();
             }
             ElfGameSDK.Script.ElfGameUIManage.instance.DelUIRootObj();
         };

        // With no configuration update the login connects at once and the play button is restored
        // 3 s later; otherwise the configs load first and UpdateConfigProgress connects when they
        // reach 100%.
        ResourceMgr.Instance.UpdateConfiger(serverInfo.ConfigerURL, serverInfo.ID,
            delegate (bool bUpdate)
            {
                if (!bUpdate)
                {

                    MonoSingleton<LoginDataManager>.instance.ConnectLoginServer(serverInfo);
                    Invoke("SetBtnGary", 3f);
                }
                else
                {
                    ResourceMgr.Instance.Cache.LoadConfigRes(UpdateConfigProgress);
                }
            }
        );
    }
    /// <summary>
    /// Reverses the GreyObject flags used by the play button's click and puts back label 12018;
    /// also invoked by name after 3 s from ConnectLoginServer.
    /// </summary>
    private void SetBtnGary()
    {
        Utils.GreyObject(playGameBtn.transform, false, true, true, true);
        playGameBtn.transform.Find("Label").GetComponent<UILabel>().text = Config.instance.GetTextById(12018);
    }

    private void ShowServers()
    {
        enterServer.gameObject.SetActive(false);
        serverList.gameObject.SetActive(true);
    }

    /// <summary>
    /// The enter panel reappears only outside a disconnection login.
    /// </summary>
    private void ShowEnter()
    {
        serverList.gameObject.SetActive(false);
        if (!Main.instance.IsDisconnectionLogin)
        {
            enterServer.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Called after every sign-in. It shows the enter panel and opens NoticePanel with
    /// annoceAddress2 unless this is a restart or the address is empty.
    /// </summary>
    private void showSelectServer()
    {
        if (Main.instance.IsDisconnectionLogin)
        {
            return;
        }
        enterServer.gameObject.SetActive(true);
        if (Main.Instance().IsRestart )
        {
            return;
        }
        else if (!string.IsNullOrEmpty(MonoSingleton<ServerManager>.instance.GetServerResourceInfo().annoceAddress2))
        {
            if (MonoSingleton<ServerManager>.instance.GetServerResourceInfo().annoceAddress2 == string.Empty)
            {
                return;
            }
            //获取公告
            UIManager.Instance().OpenWindow(WinID.NoticePanel, null,MonoSingleton<ServerManager>.instance.GetServerResourceInfo().annoceAddress2);
        }
    }

    private void HideAll()
    {
        allUi.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the built-in account panel for SDK_None; its enter button hides the panel and moves on
    /// to server selection.
    /// </summary>
    private void InitCenter()
    {
        GameObject center = allUi.Find("Center").gameObject;
        center.SetActive(true);

        GameObject btn = allUi.Find("Center/BtnEnter").gameObject;
        UIEventListener.Get(btn).onClick = delegate (GameObject go1)
        {
            center.SetActive(false);
            showSelectServer();
        };

        UILabel tips = transform.Find("Panel/Allui/Center/Input/Tips").GetComponent<UILabel>();
        // Unless isPublish is set, the tips are hidden and the stored account name and password
        // are put into the inputs, so ConnectLoginServer finds a non-empty name.
        if (!MonoSingleton<LoginDataManager>.instance.isPublish)
        {
            tips.gameObject.SetActive(false);

            userInput.label.text = MonoSingleton<LoginDataManager>.instance.account.name;
            userInput.value = MonoSingleton<LoginDataManager>.instance.account.name;
            psdInput.value = MonoSingleton<LoginDataManager>.instance.account.pwd;
        }
    }

    private void LoginSDK()
    {
        // On Android each SDK type starts its own delayed login coroutine and SDK_QuickSDK starts
        // none here; on other platforms this method starts no login.
        if (Main.instance.IsDisconnectionLogin)
        {
            SetNguiClick(true);
            return;
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            if (Main.Instance().SDK_Type == SDKType.SDK_Wan0)
            {
                StartCoroutine(Wan0LoginAccount());
            }
            else if (Main.Instance().SDK_Type == SDKType.SDK_QuickSDK)
            {
            }
            else if (Main.Instance().SDK_Type == SDKType.SDK_Android_VelvaTor)
            {
                StartCoroutine(YouKaHWLogin());
            }
            else if (Main.Instance().SDK_Type == SDKType.SDK_RedFinger)
            {
                StartCoroutine(RedFingerLogin());
            }
            else if (Main.Instance().SDK_Type == SDKType.SDK_Ayou)
            {
                StartCoroutine(AyouLogin());
            }
        }
    }

    /// <summary>
    /// The argument is not read; both the update confirm button and the UpdateLoadingStart event
    /// start the package download here, reporting to UpdateProgress.
    /// </summary>
    private void UpdateLoadingStart(bool Loaded)
    {
        ResourceMgr.Instance.Cache.LoadPackage(UpdateProgress);
    }

    private void UpdateApk()
    {
        // Does nothing when the UpdateApk/Check panel is absent; otherwise its button hides the
        // panel and starts the APK download.
        Transform confirmPanel = transform.Find("Panel/UpdateApk/Check");
        if (confirmPanel != null)
        {
            confirmPanel.gameObject.SetActive(true);
            Transform confirmBtn = confirmPanel.Find("BtnUpdate");
            UIEventListener.Get(confirmBtn.gameObject).onClick = delegate (GameObject go)
            {
                confirmPanel.gameObject.SetActive(false);
                //开始执行下载
                Main.instance.DownloadingApk();
            };
        }
    }

    private void UpdateProgress(float percent, int totalSize)
    {
        // Integer division turns the size into kilobytes. For example, percent 0.5 and totalSize
        // 2,048,000 give 2000, now = 1000 and the label "1000/2000k"; a size under 1024 shows as
        // "0/0k".
        totalSize = totalSize / 1024;
        // At 100% the cache is saved and unzipping starts, and UpdateUnZipFile takes over the same
        // slider.
        if (percent >= 1.0f)
        {
            LoadPlan.gameObject.SetActive(false);
            ResourceMgr.Instance.SaveCache();
            UpdateRes.Find("LoadBox/Title/TitleName").gameObject.GetComponent<UILabel>().text = Config.instance.GetTextById(12032);
            ResourceMgr.Instance.Cache.UnZipPackage(UpdateUnZipFile);
        }
        else
        {
            int now = (int)(percent * totalSize);
            UpdateRes.Find("LoadBox/Foreground/ForegroundBg").gameObject.GetComponent<UISlider>().value = percent;
            LoadPlan.GetComponent<UILabel>().text = now + "/" + totalSize + "k";
        }
    }

    /// <summary>
    /// At 100% the update view is hidden and sign-in resumes by the same routing as CheckResUpdate,
    /// then BtnEnterManage(true) undoes the disable set when the update was offered.
    /// </summary>
    private void UpdateUnZipFile(float percent)
    {
        if (percent >= 1.0f)
        {
            UpdateRes.gameObject.SetActive(false);
            if (Application.platform == RuntimePlatform.IPhonePlayer || Main.instance.SDK_Type == SDKType.SDK_IOS_Elf||Main.instance.SDK_Type==SDKType.SDK_Android_Elf || Main.instance.SDK_Type == SDKType.SDK_Line)
            {
                IosLoginManage();
            }
            else
            {
                LoginSDK();
            }

            BtnEnterManage(true);
        }
        else
        {
            UpdateRes.Find("LoadBox/Foreground/ForegroundBg").gameObject.GetComponent<UISlider>().value = percent;
        }
    }

    private void UpdateConfigProgress(float percent)
    {
        // Progress below 100% is ignored; at 100% the configuration is saved and the login server
        // is contacted for the current server.
        if (percent >= 1.0f)
        {
            ResourceMgr.Instance.SaveResConfig();
            ServerManager.ServerInfo serverInfo = MonoSingleton<ServerManager>.instance.GetServerResourceInfo();
            MonoSingleton<LoginDataManager>.instance.ConnectLoginServer(serverInfo);
        }
    }

    private void onServerListGet()
    {
        MonoSingleton<ServerManager>.instance.GetServerList((bool bOK) => ServerListCallBack(bOK));
    }

    /// <summary>
    /// Same request as onServerListGet; ServerListCallBack invokes it by its string name for
    /// retries, so the name must stay as it is.
    /// </summary>
    private void GetServerList()
    {
        MonoSingleton<ServerManager>.instance.GetServerList((bool bOK1) => ServerListCallBack(bOK1));
    }

    private void SetAllServers(List<ServerManager.ServerInfo> list)
    {
        // An empty list returns before clearing, so items from an earlier list stay on screen.
        if (list.Count <= 0)
        {
            return;
        }

        serverItems.Clear();
        // The row count is half the server count rounded up. If each row holds two ServerItems, 5
        // servers give 3 rows and 6 items, and the sixth item is hidden below.
        int length = Mathf.CeilToInt(list.Count / 2f);
        // Copies or trims grid children to exactly length rows, and the loop renames them "0", "1"
        // and so on.
        Utils.CopyFixNumChild(grid, length);
        for (int i = 0; i < length; i++)
        {
            Transform trans = grid.GetChild(i);
            trans.name = i.ToString();
            ServerItem[] items = trans.GetComponentsInChildren<ServerItem>(true);
            foreach (var item in items)
            {
                item.Init();
                serverItems.Add(item);
            }
        }

        int index = 0;
        foreach (var item in serverItems)
        {
            if (index < list.Count)
            {
                ServerManager.ServerInfo info = list[index];
                SetSerVerItem(item, info);
            }
            else
            {
                item.gameObject.SetActive(false);
            }

            index++;
        }

        // Reposition is needed after items are shown or hidden so that UIGrid closes the gaps.
        var g = grid.GetComponent<UIGrid>();
        g.Reposition();
    }

    private void SetCurServer(string name)
    {
        curServer.text = name;
    }

    /// <summary>
    /// Null items or data are skipped. States that cannot be entered set item.index to 1 and get a
    /// text label; DeleteTest does too, although it can still be entered. Recommend, Full and
    /// NewServer keep an empty label but get an icon: Full, for example, shows "Server_icon1" and
    /// stays clickable.
    /// </summary>
    private void SetSerVerItem(ServerItem item, ServerManager.ServerInfo data)
    {
        if (item == null || data == null)
        {
            return;
        }
        item.gameObject.SetActive(true);
        item.Open(this);
        string stateText = string.Empty;
        MonoSingleton<ServerManager>.instance.GetServerStateText(ref stateText, data.state);
        item.Name = data.name;
        item.Label = string.Empty;

        if (data.state == ServerManager.NetState.Normal)
        {
            item.Label = Config.instance.GetTextById(12019);
        }
        else if (data.state == ServerManager.NetState.OpeningSoon)
        {
            item.index = 1;
            item.Label = Config.instance.GetTextById(12020);
        }
        else if (data.state == ServerManager.NetState.CombineSonn)
        {
            item.index = 1;
            item.Label = Config.instance.GetTextById(12021);
        }
        else if (data.state == ServerManager.NetState.Maintenance)
        {
            item.index = 1;
            item.Label = Config.instance.GetTextById(12022);
        }
        else if (data.state == ServerManager.NetState.CloseServer)
        {
            item.index = 1;
            item.Label = Config.instance.GetTextById(12023);
        }
        else if (data.state == ServerManager.NetState.DeleteTest)
        {
            item.index = 1;
            item.Label = Config.instance.GetTextById(12024);
        }

        if (data.state == ServerManager.NetState.Recommend)
        {
            item.State = "Server_icon3";
        }
        else if (data.state == ServerManager.NetState.Full)
        {
            item.State = "Server_icon1";
        }
        else if (data.state == ServerManager.NetState.NewServer)
        {
            item.State = "Server_icon2";
        }
        else
        {
            item.State = null;
        }

        // Assigning onClick replaces any earlier handler, so refilling the list does not stack
        // clicks. Choosing an allowed server makes it LastServer, which ConnectLoginServer reads
        // back through GetServerResourceInfo.
        UIEventListener.Get(item.gameObject).onClick = delegate (GameObject go)
        {
            if (data.state != ServerManager.NetState.Normal &&
                data.state != ServerManager.NetState.Full &&
                data.state != ServerManager.NetState.DeleteTest &&
                data.state != ServerManager.NetState.NewServer &&
                data.state != ServerManager.NetState.Recommend)
            {
                UITipManager.Instance().ShowPopupsById(100);
                return;
            }
            string stateText1 = "";
            MonoSingleton<ServerManager>.instance.GetServerStateText(ref stateText1, data.state);
            SetCurServer(data.name);

            MonoSingleton<ServerManager>.instance.LastServer = data;
            ShowEnter();
        };
    }

    /// <summary>
    /// Each SDK coroutine waits briefly, 1 s here and 0.2 s in the others, before calling the
    /// matching Main login method.
    /// </summary>
    private System.Collections.IEnumerator Wan0LoginAccount()
    {
        yield return new WaitForSeconds(1f);
        Main.instance.Wan0LoginAccount();
    }

    private System.Collections.IEnumerator RedFingerLogin()
    {
        yield return new WaitForSeconds(0.2f);
        Main.instance.SDKLogin_RedFinger();
    }
    private System.Collections.IEnumerator YouKaHWLogin()
    {
        yield return new WaitForSeconds(0.2f);
        Main.instance.SDKLogin_YouKaHW();
    }

    private System.Collections.IEnumerator AyouLogin()
    {
        yield return new WaitForSeconds(0.2f);
        Main.instance.SDKLogin_Ayou();
    }

    private System.Collections.IEnumerator LineLogin()
    {
        yield return new WaitForSeconds(0.2f);
        Main.instance.SDKLogin_YouKaHW();
    }

    /// <summary>
    /// The incoming userName is always replaced. The first call draws 32 random bytes,
    /// Base64-encodes them, passes them through IAPInterface.UserMd5 and stores the result under
    /// "youkeLogin"; later calls reuse that stored value, so the guest id stays stable on one
    /// device.
    /// </summary>
    public void SDKLoginBackYouKe(string userName)
    {
        if (!PlayerPrefs.HasKey("youkeLogin"))
        {
            byte[] seed = new byte[32];
            System.Security.Cryptography.RandomNumberGenerator.Create().GetBytes(seed);
            userName = IAPInterface.UserMd5(System.Convert.ToBase64String(seed));
            PlayerPrefs.SetString("youkeLogin", userName);
        }
        else
        {
            userName = PlayerPrefs.GetString("youkeLogin");
        }
        Debug.LogError("游客登录:" + userName);
        SDKLoginBack(userName);
    }
    /// <summary>
    /// Takes milliseconds since the Unix epoch, times 100, modulo 10,000,000, so the result always
    /// lies in 0 to 9,999,999 and wraps around. For example, 1,234,567,890,123 ms gives
    /// 123,456,789,012,300, whose last seven digits give 9,012,300.
    /// </summary>
    public int GetTimestamp(System.DateTime nowTime)
    {
        int timestamp = (int)((nowTime.ToUniversalTime() - new System.DateTime(1970, 1, 1)).TotalMilliseconds * 100 %
            10000000);
        return timestamp;
    }
    /// <summary>
    /// Hashes the platform user id through IAPInterface.UserMd5, stores the hash in LineManage's
    /// data, and signs in with the hash instead of the raw id.
    /// </summary>
    public void SDKLoginBackMD5(string userName) {
        Debug.Log("平台返回userID:" + userName);
        string md5 = IAPInterface.UserMd5(userName);
        MonoSingleton<LineManage>.instance.MyLineData.LinePlayerMD5 = md5;
        SDKLoginBack(md5);
    }

    /// <summary>
    /// Every sign-in path ends here. It refreshes the server list UI, stores the name under
    /// ElfLoginData for SDK_Line and, off Android, for the Elf and YouKaHW SDK types, writes it
    /// into userInput for ConnectLoginServer, shows server selection, and hides every SDK login
    /// panel and the root enter button.
    /// </summary>
    public void SDKLoginBack(string userName)
    {
        Debug.Log("登录返回" + userName);
        SetUIServerList();
        PlayerPrefs.SetInt("IsFirstLogin", 1);
        Debug.LogError(userName);
        if (Main.instance.SDK_Type == SDKType.SDK_Line)
        {
            PlayerPrefs.SetString("ElfLoginData", userName);
        }
        if (Application.platform == RuntimePlatform.Android)
        {
            userInput.label.text = userName;
            userInput.value = userName;
            showSelectServer();
        }
        else
        {
            if (Main.instance.SDK_Type == SDKType.SDK_IOS_Elf|| Main.instance.SDK_Type == SDKType.SDK_Android_Elf||Main.instance.SDK_Type==SDKType.SDK_YouKaHWSdk)
            {
                PlayerPrefs.SetString("ElfLoginData", userName);
            }
            userInput.label.text = userName;
            userInput.value = userName;
            showSelectServer();
        }
        tencentLoginPanel.gameObject.SetActive(false);
        m_LineLoginPanel.gameObject.SetActive(false);
        transform.Find("BtnEnter").gameObject.SetActive(false);
    }

    public void getWXOpenID(string code)
    {
        StartCoroutine(GetOpenID_WX(code));
    }

    /// <summary>
    /// Exchanges the authorization code for an openid over HTTP and signs in with it. A network
    /// error does nothing, and a failure to parse the reply, such as a missing openid field, is
    /// caught and ignored, so no sign-in follows.
    /// </summary>
    IEnumerator GetOpenID_WX(string code)
    {
        string appid = "YOUR_WX_APP_ID";
        string appsecret = "YOUR_WX_APP_SECRET";

        string url = string.Format("https://api.weixin.qq.com/sns/oauth2/access_token?appid={0}&secret={1}&code={2}&grant_type=authorization_code", appid, appsecret, code);
        WWW www = new WWW(url);
        yield return www;
        if (www.error == null)
        {
            try
            {
                JsonData jsonData = JsonMapper.ToObject(www.text);
                string retCode = jsonData["openid"].ToString();
                Debug.Log("微信登录openid：" + retCode);
                SDKLoginBack(retCode);
            }
            catch
            {

            }
            www.Dispose();
        }
    }

    public void TestHelp()
    {
    }

    public void TestHelpA()
    {
    }
    /// <summary>
    /// "0" counts as success and goes straight to ConnectLoginServer with the client version
    /// recorded, as the play button does; any other value shows tip 40229.
    /// </summary>
    public void VertifyOpenIdBack(string ret)
    {
        if (ret == "0")
        {
            MonoSingleton<LoginDataManager>.instance.ClientVersion = ResourceMgr.Instance.Version;
            Debug.Log(string.Format("ClientVersion:{0}", ResourceMgr.Instance.Version));
            ConnectLoginServer();
        }
        else
        {
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40229), 3f);
        }
    }
}
