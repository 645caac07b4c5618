/*
 * Declares the protobuf-net message contracts for a fight's state and its recorded replay, plus
 * enums that name paired integer command codes. The messages nest: G_Fight_BattleRec holds a list
 * of G_Fight_SummonerData, each summoner holds a list of G_Fight_ChaData, and each of those holds
 * G_Fight_CabalaData entries and an optional Fight_ChaTransferData. The record's
 * G_Fight_BattleRec_OpElem list stores raw byte payloads, each labelled with a name and an int
 * time. Every class only stores values. The serializer reads and writes them through the public
 * properties by ProtoMember tag, and keeps fields with undeclared tags in a per-instance extension
 * object so they survive a decode and re-encode.
 */
namespace Acme.Protoes { 
  /// <summary>
  /// One element of G_Fight_ChaData.CabalaDataList: three ints, two strings and a nested list, all
  /// encoded by tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"G_Fight_CabalaData")]
  public class G_Fight_CabalaData : global::ProtoBuf.IExtensible
  {
    private int _AutoId;
    /// <summary>
    /// IsRequired makes the serializer write the field even when it holds 0, so a receiver always
    /// gets an explicit value. TwosComplement encodes the int as a plain varint, so 5 costs one
    /// byte but any negative value costs ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AutoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int AutoId
    {
      get { return _AutoId; }
      set { _AutoId = value; }
    }
    private int _CabalaId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CabalaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CabalaId
    {
      get { return _CabalaId; }
      set { _CabalaId = value; }
    }
    private int _Lv;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Lv
    {
      get { return _Lv; }
      set { _Lv = value; }
    }
    private string _SrcTag;
    /// <summary>
    /// A required string is written even when it is empty; its text is stored as given and nothing
    /// here checks it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SrcTag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SrcTag
    {
      get { return _SrcTag; }
      set { _SrcTag = value; }
    }
    /// <summary>
    /// Read-only and created up front, so the list is never null. Data without tag 7 leaves it
    /// empty, and the serializer adds decoded items to this same list rather than replacing it.
    /// Callers must add to the list rather than assign one.
    /// </summary>
    private readonly global::System.Collections.Generic.List<G_Fight_CabaValOrgExObj> _OrgExObjList = new global::System.Collections.Generic.List<G_Fight_CabaValOrgExObj>();
    /// <summary>
    /// Tag 7 is declared before tag 6, and tag 5 is not assigned. Fields are matched by tag, and
    /// the serializer writes them in tag order, so the declaration order has no effect on the
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"OrgExObjList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<G_Fight_CabaValOrgExObj> OrgExObjList
    {
      get { return _OrgExObjList; }
    }
  
