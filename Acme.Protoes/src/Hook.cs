/*
 * Declares protobuf-net contracts for hook messages: the CS_ classes carry no fields except the
 * flag in CS_Hook_Challenge, while the SC_ classes open with a required ErrCode at tag 1 and may
 * add Hook_HookData, a settle time or lists of TC. Each class is a plain property bag with no
 * logic. protobuf-net reads and writes each member by its ProtoMember tag, so the tag numbers, not
 * the property order or names, decide the wire layout. Required scalars are always written, even
 * at zero, and the serializer fills lists in place. Every class keeps an extension slot so
 * undeclared fields survive a read and a later write.
 */
namespace Acme.Protoes
{
    /// <summary>
    /// With no declared members, an instance serializes to zero bytes apart from unknown fields
    /// kept in the extension slot. The same holds for the other field-less CS_ messages here, so
    /// the bytes alone cannot tell them apart and a reader must already know which type to read
    /// into.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Hook_Init")]
    public class CS_Hook_Init : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Stays null until protobuf-net asks for it with createIfMissing true, which happens when
        /// a read meets a tag that no ProtoMember declares; the stored fields are written out again
        /// on the next serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so the slot is reachable only through IExtensible; the helper
        /// creates the slot through the ref on demand and otherwise returns the current value,
        /// which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Empty body on the wire, like CS_Hook_Init.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Hook_GetHookData")]
    public class CS_Hook_GetHookData : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Hook_PickupProductItems")]
    public class CS_Hook_PickupProductItems : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Hook_PickupDropItems")]
    public class CS_Hook_PickupDropItems : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Field-less as well; it names no item, count or time.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Hook_SettleDropItems")]
    public class CS_Hook_SettleDropItems : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Hook_Challenge")]
    public class CS_Hook_Challenge : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// IsRequired makes protobuf-net write the flag even when false, as key 0x08 followed by
        /// 0x00, and true as 0x08 0x01, so a false value is sent rather than left out.
        /// </summary>
        private bool _IsCfmStart;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"IsCfmStart", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsCfmStart
        {
            get { return _IsCfmStart; }
            set { _IsCfmStart = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Field numbers as the precompiled PbSerializer writes them; the two lists are fields 11 and 12.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Hook_HookData")]
    public class Hook_HookData : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Required int in plain varint form: it is written even at zero, a value of 5 takes one
        /// byte after the key 0x08, and any negative value takes ten bytes because TwosComplement
        /// does not zigzag-encode.
        /// </summary>
        private int _CurHookId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CurHookId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CurHookId
        {
            get { return _CurHookId; }
            set { _CurHookId = value; }
        }
        /// <summary>
        /// Tag 2, key 0x10; the class does not check that CurHookId stays at or below MyMaxHookId,
        /// so any pair of values round-trips.
        /// </summary>
        private int _MyMaxHookId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MyMaxHookId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MyMaxHookId
        {
            get { return _MyMaxHookId; }
            set { _MyMaxHookId = value; }
        }
        /// <summary>
        /// Both settle times are required longs written as plain varints, so 0 is still sent; a
        /// value below 2^35 fits in five bytes and a negative one takes ten.
        /// </summary>
        private long _LastSettleTime_ProductItems;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"LastSettleTime_ProductItems", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long LastSettleTime_ProductItems
        {
            get { return _LastSettleTime_ProductItems; }
            set { _LastSettleTime_ProductItems = value; }
        }
        private long _LastSettleTime_DropItems;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"LastSettleTime_DropItems", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long LastSettleTime_DropItems
        {
            get { return _LastSettleTime_DropItems; }
            set { _LastSettleTime_DropItems = value; }
        }
        /// <summary>
        /// Getter-only over a readonly list: protobuf-net adds decoded items to the existing list,
        /// so reading into an instance that already holds items appends to them. Each TC is written
        /// as its own length-delimited record with key 0x5A (tag 11, wire type 2), in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Acme.Protoes.TC> _ProductItems = new global::System.Collections.Generic.List<Acme.Protoes.TC>();
        [global::ProtoBuf.ProtoMember(11, Name=@"ProductItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Acme.Protoes.TC> ProductItems
        {
            get { return _ProductItems; }
        }
        /// <summary>
        /// An empty list writes nothing, so an empty and an absent DropItems both read back as the
        /// empty list from the initializer; records use key 0x62.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Acme.Protoes.TC> _DropItems = new global::System.Collections.Generic.List<Acme.Protoes.TC>();
        [global::ProtoBuf.ProtoMember(12, Name=@"DropItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Acme.Protoes.TC> DropItems
        {
            get { return _DropItems; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Hook_Init")]
    public class SC_Hook_Init : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Required, so a zero ErrCode goes on the wire as 0x08 0x00 and a reader always gets the
        /// sender's value rather than an implied default.
        /// </summary>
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
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Hook_GetHookData")]
    public class SC_Hook_GetHookData : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// Nested message at tag 2, written as key 0x12, then a length, then the Hook_HookData
        /// bytes; a reader builds the object when the field is present.
        /// </summary>
        private Hook_HookData _HookData;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"HookData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Hook_HookData HookData
        {
            get { return _HookData; }
            set { _HookData = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Hook_PickupProductItems")]
    public class SC_Hook_PickupProductItems : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// Tag 2 here against tag 11 in Hook_HookData, so the same ProductItems name has a
        /// different wire layout in the two types and neither type's bytes read as the other.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Acme.Protoes.TC> _ProductItems = new global::System.Collections.Generic.List<Acme.Protoes.TC>();
        [global::ProtoBuf.ProtoMember(2, Name=@"ProductItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Acme.Protoes.TC> ProductItems
        {
            get { return _ProductItems; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Hook_PickupDropItems")]
    public class SC_Hook_PickupDropItems : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// Each item is a separate tag-2 record; an empty list leaves only the ErrCode on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Acme.Protoes.TC> _DropItems = new global::System.Collections.Generic.List<Acme.Protoes.TC>();
        [global::ProtoBuf.ProtoMember(2, Name=@"DropItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Acme.Protoes.TC> DropItems
        {
            get { return _DropItems; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Hook_SettleDropItems")]
    public class SC_Hook_SettleDropItems : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// Same name as the field in Hook_HookData but at tag 2 rather than 4; it is required, so a
        /// zero time is still written.
        /// </summary>
        private long _LastSettleTime_DropItems;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LastSettleTime_DropItems", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long LastSettleTime_DropItems
        {
            get { return _LastSettleTime_DropItems; }
            set { _LastSettleTime_DropItems = value; }
        }
        /// <summary>
        /// Tag 3 records use key 0x1A each; an empty list adds no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Acme.Protoes.TC> _DropItems = new global::System.Collections.Generic.List<Acme.Protoes.TC>();
        [global::ProtoBuf.ProtoMember(3, Name=@"DropItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Acme.Protoes.TC> DropItems
        {
            get { return _DropItems; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
