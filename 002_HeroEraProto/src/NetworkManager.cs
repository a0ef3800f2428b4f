using cmd;
using Sellelio.Unity;
using Sellelio.Unity.Net.Client;
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;
using HeroEraProto;
using System.Net;
using System.Net.Sockets;
using UnityEngine.SceneManagement;

public class NetworkManager : MonoSingleton<NetworkManager>
{
    private class SendMsgInfo
    {
        public CmdRootType msgType;
        public CmdMainType msgID;
        public object msgContent;
        public CmdMainType msgRetID;
        public bool isNeedResponse;
        public bool isResponsed;
        public bool isReSend;
    }

    struct MsgCDInfo
    {
        public float cdTime;
        public float sendTime;
    }

#if !UNITY_FLASH

    public const bool CheckSendMessage = true;
    const int DelaySendInterval = 1;
    const float WaitSendQueueTime = 60f;

    const int MaxSendHeartBitNum = 3;
    const int HeartBeatRetryTime = 3;
    const float HeartBeatCDTime = 4f;
    const float HeartBeatSendTimeOut = 10f;
    const float HeartBeatCDRetryInterval = 5.5f;

    const float SendTimeOut = 3f;
    //连接
    private AsyncUnitySocketClient clientSocket;
    Dictionary<int, MsgCDInfo> dictMsgToCDTime = new Dictionary<int, MsgCDInfo>(500);
    static public Func<bool> acceptHeartBeat;
    static public Action<bool> onHeatBeat;
    static public Action onReconnect;
    readonly Queue<SendMsgInfo> queueSendMsg = new Queue<SendMsgInfo>();
    SendMsgInfo waitForReturnMsg = new SendMsgInfo();
    int curHeartBitIndex = 0;
    bool isHeartBeatResponsed = false;
    bool isSendPakcageTimeOut = false;
    float LastSendTimer;

    //包类型
    CmdRootType msgType = CmdRootType.CMD_ROOT_ACTIVE;
    //包id
    ushort msgID;

    /// <summary>
    /// Socket
    /// </summary>
    public AsyncUnitySocketClient ClientSocket
    {
        set { clientSocket = value; }
        get
        {
            return clientSocket;
        }
    }

    ServerType _serverType;
    NetWorkState _netState;
    bool _isCheckHeart;
    float _LastTimer;

    public bool IsCheckHeart
    {
        get
        {
            return _isCheckHeart;
        }

        set
        {
            _isCheckHeart = value;
        }
    }

    public float LastTimer
    {
        get
        {
            return _LastTimer;
        }

        set
        {
            _LastTimer = value;
        }
    }

    public ServerType nServerType
    {
        get
        {
            return _serverType;
        }

        set
        {
            _serverType = value;
        }
    }

    public NetWorkState nNetState
    {
        get
        {
            return _netState;
        }

        set
        {
            _netState = value;
        }
    }

    static public System.Action onEnterGame;

    public bool Connected
    {
        get
        {
            if (ClientSocket == null)
            {
                return false;
            }
            else
            {
                return ClientSocket.isConnected;
            }
        }
    }


    public static int GetPackageKey(CmdRootType msgType, CmdMainType msgID)
    {
        return ((int)msgType << 0x10) | (int)msgID;
    }

