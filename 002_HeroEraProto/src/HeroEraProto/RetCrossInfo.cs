/*
 * Sums up the cross-server state as one large protobuf-net message. Tags 1 to 22 and 27 to 30 hold
 * scalar ints and two strings, while tags 23 to 26 hold the lists: one of RobValue records and
 * three of plain ints. Every scalar has a DefaultValue equal to its C# default, so zeros and empty
 * strings are not serialized. The lists are never replaced, only filled in place, and the
 * extension object keeps any incoming tag not declared here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace HeroEraProto
{
    [Serializable, ProtoContract(Name = @"RetCrossInfo")]
    public class RetCrossInfo : IExtensible
    {
        private int _state;
        [ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        private int _remaining_time;
        /// <summary>
        /// remaining_time is a plain int and the contract gives it no unit. A zero is dropped on
        /// write and reads back as 0, the same as a missing field.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"remaining_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int remaining_time
        {
            get { return _remaining_time; }
            set { _remaining_time = value; }
        }

        private int _office;
        [ProtoMember(3, IsRequired = false, Name = @"office", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int office
        {
            get { return _office; }
            set { _office = value; }
        }

        private int _feats;
        [ProtoMember(4, IsRequired = false, Name = @"feats", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int feats
        {
            get { return _feats; }
            set { _feats = value; }
        }

        private int _country;
        [ProtoMember(5, IsRequired = false, Name = @"country", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int country
        {
            get { return _country; }
            set { _country = value; }
        }

        /// <summary>
        /// n_big_num, buy_big_num and their small and def counterparts form three pairs on
        /// consecutive tags 6 to 11. Each is an independent int; nothing in the message ties a pair
        /// together or bounds its values.
        /// </summary>
        private int _n_big_num;
        [ProtoMember(6, IsRequired = false, Name = @"n_big_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int n_big_num
        {
            get { return _n_big_num; }
            set { _n_big_num = value; }
        }

        private int _buy_big_num;
        [ProtoMember(7, IsRequired = false, Name = @"buy_big_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int buy_big_num
        {
            get { return _buy_big_num; }
            set { _buy_big_num = value; }
        }

        private int _n_small_num;
        [ProtoMember(8, IsRequired = false, Name = @"n_small_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int n_small_num
        {
            get { return _n_small_num; }
            set { _n_small_num = value; }
        }

        private int _buy_small_num;
        [ProtoMember(9, IsRequired = false, Name = @"buy_small_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int buy_small_num
        {
            get { return _buy_small_num; }
            set { _buy_small_num = value; }
        }

        private int _n_def_num;
        [ProtoMember(10, IsRequired = false, Name = @"n_def_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int n_def_num
        {
            get { return _n_def_num; }
            set { _n_def_num = value; }
        }

        private int _buy_def_num;
        [ProtoMember(11, IsRequired = false, Name = @"buy_def_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int buy_def_num
        {
            get { return _buy_def_num; }
            set { _buy_def_num = value; }
        }

        /// <summary>
        /// Holds RobValue records under tag 23 in list order; the list object is created once and
        /// decoded items are appended to it.
        /// </summary>
        private readonly List<RobValue> _rob_value = new List<RobValue>();
        [ProtoMember(23, Name = @"rob_value", DataFormat = DataFormat.Default)]
        public List<RobValue> rob_value
        {
            get { return _rob_value; }
        }

        /// <summary>
        /// ascription, city_state and city_time are separate repeated ints, and the message does
        /// not link their lengths. After decoding, any one can be shorter than another, so indexing
        /// them by a shared position needs a Count check on each.
        /// </summary>
        private readonly List<int> _ascription = new List<int>();
        /// <summary>
        /// Without IsPacked, each element is written with its own tag and varint. Three values
        /// therefore cost three tag bytes plus the values, rather than one length-prefixed block.
        /// </summary>
        [ProtoMember(24, Name = @"ascription", DataFormat = DataFormat.TwosComplement)]
        public List<int> ascription
        {
            get { return _ascription; }
        }

        private readonly List<int> _city_state = new List<int>();
        [ProtoMember(25, Name = @"city_state", DataFormat = DataFormat.TwosComplement)]
        public List<int> city_state
        {
            get { return _city_state; }
        }

        private readonly List<int> _city_time = new List<int>();
        [ProtoMember(26, Name = @"city_time", DataFormat = DataFormat.TwosComplement)]
        public List<int> city_time
        {
            get { return _city_time; }
        }

        /// <summary>
        /// Tag 12 resumes the scalar numbering after the lists declared above with tags 23 to 26.
        /// protobuf-net writes members in tag order, so declaration order has no effect on the
        /// bytes.
        /// </summary>
        private int _myself_pos;
        [ProtoMember(12, IsRequired = false, Name = @"myself_pos", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int myself_pos
        {
            get { return _myself_pos; }
            set { _myself_pos = value; }
        }

        private int _image_pos;
        [ProtoMember(13, IsRequired = false, Name = @"image_pos", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int image_pos
        {
            get { return _image_pos; }
            set { _image_pos = value; }
        }

        /// <summary>
        /// This server_id belongs to the message itself and is separate from the one inside each
        /// CrossActorInfo. Tag numbers are local to each message, so tag 14 here and tag 1 there
        /// never collide.
        /// </summary>
        private int _server_id;
        [ProtoMember(14, IsRequired = false, Name = @"server_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int server_id
        {
            get { return _server_id; }
            set { _server_id = value; }
        }

        private int _average_lev;
        [ProtoMember(15, IsRequired = false, Name = @"average_lev", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int average_lev
        {
            get { return _average_lev; }
            set { _average_lev = value; }
        }

        private int _every_award;
        [ProtoMember(16, IsRequired = false, Name = @"every_award", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int every_award
        {
            get { return _every_award; }
            set { _every_award = value; }
        }

        private int _city_award;
        [ProtoMember(17, IsRequired = false, Name = @"city_award", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int city_award
        {
            get { return _city_award; }
            set { _city_award = value; }
        }

        private int _cross_award;
        [ProtoMember(18, IsRequired = false, Name = @"cross_award", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cross_award
        {
            get { return _cross_award; }
            set { _cross_award = value; }
        }

        private int _holed_one;
        [ProtoMember(19, IsRequired = false, Name = @"holed_one", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int holed_one
        {
            get { return _holed_one; }
            set { _holed_one = value; }
        }

        private int _holed_two;
        [ProtoMember(20, IsRequired = false, Name = @"holed_two", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int holed_two
        {
            get { return _holed_two; }
            set { _holed_two = value; }
        }

        /// <summary>
        /// server_time is a 32-bit int, so it cannot hold values past int.MaxValue, and
        /// TwosComplement sends a negative value as a ten-byte varint.
        /// </summary>
        private int _server_time;
        [ProtoMember(21, IsRequired = false, Name = @"server_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int server_time
        {
            get { return _server_time; }
            set { _server_time = value; }
        }

        /// <summary>
        /// is_sign_up is an int, not a bool. Since 0 is omitted on write, a receiver cannot tell an
        /// explicit 0 from a field that was never set.
        /// </summary>
        private int _is_sign_up;
        [ProtoMember(22, IsRequired = false, Name = @"is_sign_up", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int is_sign_up
        {
            get { return _is_sign_up; }
            set { _is_sign_up = value; }
        }

        /// <summary>
        /// leader_server, leader_actor and leader_name take tags 27 to 29, after the list range 23
        /// to 26. With notice at 30, tags 1 through 30 are all in use, so the next free number is
        /// 31.
        /// </summary>
        private int _leader_server;
        [ProtoMember(27, IsRequired = false, Name = @"leader_server", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int leader_server
        {
            get { return _leader_server; }
            set { _leader_server = value; }
        }

        private int _leader_actor;
        [ProtoMember(28, IsRequired = false, Name = @"leader_actor", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int leader_actor
        {
            get { return _leader_actor; }
            set { _leader_actor = value; }
        }

        /// <summary>
        /// Initialized to string.Empty to match DefaultValue(""). A new message therefore reports
        /// an empty name, and an empty name is not written to the wire.
        /// </summary>
        private string _leader_name = string.Empty;
        [ProtoMember(29, IsRequired = false, Name = @"leader_name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string leader_name
        {
            get { return _leader_name; }
            set { _leader_name = value; }
        }

        /// <summary>
        /// DataFormat.Default for a string means UTF-8 bytes with a length prefix.
        /// </summary>
        private string _notice = string.Empty;
        [ProtoMember(30, IsRequired = false, Name = @"notice", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string notice
        {
            get { return _notice; }
            set { _notice = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject,createIfMissing); }
    }
}
