/*
 * Declares a protobuf-net contract holding a repeated int field nindex at tag 1, backed by a list
 * that is never null.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace HeroEraProto
{
    [ProtoContract(Name="UpdateBigEventAwardRetMsg")]
    [Serializable]
    public class UpdateBigEventAwardRetMsg : IExtensible
    {
        private readonly List<int> _nindex = new List<int>();
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Not marked packed, so each int is written with its own key byte 0x08. A list holding 3
        /// and 5 becomes 0x08 0x03 0x08 0x05.
        /// </summary>
        [ProtoMember(1, Name="nindex", DataFormat=DataFormat.TwosComplement)]
        public List<int> nindex
        {
            get
            {
                return this._nindex;
            }
        }
    }
}
