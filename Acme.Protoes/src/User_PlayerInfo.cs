/*
 * Declares the protobuf-net contract for a player record: two optional strings at fields 1 and 2,
 * and two required ints at fields 3 and 4. The class is partial, so more members can be added in
 * another part without changing these field numbers.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"User_PlayerInfo")]
  public partial class User_PlayerInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An explicit parameterless constructor, which protobuf-net uses to create instances while
    /// decoding.
    /// </summary>
    public User_PlayerInfo() {}
    
    /// <summary>
    /// Starts as the empty string, which equals its DefaultValue. protobuf-net therefore skips it
    /// on write, and the reader keeps the initializer's empty value.
    /// </summary>
    private string _PlayerId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PlayerId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string PlayerId
    {
      get { return _PlayerId; }
      set { _PlayerId = value; }
    }
    /// <summary>
    /// Same default handling as PlayerId. The setter accepts null, and a null string is not
    /// written.
    /// </summary>
    private string _NickName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"NickName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string NickName
    {
      get { return _NickName; }
      set { _NickName = value; }
    }
    /// <summary>
    /// Required, so it is written even when 0, as PlayerLv is at field 4.
    /// </summary>
    private int _HeadId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"HeadId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HeadId
    {
      get { return _HeadId; }
      set { _HeadId = value; }
    }
    private int _PlayerLv;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"PlayerLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PlayerLv
    {
      get { return _PlayerLv; }
      set { _PlayerLv = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
