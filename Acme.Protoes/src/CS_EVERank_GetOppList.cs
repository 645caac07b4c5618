/*
 * Defines a field-less protobuf-net message, encoded as zero bytes unless unknown fields were
 * kept; SC_EVERank_GetOppList holds the matching list of G_RankElem entries.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_EVERank_GetOppList")]
    public class CS_EVERank_GetOppList : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
