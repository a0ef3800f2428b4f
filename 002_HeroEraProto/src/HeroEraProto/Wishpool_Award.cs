/*
 * Declares a protobuf-net contract holding a repeated int award_list at tag 1, backed by a
 * readonly list that always exists.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace HeroEraProto
{
    [ProtoContract(Name="Wishpool_Award")]
    [Serializable]
    public class Wishpool_Award : IExtensible
    {
        private readonly List<int> _award_list = new List<int>();
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Written unpacked, with one key byte 0x08 per element. An empty list writes nothing and
        /// reads back as an empty list, not null.
        /// </summary>
        [ProtoMember(1, Name="award_list", DataFormat=DataFormat.TwosComplement)]
        public List<int> award_list
        {
            get
            {
                return this._award_list;
            }
        }
    }
}