    /// <summary>
    /// 检测网络状态
    /// </summary>
    public bool CheckNetWork()
    {
        if (ClientSocket == null || ClientSocket.isConnected == false)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    public void UnInit()
    {
        PackageHandler.Clear();

    }

    protected override void Init()
    {
        //下面这行是为了解决那个莫名其妙的500s内连接超过10个的问题
        ServicePointManager.DefaultConnectionLimit = 50;
        StopCoroutine("DoSendMsg");
        StartCoroutine("DoSendMsg");
        InitDispatchData();
        RegistMessageEventHandle(25, 1, (comm) =>
        {
            OnDisconnect(comm);
            Logger.LogWarning("On Server disconnect");
            DisposeConnect();
        });
        RegistMessageEventHandle((ushort)CmdRootType.CMD_ROOT_MAINSYSTEM, 16, (comm) =>
        {
            if (comm != null)
            {
                isHeartBeatResponsed = true;
            }
        });
        if(!PlatformPlugin.IsEnable)
            return;
        ServerManager.instance.platformid = PlatformPlugin.Instance.platformID.ToString();
    }

    void InitDispatchData()
    {
        GoogleProtobufNetPackageHandler handler = GoogleProtobufNetPackageHandler.GetInstance();
        handler.Add(30, new CProtoBufferDecode_Activity());
        handler.Add(24, new CProtoBufferDecode_CD());
        handler.Add(4, new CProtoBufferDecode_Chat());
        handler.Add(38, new CProtoBufferDecode_Cook());
        handler.Add(25, new CProtoBufferDecode_Disconnect());
        handler.Add(40, new CProtoBufferDecode_Equipsys());
        handler.Add(19, new CprotoBufferDecode_Level());
        handler.Add(35, new CProtoBufferDecode_Hero());
        handler.Add(41, new CProtoBufferDecode_WorldBoss());
        handler.Add(3, new CProtoBufferDecode_League());
        handler.Add(1, new CProtoBufferDecode_Login());
        handler.Add(22, new CProtoBufferDecode_Mail());
        handler.Add(23, new CProtoBufferDecode_MainSystem());
        handler.Add(32, new CProtoBufferBuild());
        handler.Add(36, new CProtoBufferDecode_Bag());
        handler.Add(14, new CProtoBufferDecode_Top());
        handler.Add(28, new CProtoBufferDecode_PVP());
        handler.Add(11, new CProtoBufferDecode_Faction());
        handler.Add(26, new CProtoBufferDecode_Shop());
        handler.Add(37, new CProtoBufferDecode_ShiBing());
        handler.Add(2, new CProtoBufferDecode_Tips());
        handler.Add(39, new CProtoBufferDecode_ShiBing());
        handler.Add(33, new CProtoBufferMouster());
        handler.Add(9, new CProtoBufferDecode_Friend());
        handler.Add(20, new CProtoBufferDecode_Task());
        handler.Add(42, new CProtoBufferDecode_Cross());
    }

    private void OnApplicationQuit()
    {
        DisposeConnect();
    }

    void OnDestroy()
    {
        if (onHeatBeat != null)
        {
            onHeatBeat(false);
        }
        Logger.LogWarning("On Destroy disconnect");
        StopAllCoroutines();
        DisposeConnect();
    }
    void FixedUpdate()
    {
        if (IsCheckHeart)
        {
            if (Time.time - LastSendTimer > 3f)
            {
                SendHeartMsg();
                LastSendTimer = Time.time;
            }

            if ((LastTimer > 0) && (Time.time - LastTimer > 9))
            {
                if (nNetState == NetWorkState.CONNECTED)
                {
                    nNetState = NetWorkState.CONNECTING;
                    UIManager.Instance().OpenWindow(WinID.WaitPanel, null, 40072);

                }
            }

            if (Time.time - LastTimer > 16 && nNetState == NetWorkState.CONNECTING)
            {
                nNetState = NetWorkState.UNCONNECTED;
                UITipManager.Instance().ShowTipByID(40071, delegate ()
                {
#if !UNITY_EDITOR && (UNITY_ANDROID || UNITY_IPHONE)
                    PlayerPrefs.DeleteKey("bLineguest");
                    PlayerPrefs.DeleteKey("ElfLoginData");
                    LineManage.instance.DeleteLogininfo();
                    //重登之前隐藏等待界面
                    Main.instance.IsDisconnectionLogin = false;
                    Main.ReLogin();
#else
                    if(Main.instance.IsWinningRe())
                        Application.Quit();
                    else
                        Main.ReLogin();
#endif
                });
            }
        }
        if (ClientSocket == null || ClientSocket.Message.Count == 0)
        {
            return;
        }

        for (int i = 0; i < 10; i++)
        {
            ProtobufCommand comm = (ProtobufCommand)ClientSocket.Message.Dequeue();

            MessageHead head = comm.MessageHead;
            msgType = (CmdRootType)head.ModuleID;
            msgID = head.CommandId;

            if (msgType == CmdRootType.CMD_ROOT_MAINSYSTEM && msgID == 16)
            {
                if (nNetState != NetWorkState.CONNECTED)
                {
                    nNetState = NetWorkState.CONNECTED;
                    CSystemEventManager.Trigger(ESystemEventType.JL_ShowWait);
                }
                LastTimer = Time.time;
                if (ClientSocket == null || ClientSocket.Message.Count == 0)
                {
                    return;
                }
            }
            else
            {
                ProcessWaitPackage((CmdRootType)head.ModuleID, (CmdMainType)head.CommandId);
                PackageHandler.Do((CmdRootType)head.ModuleID, (CmdMainType)head.CommandId, comm);
                if (ClientSocket == null || ClientSocket.Message.Count == 0)
                {
                    return;
                }
            }
        }
    }



    bool IsMsgInCDTime(CmdRootType msgType, CmdMainType msgID, float cdTime)
    {
        int msgKey = GetPackageKey(msgType, msgID);

        MsgCDInfo tempMsgCDInfo;
        if (dictMsgToCDTime.TryGetValue(msgKey, out tempMsgCDInfo) == false)
        {
            dictMsgToCDTime[msgKey] = new MsgCDInfo()
            {
                cdTime = cdTime,
                sendTime = UnityEngine.Time.time,
            };

            return false;
        }
        else
        {
            if (cdTime <= Time.time - tempMsgCDInfo.sendTime)
            {
                tempMsgCDInfo.sendTime = UnityEngine.Time.time;
                dictMsgToCDTime[msgKey] = tempMsgCDInfo;
                return false;
            }
            else
            {
                return true;
            }
        }
    }

    void UpdateMsgSendTime(CmdRootType msgType, CmdMainType msgID)
    {
        int msgKey = GetPackageKey(msgType, msgID);
        MsgCDInfo msgCDInfo = dictMsgToCDTime[msgKey];
        msgCDInfo.sendTime = UnityEngine.Time.time;
        dictMsgToCDTime[msgKey] = msgCDInfo;
    }

    /// <summary>
    /// 处理响应1
    /// </summary>
    /// <param name="msgID"></param>
    public void ProcessWaitPackage(CmdRootType msgType, CmdMainType msgID)
    {
        Logger.Log("<color=magenta>Receive Msg:{0}---{1}. Print Time : {2}.</color> Frame Count : {3}",
          msgType, (int)msgID, System.DateTime.Now, Time.frameCount);
        if (waitForReturnMsg.msgType == msgType && waitForReturnMsg.msgRetID == msgID)
        {
            waitForReturnMsg.isResponsed = true;
        }
    }

    public void SendHeartMsg()
    {
        ReqHeartBeat data = new ReqHeartBeat();
        SendPackage(data, CmdRootType.CMD_ROOT_MAINSYSTEM, CmdMainType.ROOTFRIEND_SC_RET_CODE, 2f);
        if (LastTimer == 0f)
            LastTimer = Time.time;
    }

/////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 模拟消息队列
    /// </summary>
    IEnumerator DoSendMsg()
    {
        while (true)
        {
            #region 等待帧
            //fix 修复Unity增量编译后Socket会抛异常
            for (int i = 0; i < DelaySendInterval; ++i)
            {
                yield return new WaitForEndOfFrame();
            }
            #endregion
            if (queueSendMsg.Count > 0)
            {
                if (ClientSocket == null || ClientSocket.isConnected == false)
                {
                    UITipManager.Instance().ShowTipByID(40071, delegate ()
                    {
#if !UNITY_EDITOR && (UNITY_ANDROID || UNITY_IPHONE)
                            PlayerPrefs.DeleteKey("bLineguest");
                            PlayerPrefs.DeleteKey("ElfLoginData");
                            Main.instance.IsDisconnectionLogin = false;
                            Main.ReLogin();
#else
                        if (Main.instance.IsWinningRe())
                            Application.Quit();
                        else
                            Main.ReLogin();
#endif
                    });
                    IsCheckHeart = false;
                    queueSendMsg.Clear();
                }

                if (ClientSocket != null && queueSendMsg.Count > 0)
                {
                    SendMsgInfo smi = queueSendMsg.Peek();
                    Logger.Log("<color=green>Send Queue Msg:{0}---{1}. Print Time : {2} Frame Count : {3}</color>",
                      smi.msgType, (int)smi.msgID, System.DateTime.Now, Time.frameCount);

                    ClientSocket.SendObject(smi.msgContent, (ushort)smi.msgType, (ushort)smi.msgID);
                    UpdateMsgSendTime(smi.msgType, smi.msgID);
                    if (CheckNetWork())
                    {
                        Logger.Log("Connection is available.");
                        queueSendMsg.Dequeue();
                        //异常处理
                        if (smi.isNeedResponse == false)
                        {
                            continue;
                        }

                        waitForReturnMsg = smi;
                        waitForReturnMsg.isResponsed = false;

                        //等待服务端返回
                        yield return StartCoroutine(FunWaitForSeconds(SendTimeOut, () => { return waitForReturnMsg.isResponsed; }));
                        if (waitForReturnMsg.isResponsed == true)
                        {
                            continue;
                        }
                        else
                        {
                            if (waitForReturnMsg.isReSend == true)
                            {
                                ClientSocket.SendObject(waitForReturnMsg.msgContent, (ushort)waitForReturnMsg.msgType, (ushort)waitForReturnMsg.msgID);
                                UpdateMsgSendTime(waitForReturnMsg.msgType, waitForReturnMsg.msgID);
                            }
                        }

                        Logger.LogError("No response Msg:{0}---{1}. InstanceID : {2} Frame Count : {3}",
                           smi.msgType, (int)smi.msgID, smi.GetHashCode(), Time.frameCount);
                        continue;
                    }
                }
                Logger.LogError("Socket was disposed.");
            }
            else
            {
                yield return StartCoroutine(FunWaitForSeconds(WaitSendQueueTime,
                    () => { return queueSendMsg.Count > 0; }));
            }
            //直到socket消息被处理
        }
    }

    IEnumerator FunWaitForSeconds(float seconds, Func<bool> terminalCondition)
    {
        float now = Time.realtimeSinceStartup;
        while (true)
        {
            yield return null;
            if (Time.realtimeSinceStartup - now > seconds || terminalCondition())
            {
                break;
            }
        }
    }

    IEnumerator WaitForHeartBeatWithRetry(Func<bool> terminalCondition, bool notify)
    {
        int i = 0;
        while (i < MaxSendHeartBitNum)
        {
            ReqHeartBeat data = new ReqHeartBeat();
            data.tick = i;
            if (SendPackage(data, CmdRootType.CMD_ROOT_MAINSYSTEM, CmdMainType.ROOTFRIEND_SC_RET_CODE, HeartBeatCDTime) == false)
            {
                Logger.Log("Failure to send heart beat, Count : {0}", i);
                isHeartBeatResponsed = true;
                break;
            }
            else
            {
                isHeartBeatResponsed = false;
            }

            yield return FunWaitForSeconds(HeartBeatSendTimeOut, () => { return isHeartBeatResponsed; });
            //需要重发
            if (isHeartBeatResponsed == true)
            {
                yield break;
            }
            else
            {
                DisposeConnect();
                ++i;
            }
        }
    }
    /// <summary>
    /// 连接服务器
    /// </summary>
    public void Connect(string ip, int port, Action<bool> onConnect)
    {

        try
        {
            UnityEngine.Debug.LogError(string.Format("IP:{0},Port:{1}", ip, port));
            ClientSocket = new AsyncUnitySocketClient(ip, true);
            ClientSocket.SocketErrorOccured += (object sender, SocketErrorEventArgs eventArgs) =>
            {
                string message;
                if (NetErrorCode.ErrorStrTab.TryGetValue(eventArgs.SocketError, out message) == false)
                {
                    message = "undefined error.";
                }
                Logger.LogWarning(message);
            };
            ClientSocket.OnSendCompleted += OnSendCompleted;
            System.Net.IPAddress parseResult;
            if (System.Net.IPAddress.TryParse(ip, out parseResult) == true)
            {
                ClientSocket.Connect(parseResult, port, onConnect);
                UnityEngine.Debug.LogError(string.Format("服务端地址为IP地址=>IP:{0},Port:{1}", parseResult, port));
            }
            else
            {
                IPHostEntry entry = System.Net.Dns.GetHostEntry(ip);
                ClientSocket.Connect(entry.AddressList[0], port, onConnect);
                UnityEngine.Debug.LogError(string.Format("服务端地址为域名=>IP:{0},Port:{1}", entry.AddressList[0], port));
            }
            ClientSocket.Net_state = NET_STATE.NET_CONNECT;
        }
        catch (Exception e)
        {
            onConnect(false);
            Logger.LogException(e);
        }
    }

    /// <summary>
    /// 断开连接
    /// </summary>
    public void DisposeConnect()
    {
        if (ClientSocket != null)
        {
            ClientSocket.Dispose();
            ClientSocket = null;
        }
    }

    public void OnDisconnect(ProtobufCommand comm)
    {
        if (CheckNetWork())
        {
            DisposeConnect();
            if (comm != null && comm.Object != null)
            {
                DisconnectNotify data = (DisconnectNotify)comm.Object;
                if (data.reason_code == 0)
                {
                    Logger.LogError("Disconnect ErrorCode : {0}", data.reason_code);
                    UITipManager.Instance().ShowPopupsById(37075);
                }
                else
                {
                    int prompt = Config.instance.GetColumn<int>(Config.Table.Prompt, data.reason_code, PID.Id, 0);
                    if (prompt <= 0)
                    {
                        Logger.LogError(string.Format("Disconnect ErrorCode : {0}, Can't find the prompt.", data.reason_code));
                        Main.instance.GameOver();
                        return;
                    }
                    PlayerPrefs.DeleteKey("bLineguest");
                    if (LineManage.instance.IsOpenLine)
                    {
                        PlayerPrefs.DeleteKey("ElfLoginData");
                        LineManage.instance.DeleteLogininfo_Login();
                    }
                    UITipManager.Instance().ShowTipByID(data.reason_code, delegate ()
                    {
                        Main.ReLogin();
                    });
                }
            }
            else
            {
                Main.instance.GameOver();
            }
        }
    }

    public void Reconnect()
    {
        DisposeConnect();
        if (onReconnect != null)
        {
            onReconnect();
        }
    }

    void OnSendCompleted(SocketAsyncEventArgs e)
    {

    }

    /// <summary>
    /// 注册消息处理事件
    /// </summary>
    public void RegistMessageEventHandle(ushort msgType, ushort msgID, MsgHandle handle)
    {
        PackageHandler.AddHandle((CmdRootType)msgType, (CmdMainType)msgID, handle);
    }

    /// <summary>
    /// 移除注册事件
    /// </summary>
    public void RemoveMessageEventHandle(CmdRootType usProModuleID, CmdMainType usProComID)
    {
        PackageHandler.RemoveHandle(usProModuleID, usProComID);
    }
    /// <summary>
    /// 发送消息
    /// </summary>
    public void SendMessage<T>(T message, ushort msgType, ushort msgID,
        MsgHandle handler = null, CmdMainType retMsgID = (CmdMainType)0, bool requestRet = true, bool isReSend = false)
    {
        SendMessageWithCD(message, (CmdRootType)msgType, (CmdMainType)msgID, 0f, handler, retMsgID, requestRet, isReSend);
    }

    /// <summary>
    /// 发送消息
    /// </summary>
    public void SendMessage(ushort msgType, ushort msgID, MsgHandle handler = null, CmdMainType retMsgID = (CmdMainType)0, bool requestRet = true, bool isReSend = false)
    {
        SendMessageWithCD((CmdRootType)msgType, (CmdMainType)msgID, 1f, handler, retMsgID, requestRet, isReSend);
    }

    public void SendMessageNoCd(ushort msgType, ushort msgID,
                           MsgHandle handler = null, CmdMainType retMsgID = (CmdMainType)0, bool requestRet = true, bool isReSend = false)
    {
        SendMessageWithCD((CmdRootType)msgType, (CmdMainType)msgID, 0f, handler, retMsgID, requestRet, isReSend);
    }

    /// <summary>
    /// 带冷却时间的发送消息
    /// </summary>
    public bool SendMessageWithCD(CmdRootType msgType, CmdMainType msgID, float cdTime, MsgHandle handler = null, CmdMainType retMsgID = (CmdMainType)0, bool requestRet = true, bool isReSend = false)
    {
        Logger.Log("<color=yellow>SendMessageWithCD:{0}---{1}. Print Time : {2}</color>", msgType, (int)msgID, DateTime.Now);

        if (handler != null)
        {
            if (retMsgID == 0)
            {
                retMsgID = msgID;
            }
            RegistMessageEventHandle((ushort)msgType, (ushort)retMsgID, handler);
        }
        return SendPackageQueue(null, msgType, msgID, retMsgID, cdTime, requestRet, isReSend);
    }

    /// <summary>
    /// 带冷却时间的发送消息
    /// </summary>
    public bool SendMessageWithCD<T>(T message, CmdRootType msgType, CmdMainType msgID, float cdTime = 0f, MsgHandle handler = null, CmdMainType retMsgID = (CmdMainType)0, bool requestRet = true, bool isReSend = false)
    {
        Logger.Log("<color=yellow>SendMessageWithCD:{0}---{1}. Print Time : {2}</color>", msgType, (int)msgID, DateTime.Now);

        if (handler != null)
        {
            if (retMsgID == 0)
            {
                retMsgID = msgID;
            }
            RegistMessageEventHandle((ushort)msgType, (ushort)retMsgID, handler);
        }
        return SendPackageQueue(message, msgType, msgID, retMsgID, cdTime, requestRet, isReSend);
    }

    /// <summary>
    /// 发送具体消息类型的包
    /// </summary>
    public bool SendPackage<T>(T msg, CmdRootType msgType, CmdMainType msgID, float cdTime = 0)
    {
        try
        {
            if (msgType <= 0 || msgID <= 0)
            {
                Logger.Log(string.Format("wrong message : CmdRootType : {0} - CmdMainType: {1}", msgType.ToString(), (int)msgID));
                return false;
            }

            if (ClientSocket == null)
            {
                Logger.LogError(string.Format("Network is disconnect. while sending message : CmdRootType : {0} - {1}", msgType, (int)msgID));
                return false;
            }
            if (cdTime > 0)
            {
                cdTime += 0.5f;
            }
            else
            {
                cdTime = 0;
            }
            if (IsMsgInCDTime(msgType, msgID, cdTime))
            {
                Logger.LogWarning(string.Format("The message sending is in CD Time : CmdRootType : {0} - CmdMainType: {1}", msgType.ToString(), (int)msgID));
                return false;
            }

            ClientSocket.SendObject(msg, (ushort)msgType, (ushort)msgID);
            return true;
        }
        catch (Exception e)
        {
            Logger.LogException(e);
            return false;
        }
    }

    /// <summary>
    /// 发送具体消息类型的包
    /// </summary>
    public bool SendPackage(CmdRootType msgType, CmdMainType msgID, float cdTime = 0)
    {
        try
        {
            if (msgType <= 0 || msgID <= 0)
            {
                Logger.Log(string.Format("wrong message : CmdRootType : {0} - CmdMainType: {1}", msgType.ToString(), (int)msgID));
                return false;
            }

            if (ClientSocket == null)
            {
                Logger.LogError(string.Format("Network is disconnect. while sending message : CmdRootType : {0} - {1}", msgType, (int)msgID));
                return false;
            }
            if (cdTime > 0)
            {
                cdTime += 0.5f;
            }
            else
            {
                cdTime = 0;
            }
            if (IsMsgInCDTime(msgType, msgID, cdTime))
            {
                Logger.LogWarning(string.Format("The message sending is in CD Time : CmdRootType : {0} - CmdMainType: {1}", msgType.ToString(), (int)msgID));
                return false;
            }
            ClientSocket.SendObject((ushort)msgType, (ushort)msgID);
            return true;
        }
        catch (Exception e)
        {
            Logger.LogException(e);
            return false;
        }
    }

    /// <summary>
    /// 模拟消息队列，应用于发送bag，task等消息
    /// </summary>
    public bool SendPackageQueue(object sendContent, CmdRootType msgType, CmdMainType msgID, CmdMainType retMsgType = (CmdMainType)0, float cdTime = 0, bool requestRet = false, bool isReSend = false)
    {
        try
        {
            if (msgType <= 0 || msgID <= 0)
            {
                Logger.Log(string.Format("wrong message : CmdRootType : {0} - CmdMainType: {1}", msgType.ToString(), (int)msgID));
                return false;
            }

            if (ClientSocket == null)
            {
                Logger.LogError(string.Format("Network is disconnect. while sending message : CmdRootType : {0} - {1}", msgType, (int)msgID));
                return false;
            }

            if (cdTime > 0)
            {
                cdTime += 0.5f;
            }
            else
            {
                cdTime = 0;
            }
            if (IsMsgInCDTime(msgType, msgID, cdTime))
            {
                Logger.LogWarning(string.Format("The message sending is in CD Time : CmdRootType : {0} - CmdMainType: {1}", msgType.ToString(), (int)msgID));
                return false;
            }

            SendMsgInfo smi = new SendMsgInfo();
            smi.msgType = msgType;
            smi.msgID = msgID;
            smi.msgContent = sendContent;

            smi.msgRetID = (retMsgType != 0) ? retMsgType : msgID;
            smi.isNeedResponse = requestRet;
            smi.isReSend = isReSend;
            queueSendMsg.Enqueue(smi);
            Logger.Log("<color=yellow>queueSendMsg Count : {0}, InstanceID : {1}</color> Frame Count : {2}", queueSendMsg.Count, smi.GetHashCode(), Time.frameCount);
            return true;
        }
        catch (Exception e)
        {
            Logger.LogException(e);
            return false;
        }
    }

    public static void OnEnterGame()
    {
        if (onEnterGame != null)
        {
            onEnterGame();
        }
    }
#endif
}

/// <summary>
/// 消息处理句柄
/// </summary>
public class PackageHandler
{
    CmdRootType msgType;
    CmdMainType msgID;
    MsgHandle cb = null;

