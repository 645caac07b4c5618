/*
 * Declares protobuf-net message contracts for seat results, player, card, rune, case, ranking and
 * fight data. Each is a plain class whose properties are mapped to numbered protobuf fields by
 * ProtoMember attributes. The types nest: a G_Fight_BattleReqData holds a list of
 * G_Fight_SeaterData, each holding a G_PlayerData and a G_TeamData, whose G_CardData entries hold
 * G_CabaData lists. No class does anything beyond storing values; protobuf-net reads the
 * attributes to serialize and parse them. Every class implements IExtensible with a private
 * extension store, so fields whose numbers a class does not map are kept rather than dropped.
 */
using System;
using System.Collections.Generic;
namespace Acme.Protoes
{
    /// <summary>
    /// The wire format carries only field numbers, never property names, so renaming a property
    /// keeps existing payloads readable while changing a ProtoMember number breaks them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SeaterFResult")]
    public class SeaterFResult : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing fields start at their CLR defaults (0 for the ints, null for the references)
        /// until a setter or deserialization fills them.
        /// </summary>
        private int _SeaterId;
        private int _OverState;
        private Ana_Summoner _SummonerAna;
        private string _OtherData;
        /// <summary>
        /// Created once and never replaced, because there is no setter. protobuf-net therefore
        /// fills repeated field 4 by adding to this same instance, so the list is never null even
        /// when the payload had no entries. Deserializing into an object that already holds items
        /// appends to them.
        /// </summary>
        private readonly List<Reason_Awards> _ReasonAwardsList = new List<Reason_Awards>();

