/*
 * Holds a required long Eid, a required int Cnt and an optional byte array Extend in a
 * protobuf-net message. Unknown fields read in are kept for rewriting.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ECE")]
  public partial class ECE : global::ProtoBuf.IExtensible
  {
    public ECE() {}
    
    private long _Eid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Eid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Eid
    {
      get { return _Eid; }
      set { _Eid = value; }
    }
    private int _Cnt;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Cnt
    {
      get { return _Cnt; }
      set { _Cnt = value; }
    }
    private byte[] _Extend = null;
    /// <summary>
    /// Extend is optional with a null default, so a null Extend is left off the wire, and reading
    /// data without field 3 leaves it null. A set array goes out under key 26, from (3 &lt;&lt; 3)
    /// | 2, followed by its length and bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Extend", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public byte[] Extend
    {
      get { return _Extend; }
      set { _Extend = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
