/*
 * Defines the protobuf-net contracts for the tavern exchange. CS_ request classes and SC_ reply
 * classes pair up by suffix. The requests are empty or carry a quest Id; ExecuteQuest also carries
 * a list of worker ids. Every reply except GetQuestList puts ErrCode at field 1. Tarvern_Quest is
 * the shared record that appears in the quest-list, get-quest and create-quest replies. Each class
 * also keeps an extension object, so fields it does not declare are held on read and written back
 * on a later write.
 */
namespace Acme.Protoes
{
    /// <summary>
    /// Spelt "Tarvern" as the precompiled PbSerializer names it, whose field numbers these are; the
    /// ids in WorkCardEidList are not packed.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Tarvern_Quest")]
    public class Tarvern_Quest : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Field 1, a separate value from QuestId at field 2. TwosComplement is a plain varint, so
        /// a negative value takes ten bytes on the wire. IsRequired makes protobuf-net write the
        /// field even when it is 0, so the reader always receives the tag.
        /// </summary>
        private int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        /// <summary>
        /// Field 2. It is written as a varint even when 0, like Id.
        /// </summary>
        private int _QuestId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"QuestId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int QuestId
        {
            get { return _QuestId; }
            set { _QuestId = value; }
        }
        /// <summary>
        /// Field 3. DataFormat.Default encodes a bool as a 0/1 varint, and because the field is
        /// required, false is sent instead of being skipped.
        /// </summary>
        private bool _IsLocked;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"IsLocked", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsLocked
        {
            get { return _IsLocked; }
            set { _IsLocked = value; }
        }
        /// <summary>
        /// Field 4, a 64-bit value written as a varint. Being required, 0 is still written.
        /// </summary>
        private long _ToTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ToTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long ToTime
        {
            get { return _ToTime; }
            set { _ToTime = value; }
        }
        /// <summary>
        /// Field 5. Like IsLocked, it is sent even when false.
        /// </summary>
        private bool _IsFinished;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"IsFinished", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsFinished
        {
            get { return _IsFinished; }
            set { _IsFinished = value; }
        }
        /// <summary>
        /// The list is created once and has no setter, so protobuf-net adds decoded ids into this
        /// instance. Decoding into an object that already holds ids appends to them. An empty list
        /// writes nothing and reads back as an empty list, never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _WorkCardEidList = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(6, Name=@"WorkCardEidList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> WorkCardEidList
        {
            get { return _WorkCardEidList; }
        }
        /// <summary>
        /// Holds fields whose numbers this class does not declare. It stays null until the first
        /// call that asks for it to be created.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to Extensible.GetExtensionObject, which allocates the holder only when
        /// createIfMissing is true and otherwise returns the current value, possibly null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Has no fields. The message type alone makes the request, and the encoded body is empty
    /// unless extension data was kept.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Tavern_GetTavernData")]
    public class CS_Tavern_GetTavernData : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Another field-less request; only its contract name sets it apart from the other empty
    /// requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Tavern_GetQuestList")]
    public class CS_Tavern_GetQuestList : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Carries no quest id, unlike the lock, unlock, execute, cancel and pickup requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Tavern_GetQuest")]
    public class CS_Tavern_GetQuest : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Tavern_Refresh")]
    public class CS_Tavern_Refresh : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Carries a single required Id at field 1, so Id 0 is still sent on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Tavern_LockQuest")]
    public class CS_Tavern_LockQuest : global::ProtoBuf.IExtensible
    {
        
        private int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same shape as CS_Tavern_LockQuest: one required int Id at field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Tavern_UnlockQuest")]
    public class CS_Tavern_UnlockQuest : global::ProtoBuf.IExtensible
    {
        
        private int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Tavern_CreateNewQuest")]
    public class CS_Tavern_CreateNewQuest : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Id at field 1 plus a repeated long list at field 2. Each list entry gets its own tag, so ids
    /// [5, 7] encode as two separate field-2 entries after the Id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Tavern_ExecuteQuest")]
    public class CS_Tavern_ExecuteQuest : global::ProtoBuf.IExtensible
    {
        
