/*
 * Sends one required int, type, at field 1. DeleteCDTimeReturn carries a type too, but at field 2
 * beside a retcode.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DeleteCDTimeRequest")]
    public class DeleteCDTimeRequest : global::ProtoBuf.IExtensible
    {
        private int _type;
        /// <summary>
        /// Written even at 0, so a type of 0 still goes out as 08 00.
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
