/*
 * Declares a protobuf-net contract that holds an item_id and item_num pair as required ints at
 * tags 1 and 2. The same type is the element type of item_list in Notice_LuckyZhuanPan_Award.
 */
using ProtoBuf;
using System;

namespace HeroEraProto
{
    [ProtoContract(Name="LuckyZhuanPan_Award")]
    [Serializable]
    public class LuckyZhuanPan_Award : IExtensible
    {
        private int _item_id;
        private int _item_num;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Both fields are always written, so item_id 1 with item_num 10 encodes as 0x08 0x01 0x10
        /// 0x0A.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="item_id", DataFormat=DataFormat.TwosComplement)]
        public int item_id
        {
            get
            {
                return this._item_id;
            }
            set
            {
                this._item_id = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="item_num", DataFormat=DataFormat.TwosComplement)]
        public int item_num
        {
            get
            {
                return this._item_num;
            }
            set
            {
                this._item_num = value;
            }
        }
    }
}
