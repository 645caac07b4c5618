/*
 * Defines a protobuf-net message with no fields, so it encodes to zero bytes unless retained
 * extension data is present, and the receiver must rely on the message type alone.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_EVERank_GetEVERankRecList")]
    public class CS_EVERank_GetEVERankRecList : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
