/*
 * Runs the game's single client connection: it opens the socket, sends requests, delivers received
 * protobuf messages to per-command callbacks and watches heartbeat replies to detect a dead link.
 * SendMessage and SendMessageWithCD validate a request, throttle it by key through IsMsgInCDTime
 * and queue it; the DoSendMsg coroutine sends one queued entry per pass and can hold the queue
 * until the matching reply arrives. FixedUpdate reads up to 10 received messages per step, handles
 * heartbeat replies itself, and passes everything else to ProcessWaitPackage and then
 * PackageHandlerA.Do. Init must run first so the send coroutine, decoders and built-in handlers
 * exist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Sellelio.Unity.Net.Client;
using UnityEngine;

public class NetworkManagerA : MonoSingleton<NetworkManagerA>
{
    private const int DelaySendInterval = 1;

    private AsyncUnitySocketClient clientSocket;
    public const bool CheckSendMessage = true;

    private const float HeartBeatCDRetryInterval = 5.5f;

    private const float HeartBeatCDTime = 4f;

    private const int HeartBeatRetryTime = 3;

    private const float HeartBeatSendTimeOut = 10f;

    /// <summary>
    /// Requests waiting for DoSendMsg, first in first out. An entry leaves the queue only after it
    /// was sent while the socket still reported connected, or when a lost connection clears the
    /// whole queue.
    /// </summary>
    private readonly Queue<SendMsgInfo> queueSendMsg = new Queue<SendMsgInfo>();

    private const int MaxSendHeartBitNum = 3;

    private const float SendTimeOut = 3f;

    private const float WaitSendQueueTime = 60f;

    /// <summary>
    /// Last send time for each GetPackageKey value, read by IsMsgInCDTime to refuse repeats that
    /// come too soon. Entries are added on first use and never removed here; the capacity of 500
    /// only presizes the table.
    /// </summary>
    private Dictionary<int, MsgCDInfo> dictMsgToCDTime = new Dictionary<int, MsgCDInfo>(500);

    private int curHeartBitIndex;

    /// <summary>
    /// Set by the heartbeat handler registered in Init and polled by WaitForHeartBeatWithRetry. A
    /// failed heartbeat send also sets it true before that loop stops.
    /// </summary>
    private bool isHeartBeatResponsed;

    private bool isSendPakcageTimeOut;

    /// <summary>
    /// Time.time of the last heartbeat FixedUpdate sent; a new one goes out once more than 3
    /// seconds have passed since this value.
    /// </summary>
    private float LastSendTimer;

    /// <summary>
    /// Root type and command id of the message FixedUpdate is handling, overwritten for every
    /// dequeued message.
    /// </summary>
    private cmd.CmdRootType msgType = cmd.CmdRootType.CMD_ROOT_ACTIVE;

    private ushort msgID;

    private ServerType _serverType;

    private NetWorkState _netState;

    private bool _isCheckHeart;

    /// <summary>
    /// Time.time of the last heartbeat reply, or of the first heartbeat sent if no reply has come
    /// yet; 0 means no heartbeat was sent. FixedUpdate measures silence from this value.
    /// </summary>
    private float _LastTimer;

    /// <summary>
    /// The queued request DoSendMsg is waiting on. ProcessWaitPackage sets its isResponsed when a
    /// message with the same root type and msgRetID arrives.
    /// </summary>
    private SendMsgInfo waitForReturnMsg = new SendMsgInfo();

    public static Func<bool> acceptHeartBeat;

    /// <summary>
    /// Called with false from OnDestroy.
    /// </summary>
    public static Action<bool> onHeatBeat;

    /// <summary>
    /// Raised by Reconnect after the old socket is disposed; Reconnect opens no socket itself.
    /// </summary>
    public static Action onReconnect;

    public AsyncUnitySocketClient ClientSocket
    {
        get
        {
            return clientSocket;
        }
        set
        {
            clientSocket = value;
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

    public static Action onEnterGame;

    /// <summary>
    /// Same test as CheckNetWork: a socket exists and reports itself connected.
    /// </summary>
    public bool Connected
    {
        get
        {
            return ClientSocket != null && ClientSocket.isConnected;
        }
    }

    /// <summary>
    /// Throttle record for one message key. Because it is a struct, it is copied out of the
    /// dictionary, so IsMsgInCDTime and UpdateMsgSendTime write the changed copy back.
    /// </summary>
    private struct MsgCDInfo
    {
        public float cdTime;

        public float sendTime;
    }

    /// <summary>
    /// One queued request: the payload and header ids to send, msgRetID naming the reply that ends
    /// the wait, and flags for waiting on that reply and for resending once after a timeout.
    /// </summary>
    private class SendMsgInfo
    {
        public bool isNeedResponse;

        public bool isReSend;

        public bool isResponsed;

        public object msgContent;

        public cmd.CmdMainType msgID;

        public cmd.CmdMainType msgRetID;

        public cmd.CmdRootType msgType;
    }

    /// <summary>
    /// Puts the root type in the high 16 bits and the command in the low 16 bits. For example, root
    /// 23 with command 16 gives 23 &lt;&lt; 16 | 16 = 1507344. Keys stay distinct while the command
    /// fits in 16 bits. The throttle table is keyed by this value.
    /// </summary>
    public static int GetPackageKey(cmd.CmdRootType msgType, cmd.CmdMainType msgID)
    {
        return (int)msgType << 16 | (int)msgID;
    }

    public bool CheckNetWork()
    {
        return ClientSocket != null && clientSocket.isConnected;
    }

    /// <summary>
    /// Empties the whole PackageHandlerA table, including the disconnect and heartbeat handlers
    /// that Init registered.
    /// </summary>
    public void UnInit()
    {
        PackageHandlerA.Clear();
    }

    protected override void Init()
    {
        // Raises the .NET per-host limit for concurrent HTTP connections.
        ServicePointManager.DefaultConnectionLimit = 50;
        // Stopping by name first keeps a repeated Init from running two send loops over the same
        // queue.
        StopCoroutine("DoSendMsg");
        StartCoroutine("DoSendMsg");
        InitDispatchData();
        // Module 25, command 1 from the server runs OnDisconnect and then disposes. The second
        // dispose does nothing if OnDisconnect already dropped the socket.
        RegistMessageEventHandle(25, 1, delegate(ProtobufCommand comm)
        {
            OnDisconnect(comm);
            Logger.LogWarning("On Server disconnect");
            DisposeConnect();
        });
        // Module 23, command 16 marks the heartbeat answered for WaitForHeartBeatWithRetry; a null
        // command is ignored.
        RegistMessageEventHandle(23, 16, delegate(ProtobufCommand comm)
        {
            if (comm != null)
            {
                isHeartBeatResponsed = true;
            }
        });
        // The platform id is copied into ServerManager only when the platform plugin is enabled.
        if (!PlatformPlugin.IsEnable)
        {
            return;
        }
        MonoSingleton<ServerManager>.instance.platformid = PlatformPlugin.Instance.platformID.ToString();
    }

    /// <summary>
    /// Registers one decoder per root module id with the shared GoogleProtobufNetPackageHandlerA;
    /// ids 37 and 39 each get their own CProtoBufferDecode_ShiBing instance.
    /// </summary>
    private void InitDispatchData()
    {
        GoogleProtobufNetPackageHandlerA instance = GoogleProtobufNetPackageHandlerA.GetInstance();
        instance.Add(30, new CProtoBufferDecode_Activity());
        instance.Add(24, new CProtoBufferDecode_CD());
        instance.Add(4, new CProtoBufferDecode_Chat());
        instance.Add(38, new CProtoBufferDecode_Cook());
        instance.Add(25, new CProtoBufferDecode_Disconnect());
        instance.Add(40, new CProtoBufferDecode_Equipsys());
        instance.Add(19, new CprotoBufferDecode_Level());
        instance.Add(35, new CProtoBufferDecode_Hero());
        instance.Add(41, new CProtoBufferDecode_WorldBoss());
        instance.Add(3, new CProtoBufferDecode_League());
        instance.Add(1, new CProtoBufferDecode_Login());
        instance.Add(22, new CProtoBufferDecode_Mail());
        instance.Add(23, new CProtoBufferDecode_MainSystem());
        instance.Add(32, new CProtoBufferBuild());
        instance.Add(36, new CProtoBufferDecode_Bag());
        instance.Add(14, new CProtoBufferDecode_Top());
        instance.Add(28, new CProtoBufferDecode_PVP());
        instance.Add(11, new CProtoBufferDecode_Faction());
        instance.Add(26, new CProtoBufferDecode_Shop());
        instance.Add(37, new CProtoBufferDecode_ShiBing());
        instance.Add(2, new CProtoBufferDecode_Tips());
        instance.Add(39, new CProtoBufferDecode_ShiBing());
        instance.Add(33, new CProtoBufferMouster());
        instance.Add(9, new CProtoBufferDecode_Friend());
        instance.Add(20, new CProtoBufferDecode_Task());
        instance.Add(42, new CProtoBufferDecode_Cross());
    }

    /// <summary>
    /// Closes the socket when the application quits.
    /// </summary>
    private void OnApplicationQuit()
    {
        DisposeConnect();
    }

    /// <summary>
    /// Tells heartbeat listeners the link is gone, stops DoSendMsg and any wait coroutines, then
    /// closes the socket.
    /// </summary>
    private void OnDestroy()
    {
        if (onHeatBeat != null)
        {
            onHeatBeat(false);
        }
        Logger.LogWarning("On Destroy disconnect");
        StopAllCoroutines();
        DisposeConnect();
    }

    private void FixedUpdate()
    {
        if (IsCheckHeart)
        {
            // Heartbeats go out from here roughly every 3 seconds while IsCheckHeart is set;
            // SendHeartMsg applies its own throttle on top.
            if (Time.time - LastSendTimer > 3f)
            {
                SendHeartMsg();
                LastSendTimer = Time.time;
            }
            // Example: the last reply came at t=100. At t=109.1 the silence exceeds 9 s, so the
            // state drops to CONNECTING and the wait panel opens. If no reply arrives, at t=116.1
            // the silence exceeds 16 s, the state becomes UNCONNECTED and a tip offers relogin. A
            // reply in between restores CONNECTED.
            if (LastTimer > 0f && Time.time - LastTimer > 9f && nNetState == NetWorkState.CONNECTED)
            {
                nNetState = NetWorkState.CONNECTING;
                UIManager.Instance().OpenWindow(WinID.WaitPanel, null, new object[] { 40072 });
            }
            if (Time.time - LastTimer > 16f && nNetState == NetWorkState.CONNECTING)
            {
                nNetState = NetWorkState.UNCONNECTED;
                UITipManager.Instance().ShowTipByID(40071, delegate
                {
                    Main.instance.IsDisconnectionLogin = true;
                    Main.ReLogin();
                });
            }
        }
        // Nothing to deliver without a socket or without received messages.
        if (ClientSocket == null || ClientSocket.Message.Count == 0)
        {
            return;
        }
        // At most 10 messages per physics step, so a burst is spread over several steps. The queue
        // is checked again after each message because a callback can dispose the socket, leaving
        // ClientSocket null.
        for (int i = 0; i < 10; i++)
        {
            ProtobufCommand protobufCommand = (ProtobufCommand)ClientSocket.Message.Dequeue();
            MessageHead messageHead = protobufCommand.MessageHead;
            msgType = (cmd.CmdRootType)messageHead.ModuleID;
            msgID = messageHead.CommandId;
            // Heartbeat replies are consumed here. They restore CONNECTED, fire JL_ShowWait only
            // when recovering from another state, and reset the silence timer. They never reach
            // ProcessWaitPackage or PackageHandlerA.
            if (msgType == cmd.CmdRootType.CMD_ROOT_MAINSYSTEM && msgID == 16)
            {
                if (nNetState != NetWorkState.CONNECTED)
                {
                    nNetState = NetWorkState.CONNECTED;
                    CSystemEventManager.Trigger(ESystemEventType.JL_ShowWait);
                }
                LastTimer = Time.time;
                if (ClientSocket == null || ClientSocket.Message.Count == 0)
                {
                    break;
                }
                continue;
            }
            // Marks the pending request answered first, then runs the callback registered for this
            // module and command.
            ProcessWaitPackage((cmd.CmdRootType)messageHead.ModuleID, (cmd.CmdMainType)messageHead.CommandId);
            PackageHandlerA.Do((cmd.CmdRootType)messageHead.ModuleID, (cmd.CmdMainType)messageHead.CommandId, protobufCommand);
            if (ClientSocket == null || ClientSocket.Message.Count == 0)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Returns true when the key was last sent less than cdTime seconds ago. Otherwise it records
    /// now as the send time and returns false. A key seen for the first time is stored and allowed.
    /// The cdTime passed in is what gets compared, not the stored one. Example: a 1.5 s window sent
    /// at t=10 is refused at t=11 (1.5 &gt; 1) and allowed at t=11.6. A cdTime of 0 never refuses.
    /// </summary>
    private bool IsMsgInCDTime(cmd.CmdRootType msgType, cmd.CmdMainType msgID, float cdTime)
    {
        int packageKey = GetPackageKey(msgType, msgID);
        MsgCDInfo value;
        if (!dictMsgToCDTime.TryGetValue(packageKey, out value))
        {
            dictMsgToCDTime[packageKey] = new MsgCDInfo
            {
                cdTime = cdTime,
                sendTime = Time.time
            };
            return false;
        }
        if (cdTime <= Time.time - value.sendTime)
        {
            value.sendTime = Time.time;
            dictMsgToCDTime[packageKey] = value;
            return false;
        }
        return true;
    }

    /// <summary>
    /// Restarts the throttle window when a queued message actually goes out. The dictionary indexer
    /// throws for an unknown key; every queued message passed IsMsgInCDTime in SendPackageQueue
    /// first, and that call creates the entry.
    /// </summary>
    private void UpdateMsgSendTime(cmd.CmdRootType msgType, cmd.CmdMainType msgID)
    {
        int packageKey = GetPackageKey(msgType, msgID);
        MsgCDInfo value = dictMsgToCDTime[packageKey];
        value.sendTime = Time.time;
        dictMsgToCDTime[packageKey] = value;
    }

    /// <summary>
    /// Logs every received message. It marks waitForReturnMsg answered only when both root type and
    /// reply id match.
    /// </summary>
    public void ProcessWaitPackage(cmd.CmdRootType msgType, cmd.CmdMainType msgID)
    {
        Logger.Log("<color=magenta>Receive Msg:{0}---{1}. Print Time : {2}.</color> Frame Count : {3}", msgType, (int)msgID, DateTime.Now, Time.frameCount);
        if (waitForReturnMsg.msgType == msgType && waitForReturnMsg.msgRetID == msgID)
        {
            waitForReturnMsg.isResponsed = true;
        }
    }

    /// <summary>
    /// Sends a heartbeat at once, bypassing the queue, with a 2 s throttle that SendPackage pads to
    /// 2.5 s. Starting LastTimer on the first send lets FixedUpdate time out a server that never
    /// answers.
    /// </summary>
    public void SendHeartMsg()
    {
        HeroEraProto.ReqHeartBeat data = new HeroEraProto.ReqHeartBeat();
        SendPackage(data, cmd.CmdRootType.CMD_ROOT_MAINSYSTEM, cmd.CmdMainType.ROOTFRIEND_SC_RET_CODE, 2f);
        if (LastTimer == 0f)
        {
            LastTimer = Time.time;
        }
    }

    private IEnumerator DoSendMsg()
    {
        while (true)
        {
            // Each pass begins by waiting for the end of one frame, so at most one queued entry
            // starts per frame.
            for (int j = 0; j < 1; j++)
            {
                yield return new WaitForEndOfFrame();
            }
            if (queueSendMsg.Count > 0)
            {
                // Lost connection: prompt for relogin, stop heartbeat checks and drop every
                // pending request. This pass then falls through to the "Socket was disposed" log.
                if (ClientSocket == null || !ClientSocket.isConnected)
                {
                    UITipManager.Instance().ShowTipByID(40071, delegate
                    {
                        Main.instance.IsDisconnectionLogin = true;
                        Main.ReLogin();
                    });
                    IsCheckHeart = false;
                    queueSendMsg.Clear();
                }
                if (ClientSocket != null && queueSendMsg.Count > 0)
                {
                    // The entry is only peeked. It is dequeued only if the socket still reports
                    // connected after SendObject. Otherwise it stays at the head, and the next
                    // pass, finding no connection, clears the queue.
                    SendMsgInfo smi = queueSendMsg.Peek();
                    Logger.Log("<color=green>Send Queue Msg:{0}---{1}. Print Time : {2} Frame Count : {3}</color>", smi.msgType, (int)smi.msgID, DateTime.Now, Time.frameCount);
                    ClientSocket.SendObject(smi.msgContent, (ushort)smi.msgType, (ushort)smi.msgID);
                    UpdateMsgSendTime(smi.msgType, smi.msgID);
                    if (CheckNetWork())
                    {
                        Logger.Log("Connection is available.");
                        queueSendMsg.Dequeue();
                        if (smi.isNeedResponse)
                        {
                            waitForReturnMsg = smi;
                            waitForReturnMsg.isResponsed = false;
                            // Holds the whole queue for up to 3 real seconds until
                            // ProcessWaitPackage marks the reply. Requests that need a reply
                            // therefore go out strictly one after another.
                            yield return StartCoroutine(FunWaitForSeconds(3f, () => waitForReturnMsg.isResponsed));
                            if (!waitForReturnMsg.isResponsed)
                            {
                                // On timeout, a resendable request is sent one extra time without
                                // a second wait. Either way the loop moves on to the next entry.
                                if (waitForReturnMsg.isReSend)
                                {
                                    ClientSocket.SendObject(waitForReturnMsg.msgContent, (ushort)waitForReturnMsg.msgType, (ushort)waitForReturnMsg.msgID);
                                    UpdateMsgSendTime(waitForReturnMsg.msgType, waitForReturnMsg.msgID);
                                }
                                Logger.LogError("No response Msg:{0}---{1}. InstanceID : {2} Frame Count : {3}", smi.msgType, (int)smi.msgID, smi.GetHashCode(), Time.frameCount);
                            }
                        }
                        continue;
                    }
                }
                Logger.LogError("Socket was disposed.");
            }
            else
            {
                // Idle: re-checks every frame until something is queued, for at most 60 real
                // seconds, then loops again.
                yield return StartCoroutine(FunWaitForSeconds(60f, () => queueSendMsg.Count > 0));
            }
        }
    }

    /// <summary>
    /// Yields at least one frame, then ends once more than the given seconds of real time have
    /// passed or terminalCondition returns true. realtimeSinceStartup keeps the timeout independent
    /// of Time.timeScale.
    /// </summary>
    private IEnumerator FunWaitForSeconds(float seconds, Func<bool> terminalCondition)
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

    /// <summary>
    /// Up to three heartbeat attempts tagged tick 0, 1 and 2. Each is throttled at 4 s, padded to
    /// 4.5, and waits up to 10 real seconds for the handler registered in Init. A timeout disposes
    /// the socket, so the next attempt's SendPackage finds no socket, returns false and ends the
    /// loop.
    /// </summary>
    private IEnumerator WaitForHeartBeatWithRetry(Func<bool> terminalCondition, bool notify)
    {
        for (int i = 0; i < 3; i++)
        {
            HeroEraProto.ReqHeartBeat data = new HeroEraProto.ReqHeartBeat();
            data.tick = i;
            if (!SendPackage(data, cmd.CmdRootType.CMD_ROOT_MAINSYSTEM, cmd.CmdMainType.ROOTFRIEND_SC_RET_CODE, 4f))
            {
                Logger.Log("Failure to send heart beat, Count : {0}", i);
                isHeartBeatResponsed = true;
                break;
            }
            isHeartBeatResponsed = false;
            yield return FunWaitForSeconds(10f, () => isHeartBeatResponsed);
            if (isHeartBeatResponsed)
            {
                break;
            }
            DisposeConnect();
        }
    }

    public void Connect(string ip, int port, Action<bool> onConnect)
    {
        try
        {
            Debug.LogError(string.Format("IP:{0},Port:{1}", ip, port));
            ClientSocket = new AsyncUnitySocketClient(ip, false);
            // Socket errors are only logged, with text from NetErrorCode.ErrorStrTab or a generic
            // message when the code is absent.
            clientSocket.SocketErrorOccured += delegate(object sender, SocketErrorEventArgs eventArgs)
            {
                string value;
                if (!NetErrorCode.ErrorStrTab.TryGetValue(eventArgs.SocketError, out value))
                {
                    value = "undefined error.";
                }
                Logger.LogWarning(value);
            };
            clientSocket.OnSendCompleted += OnSendCompleted;
            IPAddress address;
            // A literal address connects directly. A host name is resolved synchronously with
            // Dns.GetHostEntry, and the first returned address is used.
            if (IPAddress.TryParse(ip, out address))
            {
                ClientSocket.Connect(address, port, onConnect);
                Debug.LogError(string.Format("服务端地址为IP地址=>IP:{0},Port:{1}", address, port));
            }
            else
            {
                IPHostEntry hostEntry = Dns.GetHostEntry(ip);
                ClientSocket.Connect(hostEntry.AddressList[0], port, onConnect);
                Debug.LogError(string.Format("服务端地址为域名=>IP:{0},Port:{1}", hostEntry.AddressList[0], port));
            }
            clientSocket.Net_state = NET_STATE.NET_CONNECT;
        }
        catch (Exception e)
        {
            onConnect(false);
            Logger.LogException(e);
        }
    }

    /// <summary>
    /// Does nothing when no socket exists. Nulling the reference makes Connected, CheckNetWork and
    /// every send method treat the link as down.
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
        // Only acts while connected, so a call after the socket was dropped returns at once.
        if (!CheckNetWork())
        {
            return;
        }
        DisposeConnect();
        if (comm != null && comm.Object != null)
        {
            HeroEraProto.DisconnectNotify disconnectNotify = (HeroEraProto.DisconnectNotify)comm.Object;
            // Reason code 0 shows popup 37075 and returns without ending the game.
            if (disconnectNotify.reason_code == 0)
            {
                Logger.LogError("Disconnect ErrorCode : {0}", disconnectNotify.reason_code);
                UITipManager.Instance().ShowPopupsById(37075);
                return;
            }
            // A non-zero reason is looked up in the Prompt table. With no positive entry the game
            // ends at once; otherwise the tip for that code is shown with GameOver as its
            // callback.
            int column = Config.instance.GetColumn<int>(Config.Table.Prompt, disconnectNotify.reason_code, PID.Id, 0);
            if (column <= 0)
            {
                Logger.LogError(string.Format("Disconnect ErrorCode : {0}, Can't find the prompt.", disconnectNotify.reason_code));
                Main.instance.GameOver();
            }
            else
            {
                UITipManager.Instance().ShowTipByID(disconnectNotify.reason_code, Main.instance.GameOver);
            }
        }
        else
        {
            // Without a decoded notice the game ends directly.
            Main.instance.GameOver();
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

    private void OnSendCompleted(SocketAsyncEventArgs e)
    {
    }

    /// <summary>
    /// One callback per module and command: registering the same pair again replaces the earlier
    /// callback.
    /// </summary>
    public void RegistMessageEventHandle(ushort msgType, ushort msgID, MsgHandle handle)
    {
        PackageHandlerA.AddHandle((cmd.CmdRootType)msgType, (cmd.CmdMainType)msgID, handle);
    }

    public void RemoveMessageEventHandle(cmd.CmdRootType usProModuleID, cmd.CmdMainType usProComID)
    {
        PackageHandlerA.RemoveHandle(usProModuleID, usProComID);
    }

    /// <summary>
    /// Queues a payload with no throttle, so IsMsgInCDTime never refuses it; the bool result is
    /// dropped.
    /// </summary>
    public void SendMessage<T>(T message, ushort msgType, ushort msgID, MsgHandle handler = null, cmd.CmdMainType retMsgID = (cmd.CmdMainType)0, bool requestRet = true, bool isReSend = false)
    {
        SendMessageWithCD(message, (cmd.CmdRootType)msgType, (cmd.CmdMainType)msgID, 0f, handler, retMsgID, requestRet, isReSend);
    }

    /// <summary>
    /// Queues a header-only request throttled at 1 s, which SendPackageQueue pads to 1.5 s.
    /// </summary>
    public void SendMessage(ushort msgType, ushort msgID, MsgHandle handler = null, cmd.CmdMainType retMsgID = (cmd.CmdMainType)0, bool requestRet = true, bool isReSend = false)
    {
        SendMessageWithCD((cmd.CmdRootType)msgType, (cmd.CmdMainType)msgID, 1f, handler, retMsgID, requestRet, isReSend);
    }

    /// <summary>
    /// Header-only request with no throttle.
    /// </summary>
    public void SendMessageNoCd(ushort msgType, ushort msgID, MsgHandle handler = null, cmd.CmdMainType retMsgID = (cmd.CmdMainType)0, bool requestRet = true, bool isReSend = false)
    {
        SendMessageWithCD((cmd.CmdRootType)msgType, (cmd.CmdMainType)msgID, 0f, handler, retMsgID, requestRet, isReSend);
    }

    public bool SendMessageWithCD(cmd.CmdRootType msgType, cmd.CmdMainType msgID, float cdTime, MsgHandle handler = null, cmd.CmdMainType retMsgID = (cmd.CmdMainType)0, bool requestRet = true, bool isReSend = false)
    {
        Logger.Log("<color=yellow>SendMessageWithCD:{0}---{1}. Print Time : {2}</color>", msgType, (int)msgID, DateTime.Now);
        // A handler is registered for the reply key before queueing; retMsgID 0 means the reply
        // uses the request's own command id. The registration stays even if SendPackageQueue then
        // refuses the message.
        if (handler != null)
        {
            if (retMsgID == (cmd.CmdMainType)0)
            {
                retMsgID = msgID;
            }
            RegistMessageEventHandle((ushort)msgType, (ushort)retMsgID, handler);
        }
        return SendPackageQueue(null, msgType, msgID, retMsgID, cdTime, requestRet, isReSend);
    }

    /// <summary>
    /// Same as the header-only overload, except the payload goes into the queue entry.
    /// </summary>
    public bool SendMessageWithCD<T>(T message, cmd.CmdRootType msgType, cmd.CmdMainType msgID, float cdTime, MsgHandle handler = null, cmd.CmdMainType retMsgID = (cmd.CmdMainType)0, bool requestRet = true, bool isReSend = false)
    {
        Logger.Log("<color=yellow>SendMessageWithCD:{0}---{1}. Print Time : {2}</color>", msgType, (int)msgID, DateTime.Now);
        if (handler != null)
        {
            if (retMsgID == (cmd.CmdMainType)0)
            {
                retMsgID = msgID;
            }
            RegistMessageEventHandle((ushort)msgType, (ushort)retMsgID, handler);
        }
        return SendPackageQueue(message, msgType, msgID, retMsgID, cdTime, requestRet, isReSend);
    }

    /// <summary>
    /// Sends at once, bypassing the queue and the reply wait. Non-positive ids or a missing socket
    /// return false. A positive cdTime gains a 0.5 s margin, and a negative one becomes 0. A
    /// throttled repeat returns false, and exceptions are logged and reported as false.
    /// </summary>
    public bool SendPackage<T>(T msg, cmd.CmdRootType msgType, cmd.CmdMainType msgID, float cdTime = 0)
    {
        try
        {
            if (msgType <= (cmd.CmdRootType)0 || msgID <= (cmd.CmdMainType)0)
            {
                Logger.Log(string.Format("wrong message : CmdRootType : {0} - CmdMainType: {1}", msgType.ToString(), (int)msgID));
                return false;
            }
            if (ClientSocket == null)
            {
                Logger.LogError(string.Format("Network is disconnect. while sending message : CmdRootType : {0} - {1}", msgType, (int)msgID));
                return false;
            }
            if (cdTime > 0f)
            {
                cdTime += 0.5f;
            }
            else
            {
                cdTime = 0f;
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
    /// Header-only form of the immediate send, with the same checks and padding.
    /// </summary>
    public bool SendPackage(cmd.CmdRootType msgType, cmd.CmdMainType msgID, float cdTime = 0f)
    {
        try
        {
            if (msgType <= (cmd.CmdRootType)0 || msgID <= (cmd.CmdMainType)0)
            {
                Logger.Log(string.Format("wrong message : CmdRootType : {0} - CmdMainType: {1}", msgType.ToString(), (int)msgID));
                return false;
            }
            if (ClientSocket == null)
            {
                Logger.LogError(string.Format("Network is disconnect. while sending message : CmdRootType : {0} - {1}", msgType, (int)msgID));
                return false;
            }
            if (cdTime > 0f)
            {
                cdTime += 0.5f;
            }
            else
            {
                cdTime = 0f;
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

    public bool SendPackageQueue(object sendContent, cmd.CmdRootType msgType, cmd.CmdMainType msgID, cmd.CmdMainType retMsgType = (cmd.CmdMainType)0, float cdTime = 0f, bool requestRet = false, bool isReSend = false)
    {
        try
        {
            if (msgType <= (cmd.CmdRootType)0 || msgID <= (cmd.CmdMainType)0)
            {
                Logger.Log(string.Format("wrong message : CmdRootType : {0} - CmdMainType: {1}", msgType.ToString(), (int)msgID));
                return false;
            }
            if (ClientSocket == null)
            {
                Logger.LogError(string.Format("Network is disconnect. while sending message : CmdRootType : {0} - {1}", msgType, (int)msgID));
                return false;
            }
            if (cdTime > 0f)
            {
                cdTime += 0.5f;
            }
            else
            {
                cdTime = 0f;
            }
            // The throttle is checked and its clock started when the message is queued; DoSendMsg
            // restarts the clock when the message actually goes out.
            if (IsMsgInCDTime(msgType, msgID, cdTime))
            {
                Logger.LogWarning(string.Format("The message sending is in CD Time : CmdRootType : {0} - CmdMainType: {1}", msgType.ToString(), (int)msgID));
                return false;
            }
            SendMsgInfo sendMsgInfo = new SendMsgInfo
            {
                msgType = msgType,
                msgID = msgID,
                msgContent = sendContent,
                msgRetID = ((retMsgType != 0) ? retMsgType : msgID),
                isNeedResponse = requestRet,
                isReSend = isReSend
            };
            queueSendMsg.Enqueue(sendMsgInfo);
            Logger.Log("<color=yellow>queueSendMsg Count : {0}, InstanceID : {1}</color> Frame Count : {2}", queueSendMsg.Count, sendMsgInfo.GetHashCode(), Time.frameCount);
            // True means queued, not delivered or answered.
            return true;
        }
        catch (Exception e)
        {
            Logger.LogException(e);
            return false;
        }
    }

    /// <summary>
    /// Raises onEnterGame if anyone subscribed.
    /// </summary>
    public static void OnEnterGame()
    {
        if (onEnterGame != null)
        {
            onEnterGame();
        }
    }
}
