/*
 * One required ncount at field 1, the same wire layout as BeautyChongxingToS.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpdateNCountToC")]
    public class UpdateNCountToC : global::ProtoBuf.IExtensible
    {
        private int _ncount;
        /// <summary>
        /// Always written, even at zero. A count of 128 needs two bytes after the key: 08 80 01.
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
