/*
 * Defines protobuf-net message contracts for three request and reply pairs. Each CS_ request is
 * empty. Each matching SC_ reply carries either a tick count, a list of key/value elements, or a
 * single element. Misc_ExtElemKeyVal is the shared element type, embedded as a sub-message both in
 * the list reply and in the single-element reply. The classes share no state: each is a plain
 * holder, filled by the caller before serialization or by the library during deserialization, and
 * each keeps an extension object so unrecognized wire fields are held instead of dropped.
 */
namespace Acme.Protoes
{
    /// <summary>
    /// The request has no members, so with no extension data it serializes to zero bytes and the
    /// message type alone identifies the request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Misc_GetServerTime")]
    public class CS_Misc_GetServerTime : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Starts null, and the GetExtensionObject call below creates it only when createIfMissing
        /// is true, so a message with no unknown fields allocates nothing extra.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Ticks are .NET DateTime ticks.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Misc_GetServerTime")]
    public class SC_Misc_GetServerTime : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Written as a plain varint at field 1, and always written because it is required, even
        /// when it is zero; one second is 10,000,000 ticks, so new DateTime(Ticks) rebuilds the
        /// value on the receiving side.
        /// </summary>
        private long _Ticks;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Ticks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Ticks
        {
            get { return _Ticks; }
            set { _Ticks = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Misc_ExtElemKeyVal")]
    public class Misc_ExtElemKeyVal : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Sent as a varint at field 1 and, being required, written even when it holds its default
        /// value.
        /// </summary>
        private Misc_ExtElemKey _Key;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Misc_ExtElemKey Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        /// <summary>
        /// Initialized to "" to match DefaultValue(""), so an unset Val is left off the wire and
        /// reads back as "" rather than null.
        /// </summary>
        private string _Val = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Val", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string Val
        {
            get { return _Val; }
            set { _Val = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Misc_GetExtElemList")]
    public class CS_Misc_GetExtElemList : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Misc_GetExtElemList")]
    public class SC_Misc_GetExtElemList : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Readonly and reachable only through the getter, so callers fill this same list in place;
        /// an empty list writes nothing, and on read each field 1 entry is appended as a separate
        /// Misc_ExtElemKeyVal.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Misc_ExtElemKeyVal> _ExtElemList = new global::System.Collections.Generic.List<Misc_ExtElemKeyVal>();
        [global::ProtoBuf.ProtoMember(1, Name=@"ExtElemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Misc_ExtElemKeyVal> ExtElemList
        {
            get { return _ExtElemList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Also empty, so it carries no key, and nothing in this request selects which element the
    /// reply will hold.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Misc_GetExtElem")]
    public class CS_Misc_GetExtElem : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Misc_GetExtElem")]
    public class SC_Misc_GetExtElem : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Null until assigned or read; the element is written as a length-prefixed sub-message at
        /// field 1.
        /// </summary>
        private Misc_ExtElemKeyVal _ExtElem;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ExtElem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Misc_ExtElemKeyVal ExtElem
        {
            get { return _ExtElem; }
            set { _ExtElem = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
