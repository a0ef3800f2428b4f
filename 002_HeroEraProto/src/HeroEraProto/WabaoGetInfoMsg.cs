/*
 * Declares a protobuf-net contract with a required my_score at tag 1, optional ntime and laward at
 * tags 2 and 3, and two repeated sub-message lists: WabaoRankUnit entries at tag 4 and
 * WabaoRecordUnit entries at tag 5. The lists are created with the object and exposed only through
 * getters. Deserialization therefore appends into them, and callers add items instead of assigning
 * new lists.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace HeroEraProto
{
    [ProtoContract(Name="WabaoGetInfoMsg")]
    [Serializable]
    public class WabaoGetInfoMsg : IExtensible
    {
        /// <summary>
        /// If an existing instance is merged into again, new entries are appended after the old
        /// ones rather than replacing them.
        /// </summary>
        private readonly List<WabaoRankUnit> _rank_list = new List<WabaoRankUnit>();
        private readonly List<WabaoRecordUnit> _record_list = new List<WabaoRecordUnit>();
        private int _my_score;
        private int _ntime;
        private int _laward;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=true, Name="my_score", DataFormat=DataFormat.TwosComplement)]
        public int my_score
        {
            get
            {
                return this._my_score;
            }
            set
            {
                this._my_score = value;
            }
        }

        /// <summary>
        /// Skipped on write when 0 and read as 0 when absent; laward behaves the same way.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="ntime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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

        [ProtoMember(3, IsRequired=false, Name="laward", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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

        [ProtoMember(4, Name="rank_list", DataFormat=DataFormat.Default)]
        public List<WabaoRankUnit> rank_list
        {
            get
            {
                return this._rank_list;
            }
        }

        /// <summary>
        /// Each record is a length-prefixed sub-message under key byte 0x2A, kept in list order.
        /// </summary>
        [ProtoMember(5, Name="record_list", DataFormat=DataFormat.Default)]
        public List<WabaoRecordUnit> record_list
        {
            get
            {
                return this._record_list;
            }
        }
    }
}
