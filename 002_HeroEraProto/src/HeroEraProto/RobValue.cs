/*
 * Pairs a country with an int value as a small protobuf-net message used inside the lists of
 * RetCrossInfo and RetCrossCityInfo. Both fields are optional and left off the wire when 0. A
 * record with both fields zero serializes to an empty body, yet it still decodes as one list
 * entry.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace HeroEraProto
{
    [Serializable, ProtoContract(Name = @"RobValue")]
    public class RobValue : IExtensible
    {
        private int _country;
        [ProtoMember(1, IsRequired = false, Name = @"country", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int country
        {
            get { return _country; }
            set { _country = value; }
        }

        private int _value;
        [ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject,createIfMissing); }
    }
}
