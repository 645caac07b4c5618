/*
 * Declares five protobuf-net contracts with no fields of their own: an element type, plus request
 * and reply pairs for one element and for a list. Each one encodes to an empty body unless unknown
 * fields were kept, so only the message type tells them apart. Any fields a peer sends are held in
 * the extension object and written back out.
 */
namespace Acme.Protoes
{
    /// <summary>
    /// No class in this file has a member of this type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TimeRef_TimeRefElemData")]
    public class TimeRef_TimeRefElemData : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_TimeRef_GetTimeRefElem")]
    public class CS_TimeRef_GetTimeRefElem : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Unlike the tavern replies, it has no ErrCode.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_TimeRef_GetTimeRefElem")]
    public class SC_TimeRef_GetTimeRefElem : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// The list request, like the single-element one, carries no parameters.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_TimeRef_GetTimeRefElemList")]
    public class CS_TimeRef_GetTimeRefElemList : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Declares no list member, so any list data a peer sends ends up only in the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_TimeRef_GetTimeRefElemList")]
    public class SC_TimeRef_GetTimeRefElemList : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
