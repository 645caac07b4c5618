/*
 * Pairs a required long Eid with a required int Cnt in a protobuf-net message. Both are varints,
 * both are written even when 0, and unknown fields are kept.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EC")]
  public partial class EC : global::ProtoBuf.IExtensible
  {
    public EC() {}
    
    private long _Eid;
    /// <summary>
    /// Eid values from 0 to 127 fit in one varint byte after key 0x08, while any negative Eid takes
    /// ten.
    /// </summary>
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
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
