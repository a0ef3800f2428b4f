/*
 * Declares the protobuf-net message contracts that this program's messages are serialized into and
 * read back from. Each class is a flat bag of int-sized fields, or of lists of other classes in
 * this file, tied to numbered protobuf tags. FBProp objects nest inside AreaFBDetailProp, and
 * those nest inside AreaFBDataReturn. PokerItem lists appear inside FBSweepRewardInfo and
 * QuitFBBattleReturn. FBSweepRewardInfo objects are in turn listed inside UseCDFBBattleReturn. No
 * class has behaviour beyond storing values, and every one keeps unknown wire fields through
 * IExtensible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace HeroEraProto
{
    [Serializable, ProtoContract(Name = @"ReqFactionBossAeardMsg")]
    public partial class ReqFactionBossAeardMsg : IExtensible
    {
        /// <summary>
        /// The request carries four ints at tags 1 to 4. The first two are always written. The last
        /// two are written only when non-zero.
        /// </summary>
        public ReqFactionBossAeardMsg() { }

        /// <summary>
        /// With IsRequired = true the serializer writes this field even when it is 0, so it is
        /// always present in the encoded bytes.
        /// </summary>
        private int _award_type;
        [ProtoMember(1, IsRequired = true, Name = @"award_type", DataFormat = DataFormat.TwosComplement)]
        public int award_type
        {
            get { return _award_type; }
            set { _award_type = value; }
        }
        private int _fb_lev;
        [ProtoMember(2, IsRequired = true, Name = @"fb_lev", DataFormat = DataFormat.TwosComplement)]
        public int fb_lev
        {
            get { return _fb_lev; }
            set { _fb_lev = value; }
        }
        /// <summary>
        /// Optional with a default of 0, so protobuf-net skips writing it whenever it equals 0. A
        /// receiver therefore reads 0 both when the sender set 0 and when the sender never set it.
        /// </summary>
        private int _boss_type = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"boss_type", DataFormat = DataFormat.TwosComplement)]
        public int boss_type
        {
            get { return _boss_type; }
            set { _boss_type = value; }
        }
        /// <summary>
        /// Tag 4 is the highest tag in this class, so any new field here needs an unused tag
        /// number. Reusing 1 to 4 would make old and new payloads decode into the wrong properties.
        /// </summary>
        private int _box_index = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"box_index", DataFormat = DataFormat.TwosComplement)]
        public int box_index
        {
            get { return _box_index; }
            set { _box_index = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare, captured while deserializing so
        /// that re-serializing the object writes them out again. It stays null until something asks
        /// for it with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Hands off to protobuf-net's Extensible helper, which allocates the store in
        /// extensionObject only when createIfMissing is true. Otherwise it can return null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"RetFactionBossAeardMsg")]
    public partial class RetFactionBossAeardMsg : IExtensible
    {
        /// <summary>
        /// The field names repeat those of ReqFactionBossAeardMsg, but each sits one tag higher
        /// because recode takes tag 1. For example, a request with award_type=2 and fb_lev=5 puts 2
        /// under tag 1 and 5 under tag 2. Read as this class, it yields recode=2, award_type=5 and
        /// fb_lev left at 0, so the two classes are not interchangeable.
        /// </summary>
        public RetFactionBossAeardMsg() { }

        /// <summary>
        /// Required, so it is always written, including a value of 0. This class gives no meaning
        /// to particular values.
        /// </summary>
        private int _recode;
        [ProtoMember(1, IsRequired = true, Name = @"recode", DataFormat = DataFormat.TwosComplement)]
        public int recode
        {
            get { return _recode; }
            set { _recode = value; }
        }
        private int _award_type;
        [ProtoMember(2, IsRequired = true, Name = @"award_type", DataFormat = DataFormat.TwosComplement)]
        public int award_type
        {
            get { return _award_type; }
            set { _award_type = value; }
        }
        private int _fb_lev;
        [ProtoMember(3, IsRequired = true, Name = @"fb_lev", DataFormat = DataFormat.TwosComplement)]
        public int fb_lev
        {
            get { return _fb_lev; }
            set { _fb_lev = value; }
        }
        private int _boss_type = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"boss_type", DataFormat = DataFormat.TwosComplement)]
        public int boss_type
        {
            get { return _boss_type; }
            set { _boss_type = value; }
        }
        private int _box_index = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"box_index", DataFormat = DataFormat.TwosComplement)]
        public int box_index
        {
            get { return _box_index; }
            set { _box_index = value; }
        }
        /// <summary>
        /// The one field with no counterpart in the request. Like the other optional fields, it is
        /// not written when it is 0.
        /// </summary>
        private int _award_id = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"award_id", DataFormat = DataFormat.TwosComplement)]
        public int award_id
        {
            get { return _award_id; }
            set { _award_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"FactionBossDamageUnit")]
    public partial class FactionBossDamageUnit : IExtensible
    {
        /// <summary>
        /// A list element rather than a standalone reply: RetFactionBossDamageRankMsg holds these
        /// under its tag 1. All three fields are required, so every entry encodes all three ints,
        /// zeros included.
        /// </summary>
        public FactionBossDamageUnit() { }
        
        private int _league_id;
        [ProtoMember(1, IsRequired = true, Name = @"league_id", DataFormat = DataFormat.TwosComplement)]
        public int league_id
        {
            get { return _league_id; }
            set { _league_id = value; }
        }
        private int _att_num;
        [ProtoMember(2, IsRequired = true, Name = @"att_num", DataFormat = DataFormat.TwosComplement)]
        public int att_num
        {
            get { return _att_num; }
            set { _att_num = value; }
        }
        /// <summary>
        /// TwosComplement is plain varint encoding. Small non-negative values take one or two
        /// bytes, while any negative value takes ten bytes. The range is that of int, so totals
        /// above 2147483647 cannot be carried here.
        /// </summary>
        private int _ndamage;
        [ProtoMember(3, IsRequired = true, Name = @"ndamage", DataFormat = DataFormat.TwosComplement)]
        public int ndamage
        {
            get { return _ndamage; }
            set { _ndamage = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"RetFactionBossDamageRankMsg")]
    public partial class RetFactionBossDamageRankMsg : IExtensible
    {
        /// <summary>
        /// The whole reply is one repeated field. Entries are written in list order and appended in
        /// the same order when read, so any ranking order is exactly the order the sender's list
        /// had.
        /// </summary>
        public RetFactionBossDamageRankMsg() { }

        /// <summary>
        /// Readonly with a getter only: protobuf-net fills this existing list by adding to it, so
        /// callers Add or Clear rather than assign. Reading into an instance that already holds
        /// entries appends to them. An empty list writes nothing and reads back as an empty list,
        /// not null.
        /// </summary>
        private readonly List<FactionBossDamageUnit> _damage_list = new List<FactionBossDamageUnit>();
        /// <summary>
        /// For a message element type, Default format writes each entry as a separate
        /// length-prefixed sub-message under tag 1, repeated once per entry.
        /// </summary>
        [ProtoMember(1, Name = @"damage_list", DataFormat = DataFormat.Default)]
        public List<FactionBossDamageUnit> damage_list
        {
            get { return _damage_list; }
        }
    
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"ReqResetFBRuleMsg")]
    public partial class ReqResetFBRuleMsg : IExtensible
    {
        /// <summary>
        /// A single required int. RetResetFBRuleMsg declares the same field at the same tag, so
        /// unlike the award pair above, the bytes of either class decode as the other with the
        /// value intact.
        /// </summary>
        public ReqResetFBRuleMsg() { }

        private int _reset_rule;
        [ProtoMember(1, IsRequired = true, Name = @"reset_rule", DataFormat = DataFormat.TwosComplement)]
        public int reset_rule
        {
            get { return _reset_rule; }
            set { _reset_rule = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"RetResetFBRuleMsg")]
    public partial class RetResetFBRuleMsg : IExtensible
    {
        /// <summary>
        /// Mirrors the request field for field. With reset_rule=3 both classes encode to the same
        /// two bytes, 0x08 0x03: tag 1, wire type 0, then the value.
        /// </summary>
        public RetResetFBRuleMsg() { }

        private int _reset_rule;
        [ProtoMember(1, IsRequired = true, Name = @"reset_rule", DataFormat = DataFormat.TwosComplement)]
        public int reset_rule
        {
            get { return _reset_rule; }
            set { _reset_rule = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"RetBuyFactionFBAttNumMsg")]
    public partial class RetBuyFactionFBAttNumMsg : IExtensible
    {
        /// <summary>
        /// Three required ints, so every reply carries recode, att_num and buy_att_num even when
        /// all are 0.
        /// </summary>
        public RetBuyFactionFBAttNumMsg() { }

        private int _recode;
        [ProtoMember(1, IsRequired = true, Name = @"recode", DataFormat = DataFormat.TwosComplement)]
        public int recode
        {
            get { return _recode; }
            set { _recode = value; }
        }
        private int _att_num;
        [ProtoMember(2, IsRequired = true, Name = @"att_num", DataFormat = DataFormat.TwosComplement)]
        public int att_num
        {
            get { return _att_num; }
            set { _att_num = value; }
        }
        private int _buy_att_num;
        [ProtoMember(3, IsRequired = true, Name = @"buy_att_num", DataFormat = DataFormat.TwosComplement)]
        public int buy_att_num
        {
            get { return _buy_att_num; }
            set { _buy_att_num = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"UpdateFactionBossInfoMsg")]
    public partial class UpdateFactionBossInfoMsg : IExtensible
    {
        /// <summary>
        /// Unlike most replies here, this one has no recode field. Three fields are required and
        /// kill_id is optional.
        /// </summary>
        public UpdateFactionBossInfoMsg() { }

        private int _fb_lev;
        [ProtoMember(1, IsRequired = true, Name = @"fb_lev", DataFormat = DataFormat.TwosComplement)]
        public int fb_lev
        {
            get { return _fb_lev; }
            set { _fb_lev = value; }
        }
        private int _boss_type;
        [ProtoMember(2, IsRequired = true, Name = @"boss_type", DataFormat = DataFormat.TwosComplement)]
        public int boss_type
        {
            get { return _boss_type; }
            set { _boss_type = value; }
        }
        private int _boss_hp;
        [ProtoMember(3, IsRequired = true, Name = @"boss_hp", DataFormat = DataFormat.TwosComplement)]
        public int boss_hp
        {
            get { return _boss_hp; }
            set { _boss_hp = value; }
        }
        /// <summary>
        /// Optional with default 0, so a kill_id of 0 is never put on the wire. A reader sees 0
        /// whether or not the sender set it.
        /// </summary>
        private int _kill_id = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"kill_id", DataFormat = DataFormat.TwosComplement)]
        public int kill_id
        {
            get { return _kill_id; }
            set { _kill_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"RetChangeFactionLeaderMsg")]
    public partial class RetChangeFactionLeaderMsg : IExtensible
    {
        public RetChangeFactionLeaderMsg() { }

        private int _recode;
        [ProtoMember(1, IsRequired = true, Name = @"recode", DataFormat = DataFormat.TwosComplement)]
        public int recode
        {
            get { return _recode; }
            set { _recode = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name = @"FBProp")]
    public partial class FBProp : IExtensible
    {
        /// <summary>
        /// Only fb_id is required. With fb_id=3 and the other three fields at 0, the record encodes
        /// as just 0x08 0x03. Each non-zero optional field adds its own tag and value.
        /// </summary>
        public FBProp() {}
        
        /// <summary>
        /// Required, so it is written even when 0, which keeps every FBProp entry identifiable in
        /// the fb list of AreaFBDetailProp.
        /// </summary>
        private int _fb_id;
        [ProtoMember(1, IsRequired = true, Name = @"fb_id", DataFormat = DataFormat.TwosComplement)]
        public int fb_id
        {
            get { return _fb_id; }
            set { _fb_id = value; }
        }
        private int _fb_star = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"fb_star", DataFormat = DataFormat.TwosComplement)]
        public int fb_star
        {
            get { return _fb_star; }
            set { _fb_star = value; }
        }
        private int _remain_times = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"remain_times", DataFormat = DataFormat.TwosComplement)]
        public int remain_times
        {
            get { return _remain_times; }
            set { _remain_times = value; }
        }
        private int _buy_times = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"buy_times", DataFormat = DataFormat.TwosComplement)]
        public int buy_times
        {
            get { return _buy_times; }
            set { _buy_times = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"AreaFBDetailProp")]
    public partial class AreaFBDetailProp : IExtensible
    {
        /// <summary>
        /// One level of the nesting inside AreaFBDataReturn. It pairs a required area_fb_id with
        /// the FBProp records listed under it.
        /// </summary>
        public AreaFBDetailProp() { }
        
        private int _area_fb_id;
        [ProtoMember(1, IsRequired = true, Name = @"area_fb_id", DataFormat = DataFormat.TwosComplement)]
        public int area_fb_id
        {
            get { return _area_fb_id; }
            set { _area_fb_id = value; }
        }

        /// <summary>
        /// Getter-only list that the serializer appends into, under the same rules as damage_list
        /// above. An area with no FBProp entries writes only its area_fb_id.
        /// </summary>
        private readonly List<FBProp> _fb = new List<FBProp>();
        [ProtoMember(2, Name = @"fb", DataFormat = DataFormat.Default)]
        public List<FBProp> fb
        {
            get { return _fb; }
        }
    
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"PokerItem")]
    public partial class PokerItem : IExtensible
    {
        /// <summary>
        /// A pair of required ints, item_id and num. It is the element type of
        /// FBSweepRewardInfo.fb_sweep_reward and QuitFBBattleReturn.fb_reward.
        /// </summary>
        public PokerItem() { }

        private int _item_id;
        [ProtoMember(1, IsRequired = true, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
        public int item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }
        private int _num;
        [ProtoMember(2, IsRequired = true, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"FBSweepRewardInfo")]
    public partial class FBSweepRewardInfo : IExtensible
    {
        /// <summary>
        /// A protobuf repeated field cannot directly hold another repeated field. This single-list
        /// wrapper is what lets UseCDFBBattleReturn carry a list of PokerItem lists, one wrapper
        /// per element of sweep_reward.
        /// </summary>
        public FBSweepRewardInfo() {}
        
        private readonly List<PokerItem> _fb_sweep_reward = new List<PokerItem>();
        [ProtoMember(1, Name = @"fb_sweep_reward", DataFormat = DataFormat.Default)]
        public List<PokerItem> fb_sweep_reward
        {
            get { return _fb_sweep_reward; }
        }
    
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"AreaFBDataReturn")]
    public partial class AreaFBDataReturn : IExtensible
    {
        /// <summary>
        /// The top of a three-level tree: this list holds AreaFBDetailProp entries, each holds
        /// FBProp entries, and each of those holds four ints.
        /// </summary>
        public AreaFBDataReturn() {}
        
        private readonly List<AreaFBDetailProp> _all_area_fb_data = new List<AreaFBDetailProp>();
        [ProtoMember(1, Name = @"all_area_fb_data", DataFormat = DataFormat.Default)]
        public List<AreaFBDetailProp> all_area_fb_data
        {
            get { return _all_area_fb_data; }
        }
    
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name = @"FBBattleRequest")]
    public partial class FBBattleRequest : IExtensible
    {
        /// <summary>
        /// Three required fields at tags 1 to 3. QuitFBBattleRequest and UseCDFBBattleRequest use
        /// the same names and tags for fb_type, area_fb_id and fb_id, and add one more field at tag
        /// 4.
        /// </summary>
        public FBBattleRequest() { }

        /// <summary>
        /// Typed as FBType rather than int, but written with TwosComplement as a varint integer at
        /// tag 1, like the int fields.
        /// </summary>
        private FBType _fb_type;
        [ProtoMember(1, IsRequired = true, Name = @"fb_type", DataFormat = DataFormat.TwosComplement)]
        public FBType fb_type
        {
            get { return _fb_type; }
            set { _fb_type = value; }
        }
        private int _area_fb_id;
        [ProtoMember(2, IsRequired = true, Name = @"area_fb_id", DataFormat = DataFormat.TwosComplement)]
        public int area_fb_id
        {
            get { return _area_fb_id; }
            set { _area_fb_id = value; }
        }
        private int _fb_id;
        [ProtoMember(3, IsRequired = true, Name = @"fb_id", DataFormat = DataFormat.TwosComplement)]
        public int fb_id
        {
            get { return _fb_id; }
            set { _fb_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"FBBattleReturn")]
    public partial class FBBattleReturn : IExtensible
    {
        /// <summary>
        /// Returns retcode and fb_id only. Unlike the quit and sweep replies, it has no area_fb_id.
        /// </summary>
        public FBBattleReturn() { }
        
        private int _retcode;
        [ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = DataFormat.TwosComplement)]
        public int retcode
        {
            get { return _retcode; }
            set { _retcode = value; }
        }
        private int _fb_id;
        [ProtoMember(2, IsRequired = true, Name = @"fb_id", DataFormat = DataFormat.TwosComplement)]
        public int fb_id
        {
            get { return _fb_id; }
            set { _fb_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"QuitFBBattleRequest")]
    public partial class QuitFBBattleRequest : IExtensible
    {
        /// <summary>
        /// The same first three fields as FBBattleRequest, plus a required battle_rezult at tag 4.
        /// Its bytes therefore begin exactly as an FBBattleRequest with the same values would.
        /// </summary>
        public QuitFBBattleRequest() {}
        
        private FBType _fb_type;
        [ProtoMember(1, IsRequired = true, Name = @"fb_type", DataFormat = DataFormat.TwosComplement)]
        public FBType fb_type
        {
            get { return _fb_type; }
            set { _fb_type = value; }
        }
        private int _area_fb_id;
        [ProtoMember(2, IsRequired = true, Name = @"area_fb_id", DataFormat = DataFormat.TwosComplement)]
        public int area_fb_id
        {
            get { return _area_fb_id; }
            set { _area_fb_id = value; }
        }
        private int _fb_id;
        [ProtoMember(3, IsRequired = true, Name = @"fb_id", DataFormat = DataFormat.TwosComplement)]
        public int fb_id
        {
            get { return _fb_id; }
            set { _fb_id = value; }
        }
        /// <summary>
        /// A plain required int, written even when 0. This class gives no meaning to particular
        /// values.
        /// </summary>
        private int _battle_rezult;
        [ProtoMember(4, IsRequired = true, Name = @"battle_rezult", DataFormat = DataFormat.TwosComplement)]
        public int battle_rezult
        {
            get { return _battle_rezult; }
            set { _battle_rezult = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name = @"QuitFBBattleReturn")]
    public partial class QuitFBBattleReturn : IExtensible
    {
        /// <summary>
        /// Drops fb_type and adds fb_times and fb_buytimes. The five scalar fields are all
        /// required, so each is written even when 0. The reward list is written only when it has
        /// entries.
        /// </summary>
        public QuitFBBattleReturn() { }
        
        private int _retcode;
        [ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = DataFormat.TwosComplement)]
        public int retcode
        {
            get { return _retcode; }
            set { _retcode = value; }
        }
        private int _area_fb_id;
        [ProtoMember(2, IsRequired = true, Name = @"area_fb_id", DataFormat = DataFormat.TwosComplement)]
        public int area_fb_id
        {
            get { return _area_fb_id; }
            set { _area_fb_id = value; }
        }
        private int _fb_id;
        [ProtoMember(3, IsRequired = true, Name = @"fb_id", DataFormat = DataFormat.TwosComplement)]
        public int fb_id
        {
            get { return _fb_id; }
            set { _fb_id = value; }
        }
        private int _fb_times;
        [ProtoMember(4, IsRequired = true, Name = @"fb_times", DataFormat = DataFormat.TwosComplement)]
        public int fb_times
        {
            get { return _fb_times; }
            set { _fb_times = value; }
        }
        private int _fb_buytimes;
        [ProtoMember(5, IsRequired = true, Name = @"fb_buytimes", DataFormat = DataFormat.TwosComplement)]
        public int fb_buytimes
        {
            get { return _fb_buytimes; }
            set { _fb_buytimes = value; }
        }

        /// <summary>
        /// Getter-only list of PokerItem at tag 6. It stays empty on the reading side when the
        /// sender wrote no entries.
        /// </summary>
        private readonly List<PokerItem> _fb_reward = new List<PokerItem>();
        [ProtoMember(6, Name = @"fb_reward", DataFormat = DataFormat.Default)]
        public List<PokerItem> fb_reward
        {
            get { return _fb_reward; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name = @"UseCDFBBattleRequest")]
    public partial class UseCDFBBattleRequest : IExtensible
    {
        /// <summary>
        /// The three fields shared with FBBattleRequest, plus a required sweep_type at tag 4 typed
        /// as FBSweepType and encoded as a varint.
        /// </summary>
        public UseCDFBBattleRequest() { }
        
        private FBType _fb_type;
        [ProtoMember(1, IsRequired = true, Name = @"fb_type", DataFormat = DataFormat.TwosComplement)]
        public FBType fb_type
        {
            get { return _fb_type; }
            set { _fb_type = value; }
        }
        private int _area_fb_id;
        [ProtoMember(2, IsRequired = true, Name = @"area_fb_id", DataFormat = DataFormat.TwosComplement)]
        public int area_fb_id
        {
            get { return _area_fb_id; }
            set { _area_fb_id = value; }
        }
        private int _fb_id;
        [ProtoMember(3, IsRequired = true, Name = @"fb_id", DataFormat = DataFormat.TwosComplement)]
        public int fb_id
        {
            get { return _fb_id; }
            set { _fb_id = value; }
        }
        private FBSweepType _sweep_type;
        [ProtoMember(4, IsRequired = true, Name = @"sweep_type", DataFormat = DataFormat.TwosComplement)]
        public FBSweepType sweep_type
        {
            get { return _sweep_type; }
            set { _sweep_type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"UseCDFBBattleReturn")]
    public partial class UseCDFBBattleReturn : IExtensible
    {
        /// <summary>
        /// retcode, area_fb_id and fb_id are required. The list and the four trailing ints at tags
        /// 5 to 8 are written only when non-empty or non-zero.
        /// </summary>
        public UseCDFBBattleReturn() { }
        
        private int _retcode;
        [ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = DataFormat.TwosComplement)]
        public int retcode
        {
            get { return _retcode; }
            set { _retcode = value; }
        }
        private int _area_fb_id;
        [ProtoMember(2, IsRequired = true, Name = @"area_fb_id", DataFormat = DataFormat.TwosComplement)]
        public int area_fb_id
        {
            get { return _area_fb_id; }
            set { _area_fb_id = value; }
        }
        private int _fb_id;
        [ProtoMember(3, IsRequired = true, Name = @"fb_id", DataFormat = DataFormat.TwosComplement)]
        public int fb_id
        {
            get { return _fb_id; }
            set { _fb_id = value; }
        }

        /// <summary>
        /// Each element is an FBSweepRewardInfo wrapping its own PokerItem list, so a reply holding
        /// three wrappers carries three separately sized groups of items.
        /// </summary>
        private readonly List<FBSweepRewardInfo> _sweep_reward = new List<FBSweepRewardInfo>();
        [ProtoMember(4, Name = @"sweep_reward", DataFormat = DataFormat.Default)]
        public List<FBSweepRewardInfo> sweep_reward
        {
            get { return _sweep_reward; }
        }
        /// <summary>
        /// DefaultValue(0) agrees with the implicit 0 of an uninitialized int field. A fresh
        /// instance therefore already equals the default, and the field is omitted until it is set
        /// to something else.
        /// </summary>
        private int _total_prestige;
        [ProtoMember(5, IsRequired = false, Name = @"total_prestige", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int total_prestige
        {
            get { return _total_prestige; }
            set { _total_prestige = value; }
        }
        private int _total_gold;
        [ProtoMember(6, IsRequired = false, Name = @"total_gold", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int total_gold
        {
            get { return _total_gold; }
            set { _total_gold = value; }
        }
        /// <summary>
        /// Optional and omitted when 0, so a reader cannot distinguish an explicit 0 from a reply
        /// that never set ret_reason.
        /// </summary>
        private int _ret_reason;
        [ProtoMember(7, IsRequired = false, Name = @"ret_reason", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int ret_reason
        {
            get { return _ret_reason; }
            set { _ret_reason = value; }
        }
        /// <summary>
        /// Same optional rule as the fields above. FBProp has its own remain_times at a different
        /// tag, 3, so the two are not read interchangeably.
        /// </summary>
        private int _remain_times;
        [ProtoMember(8, IsRequired = false, Name = @"remain_times", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
        public int remain_times
        {
            get { return _remain_times; }
            set { _remain_times = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name = @"UserFBNumBuyRequest")]
    public partial class UserFBNumBuyRequest : IExtensible
    {
        /// <summary>
        /// There is no fb_type field, so area_fb_id and fb_id sit at tags 1 and 2 rather than the 2
        /// and 3 used by the battle requests.
        /// </summary>
        public UserFBNumBuyRequest() { }
        
        private int _area_fb_id;
        [ProtoMember(1, IsRequired = true, Name = @"area_fb_id", DataFormat = DataFormat.TwosComplement)]
        public int area_fb_id
        {
            get { return _area_fb_id; }
            set { _area_fb_id = value; }
        }
        private int _fb_id;
        [ProtoMember(2, IsRequired = true, Name = @"fb_id", DataFormat = DataFormat.TwosComplement)]
        public int fb_id
        {
            get { return _fb_id; }
            set { _fb_id = value; }
        }
        /// <summary>
        /// Optional with default 0, so a request leaving num at 0 sends only area_fb_id and fb_id.
        /// </summary>
        private int _num = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
