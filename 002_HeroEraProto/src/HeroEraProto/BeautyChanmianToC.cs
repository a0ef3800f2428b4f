/*
 * A protobuf-net message contract with one required int, beauty_id, at field 1. Fields it doesn't
 * know are kept in the extension store.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BeautyChanmianToC")]
    public class BeautyChanmianToC : global::ProtoBuf.IExtensible
    {
        private int _beauty_id;
        /// <summary>
        /// Required, so protobuf-net writes it even at 0: a beauty_id of 0 encodes as bytes 08 00.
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
