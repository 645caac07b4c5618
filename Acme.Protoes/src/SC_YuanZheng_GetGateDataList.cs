/*
 * Returns a required int ErrCode and a list of YuanZheng_GateData messages in a protobuf-net
 * message. The list is created with the object and has only a getter, so reading adds items to it.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_YuanZheng_GetGateDataList")]
  public partial class SC_YuanZheng_GetGateDataList : global::ProtoBuf.IExtensible
  {
    public SC_YuanZheng_GetGateDataList() {}
    
    private int _ErrCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    private readonly global::System.Collections.Generic.List<Acme.Protoes.YuanZheng_GateData> _GateDataList = new global::System.Collections.Generic.List<Acme.Protoes.YuanZheng_GateData>();
    /// <summary>
    /// Every gate goes out as its own length-prefixed entry under key 18, and an empty list
    /// contributes no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"GateDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Acme.Protoes.YuanZheng_GateData> GateDataList
    {
      get { return _GateDataList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
