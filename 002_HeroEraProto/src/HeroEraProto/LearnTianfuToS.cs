/*
 * One required int, skill_id, at field 1. ResLearnTianfuToS has an identical wire layout.
 */
namespace HeroEraProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LearnTianfuToS")]
    public class LearnTianfuToS : global::ProtoBuf.IExtensible
    {
        private int _skill_id;
        /// <summary>
        /// Required, so skill_id 0 is still sent as 08 00. A value of 1001 takes two varint bytes
        /// after the key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skill_id
        {
            get { return _skill_id; }
            set { _skill_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
