/*
 * Declares the friend messages as protobuf-net contracts. Requests that name another player hold
 * the id in a required string at field 1 with no initializer, so it starts null. Replies with an
 * ErrCode put it, required, at field 1 and any id, optional, at field 2; that id starts as "" and
 * is skipped while still "". Messages without an ErrCode, such as SC_Friend_BeApproved, hold their
 * id at field 1. SC_Friend_GetFriendsStatus returns two repeated fields, and a few types have no
 * members and encode to an empty body.
 */
namespace Acme.Protoes
{
    /// <summary>
    /// The nine CS_Friend_ requests here have the field numbers and types that the precompiled
    /// PbSerializer writes; like CS_Friend_GetFriend, their strings are written only when not null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Friend_ApplyFriend")]
    public class CS_Friend_ApplyFriend : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// No initializer, so a new request has FriendId null, unlike the reply strings below,
        /// which start as "".
        /// </summary>
        private string _FriendId;
        /// <summary>
        /// Field 1, length-delimited: tag (1 &lt;&lt; 3) | 2 = 0x0A, then the UTF-8 byte count and
        /// the bytes. FriendId "42" therefore encodes as 0A 02 34 32.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FriendId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string FriendId
        {
            get { return _FriendId; }
            // IsRequired turns off default skipping, so an empty id is still written, as 0A 00.
            set { _FriendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same field number and type as CS_Friend_ApplyFriend, so the two produce identical bytes for
    /// the same id; only the type the reader picks tells them apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Friend_ApproveApply")]
    public class CS_Friend_ApproveApply : global::ProtoBuf.IExtensible
    {
        
        private string _FriendId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FriendId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string FriendId
        {
            get { return _FriendId; }
            set { _FriendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same layout again: a required FriendId string at field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Friend_RefuseApply")]
    public class CS_Friend_RefuseApply : global::ProtoBuf.IExtensible
    {
        
        private string _FriendId;
        /// <summary>
        /// A decode that finds no field 1 leaves FriendId null, since nothing else assigns it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FriendId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string FriendId
        {
            get { return _FriendId; }
            set { _FriendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same single required string at field 1 as the other id-carrying requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Friend_RemoveFriendByDoubleSide")]
    public class CS_Friend_RemoveFriendByDoubleSide : global::ProtoBuf.IExtensible
    {
        
        private string _FriendId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FriendId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string FriendId
        {
            get { return _FriendId; }
            set { _FriendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// The property is named FromFriendId, but on the wire it is still field 1 with tag 0x0A.
    /// Renaming it would not change the bytes; renumbering it would.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Friend_ApproveInvition")]
    public class CS_Friend_ApproveInvition : global::ProtoBuf.IExtensible
    {
        
        private string _FromFriendId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FromFriendId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string FromFriendId
        {
            get { return _FromFriendId; }
            set { _FromFriendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Layout identical to CS_Friend_ApproveInvition, so the bytes for the same id match.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Friend_RefuseInvition")]
    public class CS_Friend_RefuseInvition : global::ProtoBuf.IExtensible
    {
        
        private string _FromFriendId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FromFriendId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string FromFriendId
        {
            get { return _FromFriendId; }
            set { _FromFriendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// ToFriendId sits at field 1 like the ids of the other requests: required, and starting null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Friend_InviteFriendPK")]
    public class CS_Friend_InviteFriendPK : global::ProtoBuf.IExtensible
    {
        
        private string _ToFriendId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ToFriendId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ToFriendId
        {
            get { return _ToFriendId; }
            set { _ToFriendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Maps no members. The encoded request is empty, so its bytes name no invitation or friend.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Friend_CancleInvite")]
    public class CS_Friend_CancleInvite : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Maps no members and encodes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Friend_GetFriendsStatus")]
    public class CS_Friend_GetFriendsStatus : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// ErrCode at field 1 and FriendId at field 2. With ErrCode 0 and FriendId "", the encoding is
    /// just 08 00, because the id equals its DefaultValue and is skipped.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Friend_ApplyFriend")]
    public class SC_Friend_ApplyFriend : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        /// <summary>
        /// Required ErrCode with the same encoding as the conference replies: tag 08, then the
        /// varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// Initializer and DefaultValue must stay equal. The writer skips a value equal to
        /// DefaultValue, and a reader that sees no field 2 keeps the initializer, so a mismatch
        /// would change the value on a round trip.
        /// </summary>
        private string _FriendId = "";
        /// <summary>
        /// Field 2, length-delimited: tag (2 &lt;&lt; 3) | 2 = 0x12, so ErrCode 0 with FriendId "7"
        /// encodes as 08 00 12 01 37.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FriendId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string FriendId
        {
            get { return _FriendId; }
            set { _FriendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same two-field layout as SC_Friend_ApplyFriend.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Friend_ApproveApply")]
    public class SC_Friend_ApproveApply : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        /// <summary>
        /// Optional, so a reply decoded without field 2 reports FriendId "" rather than null.
        /// </summary>
        private string _FriendId = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FriendId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string FriendId
        {
            get { return _FriendId; }
            set { _FriendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same layout as SC_Friend_ApplyFriend: required ErrCode at 1, optional FriendId at 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Friend_RefuseApply")]
    public class SC_Friend_RefuseApply : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private string _FriendId = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FriendId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string FriendId
        {
            get { return _FriendId; }
            set { _FriendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Decoding 08 00 into this type gives ErrCode 0 and FriendId "", the initializer, because
    /// field 2 is absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Friend_RemoveFriendByDoubleSide")]
    public class SC_Friend_RemoveFriendByDoubleSide : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private string _FriendId = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FriendId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string FriendId
        {
            get { return _FriendId; }
            set { _FriendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same two-field layout, so bytes written for SC_Friend_RemoveFriendByDoubleSide decode here
    /// unchanged.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Friend_RemoveFriendByOneSide")]
    public class SC_Friend_RemoveFriendByOneSide : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private string _FriendId = "";
        /// <summary>
        /// The default "" is skipped on write, so only a non-empty id adds the 0x12-tagged record.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FriendId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string FriendId
        {
            get { return _FriendId; }
            set { _FriendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// No ErrCode; FriendId is optional at field 1, so an instance whose FriendId is "" encodes to
    /// zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Friend_BeApproved")]
    public class SC_Friend_BeApproved : global::ProtoBuf.IExtensible
    {
        
        private string _FriendId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"FriendId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string FriendId
        {
            get { return _FriendId; }
            set { _FriendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same layout as SC_Friend_BeApproved; the two produce identical bytes for the same id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Friend_BeRefused")]
    public class SC_Friend_BeRefused : global::ProtoBuf.IExtensible
    {
        
        private string _FriendId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"FriendId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string FriendId
        {
            get { return _FriendId; }
            set { _FriendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// FriendIdList and StatusList are parallel: the n-th status belongs to the n-th id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Friend_GetFriendsStatus")]
    public class SC_Friend_GetFriendsStatus : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Readonly and getter-only: protobuf-net adds decoded items to the existing list, so
        /// decoding into an instance that already holds ids appends rather than replaces.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _FriendIdList = new global::System.Collections.Generic.List<string>();
        /// <summary>
        /// Repeated string at field 1 without IsPacked, so each id is its own 0x0A-tagged record:
        /// ids "a" and "b" encode as 0A 01 61 0A 01 62.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"FriendIdList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> FriendIdList
        {
            get { return _FriendIdList; }
        }
        /// <summary>
        /// Never null. An empty list writes nothing, and a reply decoded without field 2 leaves it
        /// empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PlayerStatus> _StatusList = new global::System.Collections.Generic.List<PlayerStatus>();
        /// <summary>
        /// Repeated field 2 without IsPacked, so each status is written as a separate field-2
        /// record after all the ids. Nothing here checks that both lists have the same count, so
        /// whoever fills them must add one status per id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"StatusList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<PlayerStatus> StatusList
        {
            get { return _StatusList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// ErrCode at field 1 and ToFriendId at field 2: the same layout as SC_Friend_ApplyFriend under
    /// another property name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Friend_InviteFriendPK")]
    public class SC_Friend_InviteFriendPK : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private string _ToFriendId = "";
        /// <summary>
        /// Optional with default "", so a reply with an empty ToFriendId is sent as the ErrCode
        /// alone.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ToFriendId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string ToFriendId
        {
            get { return _ToFriendId; }
            set { _ToFriendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// No ErrCode; FromFriendId at field 1 is optional and is skipped while it is "".
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Friend_RcvInvition")]
    public class SC_Friend_RcvInvition : global::ProtoBuf.IExtensible
    {
        
        private string _FromFriendId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"FromFriendId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string FromFriendId
        {
            get { return _FromFriendId; }
            set { _FromFriendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Only ErrCode is mapped; unlike SC_Friend_ApplyFriend, this reply carries no id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Friend_ApproveInvition")]
    public class SC_Friend_ApproveInvition : global::ProtoBuf.IExtensible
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
    /// Same single-field layout as SC_Friend_ApproveInvition, so it produces identical bytes for
    /// the same code.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Friend_RefuseInvition")]
    public class SC_Friend_RefuseInvition : global::ProtoBuf.IExtensible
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
    /// ErrCode only, and it is written even when it is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Friend_CancleInvite")]
    public class SC_Friend_CancleInvite : global::ProtoBuf.IExtensible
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
    /// Maps no members, so the message body is empty and its meaning rests on the type alone.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Friend_InvitionIsRefused")]
    public class SC_Friend_InvitionIsRefused : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Since no member is mapped, this store is the only place data from a decoded instance can
        /// live.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
