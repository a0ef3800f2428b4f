/*
 * Protocol-buffer message contracts for protobuf-net, covering item buy, sell and use, equipment
 * position and enhancement, gain notices, activity progress and a daily sign-in flow. Each class
 * only holds data: the ProtoMember numbers fix the wire layout, and a serializer fills or reads
 * the private backing fields through the public properties. Fields marked IsRequired are written
 * even when zero, and reading fails if they are absent. Optional int fields with DefaultValue(0)
 * are left out when zero. Repeated fields are getter-only lists created with the object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace HeroEraProto
{
/// <summary>
/// Three required varint fields. For example, item_id = 300 is written as tag byte 0x08 (field 1,
/// wire type 0) followed by 0xAC 0x02. A zero item_type is still written, as 0x10 0x00, because the
/// field is required.
/// </summary>
[Serializable, ProtoContract(Name=@"Send_BuyItem_ToSS")]
public class Send_BuyItem_ToSS : IExtensible
{
    private int _item_id;
    /// <summary>
    /// TwosComplement writes the value as a plain varint. Small positive numbers take one or two
    /// bytes, but any negative int is sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
    public int item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }
    private int _item_type;
    [ProtoMember(2, IsRequired = true, Name = @"item_type", DataFormat = DataFormat.TwosComplement)]
    public int item_type
    {
      get { return _item_type; }
      set { _item_type = value; }
    }
    private int _item_num;
    [ProtoMember(3, IsRequired = true, Name = @"item_num", DataFormat = DataFormat.TwosComplement)]
    public int item_num
    {
      get { return _item_num; }
      set { _item_num = value; }
    }
    /// <summary>
    /// Holds any fields whose numbers this contract does not declare. A message that is read and
    /// written back therefore keeps those fields instead of dropping them.
    /// </summary>
    private IExtension extensionObject;

    /// <summary>
    /// Explicit interface implementation, so it stays off the public surface and is reached only
    /// through IExtensible. Extensible.GetExtensionObject creates the holder on demand when
    /// createIfMissing is true; otherwise it can return the existing holder or nothing.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// One element of the sell list: a 64-bit unique id plus a count, both required.
/// </summary>
[Serializable, ProtoContract(Name = @"SellItem_New")]
public class SellItem_New : IExtensible
{
    /// <summary>
    /// Declared as long, so ids above int.MaxValue survive the trip. As a varint, a value like 2^40
    /// takes six bytes.
    /// </summary>
    private long _item_uid;
    [ProtoMember(1, IsRequired = true, Name = @"item_uid", DataFormat = DataFormat.TwosComplement)]
    public long item_uid
    {
        get { return _item_uid; }
        set { _item_uid = value; }
    }
    private int _item_num;
    [ProtoMember(2, IsRequired = true, Name = @"item_num", DataFormat = DataFormat.TwosComplement)]
    public int item_num
    {
        get { return _item_num; }
        set { _item_num = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Wrapper whose only content is a repeated list of SellItem_New entries.
/// </summary>
[Serializable, ProtoContract(Name = @"Send_SellItem_ToSS")]
public class Send_SellItem_ToSS : IExtensible
{
    /// <summary>
    /// Readonly with no setter: the serializer appends decoded entries to this existing list
    /// instead of replacing it. An empty list writes nothing, and decoding a message without the
    /// field leaves it empty rather than null. Each entry is framed as its own length-delimited
    /// sub-message under tag 0x0A.
    /// </summary>
    private readonly List<SellItem_New> _item_sell = new List<SellItem_New>();
    [ProtoMember(1, Name = @"item_sell", DataFormat = DataFormat.Default)]
    public List<SellItem_New> item_sell
    {
        get { return _item_sell; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// item_uid is required, while item_num is optional with a default of zero.
/// </summary>
[Serializable, ProtoContract(Name=@"Send_UseItem_ToSS")]
public class Send_UseItem_ToSS : IExtensible
{
    private long _item_uid;
    [ProtoMember(1, IsRequired = true, Name = @"item_uid", DataFormat = DataFormat.TwosComplement)]
    public long item_uid
    {
      get { return _item_uid; }
      set { _item_uid = value; }
    }
    private int _item_num;
    /// <summary>
    /// Optional with DefaultValue 0: a zero count is not written, and a missing field reads back as
    /// 0. A receiver cannot tell an explicit 0 from an omitted value.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"item_num", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int item_num
    {
      get { return _item_num; }
      set { _item_num = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Pairs a 64-bit item uid with an int position; both are required, so a zero position is still
/// sent.
/// </summary>
[Serializable, ProtoContract(Name=@"Equip_Poss")]
public class Equip_Poss : IExtensible
{
    private long _item_uid;
    [ProtoMember(1, IsRequired = true, Name = @"item_uid", DataFormat = DataFormat.TwosComplement)]
    public long item_uid
    {
      get { return _item_uid; }
      set { _item_uid = value; }
    }
    private int _pos;
    [ProtoMember(2, IsRequired = true, Name = @"pos", DataFormat = DataFormat.TwosComplement)]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Carries any number of Equip_Poss pairs in one message. An empty list produces a zero-length
/// body.
/// </summary>
[Serializable, ProtoContract(Name=@"Send_Equip_Pos_ToCC")]
public class Send_Equip_Pos_ToCC : IExtensible
{
    /// <summary>
    /// Filled in place during deserialization, like the other getter-only lists here. Callers add
    /// entries with pos_change.Add rather than assigning a new list.
    /// </summary>
    private readonly List<Equip_Poss> _pos_change = new List<Equip_Poss>();
    [ProtoMember(1, Name = @"pos_change", DataFormat = DataFormat.Default)]
    public List<Equip_Poss> pos_change
    {
        get { return _pos_change; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Single required uid and nothing else. A uid of 0 still encodes as 0x08 0x00.
/// </summary>
[Serializable, ProtoContract(Name=@"Send_Use_Equip_ToSS")]
public class Send_Use_Equip_ToSS : IExtensible
{
    private long _item_uid;
    [ProtoMember(1, IsRequired = true, Name = @"item_uid", DataFormat = DataFormat.TwosComplement)]
    public long item_uid
    {
      get { return _item_uid; }
      set { _item_uid = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Element type for the item_arr list below: an int id and an int count, both required.
/// </summary>
[Serializable, ProtoContract(Name = @"GainTips")]
public class GainTips : IExtensible
{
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

/// <summary>
/// Mixes all three field kinds. For type = 1, num = 0 and one GainTips { item_id = 5, num = 2 },
/// the bytes are 08 01, then 1A 04 08 05 10 02. num is dropped because it equals its default, and
/// 0x1A is field 3 with wire type 2, followed by a 4-byte sub-message.
/// </summary>
[Serializable, ProtoContract(Name = @"Send_GainTips_ToC")]
public class Send_GainTips_ToC : IExtensible
{
    private int _type;
    [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _num;
    /// <summary>
    /// Optional; zero is omitted on write and restored as 0 on read.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private readonly List<GainTips> _item_arr = new List<GainTips>();
    [ProtoMember(3, Name = @"item_arr", DataFormat = DataFormat.Default)]
    public List<GainTips> item_arr
    {
        get { return _item_arr; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Request shape with just a required uid. The matching reply below repeats the uid so the two can
/// be paired.
/// </summary>
[Serializable, ProtoContract(Name = @"Send_Streng_Equip_CS")]
public class Send_Streng_Equip_CS : IExtensible
{
    private long _item_uid;
    [ProtoMember(1, IsRequired = true, Name = @"item_uid", DataFormat = DataFormat.TwosComplement)]
    public long item_uid
    {
      get { return _item_uid; }
      set { _item_uid = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Reply carrying the uid and two required ints. Both ints are written even when zero.
/// </summary>
[Serializable, ProtoContract(Name = @"Send_Streng_Equip_SC")]
public class Send_Streng_Equip_SC : IExtensible
{
    private long _item_uid;
    [ProtoMember(1, IsRequired = true, Name = @"item_uid", DataFormat = DataFormat.TwosComplement)]
    public long item_uid
    {
      get { return _item_uid; }
      set { _item_uid = value; }
    }
    private int _lev;
    [ProtoMember(2, IsRequired = true, Name = @"lev", DataFormat = DataFormat.TwosComplement)]
    public int lev
    {
      get { return _lev; }
      set { _lev = value; }
    }
    private int _up_lev;
    [ProtoMember(3, IsRequired = true, Name = @"up_lev", DataFormat = DataFormat.TwosComplement)]
    public int up_lev
    {
      get { return _up_lev; }
      set { _up_lev = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Another single-uid message; the wire form is the same as Send_Use_Equip_ToSS and differs only by
/// type.
/// </summary>
[Serializable, ProtoContract(Name = @"Send_UnLoad_Equip_ToSS")]
public class Send_UnLoad_Equip_ToSS : IExtensible
{
    private long _item_uid;
    [ProtoMember(1, IsRequired = true, Name = @"item_uid", DataFormat = DataFormat.TwosComplement)]
    public long item_uid
    {
      get { return _item_uid; }
      set { _item_uid = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Three required ints per entry. It is used as the element type of active_info in ActiveInfoReturn
/// and UpdateActiveInfo.
/// </summary>
[Serializable, ProtoContract(Name=@"ActiveInfo")]
public class ActiveInfo : IExtensible
{
    private int _active_task_id;
    [ProtoMember(1, IsRequired = true, Name = @"active_task_id", DataFormat = DataFormat.TwosComplement)]
    public int active_task_id
    {
      get { return _active_task_id; }
      set { _active_task_id = value; }
    }
    private int _cur_num;
    [ProtoMember(2, IsRequired = true, Name = @"cur_num", DataFormat = DataFormat.TwosComplement)]
    public int cur_num
    {
      get { return _cur_num; }
      set { _cur_num = value; }
    }
    private int _state;
    [ProtoMember(3, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Has no fields, so it serializes to zero bytes. The type itself is what tells the receiver which
/// request was sent.
/// </summary>
[Serializable, ProtoContract(Name = @"ActiveInfoRequest")]
public class ActiveInfoRequest : IExtensible
{
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// active is required; reward and active_info are repeated and may be empty.
/// </summary>
[Serializable, ProtoContract(Name=@"ActiveInfoReturn")]
public class ActiveInfoReturn : IExtensible
{
    private int _active;
    [ProtoMember(1, IsRequired = true, Name = @"active", DataFormat = DataFormat.TwosComplement)]
    public int active
    {
      get { return _active; }
      set { _active = value; }
    }
    /// <summary>
    /// Declared between the fields, but its position has no effect on the wire order, which follows
    /// the ProtoMember numbers (1, 2, 3).
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Not packed: each bool is written as its own tag 0x10 plus one byte. A list of three flags
    /// takes six bytes, and the index of each flag is its only identity.
    /// </summary>
    private readonly List<bool> _reward = new List<bool>();
    [ProtoMember(2, Name = @"reward", DataFormat = DataFormat.Default)]
    public List<bool> reward
    {
        get { return _reward; }
    }
    private readonly List<ActiveInfo> _active_info = new List<ActiveInfo>();
    [ProtoMember(3, Name = @"active_info", DataFormat = DataFormat.Default)]
    public List<ActiveInfo> active_info
    {
        get { return _active_info; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

/// <summary>
/// The field numbers are the reverse of ActiveInfoReturn: active_info is 1, and active is 2 and
/// optional here. Bytes produced by one type are therefore not readable as the other.
/// </summary>
[Serializable, ProtoContract(Name = @"UpdateActiveInfo")]
public class UpdateActiveInfo : IExtensible
{
    private IExtension extensionObject;

    private readonly List<ActiveInfo> _active_info = new List<ActiveInfo>();
    [ProtoMember(1, Name = @"active_info", DataFormat = DataFormat.Default)]
    public List<ActiveInfo> active_info
    {
        get { return _active_info; }
    }
    private int _active;
    /// <summary>
    /// Optional, so an update with active = 0 carries only the list entries.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"active", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int active
    {
      get { return _active; }
      set { _active = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Carries one required int id and nothing else.
/// </summary>
[Serializable, ProtoContract(Name = @"FetchActiveRequest")]
public class FetchActiveRequest : IExtensible
{
    private int _reward_id;
    [ProtoMember(1, IsRequired = true, Name = @"reward_id", DataFormat = DataFormat.TwosComplement)]
    public int reward_id
    {
      get { return _reward_id; }
      set { _reward_id = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// ret_code is always sent. reward_id is optional and reads as 0 when the sender left it out or set
/// it to 0.
/// </summary>
[Serializable, ProtoContract(Name = @"FetchActiveReturn")]
public class FetchActiveReturn : IExtensible
{
    private int _ret_code;
    [ProtoMember(1, IsRequired = true, Name = @"ret_code", DataFormat = DataFormat.TwosComplement)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }
    private int _reward_id;
    [ProtoMember(2, IsRequired = false, Name = @"reward_id", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int reward_id
    {
      get { return _reward_id; }
      set { _reward_id = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Same one-required-int shape as FetchActiveRequest, but under a different contract name and field
/// name.
/// </summary>
[Serializable, ProtoContract(Name = @"FetchActiveTaskRequest")]
public class FetchActiveTaskRequest : IExtensible
{
    private int _task_id;
    [ProtoMember(1, IsRequired = true, Name = @"task_id", DataFormat = DataFormat.TwosComplement)]
    public int task_id
    {
      get { return _task_id; }
      set { _task_id = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Element type of sign_reward in EveryDayTodaySignReturn: a required id and count pair.
/// </summary>
[Serializable, ProtoContract(Name = @"SignRewardItem")]
public class SignRewardItem : IExtensible
{
    private int _item_id;
    [ProtoMember(1, IsRequired = true, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
    public int item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }
    private int _item_num;
    [ProtoMember(2, IsRequired = true, Name = @"item_num", DataFormat = DataFormat.TwosComplement)]
    public int item_num
    {
      get { return _item_num; }
      set { _item_num = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Two required ints per entry; day and fetch_state are written even when zero.
/// </summary>
[Serializable, ProtoContract(Name=@"PresentInfo")]
public class PresentInfo : IExtensible
{
    private int _day;
    [ProtoMember(1, IsRequired = true, Name = @"day", DataFormat = DataFormat.TwosComplement)]
    public int day
    {
      get { return _day; }
      set { _day = value; }
    }
    private int _fetch_state;
    [ProtoMember(2, IsRequired = true, Name = @"fetch_state", DataFormat = DataFormat.TwosComplement)]
    public int fetch_state
    {
      get { return _fetch_state; }
      set { _fetch_state = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Required id and count pair; zero values are still encoded.
/// </summary>
[Serializable, ProtoContract(Name=@"BuyItemInfo")]
public class BuyItemInfo : IExtensible
{
    private int _buy_id;
    [ProtoMember(1, IsRequired = true, Name = @"buy_id", DataFormat = DataFormat.TwosComplement)]
    public int buy_id
    {
      get { return _buy_id; }
      set { _buy_id = value; }
    }
    private int _buy_num;
    [ProtoMember(2, IsRequired = true, Name = @"buy_num", DataFormat = DataFormat.TwosComplement)]
    public int buy_num
    {
      get { return _buy_num; }
      set { _buy_num = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Fieldless request, encoding to an empty body like ActiveInfoRequest.
/// </summary>
[Serializable, ProtoContract(Name=@"EveryDaySignInfoRequest")]
public class EveryDaySignInfoRequest : IExtensible
{
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Five required scalars (an int and four bools), then a repeated int list and an optional int.
/// Each bool is one varint byte, 0 or 1, after its tag, so the four flags take eight bytes even
/// when all are false.
/// </summary>
[Serializable, ProtoContract(Name=@"EveryDaySignInfoReturn")]
public class EveryDaySignInfoReturn : IExtensible
{
    private int _total_sign_day;
    [ProtoMember(1, IsRequired = true, Name = @"total_sign_day", DataFormat = DataFormat.TwosComplement)]
    public int total_sign_day
    {
      get { return _total_sign_day; }
      set { _total_sign_day = value; }
    }
    private bool _reward_3;
    [ProtoMember(2, IsRequired = true, Name = @"reward_3", DataFormat = DataFormat.Default)]
    public bool reward_3
    {
      get { return _reward_3; }
      set { _reward_3 = value; }
    }
    private bool _reward_7;
    [ProtoMember(3, IsRequired = true, Name = @"reward_7", DataFormat = DataFormat.Default)]
    public bool reward_7
    {
      get { return _reward_7; }
      set { _reward_7 = value; }
    }
    private bool _reward_15;
    [ProtoMember(4, IsRequired = true, Name = @"reward_15", DataFormat = DataFormat.Default)]
    public bool reward_15
    {
      get { return _reward_15; }
      set { _reward_15 = value; }
    }
    private bool _reward_28;
    [ProtoMember(5, IsRequired = true, Name = @"reward_28", DataFormat = DataFormat.Default)]
    public bool reward_28
    {
      get { return _reward_28; }
      set { _reward_28 = value; }
    }
    /// <summary>
    /// Repeated ints without packing: every element gets its own 0x30 tag. For example, [1, 0, 1]
    /// encodes as 30 01 30 00 30 01, and an element of -1 would take ten bytes after its tag.
    /// </summary>
    private readonly List<int> _if_sign = new List<int>();
    [ProtoMember(6, Name = @"if_sign", DataFormat = DataFormat.TwosComplement)]
    public List<int> if_sign
    {
        get { return _if_sign; }
    }
    private int _total_buysign_day;
    /// <summary>
    /// Optional: dropped when zero and read back as 0 when absent.
    /// </summary>
    [ProtoMember(7, IsRequired = false, Name = @"total_buysign_day", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int total_buysign_day
    {
      get { return _total_buysign_day; }
      set { _total_buysign_day = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[Serializable, ProtoContract(Name=@"EveryDayTodaySignRequest")]
public class EveryDayTodaySignRequest : IExtensible
{
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// retcode and sign_state are required, and the reward list may be empty.
/// </summary>
[Serializable, ProtoContract(Name=@"EveryDayTodaySignReturn")]
public class EveryDayTodaySignReturn : IExtensible
{
    private int _retcode;
    [ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = DataFormat.TwosComplement)]
    public int retcode
    {
      get { return _retcode; }
      set { _retcode = value; }
    }
    private int _sign_state;
    [ProtoMember(2, IsRequired = true, Name = @"sign_state", DataFormat = DataFormat.TwosComplement)]
    public int sign_state
    {
      get { return _sign_state; }
      set { _sign_state = value; }
    }
    private IExtension extensionObject;
    /// <summary>
    /// Decoded entries are appended to this list in the order they appear on the wire. Duplicates
    /// are kept as separate entries.
    /// </summary>
    private readonly List<SignRewardItem> _sign_reward = new List<SignRewardItem>();
    [ProtoMember(3, Name = @"sign_reward", DataFormat = DataFormat.Default)]
    public List<SignRewardItem> sign_reward
    {
        get { return _sign_reward; }
    }

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

}

/// <summary>
/// A single required int selects what to fetch. A value of 0 is still sent as 0x08 0x00.
/// </summary>
[Serializable, ProtoContract(Name=@"EveryDayFetchRewardRequest")]
public class EveryDayFetchRewardRequest : IExtensible
{
    private int _fetch_type;
    [ProtoMember(1, IsRequired = true, Name = @"fetch_type", DataFormat = DataFormat.TwosComplement)]
    public int fetch_type
    {
      get { return _fetch_type; }
      set { _fetch_type = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Only retcode is required. fetch_type and fetch_state are optional and both read as 0 when they
/// were omitted.
/// </summary>
[Serializable, ProtoContract(Name = @"EveryDayFetchRewardReturn")]
public class EveryDayFetchRewardReturn : IExtensible
{
    private int _retcode;
    [ProtoMember(1, IsRequired = true, Name = @"retcode", DataFormat = DataFormat.TwosComplement)]
    public int retcode
    {
      get { return _retcode; }
      set { _retcode = value; }
    }
    private int _fetch_type;
    [ProtoMember(2, IsRequired = false, Name = @"fetch_type", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int fetch_type
    {
      get { return _fetch_type; }
      set { _fetch_type = value; }
    }
    private int _fetch_state;
    [ProtoMember(3, IsRequired = false, Name = @"fetch_state", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int fetch_state
    {
      get { return _fetch_state; }
      set { _fetch_state = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// A single required int. As with every required field in these contracts, deserializing a payload
/// without field 1 fails instead of defaulting to 0.
/// </summary>
[Serializable, ProtoContract(Name = @"EveryDayAddSignRequest")]
public class EveryDayAddSignRequest : IExtensible
{
    private int _sign_day;
    [ProtoMember(1, IsRequired = true, Name = @"sign_day", DataFormat = DataFormat.TwosComplement)]
    public int sign_day
    {
      get { return _sign_day; }
      set { _sign_day = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
