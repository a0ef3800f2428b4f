/*
 * Decodes every packet as encrypted. It reads the key and header, XXTEA-decrypts the body, and
 * checks the CRC and length. It then hands the payload that follows a module id and a command id
 * to the transform registered for that module. It keeps its own transform table, singleton and
 * counter field, with the same S2CFlag and C2SFlag behaviour as the other handler.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

namespace Sellelio.Unity.Net.Client
{
	public class GoogleProtobufNetPackageHandlerA : AbstractNetPackageHandler
	{
		private static GoogleProtobufNetPackageHandlerA _defaultInstance;

		private Hashtable _transformTable = new Hashtable(0x10);

		private static int _byS2CFlag;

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
        public static byte C2SFlag
        {
            get
            {
                // Increments the counter before returning, so S2CFlag afterwards reports the value
                // just handed out.
                return (byte)((++_byS2CFlag) % 256);
            }
        }
        protected GoogleProtobufNetPackageHandlerA()
		{
            _byS2CFlag = 0;
        }

		public static GoogleProtobufNetPackageHandlerA GetInstance()
		{
			if (GoogleProtobufNetPackageHandlerA._defaultInstance == null)
			{
				GoogleProtobufNetPackageHandlerA._defaultInstance = new GoogleProtobufNetPackageHandlerA();
			}
			return GoogleProtobufNetPackageHandlerA._defaultInstance;
		}

		protected override ICommand DoDecode(int contentLength)
		{
			uint[] xxTeaKeyArray = this.buffer.ReadXXTeaKeyArray();
			byte bySafeCode = this.buffer.ReadByte();
			int iSyncId = (int)this.buffer.ReadByte();
			ushort tVersion = this.buffer.ReadUInt16();
			// 0x14 is 20, the header size subtracted before the body is decrypted in place.
			int iEncryptionLen = contentLength - 0x14;
			byte[] encryptBuffer = this.buffer.ReadBytes(iEncryptionLen);
			CXXTEAPacker.Encrypt(ref encryptBuffer, 0, iEncryptionLen, ref xxTeaKeyArray, false);
			byte bCRC = GlobalFunc.CalculateCRC(ref encryptBuffer, 0, encryptBuffer.Length);
			// result collects the single outcome, and every failure path leaves it null after
			// logging.
			ICommand result;
			if (bCRC != bySafeCode)
			{
				Logger.LogError("循环校验码错误！", new object[0]);
				result = null;
			}
			else
			{
				if (tVersion == encryptBuffer.Length)
				{
					ushort moduleId = BitConverter.ToUInt16(encryptBuffer, 0);
					ushort commandId = BitConverter.ToUInt16(encryptBuffer, 2);
					object obj = this._transformTable[moduleId];
					if (obj == null)
					{
						Logger.Log("找不到对应的，protobuf解码器！", new object[0]);
						result = null;
					}
					else
					{
						ProtobufTransform transform = (ProtobufTransform)obj;
						int iDataLength = encryptBuffer.Length - 4;
						Stream stream = new MemoryStream(encryptBuffer, 4, iDataLength);
						try
						{
							// Exceptions from the transform are logged and turned into a null
							// result, not passed on to the caller of DoDecode.
							ICommand protobufCommand = transform.Transform(new MessageHead(moduleId, commandId), stream);
							stream.Close();
							result = protobufCommand;
						}
						catch (Exception ex)
						{
							Debug.LogException(ex);
							result = null;
						}
					}
				}
				else
				{
					Logger.Log("usDataLen != encryptBuffer.Length", new object[0]);
					result = null;
				}
			}
			return result;
		}

		public void Add(ushort key, ProtobufTransform value)
		{
			this._transformTable[key] = value;
		}

		public void Remove(ushort key)
		{
			this._transformTable.Remove(key);
		}

		/// <summary>
		/// Returns null for an unregistered module id, since the Hashtable indexer yields null for
		/// missing keys.
		/// </summary>
		public ProtobufTransform Get(ushort key)
		{
			object obj = this._transformTable[key];
			ProtobufTransform result;
			if (obj == null)
			{
				result = null;
			}
			else
			{
				result = (ProtobufTransform)obj;
			}
			return result;
		}
	}
}
