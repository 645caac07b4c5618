/*
 * Protobuf contract without fields, so a newly built instance serializes to zero bytes, while
 * extension storage still keeps unknown fields read from input.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Activity_MatualRefreshDailyQuest")]
    public partial class CS_Activity_MatualRefreshDailyQuest : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}
