using System;
using global::ProtoBuf;

namespace Acme.Protoes
{
  /// <summary>
  /// Request to take the card out of a slot; no card id is sent, only deck name and slot.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardCase_DnCase")]
  public class CS_CardCase_DnCase : global::ProtoBuf.IExtensible
  {
    private string _CaseName;
    private int _Pos;
    private IExtension extensionObject;

    public CS_CardCase_DnCase(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"CaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CaseName
    {
      get { return _CaseName; }
      set { _CaseName = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Pos
    {
      get { return _Pos; }
      set { _Pos = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply to removing a card; field tags differ from the request, with Pos at 2 and CaseName at 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardCase_DnCase")]
  public class SC_CardCase_DnCase : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private int _Pos;
    private string _CaseName;
    private long _DnCaseEid;
    private IExtension extensionObject;

    public SC_CardCase_DnCase(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    /// <summary>
    /// Tag order here is Pos then CaseName, the reverse of SC_CardCase_UpCase; match tags, not
    /// declaration order, when editing.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Pos
    {
      get { return _Pos; }
      set { _Pos = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"CaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CaseName
    {
      get { return _CaseName; }
      set { _CaseName = value; }
    }
    /// <summary>
    /// Eid of the card removed from the slot.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"DnCaseEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long DnCaseEid
    {
      get { return _DnCaseEid; }
      set { _DnCaseEid = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
