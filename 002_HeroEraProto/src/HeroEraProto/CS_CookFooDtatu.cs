/*
 * Holds Cookid, CookStatue and FinishStatue as required varint fields 1 to 3. SC_CookFooDStatu
 * shares fields 1 and 2 but makes CookStatue optional, so the two contracts differ on whether a
 * zero CookStatue reaches the wire.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CS_CookFooDtatu")]
    public class CS_CookFooDtatu : global::ProtoBuf.IExtensible
    {
        private int _Cookid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Cookid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Cookid
        {
            get { return _Cookid; }
            set { _Cookid = value; }
        }
        private int _CookStatue;
        /// <summary>
        /// Required here, so a CookStatue of 0 is still written as 10 00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"CookStatue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CookStatue
        {
            get { return _CookStatue; }
            set { _CookStatue = value; }
        }
        private int _FinishStatue;
        /// <summary>
        /// Only this contract has field 3. If SC_CookFooDStatu reads these bytes, FinishStatue ends
        /// up in that type's extension store as an unknown field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"FinishStatue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int FinishStatue
        {
            get { return _FinishStatue; }
            set { _FinishStatue = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
