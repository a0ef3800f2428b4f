/*
 * Holds one optional city_id as a protobuf-net message. A 0 equals the DefaultValue and is not
 * serialized, so an empty message decodes to city_id 0; unrecognized incoming tags are kept
 * through the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace HeroEraProto
{
    [Serializable, ProtoContract(Name = @"ReqCrossCityInfo")]
    public class ReqCrossCityInfo : IExtensible
    {
        private int _city_id;
        [ProtoMember(1, IsRequired = false, Name = @"city_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int city_id
        {
            get { return _city_id; }
            set { _city_id = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject,createIfMissing); }
    }
}
