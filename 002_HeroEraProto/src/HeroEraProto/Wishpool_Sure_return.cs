/*
 * Declares a protobuf-net contract with the same five tags as Wishpool_Get_return: a required
 * is_double, repeated int item_list and award_list, and optional sure_time and award_time that
 * default to 0.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace HeroEraProto
{
    [ProtoContract(Name="Wishpool_Sure_return")]
    [Serializable]
    public class Wishpool_Sure_return : IExtensible
    {
        private int _is_double;
        /// <summary>
        /// Never null and never replaced; incoming elements are appended to these existing list
        /// instances.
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

        /// <summary>
        /// Required, so is_double is written even when it is 0, as 0x08 0x00.
        /// </summary>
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

        [ProtoMember(2, Name="item_list", DataFormat=DataFormat.TwosComplement)]
        public List<int> item_list
        {
            get
            {
                return this._item_list;
            }
        }

        /// <summary>
        /// An unpacked repeated field under key byte 0x18. An empty award_list writes no bytes at
        /// all.
        /// </summary>
        [ProtoMember(3, Name="award_list", DataFormat=DataFormat.TwosComplement)]
        public List<int> award_list
        {
            get
            {
                return this._award_list;
            }
        }

        /// <summary>
        /// Omitted on write when 0. A sure_time of 60 adds 0x20 0x3C, while award_time at tag 5
        /// uses key 0x28.
        /// </summary>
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
