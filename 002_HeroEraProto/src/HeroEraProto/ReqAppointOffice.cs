/*
 * Defines a protobuf message of three optional ints, ntype, role_id and office, at tags 1 to 3,
 * each left off the wire when 0. The class only stores and serializes the values; it does not
 * check that ntype holds a known value or that office is set.
 */
namespace HeroEraProto
{
  /// <summary>
  /// A war office change before the alliance war: ntype 1 appoints role_id to office, 2 dismisses
  /// it; answered by RetAppointOffice.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqAppointOffice")]
  public class ReqAppointOffice : global::ProtoBuf.IExtensible
  {
    public ReqAppointOffice() {}

    private int _ntype;
    /// <summary>
    /// Any int is accepted and sent as is, and an ntype of 0 cannot be told apart from one that was
    /// never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ntype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ntype
    {
      get { return _ntype; }
      set { _ntype = value; }
    }
    private int _role_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }
    private int _office;
    /// <summary>
    /// An office of 0 is not sent, so the receiver sees 0 whether or not it was set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"office", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int office
    {
      get { return _office; }
      set { _office = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
