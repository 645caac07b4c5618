/*
 * Defines a protobuf-net message that holds a list of nested AnaElem_UsedCard entries, each with
 * three required ints, and a list of longs. Both lists exist from construction and have only
 * getters, so reading fills them by appending items. Unknown fields pass through the IExtensible
 * hook and are written back on the next serialization.
 */
namespace Acme.Protoes {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Ana_Summoner")]
  public partial class Ana_Summoner : global::ProtoBuf.IExtensible
  {
    public Ana_Summoner() {}
    private readonly global::System.Collections.Generic.List<Acme.Protoes.Ana_Summoner.AnaElem_UsedCard> _AnaData_UseMonsterCard = new global::System.Collections.Generic.List<Acme.Protoes.Ana_Summoner.AnaElem_UsedCard>();
    /// <summary>
    /// Each entry is a length-prefixed nested message that opens with key byte 34, from (4 &lt;&lt;
    /// 3) | 2. An empty list writes no bytes at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"AnaData_UseMonsterCard", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Acme.Protoes.Ana_Summoner.AnaElem_UsedCard> AnaData_UseMonsterCard
    {
      get { return _AnaData_UseMonsterCard; }
    }
  
    private readonly global::System.Collections.Generic.List<long> _DiedEidList = new global::System.Collections.Generic.List<long>();
    /// <summary>
    /// The list is not packed, so every long repeats key byte 40, from (5 &lt;&lt; 3) | 0, before
    /// its own varint. A value of -1 costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"DiedEidList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> DiedEidList
    {
      get { return _DiedEidList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnaElem_UsedCard")]
    public partial class AnaElem_UsedCard : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Every int in this nested type is required, so 0 is still sent. CardId 0 becomes 0x08 0x00,
      /// and CardLevel 0 becomes 0x10 0x00.
      /// </summary>
      public AnaElem_UsedCard() {}
      
      private int _CardId;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int CardId
      {
        get { return _CardId; }
        set { _CardId = value; }
      }
      private int _CardLevel;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CardLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int CardLevel
      {
        get { return _CardLevel; }
        set { _CardLevel = value; }
      }
      private int _Fee;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Fee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Fee
      {
        get { return _Fee; }
        set { _Fee = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }
  
}
