/*
 * Declares a protobuf-net contract with two required ints, nindex at tag 1 and isaward at tag 2,
 * each a thin wrapper over a backing field.
 */
using ProtoBuf;
using System;

namespace HeroEraProto
{
    [ProtoContract(Name="UpdateBigEventAwardMsg")]
    [Serializable]
    public class UpdateBigEventAwardMsg : IExtensible
    {
        private int _nindex;
        private int _isaward;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=true, Name="nindex", DataFormat=DataFormat.TwosComplement)]
        public int nindex
        {
            get
            {
                return this._nindex;
            }
            set
            {
                this._nindex = value;
            }
        }

        /// <summary>
        /// Being required, isaward is sent even when it is 0, so nindex 4 with isaward 0 encodes as
        /// 0x08 0x04 0x10 0x00.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="isaward", DataFormat=DataFormat.TwosComplement)]
        public int isaward
        {
            get
            {
                return this._isaward;
            }
            set
            {
                this._isaward = value;
            }
        }
    }
}
