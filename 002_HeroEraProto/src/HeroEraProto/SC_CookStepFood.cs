/*
 * Holds Cookid, CookStep and CookFinish as required varint fields 1 to 3, and is the element type
 * of SC_CookALLData.CookFood.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SC_CookStepFood")]
    public class SC_CookStepFood : global::ProtoBuf.IExtensible
    {
        private int _Cookid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Cookid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Cookid
        {
            get { return _Cookid; }
            set { _Cookid = value; }
        }
        private int _CookStep;
        /// <summary>
        /// Because all three fields are required, each list element in SC_CookALLData costs at
        /// least eight bytes: a key byte and a length byte, plus six bytes for the three small
        /// fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"CookStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CookStep
        {
            get { return _CookStep; }
            set { _CookStep = value; }
        }
        private int _CookFinish;
        /// <summary>
        /// CookFinish is an int rather than a bool, so values other than 0 and 1 pass through
        /// unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"CookFinish", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CookFinish
        {
            get { return _CookFinish; }
            set { _CookFinish = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
