/*
 * Declares protobuf-net data contracts with no logic of their own. Most are wrappers that pair one
 * or two header integers with a repeated list of per-entry records (RankMeiren, RankErena,
 * WeekRankErena, PowerRankErena, SendDanMuRetMsg); a few carry only scalar values. In the retcode
 * namespace, TipsData optionally nests a TipsParamReturn, which holds lists of ParamInt and
 * ParamString. protobuf-net reads the ProtoMember tags and formats to turn each object into bytes
 * and back. A sender sets the scalar properties and adds entries through the getter-only list
 * properties before serializing. Every class keeps an extension object so that fields it does not
 * recognize can be carried along.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
namespace HeroEraProto
{
    /// <summary>
    /// Wrapper of a required rank (tag 1) and any number of RankLev entries (tag 2); the tag
    /// numbers, not the property names, are what the peer must agree on.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Send_RankLev_List_ToC")]
  public class Send_RankLev_List_ToC : global::ProtoBuf.IExtensible
  {
    private int _rank;
    /// <summary>
    /// Created once and held in a readonly field, so elem is never null; protobuf-net fills it by
    /// adding to this same list, so decoding into an instance that already holds entries appends
    /// rather than replaces.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RankLev> _elem = new global::System.Collections.Generic.List<RankLev>();
    /// <summary>
    /// Stays null until protobuf-net asks for it with createIfMissing set; it then holds fields
    /// whose tags this class does not declare, so they can be written back out unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    public Send_RankLev_List_ToC() {}
    /// <summary>
    /// Explicit interface implementation that passes the field by ref, so the lazily created
    /// extension object is stored back here and reused on later calls.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// IsRequired makes protobuf-net write this field even when it is 0; TwosComplement encodes it
    /// as a plain varint, so rank 5 takes one byte but rank -1 takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// Getter-only, so callers fill the list in place; each entry is written as its own
    /// length-delimited tag 2 record, and an empty list writes nothing, which a reader also decodes
    /// as an empty list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"elem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RankLev> elem
    {
      get { return _elem; }
    }
  }

    /// <summary>
    /// Four required fields, all written on every send: three varint integers and a string at tag
    /// 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankMeiren")]
  public class RankMeiren : global::ProtoBuf.IExtensible
  {
    private int _meirenlev;
    private int _jiewei;
    private int _attack;
    private string _league_name;
    private global::ProtoBuf.IExtension extensionObject;

    public RankMeiren() { }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"meirenlev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int meirenlev
    {
      get { return _meirenlev; }
      set { _meirenlev = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"jiewei", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int jiewei
    {
      get { return _jiewei; }
      set { _jiewei = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attack
    {
      get { return _attack; }
      set { _attack = value; }
    }
    /// <summary>
    /// DataFormat.Default for a string means a length-prefixed UTF-8 value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string league_name
    {
      get { return _league_name; }
      set { _league_name = value; }
    }
  }
    /// <summary>
    /// Carries only a list, at tag 1; with no entries the encoded message is zero bytes long.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Send_Meiren_List_ToC")]
  public class Send_Meiren_List_ToC : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<RankMeiren> _elem = new global::System.Collections.Generic.List<RankMeiren>();
    private global::ProtoBuf.IExtension extensionObject;

    public Send_Meiren_List_ToC() { }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, Name=@"elem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RankMeiren> elem
    {
      get { return _elem; }
    }
  }

    /// <summary>
    /// Six required fields: four varint integers at tags 1 to 4 and two strings at tags 5 and 6.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankErena")]
  public class RankErena : global::ProtoBuf.IExtensible
  {
    private int _lev;
    private int _icon_id;
    private int _vip_lev;
    private int _prestige;
    private string _league_name;
    private string _league_yihui;
    private global::ProtoBuf.IExtension extensionObject;

    public RankErena() { }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lev
    {
      get { return _lev; }
      set { _lev = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int icon_id
    {
      get { return _icon_id; }
      set { _icon_id = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"vip_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vip_lev
    {
      get { return _vip_lev; }
      set { _vip_lev = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"prestige", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int prestige
    {
      get { return _prestige; }
      set { _prestige = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string league_name
    {
      get { return _league_name; }
      set { _league_name = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"league_yihui", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string league_yihui
    {
      get { return _league_yihui; }
      set { _league_yihui = value; }
    }
  }
    /// <summary>
    /// Two required header integers at tags 1 and 2 come before the RankErena list, which therefore
    /// sits at tag 3 rather than 2 as in the other list wrappers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Send_Arena_List_ToC")]
  public class Send_Arena_List_ToC : global::ProtoBuf.IExtensible
  {
    private int _rank;
    private int _prestige;
    private readonly global::System.Collections.Generic.List<RankErena> _elem = new global::System.Collections.Generic.List<RankErena>();
    private global::ProtoBuf.IExtension extensionObject;

    public Send_Arena_List_ToC() {}
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"prestige", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int prestige
    {
      get { return _prestige; }
      set { _prestige = value; }
    }
    [global::ProtoBuf.ProtoMember(3, Name=@"elem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RankErena> elem
    {
      get { return _elem; }
    }
  }

    /// <summary>
    /// Tags 1 to 6 are required and always written; nlove and league_id at tags 7 and 8 are
    /// optional and are skipped when they equal their default.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WeekRankErena")]
  public class WeekRankErena : global::ProtoBuf.IExtensible
  {
    private int _lev;
    private int _icon_id;
    private int _vip_lev;
    private int _npower;
    private string _league_name;
    private string _league_yihui;
    private int _nlove;
    private int _league_id;
    private global::ProtoBuf.IExtension extensionObject;

    public WeekRankErena() { }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lev
    {
      get { return _lev; }
      set { _lev = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int icon_id
    {
      get { return _icon_id; }
      set { _icon_id = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"vip_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vip_lev
    {
      get { return _vip_lev; }
      set { _vip_lev = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"npower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int npower
    {
      get { return _npower; }
      set { _npower = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string league_name
    {
      get { return _league_name; }
      set { _league_name = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"league_yihui", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string league_yihui
    {
      get { return _league_yihui; }
      set { _league_yihui = value; }
    }
    /// <summary>
    /// With IsRequired false and DefaultValue 0, a value of 0 is left out of the output and an
    /// absent tag leaves the backing field at 0, so a reader cannot tell 0 from "not sent"; nlove =
    /// 3 is written as tag 7.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nlove", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nlove
    {
      get { return _nlove; }
      set { _nlove = value; }
    }
    /// <summary>
    /// Follows the same skip-at-zero rule as nlove, at tag 8.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
  }
    /// <summary>
    /// Unlike the other list wrappers, its rank is optional, so a zero rank is not written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Send_WeekArena_List_ToC")]
  public class Send_WeekArena_List_ToC : global::ProtoBuf.IExtensible
  {
    private int _rank;
    private readonly global::System.Collections.Generic.List<WeekRankErena> _elem = new global::System.Collections.Generic.List<WeekRankErena>();
    private global::ProtoBuf.IExtension extensionObject;

    public Send_WeekArena_List_ToC() {}
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// rank 0 is omitted from the output and decodes back to 0 because the field starts at 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"elem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<WeekRankErena> elem
    {
      get { return _elem; }
    }
  }

    /// <summary>
    /// Holds the same seven fields as WeekRankErena's first seven but in a different tag order
    /// (league_id is tag 2 here, icon_id tag 3), so the two types cannot read each other's bytes
    /// correctly.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PowerRankErena")]
  public class PowerRankErena : global::ProtoBuf.IExtensible
  {
    private int _lev;
    private int _league_id;
    private int _icon_id;
    private int _vip_lev;
    private int _npower;
    private string _league_name;
    private string _league_yihui;
    private global::ProtoBuf.IExtension extensionObject;

    public PowerRankErena() { }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lev
    {
      get { return _lev; }
      set { _lev = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"icon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int icon_id
    {
      get { return _icon_id; }
      set { _icon_id = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"vip_lev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vip_lev
    {
      get { return _vip_lev; }
      set { _vip_lev = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"npower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int npower
    {
      get { return _npower; }
      set { _npower = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string league_name
    {
      get { return _league_name; }
      set { _league_name = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"league_yihui", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string league_yihui
    {
      get { return _league_yihui; }
      set { _league_yihui = value; }
    }
  }
    /// <summary>
    /// Required rank and power at tags 1 and 2, followed by the PowerRankErena list at tag 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Send_PowerArena_List_ToC")]
  public class Send_PowerArena_List_ToC : global::ProtoBuf.IExtensible
  {
    private int _rank;
    private int _power;
    private readonly global::System.Collections.Generic.List<PowerRankErena> _elem = new global::System.Collections.Generic.List<PowerRankErena>();
    private global::ProtoBuf.IExtension extensionObject;

    public Send_PowerArena_List_ToC() {}
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int power
    {
      get { return _power; }
      set { _power = value; }
    }
    [global::ProtoBuf.ProtoMember(3, Name=@"elem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PowerRankErena> elem
    {
      get { return _elem; }
    }
  }

    /// <summary>
    /// A single required rank; even rank 0 encodes to two bytes, the tag-1 key and the zero value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Send_WeekArena_Rank_ToC")]
  public class Send_WeekArena_Rank_ToC : global::ProtoBuf.IExtensible
  {
    private int _rank;
    private global::ProtoBuf.IExtension extensionObject;

    public Send_WeekArena_Rank_ToC() {}
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
  }

    /// <summary>
    /// Two required varint integers, ntype at tag 1 and league_id at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WeekArena_Like_ToS")]
  public class WeekArena_Like_ToS : global::ProtoBuf.IExtensible
  {
    private int _ntype;
    private int _league_id;
    private global::ProtoBuf.IExtension extensionObject;

    public WeekArena_Like_ToS() {}
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ntype
    {
      get { return _ntype; }
      set { _ntype = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
  }

    /// <summary>
    /// Two required strings at tags 1 and 2, then the required ntype integer at tag 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WeekArena_Like_ToC")]
  public class WeekArena_Like_ToC : global::ProtoBuf.IExtensible
  {
    private string _league_name_o;
    private string _league_name;
    private int _ntype;
    private global::ProtoBuf.IExtension extensionObject;

    public WeekArena_Like_ToC() {}
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_name_o", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string league_name_o
    {
      get { return _league_name_o; }
      set { _league_name_o = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string league_name
    {
      get { return _league_name; }
      set { _league_name = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ntype
    {
      get { return _ntype; }
      set { _ntype = value; }
    }
  }

    /// <summary>
    /// Two required integers followed by a repeated list of SendDanMuRetMsg entries at tag 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WeekArena_Like_InfoToC")]
  public class WeekArena_Like_InfoToC : global::ProtoBuf.IExtensible
  {
    private int _state;
    private int _state2;
    /// <summary>
    /// Readonly and pre-created like the other lists, so decoding adds entries to it and msg_list
    /// is never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SendDanMuRetMsg> _msg_list = new global::System.Collections.Generic.List<SendDanMuRetMsg>();
    private global::ProtoBuf.IExtension extensionObject;

    public WeekArena_Like_InfoToC() {}
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state2
    {
      get { return _state2; }
      set { _state2 = value; }
    }
    [global::ProtoBuf.ProtoMember(3, Name=@"msg_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<SendDanMuRetMsg> msg_list
    {
      get { return _msg_list; }
    }
  }

    /// <summary>
    /// One required string at tag 1, which matches SendDanMuRetMsg.msg_content in both number and
    /// wire type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendDanMuMsg")]
  public class SendDanMuMsg : global::ProtoBuf.IExtensible
  {
    private string _msg_content;
    private global::ProtoBuf.IExtension extensionObject;

    public SendDanMuMsg() {}
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"msg_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg_content
    {
      get { return _msg_content; }
      set { _msg_content = value; }
    }
  }

    /// <summary>
    /// msg_content and league_name are length-prefixed strings at tags 1 and 2; ntime is a varint
    /// integer at tag 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendDanMuRetMsg")]
  public class SendDanMuRetMsg : global::ProtoBuf.IExtensible
  {
    private string _msg_content;
    private string _league_name;
    private int _ntime;
    private global::ProtoBuf.IExtension extensionObject;

    public SendDanMuRetMsg() {}
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"msg_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg_content
    {
      get { return _msg_content; }
      set { _msg_content = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string league_name
    {
      get { return _league_name; }
      set { _league_name = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ntime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ntime
    {
      get { return _ntime; }
      set { _ntime = value; }
    }
  }
}
namespace retcode
{

    /// <summary>
    /// Three required varint integers; pos and type share their tag numbers with ParamString.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ParamInt")]
  public class ParamInt : global::ProtoBuf.IExtensible
  {
    private int _pos;
    private int _type;
    private int _param;
    private global::ProtoBuf.IExtension extensionObject;

    public ParamInt() {}
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int param
    {
      get { return _param; }
      set { _param = value; }
    }
  }

    /// <summary>
    /// Same tags as ParamInt, but tag 3 is a length-prefixed string here rather than a varint, so
    /// the two types are not interchangeable on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ParamString")]
  public class ParamString : global::ProtoBuf.IExtensible
  {
    private int _pos;
    private int _type;
    private string _param;
    private global::ProtoBuf.IExtension extensionObject;

    public ParamString() {}
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string param
    {
      get { return _param; }
      set { _param = value; }
    }
  }

    /// <summary>
    /// A required index plus two independent lists; an entry's place in a list and its pos value
    /// are separate, and only pos is carried inside the entry.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TipsParamReturn")]
  public class TipsParamReturn : global::ProtoBuf.IExtensible
  {
    private int _index;
    private readonly global::System.Collections.Generic.List<ParamInt> _param_int_arr = new global::System.Collections.Generic.List<ParamInt>();
    private readonly global::System.Collections.Generic.List<ParamString> _param_string_arr = new global::System.Collections.Generic.List<ParamString>();
    private global::ProtoBuf.IExtension extensionObject;

    public TipsParamReturn() {}
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"param_int_arr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ParamInt> param_int_arr
    {
      get { return _param_int_arr; }
    }
    [global::ProtoBuf.ProtoMember(3, Name=@"param_string_arr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ParamString> param_string_arr
    {
      get { return _param_string_arr; }
    }
  }

    /// <summary>
    /// A required tips_id plus an optional nested TipsParamReturn at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TipsData")]
  public class TipsData : global::ProtoBuf.IExtensible
  {
    private int _tips_id;
    /// <summary>
    /// Null until it is set or tag 2 arrives in the input.
    /// </summary>
    private TipsParamReturn _tips_param;
    private global::ProtoBuf.IExtension extensionObject;

    public TipsData() {}
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"tips_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tips_id
    {
      get { return _tips_id; }
      set { _tips_id = value; }
    }
    /// <summary>
    /// DefaultValue null means a null tips_param is not written, and an input without tag 2 leaves
    /// it null, so readers must check for null before reaching its lists.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tips_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public TipsParamReturn tips_param
    {
      get { return _tips_param; }
      set { _tips_param = value; }
    }
  }
}
