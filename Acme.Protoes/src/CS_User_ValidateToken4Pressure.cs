/*
 * Carries a required string Token and a required int UId as a protobuf-net message, and keeps
 * unknown fields for a later rewrite.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_User_ValidateToken4Pressure")]
  public partial class CS_User_ValidateToken4Pressure : global::ProtoBuf.IExtensible
  {
    public CS_User_ValidateToken4Pressure() {}
    
    private string _Token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Token
    {
      get { return _Token; }
      set { _Token = value; }
    }
    private int _UId;
    /// <summary>
    /// UId is a plain varint under key 0x10. It is written even when 0 because it is required, and
    /// any negative value costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int UId
    {
      get { return _UId; }
      set { _UId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
