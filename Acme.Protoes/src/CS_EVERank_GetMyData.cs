/*
 * Defines an empty protobuf-net message that encodes to zero bytes apart from any retained
 * extension data; SC_EVERank_GetMyData carries the matching EVERank_EVERankData payload.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_EVERank_GetMyData")]
    public class CS_EVERank_GetMyData : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
