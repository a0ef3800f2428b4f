/*
 * Declares a protobuf-net contract carrying one required int, total_money, at tag 1.
 */
using ProtoBuf;
using System;

namespace HeroEraProto
{
    [ProtoContract(Name="Update_todayChargeActivityData")]
    [Serializable]
    public class Update_todayChargeActivityData : IExtensible
    {
        private int _total_money;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// A signed 32-bit int sent as a plain varint. A value of 100 encodes as 0x08 0x64, while
        /// values above 127 take more than one byte; for example, 300 encodes as 0x08 0xAC 0x02.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="total_money", DataFormat=DataFormat.TwosComplement)]
        public int total_money
        {
            get
            {
                return this._total_money;
            }
            set
            {
                this._total_money = value;
            }
        }
    }
}
