/*
 * Carries skill_id at field 1 and skill_money at field 2. Both are required varints, written even
 * when zero.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResLearnTianfuToC")]
    public class ResLearnTianfuToC : global::ProtoBuf.IExtensible
    {
        private int _skill_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skill_id
        {
            get { return _skill_id; }
            set { _skill_id = value; }
        }
        private int _skill_money;
        /// <summary>
        /// skill_money is signed, and a negative amount is sign-extended to ten varint bytes. With
        /// skill_id 0 and skill_money -1, the message is 13 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"skill_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skill_money
        {
            get { return _skill_money; }
            set { _skill_money = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
