/*
 * Pairs two required ints, Tid and Cnt, as a protobuf-net message. Both are varints sent even when
 * 0, and unknown fields are kept for rewriting.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TC")]
  public partial class TC : global::ProtoBuf.IExtensible
  {
    public TC() {}
    
    private int _Tid;
    /// <summary>
    /// Tid 1 with Cnt 5 encodes as four bytes: 0x08 0x01 0x10 0x05.
    /// </summary>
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
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
