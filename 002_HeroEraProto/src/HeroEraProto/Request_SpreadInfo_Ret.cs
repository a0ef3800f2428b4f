/*
 * Reply describing spread and league progress: single counters such as leaguepayrmb_num and
 * spread_num, several int lists, and a spread_code string. Most counters sit next to a list with
 * the same name plus _flag. However, leaguelev_num and leagueviplev_num are themselves lists,
 * while leaguepayrmb_num and spread_num are single ints. Nothing in the class ties a list to its
 * _flag list by length or index, so any such pairing is kept by whoever fills and reads the
 * message.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Request_SpreadInfo_Ret")]
  public class Request_SpreadInfo_Ret : global::ProtoBuf.IExtensible
  {
    public Request_SpreadInfo_Ret() {}

    /// <summary>
    /// Repeated field 1 has no IsPacked, so each element is written with its own tag. The list
    /// starts empty and protobuf-net appends decoded elements to it, so decoding into an instance
    /// that is already filled adds to its contents rather than replacing them.
    /// </summary>
    private global::System.Collections.Generic.List<int> _leaguelev_num = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"leaguelev_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> leaguelev_num
    {
      get { return _leaguelev_num; }
      set { _leaguelev_num = value; }
    }
    private global::System.Collections.Generic.List<int> _leaguelev_num_flag = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// In field 2, an empty list writes nothing and decodes as an empty list, not null, on a fresh
    /// instance.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"leaguelev_num_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> leaguelev_num_flag
    {
      get { return _leaguelev_num_flag; }
      set { _leaguelev_num_flag = value; }
    }
    private int _leaguepayrmb_num;
    /// <summary>
    /// Single int in field 3, skipped when zero, while the flag list beside it in field 4 is
    /// repeated.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leaguepayrmb_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int leaguepayrmb_num
    {
      get { return _leaguepayrmb_num; }
      set { _leaguepayrmb_num = value; }
    }
    private global::System.Collections.Generic.List<int> _leaguepayrmb_num_flag = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"leaguepayrmb_num_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> leaguepayrmb_num_flag
    {
      get { return _leaguepayrmb_num_flag; }
      set { _leaguepayrmb_num_flag = value; }
    }
    private global::System.Collections.Generic.List<int> _leagueviplev_num = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"leagueviplev_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> leagueviplev_num
    {
      get { return _leagueviplev_num; }
      set { _leagueviplev_num = value; }
    }
    private global::System.Collections.Generic.List<int> _leagueviplev_num_flag = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(6, Name=@"leagueviplev_num_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> leagueviplev_num_flag
    {
      get { return _leagueviplev_num_flag; }
      set { _leagueviplev_num_flag = value; }
    }
    /// <summary>
    /// Initialized to "" so a fresh instance never returns null here. With the matching
    /// DefaultValue, an empty code is left out of the output.
    /// </summary>
    private string _spread_code = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"spread_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string spread_code
    {
      get { return _spread_code; }
      set { _spread_code = value; }
    }
    private int _spread_num;
    /// <summary>
    /// Field 8 is a single int count, and field 9 after it is a repeated list of ints named as its
    /// flags.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"spread_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int spread_num
    {
      get { return _spread_num; }
      set { _spread_num = value; }
    }
    private global::System.Collections.Generic.List<int> _spread_num_flag = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(9, Name=@"spread_num_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> spread_num_flag
    {
      get { return _spread_num_flag; }
      set { _spread_num_flag = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
