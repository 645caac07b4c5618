/*
 * Holds a required long Eid, a required int Cnt and a required string Reason in a protobuf-net
 * message. Unknown fields read in are kept for rewriting.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ECR")]
  public partial class ECR : global::ProtoBuf.IExtensible
  {
    public ECR() {}
    
    private long _Eid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Eid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Eid
    {
      get { return _Eid; }
      set { _Eid = value; }
    }
    private int _Cnt;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Cnt
    {
      get { return _Cnt; }
      set { _Cnt = value; }
    }
    private string _Reason;
    /// <summary>
    /// Reason is length-prefixed UTF-8 under key 26. A four-character ASCII text therefore takes
    /// six bytes: the key, the length 4 and the four characters.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Reason
    {
      get { return _Reason; }
      set { _Reason = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
