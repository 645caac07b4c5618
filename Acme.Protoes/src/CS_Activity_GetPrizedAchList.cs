/*
 * Protobuf message with no declared members; an instance carries any fields it does not recognise
 * through the extension store.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Activity_GetPrizedAchList")]
    public partial class CS_Activity_GetPrizedAchList : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// With false, this returns the current store, which stays null until an unknown field is
        /// read or a caller asks with true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}
