/*
 * Declares a protobuf-net contract with a single required int, nindex at tag 1. An extension
 * buffer keeps unknown fields so they survive a round trip.
 */
using ProtoBuf;
using System;

namespace HeroEraProto
{
    [ProtoContract(Name="GetLuckyAwardMsg")]
    [Serializable]
    public class GetLuckyAwardMsg : IExtensible
    {
        private int _nindex;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Always written, so an nindex of 0 still costs two bytes, 0x08 0x00.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="nindex", DataFormat=DataFormat.TwosComplement)]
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
