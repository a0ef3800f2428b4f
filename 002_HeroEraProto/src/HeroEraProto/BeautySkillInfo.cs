/*
 * Declares a protobuf-net contract with skill_id at tag 1 and skill_lev at tag 2, both required
 * 32-bit ints held in plain backing fields. Incoming fields with tags it does not declare are kept
 * in an extension buffer that is created on first use.
 */
using ProtoBuf;
using System;

namespace HeroEraProto
{
    [ProtoContract(Name="BeautySkillInfo")]
    [Serializable]
    public class BeautySkillInfo : IExtensible
    {
        private int _skill_id;
        private int _skill_lev;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=true, Name="skill_id", DataFormat=DataFormat.TwosComplement)]
        public int skill_id
        {
            get
            {
                return this._skill_id;
            }
            set
            {
                this._skill_id = value;
            }
        }

        /// <summary>
        /// Tag 2 with the varint wire type gives key byte 0x10, so a skill_lev of 3 encodes as 0x10
        /// 0x03.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="skill_lev", DataFormat=DataFormat.TwosComplement)]
        public int skill_lev
        {
            get
            {
                return this._skill_lev;
            }
            set
            {
                this._skill_lev = value;
            }
        }
    }
}
