/*
 * Packs a channel number with a list of ChatMsgStoC entries: nChannel as required field 1 and
 * msg_stoc as repeated field 2. Each entry is a length-prefixed nested message carrying all nine
 * chat fields.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SendHistoryMsgStoC")]
    public class SendHistoryMsgStoC : global::ProtoBuf.IExtensible
    {
        private int _nChannel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nChannel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nChannel
        {
            get { return _nChannel; }
            set { _nChannel = value; }
        }
        private readonly global::System.Collections.Generic.List<global::HeroEraProto.ChatMsgStoC> _msg_stoc = new global::System.Collections.Generic.List<global::HeroEraProto.ChatMsgStoC>();
        /// <summary>
        /// List order is kept on the wire. The list has no setter, so deserializing into an
        /// existing instance appends to its contents. An empty history sends only the channel.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"msg_stoc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::HeroEraProto.ChatMsgStoC> msg_stoc
        {
            get { return _msg_stoc; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