    private string _Extend;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Extend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Extend
    {
      get { return _Extend; }
      set { _Extend = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare, so data written with extra fields keeps
    /// them after decoding. It stays null until the serializer asks for it with createIfMissing set
    /// to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation keeps this hook off the class's public members. The
    /// library helper creates the store lazily in the field passed by ref.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
namespace Acme.Protoes { 
  /// <summary>
  /// One element of G_Fight_SummonerData.RuneList: five ints, each required and varint-encoded.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"G_Fight_RuneData")]
  public class G_Fight_RuneData : global::ProtoBuf.IExtensible
  {
    private int _CabaId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CabaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CabaId
    {
      get { return _CabaId; }
      set { _CabaId = value; }
    }
    private int _Tid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Tid
    {
      get { return _Tid; }
      set { _Tid = value; }
    }
    private int _Lv;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Lv
    {
      get { return _Lv; }
      set { _Lv = value; }
    }
    private int _ActiveTime;
    /// <summary>
    /// Tag 4 is not assigned in this contract, so ActiveTime uses tag 5 and ToCDTime uses tag 6.
    /// Renumbering either one would send existing encoded values into the wrong field or into the
    /// extension store.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"ActiveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ActiveTime
    {
      get { return _ActiveTime; }
      set { _ActiveTime = value; }
    }
    private int _ToCDTime;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ToCDTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ToCDTime
    {
      get { return _ToCDTime; }
      set { _ToCDTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
namespace Acme.Protoes { 
  /// <summary>
  /// The optional nested message behind G_Fight_ChaData.TransferData, holding three required ints.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Fight_ChaTransferData")]
  public class Fight_ChaTransferData : global::ProtoBuf.IExtensible
  {
    private int _ChaId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ChaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ChaId
    {
      get { return _ChaId; }
      set { _ChaId = value; }
    }
    private int _TransferToPos;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TransferToPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TransferToPos
    {
      get { return _TransferToPos; }
      set { _TransferToPos = value; }
    }
    private int _TransferTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TransferTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TransferTime
    {
      get { return _TransferTime; }
      set { _TransferTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
namespace Acme.Protoes { 
  /// <summary>
  /// One element of G_Fight_SummonerData.ChaList. Its tags fall in three bands: 1 and 3, then 11 to
  /// 15, then 21 and 22. Tag 2 is unassigned.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"G_Fight_ChaData")]
  public class G_Fight_ChaData : global::ProtoBuf.IExtensible
  {
    private int _ChaId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ChaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ChaId
    {
      get { return _ChaId; }
      set { _ChaId = value; }
    }
    private int _ChaPos;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ChaPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ChaPos
    {
      get { return _ChaPos; }
      set { _ChaPos = value; }
    }
    private readonly global::System.Collections.Generic.List<G_Fight_CabalaData> _CabalaDataList = new global::System.Collections.Generic.List<G_Fight_CabalaData>();
    /// <summary>
    /// Each G_Fight_CabalaData is written as its own length-delimited nested message under tag 21,
    /// one per element, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, Name=@"CabalaDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<G_Fight_CabalaData> CabalaDataList
    {
      get { return _CabalaDataList; }
    }
  
    private int _Hp;
    /// <summary>
    /// The setters store any int, so this class does not keep Hp at or below MaxHp, or at or above
    /// zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"Hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Hp
    {
      get { return _Hp; }
      set { _Hp = value; }
    }
    private int _MaxHp;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"MaxHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxHp
    {
      get { return _MaxHp; }
      set { _MaxHp = value; }
    }
    private int _BornTime;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"BornTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BornTime
    {
      get { return _BornTime; }
      set { _BornTime = value; }
    }
    private bool _IsBorn;
    /// <summary>
    /// Required, so false is still written, as the varint 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"IsBorn", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsBorn
    {
      get { return _IsBorn; }
      set { _IsBorn = value; }
    }
    private int _SacrificeTime;
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"SacrificeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SacrificeTime
    {
      get { return _SacrificeTime; }
      set { _SacrificeTime = value; }
    }
    /// <summary>
    /// This is the only optional member of the class. With IsRequired false and DefaultValue null,
    /// the serializer skips it while it is null. An instance decoded from data without tag 22 keeps
    /// null, so readers must check it before use.
    /// </summary>
    private Fight_ChaTransferData _TransferData = null;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"TransferData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Fight_ChaTransferData TransferData
    {
      get { return _TransferData; }
      set { _TransferData = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
namespace Acme.Protoes { 
  /// <summary>
  /// Fee state held by G_Fight_SummonerData.FeeData: one float and one long.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"G_Fight_FeeData")]
  public class G_Fight_FeeData : global::ProtoBuf.IExtensible
  {
    private float _FeeVal;
    /// <summary>
    /// FixedSize stores the float as its four raw IEEE 754 bytes, so every value, 0 included, costs
    /// exactly four bytes after the tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FeeVal", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float FeeVal
    {
      get { return _FeeVal; }
      set { _FeeVal = value; }
    }
    /// <summary>
    /// A long in varint form: values 0 to 127 take one byte, each further seven bits adds a byte,
    /// and negatives take ten.
    /// </summary>
    private long _LastCalcFeeTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"LastCalcFeeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long LastCalcFeeTime
    {
      get { return _LastCalcFeeTime; }
      set { _LastCalcFeeTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
namespace Acme.Protoes { 
  /// <summary>
  /// Per-summoner state inside G_Fight_BattleRec.SummonerDataList, bundling seat, fee, card,
  /// character and rune data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"G_Fight_SummonerData")]
  public class G_Fight_SummonerData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Sub-message properties start null until assigned or decoded. Unlike the lists, they are not
    /// created up front.
    /// </summary>
    private G_Fight_SeaterData _SeatData;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SeatData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public G_Fight_SeaterData SeatData
    {
      get { return _SeatData; }
      set { _SeatData = value; }
    }
    /// <summary>
    /// Like every list property here, this one is getter-only and never null, so callers fill it in
    /// place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<G_Fight_CardData> _OrgCardsInPool = new global::System.Collections.Generic.List<G_Fight_CardData>();
    [global::ProtoBuf.ProtoMember(11, Name=@"OrgCardsInPool", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<G_Fight_CardData> OrgCardsInPool
    {
      get { return _OrgCardsInPool; }
    }
  
    private readonly global::System.Collections.Generic.List<int> _CurCardAutoIdList = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Repeated ints without IsPacked are written as one tag-and-varint pair per element. A list of
    /// three small ids therefore costs three tags plus three varints.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, Name=@"CurCardAutoIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> CurCardAutoIdList
    {
      get { return _CurCardAutoIdList; }
    }
  
    private readonly global::System.Collections.Generic.List<G_Fight_ChaData> _ChaList = new global::System.Collections.Generic.List<G_Fight_ChaData>();
    [global::ProtoBuf.ProtoMember(13, Name=@"ChaList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<G_Fight_ChaData> ChaList
    {
      get { return _ChaList; }
    }
  
    private readonly global::System.Collections.Generic.List<G_Fight_RuneData> _RuneList = new global::System.Collections.Generic.List<G_Fight_RuneData>();
    [global::ProtoBuf.ProtoMember(14, Name=@"RuneList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<G_Fight_RuneData> RuneList
    {
      get { return _RuneList; }
    }
  
    private G_Fight_FeeData _FeeData;
    /// <summary>
    /// FeeData uses tag 2 even though it is declared after tags 11 to 14. Tag 3 is unassigned in
    /// this message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FeeData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public G_Fight_FeeData FeeData
    {
      get { return _FeeData; }
      set { _FeeData = value; }
    }
    private int _NetStatus;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"NetStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int NetStatus
    {
      get { return _NetStatus; }
      set { _NetStatus = value; }
    }
    private int _HaveTransferedCnt;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"HaveTransferedCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HaveTransferedCnt
    {
      get { return _HaveTransferedCnt; }
      set { _HaveTransferedCnt = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
namespace Acme.Protoes { 
  /// <summary>
  /// A pair of a character id and hit points. These are the same kinds of values G_Fight_ChaData
  /// carries under tags 1 and 11, but this message numbers them 1 and 2, so the two messages are
  /// not interchangeable on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"G_Fight_ChaHp")]
  public class G_Fight_ChaHp : global::ProtoBuf.IExtensible
  {
    private int _ChaId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ChaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ChaId
    {
      get { return _ChaId; }
      set { _ChaId = value; }
    }
    private int _Hp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Hp
    {
      get { return _Hp; }
      set { _Hp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
namespace Acme.Protoes { 
  /// <summary>
  /// Summary of one battle: a record id, two G_PlayerData entries, a winner id and a time. All are
  /// required and all are stored as given.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"G_Fight_BattleSummary")]
  public class G_Fight_BattleSummary : global::ProtoBuf.IExtensible
  {
    private string _BattleRecId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BattleRecId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string BattleRecId
    {
      get { return _BattleRecId; }
      set { _BattleRecId = value; }
    }
    private G_PlayerData _PlayerData_1;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PlayerData_1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public G_PlayerData PlayerData_1
    {
      get { return _PlayerData_1; }
      set { _PlayerData_1 = value; }
    }
    private G_PlayerData _PlayerData_2;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PlayerData_2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public G_PlayerData PlayerData_2
    {
      get { return _PlayerData_2; }
      set { _PlayerData_2 = value; }
    }
    private string _WinPlayerId;
    /// <summary>
    /// A plain string; this class does not check that it matches either player entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"WinPlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string WinPlayerId
    {
      get { return _WinPlayerId; }
      set { _WinPlayerId = value; }
    }
    private string _RecTime;
    /// <summary>
    /// The time is kept as a string, so its format is whatever the writer supplied; nothing here
    /// parses or validates it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"RecTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RecTime
    {
      get { return _RecTime; }
      set { _RecTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
namespace Acme.Protoes { 
  /// <summary>
  /// The full battle record: result entries, game data, the summoner data list, an int EndSpeedTime
  /// and a list of operation elements.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"G_Fight_BattleRec")]
  public class G_Fight_BattleRec : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Repeated tag 1. Elements are decoded one by one and appended to this list in the order they
    /// appear.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SeaterFResult> _FResultList = new global::System.Collections.Generic.List<SeaterFResult>();
    [global::ProtoBuf.ProtoMember(1, Name=@"FResultList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SeaterFResult> FResultList
    {
      get { return _FResultList; }
    }
  
    private G_Fight_GameData _GameData;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"GameData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public G_Fight_GameData GameData
    {
      get { return _GameData; }
      set { _GameData = value; }
    }
    private readonly global::System.Collections.Generic.List<G_Fight_SummonerData> _SummonerDataList = new global::System.Collections.Generic.List<G_Fight_SummonerData>();
    [global::ProtoBuf.ProtoMember(4, Name=@"SummonerDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<G_Fight_SummonerData> SummonerDataList
    {
      get { return _SummonerDataList; }
    }
  
    private int _EndSpeedTime;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"EndSpeedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int EndSpeedTime
    {
      get { return _EndSpeedTime; }
      set { _EndSpeedTime = value; }
    }
    /// <summary>
    /// Repeated fields are read back in the order they were written, so the operation sequence is
    /// preserved. No sorting by SpeedTime happens here. Tag 2 and tags 6 to 10 are unassigned in
    /// this message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<G_Fight_BattleRec_OpElem> _OpElemList = new global::System.Collections.Generic.List<G_Fight_BattleRec_OpElem>();
    [global::ProtoBuf.ProtoMember(11, Name=@"OpElemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<G_Fight_BattleRec_OpElem> OpElemList
    {
      get { return _OpElemList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
namespace Acme.Protoes { 
  /// <summary>
  /// One recorded operation: an int SpeedTime, a string OpName and a raw byte payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"G_Fight_BattleRec_OpElem")]
  public class G_Fight_BattleRec_OpElem : global::ProtoBuf.IExtensible
  {
    private int _SpeedTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SpeedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SpeedTime
    {
      get { return _SpeedTime; }
      set { _SpeedTime = value; }
    }
    private string _OpName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"OpName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string OpName
    {
      get { return _OpName; }
      set { _OpName = value; }
    }
    /// <summary>
    /// Data is carried as length-prefixed raw bytes that the serializer does not interpret.
    /// Decoding it is left to the code that reads the record.
    /// </summary>
    private byte[] _Data;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] Data
    {
      get { return _Data; }
      set { _Data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
namespace Acme.Protoes { 
  /// <summary>
  /// An envelope of an int MsgId plus a raw byte payload in Extend.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Sys_ByteMsgData")]
  public class Sys_ByteMsgData : global::ProtoBuf.IExtensible
  {
    private int _MsgId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MsgId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MsgId
    {
      get { return _MsgId; }
      set { _MsgId = value; }
    }
    /// <summary>
    /// The same length-prefixed raw-bytes encoding as G_Fight_BattleRec_OpElem.Data. MsgId is the
    /// only typed field in this message.
    /// </summary>
    private byte[] _Extend;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Extend", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
namespace Acme.Protoes {
  /// <summary>
  /// Activity command codes in CS/SC pairs. The CS codes run consecutively from 403457 to 403464
  /// and the SC codes from 6301697 to 6301704. Each SC value equals its CS partner plus 5898240;
  /// for example, 403457 + 5898240 = 6301697.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CMD_Activity")]
  public enum CMD_Activity
  {
    
    /// <summary>
    /// ProtoEnum Value sets the integer used on the wire and matches the C# value here, so casting
    /// a member to int gives its wire number.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_CS_Activity_UseCDKey", Value=403457)]
    CMD_CS_Activity_UseCDKey = 403457,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_SC_Activity_UseCDKey", Value=6301697)]
    CMD_SC_Activity_UseCDKey = 6301697,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_CS_Activity_Checkin", Value=403458)]
    CMD_CS_Activity_Checkin = 403458,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_SC_Activity_Checkin", Value=6301698)]
    CMD_SC_Activity_Checkin = 6301698,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_CS_Activity_GetDailyQuest", Value=403459)]
    CMD_CS_Activity_GetDailyQuest = 403459,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_SC_Activity_GetDailyQuest", Value=6301699)]
    CMD_SC_Activity_GetDailyQuest = 6301699,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_CS_Activity_FinishDailyQuest", Value=403460)]
    CMD_CS_Activity_FinishDailyQuest = 403460,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_SC_Activity_FinishDailyQuest", Value=6301700)]
    CMD_SC_Activity_FinishDailyQuest = 6301700,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_CS_Activity_MatualRefreshDailyQuest", Value=403461)]
    CMD_CS_Activity_MatualRefreshDailyQuest = 403461,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_SC_Activity_MatualRefreshDailyQuest", Value=6301701)]
    CMD_SC_Activity_MatualRefreshDailyQuest = 6301701,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_CS_Activity_ExtractFood", Value=403462)]
    CMD_CS_Activity_ExtractFood = 403462,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_SC_Activity_ExtractFood", Value=6301702)]
    CMD_SC_Activity_ExtractFood = 6301702,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_CS_Activity_GetPrizedAchList", Value=403463)]
    CMD_CS_Activity_GetPrizedAchList = 403463,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_SC_Activity_GetPrizedAchList", Value=6301703)]
    CMD_SC_Activity_GetPrizedAchList = 6301703,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_CS_Activity_PrizeAch", Value=403464)]
    CMD_CS_Activity_PrizeAch = 403464,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_SC_Activity_PrizeAch", Value=6301704)]
    CMD_SC_Activity_PrizeAch = 6301704
  }
  
}
namespace Acme.Protoes {
  /// <summary>
  /// A single CS/SC pair, 406529 and 6304769, which are also 5898240 apart.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CMD_Arena")]
  public enum CMD_Arena
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_CS_Arena_GetSeasonData", Value=406529)]
    CMD_CS_Arena_GetSeasonData = 406529,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_SC_Arena_GetSeasonData", Value=6304769)]
    CMD_SC_Arena_GetSeasonData = 6304769
  }
  
}
namespace Acme.Protoes {
  /// <summary>
  /// Two CS/SC pairs: 401682 and 401683 on the CS side, 6299922 and 6299923 on the SC side, each
  /// again 5898240 apart.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CMD_Box")]
  public enum CMD_Box
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_CS_Box_OpenBox", Value=401682)]
    CMD_CS_Box_OpenBox = 401682,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_SC_Box_OpenBox", Value=6299922)]
    CMD_SC_Box_OpenBox = 6299922,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_CS_Box_OpenBox_Card", Value=401683)]
    CMD_CS_Box_OpenBox_Card = 401683,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_SC_Box_OpenBox_Card", Value=6299923)]
    CMD_SC_Box_OpenBox_Card = 6299923
  }
  
}
namespace Acme.Protoes {
  /// <summary>
  /// Two GC-prefixed codes, 1048577 and 1048578. They are consecutive and have no paired CS or SC
  /// value.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CMD_CG")]
  public enum CMD_CG
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_GC_Sys_BroadCastToClient", Value=1048577)]
    CMD_GC_Sys_BroadCastToClient = 1048577,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_GC_Sys_ReadyToDisconnectClient", Value=1048578)]
    CMD_GC_Sys_ReadyToDisconnectClient = 1048578
  }
  
}
namespace Acme.Protoes {
  /// <summary>
  /// Six CS/SC pairs, 398610 to 398615 and 6296850 to 6296855, each 5898240 apart. The CS ranges of
  /// CMD_Card, CMD_Box, CMD_Activity and CMD_Arena do not overlap, and neither do their SC ranges,
  /// so no code is shared between these enums.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CMD_Card")]
  public enum CMD_Card
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_CS_Card_CompCard", Value=398610)]
    CMD_CS_Card_CompCard = 398610,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_SC_Card_CompCard", Value=6296850)]
    CMD_SC_Card_CompCard = 6296850,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_CS_Card_DecompCard", Value=398611)]
    CMD_CS_Card_DecompCard = 398611,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_SC_Card_DecompCard", Value=6296851)]
    CMD_SC_Card_DecompCard = 6296851,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_CS_Card_UpgradeCard", Value=398612)]
    CMD_CS_Card_UpgradeCard = 398612,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_SC_Card_UpgradeCard", Value=6296852)]
    CMD_SC_Card_UpgradeCard = 6296852,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_CS_Card_AttachCaba", Value=398613)]
    CMD_CS_Card_AttachCaba = 398613,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_SC_Card_AttachCaba", Value=6296853)]
    CMD_SC_Card_AttachCaba = 6296853,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_CS_Card_ClearCabaSlot", Value=398614)]
    CMD_CS_Card_ClearCabaSlot = 398614,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_SC_Card_ClearCabaSlot", Value=6296854)]
    CMD_SC_Card_ClearCabaSlot = 6296854,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_CS_Card_UpgradeCabala", Value=398615)]
    CMD_CS_Card_UpgradeCabala = 398615,
    [global::ProtoBuf.ProtoEnum(Name=@"CMD_SC_Card_UpgradeCabala", Value=6296855)]
    CMD_SC_Card_UpgradeCabala = 6296855
  }
  
}
