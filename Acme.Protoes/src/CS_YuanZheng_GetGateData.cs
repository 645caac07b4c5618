/*
 * Sends one required int, GateId, in a protobuf-net message that keeps any unknown fields met on a
 * read.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_YuanZheng_GetGateData")]
  public partial class CS_YuanZheng_GetGateData : global::ProtoBuf.IExtensible
  {
    public CS_YuanZheng_GetGateData() {}
    
    private int _GateId;
    /// <summary>
    /// The field is required, so a GateId of 0 is written as key 0x08 and value 0x00. A GateId of
    /// 150 takes the varint bytes 0x96 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GateId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GateId
    {
      get { return _GateId; }
      set { _GateId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
