/*
 * Holds a single text field, msg, under tag 1. Its default is the empty string, so a message whose
 * msg is empty is written with no field at all and reads back as "" rather than null.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Update_Notice_Msg")]
  public class Update_Notice_Msg : global::ProtoBuf.IExtensible
  {
    public Update_Notice_Msg() {}

    private string _msg = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
    /// <summary>
    /// Fields read that have no member here are kept in this object and written back on the next
    /// serialize, so they survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
