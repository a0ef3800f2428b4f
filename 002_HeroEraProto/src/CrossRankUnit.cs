using System;
using System.ComponentModel;
using ProtoBuf;

namespace HeroEraProto
{
    /// <summary>
    /// One entry of a country battle rank list: the player's name, server, country, office, level,
    /// power, the ranked value and the wins.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CrossRankUnit")]
    public class CrossRankUnit : IExtensible
    {
        private string _s_name = "";
        [ProtoMember(1, IsRequired = false, Name = @"s_name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string s_name
        {
            get { return _s_name; }
            set { _s_name = value; }
        }

        private int _server_id;
        [ProtoMember(2, IsRequired = false, Name = @"server_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int server_id
        {
            get { return _server_id; }
            set { _server_id = value; }
        }

        private int _country;
        [ProtoMember(3, IsRequired = false, Name = @"country", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int country
        {
            get { return _country; }
            set { _country = value; }
        }

        private int _office;
        [ProtoMember(4, IsRequired = false, Name = @"office", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int office
        {
            get { return _office; }
            set { _office = value; }
        }

        private int _n_lev;
        [ProtoMember(5, IsRequired = false, Name = @"n_lev", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int n_lev
        {
            get { return _n_lev; }
            set { _n_lev = value; }
        }

        private int _n_power;
        [ProtoMember(6, IsRequired = false, Name = @"n_power", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int n_power
        {
            get { return _n_power; }
            set { _n_power = value; }
        }

        private int _n_value;
        [ProtoMember(7, IsRequired = false, Name = @"n_value", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int n_value
        {
            get { return _n_value; }
            set { _n_value = value; }
        }

        private int _win_num;
        [ProtoMember(8, IsRequired = false, Name = @"win_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int win_num
        {
            get { return _win_num; }
            set { _win_num = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject,createIfMissing); }
    }
}
