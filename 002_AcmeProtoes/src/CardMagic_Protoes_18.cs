using System;
using global::ProtoBuf;

namespace Acme.Protoes
{
  /// <summary>
  /// Request to take a rune out of a slot, keyed by deck name and slot only.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardCase_DnRune")]
  public class CS_CardCase_DnRune : global::ProtoBuf.IExtensible
  {
    private string _CaseName;
    private int _Pos;
    private IExtension extensionObject;

    public CS_CardCase_DnRune(){}
    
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
  /// Reply to removing a rune; like SC_CardCase_DnCase, Pos is tag 2 and CaseName tag 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardCase_DnRune")]
  public class SC_CardCase_DnRune : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private int _Pos;
    private string _CaseName;
    private long _DnRuneEid;
    private IExtension extensionObject;

    public SC_CardCase_DnRune(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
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
    /// Eid of the rune removed.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"DnRuneEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long DnRuneEid
    {
      get { return _DnRuneEid; }
      set { _DnRuneEid = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
