/*
 * Carries three required ints at fields 1 to 3, each varint-encoded and always written. An
 * all-zero message still takes six bytes: 08 00 10 00 18 00.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BeautyChongxingToC")]
    public class BeautyChongxingToC : global::ProtoBuf.IExtensible
    {
        private int _is_success;
        /// <summary>
        /// is_success is a plain int, not a bool, so any value passes through unchanged. A negative
        /// value costs ten varint bytes under TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"is_success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int is_success
        {
            get { return _is_success; }
            set { _is_success = value; }
        }
        private int _current_friend;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"current_friend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int current_friend
        {
            get { return _current_friend; }
            set { _current_friend = value; }
        }
        private int _hougong_lev;
        /// <summary>
        /// hougong_lev is field 3 here but field 1 in SendBeautyInfoToC, so bytes of one contract
        /// can't be read as the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"hougong_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hougong_lev
        {
            get { return _hougong_lev; }
            set { _hougong_lev = value; }
        }
        /// <summary>
        /// Holds fields read from the wire that match no ProtoMember here, so that serializing
        /// again does not drop them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
