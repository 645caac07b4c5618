/*
 * Holds the required ints Tid and Cnt and a required string JStr in a protobuf-net message, and
 * keeps unknown fields read in for rewriting.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TCJ")]
  public partial class TCJ : global::ProtoBuf.IExtensible
  {
    public TCJ() {}
    
    private int _Tid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Tid
    {
      get { return _Tid; }
      set { _Tid = value; }
    }
    private int _Cnt;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Cnt
    {
      get { return _Cnt; }
      set { _Cnt = value; }
    }
    private string _JStr;
    /// <summary>
    /// JStr goes under key 26, from (3 &lt;&lt; 3) | 2, followed by its UTF-8 length and bytes. An
    /// empty string still takes two bytes, 26 and 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"JStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string JStr
    {
      get { return _JStr; }
      set { _JStr = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
