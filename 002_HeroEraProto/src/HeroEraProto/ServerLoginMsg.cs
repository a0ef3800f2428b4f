/*
 * Wraps one required int, server_id at tag 1, as a protobuf-net message. Because it is required,
 * it is written even when 0, and unknown incoming tags are kept through extensionObject.
 */
using System;
using ProtoBuf;

namespace HeroEraProto
{
    [Serializable, ProtoContract(Name = @"ServerLoginMsg")]
    public class ServerLoginMsg : IExtensible
    {
        private int _server_id;
        [ProtoMember(1, IsRequired = true, Name = @"server_id", DataFormat = DataFormat.TwosComplement)]
        public int server_id
        {
            get { return _server_id; }
            set { _server_id = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject,createIfMissing); }
    }
}
