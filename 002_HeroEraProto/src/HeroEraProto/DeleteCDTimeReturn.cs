/*
 * Two required ints: retcode at field 1 and type at field 2. This reverses DeleteCDTimeRequest,
 * where type sits at field 1.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DeleteCDTimeReturn")]
    public class DeleteCDTimeReturn : global::ProtoBuf.IExtensible
    {
        private int _retcode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int retcode
        {
            get { return _retcode; }
            set { _retcode = value; }
        }
        private int _type;
        /// <summary>
        /// With type at field 2, its key byte is 0x10. Reading a DeleteCDTimeRequest's bytes into
        /// this class would put that request's type into retcode and leave type at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
