/*
 * Carries five required ints, cook_ret, cook_id, cook_num, award_num and luck_num, at fields 1 to
 * 5. Each is always written, so with every value under 128 the message is exactly ten bytes.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SC_CookFoodFinish")]
    public class SC_CookFoodFinish : global::ProtoBuf.IExtensible
    {
        private int _cook_ret;
        /// <summary>
        /// cook_ret is a plain int with no range set in this class; a negative value costs ten
        /// bytes after the key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"cook_ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cook_ret
        {
            get { return _cook_ret; }
            set { _cook_ret = value; }
        }
        /// <summary>
        /// cook_id is field 2, not field 1 as Cookid is in the other cook contracts here, so their
        /// bytes don't line up with these.
        /// </summary>
        private int _cook_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"cook_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cook_id
        {
            get { return _cook_id; }
            set { _cook_id = value; }
        }
        private int _cook_num;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"cook_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cook_num
        {
            get { return _cook_num; }
            set { _cook_num = value; }
        }
        /// <summary>
        /// award_num and luck_num are separate ints at fields 4 and 5. Nothing in this class ties
        /// their values to cook_num.
        /// </summary>
        private int _award_num;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"award_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int award_num
        {
            get { return _award_num; }
            set { _award_num = value; }
        }
        private int _luck_num;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"luck_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int luck_num
        {
            get { return _luck_num; }
            set { _luck_num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
