/*
 * One required int, type, at field 1. It matches DeleteCDTimeRequest byte for byte, so only the
 * contract the reader picks tells them apart.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetCDTimeRequest")]
    public class GetCDTimeRequest : global::ProtoBuf.IExtensible
    {
        private int _type;
        /// <summary>
        /// Always written; a type of 2 encodes as 08 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
