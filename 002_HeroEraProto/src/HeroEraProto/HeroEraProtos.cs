/*
 * Declares protobuf-net message contracts: plain classes whose properties carry tag numbers so
 * ProtoBuf's serializer can turn each one into protocol-buffer bytes and back. Scalars are int32
 * varints, strings are length-prefixed text, and repeated fields are read-only lists of ints or of
 * other contracts, so messages nest, for example a list of WildMonsterProp inside SendAllWildData
 * or MonsterReward inside three reward lists. Required members are always written, while optional
 * ones are left out whenever they equal their DefaultValue. Each class also implements
 * IExtensible, keeping fields with undeclared tags in a lazily created store so they are written
 * back out on re-serialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace HeroEraProto
{
    /// <summary>
    /// Reply carrying a result code and an optional team id; both are int32 varints, but only
    /// retcode is forced onto the wire.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "StartFBWarReturn")]
    public class StartFBWarReturn : IExtensible
    {
        private int _retcode;
        /// <summary>
        /// IsRequired makes protobuf-net write tag 1 even when retcode is 0, giving the two bytes
        /// 08 00; key 0x08 is tag 1 shifted left three bits, combined with wire type 0 (varint).
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "retcode", DataFormat = DataFormat.TwosComplement)]
        public int retcode
        {
            get { return _retcode; }
            set { _retcode = value; }
        }
        private int _npc_team_id;
        /// <summary>
        /// With IsRequired false and a DefaultValue of 0, a zero npc_team_id is skipped when
        /// writing, and an absent tag 2 leaves the field at its zero initial value, so a receiver
        /// cannot tell 0 from missing.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = "npc_team_id", DataFormat = DataFormat.TwosComplement)]
        public int npc_team_id
        {
            get { return _npc_team_id; }
            set { _npc_team_id = value; }
        }
        /// <summary>
        /// Holds fields whose tags this contract does not declare; it stays null until the
        /// serializer asks with createIfMissing true, so a message without unknown fields allocates
        /// no store.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this while reading and writing; Extensible.GetExtensionObject fills
        /// the field through the ref only when asked to create, and every class here repeats the
        /// same pattern.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Both grid ids are required, so zero values are still written under keys 0x08 and 0x10, while
    /// war_type is optional.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "WarOperateRequest")]
    public class WarOperateRequest : IExtensible
    {
        private int _old_grid_id;
        /// <summary>
        /// TwosComplement encodes an int as a plain varint: 300 takes two bytes (AC 02), while a
        /// negative value such as -1 is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "old_grid_id", DataFormat = DataFormat.TwosComplement)]
        public int old_grid_id
        {
            get { return _old_grid_id; }
            set { _old_grid_id = value; }
        }
        private int _new_grid_id;
        [ProtoMember(2, IsRequired = true, Name = "new_grid_id", DataFormat = DataFormat.TwosComplement)]
        public int new_grid_id
        {
            get { return _new_grid_id; }
            set { _new_grid_id = value; }
        }
        /// <summary>
        /// The initializer must match the DefaultValue below: the writer omits war_type when it
        /// equals war_type_FB, and the reader relies on this initializer to restore that value when
        /// tag 3 is missing; if the two differed, an unset value would not round-trip.
        /// </summary>
        private WarType _war_type = WarType.war_type_FB;
        [ProtoMember(3, IsRequired = false, Name = "war_type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(WarType.war_type_FB)]
        public WarType war_type
        {
            get { return _war_type; }
            set { _war_type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "WarOperateReturn")]
    public class WarOperateReturn : IExtensible
    {
        private int _retcode;
        [ProtoMember(1, IsRequired = true, Name = "retcode", DataFormat = DataFormat.TwosComplement)]
        public int retcode
        {
            get { return _retcode; }
            set { _retcode = value; }
        }
        /// <summary>
        /// Repeated message field: the list is created once and exposed only through a getter, so
        /// protobuf-net adds decoded WarData items to this instance rather than replacing it; the
        /// property is never null and an empty list writes no bytes.
        /// </summary>
        private readonly List<WarData> _data = new List<WarData>();
        /// <summary>
        /// DataFormat.Default on a message type writes each element as its own length-prefixed
        /// submessage under key 0x12 (tag 2, wire type 2).
        /// </summary>
        [ProtoMember(2, Name = "data", DataFormat = DataFormat.Default)]
        public List<WarData> data
        {
            get { return _data; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "WarReviveHeroRequest")]
    public class WarReviveHeroRequest : IExtensible
    {
        /// <summary>
        /// The Name string matters only to schema generation; the bytes carry just tag 1, so
        /// renaming gird_id leaves the encoding unchanged while changing the tag number would not.
        /// </summary>
        private int _gird_id;
        [ProtoMember(1, IsRequired = true, Name = "gird_id", DataFormat = DataFormat.TwosComplement)]
        public int gird_id
        {
            get { return _gird_id; }
            set { _gird_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "WarReviveHeroReturn")]
    public class WarReviveHeroReturn : IExtensible
    {
        private int _retcode;
        [ProtoMember(1, IsRequired = true, Name = "retcode", DataFormat = DataFormat.TwosComplement)]
        public int retcode
        {
            get { return _retcode; }
            set { _retcode = value; }
        }
        /// <summary>
        /// Repeated int32 without IsPacked: each element gets its own key, so the list [5, 7]
        /// encodes as 10 05 10 07 after the retcode field.
        /// </summary>
        private readonly List<int> _gird_id = new List<int>();
        [ProtoMember(2, Name = "gird_id", DataFormat = DataFormat.TwosComplement)]
        public List<int> gird_id
        {
            get { return _gird_id; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "WarStepWin")]
    public class WarStepWin : IExtensible
    {
        /// <summary>
        /// Only member is optional with default 0, so a message with npc_team_id 0 and no unknown
        /// fields serializes to zero bytes.
        /// </summary>
        private int _npc_team_id;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = "npc_team_id", DataFormat = DataFormat.TwosComplement)]
        public int npc_team_id
        {
            get { return _npc_team_id; }
            set { _npc_team_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "WarNpcDrop")]
    public class WarNpcDrop : IExtensible
    {
        /// <summary>
        /// Read-only list filled in place during decoding; an empty drop list produces no bytes at
        /// all for this message.
        /// </summary>
        private readonly List<WarDropItem> _drop = new List<WarDropItem>();
        [ProtoMember(1, Name = "drop", DataFormat = DataFormat.Default)]
        public List<WarDropItem> drop
        {
            get { return _drop; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no members, so it serializes to an empty body unless its extension store holds
    /// unknown fields kept from an earlier read.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "WarGetMaxHPRequest")]
    public class WarGetMaxHPRequest : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "WarGetMaxHPReturn")]
    public class WarGetMaxHPReturn : IExtensible
    {
        private int _retcode;
        [ProtoMember(1, IsRequired = true, Name = "retcode", DataFormat = DataFormat.TwosComplement)]
        public int retcode
        {
            get { return _retcode; }
            set { _retcode = value; }
        }
        /// <summary>
        /// Same repeated-submessage pattern as WarOperateReturn.data, with CampMaxHPInfo elements
        /// under key 0x12.
        /// </summary>
        private readonly List<CampMaxHPInfo> _data = new List<CampMaxHPInfo>();
        [ProtoMember(2, Name = "data", DataFormat = DataFormat.Default)]
        public List<CampMaxHPInfo> data
        {
            get { return _data; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "WildMonsterProp")]
    public class WildMonsterProp : IExtensible
    {
        /// <summary>
        /// Both ints are required, so each element written into SendAllWildData always carries keys
        /// 0x08 and 0x10 even when a value is 0.
        /// </summary>
        private int _WildMonster_uid;
        [ProtoMember(1, IsRequired = true, Name = "WildMonster_uid", DataFormat = DataFormat.TwosComplement)]
        public int WildMonster_uid
        {
            get { return _WildMonster_uid; }
            set { _WildMonster_uid = value; }
        }
        private int _WildMonster_id;
        [ProtoMember(2, IsRequired = true, Name = "WildMonster_id", DataFormat = DataFormat.TwosComplement)]
        public int WildMonster_id
        {
            get { return _WildMonster_id; }
            set { _WildMonster_id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "SendAllWildData")]
    public class SendAllWildData : IExtensible
    {
        /// <summary>
        /// Three required scalars come before the repeated list; protocol-buffer readers accept
        /// fields in any order, so tag numbers, not declaration order, must stay fixed when
        /// editing.
        /// </summary>
        private int _map_id;
        [ProtoMember(1, IsRequired = true, Name = "map_id", DataFormat = DataFormat.TwosComplement)]
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
        /// <summary>
        /// Declared as an int rather than a bool, so any int32 value can be carried here.
        /// </summary>
        private int _is_change_map;
        [ProtoMember(2, IsRequired = true, Name = "is_change_map", DataFormat = DataFormat.TwosComplement)]
        public int is_change_map
        {
            get { return _is_change_map; }
            set { _is_change_map = value; }
        }
        private int _award_time;
        [ProtoMember(3, IsRequired = true, Name = "award_time", DataFormat = DataFormat.TwosComplement)]
        public int award_time
        {
            get { return _award_time; }
            set { _award_time = value; }
        }
        /// <summary>
        /// Each WildMonsterProp goes out under key 0x22 (tag 4, wire type 2) with a length prefix;
        /// a monster with uid 1 and id 2 becomes 22 04 08 01 10 02.
        /// </summary>
        private readonly List<WildMonsterProp> _all_monster_data = new List<WildMonsterProp>();
        [ProtoMember(4, Name = "all_monster_data", DataFormat = DataFormat.Default)]
        public List<WildMonsterProp> all_monster_data
        {
            get { return _all_monster_data; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "DelMonster")]
    public class DelMonster : IExtensible
    {
        /// <summary>
        /// Carries only the uid at tag 1, the same tag and type WildMonsterProp uses for it.
        /// </summary>
        private int _WildMonster_uid;
        [ProtoMember(1, IsRequired = true, Name = "WildMonster_uid", DataFormat = DataFormat.TwosComplement)]
        public int WildMonster_uid
        {
            get { return _WildMonster_uid; }
            set { _WildMonster_uid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "AttackMonster_ToS")]
    public class AttackMonster_ToS : IExtensible
    {
        /// <summary>
        /// The required uid always appears on the wire; click_num below is optional.
        /// </summary>
        private int _WildMonster_uid;
        [ProtoMember(1, IsRequired = true, Name = "WildMonster_uid", DataFormat = DataFormat.TwosComplement)]
        public int WildMonster_uid
        {
            get { return _WildMonster_uid; }
            set { _WildMonster_uid = value; }
        }
        private int _click_num;
        /// <summary>
        /// A click_num of 0 is not written and reads back as 0 when absent, the same as an explicit
        /// zero.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = "click_num", DataFormat = DataFormat.TwosComplement)]
        public int click_num
        {
            get { return _click_num; }
            set { _click_num = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "AttackMonster_ToC")]
    public class AttackMonster_ToC : IExtensible
    {
        /// <summary>
        /// Single required field, so even uid 0 encodes as 08 00.
        /// </summary>
        private int _WildMonster_uid;
        [ProtoMember(1, IsRequired = true, Name = "WildMonster_uid", DataFormat = DataFormat.TwosComplement)]
        public int WildMonster_uid
        {
            get { return _WildMonster_uid; }
            set { _WildMonster_uid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "KillMonster_ToS")]
    public class KillMonster_ToS : IExtensible
    {
        private int _WildMonster_uid;
        [ProtoMember(1, IsRequired = true, Name = "WildMonster_uid", DataFormat = DataFormat.TwosComplement)]
        public int WildMonster_uid
        {
            get { return _WildMonster_uid; }
            set { _WildMonster_uid = value; }
        }
        /// <summary>
        /// Repeated int32 without packing: each hero id gets its own key 0x10, and an empty list
        /// adds nothing after the uid.
        /// </summary>
        private readonly List<int> _hero_id = new List<int>();
        [ProtoMember(2, Name = "hero_id", DataFormat = DataFormat.TwosComplement)]
        public List<int> hero_id
        {
            get { return _hero_id; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "MonsterReward")]
    public class MonsterReward : IExtensible
    {
        /// <summary>
        /// Item id and count pair, both required; it is the element type of the item_list fields in
        /// KillMonster_ToC, NoticeChangeMap_ToC and Request_HangUp_Reward_Ret.
        /// </summary>
        private int _item_id;
        [ProtoMember(1, IsRequired = true, Name = "item_id", DataFormat = DataFormat.TwosComplement)]
        public int item_id
        {
            get { return _item_id; }
            set { _item_id = value; }
        }
        private int _item_num;
        [ProtoMember(2, IsRequired = true, Name = "item_num", DataFormat = DataFormat.TwosComplement)]
        public int item_num
        {
            get { return _item_num; }
            set { _item_num = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "KillMonster_ToC")]
    public class KillMonster_ToC : IExtensible
    {
        private int _WildMonster_uid;
        [ProtoMember(1, IsRequired = true, Name = "WildMonster_uid", DataFormat = DataFormat.TwosComplement)]
        public int WildMonster_uid
        {
            get { return _WildMonster_uid; }
            set { _WildMonster_uid = value; }
        }
        /// <summary>
        /// Each reward is a submessage under key 0x12; a reward of item 5 with count 3 encodes as
        /// 12 04 08 05 10 03.
        /// </summary>
        private readonly List<MonsterReward> _item_list = new List<MonsterReward>();
        [ProtoMember(2, Name = "item_list", DataFormat = DataFormat.Default)]
        public List<MonsterReward> item_list
        {
            get { return _item_list; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "StartFightCity_ToS")]
    public class StartFightCity_ToS : IExtensible
    {
        /// <summary>
        /// No declared members, so its body is empty apart from any retained unknown fields.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "FightCityStep_ToC")]
    public class FightCityStep_ToC : IExtensible
    {
        /// <summary>
        /// All three ints are required and always written, so a receiver gets explicit zeros rather
        /// than missing fields.
        /// </summary>
        private int _nstep;
        [ProtoMember(1, IsRequired = true, Name = "nstep", DataFormat = DataFormat.TwosComplement)]
        public int nstep
        {
            get { return _nstep; }
            set { _nstep = value; }
        }
        private int _continue_time;
        [ProtoMember(2, IsRequired = true, Name = "continue_time", DataFormat = DataFormat.TwosComplement)]
        public int continue_time
        {
            get { return _continue_time; }
            set { _continue_time = value; }
        }
        private int _now_time;
        [ProtoMember(3, IsRequired = true, Name = "now_time", DataFormat = DataFormat.TwosComplement)]
        public int now_time
        {
            get { return _now_time; }
            set { _now_time = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "FightCityStep_ToS")]
    public class FightCityStep_ToS : IExtensible
    {
        /// <summary>
        /// No declared members, so its body is empty apart from any retained unknown fields.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "NoticeChangeMap_ToC")]
    public class NoticeChangeMap_ToC : IExtensible
    {
        /// <summary>
        /// The list is the only declared field, at tag 1 with key 0x0A, so an empty list and no
        /// unknown fields encode to zero bytes.
        /// </summary>
        private readonly List<MonsterReward> _item_list = new List<MonsterReward>();
        [ProtoMember(1, Name = "item_list", DataFormat = DataFormat.Default)]
        public List<MonsterReward> item_list
        {
            get { return _item_list; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "WildNotice_Info_ToC")]
    public class WildNotice_Info_ToC : IExtensible
    {
        /// <summary>
        /// Two required ints; both are written even when zero.
        /// </summary>
        private int _small_wild;
        [ProtoMember(1, IsRequired = true, Name = "small_wild", DataFormat = DataFormat.TwosComplement)]
        public int small_wild
        {
            get { return _small_wild; }
            set { _small_wild = value; }
        }
        private int _big_wild;
        [ProtoMember(2, IsRequired = true, Name = "big_wild", DataFormat = DataFormat.TwosComplement)]
        public int big_wild
        {
            get { return _big_wild; }
            set { _big_wild = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "Request_HangUp_Reward")]
    public class Request_HangUp_Reward : IExtensible
    {
        /// <summary>
        /// No declared members, so its body is empty apart from any retained unknown fields.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "Request_HangUp_Reward_Ret")]
    public class Request_HangUp_Reward_Ret : IExtensible
    {
        /// <summary>
        /// Two required ints at tags 1 and 2 precede the reward list at tag 3, which is written as
        /// key 0x1A per element.
        /// </summary>
        private int _continue_time;
        [ProtoMember(1, IsRequired = true, Name = "continue_time", DataFormat = DataFormat.TwosComplement)]
        public int continue_time
        {
            get { return _continue_time; }
            set { _continue_time = value; }
        }
        private int _last_reward_tiem;
        [ProtoMember(2, IsRequired = true, Name = "last_reward_tiem", DataFormat = DataFormat.TwosComplement)]
        public int last_reward_tiem
        {
            get { return _last_reward_tiem; }
            set { _last_reward_tiem = value; }
        }
        private readonly List<MonsterReward> _item_list = new List<MonsterReward>();
        [ProtoMember(3, Name = "item_list", DataFormat = DataFormat.Default)]
        public List<MonsterReward> item_list
        {
            get { return _item_list; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = "WorldBossRankUnit")]
    public class WorldBossRankUnit : IExtensible
    {
        /// <summary>
        /// The string.Empty initializer matches DefaultValue(""), so an empty name is not written
        /// and a missing tag 1 reads back as an empty string; other text goes out as
        /// length-prefixed UTF-8 under key 0x0A.
        /// </summary>
        private string _s_name = string.Empty;
        [ProtoMember(1, IsRequired = false, Name = "s_name", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string s_name
        {
            get { return _s_name; }
            set { _s_name = value; }
        }
        /// <summary>
        /// Same default pattern as s_name, under key 0x12.
        /// </summary>
        private string _faction_name = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = "faction_name", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string faction_name
        {
            get { return _faction_name; }
            set { _faction_name = value; }
        }
        private int _nvalue;
        /// <summary>
        /// Optional with default 0, so a zero nvalue is left off the wire and a unit with empty
        /// strings and zero value encodes to zero bytes.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = "nvalue", DataFormat = DataFormat.TwosComplement)]
        public int nvalue
        {
            get { return _nvalue; }
            set { _nvalue = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
