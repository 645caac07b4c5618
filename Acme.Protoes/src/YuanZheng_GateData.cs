/*
 * Describes one gate as a protobuf-net message: a required int GateId, two required bools IsPassed
 * and IsCollectAwards, and a required nested G_Fight_SeaterData. The int and the bools are written
 * even when they are 0 or false, and unknown fields are kept for rewriting.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"YuanZheng_GateData")]
  public partial class YuanZheng_GateData : global::ProtoBuf.IExtensible
  {
    public YuanZheng_GateData() {}
    
    private int _GateId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GateId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GateId
    {
      get { return _GateId; }
      set { _GateId = value; }
    }
    private bool _IsPassed;
    /// <summary>
    /// Bools are varints, so IsPassed true is written as 0x10 0x01 and false as 0x10 0x00.
    /// IsCollectAwards uses key 0x18 in the same way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"IsPassed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsPassed
    {
      get { return _IsPassed; }
      set { _IsPassed = value; }
    }
    private bool _IsCollectAwards;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"IsCollectAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsCollectAwards
    {
      get { return _IsCollectAwards; }
      set { _IsCollectAwards = value; }
    }
    private Acme.Protoes.G_Fight_SeaterData _SeaterData;
    /// <summary>
    /// SeaterData is a nested message under key 34, from (4 &lt;&lt; 3) | 2, followed by its length
    /// and bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SeaterData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Acme.Protoes.G_Fight_SeaterData SeaterData
    {
      get { return _SeaterData; }
      set { _SeaterData = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
