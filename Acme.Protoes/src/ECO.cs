/*
 * Holds a required long Eid and two required ints, Cnt and OffsetCnt, in a protobuf-net message
 * that keeps unknown fields for rewriting.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ECO")]
  public partial class ECO : global::ProtoBuf.IExtensible
  {
    public ECO() {}
    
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
    private int _OffsetCnt;
    /// <summary>
    /// OffsetCnt goes under key 24, from (3 &lt;&lt; 3) | 0, and is written even when it is 0. A
    /// value of -5 takes ten bytes as a two's-complement varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"OffsetCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int OffsetCnt
    {
      get { return _OffsetCnt; }
      set { _OffsetCnt = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
