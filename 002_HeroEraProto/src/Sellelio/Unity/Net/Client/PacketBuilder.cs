using System;
using System.IO;
using System.Security.Cryptography;
using ProtoBuf;

namespace Sellelio.Unity.Net.Client
{
    /// <summary>
    /// Builds a packet in the framing the package handlers' DoDecode reads: the content length (two
    /// bytes), then the module id, the command id and the message. With Encryption the content is
    /// packed as AsyncUnitySocketClient.TO_buffer packs it: the XXTEA keys, the checksum, the sync
    /// flag (counted per builder) and the data length, then the module, command and message encrypted.
    /// </summary>
    public class PacketBuilder
    {
        public bool Encryption;

        private int syncFlag;

        private static readonly RandomNumberGenerator keyRandom = RandomNumberGenerator.Create();

        public byte[] Build<T>(ushort model, ushort id, T msg)
        {
            MemoryStream body = new MemoryStream();
            if (msg != null)
            {
                Serializer.Serialize(body, msg);
            }
            return Build(model, id, body.ToArray());
        }

        public byte[] Build(ushort model, ushort id)
        {
            return Build(model, id, new byte[0]);
        }

        private byte[] Build(ushort model, ushort id, byte[] body)
        {
            int dataLength = GlobalData.NET_MODULE_AND_CMD_DATA_LEN + body.Length;
            int headLength = Encryption ? GlobalData.SEND_BUFFER_NOENCRYPT_HEAD_LEN : GlobalData.NET_PACKAGE_LEN;
            byte[] packet = new byte[headLength + dataLength];
            int index = 0;
            GlobalFunc.PutUShort((ushort)(packet.Length - GlobalData.NET_PACKAGE_LEN), ref packet, ref index);
            int dataIndex = headLength;
            GlobalFunc.PutUShort(model, ref packet, ref dataIndex);
            GlobalFunc.PutUShort(id, ref packet, ref dataIndex);
            Array.Copy(body, 0, packet, dataIndex, body.Length);
            if (Encryption)
            {
                byte[] keyBytes = new byte[GlobalData.XXTEA_KEY_ARRAY_LEN * 4];
                keyRandom.GetBytes(keyBytes);
                uint[] keys = new uint[GlobalData.XXTEA_KEY_ARRAY_LEN];
                for (int i = 0; i < keys.Length; i++)
                {
                    keys[i] = BitConverter.ToUInt32(keyBytes, i * 4);
                }
                GlobalFunc.PutXXTeaKeyArray(ref keys, ref packet, ref index);
                packet[index++] = GlobalFunc.CalculateCRC(ref packet, headLength, dataLength);
                packet[index++] = (byte)(++syncFlag % 256);
                GlobalFunc.PutUShort((ushort)dataLength, ref packet, ref index);
                CXXTEAPacker.Encrypt(ref packet, headLength, dataLength, ref keys, true);
            }
            return packet;
        }
    }
}
