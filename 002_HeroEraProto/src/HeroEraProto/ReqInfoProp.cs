/*
 * Describes one entry of two strings and ten ints that ReqListReturn carries in its req_info and
 * req_to_info lists. Each property is a plain get/set over a private field with no checks, so any
 * int, negatives included, and any string pass through unchanged. Every field is optional with a
 * declared default, so protobuf-net writes only the fields that differ from 0 or "", and a reader
 * leaves the missing ones at those defaults. An instance left entirely at its defaults therefore
 * serializes to zero bytes.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqInfoProp")]
  public class ReqInfoProp : global::ProtoBuf.IExtensible
  {
    public ReqInfoProp() {}

    /// <summary>
    /// Initialized to "" so the getter does not hand back null on a fresh or partly read instance;
    /// this and league_name at tag 5 are the only length-delimited fields in the message.
    /// </summary>
    private string _juntuan_name = "";
    /// <summary>
    /// Tags run 1 to 12 in the alphabetical order of the field names; a new field must take an
    /// unused tag such as 13 rather than shifting these, because peers match fields by tag number
    /// alone.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"juntuan_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string juntuan_name
    {
      get { return _juntuan_name; }
      set { _juntuan_name = value; }
    }
    private int _league_icon;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"league_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int league_icon
    {
      get { return _league_icon; }
      set { _league_icon = value; }
    }
    private int _league_id;
    /// <summary>
    /// league_id is tag 1 in ReqFindFriend, ReqPresent and ReqReplyBecomeFriend but tag 3 here;
    /// tags belong to each message, so values cannot be moved between these messages by tag number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
    private int _league_lvl;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"league_lvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int league_lvl
    {
      get { return _league_lvl; }
      set { _league_lvl = value; }
    }
    private string _league_name = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string league_name
    {
      get { return _league_name; }
      set { _league_name = value; }
    }
    private int _league_power;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"league_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int league_power
    {
      get { return _league_power; }
      set { _league_power = value; }
    }
    /// <summary>
    /// All ten int fields use the TwosComplement varint: each takes one key byte plus one to five
    /// bytes for positive values up to int.MaxValue and ten bytes when negative, and a 0 is never
    /// written.
    /// </summary>
    private int _logout_time;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"logout_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int logout_time
    {
      get { return _logout_time; }
      set { _logout_time = value; }
    }
    private int _pass_time;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"pass_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int pass_time
    {
      get { return _pass_time; }
      set { _pass_time = value; }
    }
    private int _pvp_score;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"pvp_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int pvp_score
    {
      get { return _pvp_score; }
      set { _pvp_score = value; }
    }
    private int _pvpweek_score;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"pvpweek_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int pvpweek_score
    {
      get { return _pvpweek_score; }
      set { _pvpweek_score = value; }
    }
    private int _req_time;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"req_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int req_time
    {
      get { return _req_time; }
      set { _req_time = value; }
    }
    private int _vip_level;
    /// <summary>
    /// Tag 12 still fits a one-byte key, since 12 &lt;&lt; 3 is 96, below 128; tags from 16 upward
    /// would need a two-byte key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int vip_level
    {
      get { return _vip_level; }
      set { _vip_level = value; }
    }
    /// <summary>
    /// Holds fields from the wire whose tags this class does not declare;
    /// Extensible.GetExtensionObject creates it only when createIfMissing is true, so extra fields
    /// from a newer peer survive a read and rewrite.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
