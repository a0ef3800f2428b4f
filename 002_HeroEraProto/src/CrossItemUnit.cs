/*
 * Defines a protobuf-net message with two optional signed varint fields: item_id at tag 1 and
 * item_num at tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace HeroEraProto
{
    /// <summary>
    /// One reward item of the country battle: item id and count.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CrossItemUnit")]
    public class CrossItemUnit : IExtensible
    {
        private int _item_id;
        /// <summary>
        /// With IsRequired false and a default of 0, protobuf-net does not write a zero value, and
        /// a missing field reads back as 0. A count of 0 and an absent count therefore decode the
        /// same way.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }

        private int _item_num;
        [ProtoMember(2, IsRequired = false, Name = @"item_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int item_num
        {
            get { return _item_num; }
            set { _item_num = value; }
        }

        private IExtension extensionObject;

        /// <summary>
        /// Holds any fields with unknown tags read from the stream, so they are written back out
        /// unchanged.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject,createIfMissing); }
    }
}
