/*
 * Defines a protobuf-net message without fields, so its encoding is empty apart from retained
 * extension data; SC_EVERank_GetRankList carries the matching CurSeg, MaxSeg and RankElemList.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_EVERank_GetRankList")]
    public class CS_EVERank_GetRankList : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