    public PackageHandler(CmdRootType MsgType, CmdMainType MsgID, MsgHandle Callback)
    {
        msgType = MsgType;
        msgID = MsgID;
        cb = Callback;
    }

    static Dictionary<int, PackageHandler> handles = new Dictionary<int, PackageHandler>();

    public static void AddHandle(CmdRootType msgType, CmdMainType msgID, MsgHandle handle)
    {
        if (msgType <= 0 || msgID <= 0)
        {
            return;
        }
        int msgKey = NetworkManager.GetPackageKey(msgType, msgID);
        PackageHandler t;
        if (handles.TryGetValue(msgKey, out t) == true)
        {
            t.cb = handle;
        }
        else
        {
            handles[msgKey] = new PackageHandler(msgType, msgID, handle);
        }
    }

    public static void Clear()
    {
        handles.Clear();
    }

    public static void RemoveHandle(CmdRootType msgType, CmdMainType msgID)
    {
        int msgKey = NetworkManager.GetPackageKey(msgType, msgID);
        handles.Remove(msgKey);
    }

    public static void Do(CmdRootType msgType, CmdMainType msgID, ProtobufCommand data)
    {
        int msgKey = NetworkManager.GetPackageKey(msgType, msgID);
        PackageHandler t;
        if (handles.TryGetValue(msgKey, out t) == true)
        {
            if (t.cb != null)
            {
                t.cb(data);
            }
        }
        else
        {
            Logger.LogError("{0}", msgKey);
            Logger.LogError("msg:{0} - {1} has no hander!", msgType, msgID);
        }
    }
}
