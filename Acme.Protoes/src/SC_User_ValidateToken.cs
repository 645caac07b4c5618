/*
 * Returns a required int ErrCode, a list of User_PlayerInfo messages and an optional string
 * RecommondNickName in one protobuf-net message. The list exists from construction and has only a
 * getter, so reading appends to it.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_User_ValidateToken")]
  public partial class SC_User_ValidateToken : global::ProtoBuf.IExtensible
  {
    public SC_User_ValidateToken() {}

	
    private int _ErrCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    private readonly global::System.Collections.Generic.List<Acme.Protoes.User_PlayerInfo> _PlayerInfoList = new global::System.Collections.Generic.List<Acme.Protoes.User_PlayerInfo>();
    /// <summary>
    /// Each item is its own length-prefixed entry under key 18, from (2 &lt;&lt; 3) | 2, and an
    /// empty list adds no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"PlayerInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Acme.Protoes.User_PlayerInfo> PlayerInfoList
    {
      get { return _PlayerInfoList; }
    }
  
    /// <summary>
    /// The field is optional with an empty default, so "" is not written. A message that lacks
    /// field 3 reads back as "" rather than null.
    /// </summary>
    private string _RecommondNickName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"RecommondNickName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string RecommondNickName
    {
      get { return _RecommondNickName; }
      set { _RecommondNickName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