        /// <summary>
        /// IsRequired = true makes protobuf-net write the field even when it holds its default, so
        /// a SeaterId of 0 still appears on the wire. TwosComplement encodes the int as a plain
        /// varint: 300 takes two bytes, while any negative value takes ten because it is
        /// sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"SeaterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SeaterId
        {
            get { return _SeaterId; }
            set { _SeaterId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"OverState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OverState
        {
            get { return _OverState; }
            set { _OverState = value; }
        }

        /// <summary>
        /// DataFormat.Default leaves the encoding of Ana_Summoner to whatever protobuf-net infers
        /// for that type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"SummonerAna", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Ana_Summoner SummonerAna
        {
            get { return _SummonerAna; }
            set { _SummonerAna = value; }
        }

        /// <summary>
        /// A repeated field has no IsRequired: an empty list writes nothing for tag 4, and each
        /// element is written as its own entry in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"ReasonAwardsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Reason_Awards> ReasonAwardsList
        {
            get { return _ReasonAwardsList; }
        }

        /// <summary>
        /// Tag 5 is declared after the list but numbered on its own; the order of members in the
        /// class does not decide field numbers or wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"OtherData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string OtherData
        {
            get { return _OtherData; }
            set { _OtherData = value; }
        }

        /// <summary>
        /// Holds fields read from the wire whose numbers this class does not map, so they can be
        /// written back out on the next serialize. It stays null until protobuf-net asks for it
        /// with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// An explicit interface implementation, so it is reachable only through an IExtensible
        /// reference. Extensible.GetExtensionObject creates the store through the ref parameter
        /// when createIfMissing is true, and otherwise hands back whatever the field already holds.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field numbering starts at 2, so a payload carrying tag 1 lands in the extension object
    /// rather than in any property. Tags 2 to 4 have the same numbers, names and formats as the
    /// first three fields of G_PlayerData, so their bytes decode identically in either type. A
    /// G_PlayerData payload read as CommonPlayerData keeps its tags 5 to 7 in the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CommonPlayerData")]
    public class CommonPlayerData : global::ProtoBuf.IExtensible
    {

        private string _PlayerId;
        /// <summary>
        /// Strings are written as length-prefixed UTF-8 bytes under tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"PlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PlayerId
        {
            get { return _PlayerId; }
            set { _PlayerId = value; }
        }
        private int _HeadId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"HeadId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HeadId
        {
            get { return _HeadId; }
            set { _HeadId = value; }
        }
        private string _NickName;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"NickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string NickName
        {
            get { return _NickName; }
            set { _NickName = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three required int fields, all encoded as varints. Instances appear in the CabaDataList of
    /// both G_CardData (tag 3) and G_Fight_CardData (tag 4), so a change here affects both.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"G_CabaData")]
    public class G_CabaData : global::ProtoBuf.IExtensible
    {
        private int _SlotId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"SlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SlotId
        {
            get { return _SlotId; }
            set { _SlotId = value; }
        }
        private int _CabalaId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"CabalaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CabalaId
        {
            get { return _CabalaId; }
            set { _CabalaId = value; }
        }
        private int _CabalaLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"CabalaLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CabalaLevel
        {
            get { return _CabalaLevel; }
            set { _CabalaLevel = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Card entry used by G_TeamData, both as KingData and in CardDataList, and wrapped together
    /// with a position by G_CaseCardData.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"G_CardData")]
    public class G_CardData : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// CardEid is a long with TwosComplement, so it is a 64-bit varint: values up to 127 take
        /// one byte, and a negative value takes ten.
        /// </summary>
        private long _CardEid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"CardEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CardEid
        {
            get { return _CardEid; }
            set { _CardEid = value; }
        }
        private int _CardLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"CardLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CardLevel
        {
            get { return _CardLevel; }
            set { _CardLevel = value; }
        }
        /// <summary>
        /// Each G_CabaData is written as its own length-delimited entry under tag 3. The order in
        /// the list is the order on the wire, and reading preserves it.
        /// </summary>
        private readonly List<G_CabaData> _CabaDataList = new List<G_CabaData>();
        [global::ProtoBuf.ProtoMember(3, Name = @"CabaDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<G_CabaData> CabaDataList
        {
            get { return _CabaDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single required rune field. G_TeamData lists these directly, and G_CaseRuneData pairs one
    /// with a position.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"G_RuneData")]
    public class G_RuneData : global::ProtoBuf.IExtensible
    {

        private int _RuneTid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RuneTid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RuneTid
        {
            get { return _RuneTid; }
            set { _RuneTid = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a Position with a G_CardData so each card in G_CaseData carries its own slot. Nothing
    /// here checks that positions within a list are distinct or ordered.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"G_CaseCardData")]
    public class G_CaseCardData : global::ProtoBuf.IExtensible
    {
        private int _Position;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Position
        {
            get { return _Position; }
            set { _Position = value; }
        }
        /// <summary>
        /// Written as a length-delimited sub-message under tag 2. A freshly constructed
        /// G_CaseCardData leaves it null until assigned.
        /// </summary>
        private G_CardData _CardData;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"CardData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public G_CardData CardData
        {
            get { return _CardData; }
            set { _CardData = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same shape as G_CaseCardData with G_RuneData in place of the card, letting G_CaseData list
    /// cards and runes under distinct tags 3 and 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"G_CaseRuneData")]
    public class G_CaseRuneData : global::ProtoBuf.IExtensible
    {

        private int _Position;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Position
        {
            get { return _Position; }
            set { _Position = value; }
        }
        private G_RuneData _RuneData;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RuneData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public G_RuneData RuneData
        {
            get { return _RuneData; }
            set { _RuneData = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field number 2 is not mapped, so a payload carrying tag 2 keeps it in the extension object.
    /// Cards and runes are held in two separate lists, each entry carrying its own Position.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"G_CaseData")]
    public class G_CaseData : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// CaseName is the only scalar here; it is required, so it is written whenever it holds a
        /// string.
        /// </summary>
        private string _CaseName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"CaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string CaseName
        {
            get { return _CaseName; }
            set { _CaseName = value; }
        }
        private readonly List<G_CaseCardData> _CaseCardDataList = new List<G_CaseCardData>();
        [global::ProtoBuf.ProtoMember(3, Name = @"CaseCardDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<G_CaseCardData> CaseCardDataList
        {
            get { return _CaseCardDataList; }
        }

        private readonly List<G_CaseRuneData> _CaseRuneDataList = new List<G_CaseRuneData>();
        [global::ProtoBuf.ProtoMember(4, Name = @"CaseRuneDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<G_CaseRuneData> CaseRuneDataList
        {
            get { return _CaseRuneDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field numbers start at 11 rather than 1. Any tag from 1 to 15 needs only one key byte: tag
    /// 11 with wire type 2 gives key (11 &lt;&lt; 3) | 2 = 90, so this numbering costs nothing in
    /// size.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"G_TeamData")]
    public class G_TeamData : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The king card uses the same G_CardData shape as the list entries but sits in its own
        /// required tag 11, apart from CardDataList.
        /// </summary>
        private G_CardData _KingData;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"KingData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public G_CardData KingData
        {
            get { return _KingData; }
            set { _KingData = value; }
        }
        private readonly List<G_CardData> _CardDataList = new List<G_CardData>();
        [global::ProtoBuf.ProtoMember(12, Name = @"CardDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<G_CardData> CardDataList
        {
            get { return _CardDataList; }
        }

        /// <summary>
        /// Runes of the team are a flat list of G_RuneData without positions, unlike G_CaseRuneData
        /// in G_CaseData.
        /// </summary>
        private readonly List<G_RuneData> _RuneDataList = new List<G_RuneData>();
        [global::ProtoBuf.ProtoMember(13, Name = @"RuneDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<G_RuneData> RuneDataList
        {
            get { return _RuneDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Extends the three fields shared with CommonPlayerData with level, robot flag and king level
    /// at tags 5 to 7. Tag 1 is unmapped here as well.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"G_PlayerData")]
    public class G_PlayerData : global::ProtoBuf.IExtensible
    {

        private string _PlayerId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"PlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PlayerId
        {
            get { return _PlayerId; }
            set { _PlayerId = value; }
        }
        private int _HeadId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"HeadId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HeadId
        {
            get { return _HeadId; }
            set { _HeadId = value; }
        }
        private string _NickName;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"NickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string NickName
        {
            get { return _NickName; }
            set { _NickName = value; }
        }
        private int _PlayerLv;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"PlayerLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int PlayerLv
        {
            get { return _PlayerLv; }
            set { _PlayerLv = value; }
        }
        /// <summary>
        /// A bool with DataFormat.Default is a one-byte varint, 0 or 1; because it is required,
        /// false is still written.
        /// </summary>
        private bool _IsRobot;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"IsRobot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsRobot
        {
            get { return _IsRobot; }
            set { _IsRobot = value; }
        }
        private int _KingLevel;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"KingLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int KingLevel
        {
            get { return _KingLevel; }
            set { _KingLevel = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tags 2 and 3 are unmapped, so the numbering runs 1, 4, 5, 6, and payloads carrying the
    /// skipped numbers keep them in the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"G_RankElem")]
    public class G_RankElem : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The full G_PlayerData is embedded as a sub-message, so every ranking entry carries the
        /// player's id, name, levels and robot flag along with the scores below.
        /// </summary>
        private G_PlayerData _PlayerData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"PlayerData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public G_PlayerData PlayerData
        {
            get { return _PlayerData; }
            set { _PlayerData = value; }
        }
        private int _Ranking;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Ranking
        {
            get { return _Ranking; }
            set { _Ranking = value; }
        }
        private int _Val;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Val
        {
            get { return _Val; }
            set { _Val = value; }
        }
        private int _Power;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"Power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Power
        {
            get { return _Power; }
            set { _Power = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two required sub-messages in one wrapper. Each is length-delimited, so a reader can skip or
    /// parse PlayerData and CaseData without knowing their sizes in advance.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"G_PlayerDataAndCaseData")]
    public class G_PlayerDataAndCaseData : global::ProtoBuf.IExtensible
    {

        private G_PlayerData _PlayerData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"PlayerData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public G_PlayerData PlayerData
        {
            get { return _PlayerData; }
            set { _PlayerData = value; }
        }
        private G_CaseData _CaseData;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"CaseData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public G_CaseData CaseData
        {
            get { return _CaseData; }
            set { _CaseData = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three required ints carried as they are; the class derives nothing from them, and any use of
    /// the seed and counts happens outside it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"G_Fight_ManagedRandom")]
    public class G_Fight_ManagedRandom : global::ProtoBuf.IExtensible
    {

        private int _Idx;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Idx
        {
            get { return _Idx; }
            set { _Idx = value; }
        }
        private int _SampleCnt;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"SampleCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SampleCnt
        {
            get { return _SampleCnt; }
            set { _SampleCnt = value; }
        }
        private int _RdSeed;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"RdSeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RdSeed
        {
            get { return _RdSeed; }
            set { _RdSeed = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One entry of G_Fight_BattleReqData.SeaterList, bundling a seater id and AILv with the
    /// player's G_PlayerData and G_TeamData.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"G_Fight_SeaterData")]
    public class G_Fight_SeaterData : global::ProtoBuf.IExtensible
    {
        private int _SeaterId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"SeaterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SeaterId
        {
            get { return _SeaterId; }
            set { _SeaterId = value; }
        }
        private int _AILv;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"AILv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AILv
        {
            get { return _AILv; }
            set { _AILv = value; }
        }
        /// <summary>
        /// Both nested messages are required reference fields; a new instance holds null for each
        /// until they are assigned.
        /// </summary>
        private G_PlayerData _PlayerData;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"PlayerData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public G_PlayerData PlayerData
        {
            get { return _PlayerData; }
            set { _PlayerData = value; }
        }
        private G_TeamData _TeamData;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"TeamData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public G_TeamData TeamData
        {
            get { return _TeamData; }
            set { _TeamData = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tags 3 to 10 are unmapped, and SeaterList sits at tag 11.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"G_Fight_BattleReqData")]
    public class G_Fight_BattleReqData : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// An enum with TwosComplement is written as a varint of its underlying integer value, so
        /// reordering or renumbering the enum members changes what existing payloads mean.
        /// </summary>
        private Lobby_LobbyPattern _LobbyPattern;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LobbyPattern", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Lobby_LobbyPattern LobbyPattern
        {
            get { return _LobbyPattern; }
            set { _LobbyPattern = value; }
        }
        private bool _IsQuickRst;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"IsQuickRst", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsQuickRst
        {
            get { return _IsQuickRst; }
            set { _IsQuickRst = value; }
        }
        /// <summary>
        /// Seaters keep the order in which they appear on the wire; nothing here limits how many
        /// there are or checks that their SeaterIds are distinct.
        /// </summary>
        private readonly List<G_Fight_SeaterData> _SeaterList = new List<G_Fight_SeaterData>();
        [global::ProtoBuf.ProtoMember(11, Name = @"SeaterList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<G_Fight_SeaterData> SeaterList
        {
            get { return _SeaterList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries LobbyPattern again, this time at tag 7 rather than tag 1 as in
    /// G_Fight_BattleReqData. Field numbers are per message, so the same enum may sit at different
    /// tags in different types.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"G_Fight_GameData")]
    public class G_Fight_GameData : global::ProtoBuf.IExtensible
    {

        private string _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        /// <summary>
        /// Required nested G_Fight_ManagedRandom, written under tag 2 as a sub-message.
        /// </summary>
        private G_Fight_ManagedRandom _RandomData;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RandomData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public G_Fight_ManagedRandom RandomData
        {
            get { return _RandomData; }
            set { _RandomData = value; }
        }
        /// <summary>
        /// GSpeedTime, StartTime and MaxGSpeedTime are plain 32-bit ints; nothing here relates them
        /// to each other or checks their range.
        /// </summary>
        private int _GSpeedTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"GSpeedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GSpeedTime
        {
            get { return _GSpeedTime; }
            set { _GSpeedTime = value; }
        }
        private int _StartTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }
        private int _MaxGSpeedTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"MaxGSpeedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxGSpeedTime
        {
            get { return _MaxGSpeedTime; }
            set { _MaxGSpeedTime = value; }
        }
        /// <summary>
        /// Required bool, so false is written explicitly rather than being left out.
        /// </summary>
        private bool _IsCfmStarted;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"IsCfmStarted", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsCfmStarted
        {
            get { return _IsCfmStarted; }
            set { _IsCfmStarted = value; }
        }
        private Lobby_LobbyPattern _LobbyPattern;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"LobbyPattern", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Lobby_LobbyPattern LobbyPattern
        {
            get { return _LobbyPattern; }
            set { _LobbyPattern = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Shares the CabaDataList shape with G_CardData but at tag 4. It identifies the card by the
    /// AutoId and Tid ints instead of a long CardEid.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"G_Fight_CardData")]
    public class G_Fight_CardData : global::ProtoBuf.IExtensible
    {
        private int _AutoId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"AutoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AutoId
        {
            get { return _AutoId; }
            set { _AutoId = value; }
        }
        private int _Tid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Tid
        {
            get { return _Tid; }
            set { _Tid = value; }
        }
        private int _Lv;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Lv
        {
            get { return _Lv; }
            set { _Lv = value; }
        }
        /// <summary>
        /// The same G_CabaData contract as in G_CardData, so entries can be copied between the two
        /// lists without conversion.
        /// </summary>
        private readonly List<G_CabaData> _CabaDataList = new List<G_CabaData>();
        [global::ProtoBuf.ProtoMember(4, Name = @"CabaDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<G_CabaData> CabaDataList
        {
            get { return _CabaDataList; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a named value's OrgVal with a list of nested ExpiredVal entries, each a Src string and
    /// a float Val.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"G_Fight_CabaValOrgExObj")]
    public class G_Fight_CabaValOrgExObj : global::ProtoBuf.IExtensible
    {
        private string _ParaName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ParaName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ParaName
        {
            get { return _ParaName; }
            set { _ParaName = value; }
        }
        private float _OrgVal;
        /// <summary>
        /// FixedSize stores the float as four raw little-endian IEEE 754 bytes (protobuf fixed32),
        /// so 1.5f costs four bytes like any other value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"OrgVal", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float OrgVal
        {
            get { return _OrgVal; }
            set { _OrgVal = value; }
        }
        /// <summary>
        /// The element type is the nested class below, which code outside refers to as
        /// G_Fight_CabaValOrgExObj.ExpiredVal.
        /// </summary>
        private readonly List<ExpiredVal> _ExpiredValList = new List<ExpiredVal>();
        [global::ProtoBuf.ProtoMember(3, Name = @"ExpiredValList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ExpiredVal> ExpiredValList
        {
            get { return _ExpiredValList; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Nested contract named ExpiredVal. It has its own field numbers 1 and 2 and its own
        /// extension store, independent of the enclosing class.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ExpiredVal")]
        public class ExpiredVal : global::ProtoBuf.IExtensible
        {
            private string _Src;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Src", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string Src
            {
                get { return _Src; }
                set { _Src = value; }
            }
            private float _Val;
            /// <summary>
            /// Val uses the same fixed 4-byte float encoding as OrgVal in the outer class.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Val", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public float Val
            {
                get { return _Val; }
                set { _Val = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

    }
}
