/*
 * Describes one chat entry with sender details in nine required fields numbered 1 to 9: seven
 * numbers and two strings. Every numeric field is written even when zero. SendHistoryMsgStoC holds
 * a list of these, each element as a nested length-prefixed message.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChatMsgStoC")]
    public class ChatMsgStoC : global::ProtoBuf.IExtensible
    {
        private int _nChannel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"nChannel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int nChannel
        {
            get { return _nChannel; }
            set { _nChannel = value; }
        }
        private long _uidSender;
        /// <summary>
        /// uidSender is a 64-bit long encoded as a TwosComplement varint of one to ten bytes. An id
        /// of 1 takes one byte, and any negative id takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"uidSender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long uidSender
        {
            get { return _uidSender; }
            set { _uidSender = value; }
        }
        /// <summary>
        /// sender_icon, sender_vip, sender_lev and sender_power are fields 3 to 6. They are plain
        /// varints, and this class sets no range on them.
        /// </summary>
        private int _sender_icon;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"sender_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sender_icon
        {
            get { return _sender_icon; }
            set { _sender_icon = value; }
        }
        private int _sender_vip;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"sender_vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sender_vip
        {
            get { return _sender_vip; }
            set { _sender_vip = value; }
        }
        private int _sender_lev;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"sender_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sender_lev
        {
            get { return _sender_lev; }
            set { _sender_lev = value; }
        }
        private int _sender_power;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"sender_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sender_power
        {
            get { return _sender_power; }
            set { _sender_power = value; }
        }
        private string _szSender;
        /// <summary>
        /// szSender and szContent are length-prefixed UTF-8 strings; a 200-byte body needs a
        /// two-byte length varint, C8 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"szSender", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szSender
        {
            get { return _szSender; }
            set { _szSender = value; }
        }
        private string _szContent;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"szContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string szContent
        {
            get { return _szContent; }
            set { _szContent = value; }
        }
        private int _ntime;
        /// <summary>
        /// ntime is a signed 32-bit int, so values reach at most 2147483647. Its key byte is 0x48
        /// (field 9, varint).
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"ntime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ntime
        {
            get { return _ntime; }
            set { _ntime = value; }
        }
        /// <summary>
        /// Fields numbered other than 1 to 9 that arrive on the wire are held here and written back
        /// out if the object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
