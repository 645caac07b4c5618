/*
 * Pairs one reason string with the list of TC entries granted for it, as a protobuf-net message
 * that SC_Lobby_FightGG_YuanZheng repeats in its ReasonAwardsList.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Reason_Awards")]
  public partial class Reason_Awards : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Parameterless constructor used when the library creates instances during reading; the class
    /// is partial, so more members can live in another declaration.
    /// </summary>
    public Reason_Awards() {}
    
    private string _Reason = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Reason", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string Reason
    {
      get { return _Reason; }
      set { _Reason = value; }
    }
    /// <summary>
    /// Readonly and filled in place; entries read from field 2 are appended one by one, and an
    /// empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Acme.Protoes.TC> _Awards = new global::System.Collections.Generic.List<Acme.Protoes.TC>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Acme.Protoes.TC> Awards
    {
      get { return _Awards; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
