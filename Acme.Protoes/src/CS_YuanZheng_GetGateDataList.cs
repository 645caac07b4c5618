/*
 * Declares a protobuf-net message with no fields, which writes nothing except unknown fields held
 * from a previous read.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_YuanZheng_GetGateDataList")]
  public partial class CS_YuanZheng_GetGateDataList : global::ProtoBuf.IExtensible
  {
    public CS_YuanZheng_GetGateDataList() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
