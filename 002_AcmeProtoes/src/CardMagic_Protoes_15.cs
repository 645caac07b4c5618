using System;
using global::ProtoBuf;

namespace Acme.Protoes
{
  /// <summary>
  /// Request to place a card into a deck slot, identified by deck name, slot index and card Eid.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardCase_UpCase")]
  public class CS_CardCase_UpCase : global::ProtoBuf.IExtensible
  {
    private string _CaseName;
    private int _Pos;
    private long _Eid;
    private IExtension extensionObject;

    public CS_CardCase_UpCase(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"CaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CaseName
    {
      get { return _CaseName; }
      set { _CaseName = value; }
    }
    /// <summary>
    /// Slot index sent as a signed varint; a negative value costs ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Pos
    {
      get { return _Pos; }
      set { _Pos = value; }
    }
    /// <summary>
    /// Eid is a 64-bit value; narrowing it to int anywhere would lose the high bits.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Eid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Eid
    {
      get { return _Eid; }
      set { _Eid = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply to placing a card; it echoes deck and slot so the client can match it to the request.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardCase_UpCase")]
  public class SC_CardCase_UpCase : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private string _CaseName;
    private int _Pos;
    private long _UpCardEid;
    private long _DnCardEid;
    private IExtension extensionObject;

    public SC_CardCase_UpCase(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"CaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CaseName
    {
      get { return _CaseName; }
      set { _CaseName = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Pos
    {
      get { return _Pos; }
      set { _Pos = value; }
    }
    /// <summary>
    /// The card now in the slot.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"UpCardEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UpCardEid
    {
      get { return _UpCardEid; }
      set { _UpCardEid = value; }
    }
    /// <summary>
    /// The card displaced from the slot, if any; the field is required, so the server always sends
    /// some value here.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"DnCardEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long DnCardEid
    {
      get { return _DnCardEid; }
      set { _DnCardEid = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
