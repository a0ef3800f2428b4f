/*
 * Pairs a channel number with a text body, both required: nChannel as varint field 1 and szContent
 * as a length-prefixed UTF-8 string at field 2.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BroadMsgStoC")]
    public class BroadMsgStoC : global::ProtoBuf.IExtensible
    {
        private int _nChannel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nChannel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nChannel
        {
            get { return _nChannel; }
            set { _nChannel = value; }
        }
        private string _szContent;
        /// <summary>
        /// Wire type 2 at field 2 gives key byte 0x12, so the text "hi" encodes as 12 02 68 69.
        /// Unlike ChatMsgCtoS, there is no receiver field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"szContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szContent
        {
            get { return _szContent; }
            set { _szContent = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
