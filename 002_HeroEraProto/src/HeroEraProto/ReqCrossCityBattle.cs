/*
 * Carries two optional ints, city_id and battle_type, as a protobuf-net message. A field holding 0
 * matches its DefaultValue and is left off the wire, and the receiver reads it back as 0 either
 * way.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace HeroEraProto
{
    [Serializable, ProtoContract(Name = @"ReqCrossCityBattle")]
    public class ReqCrossCityBattle : IExtensible
    {
        private int _city_id;
        [ProtoMember(1, IsRequired = false, Name = @"city_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int city_id
        {
            get { return _city_id; }
            set { _city_id = value; }
        }

        /// <summary>
        /// protobuf-net matches fields by tag, so reordering these properties in source leaves the
        /// bytes unchanged.
        /// </summary>
        private int _battle_type;
        [ProtoMember(2, IsRequired = false, Name = @"battle_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int battle_type
        {
            get { return _battle_type; }
            set { _battle_type = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject,createIfMissing); }
    }
}