        private int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        /// <summary>
        /// A getter-only list, filled in place by protobuf-net. Callers add ids to it rather than
        /// assigning a new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _WorkerEidList = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(2, Name=@"WorkerEidList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> WorkerEidList
        {
            get { return _WorkerEidList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One required Id at field 1, the same as the other single-id requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Tavern_CancelExecuteQuest")]
    public class CS_Tavern_CancelExecuteQuest : global::ProtoBuf.IExtensible
    {
        
        private int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One required Id at field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Tavern_PickupAward")]
    public class CS_Tavern_PickupAward : global::ProtoBuf.IExtensible
    {
        
        private int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// All four fields are required, so each one is written even when it is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Tavern_GetTavernData")]
    public class SC_Tavern_GetTavernData : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Field 1, matching the ErrCode position in the other SC_ replies here.
        /// </summary>
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// A 64-bit varint at field 2.
        /// </summary>
        private long _NextFreeRefreshTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"NextFreeRefreshTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long NextFreeRefreshTime
        {
            get { return _NextFreeRefreshTime; }
            set { _NextFreeRefreshTime = value; }
        }
        /// <summary>
        /// Fields 3 and 4 are independent ints. Nothing in this class keeps TodayWorkedCnt at or
        /// below TodayMaxWorkCnt.
        /// </summary>
        private int _TodayWorkedCnt;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TodayWorkedCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TodayWorkedCnt
        {
            get { return _TodayWorkedCnt; }
            set { _TodayWorkedCnt = value; }
        }
        private int _TodayMaxWorkCnt;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"TodayMaxWorkCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TodayMaxWorkCnt
        {
            get { return _TodayMaxWorkCnt; }
            set { _TodayMaxWorkCnt = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// The only SC_ reply in this file with no ErrCode. Its single member is the quest list at
    /// field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Tavern_GetQuestList")]
    public class SC_Tavern_GetQuestList : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Each Tarvern_Quest is written as a length-prefixed sub-message under tag 1, in list
        /// order. An empty list sends nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Tarvern_Quest> _QuestList = new global::System.Collections.Generic.List<Tarvern_Quest>();
        [global::ProtoBuf.ProtoMember(1, Name=@"QuestList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Tarvern_Quest> QuestList
        {
            get { return _QuestList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// ErrCode at field 1, then one quest record at field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Tavern_GetQuest")]
    public class SC_Tavern_GetQuest : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// A nested message, length-prefixed on the wire. The getter returns null until the
        /// property is assigned or decoded.
        /// </summary>
        private Tarvern_Quest _Quest;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Quest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Tarvern_Quest Quest
        {
            get { return _Quest; }
            set { _Quest = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Carries only the required ErrCode.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Tavern_Refresh")]
    public class SC_Tavern_Refresh : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// ErrCode at field 1, and the quest Id sent back at field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Tavern_LockQuest")]
    public class SC_Tavern_LockQuest : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private int _Id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same layout as SC_Tavern_LockQuest: ErrCode at 1, Id at 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Tavern_UnlockQuest")]
    public class SC_Tavern_UnlockQuest : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private int _Id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same layout as SC_Tavern_GetQuest: ErrCode at 1, Tarvern_Quest at 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Tavern_CreateNewQuest")]
    public class SC_Tavern_CreateNewQuest : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// A length-prefixed sub-message that stays null until it is set or decoded.
        /// </summary>
        private Tarvern_Quest _Quest;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Quest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Tarvern_Quest Quest
        {
            get { return _Quest; }
            set { _Quest = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Carries only ErrCode. The worker ids sent in the request are not echoed back.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Tavern_ExecuteQuest")]
    public class SC_Tavern_ExecuteQuest : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Carries only ErrCode.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Tavern_CancelExecuteQuest")]
    public class SC_Tavern_CancelExecuteQuest : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Award is a single TC, not a list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Tavern_PickupAward")]
    public class SC_Tavern_PickupAward : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Field 1, written even when 0.
        /// </summary>
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// Field 2, the quest Id returned with the award.
        /// </summary>
        private int _Id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        /// <summary>
        /// Field 3, a required sub-message of type Acme.Protoes.TC, encoded length-prefixed.
        /// </summary>
        private Acme.Protoes.TC _Award;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Acme.Protoes.TC Award
        {
            get { return _Award; }
            set { _Award = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
