/*
 * Declares a protobuf-net contract whose tags match Wishpool_Get_return and Wishpool_Sure_return.
 * It has is_double required at tag 1, item_list and award_list as repeated ints at tags 2 and 3,
 * and sure_time and award_time optional at tags 4 and 5.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace HeroEraProto
{
    [ProtoContract(Name="Wishpool_info_return")]
    [Serializable]
    public class Wishpool_info_return : IExtensible
    {
        private int _is_double;
        /// <summary>
        /// Created with the object, so callers can add to item_list and award_list directly; there
        /// is no setter to swap them.
        /// </summary>
        private readonly List<int> _item_list = new List<int>();
        private readonly List<int> _award_list = new List<int>();
        private int _sure_time;
        private int _award_time;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=true, Name="is_double", DataFormat=DataFormat.TwosComplement)]
        public int is_double
        {
            get
            {
                return this._is_double;
            }
            set
            {
                this._is_double = value;
            }
        }

        /// <summary>
        /// Elements go out unpacked, one key per element in list order, so 3 items cost 3 key bytes
        /// plus their varints.
        /// </summary>
        [ProtoMember(2, Name="item_list", DataFormat=DataFormat.TwosComplement)]
        public List<int> item_list
        {
            get
            {
                return this._item_list;
            }
        }

        [ProtoMember(3, Name="award_list", DataFormat=DataFormat.TwosComplement)]
        public List<int> award_list
        {
            get
            {
                return this._award_list;
            }
        }

        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="sure_time", DataFormat=DataFormat.TwosComplement)]
        public int sure_time
        {
            get
            {
                return this._sure_time;
            }
            set
            {
                this._sure_time = value;
            }
        }

        /// <summary>
        /// Left off the wire when 0, so a receiver that reads 0 cannot tell whether the field was
        /// sent.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="award_time", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int award_time
        {
            get
            {
                return this._award_time;
            }
            set
            {
                this._award_time = value;
            }
        }
    }
}
