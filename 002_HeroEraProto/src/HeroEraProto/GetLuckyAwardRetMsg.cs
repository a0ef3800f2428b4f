/*
 * Declares a protobuf-net contract that pairs a required ret_code at tag 1 with a required nindex
 * at tag 2, both encoded as plain varint ints.
 */
using ProtoBuf;
using System;

namespace HeroEraProto
{
    [ProtoContract(Name="GetLuckyAwardRetMsg")]
    [Serializable]
    public class GetLuckyAwardRetMsg : IExtensible
    {
        private int _ret_code;
        private int _nindex;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Encoded as a plain varint rather than zigzag, so a negative ret_code such as -1 takes
        /// ten bytes after the key.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="ret_code", DataFormat=DataFormat.TwosComplement)]
        public int ret_code
        {
            get
            {
                return this._ret_code;
            }
            set
            {
                this._ret_code = value;
            }
        }

        /// <summary>
        /// Tag 2, not the property name, identifies this field on the wire. Changing the number
        /// breaks compatibility with existing peers, while renaming the property does not.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="nindex", DataFormat=DataFormat.TwosComplement)]
        public int nindex
        {
            get
            {
                return this._nindex;
            }
            set
            {
                this._nindex = value;
            }
        }
    }
}
