/*
 * Reports the state of one city as a protobuf-net message that mixes scalar ints with repeated
 * lists of CrossActorInfo and RobValue entries. Scalars use tags 1 to 13 and the lists use tags 14
 * to 19; they are interleaved in source but matched by number alone on the wire. Each list is
 * created once and exposed through a getter only, and the deserializer fills it in place, so
 * callers add or clear items rather than assign a new list. Zero-valued scalars are omitted when
 * written, as their DefaultValue allows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace HeroEraProto
{
    [Serializable, ProtoContract(Name = @"RetCrossCityInfo")]
    public class RetCrossCityInfo : IExtensible
    {
        private int _city_id;
        [ProtoMember(1, IsRequired = false, Name = @"city_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int city_id
        {
            get { return _city_id; }
            set { _city_id = value; }
        }

        private int _state;
        [ProtoMember(2, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// protobuf-net appends decoded items to this existing instance. Merging a second payload
        /// into the same object therefore adds to the entries already present rather than replacing
        /// them. An empty list writes nothing, and a receiver gets an empty list, not null.
        /// </summary>
        private readonly List<CrossActorInfo> _actor_info = new List<CrossActorInfo>();
        /// <summary>
        /// A repeated message field: each element is written as its own length-prefixed
        /// CrossActorInfo record under tag 14, in list order.
        /// </summary>
        [ProtoMember(14, Name = @"actor_info", DataFormat = DataFormat.Default)]
        public List<CrossActorInfo> actor_info
        {
            get { return _actor_info; }
        }

        /// <summary>
        /// Has the same CrossActorInfo shape as actor_info and is kept apart only by tag 15. A
        /// reader tells the two lists apart by the tag, not by the element contents.
        /// </summary>
        private readonly List<CrossActorInfo> _image_info = new List<CrossActorInfo>();
        [ProtoMember(15, Name = @"image_info", DataFormat = DataFormat.Default)]
        public List<CrossActorInfo> image_info
        {
            get { return _image_info; }
        }

        private readonly List<CrossActorInfo> _other_info = new List<CrossActorInfo>();
        [ProtoMember(16, Name = @"other_info", DataFormat = DataFormat.Default)]
        public List<CrossActorInfo> other_info
        {
            get { return _other_info; }
        }

        private int _npc_hp;
        [ProtoMember(3, IsRequired = false, Name = @"npc_hp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int npc_hp
        {
            get { return _npc_hp; }
            set { _npc_hp = value; }
        }

        private int _def_score;
        [ProtoMember(4, IsRequired = false, Name = @"def_score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int def_score
        {
            get { return _def_score; }
            set { _def_score = value; }
        }

        private int _att_score;
        [ProtoMember(5, IsRequired = false, Name = @"att_score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int att_score
        {
            get { return _att_score; }
            set { _att_score = value; }
        }

        private int _win_num;
        [ProtoMember(6, IsRequired = false, Name = @"win_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int win_num
        {
            get { return _win_num; }
            set { _win_num = value; }
        }

        private int _lose_num;
        [ProtoMember(7, IsRequired = false, Name = @"lose_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int lose_num
        {
            get { return _lose_num; }
            set { _lose_num = value; }
        }

        private int _continue_num;
        [ProtoMember(8, IsRequired = false, Name = @"continue_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int continue_num
        {
            get { return _continue_num; }
            set { _continue_num = value; }
        }

        private int _my_score;
        [ProtoMember(9, IsRequired = false, Name = @"my_score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int my_score
        {
            get { return _my_score; }
            set { _my_score = value; }
        }

        private int _att_time;
        [ProtoMember(10, IsRequired = false, Name = @"att_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int att_time
        {
            get { return _att_time; }
            set { _att_time = value; }
        }

        /// <summary>
        /// Holds RobValue pairs of country and value under tag 17. Renaming the C# property changes
        /// neither the tag nor the Name in the attribute, so existing wire data stays compatible.
        /// </summary>
        private readonly List<RobValue> _diamage = new List<RobValue>();
        [ProtoMember(17, Name = @"diamage", DataFormat = DataFormat.Default)]
        public List<RobValue> diamage
        {
            get { return _diamage; }
        }

        /// <summary>
        /// def_actor and att_actor reuse CrossActorInfo under tags 18 and 19, even though the
        /// scalars with tags 11 to 13 are declared below them in source.
        /// </summary>
        private readonly List<CrossActorInfo> _def_actor = new List<CrossActorInfo>();
        [ProtoMember(18, Name = @"def_actor", DataFormat = DataFormat.Default)]
        public List<CrossActorInfo> def_actor
        {
            get { return _def_actor; }
        }

        private readonly List<CrossActorInfo> _att_actor = new List<CrossActorInfo>();
        [ProtoMember(19, Name = @"att_actor", DataFormat = DataFormat.Default)]
        public List<CrossActorInfo> att_actor
        {
            get { return _att_actor; }
        }

        /// <summary>
        /// mobilize, defense and inspire take tags 11 to 13, filling the scalar range up to the
        /// first list tag, 14. Tags 1 through 19 are all taken, so any new field needs 20 or
        /// higher.
        /// </summary>
        private int _mobilize;
        [ProtoMember(11, IsRequired = false, Name = @"mobilize", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mobilize
        {
            get { return _mobilize; }
            set { _mobilize = value; }
        }

        private int _defense;
        [ProtoMember(12, IsRequired = false, Name = @"defense", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int defense
        {
            get { return _defense; }
            set { _defense = value; }
        }

        private int _inspire;
        [ProtoMember(13, IsRequired = false, Name = @"inspire", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int inspire
        {
            get { return _inspire; }
            set { _inspire = value; }
        }

        /// <summary>
        /// Holds wire fields whose tags no member above claims. It is created lazily through
        /// GetExtensionObject, so a message without such data carries no extra object.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject,createIfMissing); }
    }
}
