/*
 * Returns a required int ErrCode and a required nested YuanZheng_GateData in one protobuf-net
 * message, and keeps unknown fields for rewriting.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_YuanZheng_GetGateData")]
  public partial class SC_YuanZheng_GetGateData : global::ProtoBuf.IExtensible
  {
    public SC_YuanZheng_GetGateData() {}
    
    private int _ErrCode;
    /// <summary>
    /// ErrCode uses key 0x08 and is sent even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    private Acme.Protoes.YuanZheng_GateData _GateData;
    /// <summary>
    /// GateData is written as a nested message: key 18, from (2 &lt;&lt; 3) | 2, then its length
    /// and its encoded bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"GateData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Acme.Protoes.YuanZheng_GateData GateData
    {
      get { return _GateData; }
      set { _GateData = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
