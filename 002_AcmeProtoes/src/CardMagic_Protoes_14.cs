using System;
using global::ProtoBuf;

namespace Acme.Protoes
{
  /// <summary>
  /// Request to empty the named deck; the name is the only key sent, so the server resolves which
  /// deck from this string alone.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardCase_ClearCase")]
  public class CS_CardCase_ClearCase : global::ProtoBuf.IExtensible
  {
    private string _CaseName;
    private IExtension extensionObject;

    public CS_CardCase_ClearCase(){}
    
    /// <summary>
    /// Required string: protobuf-net fails to serialize when this is null, so callers must set it
    /// before sending.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"CaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CaseName
    {
      get { return _CaseName; }
      set { _CaseName = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply to a clear request; only the error code comes back, so the client must refresh deck
  /// contents itself.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardCase_ClearCase")]
  public class SC_CardCase_ClearCase : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private IExtension extensionObject;

    public SC_CardCase_ClearCase(){}
    
    /// <summary>
    /// TwosComplement writes negative codes as ten-byte varints; keep this format on both sides or
    /// values decode differently.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request to copy one deck onto another; tag order puts the target first, the reverse of the
  /// usual source-then-target reading.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardCase_CopyCase")]
  public class CS_CardCase_CopyCase : global::ProtoBuf.IExtensible
  {
    private string _TargetCaseName;
    private string _SourceCaseName;
    private IExtension extensionObject;

    public CS_CardCase_CopyCase(){}
    
    /// <summary>
    /// Tag 1 is the destination; swapping tags with SourceCaseName would silently copy in the
    /// opposite direction.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"TargetCaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string TargetCaseName
    {
      get { return _TargetCaseName; }
      set { _TargetCaseName = value; }
    }
    /// <summary>
    /// Both names are required; a null here makes serialization throw rather than send a partial
    /// request.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"SourceCaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SourceCaseName
    {
      get { return _SourceCaseName; }
      set { _SourceCaseName = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply to a copy request carrying only the result code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardCase_CopyCase")]
  public class SC_CardCase_CopyCase : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private IExtension extensionObject;

    public SC_CardCase_CopyCase(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
