using System;
using global::ProtoBuf;

namespace Acme.Protoes
{
  /// <summary>
  /// Request to unlock a rune; it carries an int Tid, unlike the long Eid used to place runes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardCase_UnlockRune")]
  public class CS_CardCase_UnlockRune : global::ProtoBuf.IExtensible
  {
    private int _RuneTid;
    private IExtension extensionObject;

    public CS_CardCase_UnlockRune(){}
    
    /// <summary>
    /// Int field, unlike the 64-bit Eids; do not mix the two kinds of id.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"RuneTid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RuneTid
    {
      get { return _RuneTid; }
      set { _RuneTid = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply to an unlock request carrying only the result code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardCase_UnlockRune")]
  public class SC_CardCase_UnlockRune : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private IExtension extensionObject;

    public SC_CardCase_UnlockRune(){}
    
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
