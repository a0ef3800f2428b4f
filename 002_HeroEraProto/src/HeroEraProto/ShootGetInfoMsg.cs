/*
 * Declares a protobuf-net contract with optional ints ntime at tag 1 and laward at tag 2, plus a
 * repeated list of WabaoRankUnit at tag 3. WabaoGetInfoMsg uses the same element type for its
 * rank_list.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace HeroEraProto
{
    [ProtoContract(Name="ShootGetInfoMsg")]
    [Serializable]
    public class ShootGetInfoMsg : IExtensible
    {
        /// <summary>
        /// Created once and never replaced. Because the property has no setter, deserialization
        /// fills this instance by appending to it.
        /// </summary>
        private readonly List<WabaoRankUnit> _rank_list = new List<WabaoRankUnit>();
        private int _ntime;
        private int _laward;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// A value of 0 is omitted when writing, and a missing field reads back as 0.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="ntime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int ntime
        {
            get
            {
                return this._ntime;
            }
            set
            {
                this._ntime = value;
            }
        }

        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="laward", DataFormat=DataFormat.TwosComplement)]
        public int laward
        {
            get
            {
                return this._laward;
            }
            set
            {
                this._laward = value;
            }
        }

        /// <summary>
        /// Each element becomes a separate length-prefixed sub-message with key byte 0x1A, in list
        /// order. An empty list adds no bytes.
        /// </summary>
        [ProtoMember(3, Name="rank_list", DataFormat=DataFormat.Default)]
        public List<WabaoRankUnit> rank_list
        {
            get
            {
                return this._rank_list;
            }
        }
    }
}
