/*
 * Decodes one received packet body into an ICommand. When Encryption is set, it reads a key and
 * header from the shared buffer, XXTEA-decrypts the rest, checks it against a CRC byte and a
 * length field, then splits off a module id and a command id. The module id selects a
 * ProtobufTransform registered through Add, which parses the remaining bytes, and any failure is
 * logged and yields null. One instance is shared through GetInstance, and every caller shares the
 * static counter behind S2CFlag and C2SFlag.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

namespace Sellelio.Unity.Net.Client
{
    /// <summary>
    /// Google Protobuf封包解析器类
    /// </summary>
    public class GoogleProtobufNetPackageHandler : AbstractNetPackageHandler
    {
        private static GoogleProtobufNetPackageHandler _defaultInstance;

        /// <summary>
        /// Maps boxed ushort module ids to transforms. Lookups must use a ushort too, because a
        /// boxed int of the same value is not equal to it and would find nothing.
        /// </summary>
        private Hashtable _transformTable = new Hashtable(16);
        private static int _byS2CFlag = 0;
        public static byte S2CFlag
        {
            get
            {
                return (byte)_byS2CFlag;
            }
            set
            {
                _byS2CFlag = value;
            }
        }
        /// <summary>
        /// Whether the replies are encrypted, as the connection that receives them (its client sets it):
        /// read on the socket's thread, where the network manager may be a new one without a socket.
        /// </summary>
        public static bool Encryption = true;
        public static byte C2SFlag
        {
            get
            {
                // Reading this increments the counter shared with S2CFlag before returning it, so
                // each read uses up a value. Only the low byte is returned, so after 255 the next
                // read gives 0 (256 % 256).
                return (byte)((++_byS2CFlag) % 256);
            }
        }
        protected GoogleProtobufNetPackageHandler()
        {
            // Resets the shared counter whenever an instance is built, which through GetInstance
            // happens only once.
            _byS2CFlag = 0;
        }
        public static GoogleProtobufNetPackageHandler GetInstance()
        {
            if (_defaultInstance == null)
            {
                _defaultInstance = new GoogleProtobufNetPackageHandler();
            }
            return _defaultInstance;
        }
        protected override ICommand DoDecode(int contentLength)
        {
                if(Encryption)//解密
                {
                    // These reads advance buffer, so they must stay in this order and come before
                    // the body is read.
                    uint[] xxTeaKeyArray = buffer.ReadXXTeaKeyArray();
                    byte bySafeCode = buffer.ReadByte();
                    int iSyncId = buffer.ReadByte();// iSyncId
                    ushort  tVersion =  buffer.ReadUInt16();//版本号
                    // The body is what remains of contentLength after a 20-byte header.
                    // CXXTEAPacker decrypts it in place, so encryptBuffer holds plaintext
                    // afterwards.
                    int iEncryptionLen = contentLength - 20;
                    byte[] encryptBuffer = buffer.ReadBytes(iEncryptionLen);
                    CXXTEAPacker.Encrypt(ref encryptBuffer, 0, iEncryptionLen, ref xxTeaKeyArray, false);
                    // The CRC is taken over the decrypted bytes, so a wrong key or a corrupt body
                    // shows up here.
                    byte bCRC = GlobalFunc.CalculateCRC(ref encryptBuffer, 0, encryptBuffer.Length); //解码
                    if (bCRC != bySafeCode)
                    {
                        Logger.LogError("循环校验码错误！");
                        return null;
                    }

                    // tVersion is checked against the body length. The body starts with a 2-byte
                    // module id and a 2-byte command id, followed by the protobuf payload from
                    // offset 4.
                    if (tVersion == encryptBuffer.Length)
                    {
                        ushort moduleId = BitConverter.ToUInt16(encryptBuffer, 0);
                        ushort commandId = BitConverter.ToUInt16(encryptBuffer, 2);
                       
                        // Get Google Protobuf translator
                        object obj = _transformTable[moduleId];
                        if (obj == null) 
                        {
                            Logger.Log("找不到对应的，protobuf解码器！");
                            return null;
                        }
                        ProtobufTransform transform = (ProtobufTransform)obj;
                        int iDataLength = encryptBuffer.Length - 4;
                        // The stream is a view over encryptBuffer starting at offset 4, so the
                        // transform sees only the payload.
                        using (Stream stream = new MemoryStream(encryptBuffer, 4, iDataLength))
                        {
                            // transform message
                            try
                            {
                                ICommand protobufCommand = transform.Transform(new MessageHead(moduleId, commandId), stream);
                                stream.Close();
                                return protobufCommand;
                            }
                            catch (Exception ex)
                            {
                                UnityEngine.Debug.LogException(ex);
                                return null;
                            }
                        }
                    }
                    else
                    {
                        Logger.Log("usDataLen != encryptBuffer.Length");
                        return null;
                    }
                }
                else
                {
                    // Without encryption, the whole content is the plain body, laid out like the
                    // decrypted one.
                    int packContentLength = contentLength;
                    byte[] contentBytes = buffer.ReadBytes(packContentLength);
                    ushort moduleId = BitConverter.ToUInt16(contentBytes,0);
                    ushort commandId = BitConverter.ToUInt16(contentBytes, 2);

                    // Get Google Protobuf translator
                    object obj = _transformTable[moduleId];
                    if (obj == null)
                    {
                        UnityEngine.Debug.Log("找不到对应的，protobuf解码器！");
                        return null;
                    }
                    ProtobufTransform transform = (ProtobufTransform)obj;
                    int iDataLength = contentBytes.Length - 4;
                    using (Stream stream = new MemoryStream(contentBytes, 4, iDataLength))
                    {
                        // transform message
                        try
                        {
                            ICommand protobufCommand = transform.Transform(new MessageHead(moduleId, commandId), stream);
                            stream.Close();
                            return protobufCommand;
                        }
                        catch (Exception ex)
                        {
                            UnityEngine.Debug.LogException(ex);
                            return null;
                        }
                    }
                }

        }

        public void Add(ushort key, ProtobufTransform value)
        {
            _transformTable[key] = value;
        }

        public void Remove(ushort key)
        {
            _transformTable.Remove(key);
        }

        public ProtobufTransform Get(ushort key)
        {
            object obj = _transformTable[key];
            if (obj == null) return null;
            return (ProtobufTransform)obj;
        }
    }
}
