/*
 * Declares a protobuf-net contract with two required int fields, meiren_id at tag 1 and
 * limit_timer at tag 2. The properties just wrap backing fields, so all wire behaviour comes from
 * the attributes.
 */
using ProtoBuf;
using System;

namespace HeroEraProto
{
    [ProtoContract(Name="BeautyList")]
    [Serializable]
    public class BeautyList : IExtensible
    {
        private int _meiren_id;
        private int _limit_timer;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Required, so it is written even when 0. As a plain varint, a value of 5 becomes the
        /// bytes 0x08 0x05.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="meiren_id", DataFormat=DataFormat.TwosComplement)]
        public int meiren_id
        {
            get
            {
                return this._meiren_id;
            }
            set
            {
                this._meiren_id = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="limit_timer", DataFormat=DataFormat.TwosComplement)]
        public int limit_timer
        {
            get
            {
                return this._limit_timer;
            }
            set
            {
                this._limit_timer = value;
            }
        }
    }
}
