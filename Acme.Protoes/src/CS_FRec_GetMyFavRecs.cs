/*
 * Defines a protobuf-net message with no fields, encoded as zero bytes apart from retained
 * extension data; SC_FRec_GetMyFavRecs carries ErrCode, CurSeg and MaxSeg.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_FRec_GetMyFavRecs")]
    public class CS_FRec_GetMyFavRecs : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
