/*
 * Holds three required ints, Tid, Cnt and OffsetCnt, in a protobuf-net message and keeps unknown
 * fields for rewriting.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCO")]
  public partial class TCO : global::ProtoBuf.IExtensible
  {
    public TCO() {}
    
    private int _Tid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Tid
    {
      get { return _Tid; }
      set { _Tid = value; }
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
    /// OffsetCnt uses key 24, from (3 &lt;&lt; 3) | 0. As a two's-complement varint, values from 0
    /// to 127 take one byte and any negative value takes ten.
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
