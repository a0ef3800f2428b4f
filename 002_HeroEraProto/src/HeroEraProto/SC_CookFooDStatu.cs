/*
 * Carries a required Cookid at field 1 and an optional CookStatue at field 2. Instances are the
 * items of SC_CookALLData.CookMenu.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SC_CookFooDStatu")]
    public class SC_CookFooDStatu : global::ProtoBuf.IExtensible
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
        /// Optional with default 0, so a CookStatue of 0 is omitted and a missing field reads back
        /// as 0. With Cookid 7, the nested body is just 08 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"CookStatue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int CookStatue
        {
            get { return _CookStatue; }
            set { _CookStatue = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
