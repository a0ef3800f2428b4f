/*
 * Two required ints, first_love and limit_time, at fields 1 and 2. SendBeautyInfoToC carries the
 * same pair at fields 4 and 5.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BeautyTiaodouToC")]
    public class BeautyTiaodouToC : global::ProtoBuf.IExtensible
    {
        private int _first_love;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"first_love", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int first_love
        {
            get { return _first_love; }
            set { _first_love = value; }
        }
        private int _limit_time;
        /// <summary>
        /// Field 2 with varint wire type gives key byte 0x10, so a limit_time of 0 is sent as 10
        /// 00. Being required, it is always present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"limit_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int limit_time
        {
            get { return _limit_time; }
            set { _limit_time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Passes the ref field to protobuf-net so unknown fields are buffered rather than dropped.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
