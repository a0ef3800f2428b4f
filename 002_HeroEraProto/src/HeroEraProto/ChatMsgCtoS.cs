/*
 * Carries a channel, an optional receiver and required content. szReceiver starts as an empty
 * string rather than null, and that same empty string is its declared default.
 */
namespace HeroEraProto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChatMsgCtoS")]
    public class ChatMsgCtoS : global::ProtoBuf.IExtensible
    {
        private int _nChannel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nChannel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nChannel
        {
            get { return _nChannel; }
            set { _nChannel = value; }
        }
        private string _szReceiver = string.Empty;
        /// <summary>
        /// Optional with DefaultValue "", so protobuf-net omits the field when the value equals
        /// that default. A message without field 2 reads back with the initial empty string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"szReceiver", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string szReceiver
        {
            get { return _szReceiver; }
            set { _szReceiver = value; }
        }
        private string _szContent;
        /// <summary>
        /// szContent is field 3, after the receiver. The field numbers, not the declaration order,
        /// set the wire layout.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"szContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
