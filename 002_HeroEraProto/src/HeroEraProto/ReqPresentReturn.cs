/*
 * Carries four optional values, an int add_like_lvl, a GiftType, a league_id and an UpdateType, as
 * the protobuf-net message ReqPresentReturn. The enums are written as their underlying integer
 * values, so renumbering members of GiftType or UpdateType changes what peers decode.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqPresentReturn")]
  public class ReqPresentReturn : global::ProtoBuf.IExtensible
  {
    public ReqPresentReturn() {}

    private int _add_like_lvl;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"add_like_lvl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int add_like_lvl
    {
      get { return _add_like_lvl; }
      set { _add_like_lvl = value; }
    }
    /// <summary>
    /// Unlike the other fields, the default is a named member, GIFT_TYPE_CDN_FETCH, rather than the
    /// zero value: a fresh instance already holds it, it is not written while unchanged, and a
    /// reader that finds no field 2 keeps it through this initializer, so both sides must declare
    /// the same default.
    /// </summary>
    private GiftType _gift_type = GiftType.GIFT_TYPE_CDN_FETCH;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gift_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(GiftType.GIFT_TYPE_CDN_FETCH)]
    public GiftType gift_type
    {
      get { return _gift_type; }
      set { _gift_type = value; }
    }
    private int _league_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }
    private UpdateType _update_type;
    /// <summary>
    /// Defaults to the enum's zero value, which is left off the wire just like a 0 in the int
    /// fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"update_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(UpdateType))]
    public UpdateType update_type
    {
      get { return _update_type; }
      set { _update_type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
