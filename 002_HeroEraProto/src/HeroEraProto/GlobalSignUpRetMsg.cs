/*
 * Wraps a single required int, ret_id at tag 1, as a protobuf-net message; because it is required,
 * a ret_id of 0 is still written rather than dropped.
 */
using System;
using ProtoBuf;

namespace HeroEraProto
{
    [Serializable, ProtoContract(Name = @"GlobalSignUpRetMsg")]
    public class GlobalSignUpRetMsg : IExtensible
    {
        private int _ret_id;
        [ProtoMember(1, IsRequired = true, Name = @"ret_id", DataFormat = DataFormat.TwosComplement)]
        public int ret_id
        {
            get { return _ret_id; }
            set { _ret_id = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject,createIfMissing); }
    }
}
