/*
 * Same wire layout as BeautyChanmianToC, one required int at field 1. Only the contract name
 * differs, so bytes from either type parse as the other.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BeautyChanmianToS")]
    public class BeautyChanmianToS : global::ProtoBuf.IExtensible
    {
        private int _beauty_id;
        /// <summary>
        /// Always written; beauty_id 300 encodes as 08 AC 02, since a varint carries seven bits per
        /// byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"beauty_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int beauty_id
        {
            get { return _beauty_id; }
            set { _beauty_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
