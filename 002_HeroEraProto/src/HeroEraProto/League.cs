/*
 * Declares the protobuf-net message classes for league data, league creation, batched updates,
 * activation codes, an online-time notice and a version exchange. Each class is a property bag
 * whose ProtoMember tag numbers fix the wire layout; property names play no part on the wire, and
 * ProtoBuf.Serializer reads and writes instances with no hand-written code. LeagueBasicInfo is the
 * full snapshot and travels nested inside LeagueLoginReturn. UpdateLeagueData carries a list of
 * UpdateLeagueInfo type/value pairs. Every class keeps an extension object, so fields it does not
 * declare are held on read and written back on the next write.
 */
using System; 
 using System.Collections.Generic; 
 using ProtoBuf; 
 using ProtoBuf.Meta; 
 
 namespace HeroEraProto { 
 	// 角色内容
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeagueBasicInfo")]
	public class LeagueBasicInfo : global::ProtoBuf.IExtensible {
		/// <summary>
		/// LeagueBasicInfo has 47 tagged members, numbered 1 to 47 with no gaps, and most of them
		/// are int values. protobuf-net builds an instance through this empty constructor and then
		/// fills in the tags it finds. Any tag absent from the stream therefore keeps the value set
		/// by its field initialiser below.
		/// </summary>
		public LeagueBasicInfo() {}

		/// <summary>
		/// league_name is the only required member of this class and starts null, unlike the
		/// optional strings further down, which start as string.Empty. IsRequired exempts it from
		/// the default-value skip that the optional members get.
		/// </summary>
		private string _league_name;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string league_name {
			get { return _league_name; }
			set { _league_name = value; }
		}

		private int _league_id = default(int);
		/// <summary>
		/// Optional ints declare DefaultValue(0), so protobuf-net does not write one that equals 0.
		/// A reader that finds the tag missing keeps the initialiser's 0, so both sides end up with
		/// the same value and a zero costs no bytes. TwosComplement writes a plain varint: 300
		/// takes two bytes, while any negative int takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int league_id {
			get { return _league_id; }
			set { _league_id = value; }
		}
		private int _league_level = default(int);
		/// <summary>
		/// Each optional int below follows the same pattern as league_id. Only the tag number
		/// matters on the wire, so a property can be renamed freely. Changing or reusing a tag
		/// number breaks decoding against any peer still using the old number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"league_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int league_level {
			get { return _league_level; }
			set { _league_level = value; }
		}
		private int _map_id = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int map_id {
			get { return _map_id; }
			set { _map_id = value; }
		}
		private int _prestige = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"prestige", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int prestige {
			get { return _prestige; }
			set { _prestige = value; }
		}
		private int _gold = default(int);
		/// <summary>
		/// gold, like every counter here, is a 32-bit int. Values above 2,147,483,647 cannot be
		/// held, and the setter stores whatever it is given with no range check.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int gold {
			get { return _gold; }
			set { _gold = value; }
		}
		private int _pve_energy = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"pve_energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int pve_energy {
			get { return _pve_energy; }
			set { _pve_energy = value; }
		}
		private int _pvp_energy = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"pvp_energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int pvp_energy {
			get { return _pvp_energy; }
			set { _pvp_energy = value; }
		}
		private int _general_soul = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"general_soul", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int general_soul {
			get { return _general_soul; }
			set { _general_soul = value; }
		}
		private int _star_soul = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"star_soul", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int star_soul {
			get { return _star_soul; }
			set { _star_soul = value; }
		}
		private int _wujiang_exp = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"wujiang_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int wujiang_exp {
			get { return _wujiang_exp; }
			set { _wujiang_exp = value; }
		}
		private int _army_exp = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"army_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int army_exp {
			get { return _army_exp; }
			set { _army_exp = value; }
		}
		private int _first_strike = default(int);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"first_strike", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int first_strike {
			get { return _first_strike; }
			set { _first_strike = value; }
		}
		private int _title = default(int);
		/// <summary>
		/// title (tag 14) and title_level (tag 27) are separate members. Nothing in this class
		/// derives one from the other, so each must be set on its own.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int title {
			get { return _title; }
			set { _title = value; }
		}
		private int _faction_id = default(int);
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"faction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int faction_id {
			get { return _faction_id; }
			set { _faction_id = value; }
		}
		private int _contribution = default(int);
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int contribution {
			get { return _contribution; }
			set { _contribution = value; }
		}
		private int _vip_level = default(int);
		/// <summary>
		/// vip_level and vip_exp are stored independently under tags 17 and 18. The class computes
		/// neither from the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int vip_level {
			get { return _vip_level; }
			set { _vip_level = value; }
		}
		private int _vip_exp = default(int);
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"vip_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int vip_exp {
			get { return _vip_exp; }
			set { _vip_exp = value; }
		}
		private int _pay_diamond = default(int);
		/// <summary>
		/// pay_diamond (tag 19) and diamond (tag 20) are independent fields. Neither is a sum or
		/// part of the other in this code.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"pay_diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int pay_diamond {
			get { return _pay_diamond; }
			set { _pay_diamond = value; }
		}
		private int _diamond = default(int);
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int diamond {
			get { return _diamond; }
			set { _diamond = value; }
		}
		private int _pve_cd_time = default(int);
		/// <summary>
		/// The two cd_time fields are plain ints with no unit fixed here. Each is stored and
		/// returned exactly as set or received.
		/// </summary>
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"pve_cd_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int pve_cd_time {
			get { return _pve_cd_time; }
			set { _pve_cd_time = value; }
		}
		private int _pvp_cd_time = default(int);
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"pvp_cd_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int pvp_cd_time {
			get { return _pvp_cd_time; }
			set { _pvp_cd_time = value; }
		}
		private int _max_hero_number = default(int);
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"max_hero_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int max_hero_number {
			get { return _max_hero_number; }
			set { _max_hero_number = value; }
		}
		private int _max_friend_number = default(int);
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"max_friend_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int max_friend_number {
			get { return _max_friend_number; }
			set { _max_friend_number = value; }
		}
		private int _max_enemy_number = default(int);
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"max_enemy_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int max_enemy_number {
			get { return _max_enemy_number; }
			set { _max_enemy_number = value; }
		}
		private int _max_black_list_number = default(int);
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"max_black_list_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int max_black_list_number {
			get { return _max_black_list_number; }
			set { _max_black_list_number = value; }
		}
		private int _title_level = default(int);
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"title_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int title_level {
			get { return _title_level; }
			set { _title_level = value; }
		}
		private int _league_icon = default(int);
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"league_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int league_icon {
			get { return _league_icon; }
			set { _league_icon = value; }
		}
		private int _freevip_lev = default(int);
		[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"freevip_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int freevip_lev {
			get { return _freevip_lev; }
			set { _freevip_lev = value; }
		}
		private int _freevip_endtime = default(int);
		/// <summary>
		/// The three *_endtime fields are 32-bit ints with no unit or epoch fixed in this class.
		/// They pass through unchanged, and a zero is not written to the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"freevip_endtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int freevip_endtime {
			get { return _freevip_endtime; }
			set { _freevip_endtime = value; }
		}
		private int _mouthvip_endtime = default(int);
		[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"mouthvip_endtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int mouthvip_endtime {
			get { return _mouthvip_endtime; }
			set { _mouthvip_endtime = value; }
		}
		private int _evervip_endtime = default(int);
		[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"evervip_endtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int evervip_endtime {
			get { return _evervip_endtime; }
			set { _evervip_endtime = value; }
		}
		private int _gm_level = default(int);
		[global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"gm_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int gm_level {
			get { return _gm_level; }
			set { _gm_level = value; }
		}
		private int _pvp_money = default(int);
		[global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"pvp_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int pvp_money {
			get { return _pvp_money; }
			set { _pvp_money = value; }
		}
		private int _stone_essence = default(int);
		[global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"stone_essence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int stone_essence {
			get { return _stone_essence; }
			set { _stone_essence = value; }
		}
		private int _medicine_essence = default(int);
		[global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"medicine_essence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int medicine_essence {
			get { return _medicine_essence; }
			set { _medicine_essence = value; }
		}
		private int _equip_rune = default(int);
		[global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"equip_rune", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int equip_rune {
			get { return _equip_rune; }
			set { _equip_rune = value; }
		}
		private int _power = default(int);
		[global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int power {
			get { return _power; }
			set { _power = value; }
		}
		private int _kill_monster_num = default(int);
		[global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"kill_monster_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int kill_monster_num {
			get { return _kill_monster_num; }
			set { _kill_monster_num = value; }
		}
		/// <summary>
		/// Repeated ints have a readonly field and a getter only. protobuf-net adds decoded items
		/// to the existing list rather than assigning a new one, so deserialising into an instance
		/// that already holds items appends to them. Without IsPacked, each element is written with
		/// its own key. Three ids 5, 7 and 9 take nine bytes: a two-byte key (tag 40 needs two
		/// varint bytes) plus one value byte each. An empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _skill_list = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(40, Name=@"skill_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public System.Collections.Generic.List<int> skill_list {
			get { return _skill_list; }
		}
  
		/// <summary>
		/// faction_skilllist has no setter either, so callers fill it with Add and empty it with
		/// Clear. It follows the same append-on-read rule as skill_list, and one entry is written
		/// per element under tag 41.
		/// </summary>
		private readonly global::System.Collections.Generic.List<LeagueFactionSkill> _faction_skilllist = new global::System.Collections.Generic.List<LeagueFactionSkill>();
		[global::ProtoBuf.ProtoMember(41, Name=@"faction_skilllist", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<LeagueFactionSkill> faction_skilllist {
			get { return _faction_skilllist; }
		}
  
		/// <summary>
		/// Optional strings start as string.Empty and declare DefaultValue(""), so an empty value
		/// is not written. A missing tag then reads back as empty rather than null.
		/// </summary>
		private string _create_time = string.Empty;
		[global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"create_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string create_time {
			get { return _create_time; }
			set { _create_time = value; }
		}
		private int _cross_money = default(int);
		[global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"cross_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int cross_money {
			get { return _cross_money; }
			set { _cross_money = value; }
		}
		private string _line_account = string.Empty;
		/// <summary>
		/// The line_* strings and line_headshow (tags 44 to 47) share the names line_account and
		/// line_head with CreateLeagueRequest. Tags are not shared between classes, though: there
		/// those two are numbered 3 and 4.
		/// </summary>
		[global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"line_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string line_account {
			get { return _line_account; }
			set { _line_account = value; }
		}
		private string _line_head = string.Empty;
		[global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"line_head", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string line_head {
			get { return _line_head; }
			set { _line_head = value; }
		}
		private string _line_sign = string.Empty;
		[global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"line_sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string line_sign {
			get { return _line_sign; }
			set { _line_sign = value; }
		}
		private int _line_headshow = default(int);
		[global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"line_headshow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int line_headshow {
			get { return _line_headshow; }
			set { _line_headshow = value; }
		}
		/// <summary>
		/// Holds fields read from the stream whose tag numbers this class does not declare, such as
		/// a tag 48 sent by a peer. protobuf-net writes them back out on serialisation, so a
		/// read-then-write pass keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Extensible.GetExtensionObject creates the holder only when createIfMissing is true. It
		/// therefore stays null for messages that carried no unknown fields.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	// 角色更新
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateLeagueInfo")]
	public class UpdateLeagueInfo : global::ProtoBuf.IExtensible {
		/// <summary>
		/// UpdateLeagueInfo is one change, keyed by type_id. Both members are required, so each
		/// entry always writes both tags, even when value is 0. Entries travel as a list inside
		/// UpdateLeagueData.
		/// </summary>
		public UpdateLeagueInfo() {}
		
		/// <summary>
		/// The enum is written as a varint of its numeric value. Its members and their meanings are
		/// not declared in this file.
		/// </summary>
		private LeagueInfoType _type_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public LeagueInfoType type_id {
			get { return _type_id; }
			set { _type_id = value; }
		}
		/// <summary>
		/// A single int carries the value for every kind of update. Anything outside the int range
		/// cannot be sent through this field.
		/// </summary>
		private int _value;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int value {
			get { return _value; }
			set { _value = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	// 登陆请求
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeagueLoginRequest")]
	public class LeagueLoginRequest : global::ProtoBuf.IExtensible {
		/// <summary>
		/// All four members of LeagueLoginRequest are required. user_name and password start null,
		/// while user_id and random_key start at 0 and are written even when they are 0.
		/// </summary>
		public LeagueLoginRequest() {}
		
		private string _user_name;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string user_name {
			get { return _user_name; }
			set { _user_name = value; }
		}
		/// <summary>
		/// password is an ordinary string field. This class stores and serialises it exactly as
		/// given, with no transformation of its own.
		/// </summary>
		private string _password;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string password {
			get { return _password; }
			set { _password = value; }
		}
		private int _user_id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int user_id {
			get { return _user_id; }
			set { _user_id = value; }
		}
		private long _random_key;
		/// <summary>
		/// The 64-bit key is written as a plain varint. That takes up to ten bytes, and any
		/// negative key always takes the full ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"random_key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long random_key {
			get { return _random_key; }
			set { _random_key = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	// 登陆回包
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeagueLoginReturn")]
	public class LeagueLoginReturn : global::ProtoBuf.IExtensible {
		/// <summary>
		/// LeagueLoginReturn always writes retcode and if_have_league. league_basic_info is
		/// optional. Nothing here ties the flag to the snapshot's presence, so a reader checks
		/// league_basic_info for null on its own.
		/// </summary>
		public LeagueLoginReturn() {}
		
		private int _retcode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int retcode {
			get { return _retcode; }
			set { _retcode = value; }
		}
		private bool _if_have_league;
		/// <summary>
		/// The bool goes out as a one-byte varint, 0 or 1. Because the member is required, false is
		/// written rather than skipped.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"if_have_league", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool if_have_league {
			get { return _if_have_league; }
			set { _if_have_league = value; }
		}
		/// <summary>
		/// With the null initialiser and DefaultValue(null), a null snapshot writes no tag 3 at
		/// all. When it is present, the whole LeagueBasicInfo is nested under tag 3 together with
		/// its own lists and extension fields.
		/// </summary>
		private LeagueBasicInfo _league_basic_info = null;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"league_basic_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public LeagueBasicInfo league_basic_info {
			get { return _league_basic_info; }
			set { _league_basic_info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	// 创建联盟请求
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateLeagueRequest")]
	public class CreateLeagueRequest : global::ProtoBuf.IExtensible {
		/// <summary>
		/// CreateLeagueRequest requires league_icon and league_name. It adds two optional strings
		/// that fall back to empty when absent. Its tags 1 to 4 are unrelated to the tag numbers of
		/// the same-named LeagueBasicInfo members.
		/// </summary>
		public CreateLeagueRequest() {}
		
		private int _league_icon;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int league_icon {
			get { return _league_icon; }
			set { _league_icon = value; }
		}
		/// <summary>
		/// league_name is required and starts null until set, as it does in LeagueBasicInfo.
		/// </summary>
		private string _league_name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string league_name {
			get { return _league_name; }
			set { _league_name = value; }
		}
		private string _line_account = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"line_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string line_account {
			get { return _line_account; }
			set { _line_account = value; }
		}
		private string _line_head = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"line_head", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string line_head {
			get { return _line_head; }
			set { _line_head = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	// 创建联盟回包
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateLeagueReturn")]
	public class CreateLeagueReturn : global::ProtoBuf.IExtensible {
		/// <summary>
		/// The only member is the required retcode, so every reply carries tag 1, even for 0. The
		/// meaning of each code is not defined in this class.
		/// </summary>
		public CreateLeagueReturn() {}
		
		private int _retcode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int retcode {
			get { return _retcode; }
			set { _retcode = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	// 内容更新
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateLeagueData")]
	public class UpdateLeagueData : global::ProtoBuf.IExtensible {
		/// <summary>
		/// UpdateLeagueData batches any number of UpdateLeagueInfo entries. An empty list writes no
		/// bytes, giving an empty message. Entries keep their list order on the wire and when read
		/// back.
		/// </summary>
		public UpdateLeagueData() {}
		
		/// <summary>
		/// The list is readonly with a getter only. Senders fill it with Add, and on receipt
		/// protobuf-net appends the decoded entries to it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<UpdateLeagueInfo> _update_info = new global::System.Collections.Generic.List<UpdateLeagueInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"update_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<UpdateLeagueInfo> update_info {
			get { return _update_info; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	// 激活码请求
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InputActivationCode")]
	public class InputActivationCode : global::ProtoBuf.IExtensible {
		/// <summary>
		/// InputActivationCode declares no members. Serialising it yields zero bytes apart from any
		/// extension fields it holds, so the message's type is all it conveys.
		/// </summary>
		public InputActivationCode() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// ActivationCodeRequest has a single required string under tag 1, which starts null until set.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivationCodeRequest")]
	public class ActivationCodeRequest : global::ProtoBuf.IExtensible {
		public ActivationCodeRequest() {}
		
		private string _activation_code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"activation_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string activation_code {
			get { return _activation_code; }
			set { _activation_code = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	// 激活码回包
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivationCodeReturn")]
	public class ActivationCodeReturn : global::ProtoBuf.IExtensible {
		/// <summary>
		/// ActivationCodeReturn has the same shape as CreateLeagueReturn: one required int under
		/// tag 1. A given retcode produces identical bytes for both, so only the type the reader
		/// deserialises into tells them apart.
		/// </summary>
		public ActivationCodeReturn() {}
		
		private int _retcode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"retcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int retcode {
			get { return _retcode; }
			set { _retcode = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// UnAdultInfo has two required ints, both always written even when 0. online_seconds holds at
	/// most 2,147,483,647, and the class does not reject negative values.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnAdultInfo")]
	public class UnAdultInfo : global::ProtoBuf.IExtensible {
		public UnAdultInfo() {}
		
		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type {
			get { return _type; }
			set { _type = value; }
		}
		private int _online_seconds;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"online_seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int online_seconds {
			get { return _online_seconds; }
			set { _online_seconds = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// GetVersionRequest carries client_version as opaque text under tag 1. The class neither
	/// parses nor compares versions.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVersionRequest")]
	public class GetVersionRequest : global::ProtoBuf.IExtensible {
		public GetVersionRequest() {}
		
		private string _client_version;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"client_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string client_version {
			get { return _client_version; }
			set { _client_version = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	
	/// <summary>
	/// GetVersionReturn mirrors GetVersionRequest with server_version under the same tag 1. Its
	/// bytes match a request holding the same text, so the receiving code must already know which
	/// type to deserialise.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVersionReturn")]
	public class GetVersionReturn : global::ProtoBuf.IExtensible {
		public GetVersionReturn() {}
		
		private string _server_version;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"server_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string server_version {
			get { return _server_version; }
			set { _server_version = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
