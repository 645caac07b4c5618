using System;
using global::ProtoBuf;

namespace Acme.Protoes
{
  /// <summary>
  /// Request to place a rune into a deck slot, mirroring CS_CardCase_UpCase with a rune id instead
  /// of a card id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardCase_UpRune")]
  public class CS_CardCase_UpRune : global::ProtoBuf.IExtensible
  {
    private string _CaseName;
    private int _Pos;
    private long _RuneEid;
    private IExtension extensionObject;

    public CS_CardCase_UpRune(){}
    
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
    /// <summary>
    /// Rune instance id, 64-bit like card Eids.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"RuneEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long RuneEid
    {
      get { return _RuneEid; }
      set { _RuneEid = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply to placing a rune; echoes deck and slot and reports both the rune placed and the one
  /// displaced.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardCase_UpRune")]
  public class SC_CardCase_UpRune : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private string _CaseName;
    private int _Pos;
    private long _UpRuneEid;
    private long _DnRuneEid;
    private IExtension extensionObject;

    public SC_CardCase_UpRune(){}
    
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
    /// Rune now occupying the slot.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"UpRuneEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UpRuneEid
    {
      get { return _UpRuneEid; }
      set { _UpRuneEid = value; }
    }
    /// <summary>
    /// Rune pushed out of the slot; required, so always present on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"DnRuneEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long DnRuneEid
    {
      get { return _DnRuneEid; }
      set { _DnRuneEid = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
