/*
 * Holds two required strings, Key and Val, as a protobuf-net message. Each is written as a
 * length-prefixed UTF-8 field, Key under key byte 10 and Val under key byte 18, and unknown fields
 * are kept for rewriting.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KeyVal")]
  public partial class KeyVal : global::ProtoBuf.IExtensible
  {
    public KeyVal() {}
    
    private string _Key;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Key
    {
      get { return _Key; }
      set { _Key = value; }
    }
    private string _Val;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Val", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Val
    {
      get { return _Val; }
      set { _Val = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
