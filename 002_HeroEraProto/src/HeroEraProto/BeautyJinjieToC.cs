/*
 * A one-field contract: jiewei_lev as required field 1, a value that SendBeautyInfoToC also
 * carries as optional field 8.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BeautyJinjieToC")]
    public class BeautyJinjieToC : global::ProtoBuf.IExtensible
    {
        private int _jiewei_lev;
        /// <summary>
        /// Required, so a value of 0 is still sent as 08 00, and 3 becomes 08 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"jiewei_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int jiewei_lev
        {
            get { return _jiewei_lev; }
            set { _jiewei_lev = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Creates the extension store on first use only when createIfMissing is true; until then
        /// extensionObject stays null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
