/*
 * Describes one actor entry as a protobuf-net message of nine optional fields, and
 * RetCrossCityInfo reuses this type in several of its lists. Each field has a DefaultValue equal
 * to its C# default, so protobuf-net leaves out a field holding 0 or an empty string when it
 * serializes. A reader then sees that same default, so an explicit zero and an absent field cannot
 * be told apart. Tags read from the wire that no member here declares are kept in extensionObject.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace HeroEraProto
{
    [Serializable, ProtoContract(Name = @"CrossActorInfo")]
    public class CrossActorInfo : IExtensible
    {
        private int _server_id;
        /// <summary>
        /// Fields are identified on the wire by tag number, not by property name or declaration
        /// order. Changing a number breaks compatibility with any peer still using the old one.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"server_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int server_id
        {
            get { return _server_id; }
            set { _server_id = value; }
        }

        private int _actor_id;
        [ProtoMember(2, IsRequired = false, Name = @"actor_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int actor_id
        {
            get { return _actor_id; }
            set { _actor_id = value; }
        }

        /// <summary>
        /// Starts as string.Empty rather than null, so a new actor already matches DefaultValue("")
        /// and the name is not written until it is set to something else.
        /// </summary>
        private string _actor_name = string.Empty;
        [ProtoMember(3, IsRequired = false, Name = @"actor_name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string actor_name
        {
            get { return _actor_name; }
            set { _actor_name = value; }
        }

        private int _hp;
        /// <summary>
        /// TwosComplement encodes ints as plain varints. A small positive hp takes one or two
        /// bytes, while a negative one takes ten.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"hp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int hp
        {
            get { return _hp; }
            set { _hp = value; }
        }

        private int _life_num;
        [ProtoMember(5, IsRequired = false, Name = @"life_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int life_num
        {
            get { return _life_num; }
            set { _life_num = value; }
        }

        private int _att_num;
        [ProtoMember(6, IsRequired = false, Name = @"att_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int att_num
        {
            get { return _att_num; }
            set { _att_num = value; }
        }

        private int _country;
        [ProtoMember(7, IsRequired = false, Name = @"country", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int country
        {
            get { return _country; }
            set { _country = value; }
        }

        private int _die_time;
        [ProtoMember(8, IsRequired = false, Name = @"die_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int die_time
        {
            get { return _die_time; }
            set { _die_time = value; }
        }

        private int _online;
        [ProtoMember(9, IsRequired = false, Name = @"online", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int online
        {
            get { return _online; }
            set { _online = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject,createIfMissing); }
    }
}
