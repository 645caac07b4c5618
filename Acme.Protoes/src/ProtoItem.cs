/*
 * Declares the request and reply messages that protobuf-net converts to and from the protobuf wire
 * format for hooks, items, the JJ room and JSBattle. Each class only holds data: [ProtoContract]
 * marks it for the serializer, and each [ProtoMember] property maps to the wire field with that
 * number, so the numbers decide compatibility and the C# names do not. Many classes come in
 * CS_/SC_ pairs that share a suffix, while others stand alone; JJ_JJPlayerData appears only as a
 * list element. Every class implements IExtensible, so any field number it does not declare is
 * kept on read and written back out on the next write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Acme.Protoes
{
    /// <summary>
    /// SC_Hook_Challenge carries only an error code. Because ErrCode is required, it is written
    /// even when it is 0, as key byte 0x08 followed by 0x00, two bytes in all. An ErrCode of -1
    /// takes 0x08 plus a ten-byte varint, because TwosComplement sign-extends negative values to 64
    /// bits.
    /// </summary>
    [ProtoContract(Name=@"SC_Hook_Challenge")]
    [Serializable]
    public class SC_Hook_Challenge : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Reading a message creates the object through this constructor and then sets each field
        /// found in the stream. Any field absent from the stream keeps its C# default of 0.
        /// </summary>
        public SC_Hook_Challenge() {}
        
        private int _ErrCode;
        /// <summary>
        /// Tag 1 is this value's identity on the wire. Renaming the property or its Name leaves the
        /// bytes unchanged, but changing the 1 breaks decoding with any peer that still uses tag 1.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// Holds fields read from the stream whose numbers this class does not declare. It stays
        /// null until protobuf-net asks for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject returns the stored object. When createIfMissing is true
        /// and nothing is stored yet, it creates one and stores it through the ref, so later calls
        /// return the same instance.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// CS_Hook_ChangeCurHookId sends a single HookId. Its reply, SC_Hook_ChangeCurHookId, holds
    /// only an error code and does not echo the id, so matching a reply to its request has to rely
    /// on the sender's own record of the HookId it sent.
    /// </summary>
    [ProtoContract(Name=@"CS_Hook_ChangeCurHookId")]
    [Serializable]
    public class CS_Hook_ChangeCurHookId : global::ProtoBuf.IExtensible
    {
        public CS_Hook_ChangeCurHookId() {}
        
        private int _HookId;
        /// <summary>
        /// HookId 5 encodes as 0x08 0x05. Values from 0 to 127 fit in one varint byte, and each
        /// further 7 bits of value add another byte.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"HookId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HookId
        {
            get { return _HookId; }
            set { _HookId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Reply to CS_Hook_ChangeCurHookId. ErrCode uses tag 1 here as well, so this message and
    /// SC_Hook_Challenge have the same bytes and cannot be told apart from content alone.
    /// </summary>
    [ProtoContract(Name=@"SC_Hook_ChangeCurHookId")]
    [Serializable]
    public class SC_Hook_ChangeCurHookId : global::ProtoBuf.IExtensible
    {
        public SC_Hook_ChangeCurHookId() {}
        
        private int _ErrCode;
        [ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// CS_Item_GetAllItems has no fields. When its extension object is empty it serializes to zero
    /// bytes, so the message type itself is the whole request.
    /// </summary>
    [ProtoContract(Name=@"CS_Item_GetAllItems")]
    [Serializable]
    public class CS_Item_GetAllItems : global::ProtoBuf.IExtensible
    {
        public CS_Item_GetAllItems() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// SC_Item_GetAllItems returns ErrCode, CurSeg, MaxSeg and a list of ECJ values on tags 1, 3, 4
    /// and 5. A field 2 that arrives from a peer is not dropped; it ends up in the extension
    /// object.
    /// </summary>
    [ProtoContract(Name=@"SC_Item_GetAllItems")]
    [Serializable]
    public class SC_Item_GetAllItems : global::ProtoBuf.IExtensible
    {
        public SC_Item_GetAllItems() {}
        
        private int _ErrCode;
        [ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private int _CurSeg;
        /// <summary>
        /// CurSeg and MaxSeg are plain required ints. Nothing in this class ties one to the other,
        /// so any range check belongs to the code that reads them.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"CurSeg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CurSeg
        {
            get { return _CurSeg; }
            set { _CurSeg = value; }
        }
        private int _MaxSeg;
        [ProtoMember(4, IsRequired = true, Name=@"MaxSeg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxSeg
        {
            get { return _MaxSeg; }
            set { _MaxSeg = value; }
        }
        /// <summary>
        /// The list is created here and never replaced, so it is never null. Readers see an empty
        /// list when the stream has no field 5, and protobuf-net adds each decoded element to this
        /// same instance.
        /// </summary>
        private readonly List<Acme.Protoes.ECJ> _ItemCntDataList = new List<Acme.Protoes.ECJ>();
        /// <summary>
        /// Each element is written as its own length-delimited entry under key (5&lt;&lt;3)|2 =
        /// 0x2A. Three elements produce three 0x2A entries, and an empty list writes nothing at
        /// all.
        /// </summary>
        [ProtoMember(5, Name=@"ItemCntDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Acme.Protoes.ECJ> ItemCntDataList
        {
            // With only a getter, callers fill the list through Add or AddRange. Merging a second
            // stream into an existing instance appends to what is already there, so use a fresh
            // object per message.
            get { return _ItemCntDataList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// CS_Item_GetItemsByType sends ItemType under tag 2, and no field of this message uses tag 1.
    /// </summary>
    [ProtoContract(Name=@"CS_Item_GetItemsByType")]
    [Serializable]
    public class CS_Item_GetItemsByType : global::ProtoBuf.IExtensible
    {
        public CS_Item_GetItemsByType() {}
        
        private int _ItemType;
        /// <summary>
        /// Because ItemType is required, a type of 0 is still sent as 0x10 0x00 rather than left
        /// out.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"ItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// SC_Item_GetItemsByType returns ItemType under tag 3, not the 2 the request uses. Each
    /// message numbers its own fields, so the difference does not affect decoding, but code that
    /// copies raw bytes between the two would misplace the value.
    /// </summary>
    [ProtoContract(Name=@"SC_Item_GetItemsByType")]
    [Serializable]
    public class SC_Item_GetItemsByType : global::ProtoBuf.IExtensible
    {
        public SC_Item_GetItemsByType() {}
        
        private int _ErrCode;
        [ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private int _ItemType;
        [ProtoMember(3, IsRequired = true, Name=@"ItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }
        }
        /// <summary>
        /// Follows the same list rules as SC_Item_GetAllItems, under key (4&lt;&lt;3)|2 = 0x22. An
        /// empty result list leaves only ErrCode and ItemType on the wire.
        /// </summary>
        private readonly List<Acme.Protoes.ECJ> _ItemCntDataList = new List<Acme.Protoes.ECJ>();
        [ProtoMember(4, Name=@"ItemCntDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Acme.Protoes.ECJ> ItemCntDataList
        {
            get { return _ItemCntDataList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// SC_Item_UpdateItems holds only a list under tag 2. An instance whose list is empty
    /// serializes to zero bytes.
    /// </summary>
    [ProtoContract(Name=@"SC_Item_UpdateItems")]
    [Serializable]
    public class SC_Item_UpdateItems : global::ProtoBuf.IExtensible
    {
        public SC_Item_UpdateItems() {}
        
        private readonly List<Acme.Protoes.ECJ> _ItemCntDataList = new List<Acme.Protoes.ECJ>();
        [ProtoMember(2, Name=@"ItemCntDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Acme.Protoes.ECJ> ItemCntDataList
        {
            get { return _ItemCntDataList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// CS_Item_GetItem sends a 64-bit Eid under tag 2, with key byte 0x10.
    /// </summary>
    [ProtoContract(Name=@"CS_Item_GetItem")]
    [Serializable]
    public class CS_Item_GetItem : global::ProtoBuf.IExtensible
    {
        public CS_Item_GetItem() {}
        
        /// <summary>
        /// Eid is 64-bit. The value 300 costs two bytes: 0xAC for the low seven bits with the
        /// continuation bit set, then 0x02 for 300 &gt;&gt; 7. Any negative Eid costs ten bytes.
        /// </summary>
        private long _Eid;
        [ProtoMember(2, IsRequired = true, Name=@"Eid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Eid
        {
            get { return _Eid; }
            set { _Eid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// SC_Item_GetItem returns an error code and one ECJ value, nested under tag 3.
    /// </summary>
    [ProtoContract(Name=@"SC_Item_GetItem")]
    [Serializable]
    public class SC_Item_GetItem : global::ProtoBuf.IExtensible
    {
        public SC_Item_GetItem() {}
        
        private int _ErrCode;
        [ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// This is a reference field that starts null in a new instance. Nothing in this class
        /// assigns it, so it holds a value only after a setter call or a read that met tag 3.
        /// </summary>
        private Acme.Protoes.ECJ _ItemData;
        /// <summary>
        /// On the wire, ItemData is a nested message: key 0x1A, then the byte length of the ECJ
        /// encoding, then those bytes.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"ItemData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Acme.Protoes.ECJ ItemData
        {
            get { return _ItemData; }
            set { _ItemData = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// CS_Item_ReadItem puts Eid under tag 1, while CS_Item_GetItem puts its Eid under tag 2. The
    /// two classes have the same C# shape but produce different bytes.
    /// </summary>
    [ProtoContract(Name=@"CS_Item_ReadItem")]
    [Serializable]
    public class CS_Item_ReadItem : global::ProtoBuf.IExtensible
    {
        public CS_Item_ReadItem() {}
        
        private long _Eid;
        [ProtoMember(1, IsRequired = true, Name=@"Eid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Eid
        {
            get { return _Eid; }
            set { _Eid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// CS_Item_SellItem carries a single EC value as a nested message under tag 1, key 0x0A.
    /// </summary>
    [ProtoContract(Name=@"CS_Item_SellItem")]
    [Serializable]
    public class CS_Item_SellItem : global::ProtoBuf.IExtensible
    {
        public CS_Item_SellItem() {}
        
        /// <summary>
        /// Starts null and stays null until it is set or read from the stream.
        /// </summary>
        private Acme.Protoes.EC _EidCnt;
        [ProtoMember(1, IsRequired = true, Name=@"EidCnt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Acme.Protoes.EC EidCnt
        {
            get { return _EidCnt; }
            set { _EidCnt = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// SC_Item_SellItem returns ErrCode under tag 1 and GainCoinCnt under tag 2. Both are required,
    /// so every serialized reply contains both, even when they are zero.
    /// </summary>
    [ProtoContract(Name=@"SC_Item_SellItem")]
    [Serializable]
    public class SC_Item_SellItem : global::ProtoBuf.IExtensible
    {
        public SC_Item_SellItem() {}
        
        private int _ErrCode;
        [ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private int _GainCoinCnt;
        /// <summary>
        /// This class applies no sign rule to GainCoinCnt. A negative value would go out as a
        /// ten-byte varint and come back unchanged.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"GainCoinCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GainCoinCnt
        {
            get { return _GainCoinCnt; }
            set { _GainCoinCnt = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// JJ_JJPlayerData is the element type of the player lists in SC_JJ_GetJJRoomPlayerList and
    /// SC_JJ_UpdJJRoomPlayer. It bundles a nested CommonPlayerData, a JJ_JJStatus value and an int
    /// ranking.
    /// </summary>
    [ProtoContract(Name=@"JJ_JJPlayerData")]
    [Serializable]
    public class JJ_JJPlayerData : global::ProtoBuf.IExtensible
    {
        public JJ_JJPlayerData() {}
        
        /// <summary>
        /// A nested message under tag 1, which is null until it is assigned or read.
        /// </summary>
        private Acme.Protoes.CommonPlayerData _CommonPlayer;
        [ProtoMember(1, IsRequired = true, Name=@"CommonPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Acme.Protoes.CommonPlayerData CommonPlayer
        {
            get { return _CommonPlayer; }
            set { _CommonPlayer = value; }
        }
        private Acme.Protoes.JJ_JJStatus _JJStatus;
        /// <summary>
        /// The enum is written as a varint number under tag 2, so the numeric values of JJ_JJStatus
        /// members are part of the wire format.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"JJStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Acme.Protoes.JJ_JJStatus JJStatus
        {
            get { return _JJStatus; }
            set { _JJStatus = value; }
        }
        private int _Ranking;
        /// <summary>
        /// Ranking is a plain int. This class imposes no order or range on it across the list that
        /// holds these elements.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"Ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Ranking
        {
            get { return _Ranking; }
            set { _Ranking = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// CS_JJ_SignJJ has no fields; sending it is the whole request.
    /// </summary>
    [ProtoContract(Name=@"CS_JJ_SignJJ")]
    [Serializable]
    public class CS_JJ_SignJJ : global::ProtoBuf.IExtensible
    {
        public CS_JJ_SignJJ() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// SC_JJ_SignJJ answers CS_JJ_SignJJ with an error code alone.
    /// </summary>
    [ProtoContract(Name=@"SC_JJ_SignJJ")]
    [Serializable]
    public class SC_JJ_SignJJ : global::ProtoBuf.IExtensible
    {
        public SC_JJ_SignJJ() {}
        
        private int _ErrCode;
        [ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// CS_JJ_GetJJData is another empty request, whose answer is SC_JJ_GetJJData.
    /// </summary>
    [ProtoContract(Name=@"CS_JJ_GetJJData")]
    [Serializable]
    public class CS_JJ_GetJJData : global::ProtoBuf.IExtensible
    {
        public CS_JJ_GetJJData() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// SC_JJ_GetJJData has no ErrCode. It always carries three required values: a 64-bit time
    /// value, a bool and an int count.
    /// </summary>
    [ProtoContract(Name=@"SC_JJ_GetJJData")]
    [Serializable]
    public class SC_JJ_GetJJData : global::ProtoBuf.IExtensible
    {
        public SC_JJ_GetJJData() {}
        
        /// <summary>
        /// NextMatchTime is a 64-bit integer. This class fixes no unit or epoch for it, so the
        /// meaning comes from whatever code fills it.
        /// </summary>
        private long _NextMatchTime;
        [ProtoMember(1, IsRequired = true, Name=@"NextMatchTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long NextMatchTime
        {
            get { return _NextMatchTime; }
            set { _NextMatchTime = value; }
        }
        private bool _IsSign;
        /// <summary>
        /// A bool is written as varint 0 or 1. Because it is required, false still goes out as 0x10
        /// 0x00.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"IsSign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsSign
        {
            get { return _IsSign; }
            set { _IsSign = value; }
        }
        private int _SignCnt;
        [ProtoMember(3, IsRequired = true, Name=@"SignCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SignCnt
        {
            get { return _SignCnt; }
            set { _SignCnt = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// SC_JJ_Annouce carries NextMatchTime under the same tag and type as SC_JJ_GetJJData, so both
    /// messages decode that value the same way.
    /// </summary>
    [ProtoContract(Name=@"SC_JJ_Annouce")]
    [Serializable]
    public class SC_JJ_Annouce : global::ProtoBuf.IExtensible
    {
        public SC_JJ_Annouce() {}
        
        private long _NextMatchTime;
        [ProtoMember(1, IsRequired = true, Name=@"NextMatchTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long NextMatchTime
        {
            get { return _NextMatchTime; }
            set { _NextMatchTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// CS_JJ_GetJJRoomData has no fields and is answered by SC_JJ_GetJJRoomData.
    /// </summary>
    [ProtoContract(Name=@"CS_JJ_GetJJRoomData")]
    [Serializable]
    public class CS_JJ_GetJJRoomData : global::ProtoBuf.IExtensible
    {
        public CS_JJ_GetJJRoomData() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// SC_JJ_GetJJRoomData returns a room id string, a round number, two waiting counts and a start
    /// time on tags 1, 2, 4, 5 and 6. A field 3 sent by a peer goes to the extension object.
    /// </summary>
    [ProtoContract(Name=@"SC_JJ_GetJJRoomData")]
    [Serializable]
    public class SC_JJ_GetJJRoomData : global::ProtoBuf.IExtensible
    {
        public SC_JJ_GetJJRoomData() {}
        
        private string _MyJJRoomId;
        /// <summary>
        /// Strings travel as length-prefixed UTF-8 under key 0x0A, so an empty string is written as
        /// 0x0A 0x00.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"MyJJRoomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MyJJRoomId
        {
            get { return _MyJJRoomId; }
            set { _MyJJRoomId = value; }
        }
        private int _Round;
        [ProtoMember(2, IsRequired = true, Name=@"Round", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Round
        {
            get { return _Round; }
            set { _Round = value; }
        }
        private int _CurWaitingSeaterCnt;
        /// <summary>
        /// CurWaitingSeaterCnt and MaxWaitingSeaterCnt are independent ints. Nothing here keeps the
        /// current count at or below the maximum.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name=@"CurWaitingSeaterCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CurWaitingSeaterCnt
        {
            get { return _CurWaitingSeaterCnt; }
            set { _CurWaitingSeaterCnt = value; }
        }
        private int _MaxWaitingSeaterCnt;
        [ProtoMember(5, IsRequired = true, Name=@"MaxWaitingSeaterCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxWaitingSeaterCnt
        {
            get { return _MaxWaitingSeaterCnt; }
            set { _MaxWaitingSeaterCnt = value; }
        }
        private long _NextRoundStartTime;
        /// <summary>
        /// Like NextMatchTime, this is a 64-bit integer whose unit this class does not define.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name=@"NextRoundStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long NextRoundStartTime
        {
            get { return _NextRoundStartTime; }
            set { _NextRoundStartTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// CS_JJ_GetJJRoomPlayerList has no fields and is answered by SC_JJ_GetJJRoomPlayerList.
    /// </summary>
    [ProtoContract(Name=@"CS_JJ_GetJJRoomPlayerList")]
    [Serializable]
    public class CS_JJ_GetJJRoomPlayerList : global::ProtoBuf.IExtensible
    {
        public CS_JJ_GetJJRoomPlayerList() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// SC_JJ_GetJJRoomPlayerList has the same layout as SC_Item_GetAllItems, but its tags run 1 to
    /// 4 without a gap and its list holds JJ_JJPlayerData.
    /// </summary>
    [ProtoContract(Name=@"SC_JJ_GetJJRoomPlayerList")]
    [Serializable]
    public class SC_JJ_GetJJRoomPlayerList : global::ProtoBuf.IExtensible
    {
        public SC_JJ_GetJJRoomPlayerList() {}
        
        private int _ErrCode;
        [ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private int _CurSeg;
        [ProtoMember(2, IsRequired = true, Name=@"CurSeg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CurSeg
        {
            get { return _CurSeg; }
            set { _CurSeg = value; }
        }
        private int _MaxSeg;
        [ProtoMember(3, IsRequired = true, Name=@"MaxSeg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxSeg
        {
            get { return _MaxSeg; }
            set { _MaxSeg = value; }
        }
        /// <summary>
        /// The list is never null. Each player is written as a nested message under key 0x22, and
        /// an empty list adds no bytes.
        /// </summary>
        private readonly List<Acme.Protoes.JJ_JJPlayerData> _JJPlayerList = new List<Acme.Protoes.JJ_JJPlayerData>();
        [ProtoMember(4, Name=@"JJPlayerList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Acme.Protoes.JJ_JJPlayerData> JJPlayerList
        {
            get { return _JJPlayerList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// SC_JJ_UpdJJRoomPlayer carries only a player list under tag 1. It uses the same element type
    /// as the full list reply, so one handler can read elements from either.
    /// </summary>
    [ProtoContract(Name=@"SC_JJ_UpdJJRoomPlayer")]
    [Serializable]
    public class SC_JJ_UpdJJRoomPlayer : global::ProtoBuf.IExtensible
    {
        public SC_JJ_UpdJJRoomPlayer() {}
        
        private readonly List<Acme.Protoes.JJ_JJPlayerData> _JJPlayerList = new List<Acme.Protoes.JJ_JJPlayerData>();
        [ProtoMember(1, Name=@"JJPlayerList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Acme.Protoes.JJ_JJPlayerData> JJPlayerList
        {
            get { return _JJPlayerList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// SC_JJ_NotiClientEnterJJRoom has no fields, so its bytes carry nothing beyond any stored
    /// extension data.
    /// </summary>
    [ProtoContract(Name=@"SC_JJ_NotiClientEnterJJRoom")]
    [Serializable]
    public class SC_JJ_NotiClientEnterJJRoom : global::ProtoBuf.IExtensible
    {
        public SC_JJ_NotiClientEnterJJRoom() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// CS_JSBattle_JSBattleRegister sends a level under tag 1.
    /// </summary>
    [ProtoContract(Name=@"CS_JSBattle_JSBattleRegister")]
    [Serializable]
    public class CS_JSBattle_JSBattleRegister : global::ProtoBuf.IExtensible
    {
        public CS_JSBattle_JSBattleRegister() {}
        
        private int _JSBattleLevel;
        [ProtoMember(1, IsRequired = true, Name=@"JSBattleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int JSBattleLevel
        {
            get { return _JSBattleLevel; }
            set { _JSBattleLevel = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// The reply returns the level under tag 2, after ErrCode on tag 1. A reply can therefore be
    /// matched to its request by comparing JSBattleLevel.
    /// </summary>
    [ProtoContract(Name=@"SC_JSBattle_JSBattleRegister")]
    [Serializable]
    public class SC_JSBattle_JSBattleRegister : global::ProtoBuf.IExtensible
    {
        public SC_JSBattle_JSBattleRegister() {}
        
        private int _ErrCode;
        [ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private int _JSBattleLevel;
        [ProtoMember(2, IsRequired = true, Name=@"JSBattleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int JSBattleLevel
        {
            get { return _JSBattleLevel; }
            set { _JSBattleLevel = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// CS_JSBattle_GetMyJSBattleBaseData is an empty request.
    /// </summary>
    [ProtoContract(Name=@"CS_JSBattle_GetMyJSBattleBaseData")]
    [Serializable]
    public class CS_JSBattle_GetMyJSBattleBaseData : global::ProtoBuf.IExtensible
    {
        public CS_JSBattle_GetMyJSBattleBaseData() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// SC_JSBattle_GetMyJSBattleBaseData returns TodayCnt and TodayMaxCnt as two independent
    /// required ints. Nothing here keeps the count within the maximum.
    /// </summary>
    [ProtoContract(Name=@"SC_JSBattle_GetMyJSBattleBaseData")]
    [Serializable]
    public class SC_JSBattle_GetMyJSBattleBaseData : global::ProtoBuf.IExtensible
    {
        public SC_JSBattle_GetMyJSBattleBaseData() {}
        
        private int _TodayCnt;
        [ProtoMember(1, IsRequired = true, Name=@"TodayCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TodayCnt
        {
            get { return _TodayCnt; }
            set { _TodayCnt = value; }
        }
        private int _TodayMaxCnt;
        [ProtoMember(2, IsRequired = true, Name=@"TodayMaxCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TodayMaxCnt
        {
            get { return _TodayMaxCnt; }
            set { _TodayMaxCnt = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// CS_JSBattle_GetMyJSBattleList is an empty request, answered by
    /// SC_JSBattle_GetMyJSBattleList.
    /// </summary>
    [ProtoContract(Name=@"CS_JSBattle_GetMyJSBattleList")]
    [Serializable]
    public class CS_JSBattle_GetMyJSBattleList : global::ProtoBuf.IExtensible
    {
        public CS_JSBattle_GetMyJSBattleList() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// SC_JSBattle_GetMyJSBattleList reuses SC_JSBattle_GetMyJSBattle as its list element, so each
    /// entry has exactly that message's layout.
    /// </summary>
    [ProtoContract(Name=@"SC_JSBattle_GetMyJSBattleList")]
    [Serializable]
    public class SC_JSBattle_GetMyJSBattleList : global::ProtoBuf.IExtensible
    {
        public SC_JSBattle_GetMyJSBattleList() {}
        
        /// <summary>
        /// The list is never null. Each entry is a nested message under key 0x0A, and decoding adds
        /// entries to this same instance.
        /// </summary>
        private readonly List<Acme.Protoes.SC_JSBattle_GetMyJSBattle> _MyJSBattleLIst = new List<Acme.Protoes.SC_JSBattle_GetMyJSBattle>();
        [ProtoMember(1, Name=@"MyJSBattleLIst", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Acme.Protoes.SC_JSBattle_GetMyJSBattle> MyJSBattleLIst
        {
            get { return _MyJSBattleLIst; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// CS_JSBattle_GetMyJSBattle sends a level under tag 1, the same tag that
    /// CS_JSBattle_JSBattleRegister uses for its level.
    /// </summary>
    [ProtoContract(Name=@"CS_JSBattle_GetMyJSBattle")]
    [Serializable]
    public class CS_JSBattle_GetMyJSBattle : global::ProtoBuf.IExtensible
    {
        public CS_JSBattle_GetMyJSBattle() {}
        
        private int _JSBattleLevel;
        [ProtoMember(1, IsRequired = true, Name=@"JSBattleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int JSBattleLevel
        {
            get { return _JSBattleLevel; }
            set { _JSBattleLevel = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
