/*
 * Manages the game's LINE SDK session: setup, login and account linking, friend lists, message
 * sharing and timeline-post tasks. LineInit installs the static login callback, which fills
 * MyLineData and Token, requests both friend lists, and then either notifies the login screen or
 * sends a link-account request, depending on m_IsLianDongAccount. Friend and share callbacks
 * update the public lists and raise CSystemEventManager events for the UI. Timeline tasks are
 * loaded from config by InitData and filtered by GetFinishTesk against player progress and the
 * server-confirmed ID set. ShareAskMessage, PostDataJson and the ROOTSYSTEM award request and
 * reply then report them. Most SDK calls fetch the shared LGCoreLiteAPI instance for each call and
 * dispose it through a using block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LGCoreLite;
using UnityEngine;
using UnityEngine.Networking;
using LitJson;


/// <summary>
/// Holds LINE login state, friend caches and the timeline task list in one singleton, reached
/// through MonoSingleton&lt;LineManage&gt;.
/// </summary>
public class LineManage : MonoSingleton<LineManage>
{
    #region 变量
    /// <summary>
    /// 是否显示 LINE Icon
    /// </summary>
    public bool IsShowLineIcon = false;

    /// <summary>
    /// 判断是否是联动账户
    /// </summary>
    bool m_IsLianDongAccount = false;

    /// <summary>
    /// 当前好友请求时间
    /// </summary>
    public int NowAskNum = 0;

    /// <summary>
    /// 签名
    /// </summary>
    public string MySignInfo = string.Empty;

    //我的LINE好友数据
    public Dictionary<string, LineFriendData> MyFriendsLineData = new Dictionary<string, LineFriendData>();

    //所有好友
    public List<LineFriendData> AllFriendList = new List<LineFriendData>();

    //无游戏好友
    public List<LineFriendData> NoGameFriendList = new List<LineFriendData>();
    public List<LineFriendData> LineFriendList = new List<LineFriendData>();
    
    //自己的信息
    public LineFriendData MyLineData = new LineFriendData();

    string text;
    /// <summary>
    /// True only when Main reports a LINE SDK build; Init uses it to decide whether LineInit runs
    /// at all.
    /// </summary>
    public bool IsOpenLine = false;

    //IP示范URL
    string url = "http://api.map.baidu.com/location/ip?ak=YOUR_BAIDU_AK&coor=bd09ll";

    //App id
    string appId = "YOUR_LINE_APP_ID";

    //询问分享ID
    string shareID = "msg_template_share";

    //登录超时
    int timeoutInterval = 15;
    /// <summary>
    /// Passed together with appId, phase and timeoutInterval to api.init in LineInit.
    /// </summary>
    LGCLogLevel logLevel = LGCLogLevel.DEBUG;
    LGCPhase phase = LGCPhase.DEV;

    /// <summary>
    /// Access token stored by a successful login callback. PostDataJson sends it as the Bearer
    /// Authorization header, so it stays empty until a login succeeds.
    /// </summary>
    string Token = string.Empty;

    /// <summary>
    /// ID of the last friend ShareMessage was asked to message. A repeat request for that same ID
    /// is dropped, but alternating between two IDs is not.
    /// </summary>
    string LastAskID = string.Empty;
    /// <summary>
    /// Server time of the last non-game friend request, starting at 0; GetNonGameFriends compares
    /// against it to throttle calls.
    /// </summary>
    double NowTime = 0;

    /// <summary>
    /// Timeline task definitions built by InitData from the TimeLine config table. Until InitData
    /// runs the list is empty and GetFinishTesk finds nothing.
    /// </summary>
    List<LineTeskShaer> allDataList = new List<LineTeskShaer>();
    /// <summary>
    /// Used as a set of task IDs the server has confirmed; the byte values are never read. The
    /// award reply handler fills it, and it is checked before sending or listing a task.
    /// </summary>
    Dictionary<int, byte> m_FinishIdArr = new Dictionary<int, byte>();
    #endregion


    #region 方法
    protected override void Init()
    {
        base.Init();

        // Runs after base.Init. Registers the reply handler for the award update so that server
        // confirmations reach m_FinishIdArr.
        MonoSingleton<NetworkManager>.Instance().RegistMessageEventHandle((ushort)cmd.CmdMainType.ROOTSYSTEM,
            (ushort)cmd.CmdSubType.ROOTSYSTEM_SC_UPDATEBIGEVENTAWARD, ROOTSYSTEM_SC_UPDATEBIGEVENTAWARD);
        
        IsOpenLine = Main.instance.SDK_Type == SDKType.SDK_Line;
        if (IsOpenLine)
        {
            // Any exception from LineInit is swallowed, so a failing SDK setup does not stop the
            // listener registration below.
            try
            {
                LineInit();
            }
            catch
            {

            }
        }
        // Removing before adding keeps a single CheckTesk subscription if Init runs more than
        // once.
        CSystemEventManager.RemoveEventListener(ESystemEventType.MainTaskLINE, CheckTesk);
        CSystemEventManager.AddEventListener(ESystemEventType.MainTaskLINE, CheckTesk);
    }

    //完成任务清单
    public void ROOTSYSTEM_CS_UPDATEBIGEVENTAWARD(int rewardID, int finish)
    {

        // A task the server has already confirmed is not sent again. An unconfirmed task can be
        // sent repeatedly until the reply arrives.
        if (m_FinishIdArr.ContainsKey(rewardID))
            return;

        // finish is sent as isaward; PostDataJson passes 1 after a successful timeline post.
        var msg = new HeroEraProto.UpdateBigEventAwardMsg();
        msg.nindex = rewardID;
        msg.isaward = finish;
        // The answer comes back through the handler registered in Init, which records the
        // confirmed indices.
        MonoSingleton<NetworkManager>.Instance().SendMessage(msg, (ushort)(cmd.CmdMainType.ROOTSYSTEM), (ushort)(cmd.CmdSubType.ROOTSYSTEM_CS_UPDATEBIGEVENTAWARD));

    }

    //完成任务清单返回
    void ROOTSYSTEM_SC_UPDATEBIGEVENTAWARD(Sellelio.Unity.Net.Client.ProtobufCommand protobufCommand)
    {
        var rev = (HeroEraProto.UpdateBigEventAwardRetMsg)(protobufCommand.Object);
        for (int i = 0; i < rev.nindex.Count; i++)
        {
            // Each index in the reply is recorded; a duplicate index just overwrites the same key.
            m_FinishIdArr[rev.nindex[i]] = (byte)0;
        }
    }

    /// <summary>
    /// Handler for the MainTaskLINE event; it forwards to TimeLine.
    /// </summary>
    void CheckTesk()
    {
        TimeLine();
    }
    public void TimeLine()
    {
        // Without the LINE ID hash set by the login callback, no task window opens. This covers
        // sessions where LineInit never ran and logins that returned no auth info.
        if (String.IsNullOrEmpty(MyLineData.LinePlayerMD5))
            return;

        var finish = GetFinishTesk();

        if (finish.Count > 0)
        {
            // The finished tasks are passed as the window argument. The window opens only when at
            // least one unconfirmed task has met its goal.
            UIManager.Instance().OpenWindow(WinID.TimeLine, null,finish);
        }
    }

    public void LianDongAccount()
    {
        // Setting this flag makes the next successful login callback send the link-account request
        // instead of notifying the login screen. LineLogin clears it again.
        m_IsLianDongAccount = true;
        using (var instance = LGCoreLiteAPIFactory.getInstance())
        {
            // Deletes the saved login record under the ElfLoginData key and calls DeleteLogininfo
            // before starting a fresh LINE login.
            PlayerPrefs.DeleteKey("ElfLoginData");
            MonoSingleton<LineManage>.instance.DeleteLogininfo();
            if (instance != null)
            {
                Debug.LogError("LGCoreLiteAPI starting login...");
                instance.login(LoginInfo.buildLineLoginInfo());
            }
            else
            {
                Debug.LogError("Failed to login: LGCoreLiteAPI instance is null");
            }
        }
        GC.Collect();
    }

    /// <summary>
    /// 权限判定
    /// </summary>
    public void Ispermission(Action NoValidBack, Action OkValidBack)
    {
        // With no instance, the check resolves at once to OkValidBack. Otherwise the answer
        // arrives later through the SDK callback.
        var instance = LGCoreLiteAPIFactory.getInstance();
        // A build without the LINE SDK (LineInit never ran) has no LINE account to check.
        if (instance == null)
        {
            if (OkValidBack != null)
                OkValidBack();
            return;
        }

        instance.isAuthValid((isValid, error) =>
        {
            // When the SDK reports an error, neither callback runs, so the caller gets no answer
            // in that case.
            if (error == null)
            {
                Debug.LogError("IsAuthValid: " + isValid);
                if (!isValid)
                {
                    if (NoValidBack != null)
                        NoValidBack();
                }
                else
                {
                    if (OkValidBack != null)
                        OkValidBack();
                }
            }
            else
            {
                Debug.LogError("call isAuthValid encountered unexpected error, don't rely on the isValid result");
            }
            return;
        });
    }


    /// <summary>
    /// 初始化
    /// </summary>
    public void LineInit()
    {
        // English builds use a different app ID. The choice must be made before api.init below
        // reads appId.
        appId = Main.instance.Language_Type == LanguageType.英文 ? "YOUR_LINE_APP_ID_EN" : "YOUR_LINE_APP_ID";

        // The instance is created here, while the other methods fetch the existing one with
        // getInstance.
        using (LGCoreLiteAPI api = LGCoreLiteAPIFactory.createInstance())
        {
            if (api != null)
            {
                // Both static callbacks are assigned before init so that results from the first
                // login attempt are handled; OnRetryLogin only runs a garbage collection.
                LGCoreLiteAPI.OnRetryLogin = () =>
                {
                    GC.Collect();
                    return;
                };
                LGCoreLiteAPI.OnLoginResult = (loginState, authInfo, error) =>
                {
                    if (loginState == LGCLoginState.OK)
                    {
                        if (authInfo != null)
                        {
                            MyLineData.LinePlayerID = authInfo.getUserProfile().getUserId();
                            // An empty user ID counts as a failed login. Tip 105 is shown, either
                            // button starts LineLogin again, and no token or profile data is
                            // stored.
                            if (String.IsNullOrEmpty(MyLineData.LinePlayerID))
                            {

                                UITipManager.Instance().ShowTipByID(105, () =>
                                {
                                    LineLogin();
                                }, () =>
                                {
                                    LineLogin();
                                });

                                return;
                            }
                           
                                Token = authInfo.getAccessToken();
                                // The hashed ID is the key used elsewhere: the friend dictionary,
                                // the TimeLine check and the link-account request. The raw ID is
                                // what goes to the login screen.
                                MyLineData.LinePlayerMD5 = IAPInterface.UserMd5(MyLineData.LinePlayerID);
                                Debug.LogError("登录返回A：" + MyLineData.LinePlayerID);
                                Debug.LogError("登录返回B：" + MyLineData.LinePlayerMD5);
                                // The picture URL is stored with /small appended, the same form
                                // used for friend entries, which SetLineFriendImageData compares.
                                MyLineData.LinePlayerURL = authInfo.getUserProfile().getPictureUrl() + "/small";
                            Debug.LogError("登录返回头像：" + authInfo.getUserProfile().getPictureUrl() + "/small");
                            MyLineData.LinePlayerStatus = authInfo.getUserProfile().getStatusMessage();
                                MyLineData.LinePlayerName = authInfo.getUserProfile().getDisplayName();
                                // Both friend lists are requested on every successful login;
                                // GetNonGameFriends may skip its request if its throttle window
                                // has not passed.
                                MonoSingleton<LineManage>.instance.GetUserFriends();
                                MonoSingleton<LineManage>.instance.GetNonGameFriends();
                                // A normal login hands the raw LINE ID to the UILogin object
                                // through SendMessage. An account-link login instead sends the
                                // hash and avatar URL to the server.
                                if (!m_IsLianDongAccount)
                                {
                                    GameObject.Find("UILogin").SendMessage("SDKLoginBackMD5", MyLineData.LinePlayerID);

                                }
                                else
                                {
                                    //发协议告知后台
                                    MonoSingleton<LoginDataManager>.instance.ROOTLEAGUE_CS_MAIN_SET_LINKACCOUNT(MyLineData.LinePlayerMD5, MyLineData.LinePlayerURL);
                                }
                                Debug.LogError(" User Friends=UserId=" + authInfo.getUserProfile().getUserId() + "   DisplayName=" + authInfo.getUserProfile().getDisplayName() + "   PictureUrl" + authInfo.getUserProfile().getPictureUrl() + "   StatusMessage" + authInfo.getUserProfile().getStatusMessage() + "\n");
                            
                        }
                        else
                        {
                            // A successful login without auth info is logged as a guest, and
                            // MyLineData is left unchanged.
                            Debug.LogError("Guest logged in");
                        }
                    }
                    else
                    {
                        // Only the invalid ID or password error shows a tip (40258); every other
                        // error code is only logged.
                        if (error.getCode() == LGCoreLite.Error.ErrorCode.LOGINERR_INVALID_PASSWORD_OR_ID)
                        {
                            UITipManager.Instance().ShowTipByID(40258, () =>
                            {
                                return;
                            });
                            Debug.LogError("web login error, you can display dialog to remind user about wrong account or password");
                        }
                        Debug.LogError("Error[" + error.getCode() + "]: " + error.getMessage());
                    }
                    System.GC.Collect();
                    return;
                };
                Debug.LogError("Initializing: " + appId + "," + logLevel + "," + timeoutInterval);
                LGCInitState initState = api.init(appId, logLevel, phase, timeoutInterval);
                // Crash reporting is enabled only when init returns LGC_OK. Any other state is
                // just logged, and the callbacks assigned above stay in place.
                if (initState == LGCInitState.LGC_OK)
                {
                    api.enableCrashReport();
                    Debug.LogError("LGCoreLiteAPI Initialization Success");
                }
                else
                {
                    Debug.LogError("LGCoreLiteAPI Initialization Failed: " + initState);
                }
            }
            else
            {
                Debug.LogError("Initialization Failed: Cannot create LGCoreLiteAPI instance");
            }
        }
        GC.Collect();
    }

    /// <summary>
    /// line登录方法
    /// </summary>
    public void LineLogin()
    {
        // Clearing the flag makes the login callback treat this as a normal game login rather than
        // account linking.
        m_IsLianDongAccount = false;
        using (LGCoreLiteAPI instance = LGCoreLiteAPIFactory.getInstance())
        {
            if (instance != null)
            {
                Debug.LogError("LGCoreLiteAPI starting login...");
                instance.login(LoginInfo.buildLineLoginInfo());
            }
            else
            {
                Debug.LogError("Failed to login: LGCoreLiteAPI instance is null");
            }
        }
        System.GC.Collect();
    }

    /// <summary>
    /// 删除登录信息
    /// </summary>
    public void DeleteLogininfo()
    {
    }

    /// <summary>
    /// 删除登录信息
    /// </summary>
    public void DeleteLogininfo_Login()
    {
        // Removes the stored LINE auth data; without an instance, only the garbage collection
        // runs.
        LGCoreLiteAPI instance = LGCoreLiteAPIFactory.getInstance();
        if (instance != null)
        {
            Debug.LogError("Delete Auth Info");
            instance.deleteAuthInfo();
        }
        System.GC.Collect();
    }

    public void GetUserProfile()
    {
        using (LGCoreLiteAPI instance = LGCoreLiteAPIFactory.getInstance())
        {
            if (instance != null)
            {
                Debug.LogError("Get User Profile");
                // The fetched profile is only logged; MyLineData is not updated here.
                instance.getUserProfile((isSuccess, myProfile, error) =>
                {
                    Debug.LogError("getUserProfile callback: " + isSuccess);
                    if (isSuccess)
                    {
                        Debug.LogError("profile: {\n\t" + myProfile.getUserId() + ",\n\t"
                            + myProfile.getDisplayName() + ",\n\t"
                            + myProfile.getPictureUrl() + ",\n\t"
                            + myProfile.getStatusMessage() + "\n}");
                    }
                    else
                    {
                        Debug.LogError("Error[" + error.getCode() + "]: " + error.getMessage());
                    }
                    return;
                });
            }
        }
        System.GC.Collect();
    }

    public void GetUserFriends()
    {
        using (LGCoreLiteAPI instance = LGCoreLiteAPIFactory.getInstance())
        {
            if (instance != null)
            {
                Debug.LogError("Get User Friends [1, 20]");
                // Requests friends starting at offset 1 with a limit of 500, in a single call.
                instance.getUserFriends(1, 500, (isSuccess, offset, limit, total, userProfileList, error) =>
                {
                    Debug.LogError("getUserFriends callback: " + isSuccess);
                    if (isSuccess)
                    {
                        Debug.LogError("[" + offset + ", " + limit + ", " + total + "]");
                        Debug.LogError("user profile list: [\n");
                        foreach (var user in userProfileList)
                        {
                            LineFriendData Line = new LineFriendData();
                            Line.LinePlayerID = user.getUserId();
                            Line.LinePlayerMD5 = IAPInterface.UserMd5(Line.LinePlayerID);
                            Line.LinePlayerName = user.getDisplayName();
                            Line.LinePlayerStatus = user.getStatusMessage();
                            Line.LinePlayerURL = user.getPictureUrl() + "/small";
                            // Friends are keyed by ID hash, so a repeat fetch replaces dictionary
                            // entries. AllFriendList, however, is appended to on every successful
                            // call and never cleared here.
                            MyFriendsLineData[Line.LinePlayerMD5] = Line;
                            AllFriendList.Add(Line);

                            Debug.LogError("\t{\n\t\t" + user.getUserId() + ",\n\t\t"
                                + user.getDisplayName() + ",\n\t\t"
                                + user.getPictureUrl() + ",\n\t\t"
                                + user.getStatusMessage() + "\n\t},\n");
                        }
                        // Raised after the whole batch is stored, so the friend UI reads complete
                        // data.
                        CSystemEventManager.Trigger(ESystemEventType.ShowMyFriendLINE);
                        Debug.LogError("]");
                    }
                    else
                    {
                        Debug.LogError("Error[" + error.getCode() + "]: " + error.getMessage());
                    }

                    return;
                });
            }
        }
        System.GC.Collect();
    }

    public void GetGameFriends()
    {
        using (LGCoreLiteAPI instance = LGCoreLiteAPIFactory.getInstance())
        {
            if (instance != null)
            {
                Debug.LogError("Get Game Friends [1, 20]");
                // Game friends (offset 1, limit 20) are only logged; no list or dictionary is
                // updated.
                instance.getGameFriends(1, 20, (isSuccess, offset, limit, total, userProfileList, error) =>
                {
                    Debug.LogError("getGameFriends callback: " + isSuccess);
                    if (isSuccess)
                    {
                        Debug.LogError("[" + offset + ", " + limit + ", " + total + "]");
                        Debug.LogError("user profile list: [\n");
                        foreach (var user in userProfileList)
                        {
                            Debug.LogError(" Game Friends=UserId=" + user.getUserId() + "   DisplayName=" + user.getDisplayName() + "   PictureUrl" + user.getPictureUrl() + "   StatusMessage" + user.getStatusMessage() + "\n");

                            Debug.LogError("\t{\n\t\t" + user.getUserId() + ",\n\t\t"
                                + user.getDisplayName() + ",\n\t\t"
                                + user.getPictureUrl() + ",\n\t\t"
                                + user.getStatusMessage() + "\n\t},\n");
                        }

                        Debug.LogError("]");
                    }
                    else
                    {
                        Debug.LogError("Error[" + error.getCode() + "]: " + error.getMessage());
                    }
                    return;
                });
            }
        }
        System.GC.Collect();
    }

    /// <summary>
    /// 获取无游戏的好友
    /// </summary>
    public void GetNonGameFriends()
    {
        // A request goes out only when more than 15 units of server time have passed since the
        // last one. Example: with the last request at 1000, a call at 1010 gives 10 ≤ 15 and
        // returns, while a call at 1016 proceeds and stores 1016.
        if (MonoSingleton<CGameTimer>.instance.ServerCurTime - NowTime <= 15)
        {
            return;
        }
        // NowTime is updated before the request, so a failed request also starts the waiting
        // period.
        NowTime = MonoSingleton<CGameTimer>.instance.ServerCurTime;
        using (LGCoreLiteAPI instance = LGCoreLiteAPIFactory.getInstance())
        {
            if (instance != null)
            {
                Debug.LogError("Get NonGame Friends");
                    instance.getNonGameFriends((isSuccess, offset, limit, total, userProfileList, error) =>
                {
                    Debug.LogError("getNonGameFriends callback: " + isSuccess);
                    if (isSuccess)
                    {
                        // Results go into a fresh list that is swapped in at the end. The old
                        // NoGameFriendList therefore stays readable as an avatar cache during the
                        // loop.
                        List<LineFriendData> lineData = new List<LineFriendData>();
                        Debug.LogError("Total: " + userProfileList.Count + "\n");
                        foreach (var user in userProfileList)
                        {

                            LineFriendData line = new LineFriendData();
                            // Unity's integer Random.Range excludes the upper bound, so each
                            // friend gets icon 1 or 2.
                            line.LineIconID = UnityEngine.Random.Range(1, 3);
                            line.LinePlayerID = user.getUserId();
                            line.LinePlayerMD5 = IAPInterface.UserMd5(line.LinePlayerID);
                            line.LinePlayerName = user.getDisplayName();
                            line.LinePlayerStatus = user.getStatusMessage();
                            line.LinePlayerURL = user.getPictureUrl() + "/small";
                            //先走缓存刷新头像图片
                            SetLineFriendImageData(line);
                            lineData.Add(line);
                            Debug.LogError(" NonGame Friends=UserId=" + user.getUserId() + "   DisplayName=" + user.getDisplayName() + "   PictureUrl" + user.getPictureUrl() + "   StatusMessage" + user.getStatusMessage() + "\n");

                            Debug.LogError("\t{\n\t\t" + user.getUserId() + ",\n\t\t"
                                + user.getDisplayName() + ",\n\t\t"
                                + user.getPictureUrl() + ",\n\t\t"
                                + user.getStatusMessage() + "\n\t},\n");
                        }
                        // Replacing the list rather than appending means it always reflects only
                        // the latest response.
                        NoGameFriendList = lineData;
                        CSystemEventManager.Trigger(ESystemEventType.ShowNoGameFriendLINE);
                    }
                    else
                    {
                        // Unauthorized and expired-token errors are logged as needing a new login,
                        // and all others as retryable. Neither branch touches NoGameFriendList.
                        if (error.getCode() == LGCoreLite.Error.ErrorCode.GET_PROFILE_UNAUTHORIZED || error.getCode() == LGCoreLite.Error.ErrorCode.TOKEN_EXPIRES)
                        {
                            Debug.LogError("Error[" + error.getCode() + "]: " + error.getMessage() + " -- Auth Error, relogin please");
                        }
                        else
                        {
                            Debug.LogError("Error[" + error.getCode() + "]: " + error.getMessage() + " -- Internal Error, wait then retry please");
                        }
                    }
                    return;
                });
            }
        }
        System.GC.Collect();
    }

    /// <summary>
    /// Copies an already loaded avatar from the current NoGameFriendList when an entry matches on
    /// both ID and URL; the first match wins. If the URL has changed, nothing matches and the image
    /// stays unset.
    /// </summary>
    void SetLineFriendImageData(LineFriendData linedata)
    {
        for (int i = 0; i < NoGameFriendList.Count; i++)
        {
            if (linedata.LinePlayerID == NoGameFriendList[i].LinePlayerID && linedata.LinePlayerURL == NoGameFriendList[i].LinePlayerURL)
            {
                linedata.LinePlayerImage = NoGameFriendList[i].LinePlayerImage;
                return;
            }
        }

    }

    public void GetProfiles(string userId)
    {
        using (LGCoreLiteAPI instance = LGCoreLiteAPIFactory.getInstance())
        {
            if (instance != null)
            {
                Debug.LogError("Get Game Friends [1, 20]");
                // Looks up only the single given user, and the result is only logged.
                StringList selectedUsers = new StringList();
                selectedUsers.Add(userId);
                instance.getProfiles(selectedUsers, (isSuccess, offset, limit, total, userProfileList, error) =>
                {
                    Debug.LogError("getProfiles callback: " + isSuccess);
                    if (isSuccess)
                    {
                        Debug.LogError("[" + offset + ", " + limit + ", " + total + "]");
                        Debug.LogError("user profile list: [\n");
                        foreach (var user in userProfileList)
                        {
                            Debug.LogError("\t{\n\t\t" + user.getUserId() + ",\n\t\t"
                                + user.getDisplayName() + ",\n\t\t"
                                + user.getPictureUrl() + ",\n\t\t"
                                + user.getStatusMessage() + "\n\t},\n");
                        }

                        Debug.LogError("]");
                    }
                    else
                    {
                        Debug.LogError("Error[" + error.getCode() + "]: " + error.getMessage());
                    }
                    return;
                });
            }
        }
        System.GC.Collect();
    }

    public void ShareMessage(string LineID, string LineMD5)
    {
        var instance = LGCoreLiteAPIFactory.getInstance();
        try
        {
            if (instance != null)
            {
                // LastAskID is set before sending, so a repeat for the same target is skipped even
                // when the previous send failed.
                if (LastAskID == LineID)
                {
                    return;
                }
                else
                {
                    LastAskID = LineID;
                }
                Debug.LogError("Send Message");
                StringList selectedUsers = new StringList();
                selectedUsers.Add(LineID);
                Message message = new Message();
                // Uses the share template ID and a main-text map holding a fixed title and owner.
                message.setTemplateId(shareID);
                //添加数据
                StringStringMap main = new StringStringMap();
                main["title"] = "LINE小小君王";
                main["owner"] = "LINE";
                message.setMainText(main);
                instance.sendMessage(selectedUsers, message, (isSuccess, error) =>
                {
                    Debug.LogError("sendMessage callback: " + isSuccess);
                    if (isSuccess)
                    {
                        // On success, the server is notified, LineRecordManage records the
                        // target's hash, and the non-game friend list event fires before tip 40247
                        // shows.
                        MonoSingleton<LoginDataManager>.instance.ROOTSYSTEM_CS_MAIN_NOTICESHARESUCCSE();
                            //成功以后要保存当前对象的id为已经使用过
                            MonoSingleton<LineRecordManage>.instance.SaveAskTimeData(LineMD5);
                            //重新刷新无游戏列表
                            CSystemEventManager.Trigger(ESystemEventType.ShowNoGameFriendLINE);
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40247));
                    }
                    else
                    {
                        // On failure, tip 40248 is shown. LastAskID stays set, so an immediate
                        // retry for the same friend is ignored.
                        UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40248));
                        Debug.LogError("Error[" + error.getCode() + "]: " + error.getMessage());
                    }
                });
            }
        }
        finally
        {
            // The instance is disposed in finally, which also covers the early return for a
            // repeated ID.
            if (instance != null)
                instance.Dispose();
        }
        System.GC.Collect();
    }


    /// <summary>
    /// 分享邀请函信息
    /// </summary>
    /// <param name="Name">可变Player名称</param>
    /// <param name="title">可变分享标题</param>
    /// <param name="content">可变分享内容</param>
    /// <param name="askID">邀请ID</param>
    /// <param name="TaskName">可变任务</param>
    /// <param name="TypeId">任务类型ID</param>
    public void ShareAskMessage(string Name, string title, string content, int askID, string TaskName, int TypeId)
    {
        // Builds the timeline event body with LitJson. The outer object carries the sender and
        // target channel. content holds the API version, command, channel, device, region, feed
        // number, template text, thumbnail and the per-device link array.
        JsonData data = new JsonData();
        JsonData content_data = new JsonData();
        JsonData template = new JsonData();
        JsonData dynamicObjs = new JsonData();
        JsonData thumbnail = new JsonData();
        JsonData url1 = new JsonData();
        JsonData url2 = new JsonData();
        JsonData url3 = new JsonData();
        
        data["eventType"] = "134068900600015603";
        data["from"] = MyLineData.LinePlayerID;
        data["toChannel"] = 1341209950;

        content_data["apiVer"] = 2;
        content_data["cmd"] = "create";
        // The channel ID, the thumbnail and both link targets below are each chosen by whether the
        // build is English.
        content_data["channelId"] = Main.instance.Language_Type == LanguageType.英文 ? 1000000002 : 1000000001;
        Debug.LogError("手机名称" + Main.instance.GetSJName());
        content_data["device"] = Main.instance.GetSJName();
        content_data["region"] = "JP";
        if (Main.instance.Language_Type == LanguageType.英文)
        {
            // English builds remap the feed number: 1 becomes 3, 2 and 3 both become 1, and other
            // values pass through. Example: TypeId 2 is sent as feedNo 1.
            if (TypeId == 1)
            {
                TypeId = 3;
            }
            else if (TypeId == 2 )
            {
                TypeId = 1;
            }else if (TypeId == 3)
            {
                TypeId = 1;
            }
        }
        content_data["feedNo"] = TypeId;
        content_data["test"] = false;

        // The task name fills the template's dynamic object slot, and Name, title and content fill
        // its title, main and sub text.
        dynamicObjs["object"] = TaskName;

        template["dynamicObjs"] = dynamicObjs;
        template["titleText"] = Name;
        template["mainText"] = title;
        template["subText"] = content;
        thumbnail["height"] = 256;
        thumbnail["url"] = Main.instance.Language_Type == LanguageType.英文 ? "http://dl-channel.line.naver.jp/image/3/wKVKsD_IMAGE_256X256.png" : "http://dl-channel.line.naver.jp/image/1/RzNpCg_IMAGE_256X256.png";
        thumbnail["width"] = 256;
        url1["device"] = "ANDROID";
        url1["targetUrl"] = Main.instance.Language_Type == LanguageType.英文 ? "?packageId=com.melletix.lineyken" : "?packageId=com.melletix.lineykct";
        url2["device"] = "IPHONE";
        url2["targetUrl"] = Main.instance.Language_Type == LanguageType.英文 ? "line3rdp.com.melletix.lineyken://" : "line3rdp.com.melletix.lineykct://";

        // Calling Add on url3 turns it into a JSON array holding the Android and iPhone entries.
        url3.Add(url1);
        url3.Add(url2);

        content_data["template"] = template;
        content_data["thumbnail"] = thumbnail;
        content_data["userMid"] = MyLineData.LinePlayerID;
        content_data["url"] = url3;

        data["content"] = content_data;
        Debug.LogError("Jsong=" + data.ToJson());
        // askID travels with the request, so the task is reported as finished only after the post
        // succeeds.
        StartCoroutine(PostDataJson("https://api.line.me/v1/events", data.ToJson(), askID));
    }

    //发送请求
    IEnumerator PostDataJson(string Url, string postDataStr,int id)
    {
        var request = new UnityWebRequest(Url, "POST");
        // The body bytes come from Encoding.Default, the platform default encoding, applied to the
        // JSON string.
        byte[] postBytes = System.Text.Encoding.Default.GetBytes(postDataStr);
        request.uploadHandler = new UploadHandlerRaw(postBytes);
        request.downloadHandler = new DownloadHandlerBuffer();
        request.SetRequestHeader("Content-Type", "application/json");
        // Token comes from the last successful login. If no login has set it, the header still
        // goes out with an empty token.
        request.SetRequestHeader("Authorization", string.Format("Bearer {0}", Token));

        yield return request.Send();
        Debug.LogError("Status Code: " + request.responseCode);
        // Only status 200 reports the task (finish 1) and shows tip 40264; any other status is
        // only logged.
        if (request.responseCode == 200)
        {
            string result = request.downloadHandler.text;
            ROOTSYSTEM_CS_UPDATEBIGEVENTAWARD(id, 1);
            UITipManager.Instance().ShowText(Config.instance.GetTipsTextById(40264));
            Debug.Log(result);
        }
    }

    //将程序至于前天或者后台
    void OnApplicationPause(bool pauseStatus)
    {
        // Unity calls this on pause and resume, and the SDK is paused or resumed to match. Without
        // an instance, nothing happens.
        var instance = LGCoreLiteAPIFactory.getInstance();
        if (instance != null)
        {
            if (pauseStatus)
            {
                Debug.LogError("applicationWillResignActive or onPause");
                instance.pause();
            }
            else
            {
                Debug.LogError("applicationDidBecomeActive or onResume");
                instance.resume();
            }
        }

    }
    /// <summary>
    /// 游戏中访客模式
    /// </summary>
    /// <param name="Id">随机字符串</param>
    public void guestLogin(string Id)
    {
        using (LGCoreLiteAPI instance = LGCoreLiteAPIFactory.getInstance())
        {
            // Starts a login with Id as the guest identifier. The result arrives through the
            // OnLoginResult callback assigned in LineInit.
            instance.login(LoginInfo.buildGuestLoginInfo(Id));
        }
    }

    //支付方式line
    public void setPayData(PayType PayType)
    {
        // The market code is gb for Google Pay and as for any other pay type. os is 2 on Android,
        // 1 on iPhone and -1 on any other platform.
        string market = PayType == PayType.googlePay ? "gb" : "as";
        int os = -1;
        if (Application.platform == RuntimePlatform.Android)
        {
            os = 2;
        }
        else if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            os = 1;
        }
        

        // Product data comes from the current purchase held by ShopDataManager, so that purchase
        // info must be filled before this runs.
        string productId = MonoSingleton<ShopDataManager>.instance.buyInfo.orderID;
        string productName = MonoSingleton<ShopDataManager>.instance.buyInfo.Name;
        double price = MonoSingleton<ShopDataManager>.instance.buyInfo.payPrice;
        string postData = LoginDataManager.CreateJsonData("market", market, "os", os, "productId", productId, "productName", productName, "price", price);
        string reason = MonoSingleton<LoginDataManager>.instance.PostJsonData("http://lg-elogn.line-apps-beta.com/api/v3.0/events/purchase/YOUR_LINE_APP_ID", postData, 3000);
    }
    #endregion


    #region 分享
    /// <summary>
    /// 初始化信息数据
    /// </summary>
    public void InitData()
    {
        Dictionary<int, Property> dic = Config.instance.GetTable(Config.Table.TimeLine);
        // Clearing first makes a repeated call rebuild the task list rather than duplicate it.
        allDataList.Clear();
        for (var enumerator = dic.Values.GetEnumerator(); enumerator.MoveNext();)
        {
            var dataProperty = enumerator.Current;
            LineTeskShaer shaer = new LineTeskShaer();
            shaer.ID = dataProperty.GetProperty<int>(PID.Id);
            shaer.Type = dataProperty.GetProperty<int>(PID.Type);
            shaer.Times = dataProperty.GetProperty<int>(PID.Times);
            // Reward is read as a list of int arrays and carried over unchanged.
            shaer.Reward = dataProperty.GetProperty<List<int[]>>(PID.Reward);
            shaer.Purpose = dataProperty.GetProperty<string>(PID.Purpose);
            shaer.Description = dataProperty.GetProperty<string>(PID.Description);
            shaer.GameName = dataProperty.GetProperty<string>(PID.Name);
            shaer.GameTitle = dataProperty.GetProperty<string>(PID.Title);
            shaer.GameContent = dataProperty.GetProperty<string>(PID.Content);
            shaer.TypeId = dataProperty.GetProperty<int>(PID.IndexID);
            allDataList.Add(shaer);
        }
    }

    /// <summary>
    /// 获取完成的任务清单
    /// </summary>
    /// <returns></returns>
    List<LineTeskShaer> GetFinishTesk()
    {
        // Returns tasks that are not yet confirmed and whose goal is met, in the order of
        // allDataList.
        List<LineTeskShaer> finish_List = new List<LineTeskShaer>();
        for (int i = 0; i < allDataList.Count; i++)
        {
            if (m_FinishIdArr.ContainsKey(allDataList[i].ID))
                continue;

            // Most types pass with a value >= Times, but LineBattleTesk and MapTesk need a
            // strictly greater value. Example: with Times 10, level 10 meets LevelTesk, while
            // CurrentMaxLevelId 10 does not meet LineBattleTesk and 11 does.
            switch (allDataList[i].Type)
            {
                case (int)LineTeskType.LevelTesk:
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level >= allDataList[i].Times)
                    {
                        finish_List.Add(allDataList[i]);
                    }
                    break;
                case (int)LineTeskType.FriendTesk:
                    if (MonoSingleton<JL_FriendDatamanage>.instance.MyAllFriendsList.Count >= allDataList[i].Times)
                    {
                        finish_List.Add(allDataList[i]);
                    }
                    break;
                case (int)LineTeskType.DimondTesk:
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.CumulativeDiamond >= allDataList[i].Times)
                    {
                        finish_List.Add(allDataList[i]);
                    }
                    break;
                case (int)LineTeskType.LineBattleTesk:
                    if (MonoSingleton<LevelDataManager>.instance.CurrentMaxLevelId > allDataList[i].Times)
                    {
                        finish_List.Add(allDataList[i]);
                    }
                    break;
                case (int)LineTeskType.MapTesk:
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.MapId > allDataList[i].Times)
                    {
                        finish_List.Add(allDataList[i]);
                    }
                    break;
                case (int)LineTeskType.HeroTesk:
                    // Counts heroes of gold+2 quality or higher; Times is the number of such
                    // heroes required.
                    int heroNum = 0;
                    for (int j = 0; j < MonoSingleton<HeroDataManager>.instance.MyHeroDataList.Count; j++)
                    {
                        if (MonoSingleton<HeroDataManager>.instance.MyHeroDataList[j].Hero_Quality >= (int)Config.QualityDefine.EQUALITY_GOLD_PLUS_2)
                        {
                            heroNum++;
                        }
                    }

                    if (heroNum >= allDataList[i].Times)
                    {
                        finish_List.Add(allDataList[i]);
                    }

                    break;
                case (int)LineTeskType.PowerTesk:
                    if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Power >= allDataList[i].Times)
                    {
                        finish_List.Add(allDataList[i]);
                    }
                    break;
                case (int)LineTeskType.HeroNumTesk:
                    if (MonoSingleton<HeroDataManager>.instance.MyHeroDataList.Count >= allDataList[i].Times)
                    {
                        finish_List.Add(allDataList[i]);
                    }
                    break;
                // Task types not listed above are never returned.
                default:
                    break;
            }
        }
        return finish_List;
    }


    #endregion
}
