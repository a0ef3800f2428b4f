/*
 * Declares a protobuf-net contract that wraps a repeated list of LuckyZhuanPan_Award entries at
 * tag 1.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace HeroEraProto
{
    [ProtoContract(Name="Notice_LuckyZhuanPan_Award")]
    [Serializable]
    public class Notice_LuckyZhuanPan_Award : IExtensible
    {
        /// <summary>
        /// Readonly and created up front, so the list is never null and the serializer fills it by
        /// adding elements through the getter.
        /// </summary>
        private readonly List<LuckyZhuanPan_Award> _item_list = new List<LuckyZhuanPan_Award>();
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Each entry is written as its own length-prefixed sub-message under key byte 0x0A. An
        /// empty list writes nothing.
        /// </summary>
        [ProtoMember(1, Name="item_list", DataFormat=DataFormat.Default)]
        public List<LuckyZhuanPan_Award> item_list
        {
            get
            {
                return this._item_list;
            }
        }
    }
}
