/*
 * One required int, ncount, at field 1. UpdateNCountToC has the same layout, so the same bytes
 * parse as either type.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BeautyChongxingToS")]
    public class BeautyChongxingToS : global::ProtoBuf.IExtensible
    {
        private int _ncount;
        /// <summary>
        /// Written even at zero; a count of 5 encodes as 08 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ncount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ncount
        {
            get { return _ncount; }
            set { _ncount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
