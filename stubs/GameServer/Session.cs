// The game server's stand-in: one client connection. Reads the client's packets with the client's
// own framing (AbstractNetPackageHandler) and packing, and answers in the same packing.
using System;
using System.Net.Sockets;
using Sellelio.Unity.Net.Client;

namespace GameServer
{
    public class Session
    {
        private readonly Server server;
        private readonly TcpClient client;
        private readonly RequestDecoder decoder = new RequestDecoder();
        private readonly PacketBuilder builder = new PacketBuilder();
        private readonly object sendLock = new object();

        /// <summary>The player logged in on this connection (null before login).</summary>
        public Player Player;

        public Session(Server server, TcpClient client)
        {
            this.server = server;
            this.client = client;
        }

        public World World
        {
            get { return server.World; }
        }

        /// <summary>Sends every part's data of the role that entered the game.</summary>
        public void EnteredGame()
        {
            Player.Session = this;
            Player.LastLogin = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            foreach (var send in server.Registry.EnterGame) send(this);
        }

        public void Run(byte[] first)
        {
            var stream = client.GetStream();
            var data = new byte[GlobalData.NET_BUFFER_RECEIVE_LEN];
            Handle(decoder.Put(first, 0, first.Length));
            int n;
            try
            {
                while ((n = stream.Read(data, 0, data.Length)) > 0)
                {
                    Handle(decoder.Put(data, 0, n));
                }
            }
            finally
            {
                if (Player != null && Player.Session == this) Player.Session = null;
            }
        }

        void Handle(System.Collections.Generic.List<ICommand> commands)
        {
            foreach (ProtobufCommand command in commands)
            {
                if (!server.Registry.Handle(this, command.MessageHead, command.Array))
                {
                    Console.Error.WriteLine("game server stand-in: no handler for module " + command.MessageHead.ModuleID + " command " + command.MessageHead.CommandId);
                }
            }
        }

        /// <summary>Sends a message to the client, packed as the client packs its own (encrypted or not).</summary>
        public void Reply<T>(ushort module, ushort command, T message)
        {
            lock (sendLock)
            {
                builder.Encryption = decoder.Encrypted == true;
                Send(builder.Build(module, command, message));
            }
        }

        /// <summary>Sends a packet with no message body.</summary>
        public void Reply(ushort module, ushort command)
        {
            lock (sendLock)
            {
                builder.Encryption = decoder.Encrypted == true;
                Send(builder.Build(module, command));
            }
        }

        void Send(byte[] packet)
        {
            try
            {
                client.GetStream().Write(packet, 0, packet.Length);
            }
            catch (Exception)
            {
                Close();
            }
        }

        public void Close()
        {
            client.Close();
        }
    }

    /// <summary>
    /// Decodes what a client sends: the encrypted packing (XXTEA keys, checksum, sync flag, data
    /// length, then the encrypted module, command and message) or the plain one (module, command,
    /// message). The first packet tells which; a packet whose checksum fails is dropped.
    /// </summary>
    public class RequestDecoder : AbstractNetPackageHandler
    {
        public bool? Encrypted;

        protected override ICommand DoDecode(int contentLength)
        {
            byte[] content = buffer.ReadBytes(contentLength);
            byte[] data = Encrypted == false ? null : Decrypt(content);
            if (data == null)
            {
                if (Encrypted == true)
                {
                    return null;
                }
                Encrypted = false;
                data = content;
            }
            else
            {
                Encrypted = true;
            }
            if (data.Length < GlobalData.NET_MODULE_AND_CMD_DATA_LEN)
            {
                return null;
            }
            ushort module = BitConverter.ToUInt16(data, 0);
            ushort command = BitConverter.ToUInt16(data, 2);
            byte[] body = new byte[data.Length - GlobalData.NET_MODULE_AND_CMD_DATA_LEN];
            Array.Copy(data, GlobalData.NET_MODULE_AND_CMD_DATA_LEN, body, 0, body.Length);
            return new ProtobufCommand(new MessageHead(module, command), body);
        }

        static byte[] Decrypt(byte[] content)
        {
            int head = GlobalData.NET_RECV_BUFFERHEAD_LEN;
            if (content.Length < head + GlobalData.NET_MODULE_AND_CMD_DATA_LEN)
            {
                return null;
            }
            uint[] keys = new uint[GlobalData.XXTEA_KEY_ARRAY_LEN];
            for (int i = 0; i < keys.Length; i++)
            {
                keys[i] = BitConverter.ToUInt32(content, i * 4);
            }
            byte safeCode = content[16];
            ushort dataLength = BitConverter.ToUInt16(content, 18);
            if (dataLength != content.Length - head)
            {
                return null;
            }
            byte[] data = new byte[dataLength];
            Array.Copy(content, head, data, 0, dataLength);
            CXXTEAPacker.Encrypt(ref data, 0, dataLength, ref keys, false);
            if (GlobalFunc.CalculateCRC(ref data, 0, dataLength) != safeCode)
            {
                return null;
            }
            return data;
        }
    }
}
