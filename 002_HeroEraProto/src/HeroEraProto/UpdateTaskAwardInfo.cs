/*
 * A protobuf-net message carrying one int, award_index, at tag 1.
 */
namespace HeroEraProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateTaskAwardInfo")]
  public class UpdateTaskAwardInfo : global::ProtoBuf.IExtensible
  {
    public UpdateTaskAwardInfo() {}

    private int _award_index;
    /// <summary>
    /// award_index 0 matches the default and is left out on writing; a missing tag reads as 0, so
    /// index 0 and no index look the same to a reader.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"award_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int award_index
    {
      get { return _award_index; }
      set { _award_index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
