/*
 * Declares a protobuf-net message with no fields, which serializes to zero bytes unless unknown
 * fields were kept from an earlier read.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_YuanZheng_GetData")]
  public partial class CS_YuanZheng_GetData : global::ProtoBuf.IExtensible
  {
    public CS_YuanZheng_GetData() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
