/*
 * Keeps one TCP connection to a server: the host is resolved and a socket opened at construction,
 * Connect waits up to three seconds for the asynchronous connect, and a receive loop then feeds
 * raw bytes to a package handler and queues the decoded commands for the game to take from
 * Message. Outgoing messages are protobuf-serialized into a frame with a fresh random XXTEA key,
 * CRC, flag and encrypted body, or are built by PacketBuilder when encryption is off. A socket
 * error during connect, receive or send raises SocketErrorOccured and calls Disconnect, which
 * closes the socket and disposes all three SocketAsyncEventArgs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using Object = System.Object;
using UnityEngine;
using ProtoBuf;

namespace Sellelio.Unity.Net.Client
{
    public class AsyncUnitySocketClient
    {
        private NET_STATE _net_state;
        /// <summary>
        /// Chooses, in both SendObject overloads, between the XXTEA-framed path and PacketBuilder;
        /// it can also be changed through bEncryption.
        /// </summary>
        public bool m_bEncryption = true;
        /// <summary>
        /// Gets each chunk read from the socket through Put and returns the commands it decodes;
        /// the string constructor uses the shared GoogleProtobufNetPackageHandler instance, the
        /// Type constructor creates its own.
        /// </summary>
        private NetPackageHandler packageManager;

        public event EventHandler ConnectionStateChanged;
        public event EventHandler<NewSocketMessageEventArgs> NewMessage;
        public event EventHandler<SocketErrorEventArgs> SocketErrorOccured;

        private Socket clientSocket;
        /// <summary>
        /// Invoked only after a send that completed with Success, on the thread that ran
        /// sendArg_Completed.
        /// </summary>
        public Action<SocketAsyncEventArgs> OnSendCompleted;
        /// <summary>
        /// One instance is reused for every send; SendMessage swaps in the new buffer each time.
        /// </summary>
        private SocketAsyncEventArgs sendArgs = new SocketAsyncEventArgs();

        /// <summary>
        ///     打包器，必须和服务端顺序一致
        /// </summary>
        PacketBuilder packetBuilder = new PacketBuilder();

        private SocketAsyncEventArgs receiveArgs = new SocketAsyncEventArgs();

        private SocketAsyncEventArgs connectArgs = new SocketAsyncEventArgs();

        /// <summary>
        /// Every receive reads into this same array; Disconnect sets it to null.
        /// </summary>
        private byte[] receiveBuffer = new byte[GlobalData.NET_BUFFER_RECEIVE_LEN];

        private ManualResetEvent waiteForConnectionSignal = new ManualResetEvent(false);

        /// <summary>
        /// Filled from the socket thread and read from the game thread, so both sides go through
        /// the synchronized wrapper that Message returns.
        /// </summary>
        private readonly Queue messageQueue = new Queue();

        /// <summary>
        /// The host name or address is resolved by Init; the encryption choice is stored on this
        /// instance and on the handler's static Encryption flag.
        /// </summary>
        public AsyncUnitySocketClient(string ip, bool encryption = true)
        {
            m_bEncryption = encryption;
            packageManager = GoogleProtobufNetPackageHandler.GetInstance();
            // The handler is shared: this connection's replies start on an empty buffer, decrypted as it sends.
            GoogleProtobufNetPackageHandler.GetInstance().Clear();
            GoogleProtobufNetPackageHandler.Encryption = encryption;

            Init(ip);
        }

        /// <summary>
        /// The type must derive from NetPackageHandler and have a public parameterless constructor,
        /// otherwise the Activator call or the cast throws.
        /// </summary>
        public AsyncUnitySocketClient(Type packageManagerType)
        {
            this.packageManager =
                (NetPackageHandler) Activator.CreateInstance(packageManagerType);

            Init(string.Empty);
        }

        public bool isConnected
        {
            get
            {
                if (clientSocket == null)
                    return false;
                return clientSocket.Connected;
            }
        }

        public bool bEncryption
        {
            get { return m_bEncryption; }
            set { m_bEncryption = value; }
        }

        public NET_STATE Net_state
        {
            get { return _net_state; }
            set { _net_state = value; }
        }

        /// <summary>
        /// Each get returns a new synchronized wrapper over the same queue; every single call
        /// locks, but a Count check followed by Dequeue is two separate locks.
        /// </summary>
        public Queue Message
        {
            get { return Queue.Synchronized(messageQueue); }
        }

        private void Init(string ip)
        {
            //打开面向流的TCP套接字
            IPAddress[] l_arrayIPAddress = Dns.GetHostAddresses(ip);
            AddressFamily l_addressFamily_for_socket = AddressFamily.InterNetwork;
            // Only the first resolved address picks the family: if it is IPv6, the socket is IPv6
            // and Connect must later be given an IPv6 address.
            if (l_arrayIPAddress[0].AddressFamily == AddressFamily.InterNetworkV6)
            {
                l_addressFamily_for_socket = AddressFamily.InterNetworkV6;
            }

            clientSocket = new Socket(l_addressFamily_for_socket, SocketType.Stream, ProtocolType.Tcp);

            SetClientOpt(clientSocket);
            // Attached once here rather than per send, because sendArgs is reused for all sends.
            sendArgs.Completed += new EventHandler<SocketAsyncEventArgs>(sendArg_Completed);

            // The flag is static on the handler, so creating any client resets it for all of them.
            GoogleProtobufNetPackageHandler.S2CFlag = 0;
            Logger.Log(" GoogleProtobufNetPackageHandler.S2CFlag = " + GoogleProtobufNetPackageHandler.S2CFlag);
        }

        private void SetClientOpt(Socket socket)
        {
            // Turns off Nagle's algorithm so small command frames are sent at once instead of
            // being batched.
            socket.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.NoDelay, true);
        }

        /// <summary>
        /// 连接服务端
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <param name="callback"></param>
        public void Connect(IPAddress ip, int port, Action<bool> callback)
        {
            try
            {
                // The timeout event is static; it is reset before each attempt and set by
                // connectArgs_Completed, and this method blocks its calling thread for up to 3000
                // ms.
                connectTimeOut.Reset();

                if (callback == null)
                {
                    Logger.LogError("connect without callback???!");
                    return;
                }

                connectArgs.Completed += new EventHandler<SocketAsyncEventArgs>(connectArgs_Completed);
                connectArgs.RemoteEndPoint = new IPEndPoint(ip, port);
                // ConnectAsync returns false when it finished synchronously; Completed is then not
                // raised, so the handler is called directly.
                bool isPending = clientSocket.ConnectAsync(connectArgs);
                if (!isPending)
                {
                    connectArgs_Completed(clientSocket, connectArgs);
                }


                // Timeout closes the socket and reports false; otherwise the callback gets
                // Connected, which is false when the handler saw an error and already ran
                // Disconnect.
                if (connectTimeOut.WaitOne(3000, false) == false)
                {
                    Logger.LogError("time is out: current time:" + Time.time);
                    clientSocket.Close();
                    callback(false);
                    return;
                }
                callback(clientSocket.Connected);
            }
            catch (Exception e)
            {
                callback(false);
                UnityEngine.Debug.LogException(e);
            }
        }

        /// <summary>
        /// Runs on the socket thread after errors or a zero-byte receive; once the args are
        /// disposed and the buffer is null, connecting again needs a new AsyncUnitySocketClient.
        /// </summary>
        public void Disconnect()
        {
            clientSocket.Close();
            connectArgs.Dispose();
            sendArgs.Dispose();
            receiveArgs.Dispose();
            receiveBuffer = null;
            GC.Collect();
        }

        /// <summary>
        /// On success the event is raised and listening starts before the signal is set, so
        /// Connect's callback fires only after the first receive was posted; the signal is set on
        /// failure too.
        /// </summary>
        void connectArgs_Completed(object sender, SocketAsyncEventArgs e)
        {
            if (e.SocketError == SocketError.Success)
            {
                if (ConnectionStateChanged != null)
                    ConnectionStateChanged(this, new EventArgs());
                StartListen();
            }
            else
            {
                RaiseSocketError(e.SocketError);
                Disconnect();
            }
            connectTimeOut.Set();
        }

        void StartListen()
        {
            EventHandler<SocketAsyncEventArgs> onReceived = null;
            // Held in a local variable so the lambda can call itself when ReceiveAsync completes
            // synchronously.
            onReceived = (sender, e) =>
                {
                    if (e.SocketError == SocketError.Success)
                    {
                        //已关闭
                        if (e.BytesTransferred <= 0)
                        {
                            Disconnect();
                            return;
                        }

                        // An exception on this socket thread (a reply decoded, or the next receive
                        // asked, as the connection is disposed) is logged and ends the listening, as
                        // Unity's runtime does with it.
                        try
                        {
                            // Only the first BytesTransferred bytes are new; the next ReceiveAsync
                            // overwrites the same buffer, so they are handed to the handler before
                            // it is posted.
                            List<ICommand> res = packageManager.Put(e.Buffer, 0, e.BytesTransferred);
                            foreach (ICommand command in res)
                            {
                                Message.Enqueue(command);
                            }

                            // A receive that completes at once raises no Completed event: handle it here.
                            if (clientSocket.Connected && !clientSocket.ReceiveAsync(receiveArgs))
                            {
                                // Each synchronous completion nests one more call of the handler
                                // on the stack.
                                onReceived(sender, e);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.LogException(ex);
                        }
                    }
                    else
                    {
                        RaiseSocketError(e.SocketError);
                        Disconnect();
                    }
                };
            receiveArgs.Completed += onReceived;

            // The buffer is set once; every later ReceiveAsync on receiveArgs reuses it.
            receiveArgs.SetBuffer(receiveBuffer, 0, receiveBuffer.Length);
            if (!clientSocket.ReceiveAsync(receiveArgs))
            {
                onReceived(clientSocket, receiveArgs);
            }
        }

        /// <summary>
        /// Returns SendMessage's result, or false when building the frame throws.
        /// </summary>
        public bool SendObject<T>(T msg, ushort model, ushort id)
        {
            try
            {
                byte[] l_bufferSend;
                if (m_bEncryption)
                {
                    l_bufferSend = new byte[GlobalData.NET_BUFFER_SEND_LEN];
                    MessageHead l_head = new MessageHead(model, id);
                    // The stream starts SEND_BUFFER_NOENCRYPT_HEAD_EXT_LEN bytes into the buffer,
                    // so Position ends as the body length; a null msg leaves it at 0, giving a
                    // header-only frame, and a body too big for the fixed array throws, which is
                    // caught below.
                    MemoryStream l_output =
                        new MemoryStream(l_bufferSend, GlobalData.SEND_BUFFER_NOENCRYPT_HEAD_EXT_LEN,
                            l_bufferSend.Length - GlobalData.SEND_BUFFER_NOENCRYPT_HEAD_EXT_LEN);
                    l_output.Position = 0;

                    if (msg != null)
                        Serializer.Serialize(l_output, msg);

                    l_bufferSend = TO_buffer(l_output, l_head, l_bufferSend);
                }
                else
                {
                    l_bufferSend = packetBuilder.Build(model, id, msg);
                }
                return SendMessage(l_bufferSend);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// With encryption the frame carries module and command with an empty body.
        /// </summary>
        public bool SendObject(ushort model, ushort id)
        {
            try
            {
                byte[] l_bufferSend;
                if (m_bEncryption)
                {
                    l_bufferSend = new byte[GlobalData.NET_BUFFER_SEND_LEN];
                    MessageHead l_head = new MessageHead(model, id);
                    MemoryStream l_output =
                        new MemoryStream(l_bufferSend, GlobalData.SEND_BUFFER_NOENCRYPT_HEAD_EXT_LEN,
                            l_bufferSend.Length - GlobalData.SEND_BUFFER_NOENCRYPT_HEAD_EXT_LEN);
                    l_output.Position = 0;

                    l_bufferSend = TO_buffer(l_output, l_head, l_bufferSend);

                    return SendMessage(l_bufferSend);
                }
                else
                {
                    l_bufferSend = packetBuilder.Build(model, id);
                }
                return SendMessage(l_bufferSend);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Worked trace for a 10-byte body: the total is 10 + SEND_BUFFER_NOENCRYPT_HEAD_EXT_LEN,
        /// the first ushort holds the total minus 2, and the CRC and encryption span 14 bytes
        /// (module, command and body) starting at SEND_BUFFER_NOENCRYPT_HEAD_LEN.
        /// </summary>
        public byte[] TO_buffer(MemoryStream output, MessageHead head, byte[] buffer)
        {
            ushort l_ushortAllLenResult = (ushort) (output.Position + GlobalData.SEND_BUFFER_NOENCRYPT_HEAD_EXT_LEN);
            int l_iNowIndex = 0;
            GlobalFunc.PutUShort((ushort) (l_ushortAllLenResult - 2), ref buffer, ref l_iNowIndex);

            // A new random key is drawn for every message and written unencrypted after the length
            // so the receiver can decrypt; the key array is static, so every client fills the same
            // array.
            RandomStreamXXTeaKeyArray();
            GlobalFunc.PutXXTeaKeyArray(ref c2sXXTeaKeyArray, ref buffer, ref l_iNowIndex);

            // Module and command go at the start of the encrypted region, separately from the
            // running index that wrote the length and key.
            int head_index = GlobalData.SEND_BUFFER_NOENCRYPT_HEAD_LEN;
            GlobalFunc.PutUShort(head.ModuleID, ref buffer, ref head_index);
            GlobalFunc.PutUShort(head.CommandId, ref buffer, ref head_index);

            ushort l_ushortCrcLenTemp = (ushort) (output.Position + 4);
            // The CRC is taken over the plaintext module, command and body, before encryption
            // below changes those bytes.
            buffer[l_iNowIndex++] = GlobalFunc.CalculateCRC(ref buffer, GlobalData.SEND_BUFFER_NOENCRYPT_HEAD_LEN,
                l_ushortCrcLenTemp);
            buffer[l_iNowIndex++] = GoogleProtobufNetPackageHandler.C2SFlag;
            GlobalFunc.PutUShort(l_ushortCrcLenTemp, ref buffer, ref l_iNowIndex);
            CXXTEAPacker.Encrypt(ref buffer, GlobalData.SEND_BUFFER_NOENCRYPT_HEAD_LEN, l_ushortCrcLenTemp, ref c2sXXTeaKeyArray,
                true);

            // The copy keeps only the total-length prefix of the send buffer.
            byte[] l_arrayUchResult = new byte[l_ushortAllLenResult];
            Array.Copy(buffer, l_arrayUchResult, l_arrayUchResult.Length);

            return l_arrayUchResult;
        }

        /// <summary>
        /// Sixteen bytes from the random generator are split into four uints using the platform's
        /// byte order; the loop writes indices 0 to 3, so XXTEA_KEY_ARRAY_LEN must be at least 4.
        /// </summary>
        private void RandomStreamXXTeaKeyArray()
        {
            byte[] l_keyBytes = new byte[4 * 4];
            c2sXXTeaKeyArrayRandom_.GetBytes(l_keyBytes);
            for (byte i = 0; i < 4; ++i)
            {
                c2sXXTeaKeyArray[i] = BitConverter.ToUInt32(l_keyBytes, i * 4);
            }
        }

        /// <summary>
        /// Builds a fixed 35-byte frame for module 123 and command 100: positions 26 to 34 get the
        /// values 0 to 8, the length field gets 33, and 13 bytes are checksummed and encrypted.
        /// </summary>
        private void TestSendBuffer()
        {
            ushort l_ushortLen = 35; //15+20
            byte[] l_aBytes = new byte[l_ushortLen];
            ushort l_usTmp = 13;
            byte l_iEncyptBegin = 26; //SEND_BUFFER_NOENCRYPT_HEAD_EXT_LEN
            byte index = 0;
            while (l_iEncyptBegin < l_ushortLen)
            {
                l_aBytes[l_iEncyptBegin] = index;
                ++l_iEncyptBegin;
                ++index;
            }
            int l_iTmp = 0;

            UInt16 l_usLen = (UInt16) (l_ushortLen - 2);
            GlobalFunc.PutUShort(l_usLen, ref l_aBytes, ref l_iTmp);
            RandomStreamXXTeaKeyArray();
            GlobalFunc.PutXXTeaKeyArray(ref c2sXXTeaKeyArray, ref l_aBytes, ref l_iTmp);

            ushort usModuleId = 123;
            ushort usCommandId = 100;

            int h_index = GlobalData.SEND_BUFFER_NOENCRYPT_HEAD_LEN;
            GlobalFunc.PutUShort(usModuleId, ref l_aBytes, ref h_index);
            GlobalFunc.PutUShort(usCommandId, ref l_aBytes, ref h_index);
            l_aBytes[l_iTmp++] = GlobalFunc.CalculateCRC(ref l_aBytes, GlobalData.SEND_BUFFER_NOENCRYPT_HEAD_LEN, l_usTmp);
            l_aBytes[l_iTmp++] = GoogleProtobufNetPackageHandler.C2SFlag;
            GlobalFunc.PutUShort(l_usTmp, ref l_aBytes, ref h_index);
            CXXTEAPacker.Encrypt(ref l_aBytes, GlobalData.SEND_BUFFER_NOENCRYPT_HEAD_LEN, l_usTmp, ref c2sXXTeaKeyArray, true);

            SendMessage(l_aBytes);
        }

        private bool SendMessage(ICommand message)
        {
            return SendMessage(message.ToArray());
        }

        /// <summary>
        /// When not connected nothing is sent and false is returned; otherwise the result is
        /// SendAsync's, which is true when the send is pending and will finish in
        /// sendArg_Completed.
        /// </summary>
        public bool SendMessage(byte[] buffer)
        {
            sendArgs.SetBuffer(buffer, 0, buffer.Length);
            return clientSocket.Connected
                   && clientSocket.SendAsync(sendArgs);
        }

        /// <summary>
        /// A failed send raises the error and tears down the connection; a successful one is
        /// reported to OnSendCompleted.
        /// </summary>
        void sendArg_Completed(object sender, SocketAsyncEventArgs e)
        {
            if (e.SocketError != SocketError.Success)
            {
                RaiseSocketError(e.SocketError);
                Disconnect();
            }
            else
            {
                if (this.OnSendCompleted != null)
                {
                    this.OnSendCompleted(e);
                }
            }
        }

        void RaiseSocketError(SocketError error)
        {
            if (SocketErrorOccured != null)
                SocketErrorOccured(this, new SocketErrorEventArgs {SocketError = error});
        }

        /// <summary>
        /// Commands still queued and not yet read are dropped.
        /// </summary>
        public void Dispose()
        {
            Disconnect();
            Message.Clear();
        }

        /// <summary>
        /// Shared by all instances and refilled by RandomStreamXXTeaKeyArray before each encrypted
        /// frame.
        /// </summary>
        private static uint[] c2sXXTeaKeyArray = new uint[GlobalData.XXTEA_KEY_ARRAY_LEN];
        private static RandomNumberGenerator c2sXXTeaKeyArrayRandom_ = RandomNumberGenerator.Create();

        /// <summary>
        /// Static, so every instance's Connect waits on and resets this same event.
        /// </summary>
        private static ManualResetEvent connectTimeOut = new ManualResetEvent(false);
    }

    public class NewSocketMessageEventArgs : EventArgs
    {
        public object Message { get; set; }
    }

    public class SocketErrorEventArgs : EventArgs
    {
        public SocketError SocketError { get; set; }
    }
}
