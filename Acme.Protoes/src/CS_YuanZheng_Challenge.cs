/*
 * Wraps one required int, GateId, as a protobuf-net message that keeps unknown fields for
 * rewriting.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_YuanZheng_Challenge")]
  public partial class CS_YuanZheng_Challenge : global::ProtoBuf.IExtensible
  {
    public CS_YuanZheng_Challenge() {}
    
    private int _GateId;
    /// <summary>
    /// Because the field is required, a GateId of 0 is still sent as the two bytes 0x08 0x00
    /// instead of being left out.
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
