/*
 * Returns three required ints, ErrCode, CurSeg and MaxSet, and a list of User_PlayerInfo messages
 * in one protobuf-net message, keeping unknown fields for rewriting. The list is created with the
 * object and is filled by appending while reading.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_User_ValidateToken4Pressure")]
  public partial class SC_User_ValidateToken4Pressure : global::ProtoBuf.IExtensible
  {
    public SC_User_ValidateToken4Pressure() {}
    
    private int _ErrCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    private int _CurSeg;
    /// <summary>
    /// CurSeg goes under key 0x10 and MaxSet under key 0x18. Both are varints that are written even
    /// when they are 0, and a negative value costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CurSeg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CurSeg
    {
      get { return _CurSeg; }
      set { _CurSeg = value; }
    }
    private int _MaxSet;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MaxSet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxSet
    {
      get { return _MaxSet; }
      set { _MaxSet = value; }
    }
    private readonly global::System.Collections.Generic.List<Acme.Protoes.User_PlayerInfo> _PlayerInfoList = new global::System.Collections.Generic.List<Acme.Protoes.User_PlayerInfo>();
    /// <summary>
    /// Each tag 4 entry starts with key byte 34, from (4 &lt;&lt; 3) | 2, followed by the item's
    /// length and bytes. An empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"PlayerInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Acme.Protoes.User_PlayerInfo> PlayerInfoList
    {
      get { return _PlayerInfoList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
