/*
 * A protobuf-net message carrying an error code and a card case's data, with both fields marked
 * required and any unrecognised fields held in an extension object so they survive round-trips.
 */
using System;
using global::ProtoBuf;

namespace Acme.Protoes
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardCase_GetCase")]
  public class SC_CardCase_GetCase : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private Acme.Protoes.CardCase_CaseData _CaseData;
    private IExtension extensionObject;

    public SC_CardCase_GetCase(){}
    
    /// <summary>
    /// Field 1 uses TwosComplement, which is plain varint encoding, so a negative code takes ten
    /// bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    /// <summary>
    /// CaseData is a nested message, so the Default format writes it as a length-prefixed embedded
    /// message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CaseData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Acme.Protoes.CardCase_CaseData CaseData
    {
      get { return _CaseData; }
      set { _CaseData = value; }
    }
    
    /// <summary>
    /// Creates the extension store only when createIfMissing is true, so messages with no unknown
    /// fields never allocate one.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
