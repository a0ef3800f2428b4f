/*
 * Declares a protobuf-net contract with a required CountActivityType enum ntype at tag 1 and a
 * required int challeng_count at tag 2.
 */
using ProtoBuf;
using System;

namespace HeroEraProto
{
    [ProtoContract(Name="Update_ActiveFourToOne_Count")]
    [Serializable]
    public class Update_ActiveFourToOne_Count : IExtensible
    {
        private CountActivityType _ntype;
        private int _challeng_count;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// The enum travels as its underlying integer in a varint. Its numeric values are therefore
        /// part of the wire contract and must not be renumbered.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="ntype", DataFormat=DataFormat.TwosComplement)]
        public CountActivityType ntype
        {
            get
            {
                return this._ntype;
            }
            set
            {
                this._ntype = value;
            }
        }

        /// <summary>
        /// Always written, so a count of 0 still appears as 0x10 0x00.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="challeng_count", DataFormat=DataFormat.TwosComplement)]
        public int challeng_count
        {
            get
            {
                return this._challeng_count;
            }
            set
            {
                this._challeng_count = value;
            }
        }
    }
}
