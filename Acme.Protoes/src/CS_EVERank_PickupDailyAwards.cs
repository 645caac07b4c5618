/*
 * Defines a protobuf-net message with no fields, encoded as zero bytes unless extension data was
 * retained, so only its message type gives it meaning.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_EVERank_PickupDailyAwards")]
    public class CS_EVERank_PickupDailyAwards : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
