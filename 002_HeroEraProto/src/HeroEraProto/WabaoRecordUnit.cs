/*
 * Declares a protobuf-net contract for one entry of WabaoGetInfoMsg's record_list. It holds a
 * required actor_name string at tag 1, required item_id and award_id ints at tags 2 and 3, and an
 * optional award_num at tag 4 that defaults to 0.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace HeroEraProto
{
    [ProtoContract(Name="WabaoRecordUnit")]
    [Serializable]
    public class WabaoRecordUnit : IExtensible
    {
        private string _actor_name;
        private int _item_id;
        private int _award_id;
        private int _award_num;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Written as length-delimited UTF-8 under key byte 0x0A.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="actor_name", DataFormat=DataFormat.Default)]
        public string actor_name
        {
            get
            {
                return this._actor_name;
            }
            set
            {
                this._actor_name = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="item_id", DataFormat=DataFormat.TwosComplement)]
        public int item_id
        {
            get
            {
                return this._item_id;
            }
            set
            {
                this._item_id = value;
            }
        }

        /// <summary>
        /// Required like item_id, so an award_id of 0 is still sent as 0x18 0x00.
        /// </summary>
        [ProtoMember(3, IsRequired=true, Name="award_id", DataFormat=DataFormat.TwosComplement)]
        public int award_id
        {
            get
            {
                return this._award_id;
            }
            set
            {
                this._award_id = value;
            }
        }

        /// <summary>
        /// The only optional field here, so 0 is left off the wire. A record with award_num 0 is
        /// two bytes shorter than one with award_num 1, which adds 0x20 0x01.
        /// </summary>
        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="award_num", DataFormat=DataFormat.TwosComplement)]
        public int award_num
        {
            get
            {
                return this._award_num;
            }
            set
            {
                this._award_num = value;
            }
        }
    }
}
