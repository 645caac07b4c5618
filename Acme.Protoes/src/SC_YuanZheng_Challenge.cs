/*
 * Returns one required int, ErrCode, as a protobuf-net message and keeps unknown fields for
 * rewriting.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_YuanZheng_Challenge")]
  public partial class SC_YuanZheng_Challenge : global::ProtoBuf.IExtensible
  {
    public SC_YuanZheng_Challenge() {}
    
    private int _ErrCode;
    /// <summary>
    /// The field is required, so an ErrCode of 0 still takes two bytes, 0x08 0x00, instead of
    /// producing an empty message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
