/*
 * Carries one required int, ret_id at tag 1, which is written even when 0. It has the same wire
 * shape as GlobalSignUpRetMsg, so the bytes of one decode as the other; only the type the reader
 * picks tells them apart.
 */
using System;
using ProtoBuf;

namespace HeroEraProto
{
    [Serializable, ProtoContract(Name = @"ServerLoginRetMsg")]
    public class ServerLoginRetMsg : IExtensible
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
