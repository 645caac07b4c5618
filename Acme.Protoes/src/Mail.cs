/*
 * Declares protobuf-net contracts for mail messages. Mail_MailData describes one mail; the
 * CS_Mail_ classes carry a single MailId, a list of ids or the fields of a new mail; and the
 * SC_Mail_ classes open with a required ErrCode and return ids, TC lists or lists of
 * Mail_MailData. The classes hold data only, and protobuf-net maps each property to its
 * ProtoMember tag, so the tags decide the wire layout. Strings are optional with an empty-string
 * default and are omitted when empty, while ints, longs and enums are required and always written.
 * Lists are getter-only and filled in place on read, and every class keeps an extension slot for
 * undeclared fields.
 */
namespace Acme.Protoes
{
    /// <summary>
    /// One mail as a flat record: the strings at tags 1, 2, 3, 7 and 9 are optional, the scalars at
    /// tags 4, 5, 6 and 8 are required, and attachments sit in TCList at tag 10.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail_MailData")]
    public class Mail_MailData : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Optional with DefaultValue "": protobuf-net skips the field when it equals "", and the
        /// initializer hands a reader "" when the field is absent, so an empty and a missing MailId
        /// are the same state.
        /// </summary>
        private string _MailId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MailId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string MailId
        {
            get { return _MailId; }
            set { _MailId = value; }
        }
        /// <summary>
        /// Same optional-string rule; a non-empty id costs key 0x12, one length byte for up to 127
        /// bytes of UTF-8, then the bytes themselves.
        /// </summary>
        private string _SenderId = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SenderId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string SenderId
        {
            get { return _SenderId; }
            set { _SenderId = value; }
        }
        /// <summary>
        /// A three-character ASCII name such as "abc" is written as 0x1A 0x03 followed by three
        /// bytes; an empty name adds nothing.
        /// </summary>
        private string _SenderName = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"SenderName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string SenderName
        {
            get { return _SenderName; }
            set { _SenderName = value; }
        }
        /// <summary>
        /// First required field of the type: it is written even at zero, as key 0x20 then 0x00.
        /// </summary>
        private int _SenderHeadId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SenderHeadId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SenderHeadId
        {
            get { return _SenderHeadId; }
            set { _SenderHeadId = value; }
        }
        /// <summary>
        /// Required long as a plain varint; a value below 2^35 takes at most five bytes after the
        /// key 0x28, and a negative one takes ten.
        /// </summary>
        private long _RcvTimestamp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"RcvTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long RcvTimestamp
        {
            get { return _RcvTimestamp; }
            set { _RcvTimestamp = value; }
        }
        /// <summary>
        /// The enum is sent as a required varint of its numeric value under key 0x30, and it is
        /// written even when that value is zero.
        /// </summary>
        private Mail_MailType _MailType;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"MailType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Mail_MailType MailType
        {
            get { return _MailType; }
            set { _MailType = value; }
        }
        /// <summary>
        /// Title at tag 7 and Content at tag 9 follow the optional-string rule, with the required
        /// MailStatus at tag 8 between them.
        /// </summary>
        private string _Title = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Title", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        /// <summary>
        /// Key 0x40; like MailType it is required, so the zero member is sent explicitly.
        /// </summary>
        private Mail_MailStatus _MailStatus;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"MailStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Mail_MailStatus MailStatus
        {
            get { return _MailStatus; }
            set { _MailStatus = value; }
        }
        /// <summary>
        /// A 200-byte Content needs a two-byte length prefix (0xC8 0x01) after key 0x4A, because
        /// lengths above 127 spill into a second varint byte.
        /// </summary>
        private string _Content = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }
        /// <summary>
        /// Each TC becomes its own length-delimited record with key 0x52, in list order; a reader
        /// appends the records to this readonly list, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Acme.Protoes.TC> _TCList = new global::System.Collections.Generic.List<Acme.Protoes.TC>();
        [global::ProtoBuf.ProtoMember(10, Name=@"TCList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Acme.Protoes.TC> TCList
        {
            get { return _TCList; }
        }
        /// <summary>
        /// Null until a read meets an undeclared tag; protobuf-net then creates it through the
        /// explicit IExtensible member below, and the kept fields are written out again on the next
        /// serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// No declared fields, so the body is empty; the same holds for CS_Mail_GetUnReadMailCnt and
    /// CS_Mail_ExtractAll, and only the target type tells these apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Mail_GetMailList")]
    public class CS_Mail_GetMailList : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// An empty or unset MailId is not written, so such a request has an empty body, byte for byte
    /// the same as a field-less request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Mail_GetMailData")]
    public class CS_Mail_GetMailData : global::ProtoBuf.IExtensible
    {
        
        private string _MailId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MailId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string MailId
        {
            get { return _MailId; }
            set { _MailId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Mail_GetUnReadMailCnt")]
    public class CS_Mail_GetUnReadMailCnt : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// CS_Mail_Readed, CS_Mail_LockMail, CS_Mail_UnlockMail and CS_Mail_ExtractAttachment share
    /// this one-field shape at tag 1, so equal ids give equal bytes across them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Mail_Readed")]
    public class CS_Mail_Readed : global::ProtoBuf.IExtensible
    {
        
        private string _MailId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MailId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string MailId
        {
            get { return _MailId; }
            set { _MailId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Lock and unlock each carry one id, so several mails need several messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Mail_LockMail")]
    public class CS_Mail_LockMail : global::ProtoBuf.IExtensible
    {
        
        private string _MailId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MailId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string MailId
        {
            get { return _MailId; }
            set { _MailId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Mail_UnlockMail")]
    public class CS_Mail_UnlockMail : global::ProtoBuf.IExtensible
    {
        
        private string _MailId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MailId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string MailId
        {
            get { return _MailId; }
            set { _MailId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Lets one message name many mails, unlike the single-id requests around it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Mail_RemoveMails")]
    public class CS_Mail_RemoveMails : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Repeated string at tag 1: every id becomes its own record with key 0x0A. Duplicates stay
        /// as separate entries, and an empty string inside the list is still written as a
        /// zero-length record, unlike the optional single-id fields. An empty list gives an empty
        /// body.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _MailIdList = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name=@"MailIdList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> MailIdList
        {
            get { return _MailIdList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Three optional strings at tags 1 to 3; when all are empty the body is empty, and the class
    /// checks neither that ToPlayerId is set nor any length.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Mail_SendMail")]
    public class CS_Mail_SendMail : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// With ToPlayerId "abc" and an empty Title and Content, the whole request is five bytes:
        /// 0x0A 0x03, then the three characters.
        /// </summary>
        private string _ToPlayerId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ToPlayerId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string ToPlayerId
        {
            get { return _ToPlayerId; }
            set { _ToPlayerId = value; }
        }
        private string _Title = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Title", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        private string _Content = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Names one mail by id; the reply type carries a MailId of its own at tag 2 beside its TC
    /// records.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Mail_ExtractAttachment")]
    public class CS_Mail_ExtractAttachment : global::ProtoBuf.IExtensible
    {
        
        private string _MailId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MailId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string MailId
        {
            get { return _MailId; }
            set { _MailId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Field-less; its reply type carries a MailIdList and a TCList.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Mail_ExtractAll")]
    public class CS_Mail_ExtractAll : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One of MaxSeg segments; segment 1 starts a new list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Mail_GetMailList")]
    public class SC_Mail_GetMailList : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Required, so a zero ErrCode is sent as 0x08 0x00; the segment counters that follow are
        /// required too and always present on the wire.
        /// </summary>
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// The class checks nothing about CurSeg: 0, a negative value or a value above MaxSeg
        /// serializes unchanged, and a negative one costs ten varint bytes.
        /// </summary>
        private int _CurSeg;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CurSeg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CurSeg
        {
            get { return _CurSeg; }
            set { _CurSeg = value; }
        }
        /// <summary>
        /// Key 0x18; a MaxSeg of 3 with CurSeg 2 writes 0x10 0x02 0x18 0x03 after the ErrCode.
        /// </summary>
        private int _MaxSeg;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MaxSeg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxSeg
        {
            get { return _MaxSeg; }
            set { _MaxSeg = value; }
        }
        /// <summary>
        /// Each Mail_MailData is a nested length-prefixed record with key 0x22. Merging several
        /// replies into one instance appends each reply's mails to this list, because protobuf-net
        /// adds to the existing list rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Mail_MailData> _MailDataList = new global::System.Collections.Generic.List<Mail_MailData>();
        [global::ProtoBuf.ProtoMember(4, Name=@"MailDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Mail_MailData> MailDataList
        {
            get { return _MailDataList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Only ErrCode is declared; any further field a sender includes ends up in the extension slot
    /// rather than in a property.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Mail_GetMailData")]
    public class SC_Mail_GetMailData : global::ProtoBuf.IExtensible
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
    /// Same single-field shape: a zero ErrCode still produces the two bytes 0x08 0x00, so the body
    /// is never empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Mail_GetUnReadMailCnt")]
    public class SC_Mail_GetUnReadMailCnt : global::ProtoBuf.IExtensible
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
    /// Unlike the other SC_Mail_ replies, it has no ErrCode.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Mail_RcvNewMails")]
    public class SC_Mail_RcvNewMails : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// With no mails the body is empty; otherwise each mail is a length-prefixed record with
        /// key 0x0A.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Mail_MailData> _MailDataList = new global::System.Collections.Generic.List<Mail_MailData>();
        [global::ProtoBuf.ProtoMember(1, Name=@"MailDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Mail_MailData> MailDataList
        {
            get { return _MailDataList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One required ErrCode and nothing else; the id named in the request is not repeated here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Mail_LockMail")]
    public class SC_Mail_LockMail : global::ProtoBuf.IExtensible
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
    /// Identical in bytes to SC_Mail_LockMail; only the type read into tells them apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Mail_UnlockMail")]
    public class SC_Mail_UnlockMail : global::ProtoBuf.IExtensible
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
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Mail_RemoveMails")]
    public class SC_Mail_RemoveMails : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        /// <summary>
        /// Required code at tag 1; a reply with ErrCode 0 and ids "a" and "b" is 0x08 0x00 0x12
        /// 0x01 'a' 0x12 0x01 'b'.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// Tag 2 list of ids after the ErrCode; nothing in the class ties it to the ids in
        /// CS_Mail_RemoveMails, which sit at tag 1 there.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _MailIdList = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name=@"MailIdList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> MailIdList
        {
            get { return _MailIdList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Carries only ErrCode; no id for the new mail is part of this type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Mail_SendMail")]
    public class SC_Mail_SendMail : global::ProtoBuf.IExtensible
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
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Mail_ExtractAttachment")]
    public class SC_Mail_ExtractAttachment : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// Optional like every MailId here: an empty id is left out, so a reply with ErrCode 0 and
        /// empty lists is just the two bytes 0x08 0x00.
        /// </summary>
        private string _MailId = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"MailId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string MailId
        {
            get { return _MailId; }
            set { _MailId = value; }
        }
        /// <summary>
        /// TC records with key 0x1A, appended in order on read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Acme.Protoes.TC> _TCList = new global::System.Collections.Generic.List<Acme.Protoes.TC>();
        [global::ProtoBuf.ProtoMember(3, Name=@"TCList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Acme.Protoes.TC> TCList
        {
            get { return _TCList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// The two lists are independent: the class ties neither the count nor the order of MailIdList
    /// to TCList, so a reader cannot pair ids with items from this type alone.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Mail_ExtractAll")]
    public class SC_Mail_ExtractAll : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// Key 0x12 per id; duplicates and empty strings are kept as separate records.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _MailIdList = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name=@"MailIdList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> MailIdList
        {
            get { return _MailIdList; }
        }
        /// <summary>
        /// Key 0x1A per TC record; an empty TCList adds no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Acme.Protoes.TC> _TCList = new global::System.Collections.Generic.List<Acme.Protoes.TC>();
        [global::ProtoBuf.ProtoMember(3, Name=@"TCList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Acme.Protoes.TC> TCList
        {
            get { return _TCList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
