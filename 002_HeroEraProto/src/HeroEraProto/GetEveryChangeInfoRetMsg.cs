/*
 * Declares a protobuf-net contract with two optional int fields, change_count at tag 1 and is_get
 * at tag 2, both defaulting to 0.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace HeroEraProto
{
    [ProtoContract(Name="GetEveryChangeInfoRetMsg")]
    [Serializable]
    public class GetEveryChangeInfoRetMsg : IExtensible
    {
        private int _change_count;
        private int _is_get;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Optional with DefaultValue 0, so a value of 0 is left off the wire and a message without
        /// the field reads back as 0. A receiver cannot tell the two cases apart.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="change_count", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int change_count
        {
            get
            {
                return this._change_count;
            }
            set
            {
                this._change_count = value;
            }
        }

        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="is_get", DataFormat=DataFormat.TwosComplement)]
        public int is_get
        {
            get
            {
                return this._is_get;
            }
            set
            {
                this._is_get = value;
            }
        }
    }
}
