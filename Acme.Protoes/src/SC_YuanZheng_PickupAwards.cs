/*
 * Returns a required ErrCode, a required GateId and a list of TC awards in a protobuf-net message.
 * The list exists from construction, and reading appends to it.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_YuanZheng_PickupAwards")]
  public partial class SC_YuanZheng_PickupAwards : global::ProtoBuf.IExtensible
  {
    public SC_YuanZheng_PickupAwards() {}
    
    private int _ErrCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    private int _GateId;
    /// <summary>
    /// GateId is a varint under key 0x10 and is written even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"GateId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GateId
    {
      get { return _GateId; }
      set { _GateId = value; }
    }
    private readonly global::System.Collections.Generic.List<Acme.Protoes.TC> _AwardList = new global::System.Collections.Generic.List<Acme.Protoes.TC>();
    /// <summary>
    /// Each TC becomes its own entry under key byte 90, from (11 &lt;&lt; 3) | 2. The entry holds
    /// that TC's Tid and Cnt as a nested message, so Tid 1 with Cnt 5 adds six bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name=@"AwardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Acme.Protoes.TC> AwardList
    {
      get { return _AwardList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
