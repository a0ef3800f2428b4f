/*
 * Declares a protobuf-net contract whose sole field is a required int ntype at tag 1.
 */
using ProtoBuf;
using System;

namespace HeroEraProto
{
    [ProtoContract(Name="Start_LuckyZhuanPan")]
    [Serializable]
    public class Start_LuckyZhuanPan : IExtensible
    {
        private int _ntype;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Always written as a plain varint, so an ntype of 2 encodes as 0x08 0x02. A negative
        /// value would take ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="ntype", DataFormat=DataFormat.TwosComplement)]
        public int ntype
        {
            get
            {
                return this._ntype;
            }
            set
            {
                this._ntype = value;
            }
        }
    }
}
