/*
 * Three required ints: skill_id, skill_lev and skillmoney at fields 1 to 3. ResLearnTianfuToC also
 * carries a money value, but at field 2, so the two contracts place it differently.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LearnTianfuToC")]
    public class LearnTianfuToC : global::ProtoBuf.IExtensible
    {
        private int _skill_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skill_id
        {
            get { return _skill_id; }
            set { _skill_id = value; }
        }
        private int _skill_lev;
        /// <summary>
        /// skill_lev takes field 2. Reading these bytes as ResLearnTianfuToC would land skill_lev
        /// in skill_money and keep skillmoney as an unknown field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"skill_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skill_lev
        {
            get { return _skill_lev; }
            set { _skill_lev = value; }
        }
        private int _skillmoney;
        /// <summary>
        /// skillmoney also appears in SendBeautyInfoToC, but there as optional field 7.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"skillmoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skillmoney
        {
            get { return _skillmoney; }
            set { _skillmoney = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
