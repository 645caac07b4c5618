/*
 * Returns a required int CurChallengeGateId and a list of longs, DiedCardList, in a protobuf-net
 * message. The list exists from construction and is filled by appending.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_YuanZheng_GetData")]
  public partial class SC_YuanZheng_GetData : global::ProtoBuf.IExtensible
  {
    public SC_YuanZheng_GetData() {}
    
    private int _CurChallengeGateId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CurChallengeGateId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CurChallengeGateId
    {
      get { return _CurChallengeGateId; }
      set { _CurChallengeGateId = value; }
    }
    private readonly global::System.Collections.Generic.List<long> _DiedCardList = new global::System.Collections.Generic.List<long>();
    /// <summary>
    /// Tag 11 still fits in one key byte, 88, from (11 &lt;&lt; 3) | 0. That byte is repeated
    /// before each long because the list is not packed.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, Name=@"DiedCardList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> DiedCardList
    {
      get { return _DiedCardList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
