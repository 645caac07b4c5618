/*
 * Declares the conference messages as protobuf-net contracts, one class per message.
 * Conference_ConferenceData and all CS_ requests except CS_Conference_GetMember map no members, so
 * they encode to an empty body; CS_Conference_GetMember carries an optional MemberId. Every SC_
 * reply maps only a required ErrCode at field 1. Each class keeps the fields it does not map in
 * its own lazily created extension object, so decoding and re-encoding a message keeps those
 * fields. No type here calls another; protobuf-net drives them through the attributes and the
 * IExtensible hook.
 */
namespace Acme.Protoes
{
    /// <summary>
    /// Maps no members, so an instance always serializes to zero bytes. Decoding a non-empty
    /// payload into it leaves every field in the extension store, and none is exposed as a
    /// property.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Conference_ConferenceData")]
    public class Conference_ConferenceData : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Stays null until protobuf-net reads a field number that no member maps;
        /// Extensible.GetExtensionObject then creates the store and assigns it back through the ref
        /// parameter.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so the method is reachable only through an
        /// IExtensible reference. With createIfMissing true the store is created when absent; with
        /// false, a null result means there are no unknown fields to write back.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Empty request: its encoded body has length zero, so nothing in the bytes tells it apart from
    /// any other memberless message here. Only the type the reader decodes into gives it meaning.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Conference_GetMyConferenceData")]
    public class CS_Conference_GetMyConferenceData : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Each instance owns its store. Copying a request by assigning properties to a new object
        /// carries none of the store across, since no property exposes this field.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Only ErrCode is mapped; any other field number in a received reply is kept in the extension
    /// store and is reachable only through IExtensible.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Conference_GetMyConferenceData")]
    public class SC_Conference_GetMyConferenceData : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Starts at 0 with no initializer, and because the member is required, 0 is still written
        /// rather than skipped as a default.
        /// </summary>
        private int _ErrCode;
        /// <summary>
        /// Field 1 with varint wire type: the tag byte is (1 &lt;&lt; 3) | 0 = 0x08, so ErrCode 0
        /// encodes as 08 00 and ErrCode 300 as 08 AC 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            // No range check: any int is accepted and written unchanged.
            set { _ErrCode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Memberless, like CS_Conference_GetMyConferenceData. Fields a peer sends with it are not
    /// exposed as properties; they are kept in the extension store and written again on
    /// re-encoding.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Conference_SearchConferences")]
    public class CS_Conference_SearchConferences : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Because field 1 is never skipped, an encoded reply is always at least two bytes: one tag
    /// byte plus one to ten varint bytes for ErrCode.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Conference_SearchConferences")]
    public class SC_Conference_SearchConferences : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// TwosComplement writes the int as a plain varint, so a negative code is sign-extended to
        /// 64 bits. For example, -1 becomes 08 followed by nine FF bytes and a final 01, eleven
        /// bytes in all.
        /// </summary>
        private int _ErrCode;
        /// <summary>
        /// A decoded reply that lacks field 1 leaves ErrCode at its default of 0, the same value a
        /// writer sends explicitly. ErrCode alone therefore cannot show whether the field was
        /// present.
        /// </summary>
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
    /// Declares no constructor, so the compiler supplies the public parameterless one that
    /// protobuf-net uses to create instances while decoding. Adding a constructor with parameters
    /// would need a parameterless one kept alongside it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Conference_Create")]
    public class CS_Conference_Create : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same shape as every SC_Conference_ reply here: one required varint at field 1. Bytes written
    /// for one reply type therefore decode without error as any other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Conference_Create")]
    public class SC_Conference_Create : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Peers match this member by the number 1, not by its name. Renumbering it would leave
        /// ErrCode at 0 on a peer still reading field 1 and put the value in that peer's extension
        /// store.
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
    
    /// <summary>
    /// Memberless request. The Name attribute gives the contract name exactly as spelled; schema
    /// generation uses that name, but it never appears in the wire bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Conference_Destory")]
    public class CS_Conference_Destory : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// No Equals or GetHashCode override, so two replies with the same ErrCode still compare
    /// unequal unless they are the same object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Conference_Destory")]
    public class SC_Conference_Destory : global::ProtoBuf.IExtensible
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
    /// Memberless request. Adding a member later needs a field number the peer does not already use
    /// for something else, since numbers, not property names, identify fields on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Conference_Promote")]
    public class CS_Conference_Promote : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Conference_Promote")]
    public class SC_Conference_Promote : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// A plain int with no validation, so a reply can carry any code, including negative ones.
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
    
    /// <summary>
    /// Encodes identically to CS_Conference_Promote, both as zero bytes, so the two requests are
    /// distinguishable only by the type the reader chooses.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Conference_Demote")]
    public class CS_Conference_Demote : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Conference_Demote")]
    public class SC_Conference_Demote : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        /// <summary>
        /// Changing DataFormat to ZigZag would break peers that read plain varints: ZigZag writes
        /// -1 as 01, which a plain reader decodes as 1.
        /// </summary>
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
    /// Memberless request. The only bytes an instance can produce come from its extension store, so
    /// a freshly constructed one always encodes empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Conference_ModiAnnouncement")]
    public class CS_Conference_ModiAnnouncement : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Conference_ModiAnnouncement")]
    public class SC_Conference_ModiAnnouncement : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        /// <summary>
        /// ErrCode is the sole mapped member, so an instance decoded from 08 05 has ErrCode 5 and
        /// an empty extension store.
        /// </summary>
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
    /// Memberless request with the same empty encoding as the other memberless CS_Conference_
    /// types.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Conference_ModiHeadIcon")]
    public class CS_Conference_ModiHeadIcon : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Conference_ModiHeadIcon")]
    public class SC_Conference_ModiHeadIcon : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        /// <summary>
        /// protobuf-net reads and writes through this property, not the private field, because the
        /// attribute sits on the property; the getter and setter pass the backing field straight
        /// through.
        /// </summary>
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
    /// Memberless request; fields a peer adds survive a decode and re-encode through the extension
    /// store.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Conference_ApplyForEnter")]
    public class CS_Conference_ApplyForEnter : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Conference_ApplyForEnter")]
    public class SC_Conference_ApplyForEnter : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        /// <summary>
        /// Required, so unlike the optional strings elsewhere this field has no DefaultValue
        /// attribute, and no value is ever treated as absent when writing.
        /// </summary>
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
    /// Memberless request, encoding to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Conference_GetApplyerList")]
    public class CS_Conference_GetApplyerList : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Conference_GetApplyerList")]
    public class SC_Conference_GetApplyerList : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        /// <summary>
        /// Same field 1 varint as the other replies. An ErrCode of 127 still fits in one byte (08
        /// 7F), while 128 needs two (08 80 01).
        /// </summary>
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
    /// Memberless request; its encoded form is empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Conference_ApproveApply")]
    public class CS_Conference_ApproveApply : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Conference_ApproveApply")]
    public class SC_Conference_ApproveApply : global::ProtoBuf.IExtensible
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
    /// Memberless request, encoded the same way as CS_Conference_ApproveApply.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Conference_RefuseApply")]
    public class CS_Conference_RefuseApply : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Conference_RefuseApply")]
    public class SC_Conference_RefuseApply : global::ProtoBuf.IExtensible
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
    /// Memberless request, zero bytes on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Conference_Exit")]
    public class CS_Conference_Exit : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Conference_Exit")]
    public class SC_Conference_Exit : global::ProtoBuf.IExtensible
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
    /// Unlike the other conference requests, this one carries data: an optional MemberId at field
    /// 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Conference_GetMember")]
    public class CS_Conference_GetMember : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Initializer and DefaultValue must stay equal. The writer skips a value equal to
        /// DefaultValue, and a reader that sees no field 1 keeps the initializer, so a mismatch
        /// would change the value on a round trip.
        /// </summary>
        private string _MemberId = "";
        /// <summary>
        /// Optional string at field 1, tag (1 &lt;&lt; 3) | 2 = 0x0A. MemberId "" encodes to zero
        /// bytes, while "m1" encodes as 0A 02 6D 31.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MemberId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string MemberId
        {
            get { return _MemberId; }
            set { _MemberId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Memberless request with an empty encoding.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Conference_GetMembers")]
    public class CS_Conference_GetMembers : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Conference_GetMembers")]
    public class SC_Conference_GetMembers : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// Holds the unmapped fields of a decoded reply, as the store in every other class does.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
